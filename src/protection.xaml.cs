using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using System.Security.Cryptography;


namespace loginmanager_wpf
{
    public partial class protecao : Window
    {
        /// <summary>
        /// Reverses funen: Base64 text, decrypted with the key kept in the registry value
        /// encryptkey, then read back as UTF-16. The LGN subkey must exist and encryptkey must hold
        /// a key written by funen.
        /// </summary>
        public static string funde(string original) //Descodificar uma string em Login Manager
        {
            var vetoriv = new byte[32]; //Vetor de inicialização (IV) a zeros

            var key = (new RijndaelManaged()); //Inicializar o RijndaelManaged() como "key"

            // This generated IV is discarded, because it is replaced by the 32-byte array below.
            // That array's length must equal BlockSize / 8 (256 / 8 = 32), so changing BlockSize
            // without resizing vetoriv makes the IV assignment throw.
            key.GenerateIV(); //Criar um IV aleatório
            // A 256-bit block is Rijndael-only. The standard Aes classes accept only 128-bit
            // blocks, so they cannot read data written with these settings.
            key.BlockSize = 256; //Para resultados diferentes em cada nova chave se o BlockSize for diferente de 128
            key.KeySize = 256; //Para resultados diferentes em cada nova chave se o KeySize for diferente de 128
            key.IV = vetoriv; //Recorrer ao IV criado na "vetoriv" que já está a zero
            key.Padding = PaddingMode.PKCS7; //Utilizar o tipo de padding PKCS7
            key.Mode = CipherMode.CBC; //Utilizar o modo de encriptação CBC

            RegistryKey Kleitura = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\LoginManager\LGN"); //Abrir o OpenSubKey para ler a key da encriptação
            // The stored value is wrapped twice. fundekey unwraps it to Base64 text, which is then
            // decoded to the raw key bytes below.
            string Kfchave = fundekey((string)Kleitura.GetValue("encryptkey")); //Converter a key da Base64 e preenche a "Kfchave" com a key decriptografada.

            // The decoded key must be 16, 24 or 32 bytes long, or the Key setter throws.
            key.Key = Convert.FromBase64String(Kfchave); //Converter o "Kfchave" da Base64 e preenche a key da encriptação com este valor
            Kleitura.Close(); //Fecha o OpenSubKey

            byte[] original_b = Convert.FromBase64String(original); //Converter a string original da Base64 e coloca num array de bytes

            var decryptor = key.CreateDecryptor(); //Criar o decriptador com a "key"

            // With the wrong key or damaged input, the PKCS7 padding check usually fails and this
            // throws.
            Byte[] decryptedbyte = decryptor.TransformFinalBlock(original_b, 0, original_b.Length); //O array "original_b" é decriptografado pela "key" e tem como resultado o array "decryptedbyte"

            // UTF-16 must match the UnicodeEncoding used in funen. Decoding with another encoding
            // yields different text.
            string decrypted = (new UnicodeEncoding()).GetString(decryptedbyte); //Converte os bytes do array em caracteres

            return decrypted; //Exibe o resultado da desencriptação
        }

        /// <summary>
        /// Unwraps the registry encryptkey value with the key embedded below. It mirrors funenkey
        /// and uses the same cipher settings as funde.
        /// </summary>
        public static string fundekey(string original) //Descodificar uma string em Login Manager
        {
            var vetoriv = new byte[32]; //Vetor de inicialização (IV) a zeros

            var key = (new RijndaelManaged()); //Inicializar o RijndaelManaged() como "key"

            key.GenerateIV(); //Criar um IV aleatório
            key.BlockSize = 256; //Para resultados diferentes em cada nova chave se o BlockSize for diferente de 128
            key.KeySize = 256; //Para resultados diferentes em cada nova chave se o KeySize for diferente de 128
            key.IV = vetoriv; //Recorrer ao IV criado na "vetoriv" que já está a zero
            key.Padding = PaddingMode.PKCS7; //Utilizar o tipo de padding PKCS7
            key.Mode = CipherMode.CBC; //Utilizar o modo de encriptação CBC

            // Must stay identical to the literal in funenkey, or every stored encryptkey becomes
            // unreadable.
            key.Key = Convert.FromBase64String("PLACEHOLDERxENCRYPTIONxKEYxBASE64xxxxxxxxxA="); //Converter a key hardcoded e preenche a key da encriptação com este valor

            byte[] original_b = Convert.FromBase64String(original); //Converter a string original da Base64 e coloca num array de bytes

            var decryptor = key.CreateDecryptor(); //Criar o decriptador com a "key"

            Byte[] decryptedbyte = decryptor.TransformFinalBlock(original_b, 0, original_b.Length); //O array "original_b" é decriptografado pela "key" e tem como resultado o array "decryptedbyte"

            string decrypted = (new UnicodeEncoding()).GetString(decryptedbyte); //Converte os bytes do array em caracteres

            return decrypted; //Exibe o resultado da desencriptação
        }

