/*
 * Shows the license details stored under the current user's LGN registry key. The constructor sets
 * the captions and the static idioma_cons messages for the current language, opens the key and
 * copies its values into text blocks. On the way, the serial number is decrypted through fundekey.
 * fundekey Base64-decodes the stored value, decrypts it with Rijndael in CBC mode using a built-in
 * key, and reads the result as UTF-16 text; if decryption fails, it shows the language's error
 * message and asks the application to shut down. The decrypted text passes back through the static
 * field res1.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using MySql.Data.MySqlClient;
using Microsoft.Win32;

using System.Windows.Threading;

using System.Security.Cryptography;



namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for consultarlicenca.xaml
    /// </summary>
    public partial class consultarlicenca : Window
    {
        public string fundekey(string original)
        {

            // A 32-byte buffer is used for the IV to match the 256-bit block size set below.
            Byte[] key_keyseconduse_bin = new byte[32];
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.GenerateIV();
            rijndaelCipher.BlockSize = 256;
            rijndaelCipher.KeySize = 256;

            // A 32-byte IV is accepted only because BlockSize was already raised to 256. Under the
            // default 128-bit block it would be rejected, so this assignment must stay after the
            // size settings.
            rijndaelCipher.IV = key_keyseconduse_bin;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.Mode = CipherMode.CBC;



            // set the key
            rijndaelCipher.Key = Convert.FromBase64String("PLACEHOLDERxENCRYPTIONxKEYxBASE64xxxxxxxxxA=");


            // get the decrypter
            Byte[] encryptedbytes = Convert.FromBase64String(original);

            // The Base64 decode above runs outside the try, so an invalid Base64 value throws
            // straight out to the constructor instead of reaching the error message.
            var decryptor = rijndaelCipher.CreateDecryptor();


            try
            {
                // TransformFinalBlock decrypts the whole buffer in one call and removes the PKCS7
                // padding. A wrong key or corrupt data usually fails the padding check and lands
                // in the catch.
                var decryptedMessage = decryptor.TransformFinalBlock(encryptedbytes, 0, encryptedbytes.Length);

                // The plaintext is read as UTF-16LE (two bytes per character), so the encrypting
                // side must have used Encoding.Unicode as well.
                res1 = Encoding.Unicode.GetString(decryptedMessage);
            }
            catch
            {
                MessageBox.Show(idioma_cons.id1, idioma_cons.id2, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                // Shutdown only requests that the application end. Execution continues to the
                // return, which hands back whatever res1 held from an earlier call, or null.
                Application.Current.Shutdown();
            }


            return res1;
        }

     

        // string que recebe o valor decifrado  do valor cifrado
        private static string res1;

        /// <summary>
        /// id1 and id2 are the decryption error text and its caption; id3 and id4 are the licensed
        /// and unlicensed status labels.
        /// </summary>
        public class idioma_cons
        {
            // consultarlicencia
            public static string id1;
            public static string id2;

            // licensenum
            public static string id3;
            public static string id4;
        }

        public consultarlicenca()
        {
            InitializeComponent();


            // Only "pt" and "en_US" set texts. With any other value, the static messages keep
            // their earlier values or stay null.
            if(idioma.idiomastr == "pt")
            {
                this.Title = "Consultar licença";
                groupBox1.Header = "Informações sobre a licença";
                textBlock5.Text = "Estado da licença";
                info1.Text = "ID";
                textBlock2.Text = "Número da licença";
                textBlock1.Text = "Número de série";
                textBlock4.Text = "Data do último licenciamento";
                textBlock3.Text = "Versão licenciada";
                textBlock6.Text = "Atual versão sob licença";
                
                button1.Content = "OK";

                idioma_cons.id1 = "Erro: o seu código de encriptação não é válido. Para evitar a perda dos seus dados, compre o espaço on-line para salvaguardar os seus dados.";
                idioma_cons.id2 = "Erro";

                idioma_cons.id3 = "Licenciado";
                idioma_cons.id4 = "Não licenciado";
              

            }

            if (idioma.idiomastr == "en_US")
            {
                this.Title = "View License";
                groupBox1.Header = "License Information";
                textBlock5.Text = "License Status";
                info1.Text = "id";
                textBlock2.Text = "license number";
                textBlock1.Text = "Serial Number";
                textBlock4.Text = "Date of last licensing";
                textBlock3.Text = "licensed version";
                textBlock6.Text = "Current version underlicense";

                button1.Content = "OK";


                idioma_cons.id1 = "Error: your encryption code is not valid. To avoid losing your data, buy space online to safeguard your data.";
                idioma_cons.id2 = "Error";

                idioma_cons.id3 = "Licensee";
                idioma_cons.id4 = "Unlicensed";
            }

            var key = Registry.CurrentUser;

            // The key is opened writable but only read. If it is missing, key5 is null and the
            // first GetValue throws; nothing here catches that, so the window fails to construct.
            RegistryKey key5 = key.OpenSubKey("SOFTWARE\\LoginManager\\LGN", true);

            actualversiondVar.Text = Convert.ToString(key5.GetValue("actualversion"));

            // Only serialnum is stored encrypted; the other values are shown as stored, and
            // Convert.ToString turns a missing value into an empty string.
            serialnumVar.Text = fundekey(Convert.ToString(key5.GetValue("serialnum")));

            lastversionVar.Text = Convert.ToString(key5.GetValue("lastversion"));

            // The status reads as licensed only when the stored value is exactly the string
            // "true"; "True", a missing value or anything else shows as unlicensed.
            if (Convert.ToString(key5.GetValue("licence")) == "true")
            {
                licenceVar.Text = idioma_cons.id3;
            }
            else
            {
                licenceVar.Text =  idioma_cons.id4;
            }

            licenceidVar.Text = Convert.ToString(key5.GetValue("licenceid"));

            licencenumVar.Text = Convert.ToString(key5.GetValue("licencenum"));

            dateinitiallicenceVar.Text = Convert.ToString(key5.GetValue("dateinitiallicence"));
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
} // fim
