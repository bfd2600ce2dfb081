/*
 * Reads the shift definitions from BsConfiguration.xml in the application's base directory and
 * returns only the active ones, filling defaults for missing elements. A missing file or a missing
 * VardiyaSistemi section yields an empty list. Unreadable XML or malformed element text throws to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TeldeBex
{
    public static class VardiyaXmlManager
    {
        private static readonly string xmlPath = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory,
            "BsConfiguration.xml"
        );

        public static List<Vardiya> Getir()
        {
            if (!File.Exists(xmlPath))
                return new List<Vardiya>();

            try
            {
                XDocument doc = XDocument.Load(xmlPath);

                var configuration = doc.Root;
                var vardiyaSistemi = configuration?.Element("VardiyaSistemi");

                // Explicit casts throw FormatException on text such as "abc" for an int.
                // UyariDakika is clamped to at least 1 (default 10) and UzatmaDakika to at least 0
                // (default 30), so a configured 0 makes VardiyaService.Uzat leave the end
                // unchanged.
                var liste = vardiyaSistemi?
                    .Elements("Vardiya")
                    .Select(x => new Vardiya
                    {
                        Id = (int?)x.Element("Id") ?? 0,
                        Adi = (string)x.Element("Adi") ?? string.Empty,
                        Tip = (string)x.Element("Tip") ?? "Sabit",
                        Baslangic = (string)x.Element("Baslangic"),
                        Bitis = (string)x.Element("Bitis"),
                        SureSaat = (int?)x.Element("SureSaat") ?? 0,
                        UyariDakika = Math.Max(1, (int?)x.Element("UyariDakika") ?? 10),
                        UzatmaDakika = Math.Max(0, (int?)x.Element("UzatmaDakika") ?? 30),
                        Aktif = (bool?)x.Element("Aktif") ?? false
                    })
                    .Where(x => x.Aktif)
                    .ToList();

                return liste ?? new List<Vardiya>();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
