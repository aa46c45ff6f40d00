#!/usr/bin/env python3
"""Stand-in for the maker's web scripts, which cannot be had here.

Answers, on 127.0.0.1, the three posts the program makes with MainWindow.WebPostRequest:
  /messenger/messenger-register.php   email, username, password1 (each Base64) -> "registado" or a message
  /messenger/messenger-saveError.php  erro, control=ok                         -> "validado" or "error"
  /messenger/messenger-feedback.php   feedback                                 -> "validado" or "error"
What it receives is kept, one JSON object a line, in servidor_web.dados beside this file.
Start:  python3 stubs/servidor_web.py [port]   (80 by default); point www.syvirix.example and
www.feedback-server.example at 127.0.0.1 in the hosts file.
"""
import base64
import binascii
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

DADOS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "servidor_web.dados")


def ler():
    if not os.path.exists(DADOS):
        return []
    with open(DADOS, encoding="utf-8") as f:
        return [json.loads(linha) for linha in f if linha.strip()]


def guardar(registo):
    with open(DADOS, "a", encoding="utf-8") as f:
        f.write(json.dumps(registo, ensure_ascii=False) + "\n")


def registar(campos):
    try:
        dados = {k: base64.b64decode(campos.get(k, ""), validate=True).decode("utf-8")
                 for k in ("email", "username", "password1")}
    except (binascii.Error, UnicodeDecodeError):
        return "Dados inválidos."
    if "" in dados.values():
        return "Preencha todos os campos."
    if any(r.get("tipo") == "registo" and r["username"] == dados["username"] for r in ler()):
        return "O utilizador " + dados["username"] + " já está registado."
    guardar(dict(tipo="registo", **dados))
    return "registado"


def guardar_erro(campos):
    if campos.get("control") != "ok" or not campos.get("erro"):
        return "error"
    guardar({"tipo": "erro", "erro": campos["erro"]})
    return "validado"


def guardar_feedback(campos):
    if not campos.get("feedback"):
        return "error"
    guardar({"tipo": "feedback", "feedback": campos["feedback"]})
    return "validado"


SCRIPTS = {
    "/messenger/messenger-register.php": registar,
    "/messenger/messenger-saveError.php": guardar_erro,
    "/messenger/messenger-feedback.php": guardar_feedback,
}


class Pedido(BaseHTTPRequestHandler):
    def do_POST(self):
        script = SCRIPTS.get(self.path.split("?")[0])
        if script is None:
            self.send_error(404)
            return
        corpo = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        campos = {k: v[0] for k, v in parse_qs(corpo, keep_blank_values=True).items()}
        resposta = script(campos).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(resposta)))
        self.end_headers()
        self.wfile.write(resposta)


if __name__ == "__main__":
    porta = int(sys.argv[1]) if len(sys.argv) > 1 else 80
    HTTPServer(("127.0.0.1", porta), Pedido).serve_forever()
