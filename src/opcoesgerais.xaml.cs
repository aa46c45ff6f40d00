/*
 * Lets the user toggle general preferences, each a checkbox whose state is kept as a string value
 * under the current user's SOFTWARE\LoginManager\variables registry key. The constructor first
 * relabels the window for the active language, then reads each value and sets the matching
 * checkbox. Afterwards each Checked or Unchecked handler writes "true" or "false" straight back to
 * that key, so every change is saved at once and there is no separate save step. The value names
 * used by the constructor and by the handlers must stay identical for a setting to survive
 * reopening the window.
 */
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
namespace loginmanager_wpf {
    /// <summary>
    /// Lógica interna para opcoesgerais.xaml
    /// </summary>
    public partial class opcoesgerais : Window {
        public opcoesgerais() {
            // InitializeComponent must run first, since it creates the named controls that the
            // language block and the registry reads assign to.
            InitializeComponent();
            // Only the exact codes "pt" and "en_US" are handled; any other value of
            // idioma.idiomastr leaves the captions defined in the XAML.
            if (idioma.idiomastr == "pt") {
                this.Title = "Opções gerais";
                this.checkBox1.Content = "Não apresentar a mensagem \"A ligação ao servidor local foi verificada com sucesso!\"";
                this.checkBox2.Content = "Não apresentar a mensagem \"O Login Manager está protegido!\"";
                this.checkBox4.Content = "Não apresentar a mensagem \"Desprotegeu o Login Manager com sucesso!\"";
                this.checkBox3.Content = "Não apresentar a mensagem \"Mudou para o grupo x com sucesso!\"";
                this.checkBox6.Content = "Não apresentar a mensagem \"Abriu a base de dados x com sucesso!\"";
                this.checkBox7.Content = "Não apresentar a mensagem \"A base de dados x foi criada com sucesso!\"";
                this.checkBox8.Content = "Não verificar se há actualizações no início";
                this.checkBox10.Content = "Fazer sempre as cópias de segurança";
                this.button18_.Content = "Fechar";
            }
            if (idioma.idiomastr == "en_US") {
                this.Title = "General Options";
                this.checkBox1.Content = "Do not display the message \"The connection to the local server has been verified successfully! \"";
                this.checkBox2.Content = "Do not display the message \"The Login Manager is protected! \"";
                this.checkBox4.Content = "Do not display the message \"Login Manager deprotected successfully! \"";
                this.checkBox3.Content = "Do not display the message \"Changed for the group x successfully! \"";
                this.checkBox6.Content = "Do not display the message \"You opened the database successfully x! \"";
                this.checkBox7.Content = "Do not display the message \"The database x was created successfully! \"";
                this.checkBox8.Content = "Do not check for updates at the beginning";
                this.checkBox10.Content = "Always make backup copies";
                this.button18_.Content = "Close";
            }
            // OpenSubKey opens the key read-only and returns null when the key has never been
            // created; each read below then throws, the empty catch swallows it, and every
            // checkbox keeps its XAML default.
            RegistryKey RegistryLM = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LoginManager\\variables");
            {
                try {
                    // A missing value gives null, which does not equal "true", so the box is
                    // unchecked; a value stored as a non-string type makes the cast throw and
                    // leaves the box as it was. The comparison is ordinal and case-sensitive, so
                    // "True" unchecks the box.
                    if ((string)RegistryLM.GetValue("inicitialserversuccess") == "true") {
                        checkBox1.IsChecked = true;
                    } else {checkBox1.IsChecked = false;}
                }catch{}
                }
            {
                try {
                    // Each block repeats the same pattern inside its own try, so a failure on one
                    // value does not stop the remaining checkboxes from loading.
                    if ((string)RegistryLM.GetValue("initialvaluecheckBox2") == "true") {
                        checkBox2.IsChecked = true;
                    } else { checkBox2.IsChecked = false; }
                }catch{}
            }
            {
                try {
                    if ((string)RegistryLM.GetValue("initialvaluecheckBox3") == "true") {
                        checkBox3.IsChecked = true;
                    } else { checkBox3.IsChecked = false; }
                }catch{}
            }
            {
                try {
                    if ((string)RegistryLM.GetValue("initialvaluecheckBox4") == "true") {
                        checkBox4.IsChecked = true;
                    } else { checkBox4.IsChecked = false; }
                }catch{}
            }
            {
                try {
                    if ((string)RegistryLM.GetValue("initialvaluecheckBox6") == "true") {
                        checkBox6.IsChecked = true;
                    } else { checkBox6.IsChecked = false; }
                }catch{}
            }
            {
                try {
                    if ((string)RegistryLM.GetValue("initialvaluecheckBox7") == "true") {
                        checkBox7.IsChecked = true;
                    } else { checkBox7.IsChecked = false; }
                }catch{}
            }
            {
                try {
                    if ((string)RegistryLM.GetValue("initialvaluecheckBox8") == "true") {
                        checkBox8.IsChecked = true;
                    } else { checkBox8.IsChecked = false; }
                }catch{}
            }
            {
                try {
                    // checkBox10 follows the initialvaluecheckBox naming pattern; only checkBox1
                    // uses a different value name, inicitialserversuccess.
                    if ((string)RegistryLM.GetValue("initialvaluecheckBox10") == "true") {
                        checkBox10.IsChecked = true;
                    } else { checkBox10.IsChecked = false; }
                }catch{}
            }
            // The null check is needed because, unlike the reads above, this line is outside any
            // try.
            if (RegistryLM != null) RegistryLM.Close();

          
        }

