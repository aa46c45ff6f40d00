/*
 * Shows the terms of use in a window, taking the title, group header, close label and full terms
 * text from the static language setting idioma.idiomastr. The text goes through a nested static
 * field and is then wrapped in a new FlowDocument, one paragraph holding one run, which replaces
 * the rich text control's document. Because that field is static, a window opened while the
 * setting matches neither "pt" nor "en_US" shows whatever text an earlier window left there. Both
 * click handlers just close the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace loginmanager_wpf
{
    /// <summary>
    /// Interaction logic for termos_syvirix.xaml
    /// </summary>
    public partial class termos_syvirix : System.Windows.Window
    {
        /// <summary>
        /// Keeps the terms text in a static field rather than a local, so every window of this type
        /// shares it and it survives between windows. Each constructor call overwrites it only
        /// inside a matching language branch.
        /// </summary>
        public class idioma_termos
        {
            /// <summary>
            /// Stays null until some window has been built with a known language. After that it
            /// holds the last language's text, even if the setting later changes to an unknown
            /// value.
            /// </summary>
            public static string id1;
        }
        /// <summary>
        /// The steps run in a fixed order: controls first, then language texts, then the document.
        /// Moving the document build above the language checks would show the previous window's
        /// text, or nothing on first use, because it reads the static field.
        /// </summary>
        public termos_syvirix()
        {
            // Creates the named controls from the XAML. Before this call groupBox1, button1 and
            // textBox1 are null, so every assignment below depends on it.
            InitializeComponent();

            // Plain string equality makes the match exact and case-sensitive: "PT" or "pt-PT" does
            // not enter here. This check and the next are independent ifs, and since the two
            // values differ, at most one branch runs.
            if (idioma.idiomastr == "pt")
            {
                // Title, header and button label are set directly on the controls. The long body
                // goes to the static field and is shown only at the end of the constructor.
                this.Title = "Termos de Uso Net&Softs 1.5";
                this.groupBox1.Header = "Termos de Uso Net&Softs";
                this.button1.Content = "Fechar";

                // One string is built from literal pieces, with each heading followed by a row of
                // '=' or '-' characters and each line ending in "\n" alone, with no carriage
                // return. No formatting is applied, so headings and underlines are plain text in
                // the same run as the body. The trailing "\n" pieces only add empty lines at the
                // end.
                idioma_termos.id1 = "Termos de Uso Net&Softs 1.5\n" +
                            "=============================\n" +
                            "\n" +
                            "\n" +
                            "Item 1. Aceitação dos Termos de Uso Net&Softs\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "O utilizador, ao registar-se, aceita os Termos de Uso Net&Softs na sua íntegra e sem excepções.\n" +
                            "\n" +
                            "Item 2. Actualização dos Termos de Uso Net&Softs\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "O utilizador, ao registar-se, aceita os Termos de Uso Net&Softs vigentes no acto de registo. As futuras actualizações dos Termos de Uso Net&Softs serão válidas para todos os registos efectuados até o momento da nova actualização. Em cada versão de cada serviço e produto, o utilizador aceita os Termos de Uso Net&Softs vigentes. Se não aceitar, deverá fazer o login e apagar imediatamente a sua conta.\n" +
                            "\n" +
                            "Item 3. âmbito do registo\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "O utilizador, ao registar-se, está consciente de que está a efectuar um registo global da Net&Softs que será usado para qualquer serviço e produto da Net&Softs.\n" +
                            "\n" +
                            "Item 4. Dentro da Lei\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Os Termos de Uso Net&Softs 1.5 estão integralmente abrangido pela Lei em vigor em Portugal, pelo que o usuário responderá primeiramente por esta Lei e depois pelos Termos de Uso que aceitou.\n" +
                            "\n" +
                            "Item 5. Registo próprio e não para outrem\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "O utilizador, ao registar-se, compromete-se que está a efectuar um registo para a sua própria pessoa ou para o seu próprio negócio. Portanto, não está a efectuar um registo para outra pessoa ou outro negócio sem o seu consentimento.\n" +
                            "\n" +
                            "Item 6. Registo para outro com consentimento\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "Em seguimento do item 5, contudo, se o registo for efectuado para outro, tem de ser obrigatoriamente feito com o seu consentimento.\n" +
                            "\n" +
                            "Item 7. Registo com dados válidos\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "O registo Net&Softs deverá ser efectuado com um email válido. O usuário e a password poderão ser arbitrários. Se o email não for válido, a respectiva conta poderá ser eliminada depois de algum tempo de inactividade e sem prévio aviso.\n" +
                            "\n" +
                            "\n" +
                            "Item 8. Direito a desistir do registo\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "O utilizador tem o direito de desistir a qualquer momento do registo. Para tal, deverá enviar um email a \"registo@syvirix.example\" ou então usar o formulário brevemente disponível para o efeito.\n" +
                            "\n" +
                            "\n" +
                            "Item 9. Criação do perfil\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "O utilizador deverá preencher o seu perfil com dados válidos e relevantes para a pessoa ou para o seu negócio. Está proibido de usar dados e foto de outra pessoa, com ou sem o seu consentimento. Da mesma forma, os dados não poderão conter informações ilícitas e/ou que prejudiquem directa e/ou indirectamente outra pessoa e/ou outra entidade.\n" +
                            "\n" +
                            "Item 10. Contactos a Net&Softs\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "O utilizador registado compromete-se a usar os formulários da Net&Softs para os fins aos quais são destinados nos \"Motivos\", sem recorrer a acções ilícitas, tais como ameaças.\n" +
                            "\n" +
                            "Item 11. Uso do registo para outros produtos e serviços\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "O registo Net&Softs serve para todos os produtos e serviços da Net&Softs. Contudo, para cada software, o registo só será activado para cada um com o login por parte do utilizador, aceitando previamente os Termos de uso do respectivo produto ou serviço. Para os serviços, estes poderão ser acedidos automaticamente sem activação prévia.\n" +
                            "\n" +
                            "Item 12. Uso do site www.syvirix.example\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "O utilizador registado deverá usar o site www.syvirix.example sem prejudicar o normal funcionamento do servidor e sem prejudicar os demais registos de outros utilizadores.\n" +
                            "\n" +
                            "Item 13. Uso do registo para fins de comunicação\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Ao registar-se e activar outros produtos e serviços, no caso do utilizador estar em comunicação com outros utilizadores e com os seus perfis disponíveis, este deverá usar o meio de comunicação e as informações de perfil para fins que não sejam além dos da mera informação do utilizador ao qual pertence o perfil e além dos motivos da comunicação proporcionados pelo próprio produto e/ou serviço.\n" +
                            "\n" +
                            "Item 14. Registo intransmissível\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Os dados do registo só deverão ser usados pelo próprio usuário, pelo que o registo é intransmissível, devendo a segunda pessoa realizar um ou mais novos registos.\n" +
                            "\n" +
                            "Item 15. Responsabilidades da Net&Softs I\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Depois dos itens anteriores, o utilizador aceita que a Net&Softs não é responsável pelos dados usados no registo nem é responsável pelo tipo de utilização que o utilizador faz no site da web dentro do seu registo.\n" +
                            "Contudo, dentro do âmbito do registo, o utilizador aceita o site tal e qual como ele é feito, como ele funciona e aceita o seu comportamento no navegador, sem responsabilizar a Net&Softs pelos erros e mal-funções que o site poderá provocar no seu navegador.\n" +
                            "\n" +
                            "Item 16. Responsabilidades da Net&Softs II\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Em seguimento do item 15, o utilizador registado também aceita a forma como o site se comporta no navegador e no seu sistema operativo.\n" +
                            "\n" +
                            "Item 17. Transferência de software I\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "O utilizador registado é livre de fazer o download de qualquer software disponível no site da Net&Softs, as vezes que quiser e quando quiser, sem nenhum tipo de limite. O uso dos softwares transferidos deverão ser usados conforme a finalidade pela qual eles foram concebidos, pelo que o utilizador aceita a responsabilidade de uma utilização correcta e dentro de Lei em Portugal.\n" +
                            "\n" +
                            "Item 18. Transferência de software II\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Seguindo o tem 17, o utilizador registado concorda em jamais piratear os softwares que possui da Net&Softs e também concorda em jamais lucrar com os mesmos sem a autorização prévia da Net&Softs.\n" +
                            "\n" +
                            "Item 19. Distribuição do software transferido I\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "O utilizador registado é livre de distribuir o nome, as propriedades e o próprio ficheiro do software  através das redes sociais, blogs, foruns, microblogs, do seu próprio site particular ou corporativo, de portais ou de qualquer outro site que esteja em conformidade com a Lei Portuguesa (se assim se aplicar), do Papageno Messenger ou outro software de comunicação, com a condição de não usa-lo em proveito próprio economicamente e respeitando as condições do item 18.\n" +
                            "\n" +
                            "Item 20. Distribuição do software transferido II\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Da mesma forma e respeitando as condições do item 19, o utilizador registado não poderá prejudicar a imagem do software em questão ou a imagem da Net&Softs  na hora de expor o software pelos meios enunciados no item 19 e/ou por outros meios tais como os jornais, revistas, rádio, televisão, na rua, por meios aéreos, por radio-amador ou outros meios.\n" +
                            "\n" +
                            "DESRESPEITO PELOS TERMOS DE USO 1.5 DA NET&SOFTS\n" +
                            "======================================================\n" +
                            "\n" +
                            "PARA O DESRESPEITO PELOS TERMOS DE USO 1.5 DA NET&SOFTS, NET&SOFTS RESERVA O DIREITO DE BLOQUEAR OU ELIMINAR IMEDIATAMENTE A CONTA DO UTILIZADOR REGISTADO E SEM PRÉVIO AVISO, SENDO O UTILIZADOR AINDA RESPONSÁVEL PELAS MENSAGENS E EMAILS ENVIADOS, TANTO A NET&SOFTS COMO A TERCEIROS, E POR TODAS AS ACÇÕES REALIZADAS DENTRO DO MESMO. QUALQUER ACTUAÇÃO DENTRO DO REGISTO NET&SOFTS QUE NÃO RESPEITE A LEI PORTUGUESA SERÁ RESPONDIDA NO ÂMBITO DA RESPECTIVA LEI.\n" +
                            "\n" +
                            "\n" +
                            "\n" +
                            "\n" +
                            "\n" +
                            "\n";
            }

            // Same shape as the Portuguese branch and sets the same fields, so the rest of the
            // constructor behaves the same for either language; only the texts differ.
            if (idioma.idiomastr == "en_US")
            {
                this.Title = "Terms of Use Net&Softs 1.5";
                this.groupBox1.Header = "Terms of Use Net&Softs";
                this.button1.Content = "Close";

                // Same layout as the Portuguese text, with headings underlined by '=' or '-' rows
                // and "\n" line ends. It ends with fewer trailing blank lines than the Portuguese
                // text.
                idioma_termos.id1 = "Terms of Use Net&Softs 1.5\n" +
                            "=============================\n" +
                            "\n" +
                            "\n" +
                            "Paragraph 1. Acceptance of Terms of Use Net&Softs\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "The user, by registering, you accept the Terms of Use Net&Softs in its entirety and without exception.\n" +
                            "\n" +
                            "Paragraph 2. Updated Terms of Use Net&Softs\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "By registering, the user accepts the Terms of Use Net&Softs force upon registration. Future updates of the Terms of Use Net&Softs will be valid for all entries made until the new update. In each version of each product and service, you accept the Terms of Use Net&Softs force. If the user disagrees, must logout and delete your account immediately.\n" +
                            "\n" +
                            "Paragraph 3. Part of the registration\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "The user, by registering, is aware that is making an overall record of Net&Softs to be used for any service and product Net&Softs.\n" +
                            "\n" +
                            "Paragraph 4. Within the Law\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Terms of Use Net&Softs 1.5 are fully covered by the law in force in Portugal, so the user will respond first by this Act and then by the Terms of Use which he accepted.\n" +
                            "\n" +
                            "Paragraph 5. Register, and not for others\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "The user, by registering, agrees that is making a record for his own person or to your own business. Therefore, it is making a record to another person or business without your consent.\n" +
                            "\n" +
                            "Paragraph 6. Register to another with the consent\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "In pursuance of Paragraph 5, however, if the registration is made to another, must necessarily be done with user’s consent.\n" +
                            "\n" +
                            "Paragraph 7. Registration with valid data\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "Record Net&Softs should be made with a valid email. The user and password may be arbitrary. If the email is not valid, his account will be deleted after some idle time and without notice.\n" +
                            "\n" +
                            "\n" +
                            "Paragraph 8. Right to withdraw the registration\n" +
                            "------------------------------------------------\n" +
                            "\n" +
                            "The user has the right to withdraw at any time of registration. For this purpose, please send an email to \"registo@syvirix.example\" or use the form available soon for this purpose.\n" +
                            "\n" +
                            "\n" +
                            "Paragraph 9. Create Profile\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "The user must fill out his profile with valid data relevant to the person or for his business. The user is prohibited from using data and photo of another person, with or without your consent. Likewise, data may not contain illegal information and/or adversely affect directly and/or indirectly another and/or other entity.\n" +
                            "\n" +
                            "Paragraph 10. Net Softs & Contacts\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "The registered user undertakes to use the Net&Softs forms for the purposes for which they are intended in the \"reasons\" without resorting to illegal activities, such as threats.\n" +
                            "\n" +
                            "Paragraph 11. Use the register for other products and services\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Record Net Softs & caters for all products and services from the Net&Softs. However, for each software, registration will only be activated for each of the login by the user, before accepting the Terms of use of their product or service. For services, they may be accessed automatically without prior activation.\n" +
                            "\n" +
                            "Paragraph 12. Using the site www.syvirix.example\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "The registered user must use the site www.syvirix.example without harming the normal functioning of the server and without any damage to other records by other users.\n" +
                            "\n" +
                            "Paragraph 13. Use of registration for purposes of communication\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "When the user is register and activate other products and services, if the user being in communication with other users and their profiles are available, it should use the media and the profile information for purposes other than the mere addition of information the user who owns the profile and from the grounds of communication provided by the product itself and/or service.\n" +
                            "\n" +
                            "Paragraph 14. Registration not transferable\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Recorded data should only be used by the user, so registration is not transferable, and the second person to perform one or more new records.\n" +
                            "\n" +
                            "Paragraph 15. Responsibilities of the Net&Softs I\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "After the above items, the user accepts that Net&Softs is not responsible for the data used in the register is not responsible for the type of use that the user does on the website within your registration.\n" +
                            "However, within the scope of registration, the user accepts the site exactly as it is done, how it works and accepts his behavior in the browser, without blaming the Net&Softs for errors and ill-functions that the site may cause to your browser.\n" +
                            "\n" +
                            "Paragraph 16. Responsibilities of Net&Softs II\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "In pursuance of section 15, the registered user also accepts the way the site behaves in the browser and operating system.\n" +
                            "\n" +
                            "Paragraph 17. Software download I\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "The registered user is free to download any software available on the Net&Softs, anytime the user wishes, without any limit. The use of downloaded software must be used according to the purpose for which they were designed so that the user accepts responsibility for proper use and within the law in Portugal.\n" +
                            "\n" +
                            "Paragraph 18. Software download II\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Following item 17, the registered user agrees to never pirate software that has the Net&Softs and also agrees to never profit from them without prior written permission from Net&Softs.\n" +
                            "\n" +
                            "Paragraph 19. Distribution of software downloaded I\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "The registered user is free to distribute the name, the file itself and the properties of the software through social networks, blogs, forums, microblogs, his own private or corporate website, portal or any site that complies with the Act Portuguese (if they apply), Papageno Messenger or other communication software, with the condition do not use it to their advantage economically and respecting the conditions in paragraph 18.\n" +
                            "\n" +
                            "Paragraph 20. Distribution of software downloaded II\n" +
                            "-----------------------------------------------\n" +
                            "\n" +
                            "Similarly, respecting the conditions in paragraph 19, the registered user can not damage the image of the software in question or the image of the Net&Softs time to expose the software by means set out in item 19 and/or by other means such as newspapers, magazines, radio, television, on the street, by air, by amateur radio or other means.\n" +
                            "\n" +
                            "TERMS OF USE FOR BREACH OF Net&Softs 1.5\n" +
                            "======================================================\n" +
                            "\n" +
                            "FOR BREACH BY THE TERMS OF USE Net&Softs 1.5, Net&Softs RESERVES THE RIGHT TO BLOCK OR REMOVE IMMEDIATELY ACCOUNT USER REGISTERED AND WITHOUT NOTICE, AND YOU STILL RESPONSIBLE FOR MESSAGES AND EMAILS SENT EITHER Net&Softs AS A THIRD PARTY, AND FOR ALL ACTIONS TAKEN TO THE SAME. ANY ACTION TO RECORD Net&Softs NOT RESPECT THE PORTUGUESE LAW WILL BE ANSWERED IN THE CONTEXT OF THEIR LAW.\n" +
                            "\n" +
                            "\n";
            }

            // A fresh document is made on every construction, so no two windows share document
            // content even though they share the source string.
            var fixedFlowDoc = new FlowDocument();
            // The whole text becomes a single Run in a single Paragraph, so it shows in one font
            // and style. Per-item formatting would need the string split into several blocks here.
            fixedFlowDoc.Blocks.Add(new Paragraph(new Run(idioma_termos.id1)));
            // Assigning Document replaces any document the XAML gave textBox1, so content set in
            // the markup is not shown.
            textBox1.Document = fixedFlowDoc;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // A closed WPF window can't be shown again, so reopening the terms needs a new
            // termos_syvirix, which rebuilds the text.
            this.Close();
        }

        /// <summary>
        /// Does the same as button1_Click. Both paths end in the same Close call, so any change to
        /// the closing behaviour must be made in both.
        /// </summary>
        private void fecharJanelaToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
