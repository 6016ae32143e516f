using System;
using System.Windows.Forms;

namespace ProtocolSim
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
            // Runs the simulator window's message loop until it closes.
            Application.Run(new ProtSim());
        }
    }
}