        /// <summary>
        /// Handlers come in Checked/Unchecked pairs, one pair per checkbox; both halves write the
        /// same value name, one with "true" and one with "false", matching the strings the
        /// constructor compares against.
        /// </summary>
        private void checkBox1_Checked(object sender, RoutedEventArgs e) {
            // CreateSubKey opens the key writable and creates the whole path if it is absent, so
            // the first toggle also brings the key into existence for later reads.
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            // SetValue with a string argument stores a string value, which the constructor's
            // (string) cast can read back.
            RegistryLKey.SetValue("inicitialserversuccess", "true");
            // Each toggle opens, writes and closes its own handle, so no key object is held
            // between events.
            RegistryLKey.Close();
        }

        private void checkBox1_Unchecked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("inicitialserversuccess", "false");
            RegistryLKey.Close();
        }

        private void checkBox2_Unchecked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox2", "false");
            RegistryLKey.Close();
        }

        private void checkBox2_Checked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox2", "true");
            RegistryLKey.Close();
        }

        /// <summary>
        /// checkBox4's pair is declared before checkBox3's, but order of declaration has no effect;
        /// each handler touches only its own value name.
        /// </summary>
        private void checkBox4_Checked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox4", "true");
            RegistryLKey.Close();
        }

        private void checkBox4_Unchecked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox4", "false");
            RegistryLKey.Close();
        }

        private void checkBox3_Unchecked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox3", "false");
            RegistryLKey.Close();
        }

        private void checkBox3_Checked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox3", "true");
            RegistryLKey.Close();
        }

        private void checkBox6_Checked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox6", "true");
            RegistryLKey.Close();
        }

        private void checkBox6_Unchecked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox6", "false");
            RegistryLKey.Close();
        }

        private void checkBox7_Unchecked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox7", "false");
            RegistryLKey.Close();
        }

        private void checkBox7_Checked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox7", "true");
            RegistryLKey.Close();
        }

        /// <summary>
        /// The checkBox8 value is only stored here; nothing in this window acts on it beyond
        /// reloading it on the next open.
        /// </summary>
        private void checkBox8_Checked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox8", "true");
            RegistryLKey.Close();
        }

        private void checkBox8_Unchecked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox8", "false");
            RegistryLKey.Close();
        }

        private void checkBox10_Unchecked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox10", "false");
            RegistryLKey.Close();
        }

        /// <summary>
        /// Writes the value that the constructor reads back for checkBox10 the next time the window
        /// is opened.
        /// </summary>
        private void checkBox10_Checked(object sender, RoutedEventArgs e) {
            RegistryKey RegistryLKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\LoginManager\\variables");
            RegistryLKey.SetValue("initialvaluecheckBox10", "true");
            RegistryLKey.Close();
        }

        /// <summary>
        /// Closing needs no save step, because every toggle was already written when it happened.
        /// </summary>
        private void button18__Click(object sender, RoutedEventArgs e) {
            Close();
        }

    }
}
