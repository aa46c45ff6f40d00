using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Envia os campos adicionados como application/x-www-form-urlencoded e devolve o texto da resposta.
        /// Uma falha lança a excepção ao chamador.
        /// </summary>
        public class WebPostRequest
        {
            private string url;
            private NameValueCollection campos = new NameValueCollection();

            public WebPostRequest(string url)
            {
                this.url = url;
            }

            public void Add(string name, string value)
            {
                campos.Add(name, value);
            }

            public string GetResponse()
            {
                using (WebClient cliente = new WebClient())
                {
                    return Encoding.UTF8.GetString(cliente.UploadValues(url, "POST", campos));
                }
            }
        }
    }
}
