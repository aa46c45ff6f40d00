/*
 * Runs the registration window and a small set of encryption helpers. The constructor sets
 * captions and fills the static idioma_reg message table for the chosen language. button1_Click
 * validates the split email, username and password fields, asks for confirmation, Base64-encodes
 * the values and hands them to MainWindow.WebPostRequest, closing only when the reply is
 * "registado". The four Rijndael helpers come in pairs: funenkey/fundekey use a key written in the
 * code, while funen/funde use a per-user key that funen creates on first use and stores, wrapped
 * by funenkey, in the HKCU registry value encryptkey. funde therefore depends on that value
 * already holding a key.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for register.xaml
    /// </summary>
    public partial class register : Window
    {
        /// <summary>
        /// After a confirmed registration, email, username and password1 hold the Base64 of the
        /// UTF-8 text that was sent, not the raw input.
        /// </summary>
        public string email;
        public string username;
        public string password1;
        public string vezessend;

        /// <summary>
        /// Encrypts a string with the key fixed in code: UTF-16 bytes, Rijndael with 256-bit block
        /// and key, CBC with PKCS7, and the result returned as Base64. For example, the
        /// 44-character Base64 of a 32-byte key becomes 88 UTF-16 bytes, pads to 96 bytes (three
        /// 32-byte blocks) and comes back as 128 Base64 characters.
        /// </summary>
        public string funenkey(string original)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            byte[] vetoriv = new byte[32];
            rijndaelCipher.KeySize = 256;
            rijndaelCipher.GenerateIV();
            // A 256-bit block is a Rijndael option outside AES. It is set before the IV because
            // changing the block size discards any IV, and the 32-byte vetoriv must match the
            // 256-bit block.
            rijndaelCipher.BlockSize = 256;
            rijndaelCipher.IV = vetoriv;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.Mode = CipherMode.CBC;

            // The decoded key must be 32 bytes to match the 256-bit KeySize set above.
            rijndaelCipher.Key = Convert.FromBase64String("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=");

            UnicodeEncoding ue = new UnicodeEncoding();
            byte[] toEncryptArray = ue.GetBytes(original);

            ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor();
            byte[] encrypted = encryptor.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(encrypted);

        }
        /// <summary>
        /// Reverses funenkey with the same key, IV, block size and mode, and decodes with UTF-16 to
        /// match the encoding used there. Input that is not valid Base64 throws from
        /// FromBase64String, and input not produced by funenkey can fail the padding check in
        /// TransformFinalBlock.
        /// </summary>
        public string fundekey(string original)
        {
            byte[] vetoriv = new byte[32];
            RijndaelManaged rijndaelCipher = new RijndaelManaged();

            rijndaelCipher.GenerateIV();
            rijndaelCipher.BlockSize = 256;
            rijndaelCipher.KeySize = 256;
            rijndaelCipher.IV = vetoriv;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.Mode = CipherMode.CBC;
            rijndaelCipher.Key = Convert.FromBase64String("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=");
            byte[] encryptedData = Convert.FromBase64String(original);
            ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor();
            byte[] fromEncrypt = decryptor.TransformFinalBlock(encryptedData, 0, encryptedData.Length);
            return System.Text.Encoding.Unicode.GetString(fromEncrypt);

        }

        /// <summary>
        /// Encrypts with the per-user key. KeySize is set before Key is read, so the key the
        /// algorithm generates on that read is 256 bits. That random key is used only when the
        /// registry value is empty.
        /// </summary>
        public string funen(string original)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            byte[] vetoriv = new byte[32];
            rijndaelCipher.KeySize = 256;
            var rkey = rijndaelCipher.Key;
            rijndaelCipher.GenerateIV();
            rijndaelCipher.BlockSize = 256;
            rijndaelCipher.IV = vetoriv;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.Mode = CipherMode.CBC;
            // Precondition: the subkey must exist, since OpenSubKey returns null otherwise, and
            // encryptkey must be present. An empty value starts key creation, while a missing
            // value reaches fundekey as null and throws.
            RegistryKey chave4 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\mibevo\\login");
            if ((string)chave4.GetValue("encryptkey") == "")
            {
                // On first run, the generated key is Base64-encoded, wrapped by funenkey and
                // written back, and the cipher keeps using rkey for this call. CreateSubKey is
                // used because OpenSubKey above opened the key read-only. Later calls of funen and
                // funde unwrap the stored value instead.
                string chavestring = Convert.ToBase64String(rkey);
                string encryptchavestring = funenkey(chavestring);

                RegistryKey chave5 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\mibevo\\login");
                chave5.SetValue("encryptkey", encryptchavestring);
                chave5.Dispose();
                chave4.Dispose();
            }
            else 
            {
                // The unwrapped string is the Base64 of the stored 32-byte key, so decoding it
                // gives back the exact key used on first run.
                string chavedecrypt = fundekey((string)chave4.GetValue("encryptkey"));
                rijndaelCipher.Key = Convert.FromBase64String(chavedecrypt);
                chave4.Dispose();
            }
            UnicodeEncoding ue = new UnicodeEncoding();
            byte[] toEncryptArray = ue.GetBytes(original);

            // Example: "abc" is 6 UTF-16 bytes, PKCS7 pads it to one 32-byte block, and the Base64
            // result is 44 characters.
            ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor();
            byte[] encrypted = encryptor.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(encrypted);

        }
        /// <summary>
        /// Decrypts funen output. It reads and unwraps encryptkey with fundekey, runs the same
        /// CBC/PKCS7 setup in reverse and decodes UTF-16. It never creates a key, so it relies on
        /// funen having stored one first.
        /// </summary>
        public string funde(string original)
        {
            byte[] vetoriv = new byte[32];
            RijndaelManaged rijndaelCipher = new RijndaelManaged();

            rijndaelCipher.GenerateIV();
            rijndaelCipher.BlockSize = 256;
            rijndaelCipher.KeySize = 256;
            rijndaelCipher.IV = vetoriv;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.Mode = CipherMode.CBC;
            RegistryKey chave2 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\mibevo\\login");
            string chavedecrypt = fundekey((string)chave2.GetValue("encryptkey"));
            rijndaelCipher.Key = Convert.FromBase64String(chavedecrypt);
            chave2.Dispose();
            byte[] encryptedData = Convert.FromBase64String(original);
            ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor();
            byte[] fromEncrypt = decryptor.TransformFinalBlock(encryptedData, 0, encryptedData.Length);
            return System.Text.Encoding.Unicode.GetString(fromEncrypt);

        }

        /// <summary>
        /// Only "pt" and "en_US" are handled. For any other value the captions are left unchanged
        /// and the idioma_reg messages stay null.
        /// </summary>
        public register()
        {
            InitializeComponent();
            if (idioma.idiomastr == "pt")
            {

                this.Title = "Registo";
                tabItem1.Header = "Registo Net&Softs";
                label1.Content = "Email";
                label5.Content = "Palavra-chave";
                label6.Content = "Repita a palavra-chave";
                checkBox1.Content = "Aceito os Termos de Uso Net&Softs 1.5";
                linkLabel4.Text = "Ler Termos de Uso Net&Softs 1.5";
                label7.Content = "Receberá um email com os seus dados e o seu próprio IP";
                button2.Content = "Registar";
                button3.Content = "Cancelar";

                register.idioma_reg.id1 = "Preencha todos os campos";
                register.idioma_reg.id2 = "Atenção";
                register.idioma_reg.id3 = "O usuário e a palavra-chave devem ter no mínimo 3 caracteres.";
                register.idioma_reg.id4 = "Atenção";
                register.idioma_reg.id5 = "Cerifique-se de que as duas palavras-chave são iguais";
                register.idioma_reg.id6 = "Aceite os Termos de Uso";
                register.idioma_reg.id7 = "Clique em SIM para continuar com o registo.";
                register.idioma_reg.id8 = "Confirmação";
                register.idioma_reg.id9 = "Obrigado, registou-se com sucesso! Agora usar normalmente o Login Manager sem limitações..\nEm breves instantes, deverá receber um email com os seus dados.";
                register.idioma_reg.id10 = "Sucesso";
                register.idioma_reg.id11 = "Aviso";
                register.idioma_reg.id12 = "Preencha todos os campos do email.";
                register.idioma_reg.id13 = "Login Manager Versão 1.5\n2012 made by Net&Softs";
                register.idioma_reg.id14 = "Versão";

            }

            if (idioma.idiomastr == "en_US")
            {

                this.Title = "Register";
                tabItem1.Header = "Net&Softs Registration";
                label1.Content = "Email";
                label5.Content = "Keyword";
                label6.Content = "Repeat the keyword";
                checkBox1.Content = "I accept the Terms of Use Net&Softs  1.5";
                linkLabel4.Text = "Read Terms of Use Net&Soft 1.5";
                label7.Content = "You will receive an email with your data and your own IP";
                button2.Content = "Register";
                button3.Content = "Cancel";

                register.idioma_reg.id1 = "Fill in all fields";
                register.idioma_reg.id2 = "Warning";
                register.idioma_reg.id3 = "The user and password must be at least 3 characters.";
                register.idioma_reg.id4 = "Warning";
                register.idioma_reg.id5 = "carefully to make sure that the two keywords are equal";
                register.idioma_reg.id6 = "Accept the Terms of Use";
                register.idioma_reg.id7 = "Click YES to continue with registration.";
                register.idioma_reg.id8 = "Confirmation";
                register.idioma_reg.id9 = "Thank you, was registered successfully! Now use the Login Manager normally and without limitations. \nIn brief moments, you should receive an email with your data.";
                register.idioma_reg.id10 = "Success";
                register.idioma_reg.id11 = "Warning";
                register.idioma_reg.id12 = "Fill in all fields of the email.";
                register.idioma_reg.id13 = "Login Manager Version 1.5 \n2012 made \u200B\u200Bby Net&Softs";
                register.idioma_reg.id14 = "Version";
            }
        }

        private void fecharToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
        // Checks run in order and stop at the first failure: empty fields, then length, then
        // password match, then the terms checkbox. Each failure shows its message and returns
        // before anything is sent.
        if (mail1txt.Text == "" || mail2txt.Text == "" || mail3txt.Text == "" || usertxt.Text=="" || pass1txt.Password=="" || pass2txt.Password =="")
            {
                MessageBox.Show(register.idioma_reg.id1, register.idioma_reg.id2, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
        // Lengths under 4 are rejected, so a 3-character username fails and a 4-character one
        // passes. Both password boxes are tested, and they must also be equal below.
        if (pass1txt.Password.Length < 4 || pass2txt.Password.Length < 4 || usertxt.Text.Length < 4)
            {
                MessageBox.Show(register.idioma_reg.id3, register.idioma_reg.id4, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
        if (pass1txt.Password != pass2txt.Password)
            {
                MessageBox.Show(register.idioma_reg.id5, register.idioma_reg.id4, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
        if (checkBox1.IsChecked == false)
            {
                MessageBox.Show(register.idioma_reg.id6, register.idioma_reg.id4, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }


            if (MessageBox.Show(register.idioma_reg.id7, register.idioma_reg.id8, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {

                this.email = mail1txt.Text + "@" + mail2txt.Text + "." + mail3txt.Text;
                mail1txt.IsEnabled = false;
                usertxt.IsEnabled = false;
                pass1txt.IsEnabled = false;
                pass2txt.IsEnabled = false;

                try
                {                        

                MainWindow.WebPostRequest wpr = new MainWindow.WebPostRequest("http://www.syvirix.example/messenger/messenger-register.php");

                // Each value is sent as the Base64 of its UTF-8 bytes; for example "abc" becomes
                // "YWJj". email is overwritten here with its encoded form.
                this.email = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(this.email));
                this.username = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(usertxt.Text));
                this.password1 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(pass1txt.Password));
                    
                    wpr.Add("email", this.email);
                    wpr.Add("username", this.username);
                    wpr.Add("password1", this.password1);
                    
                    // Only the exact reply "registado" counts as success and closes the window.
                    // Any other reply text is shown to the user as it is, and the inputs are
                    // re-enabled for another try.
                    string response = wpr.GetResponse();
                    if (response == "registado")
                    {
                        MessageBox.Show(register.idioma_reg.id9, register.idioma_reg.id10, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.Close();
                    }
                    else
                    {
                                mail1txt.IsEnabled = true;
                                usertxt.IsEnabled = true;
                                pass1txt.IsEnabled = true;
                                pass2txt.IsEnabled = true;

                            MessageBox.Show(response, register.idioma_reg.id11, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }


                    }
                catch (Exception ex)
                {
                    // Any exception in the request block, including ones thrown by WebPostRequest,
                    // opens the error dialog with the full exception text, then re-enables the
                    // inputs.
                    Window wind = new error(ex.ToString());
                    wind.ShowDialog();
                    mail1txt.IsEnabled = true;
                    usertxt.IsEnabled = true;
                    pass1txt.IsEnabled = true;
                    pass2txt.IsEnabled = true;
                }

            }

        }

        
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void contacteALansaNiaToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Window wind = new contato();
            wind.ShowDialog();
        }

        /// <summary>
        /// Copies the assembled email address into the username box, or warns when any of the three
        /// email parts is empty.
        /// </summary>
        private void pictureBox1_Click(object sender, RoutedEventArgs e)
        {
            if (mail1txt.Text == "" || mail2txt.Text == "" || mail3txt.Text == "")
            {
                MessageBox.Show(register.idioma_reg.id12, register.idioma_reg.id4, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else { usertxt.Text = mail1txt.Text + "@" + mail2txt.Text + "." + mail3txt.Text; }
        }

        private void sobreToolStripMenuItem1_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(register.idioma_reg.id13, register.idioma_reg.id14, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void linkLabel4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Window wind = new termos_syvirix();
            wind.ShowDialog();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the help page through the shell's default handler for the URL.
        /// </summary>
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.syvirix.example/mibevo-ajuda.php");
        }

        /// <summary>
        /// Message table used by the handlers above and filled by the constructor. id4 is reused as
        /// the caption for several validation warnings.
        /// </summary>
        public class idioma_reg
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
            public static string id11;
            public static string id12;
            public static string id13;
            public static string id14;
        }
    }
}
