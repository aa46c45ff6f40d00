/*
 * Shows the program's license conditions in the current interface language. The constructor sets
 * the captions and the static idioma_lic.id1 text for Portuguese or English. It then wraps that
 * text in a new one-paragraph FlowDocument and assigns it to textBox1, so the conditions match the
 * language active when the window opens. The two click handlers only call Close.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for licence.xaml
    /// </summary>
    public partial class licence : Window
    {
        public licence()
        {


            // InitializeComponent must run before the captions are set, since it creates
            // ficheirostr, groupBox1, fecharstr, button1 and textBox1.
            InitializeComponent();

           // Only "pt" and "en_US" are handled. Any other value leaves the designer captions and
           // shows whatever id1 already holds, which is null if no earlier window set it.
           if(idioma.idiomastr == "pt")
                {
                this.Title = "Licença";
                ficheirostr.Header = "Ficheiro";
                groupBox1.Header = "Licença";
                fecharstr.Header = "Fechar";
                button1.Content = "Fechar";

                // The conditions are one string, with sections marked by dashed underlines and
                // blank lines: scope and acceptance, distribution of the pre-license build, the
                // license itself, and future changes.
                idioma_lic.id1 = "Condições 1.5 do Login Manager 1.5\n----------------------------------\n\nAs presentes condições restringem-se ao Login Manager 1.5 e deverão ter sido previamente aceites pelo usuário no momento do licenciamento da respectiva versão 1.5.\n\nAo aceitar as presentes condições, o usuário afirma que pagou pela respectiva versão 1.5 e está a utiliza-la em apenas um computador. O número de instalações corresponde exactamente ao mesmo número de licenças compradas pelo usuário.\n\nSe por algum motivo o usuário muda o Login Manager 1.5 para uma nova instalação do Windows ou para outro computador, o relicenciamento não invalida a própria licença nem exige uma nova. Contudo, o sistema grava o número de relicenciamentos e o momento de registo, e o usuário aceita o registo para fins de eventual auditoria interna.\n\nO usuário aceita plenamente as funções do presente Login Manager 1.5 e aceita todo o seu funcionamento.\nO usuário aceita também que o Login Manager 1.5 possa casualmente afectar o normal funcionamento do Windows, embora as futuras actualizações possam resolver qualquer eventual problema.\nO usuário também aceita a forma como o Login Manager 1.5 protege os seus dados na base de dados e os dados que login do Login Manager 1.5 guarda no computador, dados estes que disfrutam de uma protecção minima para evitar futuras intrusões, embora as futuras actualizações possam vir a aumentar o nível de protecção. Não é relevada o tipo de protecção para evitar eventuais tentativas para ter acesso aos dados.\n\nDistribuição do software\n----------------------------------\n\nO Login Manager 1.5, na sua versão pré-licença, é de livre distribuição por qualquer meio disponível (http, ftp, p2p, torrents, email, suporte físico, etc) e o seu uso normal só poderá ser feito após o licenciamento. A licença é conseguida através dum pré-pagamento, pelo que o usuário não deverá fazer qualquer tentativa para desbloquear o software.\nDurante a distribuição do Login Manager 1.5, o distribuidor não poderá atribuir-se a si mesmo como criador do software.\n\nA licença do Login Manager 1.5\n----------------------------------\n\nO Login Manager na versão 1.5 só funciona com uma ou mais licenças associadas ao mesmo ID ou ID's diferentes e esta só pode ser adquirida através de um  comercial interveniente, que recebe o pagamento, efectua o registo e cria a licença. O mecanismo da licença não será revelada para evitar eventuais tentativas de pirataria.\n\nO tempo de duração da licença é indeterminada e limita-se às versões minoritárias 1.x, 2.x, 3.x etc. As actualizações 1.5, 1.5, 1.6, etc são gratuitas e só precisam da licença vigente da actual versão 1.\n\nFuturas Condições\n----------------------------------\n\nO usuário aceita o ajuste das actuais condições a futuras adaptações às novas circunstâncias, sem contudo prejudicar de nenhuma forma o usuário nas actuais condições 1.5.\n\n";
            }

            if(idioma.idiomastr == "en_US")
            {
                this.Title = "License";
                ficheirostr.Header = "File";
                groupBox1.Header = "License";
                fecharstr.Header = "Close";
                button1.Content = "Close";

                // The English text keeps the same sections and order as the Portuguese one, so an
                // edit to either should be mirrored in the other. The text is only displayed;
                // nothing here records acceptance.
                idioma_lic.id1 = "Login Manager 1.5 Conditions\n----------------------------------\n\nThese conditions apply only to Login Manager 1.5 and must have been accepted by the user beforehand, when licensing version 1.5.\n\nBy accepting these conditions, the user states that he has paid for version 1.5 and is using it on one computer only. The number of installations is exactly the number of licenses bought by the user.\n\nIf for any reason the user moves Login Manager 1.5 to a new installation of Windows or to another computer, the relicensing neither invalidates the license itself nor requires a new one. However, the system records the number of relicensings and the time of registration, and the user accepts this record for the purposes of a possible internal audit.\n\nThe user fully accepts the functions of this Login Manager 1.5 and accepts all of its workings.\nThe user also accepts that Login Manager 1.5 may occasionally affect the normal working of Windows, although future updates may solve any such problem.\nThe user also accepts the way Login Manager 1.5 protects his data in the database and the login data that Login Manager 1.5 keeps on the computer, data that enjoy a minimum protection to prevent future intrusions, although future updates may raise the level of protection. The kind of protection is not disclosed, to prevent attempts to gain access to the data.\n\nDistribution of the software\n----------------------------------\n\nLogin Manager 1.5, in its pre-license version, may be freely distributed by any available means (http, ftp, p2p, torrents, email, physical media, etc.), and its normal use is only possible after licensing. The license is obtained by prepayment, so the user must not make any attempt to unlock the software.\nWhile distributing Login Manager 1.5, the distributor may not claim to be the creator of the software.\n\nThe Login Manager 1.5 license\n----------------------------------\n\nLogin Manager version 1.5 only works with one or more licenses associated with the same ID or with different IDs, and a license can only be obtained through an intervening sales agent, who receives the payment, makes the registration and creates the license. The license mechanism is not disclosed, to prevent attempts at piracy.\n\nThe license lasts for an indefinite time and is limited to the minor versions 1.x, 2.x, 3.x, etc. The updates 1.5, 1.5, 1.6, etc. are free and only need the current license of the present version 1.\n\nFuture Conditions\n----------------------------------\n\nThe user accepts that the present conditions may be adjusted to future circumstances, without in any way harming the user under the present 1.5 conditions.\n\n";
            }

            // This creates our FlowDocument.
            FlowDocument doc = new FlowDocument();

                // Add a paragraph of text
                doc.Blocks.Add(new Paragraph(new Run(idioma_lic.id1)));

            // Set the text pane's document which will display the text.
            this.textBox1.Document = doc;

        }


        /// <summary>
        /// The field is static, so the conditions text is shared by every instance of this window
        /// and stays set for the rest of the run.
        /// </summary>
        public class idioma_lic
        {
            public static string id1;
        }

        /// <summary>
        /// This handler and the menu handler below each just call Close, so the button and the menu
        /// item behave the same.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void fecharJanelaToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }


       
    }
}
