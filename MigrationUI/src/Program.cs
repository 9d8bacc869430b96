/*
 * Runs the main form with visual styles and GDI-based text rendering, silently swallowing any
 * exception that escapes it.
 */
using System;
using System.Windows.Forms;

namespace MigrationUI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new Form1());
            }
            catch { }
        }
    }
}
