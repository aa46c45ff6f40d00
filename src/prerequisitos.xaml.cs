/*
 * Shows the prerequisites window, relabelling its text for Portuguese or US English and opening
 * one of two download pages in the default browser when a link label is clicked. Any other
 * language code keeps the XAML text.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows;

namespace loginmanager_wpf
{
    public partial class prerequisitos : Window
    {
        public prerequisitos()
        {
            InitializeComponent();
            // As in opcoesgerais, only the exact codes "pt" and "en_US" match; both checks run,
            // but at most one can be true.
            if (idioma.idiomastr == "pt")
            {
                this.Title = "Pré-requisitos";
                this.linkLabel9.Text = "Download do Microsoft Framework 4.0";
                this.linkLabel1.Text = "Download do Microsoft SQL Express 2008";
                this.button12.Content = "Fechar";
                this.richTextBox3.Text = "O Login Manager precisa de um leitor para que possa funcionar. Se por alguma razão o Login Manager tiver um comportamento estranho, clique no link abaixo e reinstale ou repare o Framework 4.0";
                this.richTextBox1.Text = "O Login Manager precisa de um servidor SQL para poder funcionar. Para tal, recomenda-se a instalação do Microsoft SQL Express 2008.";
            }
            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Prerequisites";
                this.linkLabel9.Text = "Download the Microsoft Framework 4.0";
                this.linkLabel1.Text = "Download the Microsoft SQL Express 2008";
                this.button12.Content = "Close";
                this.richTextBox3.Text = "The Login Manager requires a player to make it work. If for some reason the Login Manager has a strange behavior, click the link below and reinstall or repair Framework 4.0";
                this.richTextBox1.Text = "The Login Manager requires a database server to work. To this end, it is recommended to install Microsoft SQL Express 2008.";
            }
        }

        private void button12_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Process.Start given a web address hands it to the shell, which opens the registered
        /// default browser; the release of the left mouse button, not the press, triggers it.
        /// </summary>
        private void linkLabel1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.microsoft.com/downloads/en/details.aspx?FamilyID=40acf55f-0715-4bb0-9735-d02fc2c8a7af");
        }

        /// <summary>
        /// linkLabel9 carries the framework download caption, so it opens the framework page, while
        /// linkLabel1 above carries the database server caption.
        /// </summary>
        private void linkLabel9_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.microsoft.com/downloads/pt-pt/details.aspx?FamilyID=9cfb2d51-5ff4-4491-b0e5-b386f32c0992");
        }
    }
}
