using Microsoft.Win32;

namespace TeldeBex.Models
{
    /// <summary>
    /// The program's values under HKCU\Software\Lanrilix\TeldeBex (next to VardiyaManager's key):
    /// e-document numbers, shift code, Pavo and Ixsazo addresses. A missing value reads as null.
    /// </summary>
    public class Registy
    {
        private const string RegistryPath = @"Software\Lanrilix\TeldeBex";
        private static Registy instance;

        public static Registy GetInstance()
        {
            if (instance == null)
                instance = new Registy();
            return instance;
        }

        public object ReadRegistry(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        public void WriteRegistry(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                key.SetValue(name, value);
            }
        }
    }
}
