/*
 * Persists the currently running shift under one key in the current user's registry and reads it
 * back, with one value per field. Kaydet writes or overwrites the id and both moments. Getir
 * rebuilds an AktifVardiya only when all three values are present and parse, VarMi tests that, and
 * Sonlandir removes the values. All three registry operations take the same lock, so threads in
 * this process never see a half-written record.
 */
using Microsoft.Win32;
using System;
using System.Globalization;

namespace TeldeBex
{
    public static class VardiyaManager
    {
        private const string RegistryPath = @"Software\Lanrilix\TeldeBex\Vardiya";
        private static readonly object _syncLock = new object();

        public static void Kaydet(AktifVardiya vardiya)
        {
            if (vardiya == null)
                return;

            lock (_syncLock)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
                {
                    if (key == null)
                        throw new InvalidOperationException("Vardiya Registry anahtarı oluşturulamadı.");

                    key.SetValue("AktifVardiyaId", vardiya.VardiyaId, RegistryValueKind.DWord);
                    // The round-trip "O" format keeps the DateTimeKind and offset, matching the
                    // RoundtripKind parse in Getir.
                    key.SetValue("Baslangic", vardiya.Baslangic.ToString("O"), RegistryValueKind.String);
                    key.SetValue("Bitis", vardiya.Bitis.ToString("O"), RegistryValueKind.String);
                }
            }
        }

        public static AktifVardiya Getir()
        {
            lock (_syncLock)
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
                {
                    if (key == null)
                        return null;

                    object vardiyaIdObj = key.GetValue("AktifVardiyaId");
                    if (vardiyaIdObj == null)
                        return null;

                    int vardiyaId;
                    // The DWord comes back as a boxed int, and parsing its text also accepts a
                    // number stored as a string.
                    if (!int.TryParse(vardiyaIdObj.ToString(), out vardiyaId))
                        return null;

                    // Any missing or unparsable value makes the whole record count as absent, so
                    // VarMi then returns false.
                    string baslangicStr = key.GetValue("Baslangic")?.ToString();
                    string bitisStr = key.GetValue("Bitis")?.ToString();

                    DateTime baslangic;
                    if (!DateTime.TryParse(baslangicStr, CultureInfo.InvariantCulture,
                        DateTimeStyles.RoundtripKind, out baslangic))
                        return null;

                    DateTime bitis;
                    if (!DateTime.TryParse(bitisStr, CultureInfo.InvariantCulture,
                        DateTimeStyles.RoundtripKind, out bitis))
                        return null;

                    return new AktifVardiya
                    {
                        VardiyaId = vardiyaId,
                        Baslangic = baslangic,
                        Bitis = bitis
                    };
                }
            }
        }

        public static bool VarMi()
        {
            return Getir() != null;
        }

        public static void Sonlandir()
        {
            lock (_syncLock)
            {
                // The key is opened writable because DeleteValue needs it. The false argument
                // ignores values that are already missing, and the key itself is left in place.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath, true))
                {
                    if (key == null)
                        return;

                    key.DeleteValue("AktifVardiyaId", false);
                    key.DeleteValue("Baslangic", false);
                    key.DeleteValue("Bitis", false);
                }
            }
        }
    }
}
