/*
 * Shows an information window about the stored-data encryption. The constructor picks the labels
 * and body text from the static language setting idioma.idiomastr, and it also fills the nested
 * static message strings. Both key buttons pass those strings to a MessageBox, so they only show a
 * notice and send or fetch nothing. The close button shuts the window.
 */
using System.Windows;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for encriptacao.xaml
    /// </summary>
    public partial class encriptacao : Window
    {
        /// <summary>
        /// Holds the notice text and caption as static fields, so every instance of this window
        /// shares them. Each construction overwrites them only when a known language is set.
        /// </summary>
        public class idioma_encr
        {
            public static string id1;
            public static string id2;
        }

        /// <summary>
        /// InitializeComponent must run first, because the named controls set below only exist
        /// after it. The two language checks are separate, exact, case-sensitive comparisons. For
        /// any other value, such as "en", neither branch runs and the controls keep their XAML
        /// content.
        /// </summary>
        public encriptacao()
        {
            InitializeComponent();

            if (idioma.idiomastr == "pt") // português -pt
            {
                this.Title = "Login Manager na nuvem";
                this.richTextBox4.Text = "O Login Manager 1.5 usa uma das encriptações mais seguras que existe, praticamente impossível de ser descrifrada. Contudo, o utilizador pode precisar de transladar os seus dados para outro computador ou para uma nova instalação do Windows. Para tal, deverá conter a chave que vai permitir a descodificação dos dados. Para evitar que esta seja acessada por terceiros, a chave será guardada no servidor e porteriormente lida pelo Login Manager. A própria chave está protegida, aumentando assim o nível de protecção. Se perder a chave, os seus dados estarão irrecuperáveis pelos meios correntes e apenas a assistência técnica do Login Manager poderá recuperar a sua chave. Caso seja possível, tem um custo mínimo de 29,90€+iva.";
                this.button22.Content = "Enviar chave para servidor";
                this.button27.Content = "Recuperar chave do servidor";
                this.label27.Content = "Encriptação AES 256 bits activada";
                this.button21.Content = "Fechar";


                // Only the message strings are set here; the click handlers read them later, not
                // now.
                idioma_encr.id1 = "Esta função estará disponível numa próxima versão";
                idioma_encr.id2 = "Informação";

            }

            if (idioma.idiomastr == "en_US") // inglês - en_US
            {
                this.Title = "Login Manager in the cloud";
                this.richTextBox4.Text = "The Login Manager 1.5 uses a more secure encryptions of that there is practically impossible to descrifrada. However, you may need to translate your data to another computer or a new installation of Windows. It will need hold the key that will allow decryption of data. to prevent it from being accessed by third parties, the key will be stored on the server and read by porteriormente Login Manager. the key itself is protected, thereby increasing the level of protection. If you lose the key , your data is unrecoverable by current methods and only technical assistance from the Log Manager you can retrieve your key. If possible, have a minimum cost of € 29.90 + vat. ";
                this.button22.Content = "Send key to server";
                this.button27.Content = "Retrieve server key";
                this.label27.Content = "AES 256-bit enabled";
                this.button21.Content = "Close";

                idioma_encr.id1 = "This feature will be available in next version";
                idioma_encr.id2 = "Information";
            }
        }

        private void button21_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void button22_Click(object sender, RoutedEventArgs e)
        {
          // Shows the notice set by the constructor, with an OK button and an information icon; no
          // key leaves the machine.
          MessageBox.Show(idioma_encr.id1, idioma_encr.id2, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void button27_Click(object sender, RoutedEventArgs e)
        {
            // Same notice as the send button; nothing is read back from a server.
            MessageBox.Show(idioma_encr.id1, idioma_encr.id2, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

    }
}
