using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for cloud.xaml
    /// </summary>
    public partial class cloud : Window
    {
        /// <summary>
        /// This window has no handlers or logic of its own and shows only its empty XAML grid.
        /// </summary>
        public cloud()
        {
            InitializeComponent();
        }

    }
}
