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


            InitializeComponent();

           if(idioma.idiomastr == "pt")
                {
                this.Title = "Licença";
                ficheirostr.Header = "Ficheiro";
                groupBox1.Header = "Licença";
                fecharstr.Header = "Fechar";
                button1.Content = "Fechar";

                idioma_lic.id1 = "Condições 1.5 do Login Manager 1.5\n----------------------------------\n\nAs presentes condições restringem-se ao Login Manager 1.5 e deverão ter sido previamente aceites pelo usuário no momento do licenciamento da respectiva versão 1.5.\n\nAo aceitar as presentes condições, o usuário afirma que pagou pela respectiva versão 1.5 e está a utiliza-la em apenas um computador. O número de instalações corresponde exactamente ao mesmo número de licenças compradas pelo usuário.\n\nSe por algum motivo o usuário muda o Login Manager 1.5 para uma nova instalação do Windows ou para outro computador, o relicenciamento não invalida a própria licença nem exige uma nova. Contudo, o sistema grava o número de relicenciamentos e o momento de registo, e o usuário aceita o registo para fins de eventual auditoria interna.\n\nO usuário aceita plenamente as funções do presente Login Manager 1.5 e aceita todo o seu funcionamento.\nO usuário aceita também que o Login Manager 1.5 possa casualmente afectar o normal funcionamento do Windows, embora as futuras actualizações possam resolver qualquer eventual problema.\nO usuário também aceita a forma como o Login Manager 1.5 protege os seus dados na base de dados e os dados que login do Login Manager 1.5 guarda no computador, dados estes que disfrutam de uma protecção minima para evitar futuras intrusões, embora as futuras actualizações possam vir a aumentar o nível de protecção. Não é relevada o tipo de protecção para evitar eventuais tentativas para ter acesso aos dados.\n\nDistribuição do software\n----------------------------------\n\nO Login Manager 1.5, na sua versão pré-licença, é de livre distribuição por qualquer meio disponível (http, ftp, p2p, torrents, email, suporte físico, etc) e o seu uso normal só poderá ser feito após o licenciamento. A licença é conseguida através dum pré-pagamento, pelo que o usuário não deverá fazer qualquer tentativa para desbloquear o software.\nDurante a distribuição do Login Manager 1.5, o distribuidor não poderá atribuir-se a si mesmo como criador do software.\n\nA licença do Login Manager 1.5\n----------------------------------\n\nO Login Manager na versão 1.5 só funciona com uma ou mais licenças associadas ao mesmo ID ou ID's diferentes e esta só pode ser adquirida através de um  comercial interveniente, que recebe o pagamento, efectua o registo e cria a licença. O mecanismo da licença não será revelada para evitar eventuais tentativas de pirataria.\n\nO tempo de duração da licença é indeterminada e limita-se às versões minoritárias 1.x, 2.x, 3.x etc. As actualizações 1.5, 1.5, 1.6, etc são gratuitas e só precisam da licença vigente da actual versão 1.\n\nFuturas Condições\n----------------------------------\n\nO usuário aceita o ajuste das actuais condições a futuras adaptações às novas circunstâncias, sem contudo prejudicar de nenhuma forma o usuário nas actuais condições 1.5.\n\n";
            }

            if(idioma.idiomastr == "en_US")
            {
                this.Title = "License";
                ficheirostr.Header = "File";
                groupBox1.Header = "License";
                fecharstr.Header = "Close";
                button1.Content = "Close";

                idioma_lic.id1 = "Read Me\n -------------------------------------\n Login Manager v.1.5\n\n This version is an improved version of version 1.3\n Please use the form located under Help-> Contact to send any comments related to the product, is a criticism, suggestion or question.\n\n This product is not yet accompanied by a Help to help working with the Login Manager. Even before version 2.0 is planned to include a version of the Help 1.x minority\n\n Runs on Windows 32 bit and 64 bit Windows.\n\n The improvements of the previous version 1.2 are:\n\n - Editing the registry.\n - Possibility to open a database without presenting the data.\n\n Improvements of this version 1.5 are:\n\n - Inclusion of a limited version of the record for the user can try the software before buying\n - Improvements in the code.\n\n\n";
            }

            // This creates our FlowDocument.
            FlowDocument doc = new FlowDocument();

                // Add a paragraph of text
                doc.Blocks.Add(new Paragraph(new Run(idioma_lic.id1)));

            // Set the text pane's document which will display the text.
            this.textBox1.Document = doc;

        }


        public class idioma_lic
        {
            public static string id1;
        }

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
