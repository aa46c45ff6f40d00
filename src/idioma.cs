/*
 * Holds process-wide text settings in static fields, which any window can read without creating an
 * instance.
 */
namespace loginmanager_wpf
{
    class idioma
    {
        /// <summary>
        /// The App constructor assigns this once, to "pt" or "en_US", and windows compare against
        /// these exact strings. It is null before that constructor runs.
        /// </summary>
        public static string idiomastr;
        public idioma()
        { }
    }

    class idioma_lic
    {
        public static string id0;
        public static string id1;
        public static string id2;
        public static string id3;
        public static string idatencao;
        public static string id4;
        public static string iderro;
        public static string id5;
        public static string id6;
        public static string id7;
        public static string id8;
        public static string idsucesso;
        public static string id9;
        public static string id10;
        public static string id11;
        public static string idinfo;
        public static string id12;

    }
}
