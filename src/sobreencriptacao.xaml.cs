/*
 * Window that shows a fixed explanatory text in the current language. The constructor sets the
 * captions, stores the long text in the static idioma_enc.id1, then wraps it in a FlowDocument and
 * assigns it to textBox1. Both the button and the menu item only close this window; nothing is
 * written or sent.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for sobreencriptacao.xaml
    /// </summary>
    public partial class sobreencriptacao : Window
    {
        public sobreencriptacao()
        {
              
            InitializeComponent();

            // Only "pt" and "en_US" match. For any other value, id1 keeps the text stored by an
            // earlier instance of this window, or null if there was none, and that is what gets
            // displayed.
            if (idioma.idiomastr == "pt")
            {
                Title = "Sobre a encriptação";
                ficheirostr.Header = "Ficheiro";
                groupBox1.Header = "Sobre a encriptação";
                button1.Content = "Fechar";

                // The text is built by concatenation, and its "\n" breaks are kept inside the
                // single Run they end up in.
                idioma_enc.id1 = "Sobre a encriptação do Login Manager 1.5" + "\n" + "-----------------------------------------------------------------" + "\n\n" + "O Login Manager 1.5 usa a encriptação Rijndael a 256 bis." + "\n" +
                    "A encriptação utilizada para proteger os seus dados é considerada da mais alta segurança, praticamente impossível de ser hackeada através dos computadores actuais. Portanto, os seus dados estarão à partida bem protegidos. Há uma chave que é utilizada na leitura dos seus dados e que deverá ser guardada de forma também segura. Esta chave está ela mesma encriptada com o mesmo nível de segurança e com outras protecções adicionais. Mesmo que uma terceira pessoa tenha acesso a ela, é praticamente impossível que a decifre pelos meios correntes.\n" +
                    "Contudo, se perder essa chave, os seus dados estarão irremediavelmente irrecuperáveis, mesmo para a assistência técnica do Login Manager. No entanto, tem a possibilidade de enviar a sua chave (já encriptada) para o servidor. Desta forma, se você perder o acesso aos seus dados, terá a possibilidade de futuramente recuperar a chave. Este serviço tem um custo de 3,90 €+IVA.\n"+
                    "Note-se de que a assistência técnica do Login Manager não tem nenhuma forma secreta de aceder directamente aos seus dados, nem existe modo de faze-lo.\n\n" + 
                    "Poderá enviar os seus dados para o servidor. Ao enviar os seus dados, automaticamente será enviada a chave. Desta forma, os seus dados estarão sempre recuperáveis. O Login Manager compromete-se a jamais aceder a nenhum dado do seu cliente, nem sequer para teste. Este serviço tem um custo de 5 €+IVA.\n\n" +
                    "Se mudar de computador ou se reinstalar o seu sistema operativo, tem a possibilidade de enviar os seus dados para o servidor e recupera-los posteriormente. Os seus ficheiros alojados no servidor estão também encriptados com o mais alto nível de segurança, evitando dessa forma a sua utilização em casos de invasão por parte de terceiros (hackers).\n";
            }

            if (idioma.idiomastr == "en_US")
            {
                Title = "About Encryption";
                ficheirostr.Header = "File";
                groupBox1.Header = "About Encryption";
                button1.Content = "Close";

                // This English text ends with three newlines where the Portuguese ends with one,
                // so extra blank space appears at the bottom.
                idioma_enc.id1 = "About Log Manager 1.5 encryption " + "\n" + "-------------------------------------------------- ---------------" + "\n\n" + "The Log Manager 1.5 uses the Rijndael encryption to 256 aa."+"\n" +
                    "The encryption used to protect your data is considered the highest security, virtually impossible to be hacked through computers today. Therefore, your data is well protected from the outset. There is a key that is used in the reading of their data and should also be kept in a safe. This key is itself encrypted with the same level of security and other additional protections. Even if a third person has access to it, it is virtually impossible to decipher by the media streams.\n" +
                    "However, if you lose this key, your data will be irretrievably sunk, even for technical assistance from the Login Manager. However, it has the possibility to send your key (already encrypted) to the server. Thus, if you lose access to their data, will be able to eventually recover the key. This service has a cost of € 3.90 + VAT.\n" +
                    "It should be noted that technical assistance from the Login Manager has no secret way of direct access to their data, there is no way to do it.\n\n" +
                    "You can send your data to the server. By submitting your data, the key will be sent automatically. Thus, their data is always recoverable. The Login Manager undertakes never to access any data from your customer, not even for testing. This service has a cost of 5 € + VAT.\n\n" +
                    "If you switch computers or reinstall your operating system has the ability to send their data to the server and retrieve them later. The files hosted on the server are also encrypted with the highest security level, thus preventing its use in cases of invasion by third parties (hackers).\n\n\n";
    
            }

            // A new document is built each time the window opens. The whole text becomes one
            // Paragraph holding one Run, so every section shares the same formatting.
            FlowDocument document = new FlowDocument();
            document.Blocks.Add(new Paragraph(new Run(idioma_enc.id1)));
            // Assigning Document replaces any content the XAML gave this control.
            textBox1.Document = document;
      
        }

        /// <summary>
        /// Static holder, so the text outlives the window and is shared by every instance of it.
        /// </summary>
        public class idioma_enc
        {
            public static String id1;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void fecharJanelaToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }

}
