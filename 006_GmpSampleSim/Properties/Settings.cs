// The user settings of the simulator, in the shape the settings designer gives: the UI language,
// which the language menu changes and Program.Main applies at the next start.
namespace GmpSampleSim.Properties
{
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("tr-TR")]
        public string DefaultCulture
        {
            get { return (string)this["DefaultCulture"]; }
            set { this["DefaultCulture"] = value; }
        }
    }
}
