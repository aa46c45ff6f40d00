/*
 * Feedback window that translates its own captions and prompts, then lets the user clear or submit
 * free text. The constructor reads idioma.idiomastr and fills both the control captions and the
 * static idioma_feed strings. The button handlers read those strings, so the constructor must run
 * before any click. Submission posts the text box content through MainWindow.WebPostRequest and
 * treats only the reply "validado" as success. Exceptions are shown in the error window.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.ServiceProcess;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for feedback.xaml
    /// </summary>
    public partial class feedback : Window
    {
        public feedback()
        {
            InitializeComponent();

            // Only the exact values "pt" and "en_US" match. For any other value the XAML captions
            // stay as they are and the idioma_feed strings keep whatever was stored before, or
            // null if nothing was.
            if (idioma.idiomastr == "pt")
            {
                Title = "Feedback";
                ficheirostr.Header = "Ficheiro";
                ajudastr.Header = "Ajuda";
                fecharstr.Header = "Fechar";

                textBlock1.Text = "A presente versão do Papageno Messenger é a versão Alpha 3.0. Diga-nos que erros existem, o que poderemos fazer para melhorar, o que gostaria que o Papageno fizesse por si,  que funções lhe fariam mais jeito, etc. Obrigado!";
                label1.Content = "Feedback";
                label2.Content = "Não será enviada nenhuma informação adicional";
                button1.Content = "Limpar";
                button2.Content = "Enviar";

                // These are statics, so the click handlers can read them without a reference to
                // this window; each new feedback window writes them again.
                idioma_feed.id1 = "Escreva um feedback";
                idioma_feed.id2 = "Atenção";
                idioma_feed.id3 = "Tem a certeza que deseja enviar o seu feedback?";
                idioma_feed.id4 = "Apagar feedback";
                idioma_feed.id5 = "Recebemos o seu feedback com sucesso!" + "\n" + "Obrigado!";
                idioma_feed.id6 = "Confirmação";
                idioma_feed.id7 = "Tem a certeza que deseja apagar o seu feedback ?";
                idioma_feed.id8 = "Apagar feedback";
            }

            if (idioma.idiomastr == "en_US")
            {
                Title = "Feedback";
                ficheirostr.Header = "File";
                ajudastr.Header = "Help";
                fecharstr.Header = "Close";

                textBlock1.Text = "This version of Papageno Messenger is version 3.0 Alpha. tell us that there are errors, what can we do to improve, what would that do for you Papageno, who would you most like functions, etc.. Thank you! ";
                label1.Content = "Feedback";
                label2.Content = "There is no additional information will be sent";
                button1.Content = "Clear";
                button2.Content = "Submit";

                idioma_feed.id1 = "Write a feedback";
                idioma_feed.id2 = "Warning";
                idioma_feed.id3 = "Are you sure you want to send your feedback?";
                idioma_feed.id4 = "Delete feedback";
                idioma_feed.id5 = "We have received your feedback successfully! " + "\n" + "Thanks";
                idioma_feed.id6 = "Confirmation";
                idioma_feed.id7 = "Are you sure you want to delete your feedback?";
                idioma_feed.id8 = "Delete feedback";
            }
        }

        /// <summary>
        /// Message pairs of text and caption: id1/id2 warn about empty text, id3/id4 confirm
        /// sending, id5/id6 report success, and id7/id8 confirm clearing.
        /// </summary>
        public class idioma_feed
        {
            public static String id1;
            public static String id2;
            public static String id3;
            public static String id4;
            public static String id5;
            public static String id6;
            public static String id7;
            public static String id8;
            

            
        }

        private void fecharToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This handler ends the whole application, not just this window.
        /// </summary>
        private void sairDoHermesNetToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Only an exactly empty string is rejected; text made only of spaces passes this check
            // and is sent.
            if (textBox5.Text == "")
            {
                MessageBox.Show(idioma_feed.id1, idioma_feed.id2, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            MessageBoxResult result = MessageBox.Show(idioma_feed.id3, idioma_feed.id4, MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                try
                {
                    // Any exception from building, sending or reading the request goes to the
                    // catch block below, so the text box keeps its content.
                    MainWindow.WebPostRequest myReq = new MainWindow.WebPostRequest("http://www.feedback-server.example/messenger/messenger-feedback.php");

                    myReq.Add("feedback", textBox5.Text);

                    string response = myReq.GetResponse();

                    // Any other reply is ignored without a message, and the text stays in the box
                    // so the user can try again.
                    if (response == "validado")
                    {
                        MessageBox.Show(idioma_feed.id5, idioma_feed.id6, MessageBoxButton.OK, MessageBoxImage.Information);
                        textBox5.Text = "";
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text, stack trace included, is passed to the error
                    // window, which is shown modally.
                    Window janela = new error(ex.ToString());
                    janela.ShowDialog();
                }
                 
            }
        }

        /// <summary>
        /// The text is cleared only after a Yes, and it is not sent or saved anywhere first.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show(idioma_feed.id7, idioma_feed.id8, MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                textBox5.Text = "";
            }

        }
    }
}
