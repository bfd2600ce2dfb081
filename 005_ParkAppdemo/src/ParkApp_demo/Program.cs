using System;
using System.Windows.Forms;

namespace ParkApp_demo
{
    static class Program
    {
        /// <summary>
        /// The program's start: the ECR test window, which waits for the register on port 59000.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
