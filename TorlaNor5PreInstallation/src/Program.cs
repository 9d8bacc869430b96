using System;
using System.Windows.Forms;

namespace TorlaNor5PreInstallation
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
