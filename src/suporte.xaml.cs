/*
 * Support window. Its constructor sets the title and link texts by the chosen language, and its
 * link handlers pass protocol URIs to Process.Start so the system's registered client opens the
 * contact.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for suporte.xaml
    /// </summary>
    public partial class suporte : Window
    {
        public suporte()
        {
            InitializeComponent();
            if (idioma.idiomastr == "pt")
            {
                this.Title = "Suporte";

                linkLabel2.Text = "Suporte on-line através do Skype";
                linkLabel8.Text = "Suporte on-line através do Windows Live Messenger";
                button19.Content = "Fechar";
            }

            // Only "pt" and "en_US" are matched; other values leave the texts unchanged.
            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Support";

                linkLabel2.Text = "Online support by Skype";
                linkLabel8.Text = "Online support via Windows Live Messenger";
                button19.Content = "Close";

            }
        }

        private void linkLabel8_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Exceptions, such as no handler being registered for the URI scheme, are caught and
            // ignored, so the click does nothing instead of failing.
            try
            {
                Process.Start("msnim:add?contact=syvirix@hotmail.com");
            }
            catch
            {
            }
        }

        private void button19_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void linkLabel2_LinkClicked(object sender, MouseButtonEventArgs e)
        {
            // Same pattern as the other link: any failure to start the handler is swallowed.
            try
            {
                Process.Start("skype:syvirix?call");
            }
            catch
            {
            }
        }
    }
}