        /// <summary>
        /// Inverse of fundekey. Used by funen to wrap a newly created key before it is stored.
        /// </summary>
        public static string funenkey(string original) //Codificar uma string em base64 para o Login Manager
        {
            RijndaelManaged chavechave = new RijndaelManaged(); //Inicializar o RijndaelManaged() como "encryptkey"

            var vetoriv = new byte[32]; //Vetor de inicialização (IV) a zeros

            chavechave.KeySize = 256; //Para resultados diferentes em cada nova chave se o KeySize for diferente de 128

            chavechave.GenerateIV(); //Criar um IV aleatório
            chavechave.BlockSize = 256; //Para resultados diferentes em cada nova chave se o BlockSize for diferente de 128
            chavechave.IV = vetoriv; //Recorrer ao IV criado na "vetoriv" que já está a zero
            chavechave.Padding = PaddingMode.PKCS7; //Utilizar o tipo de padding PKCS7
            chavechave.Mode = CipherMode.CBC; //Utilizar o modo de encriptação CBC

            chavechave.Key = Convert.FromBase64String("PLACEHOLDERxENCRYPTIONxKEYxBASE64xxxxxxxxxA="); //Converter a key hardcoded e preenche a key da encriptação com este valor

            var coder = new UnicodeEncoding(); //Criar o UnicodeEncoding como "coder"
            var valuebyte = coder.GetBytes(original); //Colocar os caracteres da string original em Bytes e preencher um array

            var encryptor = chavechave.CreateEncryptor(); //Encriptografa a "encryptkey"
            Byte[] encryptedbyte = encryptor.TransformFinalBlock(valuebyte, 0, valuebyte.Length); //O array "valuebyte" é encriptografado pela "encryptkey" e tem como resultado o array "encryptedbyte"
            var final_txt = Convert.ToBase64String(encryptedbyte); //Converter o array "encryptedbyte" em Base64 e preenchê-la na variável "encrypted"

            return final_txt; //Exibe o resultado da encriptação
        }

        /// <summary>
        /// Encrypts with the per-user key from encryptkey. On the first call, when encryptkey is an
        /// empty string, it keeps the randomly generated key, stores it wrapped by funenkey and
        /// encrypts with it. Later funde calls then find that same key.
        /// </summary>
        public static string funen(string original) //Codificar uma string em base64 para o Login Manager
        {
            RijndaelManaged chavechave = new RijndaelManaged(); //Inicializar o RijndaelManaged() como "encryptkey"

            var vetoriv = new byte[32]; //Vetor de inicialização (IV) a zeros

            // Must come before reading Key on the next line, so the random key generated there is
            // 32 bytes.
            chavechave.KeySize = 256; //Para resultados diferentes em cada nova chave se o KeySize for diferente de 128
            var key = chavechave.Key; //Os caracteres da "key" é transferida para o array "key"

            chavechave.GenerateIV(); //Criar um IV aleatório
            chavechave.BlockSize = 256; //Para resultados diferentes em cada nova chave se o BlockSize for diferente de 128
            chavechave.IV = vetoriv; //Recorrer ao IV criado na "vetoriv" que já está a zero
            chavechave.Padding = PaddingMode.PKCS7; //Utilizar o tipo de padding PKCS7
            chavechave.Mode = CipherMode.CBC; //Utilizar o modo de encriptação CBC

            RegistryKey Kleitura = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\LoginManager\LGN"); //Abrir o OpenSubKey para ler a key da encriptação

            // Only an empty string means no key yet. A missing value goes to the else branch and
            // fails in fundekey, so encryptkey has to exist before the first call.
            if ((string)Kleitura.GetValue("encryptkey") == "") //Verificar se a Registry encryptkey está vazia e caso esteja realiza o procedimento que vem a seguir.
            {
                // key still holds the random bytes read above and chavechave.Key is unchanged, so
                // the value saved here is the one used for this encryption.
                string encryptbase64 = Convert.ToBase64String(key); //Converter a key em Base64
                string encrypthex = funenkey(encryptbase64); //Converter a key em Base64 e codificar no método funenkey

                RegistryKey Kcripto = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\LoginManager\LGN"); //Criar o SubKey para gravar a key da encriptação

                Kcripto.SetValue("encryptkey", encrypthex); //Preencher a Registry encryptkey com os dados de "encrypthex"
                Kcripto.Close(); //Fechar o CreateSubKey
                Kleitura.Close(); //Fechar o OpenSubKey
            }
            else
            {
                string fkey = fundekey((string)Kleitura.GetValue("encryptkey")); //Converter a key da Base64 e preenche a "fkey" com a key decriptografada.
                // Replaces the random key generated earlier, so every call after the first
                // encrypts with the same stored key.
                chavechave.Key = Convert.FromBase64String(fkey); //Converter o "fkey" da Base64 e preenche a key da encriptação com este valor

                Kleitura.Close(); //Fecha o OpenSubKey
            }

            var coder = new UnicodeEncoding(); //Criar o UnicodeEncoding como "coder"
            var valuebyte = coder.GetBytes(original); //Colocar os caracteres da string original em Bytes e preencher um array

            var encryptor = chavechave.CreateEncryptor(); //Encriptografa a "encryptkey"
            Byte[] encryptedbyte = encryptor.TransformFinalBlock(valuebyte, 0, valuebyte.Length); //O array "valuebyte" é encriptografado pela "encryptkey" e tem como resultado o array "encryptedbyte"
            var final_txt = Convert.ToBase64String(encryptedbyte);	 //Converter o array "encryptedbyte" em Base64 e preenchê-la na variável "encrypted"

            return final_txt; //Exibe o resultado da encriptação
        }

