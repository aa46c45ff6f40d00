/*
 * Plain data holder with seven settable string properties describing one stored entry, and no
 * validation or behavior of its own.
 */
using MySql.Data.MySqlClient;
using System.Windows;
using System.Security.Cryptography;

namespace loginmanager_wpf
{
    public class Author
    {
        public string id { get; set; }
        public string tipo { get; set; }
        public string titulo { get; set; }
        public string url { get; set; }
        public string usuario { get; set; }
        public string pass { get; set; }
        public string observation { get; set; }
    }
}
