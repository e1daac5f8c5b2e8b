using System;
using System.Windows.Forms;

namespace TorraVia
{
    static class Program
    {
        /// <summary>
        /// WinForms and its WebBrowser control need a single-threaded COM apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
