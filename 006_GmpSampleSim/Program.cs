using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace GmpSampleSim
{
    static class Program
    {
        /// <summary>
        /// The simulator's start. The UI language saved in the settings is set before the form is
        /// made, as its constructor picks the language menu item and currency list from it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CultureInfo culture = new CultureInfo(Properties.Settings.Default.DefaultCulture);
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GMPForm());
        }
    }
}
