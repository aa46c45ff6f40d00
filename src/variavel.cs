/*
 * Global static string slots read and written elsewhere; all start as null except versionmsg.
 */
using System;
using System.Windows;

namespace loginmanager_wpf
{
    class variavel
    {
        public static string softver;
        public static string logged;
        public static string licencenum;
        public static string licenceid;
        public static string id;
        public static string licence;
        public static string abredireto;
        public static string protegido;
        public static string paracopia;
        public static string paracopiaid;
        public static string label8;
        public static string label9;
        public static String versionmsg = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(1);

    }
}
