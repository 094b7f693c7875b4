using System;
using System.Windows.Forms;

namespace ImuCalMainApp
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
            // Runs the message loop until MainFrame closes; Windows Forms needs the STA thread.
            Application.Run(new MainFrame());
        }
    }
}
