/*
 * Gates the program behind a licence. On load it makes sure the LGN registry key and its
 * encryptkey value exist. If licence is already "true", it records the version and last login and
 * switches to MainWindow. Otherwise the ID and number typed by the user are looked up in
 * loginmanager_licence on the server in Properties.Settings.Default.servidor. A match updates that
 * row, writes the licence values to the registry and opens MainWindow, and the Close button shuts
 * down the whole application.
 */
using System;
using System.Reflection;
using System.Windows;
using Microsoft.Win32;
using MySql.Data.MySqlClient;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for licenciamento.xaml
    /// </summary>
    public partial class licenciamento : Window
    {
        /// <summary>
        /// This is the remote licence server, kept apart from the local database connection used by
        /// MainWindow.
        /// </summary>
        public string MySqlConnectionstr = Properties.Settings.Default.servidor;

        // versão do programa, gravada no registo como actualversion e lastversion
        public string versao = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public licenciamento()
        {
            InitializeComponent();

            if (idioma.idiomastr == "pt")
            {
                this.Title = "Licenciamento";
                textBlock1.Text = "O Login Manager ainda não está licenciado. Introduza o seu ID e o número da licença.";
                label1.Content = "ID";
                label2.Content = "Número da licença";
                button1.Content = "Licenciar";
                button2.Content = "Registo";
                button3.Content = "Como comprar";
                button4.Content = "Contacto";
                button5.Content = "Fechar";

                idioma_lic.id0 = "Preencha o ID e o número da licença.";
                idioma_lic.idatencao = "Atenção";
                idioma_lic.id4 = "O ID ou o número da licença não são válidos.";
                idioma_lic.iderro = "Erro";
                idioma_lic.id5 = "Licenciou o Login Manager com sucesso!";
                idioma_lic.idsucesso = "Sucesso";
            }

            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Licensing";
                textBlock1.Text = "The Login Manager is not licensed yet. Enter your ID and your license number.";
                label1.Content = "ID";
                label2.Content = "License number";
                button1.Content = "License";
                button2.Content = "Register";
                button3.Content = "How to buy";
                button4.Content = "Contact";
                button5.Content = "Close";

                idioma_lic.id0 = "Fill in the ID and the license number.";
                idioma_lic.idatencao = "Warning";
                idioma_lic.id4 = "The ID or the license number is not valid.";
                idioma_lic.iderro = "Error";
                idioma_lic.id5 = "You licensed the Login Manager successfully!";
                idioma_lic.idsucesso = "Success";
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // protecao.funen e cada funde precisam da chave LGN com o valor encryptkey
            RegistryKey Kchave = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\LoginManager\LGN");
            // encryptkey is written only when it is absent, so an existing value is never
            // overwritten.
            if (Kchave.GetValue("encryptkey") == null)
            {
                Kchave.SetValue("encryptkey", "");
            }

            // Only the exact string "true" counts as licensed, and in that case actualversion and
            // lastlogin are updated but lastversion is kept.
            if (Convert.ToString(Kchave.GetValue("licence")) == "true")
            {
                Kchave.SetValue("actualversion", versao);
                Kchave.SetValue("lastlogin", DateTime.Now.ToString());
                Kchave.Close();

                // MainWindow is shown before this window closes, and return skips the Close that
                // follows the if block.
                Window wind = new MainWindow();
                wind.Show();
                this.Close();
                return;
            }
            Kchave.Close();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (textBox1.Text == "" || textBox2.Text == "")
            {
                MessageBox.Show(idioma_lic.id0, idioma_lic.idatencao, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            MySqlConnection conn = new MySqlConnection(MySqlConnectionstr);
            try
            {
                MySqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT serialnum FROM loginmanager_licence WHERE licenceid = @licenceid AND licencenum = @licencenum";
                cmd.Parameters.AddWithValue("@licenceid", textBox1.Text);
                cmd.Parameters.AddWithValue("@licencenum", textBox2.Text);
                conn.Open();
                // ExecuteScalar returns null only when no row matches. A matching row with a NULL
                // serialnum returns DBNull instead, and so takes the success branch.
                object serialnum = cmd.ExecuteScalar();

                if (serialnum == null)
                {
                    MessageBox.Show(idioma_lic.id4, idioma_lic.iderro, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    // o relicenciamento fica registado na própria licença
                    cmd.CommandText = "UPDATE loginmanager_licence SET relicenciamentos = relicenciamentos + 1, datalicenciamento = NOW() WHERE licenceid = @licenceid AND licencenum = @licencenum";
                    cmd.ExecuteNonQuery();

                    RegistryKey Kchave = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\LoginManager\LGN");
                    Kchave.SetValue("licence", "true");
                    Kchave.SetValue("licenceid", textBox1.Text);
                    Kchave.SetValue("licencenum", textBox2.Text);
                    // The serial number from the server is stored only as the result of
                    // protecao.funenkey. dateinitiallicence is written only here, while
                    // Window_Loaded later updates only actualversion and lastlogin.
                    Kchave.SetValue("serialnum", protecao.funenkey(serialnum.ToString()));
                    Kchave.SetValue("dateinitiallicence", DateTime.Now.ToString());
                    Kchave.SetValue("lastversion", versao);
                    Kchave.SetValue("actualversion", versao);
                    Kchave.SetValue("lastlogin", DateTime.Now.ToString());
                    Kchave.Close();

                    MessageBox.Show(idioma_lic.id5, idioma_lic.idsucesso, MessageBoxButton.OK, MessageBoxImage.Information);

                    Window wind = new MainWindow();
                    wind.Show();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                error error = new error(ex.ToString());
                error.ShowDialog();
            }
            // The connection is closed after the try and catch on every path, including invalid
            // input that reaches the server and failed queries.
            conn.Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new register();
            wind.ShowDialog();
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new comocomprar();
            wind.ShowDialog();
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new contato();
            wind.ShowDialog();
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            // Shutdown ends the whole application and not only this window, because no other
            // window is open yet at this point.
            Application.Current.Shutdown();
        }
    }
}
