/*
 * Runs the main window of the login manager. The constructor sets Portuguese or English captions
 * and the idioma_main messages. Window_Loaded then runs the protection login, tests the MySQL
 * server named by Properties.Settings.Default.local, opens the database typed in textBox1 and
 * starts an update check. abrirbase creates that database and its logins table when they are
 * missing, and carregar reads all rows into logins, binds the grid and rebuilds the group list
 * that comboBox1_SelectionChanged filters by tipo. Adding and deleting act on the database in
 * basedados and reload through carregar, and closing can write the in-memory list to a text
 * backup.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using MySql.Data.MySqlClient;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // a base de dados aberta (null enquanto nenhuma abriu) e os seus logins
        private string basedados;
        /// <summary>
        /// carregar replaces this list as a whole and never changes it in place; the grid shows
        /// either this list itself or a filtered copy of it.
        /// </summary>
        private List<Author> logins = new List<Author>();

        // verdadeiro enquanto o programa preenche a lista de grupos, para que só a escolha do usuário mude de grupo
        private bool enchergrupos;

        public MainWindow()
        {
            InitializeComponent();

            // Only the exact values "pt" and "en_US" are handled, so any other value keeps the
            // XAML captions and leaves the idioma_main strings unset.
            if (idioma.idiomastr == "pt")
            {
                this.Title = "Login Manager 1.5";
                ficheirostr.Header = "Ficheiro";
                opcoesgeraisstr.Header = "Opções gerais";
                protecaostr.Header = "Proteção";
                sairstr.Header = "Sair";
                licencastr.Header = "Licença";
                licencastr2.Header = "Licença";
                consultarlicencastr.Header = "Consultar licença";
                comocomprarstr.Header = "Como comprar";
                registostr.Header = "Registo";
                ajudastr.Header = "Ajuda";
                leiamestr.Header = "Leia-me";
                sobreencriptacaostr.Header = "Sobre a encriptação";
                encriptacaostr.Header = "Login Manager na nuvem";
                cloudstr.Header = "Nuvem";
                prerequisitosstr.Header = "Pré-requisitos";
                suportestr.Header = "Suporte";
                contatostr.Header = "Contacto";
                feedbackstr.Header = "Feedback";
                atualizacoesstr.Header = "Atualizações";
                label1.Content = "Base de dados";
                label2.Content = "Grupo";
                label3.Content = "Tipo";
                label4.Content = "Título";
                label5.Content = "Endereço";
                label6.Content = "Usuário";
                label7.Content = "Palavra-chave";
                label8.Content = "Observação";
                button1.Content = "Abrir";
                button2.Content = "Adicionar";
                button3.Content = "Apagar";
                button4.Content = "Copiar palavra-chave";
                button5.Content = "Abrir endereço";
                dataGrid1.Columns[0].Header = "Tipo";
                dataGrid1.Columns[1].Header = "Título";
                dataGrid1.Columns[2].Header = "Endereço";
                dataGrid1.Columns[3].Header = "Usuário";
                dataGrid1.Columns[4].Header = "Observação";

                // These strings are set here in the constructor because Window_Loaded and the
                // handlers build every message box from them, and they run only after
                // construction.
                idioma_main.id1 = "A ligação ao servidor local foi verificada com sucesso!";
                idioma_main.id2 = "Sucesso";
                idioma_main.id3 = "O Login Manager está protegido!";
                idioma_main.id4 = "Informação";
                idioma_main.id5 = "Desprotegeu o Login Manager com sucesso!";
                // id6 and id8 are prefixes and id7 is the suffix placed after the inserted name,
                // so "Mudou para o grupo " + "Email" + " com sucesso!" makes one sentence.
                idioma_main.id6 = "Mudou para o grupo ";
                idioma_main.id7 = " com sucesso!";
                idioma_main.id8 = "Abriu a base de dados ";
                idioma_main.id9 = "A base de dados ";
                idioma_main.id10 = " foi criada com sucesso!";
                idioma_main.id11 = "Preencha pelo menos o título e a palavra-chave.";
                idioma_main.id12 = "Atenção";
                idioma_main.id13 = "Confirma que deseja apagar o login selecionado?";
                idioma_main.id14 = "Confirmação";
                idioma_main.id15 = "Deseja fazer uma cópia de segurança da base de dados aberta?";
                idioma_main.id16 = "Cópia de segurança";
                // id17 becomes item 0 of the group list, which carregar and
                // comboBox1_SelectionChanged treat as "show every login".
                idioma_main.id17 = "(Todos)";
            }

            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Login Manager 1.5";
                ficheirostr.Header = "File";
                opcoesgeraisstr.Header = "General Options";
                protecaostr.Header = "Protection";
                sairstr.Header = "Exit";
                licencastr.Header = "License";
                licencastr2.Header = "License";
                consultarlicencastr.Header = "View License";
                comocomprarstr.Header = "Purchasing";
                registostr.Header = "Register";
                ajudastr.Header = "Help";
                leiamestr.Header = "Read me";
                sobreencriptacaostr.Header = "About Encryption";
                encriptacaostr.Header = "Login Manager in the cloud";
                cloudstr.Header = "Cloud";
                prerequisitosstr.Header = "Prerequisites";
                suportestr.Header = "Support";
                contatostr.Header = "Contact";
                feedbackstr.Header = "Feedback";
                atualizacoesstr.Header = "Updates";
                label1.Content = "Database";
                label2.Content = "Group";
                label3.Content = "Type";
                label4.Content = "Title";
                label5.Content = "Address";
                label6.Content = "User";
                label7.Content = "Keyword";
                label8.Content = "Note";
                button1.Content = "Open";
                button2.Content = "Add";
                button3.Content = "Delete";
                button4.Content = "Copy keyword";
                button5.Content = "Open address";
                dataGrid1.Columns[0].Header = "Type";
                dataGrid1.Columns[1].Header = "Title";
                dataGrid1.Columns[2].Header = "Address";
                dataGrid1.Columns[3].Header = "User";
                dataGrid1.Columns[4].Header = "Note";

                idioma_main.id1 = "The connection to the local server has been verified successfully!";
                idioma_main.id2 = "Success";
                idioma_main.id3 = "The Login Manager is protected!";
                idioma_main.id4 = "Information";
                idioma_main.id5 = "Login Manager deprotected successfully!";
                idioma_main.id6 = "Changed to the group ";
                idioma_main.id7 = " successfully!";
                idioma_main.id8 = "You opened the database ";
                idioma_main.id9 = "The database ";
                idioma_main.id10 = " was created successfully!";
                idioma_main.id11 = "Fill in at least the title and the keyword.";
                idioma_main.id12 = "Warning";
                idioma_main.id13 = "Do you want to delete the selected login?";
                idioma_main.id14 = "Confirmation";
                idioma_main.id15 = "Do you want to make a backup copy of the open database?";
                idioma_main.id16 = "Backup";
                idioma_main.id17 = "(All)";
            }
        }

        // uma opção de opcoesgerais: só o valor "true" a liga
        private bool opcao(string nome)
        {
            using (RegistryKey RegistryLM = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LoginManager\\variables"))
            {
                return RegistryLM != null && Convert.ToString(RegistryLM.GetValue(nome)) == "true";
            }
        }

        /// <summary>
        /// Runs in a fixed order: protection login, server test with opening of the database, then
        /// the update check. Only a login that does not end with variavel.logged == "yes" stops the
        /// sequence early.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            RegistryKey Kleitura = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\LoginManager\LGN");
            // Only the exact string "true" under LGN\protected starts the login step, and any
            // other value skips straight to the server test.
            string protegido = Convert.ToString(Kleitura.GetValue("protected"));
            Kleitura.Close();

            if (protegido == "true")
            {
                if (!opcao("initialvaluecheckBox2"))
                {
                    MessageBox.Show(idioma_main.id3, idioma_main.id4, MessageBoxButton.OK, MessageBoxImage.Information);
                }

                // This is set before ShowDialog, which blocks until the login window closes, so
                // the flag is already in place while that window runs.
                variavel.protegido = "sim";
                Window wind = new login();
                wind.ShowDialog();
                // quem fecha o login sem entrar já terminou o programa
                if (variavel.logged != "yes")
                {
                    return;
                }

                // This message reports a successful unprotect and is reached only when the login
                // returned with logged set to "yes".
                if (!opcao("initialvaluecheckBox4"))
                {
                    MessageBox.Show(idioma_main.id5, idioma_main.id2, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }

            // The connection is opened and closed at once only to test the server, because
            // abrirbase opens its own connection. If Open throws, abrirbase is skipped, so no
            // database is loaded and basedados stays null.
            MySqlConnection conn = new MySqlConnection(Properties.Settings.Default.local);
            try
            {
                conn.Open();
                conn.Close();
                if (!opcao("inicitialserversuccess"))
                {
                    MessageBox.Show(idioma_main.id1, idioma_main.id2, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                abrirbase();
            }
            catch (Exception ex)
            {
                new error(ex.ToString()).ShowDialog();
            }

            // This check runs whether or not the server test succeeded, and it is skipped only
            // when initialvaluecheckBox8 is "true".
            if (!opcao("initialvaluecheckBox8"))
            {
                atualizacoes janela = new atualizacoes();
                // Raising Click on button15 runs that button's handler synchronously on a window
                // that is never shown. The window is then closed, so the user sees only what the
                // handler itself displays.
                janela.button15.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                janela.Close();
            }
        }

        // abre a base de dados escrita na caixa, e cria-a com a tabela logins se ainda não existir
        private void abrirbase()
        {
            string nome = textBox1.Text;
            MySqlConnection conn = new MySqlConnection(Properties.Settings.Default.local);
            try
            {
                conn.Open();
                MySqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @nome";
                cmd.Parameters.AddWithValue("@nome", nome);

                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    // Both statements are sent as one command text, so the database and its logins
                    // table are created together. The id column is AUTO_INCREMENT, which is why
                    // button2_Click never supplies an id.
                    cmd.CommandText = "CREATE DATABASE `" + nome + "`; CREATE TABLE `" + nome + "`.logins (id INT AUTO_INCREMENT PRIMARY KEY, tipo VARCHAR(255), titulo VARCHAR(255), url VARCHAR(255), usuario VARCHAR(255), pass TEXT, observation TEXT)";
                    cmd.ExecuteNonQuery();
                    if (!opcao("initialvaluecheckBox7"))
                    {
                        MessageBox.Show(idioma_main.id9 + nome + idioma_main.id10, idioma_main.id2, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else if (!opcao("initialvaluecheckBox6"))
                {
                    MessageBox.Show(idioma_main.id8 + nome + idioma_main.id7, idioma_main.id2, MessageBoxButton.OK, MessageBoxImage.Information);
                }

                // A newly created database reaches carregar with an empty table, which gives an
                // empty grid and a group list that holds only the "(All)" entry.
                carregar(conn, nome);
            }
            catch (Exception ex)
            {
                new error(ex.ToString()).ShowDialog();
            }
            conn.Close();
        }

        // lê os logins da base de dados (cada valor como texto) e os seus grupos
        private void carregar(MySqlConnection conn, string nome)
        {
            List<Author> lidos = new List<Author>();
            MySqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT id, tipo, titulo, url, usuario, pass, observation FROM `" + nome + "`.logins";
            MySqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                lidos.Add(new Author { id = dr["id"].ToString(), tipo = dr["tipo"].ToString(), titulo = dr["titulo"].ToString(), url = dr["url"].ToString(), usuario = dr["usuario"].ToString(), pass = dr["pass"].ToString(), observation = dr["observation"].ToString() });
            }
            dr.Close();

            // basedados and logins change only after the whole read has succeeded, so an exception
            // inside the loop leaves the previous database and list in place.
            basedados = nome;
            logins = lidos;
            dataGrid1.ItemsSource = logins;

            // Clearing the items and setting SelectedIndex both raise SelectionChanged. The flag
            // makes the handler return at once, so a reload neither filters nor shows the
            // group-change message.
            enchergrupos = true;
            comboBox1.Items.Clear();
            comboBox1.Items.Add(idioma_main.id17);
            // Groups follow the order in which each tipo first appears. For example, tipos
            // "Email", "Bank", "Email" give the items "(All)", "Email", "Bank", and an empty tipo
            // becomes its own empty entry.
            foreach (string tipo in logins.Select(a => a.tipo).Distinct())
            {
                comboBox1.Items.Add(tipo);
            }
            // Every reload, including those after an add or a delete, returns the view to index 0
            // and therefore to the full list.
            comboBox1.SelectedIndex = 0;
            enchergrupos = false;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            abrirbase();
        }

        /// <summary>
        /// Runs only for selections made outside carregar. Index 0 rebinds the full list, and any
        /// other index binds a new list of the logins whose tipo equals the selected text, compared
        /// case-sensitively.
        /// </summary>
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (enchergrupos)
            {
                return;
            }

            if (comboBox1.SelectedIndex == 0)
            {
                dataGrid1.ItemsSource = logins;
            }
            else
            {
                dataGrid1.ItemsSource = logins.Where(a => a.tipo == (string)comboBox1.SelectedItem).ToList();
            }

            // The message appears on every change made by the user, including a return to "(All)",
            // unless initialvaluecheckBox3 is "true".
            if (!opcao("initialvaluecheckBox3"))
            {
                MessageBox.Show(idioma_main.id6 + comboBox1.SelectedItem + idioma_main.id7, idioma_main.id2, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Only the title and the password are required, and the type, address, user and note
            // may be empty strings.
            if (textBox3.Text == "" || passwordBox1.Password == "")
            {
                MessageBox.Show(idioma_main.id11, idioma_main.id12, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            MySqlConnection conn = new MySqlConnection(Properties.Settings.Default.local);
            try
            {
                MySqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "INSERT INTO `" + basedados + "`.logins (tipo, titulo, url, usuario, pass, observation) VALUES (@tipo, @titulo, @url, @usuario, @pass, @observation)";
                cmd.Parameters.AddWithValue("@tipo", textBox2.Text);
                cmd.Parameters.AddWithValue("@titulo", textBox3.Text);
                cmd.Parameters.AddWithValue("@url", textBox4.Text);
                cmd.Parameters.AddWithValue("@usuario", textBox5.Text);
                // The database never receives the typed password itself, only the value returned
                // by protecao.funen, and button4_Click reverses it with protecao.funde.
                cmd.Parameters.AddWithValue("@pass", protecao.funen(passwordBox1.Password));
                cmd.Parameters.AddWithValue("@observation", textBox6.Text);
                // The command is fully built before Open is called. carregar then reloads from
                // this same connection, so the new row appears and the group list is rebuilt.
                conn.Open();
                cmd.ExecuteNonQuery();
                carregar(conn, basedados);
            }
            catch (Exception ex)
            {
                new error(ex.ToString()).ShowDialog();
            }
            conn.Close();
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            Author selecionado = dataGrid1.SelectedItem as Author;
            // The || stops the check early, so with nothing selected no confirmation dialog is
            // shown. Any answer other than Yes also leaves the table untouched.
            if (selecionado == null || MessageBox.Show(idioma_main.id13, idioma_main.id14, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            MySqlConnection conn = new MySqlConnection(Properties.Settings.Default.local);
            try
            {
                MySqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "DELETE FROM `" + basedados + "`.logins WHERE id = @id";
                // id is the text that carregar read from the row, and it is bound as a parameter
                // so that only that row is matched.
                cmd.Parameters.AddWithValue("@id", selecionado.id);
                conn.Open();
                cmd.ExecuteNonQuery();
                carregar(conn, basedados);
            }
            catch (Exception ex)
            {
                new error(ex.ToString()).ShowDialog();
            }
            conn.Close();
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            Author selecionado = dataGrid1.SelectedItem as Author;
            if (selecionado != null)
            {
                try
                {
                    // The stored value goes through protecao.funde before it reaches the
                    // clipboard. Any exception from that call or from Clipboard.SetText goes to
                    // the error window instead of ending the program.
                    Clipboard.SetText(protecao.funde(selecionado.pass));
                }
                catch (Exception ex)
                {
                    new error(ex.ToString()).ShowDialog();
                }
            }
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            Author selecionado = dataGrid1.SelectedItem as Author;
            if (selecionado != null)
            {
                try
                {
                    // The url text is passed as it is to Process.Start. An empty or unusable
                    // address throws and is reported in the error window.
                    Process.Start(selecionado.url);
                }
                catch (Exception ex)
                {
                    new error(ex.ToString()).ShowDialog();
                }
            }
        }

        // ao fechar, com uma base de dados aberta, faz a cópia de segurança em Documentos\LoginManager
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // basedados stays null until carregar has succeeded once, so closing before any
            // database was opened writes nothing.
            if (basedados == null)
            {
                return;
            }

            if (opcao("initialvaluecheckBox10") || MessageBox.Show(idioma_main.id15, idioma_main.id16, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                try
                {
                    string pasta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "LoginManager");
                    // CreateDirectory does nothing when the folder already exists. The file name
                    // is the database name, an underscore, the date as yyyyMMdd, an underscore and
                    // the time as HHmmss, so every backup gets its own file.
                    Directory.CreateDirectory(pasta);
                    File.WriteAllLines(Path.Combine(pasta, basedados + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt"),
                        logins.Select(a => a.id + "\t" + a.tipo + "\t" + a.titulo + "\t" + a.url + "\t" + a.usuario + "\t" + a.pass + "\t" + a.observation));
                }
                catch (Exception ex)
                {
                    // A failed backup only shows the error window. The closing is not cancelled,
                    // because e.Cancel is never set.
                    new error(ex.ToString()).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Each menu handler from here on opens its window modally, so the main window waits until
        /// that window closes.
        /// </summary>
        private void opcoesgeraisstr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new opcoesgerais();
            wind.ShowDialog();
        }

        private void protecaostr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new protecao();
            wind.ShowDialog();
        }

        private void sairstr_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Window_Closing, so leaving through this menu entry also offers the
            // backup.
            this.Close();
        }

        private void licencastr2_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new licence();
            wind.ShowDialog();
        }

        private void consultarlicencastr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new consultarlicenca();
            wind.ShowDialog();
        }

        private void comocomprarstr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new comocomprar();
            wind.ShowDialog();
        }

        private void registostr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new register();
            wind.ShowDialog();
        }

        private void leiamestr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new leiame();
            wind.ShowDialog();
        }

        private void sobreencriptacaostr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new sobreencriptacao();
            wind.ShowDialog();
        }

        private void encriptacaostr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new encriptacao();
            wind.ShowDialog();
        }

        private void cloudstr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new cloud();
            wind.ShowDialog();
        }

        private void prerequisitosstr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new prerequisitos();
            wind.ShowDialog();
        }

        private void suportestr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new suporte();
            wind.ShowDialog();
        }

        private void contatostr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new contato();
            wind.ShowDialog();
        }

        private void feedbackstr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new feedback();
            wind.ShowDialog();
        }

        private void atualizacoesstr_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new atualizacoes();
            wind.ShowDialog();
        }

        /// <summary>
        /// Envia os campos adicionados como application/x-www-form-urlencoded e devolve o texto da resposta.
        /// Uma falha lança a excepção ao chamador.
        /// </summary>
        public class WebPostRequest
        {
            private string url;
            /// <summary>
            /// A NameValueCollection keeps every Add, so a name added twice holds both values under
            /// that one name.
            /// </summary>
            private NameValueCollection campos = new NameValueCollection();

            public WebPostRequest(string url)
            {
                this.url = url;
            }

            public void Add(string name, string value)
            {
                campos.Add(name, value);
            }

            /// <summary>
            /// UploadValues sends the fields as a form POST and returns the raw response bytes,
            /// which are always decoded as UTF-8. The WebClient is disposed after each call, and a
            /// second call sends the same fields again.
            /// </summary>
            public string GetResponse()
            {
                using (WebClient cliente = new WebClient())
                {
                    return Encoding.UTF8.GetString(cliente.UploadValues(url, "POST", campos));
                }
            }
        }
    }
}
