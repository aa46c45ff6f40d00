/*
 * A contact window that lets the user send a support message to a MySQL table. The constructor
 * sets the captions for the "pt" or "en_US" language and fills the static strings in idioma_cont,
 * which the send handler later uses for its message boxes. On send, the handler checks the input
 * and asks for confirmation. It then takes the ID from the registry, or leaves it blank for
 * anonymous sending, Base64-encodes the fields, inserts one row with a parameterized command and
 * clears the form.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.ServiceProcess;
using MySql.Data.MySqlClient;


namespace loginmanager_wpf
{
    public partial class contato : Window
    {
        /// <summary>
        /// Read once per window from application settings, so a changed setting only applies to
        /// windows created afterwards.
        /// </summary>
        public string MySqlConnectionstr = Properties.Settings.Default.servidor;

        public contato()
        {
            InitializeComponent();

            // If the language is neither "pt" nor "en_US", the XAML captions stay as they are, and
            // the idioma_cont fields keep values set by an earlier window, or null if no window
            // set them.
            if (idioma.idiomastr == "pt")
            {
                this.Title = "Contato";
                label37.Content = "ID";
                label28.Content = "Assunto";
                label31.Content = "Email";
                label29.Content = "Mensagem";
                label30.Content = "A sua mensagem será codificada antes de ser enviada";
                checkBox5.Content = "Envio anónimo";
                checkBox9.Content = "Solicito resposta";
                button25.Content = "Enviar";
                button24.Content = "Fechar";

                idioma_cont.id1 = "Escreva pelo menos uma mensagem.";
                idioma_cont.id2 = "Atenção!";

                idioma_cont.id3 = "Confirma que deseja enviar a sua mensagem ?";
                idioma_cont.id4 = "Confirmação";

                idioma_cont.id5 = "É necessário um ID para SyneRen saber quem compra. Se não tiver um, obtenha um rapidamente através do registo.";
                idioma_cont.id6 = "Atenção!";

                idioma_cont.id7 = "Enviou a sua mensagem com sucesso! Responderemos dentro da brevidade possível.";

                idioma_cont.id8 = "Erro";
                idioma_cont.id9 = "Erro na ligação ao servidor. Verifique se o seu computador está ligado à Internet ou a uma rede local.";
                idioma_cont.id10 = "Erro na ligação ao servidor. Verifique se o seu computador está ligado à Internet ou a uma rede local.";
            }
            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Contact";
                label37.Content = "ID";
                label28.Content = "Subject";
                label31.Content = "Email";
                label29.Content = "Message";
                label30.Content = "Your message will be encrypted before being sent";
                checkBox5.Content = "Sending anonymous";
                checkBox9.Content = "Request response";
                button25.Content = "Submit";
                button24.Content = "Close";

                idioma_cont.id1 = "Write at least one message.";
                idioma_cont.id2 = "Warning";

                idioma_cont.id3 = "Do you want to send your message ?";
                idioma_cont.id4 = "Confirmation";

                idioma_cont.id5 = "You need an ID to SyneRen knows who is buying. If you do not have one, get one quickly through the registration.";
                idioma_cont.id6 = "Warning";

                idioma_cont.id7 = "Your message was sent successfully! We'll respond within the shortest possible time.";

                idioma_cont.id8 = "Error";
                idioma_cont.id9 = "Error connecting to server. Make sure your computer is connected to the Internet or a local network.";
                idioma_cont.id10 = "Error connecting to server. Make sure your computer is connected to the Internet or a local network.";
            }
        }

        private void button25_Click(object sender, RoutedEventArgs e)
        {
            // Only an exactly empty message is rejected; whitespace-only text passes.
            if (textBox5.Text == "")
            {
                MessageBox.Show(idioma_cont.id1, idioma_cont.id2, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (MessageBox.Show(idioma_cont.id3, idioma_cont.id4, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                
						// The textBox9 ID is required only while that box is visible, and the
						// check runs after the user has already confirmed.
						if(textBox9.Visibility == Visibility.Visible && textBox9.Text == "")
						{
							MessageBox.Show(idioma_cont.id5, idioma_cont.id6, MessageBoxButton.OK, MessageBoxImage.Warning);
							return;
						}
						
						// IsChecked is a bool?, so an indeterminate (null) checkbox falls to the
						// else branch and is treated as anonymous.
						if(checkBox5.IsChecked == false)
						{
							// CreateSubKey opens the key, or creates it if missing; GetValue
							// returns "" when "licenceid" is absent, so the ID is empty rather
							// than null.
							RegistryKey Kchave = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\LoginManager\LGN");
				            variavel.id = (string)Kchave.GetValue("licenceid", "");
				            Kchave.Close();
            			}
            			else
            			{
            				variavel.id = "";
            			}

                // Created outside the try so the catch can close it after a failed Open or
                // ExecuteNonQuery.
                MySqlConnection myconnection = new MySqlConnection(MySqlConnectionstr);
                try
                {
								string compraidstr;
						  if(textBox9.Visibility == Visibility.Visible)
						  {
						  		// Base64 of the UTF-8 bytes, for example "abc" becomes "YWJj".
						  		compraidstr = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(textBox9.Text));
						  }
						  else
						  {
						  		compraidstr = "";
						  }
						  
						  string fromstr = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(textBox4.Text));
								
						  // The already-encoded ID is embedded and then encoded again together
						  // with the message. For example, ID "7" gives "Compra ID: Nw==, hello"
						  // before the outer Base64; with no ID visible it gives "Compra ID: ,
						  // hello".
						  string commentsstr = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("Compra ID: " +compraidstr+ ", " +textBox5.Text));
								
						  string assuntostr = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(textBox6.Text));
								
						  // ASCII encoding turns any non-ASCII character of the ID into '?'.
						  string varidstr = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(variavel.id));
						  
						  MySqlCommand cmd = myconnection.CreateCommand();
                    	  // The column list and VALUES list must stay the same length and order.
                    	  // Only the five user fields and the six time parts are parameters; every
                    	  // other column gets a fixed literal.
                    	  cmd.CommandText = "INSERT INTO loginmanager_support  (`indexa`, `varid`, `assunto`, `email`, `comments`, `nome`, `papelido`, `sapelido`, `empresa`, `telefone`, `motivo`, `idioma`, `formacontacto`, `humor`, `horario`, `emailto`, `list`, `business`, `type`, `read`, `trash`, `spam`, `folder`, `needanswer`, `priority`, `vip`, `key`, `levelsecurity`, `encode`, `domain`, `photo`, `file`, `url`, `forward`, `html`, `privacy`, `urlvisited`, `lat`, `long`, `ip`, `rdia`, `rmes`, `rano`, `rhora`, `rminuto`, `rsegundo`, `fdia`, `fmes`, `fano`, `fhora`, `fminuto`, `fsegundo`, `dia`, `mes`, `ano`, `hora`, `minuto`, `segundo`)"+
                    						" VALUES ('', @varid, @assunto, @from, @comments, '', '', '', '', '', 'Contacto', 'Português', 'Indiferente', 'Normal', 'Sem preferência', '', '', '', 'hlploginmanager', '', '', '', '', '', '', '', '', '', '', '', '', '', '', @needanswer, '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', @dia, @mes, @ano, @hora, @minuto, @segundo)";
						  cmd.Parameters.AddWithValue("@varid", varidstr);
						  cmd.Parameters.AddWithValue("@from", fromstr);
						  cmd.Parameters.AddWithValue("@assunto", assuntostr);
						  cmd.Parameters.AddWithValue("@comments", commentsstr);
						  // Nullable<bool>.ToString gives "True", "False", or "" when the box is
						  // indeterminate.
						  cmd.Parameters.AddWithValue("@needanswer", checkBox9.IsChecked.ToString());
						  // Local time, with each part stored as an unpadded string, so 09:05:03
						  // is stored as "9", "5", "3".
						  DateTime agora = DateTime.Now;
						  cmd.Parameters.AddWithValue("@dia", agora.Day.ToString());
						  cmd.Parameters.AddWithValue("@mes", agora.Month.ToString());
						  cmd.Parameters.AddWithValue("@ano", agora.Year.ToString());
						  cmd.Parameters.AddWithValue("@hora", agora.Hour.ToString());
						  cmd.Parameters.AddWithValue("@minuto", agora.Minute.ToString());
						  cmd.Parameters.AddWithValue("@segundo", agora.Second.ToString());

                    // If Open or ExecuteNonQuery throws, Close below is skipped and the outer
                    // catch closes the connection instead.
                    myconnection.Open();
                    cmd.ExecuteNonQuery();
                    myconnection.Close();

                    // This runs only after the row was written; textBox9 is not cleared, so its ID
                    // stays for the next message.
                    try
                    {
						textBox4.Text ="";
						textBox6.Text="";
						textBox5.Text="";						
						checkBox5.IsChecked = false;
						checkBox9.IsChecked = false;
						
                        MessageBox.Show(idioma_cont.id7, idioma_cont.id8, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    catch
                    {
                        MessageBox.Show(idioma_cont.id9, idioma_cont.id8, MessageBoxButton.OK, MessageBoxImage.Hand);

                    }
                }
                catch
                {
                    myconnection.Close();
                    MessageBox.Show(idioma_cont.id10, idioma_cont.id8, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        /// <summary>
        /// Closes only this window, with no check for unsent text.
        /// </summary>
        private void button24_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Static fields, shared by every contato window; each constructor that matches a language
        /// overwrites all ten. id9 and id10 carry the same text in both languages.
        /// </summary>
        public class idioma_cont
        {
            public static string id1;
            public static string id2;

            public static string id3;
            public static string id4;

            public static string id5;
            public static string id6;

            public static string id7;

            public static string id8;
            public static string id9;
            public static string id10;
        }
    }
}
