using System;
using System.Windows.Forms;

namespace ARcontrol
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the main window's message loop until it closes.
            Application.Run(new MainForm());
        }
    }
}
