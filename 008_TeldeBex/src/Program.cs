using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TeldeBex.Variables;

namespace TeldeBex
{
    static class Program
    {
        /// <summary>
        /// Reads the settings file, asks the licence server for this machine and goes on only on a
        /// valid answer, logs EntiretyObjects in with the configured Logo user and key code, loads
        /// the user, then opens the main window. Any refusal is shown and ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                GlobalParameters settings = new GlobalParameters(new XmlClass().loadXml());
                FormMain.globalParameters = settings;

                JObject bem = bemQuery.getBem(settings.MacAddress, "", "", "TeldeBex").Result;
                if (!LicenceValid(bem))
                {
                    MessageBox.Show("Lisans sunucusu bu makine (" + settings.MacAddress + ") için geçerli bir lisans vermedi. Program kapanıyor.", "Lisans");
                    return;
                }

                bool login;
                try
                {
                    login = new EntiretyApplication().LoginEx(settings.UserName, settings.UserPassword, settings.Firmnr, settings.PeriyodNr, settings.KeyCode);
                }
                catch (Exception)
                {
                    login = false;
                }
                if (!login)
                {
                    MessageBox.Show("Logo nesnelerine giriş yapılamadı (kullanıcı, anahtar kodu veya etkinleştirme). Program kapanıyor.", "Giriş");
                    return;
                }

                FormMain.userInfo = UserInfo.Load(settings.UserName, settings.Firmnr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TeldeBex");
                return;
            }
            Application.Run(new FormMain());
        }

        /// <summary>
        /// A licence answer (VALIDITYDATEWITHGUID) is valid when it holds no error message and a
        /// ValidityDate not before today; no answer is a refusal.
        /// </summary>
        static bool LicenceValid(JObject bem)
        {
            DateTime validity;
            return bem != null && bem["Message"] == null && DateTime.TryParse((string)bem["ValidityDate"], out validity) && validity >= DateTime.Today;
        }
    }
}