        public protecao()
        {
            InitializeComponent();

            if (idioma.idiomastr == "pt")
            {
                this.Title = "Proteção";
                label15.Content = "Introduza um usuário:";
                label16.Content = "Introduza uma palavra-chave:";
                label17.Content = "Repita a palavra-chave:";
                button11.Content = "Proteger";
                button12_.Content = "Apagar proteção";
                button10.Content = "Fechar";

                idioma_prot.id1 = "Preencha os dois primeiros campos, o usuário e a palavra-chave.";
                idioma_prot.id2 = "Atenção";
                idioma_prot.id3 = "O Login Manager não tem uma protecção.";
                idioma_prot.id4 = "Desprotegeu o Login Manager com sucesso !";
                idioma_prot.id5 = "Sucesso";
                idioma_prot.id6 = "O usuário ou a palavra-chave não estão correctos.\nPor favor, introduza novamente os seus dados de acesso.\nCom 5 tentativas, o Login Manager bloqueará automaticamente.\nContudo, pode recuperar os seus dados através da sua pergunta.\nSe não conseguir responder à pergunta, contacte o administrador.";
                idioma_prot.id7 = "Atenção";

                idioma_prot.id8 = "O Login Manager tem uma protecção.";
                idioma_prot.id9 = "Protegeu o Login Manager com sucesso!";
                idioma_prot.id10 = "Informação";
                idioma_prot.id11 = "Ambas as palavras-chave não coincidem.";
                idioma_prot.id12 = "Atenção";
                idioma_prot.id13 = "Preencha todos os campos com o mínimo de 1 caracter.";

                idioma_prot.id14 = "Confirma que quer eliminar a protecção ?";
                idioma_prot.id15 = "Confirmação";
            }
            if (idioma.idiomastr == "en_US")
            {
                label15.Content = "Enter a user:";
                label16.Content = "Enter a keyword:";
                label17.Content = "Repeat the keyword:";
                button11.Content = "Protect";
                button12_.Content = "Remove protection";
                button10.Content = "Close";

                idioma_prot.id1 = "Fill in the first two fields, username and password.";
                idioma_prot.id2 = "Warning";
                idioma_prot.id3 = "The Login Manager does not have protection.";
                idioma_prot.id4 = "Login Manager deprotected successfully";
                idioma_prot.id5 = "Success";
                idioma_prot.id6 = "The user or password are not correct. \nPlease re-enter your access data. \nWith five attempts, the Login Manager automatically blocks. \nHowever, you can recover your data through its question. \nIf you can not answer the question, please contact the administrator.";
                idioma_prot.id7 = "Warning";

                idioma_prot.id8 = "The Login Manager is a protection.";
                idioma_prot.id9 = "Protected Login Manager successfully";
                idioma_prot.id10 = "Information";
                idioma_prot.id11 = "Both keywords do not match.";
                idioma_prot.id12 = "Warning";
                idioma_prot.id13 = "Fill in all fields with a minimum of one character.";

                idioma_prot.id14 = "Do you want to remove the protection ?";
                idioma_prot.id15 = "Confirmation";
            }
        }
                
