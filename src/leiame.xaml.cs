/*
 * Read-me window. The constructor sets the title by the chosen language, stores one body text in a
 * nested static field and shows it as a FlowDocument. Both handlers just close the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for leiame.xaml
    /// </summary>
    public partial class leiame : Window
    {
        public leiame()
        {
            InitializeComponent();

            // Only "pt" and "en_US" change the title; any other value leaves it as it is.
            if (idioma.idiomastr == "pt")
            {
                this.Title = "Leia-me";
            }

            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Read me";
            }
            // The body text is the same for every language and passes through the static
            // idioma_readme field before it is displayed.
            leiame.idioma_readme.id1 = "Read Me\n -------------------------------------\n Login Manager v.1.5\n\n This version is an improved version of version 1.3\n Please use the form located under Help-> Contact to send any comments related to the product, is a criticism, suggestion or question.\n\n This product is not yet accompanied by a Help to help working with the Login Manager. Even before version 2.0 is planned to include a version of the Help 1.x minority\n\n Runs on Windows 32 bit and 64 bit Windows.\n\n The improvements of the previous version 1.2 are:\n\n - Editing the registry.\n - Possibility to open a database without presenting the data.\n\n Improvements of this version 1.5 are:\n\n - Inclusion of a limited version of the record for the user can try the software before buying\n - Improvements in the code.\n\n\n";
            // The control's Document property takes a FlowDocument, so the text is wrapped as a
            // Run inside a Paragraph inside the document. The whole text, newlines included,
            // becomes a single paragraph.
            FlowDocument flowDoc = new FlowDocument();
            flowDoc.Blocks.Add(new Paragraph(new Run(leiame.idioma_readme.id1)));

            textBox1.Document = flowDoc;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }         

        private void fecharJanelaToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public class idioma_readme
        {
            public static string id1;
        }
    }
}
