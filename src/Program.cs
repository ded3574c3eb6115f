using System;
using System.Windows.Forms;

namespace BP_Selroro
{
    /// <summary>
    /// The application starts here and runs the main window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainFrame());
        }
    }
}
