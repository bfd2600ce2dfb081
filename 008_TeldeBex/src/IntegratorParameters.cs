using TeldeBex.Integrator;

namespace TeldeBex
{
    /// <summary>
    /// The saved integrator settings (integrator_settings.xml.enc next to the program, the file
    /// FormIntegratorSetting reads), read again on every call so a save applies at once.
    /// </summary>
    public static class IntegratorParameters
    {
        public static string MasterSecretPassphrase = "TeldeBex.Integrator.Settings";
        private const string FilePath = "integrator_settings.xml.enc";

        /// <summary>
        /// Null until settings are saved.
        /// </summary>
        public static IntegratorConfig GetConfig()
        {
            return new EncryptedXmlSettingsService().LoadEncryptedXml(FilePath, MasterSecretPassphrase);
        }

        /// <summary>
        /// Null when nothing is saved for this integrator.
        /// </summary>
        public static ProviderSetting GetProviderSettings(IntegratorType type)
        {
            return GetConfig()?.Providers?.Find(x => x.Type == type);
        }

        public static void SaveConfig(IntegratorConfig config)
        {
            new EncryptedXmlSettingsService().SaveEncryptedXml(FilePath, MasterSecretPassphrase, config);
        }
    }
}
