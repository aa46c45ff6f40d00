/*
 * Shows the how-to-buy instructions in the current interface language. The constructor sets the
 * captions and the static idioma_comp.id1 text for Portuguese or English. It then wraps that text
 * in a new one-paragraph FlowDocument and assigns it to textBox1, so the guide reflects the
 * language at the moment the window opens. The close handlers only call Close.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for comocomprar.xaml
    /// </summary>
    public partial class comocomprar : Window
    {
        public comocomprar()
        {
            // InitializeComponent has to run before the captions are set, since it creates
            // ficheirostr, groupBox1, button1 and fecharstr.
            InitializeComponent();
            // Only "pt" and "en_US" are handled. Any other value leaves the designer captions in
            // place and displays whatever id1 already holds, which is null on the first window.
            if(idioma.idiomastr == "pt")
            {
                this.Title = "Como comprar";
                ficheirostr.Header = "Ficheiro";
                groupBox1.Header = "Como comprar";
                button1.Content = "Fechar";
                fecharstr.Header = "Fechar";

                // The steps are plain text laid out with newline characters and dashed underlines
                // rather than document formatting, so the whole guide fits in a single Run.
                idioma_comp.id1 = "Como comprar?\n====================================\n\n1º Passo\n---------\n\nSe não tem um registo, realize um rapidamente na página de registo. Poderá aceder a ela através do menu Comprar -> Registo e preencher os dados. Realizado o registo, será redireccionado para uma página de boas-vindas, onde encontrará o seu ID.\n\n2º passo\n----------\n\nCopie o seu ID e cole-o no Login Manager onde diz ID e envie o contacto para Net&Softs.\nNa central, o seu pedido será lido e ser-lhe-á enviada uma factura e um email com os dados para realizar o pagamento.\n\n3º passo\n-----------\n\nDepois de confirmado o pagamenot, Net&Softs activa o seu ID e poderá licenciar o Login Manager e usa-lo normalmente por tempo indeterminado.\n\n";

            }

                
            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Purchasing";
                ficheirostr.Header = "File";
                groupBox1.Header = "Purchasing";
                button1.Content = "Close";
                fecharstr.Header = "Close";

                // The English text follows the same three steps as the Portuguese one, so a change
                // to either should be mirrored in the other.
                idioma_comp.id1 = "\nHow to buy?\n ====================================\n\n Step 1\n ---------\n\n If you do not have a record, do a quick registration page. You can access it via the Buy Menu -> Register and complete data. Held the record will be redirected to a welcome page, where you can find your ID.\n\n Step 2\n ----------\n\n Copy your ID and paste it in where it says ID Login Manager and send the contact to Net & Softs.\n In the center, your request will be read and you will be sent an invoice and an email with the data to make the payment.\n\n Step 3\n -----------\n\n After confirming the pagamenot, Net & Softs activate your ID and may license the Login Manager and use it normally for an indefinite period.\n\n";
            }



            // This creates our FlowDocument.
            FlowDocument doc = new FlowDocument();

                // Add a paragraph of text
                doc.Blocks.Add(new Paragraph(new Run(idioma_comp.id1)));

            // Set the text pane's document which will display the text.
            this.textBox1.Document = doc;

        }

        /// <summary>
        /// The field is static, so the text lasts for the whole application run and is shared with
        /// later instances of this window.
        /// </summary>
        public class idioma_comp
        {
            public static string id1;
        }

        /// <summary>
        /// This handler and the two menu handlers below each just call Close, so the button and the
        /// menu items behave the same.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
           Close();
        }

        private void fecharJanelaToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }


    }
}
