/*
 * Checks a MySQL table for the newest published release and compares it with the running
 * assembly's version, offering a browser download when the table lists a newer one. The
 * constructor sets the window's captions and the static idioma_act message fragments for
 * Portuguese or English. button15_Click later joins those fragments around the version numbers, so
 * the constructor must run before any check. The check takes the connection string from
 * application settings and the license ID from the current user's registry, then opens a web page
 * whose query carries both values in Base64.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using MySql.Data.MySqlClient;
using Microsoft.Win32;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for atualizacoes.xaml
    /// </summary>
    public partial class atualizacoes : Window
    {

        public atualizacoes()
        {
            // InitializeComponent must come first because it creates the named controls
            // (linkLabel1, button15, button16) that the caption assignments below write to.
            InitializeComponent();
            // Only the exact values "pt" and "en_US" are handled. With any other value the
            // captions keep their designer text, and the static message fields keep whatever an
            // earlier window set, or null on first use.
            if (idioma.idiomastr == "pt")
            {
                this.Title = "Atualizações";
                linkLabel1.Text = "Download da última versão";
                
                button15.Content = "Verificar actualizações";
                button16.Content = "Fechar";

                // id1 and id2 wrap the newer version number in the download prompt, and id3 is its
                // caption. id4/id5 wrap the installed version in the up-to-date message, and
                // id6/id7 wrap it in the newer-than-latest message.
                idioma_act.id1 = "Há uma nova versão ";
                idioma_act.id2 = ". Quer fazer o download da nova versão ?";

                idioma_act.id3 ="Há uma nova versão";

                idioma_act.id4 = "A sua versão ";
                idioma_act.id5 = " ainda é a última disponível.";

                idioma_act.id6 = "Estranhamente, a sua versão ";
                idioma_act.id7 = " é mais moderna que a mais recente disponível.";
            }


            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Updates";
                linkLabel1.Text = "Download the latest version";
           
                button15.Content = "Check for updates";
                button16.Content = "Close";

                idioma_act.id1 = "A new version ";
                idioma_act.id2 = ". Want to download the new version?";
                idioma_act.id3= "A new version";

                idioma_act.id4 = "Your version ";
                idioma_act.id5 = " is still the latest available.";

                idioma_act.id6 = "Strangely, his version ";
                idioma_act.id7 = " is more modern than the latest available.";
            }

        }

        /// <summary>
        /// Field initializers run before the constructor body, so the connection string is read
        /// from the saved servidor setting when the window is created; a setting changed later is
        /// not seen by this window.
        /// </summary>
        public string MySqlConnectionstr = Properties.Settings.Default.servidor;

        // obtém a versão actual
        public string versionmsg = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(1);

        /// <summary>
        /// The fields are static, so their values are shared by every instance and outlive the
        /// window; each constructor overwrites them for the current language.
        /// </summary>
        public class idioma_act
        {
        
         public static string id1;
         public static string id2;
         public static string id3;
         public static string id4;
         public static string id5;
         public static string id6;
         public static string id7;
         public static string id8;
         public static string id9;
         public static string id10;
        
        
        }

        private void button15_Click(object sender, RoutedEventArgs e)
        {
            // The connection is created outside the try so that the Close call after the catch can
            // reach it, whether the query succeeded or threw.
            MySqlConnection conn = new MySqlConnection(MySqlConnectionstr);
          


            try
            {
                MySqlCommand cmd = conn.CreateCommand();
                // Only the first row with info='last' is used. If no row matches, Read returns
                // false and no message is shown at all.
                cmd.CommandText = "select * from mysqlcsharp_update where info='last'";
                conn.Open();

                MySqlDataReader dr = cmd.ExecuteReader();


                if (dr.Read())
                {
                // Version parsing throws on a malformed string; that exception lands in the catch
                // below and is shown in the error window.
                Version versionlat = new Version(dr["version"].ToString());
                Version version_programa = Assembly.GetExecutingAssembly().GetName().Version;

                         if (versionlat > version_programa)
                         {
                                          if (MessageBox.Show(idioma_act.id1+versionlat+idioma_act.id2, idioma_act.id3, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                          
                                          {
                                    
                                              // If the LGN key does not exist, OpenSubKey returns
                                              // null and the GetValue call throws, which the catch
                                              // below handles; the key is opened writable but only
                                              // read here.
                                              RegistryKey key3 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\LoginManager\\LGN", true);
                                              string licenceid_registed = (string)key3.GetValue("licenceid");


                                              String licence_base64 = Convert.ToBase64String(Encoding.ASCII.GetBytes(licenceid_registed));


                                              String version_base64 = Convert.ToBase64String(Encoding.ASCII.GetBytes(version_programa.ToString()));


                                              // The same encoded version goes into both vrs and
                                              // dnl, and ms stays empty. Process.Start with a web
                                              // address opens it in the default browser and
                                              // returns at once.
                                              Process.Start("http://www.syvirix.example/downloads/dir/?lckd=" + licence_base64 + "&vrs=" + version_base64 + "&ms=&dnl=" + version_base64);


                                          }
                        }
                    
                else if (versionlat == version_programa)
                        {
                            MessageBox.Show(idioma_act.id4+version_programa.ToString() + idioma_act.id5);
                            }
                
                else if (versionlat < version_programa)
                        {
                            MessageBox.Show(idioma_act.id6 + version_programa.ToString() + idioma_act.id7);
                        }

                }

            } catch (Exception ex) {
                // Any failure from the connection, query, parse or registry is shown in full as a
                // modal error dialog, which blocks until it is dismissed.
                new error(ex.ToString()).ShowDialog();
            }
            conn.Close();
            
        }

        /// <summary>
        /// Opens a fixed download page chosen by language; with any language setting other than the
        /// two handled, the click does nothing.
        /// </summary>
        private void linkLabel1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (idioma.idiomastr == "pt")
            {
                Process.Start("http://www.syvirix.example/go/c3rmfe");
            }

            if (idioma.idiomastr == "en_US")
            {
                Process.Start("http://www.syvirix.example/go/c6fdGx");
            }
        }

        private void button16_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        }



       
    }
