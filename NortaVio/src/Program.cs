/*
 * Enables visual styles, then runs FMain with the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace NortaVio
{
    internal static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FMain(args));
        }
    }
}
