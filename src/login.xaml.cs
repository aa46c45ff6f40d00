/*
 * Shows a login window whose labels and error message follow idioma.idiomastr, then checks the
 * typed user and password against a pair stored in the current user's registry. Each stored value
 * is Rijndael ciphertext. funde decrypts it with a key that is itself kept encrypted in the
 * registry and opened by fundekey with an embedded key. The decrypted text is then Base64-decoded
 * as UTF-8 and compared. The outcome is shared through the static fields of variavel, and
 * Window_Closing reads it to decide whether closing ends the whole application.
 */
using System;
using System.Windows;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Windows.Controls;
using System.ServiceProcess;
using System.Windows.Threading;
using System.Windows.Ink;
using System.Security.Cryptography;
using System.Text;

using System.Windows.Controls.Primitives;
using Microsoft.Win32;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for login.xaml
    /// </summary>
    public partial class login : Window
    {
        /// <summary>
        /// Set by the constructor only for "pt" or "en_US" and read by button13_Click on failure;
        /// for any other language they stay unset.
        /// </summary>
        public class idioma_log
        {
            public static string id1;
            public static string id2;
        }

        /// <summary>
        /// Decrypts a Base64 Rijndael ciphertext using 256-bit blocks, CBC and PKCS7, and reads the
        /// plaintext as UTF-16 through Encoding.Unicode.
        /// </summary>
        public string funde(string original) {

            using (var myRijndael = new RijndaelManaged())
            {
                // Thirty-two bytes matches the 256-bit block size, so this is Rijndael rather than
                // AES, which fixes blocks at 128 bits.
                byte[] IV = new byte[32];
                myRijndael.GenerateIV();
                myRijndael.BlockSize = 256;
                myRijndael.KeySize = 256;
                myRijndael.IV = IV;
                myRijndael.Padding = PaddingMode.PKCS7;
                myRijndael.Mode = CipherMode.CBC;

                //chave de encriptação
                //criar array bytes a partir da chave

                RegistryKey sk1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LoginManager\\LGN");
                // The stored "encryptkey" is ciphertext too; fundekey must yield Base64 for 32
                // bytes to fit KeySize 256. If the registry key is absent, OpenSubKey returns null
                // and GetValue throws.
                string fk = fundekey((string)sk1.GetValue("encryptkey"));
                myRijndael.Key = Convert.FromBase64String(fk);
                sk1.Close();
                byte[] encrypted = Convert.FromBase64String(original);
                ICryptoTransform decryptor = myRijndael.CreateDecryptor();
                // A wrong key or corrupted input throws CryptographicException here, which no
                // caller catches.
                byte[] plain = decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
                string decryptstr = Encoding.Unicode.GetString(plain);
                return decryptstr;          
            }
        }
        /// <summary>
        /// Uses the same cipher settings as funde but with a fixed embedded key, so it only opens
        /// the registry "encryptkey" value.
        /// </summary>
        public string fundekey(string original)
        {
            using (var myRijndael = new RijndaelManaged())
            {
                byte[] IV = new byte[32];
                myRijndael.GenerateIV();
                myRijndael.BlockSize = 256;
                myRijndael.KeySize = 256;
                myRijndael.IV = IV;
                myRijndael.Padding = PaddingMode.PKCS7;
                myRijndael.Mode = CipherMode.CBC;

                //chave de encriptação
                //criar array bytes a partir da chave
                myRijndael.Key = Convert.FromBase64String("PLACEHOLDERxENCRYPTIONxKEYxBASE64xxxxxxxxxA=");
                byte[] encrypted = Convert.FromBase64String(original);
                ICryptoTransform decryptor = myRijndael.CreateDecryptor();
                byte[] plain = decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
                string decryptstr = Encoding.Unicode.GetString(plain);
                return decryptstr;            
            }

        }



        public login()
        {
            InitializeComponent();

            if (idioma.idiomastr == "pt")
            {
                this.Title = "Login";
                label19.Content = "Usuário";
                label18.Content = "Palavra-chave";
                button13.Content = "Desproteger";
                button26.Content = "Fechar";

                login.idioma_log.id1 = "O usuário ou a palavra-chave não estão correctos.\nPor favor, introduza novamente os seus dados de acesso.";
                login.idioma_log.id2 = "Atenção";
            }
            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Login";
                label19.Content = "User";
                label18.Content = "keyword";
                button13.Content = "Unprotect";
                button26.Content = "Close";

                login.idioma_log.id1 = "The user or password are not correct. \nPlease re-enter your access data.";
                login.idioma_log.id2 = "Warning";
            }
            // Reset on every opening; only a successful match in button13_Click sets "yes".
            variavel.logged = "no";
            
        }

        private void button26_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Runs for the Close button, the title-bar close and a successful login; only a
        /// still-protected state ends the application.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (variavel.protegido == "sim")
            {
                App.Current.Shutdown();
                
            }
            
        }

        /// <summary>
        /// Each credential passes through three layers: registry Base64 ciphertext, then funde's
        /// UTF-16 text, then that text Base64-decoded as UTF-8.
        /// </summary>
        private void button13_Click(object sender, RoutedEventArgs e)
        {
            RegistryKey sk1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LoginManager\\LGN",false);
            string usr = (string)sk1.GetValue("usr");
            string usrfundido = funde(usr);
            string pass = (string)sk1.GetValue("pass");
            sk1.Close();
            string passfundido = funde(pass);
            byte[] bytesusr = Convert.FromBase64String(usrfundido);
            string valusr = Encoding.UTF8.GetString(bytesusr);

            byte[] bytespass = Convert.FromBase64String(passfundido);
            string valpass = Encoding.UTF8.GetString(bytespass);

           // Both comparisons are exact and case-sensitive.
           if (valusr == textBox3.Text && valpass == textBox2.Password)
           {
               // Clearing protegido before Close stops Window_Closing from shutting the
               // application down.
               variavel.protegido = null;
               variavel.logged = "yes";
               this.Close();


           }
           else
           { 
             MessageBox.Show(idioma_log.id1, idioma_log.id2, MessageBoxButton.OK, MessageBoxImage.Asterisk);

           
           }
            
        }
    }
}
