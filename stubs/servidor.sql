-- Stand-in for the maker's database server (database ixdezo_loginmanager), which cannot be had
-- here. Load it into a local MariaDB or MySQL as root:  mysql -u root < stubs/servidor.sql
-- The `servidor` setting (src/App.config) points the program at it on 127.0.0.1.
-- loginmanager_licence is left empty: this stand-in refuses every licence.

CREATE DATABASE IF NOT EXISTS ixdezo_loginmanager;

CREATE USER IF NOT EXISTS 'ixdezo_usr'@'localhost' IDENTIFIED BY 'ixdezo';
CREATE USER IF NOT EXISTS 'ixdezo_usr'@'127.0.0.1' IDENTIFIED BY 'ixdezo';
GRANT SELECT, INSERT, UPDATE ON ixdezo_loginmanager.* TO 'ixdezo_usr'@'localhost';
GRANT SELECT, INSERT, UPDATE ON ixdezo_loginmanager.* TO 'ixdezo_usr'@'127.0.0.1';

USE ixdezo_loginmanager;

-- the newest version of the program, read by the update check (atualizacoes)
CREATE TABLE IF NOT EXISTS mysqlcsharp_update (
    info VARCHAR(32) NOT NULL PRIMARY KEY,
    version VARCHAR(32) NOT NULL
);
INSERT IGNORE INTO mysqlcsharp_update (info, version) VALUES ('last', '1.5.0.0');

-- the messages sent from the contact window (contato): every value arrives as text
CREATE TABLE IF NOT EXISTS loginmanager_support (
    `indexa` TEXT, `varid` TEXT, `assunto` TEXT, `email` TEXT, `comments` TEXT, `nome` TEXT, `papelido` TEXT,
    `sapelido` TEXT, `empresa` TEXT, `telefone` TEXT, `motivo` TEXT, `idioma` TEXT, `formacontacto` TEXT,
    `humor` TEXT, `horario` TEXT, `emailto` TEXT, `list` TEXT, `business` TEXT, `type` TEXT, `read` TEXT,
    `trash` TEXT, `spam` TEXT, `folder` TEXT, `needanswer` TEXT, `priority` TEXT, `vip` TEXT, `key` TEXT,
    `levelsecurity` TEXT, `encode` TEXT, `domain` TEXT, `photo` TEXT, `file` TEXT, `url` TEXT, `forward` TEXT,
    `html` TEXT, `privacy` TEXT, `urlvisited` TEXT, `lat` TEXT, `long` TEXT, `ip` TEXT, `rdia` TEXT,
    `rmes` TEXT, `rano` TEXT, `rhora` TEXT, `rminuto` TEXT, `rsegundo` TEXT, `fdia` TEXT, `fmes` TEXT,
    `fano` TEXT, `fhora` TEXT, `fminuto` TEXT, `fsegundo` TEXT, `dia` TEXT, `mes` TEXT, `ano` TEXT,
    `hora` TEXT, `minuto` TEXT, `segundo` TEXT
);

-- the licences that the licensing window (licenciamento) looks up and counts the relicensings of
CREATE TABLE IF NOT EXISTS loginmanager_licence (
    licenceid VARCHAR(64) NOT NULL,
    licencenum VARCHAR(64) NOT NULL,
    serialnum VARCHAR(255) NOT NULL,
    relicenciamentos INT NOT NULL DEFAULT 0,
    datalicenciamento DATETIME NULL,
    PRIMARY KEY (licenceid, licencenum)
);
