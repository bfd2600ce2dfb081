/*
 * Tests the settings screen against a working copy of the settings file in the test binaries
 * folder. The constructor copies the shipped file over that copy before each test, and Dispose
 * writes it back and calls VardiyaManager.Sonlandir afterwards. Screen opens the real form and
 * reads control texts, and it can also edit them and press Save. Leaves flattens XML into
 * "Parent/Name=value" strings, so two files can be compared leaf by leaf. The tests check a save
 * round trip, one edit per kind of control, and how shifts start, last and extend against the
 * clock.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TeldeBex;
using TeldeBex.Models;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // TeldeBex's settings screen on the settings file next to the program (the shipped
    // BsConfiguration.xml, put back after each test), and the shifts it defines. The screen and the
    // shifts keep their registry values under HKCU (Mono: ~/.mono/registry).
    public class TeldeBexSettingsTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string SettingsFile = Path.Combine(Bin, "BsConfiguration.xml");

        public TeldeBexSettingsTests()
        {
            // Walks up the parent folders until the solution file is found; TrimEnd matters when
            // the path ends in a slash: GetDirectoryName("/a/bin/") gives "/a/bin", while "/a/bin"
            // gives "/a".
            string root = Bin;
            while (!File.Exists(Path.Combine(root, "EnterpriseApplications.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            Shipped = File.ReadAllText(Path.Combine(root, "008_TeldeBex", "BsConfiguration.xml"));
            // xUnit builds a new instance per test, so every test starts from the shipped content.
            File.WriteAllText(SettingsFile, Shipped);
        }

        /// <summary>
        /// Holds the shipped text for both the constructor's copy and the restore in Dispose.
        /// </summary>
        readonly string Shipped;

        public void Dispose()
        {
            // The restore runs even when the test failed, so the next test sees the shipped file.
            File.WriteAllText(SettingsFile, Shipped);
            VardiyaManager.Sonlandir();
        }

        // Opens the settings screen, returns the text of the controls named in read as loaded, then,
        // with change given, lets it edit the controls and presses Save.
        static string[] Screen(Action<Func<string, Control>> change, params string[] read)
        {
            string dir = Environment.CurrentDirectory;
            // The folder is changed back in the finally block, even if the form throws.
            Environment.CurrentDirectory = Bin; // IconMenu.xml is read from the current folder
            try
            {
                using (var form = new FormSettings())
                {
                    // Showing the form loads it; the texts read next are the ones filled in from
                    // the file.
                    form.Show();
                    // Find searches nested containers too; [0] throws when no control has that
                    // name.
                    Func<string, Control> c = name => form.Controls.Find(name, true)[0];
                    string[] loaded = read.Select(n => c(n).Text).ToArray();
                    // A null change skips Save, so a read-only call leaves the file as it is.
                    if (change != null)
                    {
                        change(c);
                        ((Button)c("btnSave")).PerformClick();
                    }
                    return loaded;
                }
            }
            finally
            {
                Environment.CurrentDirectory = dir;
            }
        }

        static string[] Leaves(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            // Takes every element without child elements, including empty ones, and ignores
            // attributes; for example, <Settings><ReceipSelect> TRUE </ReceipSelect></Settings>
            // yields "Settings/ReceipSelect=TRUE".
            return doc.SelectNodes("//*[not(*)]").Cast<XmlNode>().Select(n => n.ParentNode.Name + "/" + n.Name + "=" + n.InnerText.Trim()).ToArray();
        }

        [Fact]
        public void ASettingsFileLoadedAndSavedUnchangedComesBackTheSame()
        {
            Screen(c => { });
            string saved = File.ReadAllText(SettingsFile);
            // Except only asks that each shipped leaf is still present; the saved file may add
            // leaves or reorder them.
            Assert.Empty(Leaves(Shipped).Except(Leaves(saved)));
            // A second save of the already saved file must match it byte for byte.
            Screen(c => { });
            Assert.Equal(saved, File.ReadAllText(SettingsFile));
        }

        [Fact]
        public void AChangedValueIsSavedToItsNodeAndShownAgain()
        {
            Screen(c =>
            {
                c("cbReceipSelect").Text = "EVET";
                c("cbWorkType").Text = "Çevrimdışı";
                c("cbExraSystemPaymentAction").Text = "İSTEĞE BAĞLI";
                c("tbVat1").Text = "20";
                c("tbGeniusDept1").Text = "5";
                c("tblogobankakodu3").Text = "102.01";
                c("tbpavobankakodu3").Text = "62";
                c("tbvardiyaAdi_02").Text = "Gece";
                c("tbvardiyaTip_02").Text = "Esnek";
                c("dtpvardiyaSureSaat_02").Text = "8";
                ((CheckBox)c("cbvardiyaAktif_02")).Checked = true;
            });
            var doc = new XmlDocument();
            doc.Load(SettingsFile);
            // The combo shows "EVET" but the node stores "TRUE".
            Assert.Equal("TRUE", doc.SelectSingleNode("/Settings/ReceipSelect").InnerText);
            var parameters = new GlobalParameters(doc);
            Assert.Equal(workType.LOCAL, parameters.WorkType);
            // The VAT rate typed in tbVat1 (20) maps to the department typed in tbGeniusDept1 (5).
            Assert.Equal(5, parameters.getGeniusDeptNr(20));
            Vardiya shift = VardiyaXmlManager.Getir().Single();
            // Id 2 comes from the _02 row; SureSaat takes the "8" typed into the picker.
            Assert.Equal(new object[] { 2, "Gece", "Esnek", 8 }, new object[] { shift.Id, shift.Adi, shift.Tip, shift.SureSaat });
            Assert.Equal(new[] { "EVET", "Çevrimdışı", "İSTEĞE BAĞLI", "20", "5", "102.01", "62", "Gece", "8" },
                Screen(null, "cbReceipSelect", "cbWorkType", "cbExraSystemPaymentAction", "tbVat1", "tbGeniusDept1", "tblogobankakodu3", "tbpavobankakodu3", "tbvardiyaAdi_02", "dtpvardiyaSureSaat_02"));
        }

        [Fact]
        public void ShiftsStartInsideTheirWindowLastTheirHoursAndExtend()
        {
            // Times are placed between midnight and now, or between now and midnight, so they stay
            // within today.
            TimeSpan now = DateTime.Now.TimeOfDay, left = TimeSpan.FromDays(1) - now;
            Func<TimeSpan, string> time = t => t.ToString(@"hh\:mm\:ss");
            string end = time(now + TimeSpan.FromTicks(left.Ticks / 2));

            // The start falls halfway to now and the end halfway to midnight; at 12:00 that gives
            // 06:00–18:00. The format drops fractions of a second, so the parsed end matches
            // exactly.
            AktifVardiya started = VardiyaService.Baslat(new Vardiya { Id = 1, Tip = "Sabit", Baslangic = time(TimeSpan.FromTicks(now.Ticks / 2)), Bitis = end });
            Assert.Equal(DateTime.Today.Add(TimeSpan.Parse(end)), started.Bitis);
            Assert.Equal(started.Bitis, VardiyaManager.Getir().Bitis);

            // A window that has not yet begun is refused; at 12:00 it would run from 16:00 to
            // 20:00.
            Assert.Throws<InvalidOperationException>(() => VardiyaService.Baslat(new Vardiya { Id = 2, Tip = "Sabit",
                Baslangic = time(now + TimeSpan.FromTicks(left.Ticks / 3)), Bitis = time(now + TimeSpan.FromTicks(left.Ticks * 2 / 3)) }));
            // nor one whose end has passed
            Assert.Throws<InvalidOperationException>(() => VardiyaService.Baslat(new Vardiya { Id = 4, Tip = "Sabit",
                Baslangic = time(TimeSpan.FromTicks(now.Ticks / 3)), Bitis = time(TimeSpan.FromTicks(now.Ticks * 2 / 3)) }));

            // A flexible shift takes its length from SureSaat instead of a window.
            started = VardiyaService.Baslat(new Vardiya { Id = 3, Tip = "Esnek", SureSaat = 8 });
            Assert.Equal(TimeSpan.FromHours(8), started.Bitis - started.Baslangic);
            // Extending by 30 minutes moves the end of the running shift.
            Assert.Equal(started.Bitis.AddMinutes(30), VardiyaService.Uzat(new Vardiya { UzatmaDakika = 30 }).Bitis);
            AktifVardiya running = VardiyaManager.Getir();
            Assert.Equal(new object[] { 3, started.Bitis.AddMinutes(30) }, new object[] { running.VardiyaId, running.Bitis });
        }
    }
}
