/*
 * Runs four TeldeBex screens end to end. Each fact calls one method of a Worker that lives in a
 * separate application domain, which is created once and shared by all four facts. Each Worker
 * method seeds rows in the database or on the transfer server, shows a form, clicks its buttons or
 * invokes its private handlers by reflection, and returns strings for the fact to compare. A timer
 * started in the Worker constructor answers modal dialogs, feeding the numpad from the code field
 * and recording message-box text in shown, which Said drains. CashReport and RegisteredDocuments
 * delete what they seeded in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TeldeBex;
using TeldeBex.Models;
using TeldeBex.Restaurant;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // TeldeBex's cash report, registered documents and restaurant screens through their handlers, on the SQL Server
    // stand-in (127.0.0.1:14330) and the transfer server of the web stand-in (127.0.0.1:18080), in a domain with the
    // program's App.config. The dialogs the handlers open are answered as a user would; message boxes are recorded.
    public class TeldeBexScreensDTests
    {
        /// <summary>
        /// Each expected line is a grid row's cells joined by spaces, followed by the two label
        /// texts. Traced from the seed: cash 140 is 100+40 (yesterday's 999 is left out), card 250
        /// is 200+50, and dispatch 70 leaves out the billed 9. Total row: 140−30+15−25=100,
        /// 250−20=230, 60−10=50, 70, 80−5=75, and 600−65+15−25=525.
        /// </summary>
        [Fact]
        public void TheCashReportTotalsTheSalesmansSlipsOfTheRangeBySource() =>
            Assert.Equal(new[] {
                "Satış 140 250 60 70 80 600", "-> Banka A 200 0 0 0 0 0", "-> Banka B 50 0 0 0 0 0",
                "Satış İade -30 -20 -10 0 -5 -65", "-> Banka A -20 0 0 0 0 0", "Manuel Tahsilat 15 0 0 0 0 15",
                "Satış İptal -25 0 0 0 0 -25", "Toplam 100 230 50 70 75 525",
                "Satış Belgesi: 2   İade Belgesi: 1", "İptal Satış: 1   İptal İade: 0" }, Domain.Value.CashReport());

        /// <summary>
        /// Stored statuses read STATUS DESTSTATUS DISPSTATUS. They go from the seeded 1 1 to 0 1 0
        /// after the outgoing change, then 0 0 0 after the incoming one, and shipping sets the last
        /// to 1 only after right 23 is granted.
        /// </summary>
        [Fact]
        public void ATransferSlipIsMadeActualOnBothSidesThenShippedWithTheRight() =>
            Assert.Equal(new[] { "1", "31, Merkez Öneri Öneri Sevk Edilmedi", "Belge çıkış durumu [Gerçek], giriş durumu [Öneri] olmalı !",
                "İşlem başarılı !\r\nSayfayı yenileyiniz", "0 1 0", "İşlem başarılı !\r\nSayfayı yenileyiniz", "0 0 0",
                "Yetkiniz bulunmuyor", "İşlem başarılı !\r\nSayfayı yenileyiniz", "0 0 1" }, Domain.Value.RegisteredDocuments());

        /// <summary>
        /// Expected: the desk opens with OK on desk 8 of salon 1 and is then full and locked. The
        /// wrong code leaves it locked, the right code unlocks it, and its button turns
        /// MediumSeaGreen.
        /// </summary>
        [Fact]
        public void ADeskOpenedOnTheSalonScreenStaysLockedForAWrongCodeAndOpensForTheRightOne() =>
            Assert.Equal(new[] { "OK 8 1", "True True", "True", "False", "MediumSeaGreen" }, Domain.Value.SalonAndDesks());

        /// <summary>
        /// The second line begins with a space because desk 9's BDATA is emptied by the merge while
        /// ACTIVE drops to 0.
        /// </summary>
        [Fact]
        public void TheDeskPickerMergesTwoDesksOrdersAndLocksTheDeskPicked() =>
            Assert.Equal(new[] { "Çay Simit Su", " 0", "OK 11 1", "Masa Kilitli !" }, Domain.Value.RestaurantMenu());

        /// <summary>
        /// Lazy, so the domain is built on the first fact that runs and reused by the others,
        /// together with its static FormMain state.
        /// </summary>
        static readonly Lazy<Worker> Domain = new Lazy<Worker>(() => TeldeBexDomain.Create<Worker>("screensD"));

        /// <summary>
        /// Deriving from MarshalByRefObject lets the test domain call into the other domain through
        /// a proxy; only string arrays come back across.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Includes NonPublic so that private handlers and fields of the forms can be reached.
            /// </summary>
            const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            /// <summary>
            /// Message-box texts in the order the timer closed them; Said empties it.
            /// </summary>
            readonly List<string> shown = new List<string>();
            // what the numpad is given, digit by digit
            string code = "";

            public Worker()
            {
                FormMain.globalParameters.WorkType = workType.SERVER;
                // A Windows Forms timer ticks on the UI thread whenever messages are pumped,
                // including inside a modal dialog's loop. That lets it answer a dialog while the
                // handler that opened it is still blocked showing it.
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    // The list is copied first because closing forms changes Application.OpenForms
                    // during enumeration.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Prefers the "Gerçek" button and falls back to "Sevk Edildi"; if neither
                        // exists the null reference throws inside the tick.
                        if (f is FormMultiButtonSelect)
                            (Key(f, "Gerçek") ?? Key(f, "Sevk Edildi")).PerformClick();
                        else if (f is FrmConfirm)
                            Key(f, "EVET").PerformClick();
                        else if (f is FrmNumpad)
                            foreach (string key in code.Select(c => c.ToString()).Concat(new[] { "TAMAM" })) Key(f, key).PerformClick();
                        else if (f.GetType().Name == "MessageBoxForm")
                        {
                            // The text comes from the private field msgbox_text, since the form
                            // offers no other way to read it here.
                            shown.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                            // Closing ends the dialog so the handler that showed it can go on.
                            f.Close();
                        }
                    }
                };
                closer.Start();
            }

            /// <summary>
            /// Depth-first search for the first button whose caption, up to its first line break
            /// and trimmed, equals text. A desk caption "Masa 8\n…" therefore matches "Masa 8".
            /// Returns null when none matches.
            /// </summary>
            static Button Key(Control parent, string text)
            {
                foreach (Control c in parent.Controls)
                {
                    if (c is Button b && b.Text.Split('\n')[0].Trim() == text) return b;
                    Button inner = Key(c, text);
                    if (inner != null) return inner;
                }
                return null;
            }

            /// <summary>
            /// Polls up to 500 times, 20 ms apart, pumping messages each time (about 10 s). It then
            /// checks once more and throws with the given label.
            /// </summary>
            static void Until(Func<bool> done, string what)
            {
                for (int i = 0; i < 500 && !done(); i++) { Application.DoEvents(); Thread.Sleep(20); }
                if (!done()) throw new TimeoutException(what);
            }

            /// <summary>
            /// Calls a private event handler with a null sender and empty args, then pumps messages
            /// so its queued work runs.
            /// </summary>
            static void On(Form f, string handler)
            {
                f.GetType().GetMethod(handler, Any).Invoke(f, new object[] { null, EventArgs.Empty });
                Application.DoEvents();
            }

            /// <summary>
            /// Searches all descendants; indexing [0] throws if no control has that name.
            /// </summary>
            static T Ctl<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

            /// <summary>
            /// Returns the last recorded message, or null if none, and clears the list so the next
            /// call sees only newer messages.
            /// </summary>
            string Said()
            {
                string last = shown.LastOrDefault();
                shown.Clear();
                return last;
            }

            public string[] CashReport()
            {
                // Today at 10:00 and yesterday at midnight, so the 999 collection falls on another
                // day than the rest.
                DateTime today = DateTime.Today.AddHours(10), yesterday = DateTime.Today.AddDays(-1);
                var sls = new Lg_slsman { CODE = "KR1", DEFINITION_ = "Kasa Raporu", FIRMNR = 1 };
                var banks = new[] { new Bankacc { DEFINITION_ = "Banka A" }, new Bankacc { DEFINITION_ = "Banka B" } };
                using (var db = new DBEntities())
                {
                    db.Lg_slsman.Add(sls);
                    db.Bankacc.AddRange(banks);
                    db.SaveChanges();
                }
                // The key is read after SaveChanges, which fills in the generated LOGICALREF;
                // every seeded row below points at it.
                int s = sls.LOGICALREF;
                try
                {
                    using (var db = new DBEntities())
                    {
                        // cash: collections 100 + 40 (and 999 yesterday), payment 30, a manual collection 15
                        foreach (var k in new[] { (11, 100d, "", today), (11, 40d, "", today), (11, 999d, "", yesterday), (12, 30d, "", today), (11, 15d, "MANUEL", today) })
                            db.Kslines.Add(new Kslines { TRCODE = (short)k.Item1, AMOUNT = k.Item2, SPECODE = k.Item3, DATE_ = k.Item4, SALESMANREF = s });
                        // card slips: 200 and 50 on two banks, a refund of 20, a cancelled one of 25
                        db.Clfiche.Add(new Clfiche { TRCODE = 70, CREDIT = 200, BANKACCREF = banks[0].LOGICALREF, DATE_ = today, SALESMANREF = s, SPECCODE = "" });
                        db.Clfiche.Add(new Clfiche { TRCODE = 70, CREDIT = 50, BANKACCREF = banks[1].LOGICALREF, DATE_ = today, SALESMANREF = s, SPECCODE = "" });
                        db.Clfiche.Add(new Clfiche { TRCODE = 71, DEBIT = 20, BANKACCREF = banks[0].LOGICALREF, DATE_ = today, SALESMANREF = s, SPECCODE = "" });
                        db.Clfiche.Add(new Clfiche { TRCODE = 70, CREDIT = 25, CANCELLED = 1, BANKACCREF = banks[0].LOGICALREF, DATE_ = today, SALESMANREF = s, SPECCODE = "" });
                        // on-account invoices: a sale of 60 and a return of 10; a cancelled sale outside the payment kind
                        db.Invoice.Add(new Invoice { TRCODE = 7, GENEXP3 = "2", DISTADJPRICEUFRS = 60, DATE_ = today, SALESMANREF = s });
                        db.Invoice.Add(new Invoice { TRCODE = 2, GENEXP3 = "2", DISTADJPRICEUFRS = 10, DATE_ = today, SALESMANREF = s });
                        db.Invoice.Add(new Invoice { TRCODE = 8, GENEXP3 = "", DISTADJPRICEUFRS = 5, CANCELLED = 1, DATE_ = today, SALESMANREF = s });
                        // an unbilled dispatch of 70 and a billed one of 9; transfers in 80 and out 5
                        db.Stfiche.Add(new Stfiche { TRCODE = 8, GENEXP3 = "3", NETTOTAL = 70, DATE_ = today, SALESMANREF = s });
                        db.Stfiche.Add(new Stfiche { TRCODE = 8, GENEXP3 = "3", NETTOTAL = 9, BILLED = 1, DATE_ = today, SALESMANREF = s });
                        db.Bnfiche.Add(new Bnfiche { TRCODE = 3, DEBITTOT = 80, DATE_ = today, SALESMANREF = s });
                        db.Bnfiche.Add(new Bnfiche { TRCODE = 4, CREDITTOT = 5, DATE_ = today, SALESMANREF = s });
                        db.SaveChanges();
                    }
                    // The report reads the current user's salesman code; pointing it at KR1 limits
                    // it to the rows seeded here.
                    FormMain.userInfo.SlsCode = "KR1";
                    using (var form = new FormCashReportSmart())
                    {
                        form.Show();
                        Ctl<Button>(form, "btnStart").PerformClick();
                        var grid = Ctl<DataGridView>(form, "dataGridView1");
                        // Every cell value is turned into text; a null cell would throw here.
                        return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString())))
                            .Concat(new[] { Ctl<Label>(form, "lblRecordCount").Text, Ctl<Label>(form, "lblVoidDocument").Text }).ToArray();
                    }
                }
                finally
                {
                    using (var db = new DBEntities())
                    {
                        // Every seeded slip carries SALESMANREF s, so one delete per table clears
                        // it.
                        foreach (string t in new[] { "KSLINES", "CLFICHE", "INVOICE", "STFICHE", "BNFICHE" })
                            db.Database.ExecuteSqlCommand("DELETE FROM LG_001_01_" + t + " WHERE SALESMANREF = @p0", s);
                        // The LIKE pattern matches "Banka " plus any single character, which
                        // covers both seeded banks and any other row named that way.
                        db.Database.ExecuteSqlCommand("DELETE FROM LG_001_BANKACC WHERE DEFINITION_ LIKE 'Banka _'");
                        db.Database.ExecuteSqlCommand("DELETE FROM LG_SLSMAN WHERE LOGICALREF = @p0", s);
                    }
                }
            }

            public string[] RegisteredDocuments()
            {
                // Both sides start at 1, shown as Öneri, going from warehouse 31 to 32.
                var slip = new Stfiche { TRCODE = 25, FICHENO = "AMB-1", DATE_ = DateTime.Today, SOURCEINDEX = 31, DESTINDEX = 32, STATUS = 1, DESTSTATUS = 1 };
                using (var db = new DBEntities())
                {
                    db.L_Capiwhouse.Add(new L_Capiwhouse { FIRMNR = 1, NR = 31, NAME = "Merkez" });
                    db.L_Capiwhouse.Add(new L_Capiwhouse { FIRMNR = 1, NR = 32, NAME = "Şube" });
                    // User 23 gets right 21 but not 23, so the first shipping attempt is refused.
                    db.L_Capidright.Add(new L_Capidright { TYP = (short)FormMain.eRight.Pos, OWNER = 23, ID = 21, ITEM = 0 });
                    db.Stfiche.Add(slip);
                    db.SaveChanges();
                }
                // Replaces the whole user info, so the SlsCode set by CashReport is gone from here
                // on.
                FormMain.userInfo = new UserInfo { UserNr = 23, UserWhnr = 32 };
                var said = new List<string>();
                try
                {
                    using (var form = new FormRegisteredDocuments())
                    {
                        form.Show();
                        var grid = Ctl<DataGridView>(form, "dataGridView1");
                        var mode = Ctl<ComboBox>(form, "cbWhousTyp");
                        // Reads the named columns of the selected row, which is the only row.
                        string Row() => string.Join(" ", new[] { "CIKIS_AMBARI", "CIKIS_DURUMU", "GIRIS_DURUMU", "SEVKDURUMU" }.Select(c => grid.CurrentRow.Cells[c].Value));
                        string Stored()
                        {
                            using (var db = new DBEntities())
                            {
                                // A fresh context without tracking reads what the form committed
                                // rather than the cached slip.
                                var x = db.Stfiche.AsNoTracking().Single(f => f.LOGICALREF == slip.LOGICALREF);
                                return x.STATUS + " " + x.DESTSTATUS + " " + x.DISPSTATUS;
                            }
                        }
                        // the incoming side, at warehouse 32, waits for the outgoing side
                        said.Add(grid.Rows.Count.ToString());
                        said.Add(Row());
                        // At warehouse 32 the incoming side may not change first, so the refusal
                        // message is expected.
                        On(form, "ambarDurumunuDeğişitrToolStripMenuItem_Click");
                        said.Add(Said());
                        // the outgoing side, from warehouse 31, then the incoming one
                        FormMain.userInfo.UserWhnr = 31;
                        // Index 1 switches the list to the outgoing side, matching the user now at
                        // warehouse 31.
                        mode.SelectedIndex = 1;
                        On(form, "ambarDurumunuDeğişitrToolStripMenuItem_Click");
                        said.Add(Said());
                        said.Add(Stored());
                        FormMain.userInfo.UserWhnr = 32;
                        mode.SelectedIndex = 0;
                        On(form, "ambarDurumunuDeğişitrToolStripMenuItem_Click");
                        said.Add(Said());
                        said.Add(Stored());
                        // shipping needs right 23
                        On(form, "sevkEdildiyapToolStripMenuItem_Click");
                        said.Add(Said());
                        using (var db = new DBEntities())
                        {
                            // Granting right 23 and repeating the same handler shows that the
                            // right alone made the difference.
                            db.L_Capidright.Add(new L_Capidright { TYP = (short)FormMain.eRight.Pos, OWNER = 23, ID = 23, ITEM = 0 });
                            db.SaveChanges();
                        }
                        On(form, "sevkEdildiyapToolStripMenuItem_Click");
                        said.Add(Said());
                        said.Add(Stored());
                        return said.ToArray();
                    }
                }
                finally
                {
                    using (var db = new DBEntities())
                    {
                        // Deletes by the slip's key so that only this slip goes.
                        db.Database.ExecuteSqlCommand("DELETE FROM LG_001_01_STFICHE WHERE LOGICALREF = @p0", slip.LOGICALREF);
                        db.Database.ExecuteSqlCommand("DELETE FROM L_CAPIWHOUSE WHERE NR IN (31, 32)");
                        db.Database.ExecuteSqlCommand("DELETE FROM L_CAPIDRIGHT WHERE OWNER = 23");
                    }
                }
            }

            public string[] SalonAndDesks()
            {
                // Salon listing uses branch 0, the same branch GetSalonsAndDesksAsync(0) reads
                // below.
                FormMain.globalParameters.BranchForSalons = "0";
                // The numpad must be given this code to unlock a desk; the timer types whatever
                // the code field holds.
                FormMain.globalParameters.ConfirmationCode = "4321";
                var service = new RestaurantService();
                // off the screen's thread, whose context the answer would wait for
                Desk Read() => System.Threading.Tasks.Task.Run(() => service.GetSalonsAndDesksAsync(0)).Result["data"][0]["desks"].ToObject<List<Desk>>().Single(d => d.deskId == 8);
                // Waits until all eight desk buttons are loaded before anything is clicked.
                FrmRestaurantSalonAndDesks Open()
                {
                    var form = new FrmRestaurantSalonAndDesks(3, 0, service);
                    form.Show();
                    Until(() => Ctl<FlowLayoutPanel>(form, "flpDesks").Controls.Count == 8, "desks");
                    return form;
                }
                var said = new List<string>();
                // a free desk: a new order, locked for this terminal, and the screen closes with it
                using (var form = Open())
                {
                    // A free desk starts an order, locks the desk for this terminal and closes the
                    // screen with OK.
                    Key(form, "Masa 8").PerformClick();
                    Until(() => form.DialogResult == DialogResult.OK, "opened");
                    said.Add(form.DialogResult + " " + form.MasaId + " " + form.SalonId);
                }
                // Read is called twice, so the server is asked twice.
                said.Add(Read().isFull + " " + Read().isLocked);
                using (var form = Open())
                {
                    Button desk = Key(form, "Masa 8");
                    // Gray is taken as the screen's sign that the desk is locked.
                    Until(() => desk.BackColor == System.Drawing.Color.Gray, "locked");
                    // The timer types 1111 and TAMAM into the numpad, which does not match 4321.
                    code = "1111";
                    desk.PerformClick();
                    Application.DoEvents();
                    said.Add(Read().isLocked.ToString());
                    code = "4321";
                    desk.PerformClick();
                    // Polls the server until the desk is released; the colour is checked
                    // separately because the screen may repaint later.
                    Until(() => !Read().isLocked, "unlocked");
                    said.Add(Read().isLocked.ToString());
                    Until(() => desk.BackColor != System.Drawing.Color.Gray, "shown unlocked");
                    said.Add(desk.BackColor.Name);
                }
                return said.ToArray();
            }

            public string[] RestaurantMenu()
            {
                // Builds an order as base64 of UTF-8 JSON holding a TRANSACTION array of ITEM
                // objects, the form decoded below with Utility.Base64Decode.
                string Order(params string[] items) => Convert.ToBase64String(Encoding.UTF8.GetBytes(new JObject { ["TRANSACTION"] = new JArray(items.Select(i => new JObject { ["ITEM"] = i })) }.ToString()));
                // Rows 9 and 10 of BS_EXPRESS_DESKS become active with orders; they are not reset
                // afterwards.
                Transfer.Update(9, new Dictionary<string, object> { { "ACTIVE", 1 }, { "BDATA", Order("Çay") } }, "BS_EXPRESS_DESKS");
                Transfer.Update(10, new Dictionary<string, object> { { "ACTIVE", 1 }, { "BDATA", Order("Simit", "Su") } }, "BS_EXPRESS_DESKS");
                // Single throws unless exactly one row has that LOGICALREF.
                JObject Row(int id) => ((JArray)Transfer.getResult("SELECT * FROM BS_EXPRESS_DESKS WHERE LOGICALREF=" + id).Data).Cast<JObject>().Single();
                var said = new List<string>();
                using (var form = new FormRestaurantMenu(false))
                {
                    form.Show();
                    Key(form, "Bahçe").PerformClick();
                    // Merge mode: the first desk clicked gives up its order and the second
                    // receives it, so row 10 ends up with Çay Simit Su.
                    Key(form, "Masa Birleştir").PerformClick();
                    Key(form, "Bahçe 1").PerformClick();
                    Key(form, "Bahçe 2").PerformClick();
                    var merged = JObject.Parse(Utility.Base64Decode((string)Row(10)["BDATA"]));
                    said.Add(string.Join(" ", merged["TRANSACTION"].Select(t => (string)t["ITEM"])));
                    said.Add(Row(9)["BDATA"] + " " + Row(9)["ACTIVE"]);
                    // Picking a desk closes the form with OK, returns row 11 and marks it LOCKED.
                    Key(form, "Bahçe 3").PerformClick();
                    said.Add(form.DialogResult + " " + form.Result.LOGICALREF + " " + Row(11)["LOCKED"]);
                }
                using (var form = new FormRestaurantMenu(false))
                {
                    form.Show();
                    Key(form, "Bahçe").PerformClick();
                    // Row 11 is still locked from the first form, so picking it again only shows a
                    // message, which Said returns.
                    Key(form, "Bahçe 3").PerformClick();
                    Application.DoEvents();
                    said.Add(Said());
                }
                return said.ToArray();
            }
        }
    }
}
