/*
 * Entry point: the program runs only if its arguments name an existing directory, kept in
 * startupPath, then takes a named mutex and shows the main form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace renbeRen
{
    static class Program
    {
        public static string ProductName = "H6";
        public static Mutex mutex = null;
        public static string startupPath = string.Empty;

        [STAThread]
        static void Main(string[] args)
        {
            // Joining with spaces rebuilds a path that was split into several arguments at its
            // spaces; with no arguments the empty string fails the check.
            startupPath = string.Join(" ", args);
            if (! Directory.Exists(startupPath))
            {
                return;
            }
           
            mutex = new Mutex(true, ProductName);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new FormMain());
        }
        
    }
}
