/*
 * Process-wide table of string slots. Every member is a public static string field with no
 * initializer, so each starts as null and holds whatever was last assigned from anywhere in the
 * program. Nothing here sets, checks or resets a value. Readers therefore depend on other code
 * having filled a slot first, and a slot that was never filled reads as null. Because the fields
 * are static, a value written once is seen by every later reader until it is overwritten.
 */
namespace loginmanager_wpf
{
    /// <summary>
    /// There are only static members, so the class is used through its name; an instance would
    /// carry no state.
    /// </summary>
    public class idioma_main
    {
        /// <summary>
        /// Blank lines group the fields only visually. The number in the name is the only key, so a
        /// reader must use the same field the writer assigned.
        /// </summary>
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
        public static string id11;



        public static string id12;
        public static string id13;



        public static string id14;
        /// <summary>
        /// id14_1 is a separate field from id14; assigning one leaves the other unchanged.
        /// </summary>
        public static string id14_1;

        public static string id15;



        public static string id16;
        public static string id17;
        public static string id18;
        public static string id19;
        public static string id20;
        public static string id21;
        public static string id22;
        /// <summary>
        /// id22_1 is likewise independent of id22 and is not set when id22 is.
        /// </summary>
        public static string id22_1;
        public static string id23;
        public static string id24;
        public static string id25;


        public static string id26;
        public static string id27;
        public static string id28;
        public static string id29;
        public static string id30;
        public static string id31;
        public static string id32;
        public static string id33;
        public static string id34;
        public static string id35;
        public static string id36;



        public static string id37;
        public static string id38;
        public static string id39;


        public static string id40;
        public static string id41;
        public static string id42;
        public static string id43;
        public static string id44;
        public static string id45;
        public static string id46;
        public static string id47;
        public static string id48;


        /// <summary>
        /// From here to id153 the numbers run without gaps: 105 fields in one block.
        /// </summary>
        public static string id49;
        public static string id50;
        public static string id51;
        public static string id52;
        public static string id53;
        public static string id54;
        public static string id55;
        public static string id56;
        public static string id57;
        public static string id58;
        public static string id59;
        public static string id60;
        public static string id61;
        public static string id62;
        public static string id63;
        public static string id64;
        public static string id65;
        public static string id66;
        public static string id67;
        public static string id68;
        public static string id69;
        public static string id70;
        public static string id71;
        public static string id72;
        public static string id73;
        public static string id74;
        public static string id75;
        public static string id76;
        public static string id77;
        public static string id78;
        public static string id79;
        public static string id80;
        public static string id81;
        public static string id82;
        public static string id83;
        public static string id84;
        public static string id85;
        public static string id86;
        public static string id87;
        public static string id88;
        public static string id89;
        public static string id90;
        public static string id91;
        public static string id92;
        public static string id93;
        public static string id94;
        public static string id95;
        public static string id96;
        public static string id97;
        public static string id98;
        public static string id99;
        public static string id100;
        public static string id101;
        public static string id102;
        public static string id103;
        public static string id104;
        public static string id105;
        public static string id106;
        public static string id107;
        public static string id108;
        public static string id109;
        public static string id110;
        public static string id111;
        public static string id112;
        public static string id113;
        public static string id114;
        public static string id115;
        public static string id116;
        public static string id117;
        public static string id118;
        public static string id119;
        public static string id120;
        public static string id121;
        public static string id122;
        public static string id123;
        public static string id124;
        public static string id125;
        public static string id126;
        public static string id127;
        public static string id128;
        public static string id129;
        public static string id130;
        public static string id131;
        public static string id132;
        public static string id133;
        public static string id134;
        public static string id135;
        public static string id136;
        public static string id137;
        public static string id138;
        public static string id139;
        public static string id140;
        public static string id141;
        public static string id142;
        public static string id143;
        public static string id144;
        public static string id145;
        public static string id146;
        public static string id147;
        public static string id148;
        public static string id149;
        public static string id150;
        public static string id151;
        public static string id152;
        /// <summary>
        /// No index or lookup maps numbers to fields. A new text needs a new field, plus code that
        /// assigns it before anything reads it.
        /// </summary>
        public static string id153;




    }
}