        /// <summary>
        /// Static, so shared by every protecao window and holding the language of the last one
        /// constructed.
        /// </summary>
        public class idioma_prot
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
            public static string id15;            
        }

        /// <summary>
        /// Removes protection only after the stored user and password match what was typed. The
        /// repeat-password box plays no part here.
        /// </summary>
        private void button12__Click(object sender, RoutedEventArgs e)
        {
            if (loginuser.Text == "" || loginpass1.Password == "")
            {
                MessageBox.Show(idioma_prot.id1, idioma_prot.id2, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Opened read-only. OpenSubKey gives null when the subkey was never created, so the
            // subkey must exist before this runs.
            RegistryKey Kleitura = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\LoginManager\LGN", false);
            string usr = (string)Kleitura.GetValue("usr");
            // An empty or missing usr means protection was never set or was already removed.
            if (usr == null || usr == "")
            {
                Kleitura.Close();
                MessageBox.Show(idioma_prot.id3, idioma_prot.id2, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            string uname = funde(usr);
            // pass is assumed to be present whenever usr is non-empty.
            string pass = (string)Kleitura.GetValue("pass");
            Kleitura.Close();
            string upass = funde(pass);

            // Stored values are UTF-8 text, then Base64, then encrypted by funen. This undoes the
            // last two steps. For example, user "ana" is stored as the encryption of "YW5h".
            byte[] mybyte = Convert.FromBase64String(uname);
            string decodusr = System.Text.Encoding.UTF8.GetString(mybyte);

            byte[] mybyte2 = Convert.FromBase64String(upass);
            string decodpass = System.Text.Encoding.UTF8.GetString(mybyte2);

            // Exact, case-sensitive match on both values.
            if(decodusr == loginuser.Text && decodpass == loginpass1.Password)
            {
                if (MessageBox.Show(idioma_prot.id14, idioma_prot.id15, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // encryptkey is left in place, so protecting again later reuses the same key.
                    RegistryKey Kdesproteger = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\LoginManager\LGN");

                    Kdesproteger.SetValue("protected", "false");
                    Kdesproteger.SetValue("usr", "");
                    Kdesproteger.SetValue("pass", "");
                    Kdesproteger.SetValue("answer", "");
                    Kdesproteger.SetValue("key", "");
                    Kdesproteger.Close();
                    label20.Content = idioma_prot.id3;

                    MessageBox.Show(idioma_prot.id4, idioma_prot.id5, MessageBoxButton.OK, MessageBoxImage.Information);

                    this.Close();
                }
            }
            else
            {
                MessageBox.Show(idioma_prot.id6, idioma_prot.id7, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void button10_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void button11_Click(object sender, RoutedEventArgs e)
        {
            // All three fields must be non-empty before the two passwords are compared.
            if (loginuser.Text != "" && loginpass1.Password != "" && loginpass2.Password != "")
            {
                if (loginpass1.Password == loginpass2.Password)
                {
                    byte[] mybyte = System.Text.Encoding.UTF8.GetBytes(loginuser.Text);
                    string uname = Convert.ToBase64String(mybyte);
                    // On the very first use this call creates and stores encryptkey, so the
                    // password encrypted below uses the same key as the user name.
                    string encuname = funen(uname);

                    byte[] mybyte2 = System.Text.Encoding.UTF8.GetBytes(loginpass1.Password);
                    string upass = Convert.ToBase64String(mybyte2);
                    string encupass = funen(upass);

                    // Overwrites any earlier usr and pass and clears answer.
                    RegistryKey Kcrypto = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\LoginManager\LGN");
                    // Stored as the text "true", matching the text "false" written when protection
                    // is removed.
                    Kcrypto.SetValue("protected", "true");
                    Kcrypto.SetValue("usr", encuname);
                    Kcrypto.SetValue("pass", encupass);
                    Kcrypto.SetValue("answer", "");
                    Kcrypto.Close();
                    label20.Content = idioma_prot.id8;

                    MessageBox.Show(idioma_prot.id9, idioma_prot.id10, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    MessageBox.Show(idioma_prot.id11, idioma_prot.id12, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            else
            {
                MessageBox.Show(idioma_prot.id13, idioma_prot.id12, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
