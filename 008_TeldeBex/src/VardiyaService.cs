/*
 * Turns a configured shift into a concrete start and end moment on the local clock and stores it
 * as the active shift through VardiyaManager. Baslat validates the type and times, throws
 * InvalidOperationException for any shift it cannot start, and overwrites any previously stored
 * active shift. Uzat moves the stored end later by the shift's UzatmaDakika and saves it again.
 */
using System;

namespace TeldeBex
{
    public static class VardiyaService
    {
        public static AktifVardiya Baslat(Vardiya vardiya)
        {
            if (vardiya == null) throw new ArgumentNullException(nameof(vardiya));

            DateTime baslangic;
            DateTime bitis;
            DateTime simdi = DateTime.Now;

            // Tip is compared case-insensitively, and a null or unknown value falls through to the
            // final throw.
            if (string.Equals(vardiya.Tip, "Esnek", StringComparison.OrdinalIgnoreCase))
            {
                if (vardiya.SureSaat <= 0)
                    throw new InvalidOperationException("Esnek vardiyanın SureSaat değeri 0'dan büyük olmalıdır.");

                baslangic = simdi;
                // Example: SureSaat 8 started at 09:15 ends at 17:15 the same day.
                bitis = baslangic.AddHours(vardiya.SureSaat);
            }
            else if (string.Equals(vardiya.Tip, "Sabit", StringComparison.OrdinalIgnoreCase))
            {
                TimeSpan baslamaSaati;
                // TimeSpan.TryParse uses the current culture, and a null or empty Baslangic fails
                // here.
                if (!TimeSpan.TryParse(vardiya.Baslangic, out baslamaSaati))
                    throw new InvalidOperationException("Geçersiz vardiya başlangıç saati: " + vardiya.Baslangic);

                TimeSpan bitisSaati;
                if (!TimeSpan.TryParse(vardiya.Bitis, out bitisSaati))
                    throw new InvalidOperationException("Geçersiz vardiya bitiş saati: " + vardiya.Bitis);

                if (baslamaSaati == bitisSaati)
                    throw new InvalidOperationException("Başlangıç ve bitiş saatleri aynı olamaz.");

                if (bitisSaati > baslamaSaati)
                {
                    // Gündüz vardiyası (ör: 08:00 - 16:00)
                    baslangic = simdi.Date.Add(baslamaSaati);
                    bitis = simdi.Date.Add(bitisSaati);
                }
                else
                {
                    // Gece vardiyası (ör: 19:30 - 00:00 veya 22:00 - 06:00)
                    if (simdi.TimeOfDay < bitisSaati)
                    {
                        // Gece yarısı geçildi
                        // Örn: şu an 00:30, vardiya 22:00 - 06:00
                        baslangic = simdi.Date.AddDays(-1).Add(baslamaSaati);
                        bitis = simdi.Date.Add(bitisSaati);
                    }
                    else
                    {
                        // Vardiya bugün başlıyor
                        // Örn: şu an 22:30, vardiya 22:00 - 06:00
                        baslangic = simdi.Date.Add(baslamaSaati);
                        // For an end of 00:00 the test above never holds, so a 19:30 - 00:00 shift
                        // always takes this branch and ends at the midnight after today.
                        bitis = simdi.Date.AddDays(1).Add(bitisSaati);
                    }
                }

                // Example: a 22:00 - 06:00 shift started at 15:00 resolves to today 22:00 through
                // tomorrow 06:00 and is rejected here. A day shift of 08:00 - 16:00 is rejected
                // here before 08:00, and by the next check from 16:00 on.
                if (simdi < baslangic)
                {
                    throw new InvalidOperationException(
                        "Vardiya henüz başlamadı. " +
                        string.Format("Başlangıç: {0:HH:mm}", baslangic));
                }

                // A fixed shift whose end has already passed cannot be started.
                if (simdi >= bitis)
                {
                    throw new InvalidOperationException(
                        "Vardiya sona erdi. " +
                        string.Format("Bitiş: {0:HH:mm}", bitis));
                }
            }
            else
            {
                throw new InvalidOperationException("Geçersiz vardiya tipi: " + vardiya.Tip);
            }

            AktifVardiya aktif = new AktifVardiya
            {
                VardiyaId = vardiya.Id,
                Baslangic = baslangic,
                Bitis = bitis
            };

            VardiyaManager.Kaydet(aktif);

            return aktif;
        }

        public static AktifVardiya Uzat(Vardiya vardiya)
        {
            // With no extension configured, the stored shift is returned unchanged, or null if
            // none is stored.
            if (vardiya == null || vardiya.UzatmaDakika <= 0)
                return VardiyaManager.Getir();

            AktifVardiya aktif = VardiyaManager.Getir();

            if (aktif == null)
                return null;

            // Example: an end of 16:00 with UzatmaDakika 30 becomes 16:30, and each further call
            // adds another 30 minutes.
            aktif.Bitis = aktif.Bitis.AddMinutes(vardiya.UzatmaDakika);

            VardiyaManager.Kaydet(aktif);

            return aktif;
        }
    }
}
