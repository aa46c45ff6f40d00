using System.Windows;
using System.Windows.Controls;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for error.xaml
    /// </summary>
    public partial class error : System.Windows.Window
    {
        /// <summary>
        /// This field is static and shared by all error windows. Each new window replaces it with
        /// its own text; button1_Click sends the window's own textBox1, not this field.
        /// </summary>
        public static string erro;
        public static string responseerror;
        /// <summary>
        /// Holds the localized status and message-box strings used by button1_Click. Only the "pt"
        /// and "en_US" branches fill them.
        /// </summary>
        public class idioma_erro
        {
            public static string id1;
            public static string id2;
            public static string id3;
            public static string id4;
            public static string id5;
        }

        public error(string erro0)
        {
            InitializeComponent();

            if (idioma.idiomastr == "pt") // português -pt
            {
                this.Title = "Erro";
                this.textBlock1.Text = "Ocorreu um erro identificado durante a execução do seu Login Manager. Para ajudar a Net&Softs a identificar o erro e a corrigi-lo nas próximas versões, pode colaborar enviando-nos o conteúdo do erro. Não será coletado nenhum dado privado do seu computador, a não ser estritamente o texto visível abaixo.";
                this.textBlock2.Text = "Conteúdo do erro a ser enviado:";
                this.button3.Content = "Enviar Feedback";
                this.button1.Content = "Enviar";
                this.button2.Content = "Fechar";

                idioma_erro.id1 = "A enviar...";
                idioma_erro.id2 = "A Net&Softs recebeu o erro com sucesso! Obrigado por colaborar para melhorar o Login Manager.";
                idioma_erro.id3 = "Sucesso";
                idioma_erro.id4 = "Erro no envio/recepção. Tente novamente.";
                idioma_erro.id5 = "Erro";
            }

            if (idioma.idiomastr == "en_US") // inglês - en_US
            {
                this.Title = "Error";
                this.textBlock1.Text = "Error encountered during the execution of your Login Manager. Net&Softs helps you identify the error and correct it in future releases, can you help by sending us the contents of the error. any data collected will not be deprived of your computer, not to be strictly below the visible text.";
                this.textBlock2.Text = "Content of the error to be sent:";
                this.button3.Content = "Send Feedback";
                this.button1.Content = "Submit";
                this.button2.Content = "Close";

                idioma_erro.id1 = "Sending ...";
                idioma_erro.id2 = "Net&Softs successfully received the error Thank you for collaborating to improve the Login Manager.";
                idioma_erro.id3 = "Success";
                idioma_erro.id4 = "Error in send/receive. Try again.";
                idioma_erro.id5 = "Error";
            }

            // The string passed to the constructor is shown in textBox1, and what textBox1 holds
            // when button1 is clicked, with the user's edits, is what gets sent.
            error.erro = erro0;
            this.textBox1.Text = erro;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Posts the error text together with control=ok, then acts on the reply. "validado" means
        /// success and closes the window. "error" means failure and keeps the window open so the
        /// user can retry. Any other reply shows no message, and the label is left showing the
        /// sending text.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.label1.Content = idioma_erro.id1;

            MainWindow.WebPostRequest wpr = new MainWindow.WebPostRequest("http://www.syvirix.example/messenger/messenger-saveError.php");
            wpr.Add("erro", this.textBox1.Text);
            wpr.Add("control", "ok");
            // This waits for the server's reply before any of the checks below run. A failed
            // send is taken as the "error" reply.
            try { responseerror = wpr.GetResponse(); } catch { responseerror = "error"; }

            if (responseerror == "validado")
                {
                    this.label1.Content = "";
                    MessageBox.Show(idioma_erro.id2, idioma_erro.id3, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    this.Close();
                }



                // This check still runs after Close() in the success branch, but by then
                // responseerror cannot equal "error".
                if (responseerror == "error")
                {
                    this.label1.Content = "";
                    MessageBox.Show(idioma_erro.id4, idioma_erro.id5, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
        }


        /// <summary>
        /// Opens the feedback window without making it modal. This error window stays open
        /// alongside it.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            //feedback
            Window win2 = new feedback();
            win2.Show();
         }

    }

}
