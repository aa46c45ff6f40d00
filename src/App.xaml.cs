using System.Globalization;
using System.Windows;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// This runs before any window is built, so every window constructor already finds
        /// idiomastr set to "pt" or "en_US".
        /// </summary>
        public App()
        {
            // a língua do programa segue a do sistema: português ou, em qualquer outro caso, inglês
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "pt")
            {
                idioma.idiomastr = "pt";
            }
            else
            {
                idioma.idiomastr = "en_US";
            }
        }
    }
}
