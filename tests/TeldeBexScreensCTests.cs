/*
 * Drives TeldeBex's e-invoice screens from xUnit through one shared Worker, which is created once
 * by a static Lazy and lives in its own domain. Each public Worker method first seeds database
 * rows, then runs a screen job inside Screen. In Screen a timer answers every modal dialog from a
 * queue of typed steps and records message boxes and unhandled exceptions in a shared list. Each
 * method returns its observations as a string array, which its fact compares whole; the last
 * element is that list joined, so "" means nothing popped up. Created item codes, invoice GUIDs
 * and incoming-row IDs are remembered so CleanUp can remove them after each fact.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeBex;
using TeldeBex.ApiServices;
using TeldeBex.Integrator;
using TeldeBex.Models;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // TeldeBex's e-invoice screens through their handlers: integrator settings, outgoing invoices sent by Hızlı or the Pavo
    // terminal, incoming ones viewed, matched and recorded, archived. On the SQL Server and web stand-ins (run-tests.sh), in a
    // domain with the program's App.config; settings are saved on FormIntegratorSetting first, as the program has it. The
    // incoming invoices are those the web stand-in delivers, put in BS_EXPRESS_INTEGRATION_INVOICES as an importer would.
    public class TeldeBexScreensCTests : IDisposable
    {
        /// <summary>
        /// xUnit calls Dispose after every fact, so each test's rows, settings file and PDFs are
        /// removed even though the Worker itself is shared across all facts.
        /// </summary>
        public void Dispose() => Domain.Value.CleanUp();

        /// <summary>
        /// Hızlı is active because it is saved last, and both providers are kept. On reopening,
        /// Hızlı's user shows with the MM key visible; switching to Pavo shows its user and
        /// identity, with that box visible and the MM key box hidden.
        /// </summary>
        [Fact]
        public void IntegratorSettingsSavedOnTheScreenComeBackPerProvider() =>
            Assert.Equal(new[] { "HizliBilisim", "2", "HizliBilisim True True", "True 12345678901 True False" }, Domain.Value.Settings());

        /// <summary>
        /// For each invoice the entry is the grid status, OKCFICHE and GENEXP5 with the invoice
        /// number turned into {0}. The untaxed invoice keeps OKCFICHE 0 and an empty note.
        /// </summary>
        [Fact]
        public void AnInvoiceSentByHizliIsMarkedSentAndOneWithoutATaxNumberIsRefused() =>
            Assert.Equal(new[] { "Tamamlandı 1 Hızlı Bilişim Fatura No: {0}", "Vergi No hatalı  0 ", "" }, Domain.Value.Send(IntegratorType.HizliBilisim));

        /// <summary>
        /// Here GENEXP5 carries the number the Pavo side returned in DOCODE, written as {1}.
        /// </summary>
        [Fact]
        public void AnInvoiceSentThroughThePavoTerminalIsMarkedSentWithItsNumber() =>
            Assert.Equal(new[] { "Tamamlandı 1 Pavo Fatura No:{1}", "Vergi No hatalı  0 ", "" }, Domain.Value.Send(IntegratorType.Pavo));

        /// <summary>
        /// The first element is the first four bytes of the stored DATA. Each view then gives the
        /// viewer's page count and whether the PDF holds the invoice number.
        /// </summary>
        [Fact]
        public void AnIncomingHizliInvoiceIsShownFromItsDocumentThenFromTheCopyKept() =>
            Assert.Equal(new[] { "%PDF", "1 True", "1 True", "" }, Domain.Value.ViewHizli());

        /// <summary>
        /// The viewer's single page and the number found in the PDF produced from Pavo's XML.
        /// </summary>
        [Fact]
        public void AnIncomingPavoInvoiceIsShownThroughItsXslt() =>
            Assert.Equal(new[] { "1", "True", "" }, Domain.Value.ViewPavo());

        /// <summary>
        /// The entries are: the five Process cells before matching, the saved matches, the purchase
        /// invoice's supplier check, line count, total and lines, and finally the processed flag.
        /// </summary>
        [Fact]
        public void AnIncomingInvoiceMatchedAndRecordedIsMarkedProcessed() =>
            Assert.Equal(new[] { "Eşleşmedi Eşleşmedi Eşleşmedi Eşleşmedi Eşleşmedi", "0:W-CAY=I 0:Şeker=I 4:KGM=KG 5:S=C", "True 2 288 I:0:2:200:20,I:0:1:40:20", "True", "" }, Domain.Value.Match());

        /// <summary>
        /// Before archiving, only the new invoice is listed, because the processed one is not.
        /// After archiving it is gone at once, marked ARCHIVE but not PROCESSED, and still absent
        /// from a fresh list.
        /// </summary>
        [Fact]
        public void AnArchivedInvoiceLeavesTheList() =>
            Assert.Equal(new[] { "1", "0", "True False", "0" }, Domain.Value.Archive());

        /// <summary>
        /// Static, so one Worker and one domain serve every fact in the class. Worker derives from
        /// MarshalByRefObject so it can be used across the domain boundary.
        /// </summary>
        static readonly Lazy<Worker> Domain = new Lazy<Worker>(() => TeldeBexDomain.Create<Worker>("screensC"));

        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Used to reach non-public members of the screens, such as the msgbox_text field and
            /// the eev handler.
            /// </summary>
            const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            /// <summary>
            /// One Random shared by all helpers. Every call comes from the test or screen thread,
            /// one at a time.
            /// </summary>
            static readonly Random random = new Random();
            /// <summary>
            /// Each digit is 1–9, so Digits(10) is a ten-character number with no leading zero. It
            /// is used for codes, users and tax numbers unique to a run.
            /// </summary>
            static string Digits(int n) => string.Concat(Enumerable.Range(0, n).Select(i => random.Next(1, 10)));
            // The anonymous answers of PavoIntegration are internal to TeldeBex.
            static object P(object o, string name) => o.GetType().GetProperty(name).GetValue(o);

            /// <summary>
            /// Message-box texts and exception traces caught while a screen runs, in order. Results
            /// end with them joined by "|".
            /// </summary>
            readonly List<string> shown = new List<string>();
            /// <summary>
            /// A FIFO of (form type, action). An action runs only when the innermost modal form is
            /// exactly that type, so steps must be queued in the order the dialogs open.
            /// </summary>
            readonly Queue<Tuple<Type, Action<Form>>> steps = new Queue<Tuple<Type, Action<Form>>>();
            /// <summary>
            /// Codes of created items and accounts, and GUIDs of created invoices, kept for
            /// CleanUp.
            /// </summary>
            readonly List<string> codes = new List<string>(), guids = new List<string>();
            /// <summary>
            /// IDs of inserted WelvanixInvoices rows, kept for CleanUp.
            /// </summary>
            readonly List<int> rows = new List<int>();

            public Worker()
            {
                // globalParameters is static, so these values hold for every screen this Worker
                // opens in its domain.
                FormMain.globalParameters.WorkType = workType.SERVER;
                FormMain.globalParameters.SenderLabelCode = "urn:mail:defaultgb@teldebex";
            }

            // Runs a job on this thread's message loop; each modal dialog is answered by the next step of its type, a message box
            // is noted and closed, and so is an exception that reaches the loop.
            T Screen<T>(Func<T> job)
            {
                // With this context installed, awaits in the screens' handlers resume on this
                // thread, which Until and modal loops keep pumping.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Exceptions that reach the message loop are recorded instead of ending the test,
                // and the fact then sees them in the last element.
                ThreadExceptionEventHandler failed = (s, e) => shown.Add(e.Exception.ToString());
                Application.ThreadException += failed;
                // A WinForms timer ticks inside any running message loop, including ShowDialog's
                // nested one. That is how dialogs are answered while the job is blocked opening
                // them.
                using (var driver = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    driver.Tick += (s, e) =>
                    {
                        // The last open modal, visible form is taken as the innermost dialog
                        // currently waiting for input.
                        Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        // A form with a msgbox_text field is treated as a message box: its text is
                        // recorded and it is closed rather than matched against the steps.
                        FieldInfo text = top?.GetType().GetField("msgbox_text", Any);
                        if (text != null)
                        {
                            shown.Add((string)text.GetValue(top));
                            top.Close();
                        }
                        else if (top != null && steps.Count > 0 && steps.Peek().Item1 == top.GetType())
                        {
                            // The step is dequeued before it runs, so later ticks cannot run it
                            // twice while the dialog is still up. BeginInvoke defers it until
                            // after the tick, and its exceptions go to shown.
                            Action<Form> step = steps.Dequeue().Item2;
                            top.BeginInvoke((Action)(() => { try { step(top); } catch (Exception ex) { shown.Add(ex.ToString()); } }));
                        }
                    };
                    driver.Start();
                    try
                    {
                        // The job's value is returned only after the finally block has closed
                        // every form.
                        return job();
                    }
                    finally
                    {
                        // Copied with ToList because closing forms changes OpenForms. This also
                        // closes forms a failed job left open, so the next Screen starts with
                        // none.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                        // Unsubscribed so a later Screen's handler is the only one recording
                        // exceptions.
                        Application.ThreadException -= failed;
                    }
                }
            }

            static bool Until(Func<bool> done)
            {
                // Polls up to 750 times with a 20 ms sleep, about 15 s plus event handling. The
                // final check is returned, so callers may use the outcome, as Match does, or
                // ignore it.
                for (int i = 0; i < 750 && !done(); i++) { Application.DoEvents(); Thread.Sleep(20); }
                return done();
            }

            /// <summary>
            /// Searches child controls at any depth. A missing name throws
            /// IndexOutOfRangeException, failing the test at that point.
            /// </summary>
            static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

            /// <summary>
            /// Queues an answer for the next dialog of type T.
            /// </summary>
            void Step<T>(Action<Form> act) => steps.Enqueue(Tuple.Create(typeof(T), act));

            // A picker (FormMultiGridSelect and the lists built on it): the row whose text starts so, then SEÇ.
            static void Pick(Form f, string startsWith)
            {
                // The picker has exactly one grid directly on the form. Its Name column is matched
                // by prefix, so a code like "KG" picks the first row starting with it.
                var grid = f.Controls.OfType<DataGridView>().Single();
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((string)r.Cells["Name"].Value).StartsWith(startsWith)).Cells["Name"];
                // SEÇ sits inside a panel, so panels are searched rather than the form's own
                // controls.
                f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "SEÇ").PerformClick();
            }

            static void Select(DataGridView grid, Func<DataGridViewRow, bool> row) =>
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row).Cells.Cast<DataGridViewCell>().First(c => c.Visible);

            // FormIntegratorSetting: the integrator chosen, its fields filled, KAYDET.
            void Settings(IntegratorType type, string user, string identity = "")
            {
                using (var form = new FormIntegratorSetting())
                {
                    // Shown so its controls and handlers exist before values are set.
                    form.Show();
                    // The integrator is chosen before the fields are typed, the order a user would
                    // follow.
                    C<ComboBox>(form, "cmbIntegrator").SelectedItem = type;
                    C<TextBox>(form, "tbUsername").Text = user;
                    // The password is derived from the user so each provider's entry is distinct.
                    C<TextBox>(form, "tbPassword").Text = "pw" + user;
                    C<TextBox>(form, "tbMeslekMensubuKey").Text = "MM";
                    C<TextBox>(form, "tbKimlikNumarasi").Text = identity;
                    C<Button>(form, "btnSave").PerformClick();
                }
            }

            public string[] Settings()
            {
                // Random users let the reopened form be checked for showing each provider's own
                // user.
                string pavo = Digits(10), hizli = Digits(10);
                return Screen(() =>
                {
                    // Pavo is saved first and Hızlı last, so Hızlı becomes active and both entries
                    // are stored.
                    Settings(IntegratorType.Pavo, pavo, "12345678901");
                    Settings(IntegratorType.HizliBilisim, hizli);
                    // Read back through IntegratorParameters so the stored file, not the form, is
                    // checked.
                    IntegratorConfig config = IntegratorParameters.GetConfig();
                    using (var form = new FormIntegratorSetting())
                    {
                        form.Show();
                        var combo = C<ComboBox>(form, "cmbIntegrator");
                        // Captured before any change: the active provider, whether its user is
                        // Hızlı's, and whether the MM key box is visible.
                        string first = combo.SelectedItem + " " + (C<TextBox>(form, "tbUsername").Text == hizli) + " " + C<TextBox>(form, "tbMeslekMensubuKey").Visible;
                        // Switching the combo to Pavo refills the fields that are read for the
                        // last element.
                        combo.SelectedItem = IntegratorType.Pavo;
                        return new[] { config.ActiveIntegrator.ToString(), config.Providers.Count.ToString(), first,
                            (C<TextBox>(form, "tbUsername").Text == pavo) + " " + C<TextBox>(form, "tbKimlikNumarasi").Text + " " + C<TextBox>(form, "tbKimlikNumarasi").Visible + " " + C<TextBox>(form, "tbMeslekMensubuKey").Visible };
                    }
                });
            }

            Items Item(int unitset)
            {
                // The code is recorded before the insert so CleanUp finds it even if saving fails.
                string code = "SC-" + Digits(8);
                codes.Add(code);
                using (var db = new DBEntities())
                {
                    // Its unit set, numbered 900000–999998 by the caller, gets ADET as its main
                    // unit and KG as a second line; Match picks KG for the lines' KGM.
                    var item = db.Items.Add(new Items { CODE = code, NAME = "Çay 1 kg", CARDTYPE = 1, UNITSETREF = unitset, VAT = 20, CAPIBLOCK_CREADEDDATE = DateTime.Today });
                    db.Unitsetl.Add(new Unitsetl { UNITSETREF = unitset, CODE = "ADET", NAME = "Adet", LINENR = 1, MAINUNIT = 1 });
                    db.Unitsetl.Add(new Unitsetl { UNITSETREF = unitset, CODE = "KG", NAME = "Kilogram", LINENR = 2 });
                    db.SaveChanges();
                    return item;
                }
            }

            Clcard Account(string taxNr, string title)
            {
                string code = "SC-" + Digits(8);
                codes.Add(code);
                using (var db = new DBEntities())
                {
                    // TAXNR may be empty, which is how Send builds the account whose invoice is
                    // refused.
                    var card = db.Clcard.Add(new Clcard { CODE = code, DEFINITION_ = title, TAXNR = taxNr, ISPERSCOMP = 0, ACTIVE = 0, CARDTYPE = 3, CITY = "İzmir", COUNTRY = "Türkiye" });
                    db.SaveChanges();
                    return card;
                }
            }

            // A wholesale invoice of 2 x 50 + 20% VAT to the account, not yet sent.
            Invoice Sale(Clcard client, Items item)
            {
                string guid = Guid.NewGuid().ToString();
                guids.Add(guid);
                using (var db = new DBEntities())
                {
                    // Saved on its own so LOGICALREF is assigned before the line refers to it.
                    // NETTOTAL 120 is 2 × 50 = 100 plus 20% VAT of 20.
                    var invoice = db.Invoice.Add(new Invoice { TRCODE = 8, FICHENO = "SC" + Digits(10), DATE_ = DateTime.Today, CLIENTREF = client.LOGICALREF, GUID = guid, EINVOICE = 1, PROFILEID = 1, NETTOTAL = 120 });
                    db.SaveChanges();
                    db.Stline.Add(new Stline { STOCKREF = item.LOGICALREF, LINETYPE = 0, TRCODE = 8, DATE_ = DateTime.Today, INVOICEREF = invoice.LOGICALREF, INVOICELNNO = 1, AMOUNT = 2, PRICE = 50, TOTAL = 100, VAT = 20 });
                    db.SaveChanges();
                    return invoice;
                }
            }

            // FormIntegrationSend: the day's list, the two invoices checked and sent; their results and marks, in the expected's
            // terms ({0} the invoice number, {1} the terminal's).
            public string[] Send(IntegratorType type)
            {
                // One item serves both invoices; random.Next(99999) gives 0–99998, hence unit sets
                // 900000–999998.
                var item = Item(900000 + random.Next(99999));
                // The good buyer has a ten-digit tax number and the bad one none, which the screen
                // reports as "Vergi No hatalı".
                Invoice good = Sale(Account(Digits(10), "ALICI A.Ş."), item), bad = Sale(Account("", "VERGİSİZ LTD."), item);
                var registry = Registy.GetInstance();
                // Written before the screen so the Pavo client reads the URL and a fresh serial
                // number.
                registry.WriteRegistry("PavoRestUrl", "http://127.0.0.1:18080/pavo");
                registry.WriteRegistry("PavoSerialNumber", "PAV" + Digits(9));
                return Screen(() =>
                {
                    // Saving the integrator under test makes it active for FormIntegrationSend.
                    Settings(type, Digits(10));
                    string[] status;
                    using (var form = new FormIntegrationSend())
                    {
                        form.Show();
                        C<Button>(form, "btnListing").PerformClick();
                        var grid = C<DataGridView>(form, "dataGridView1");
                        // Each row is looked up again by FICHENO on every call instead of being
                        // held, so a refill of the grid is followed.
                        var ours = new[] { good, bad }.Select(i => (Func<DataGridViewRow>)(() => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["FICHENO"].Value == i.FICHENO))).ToList();
                        // Listing may fill the grid asynchronously, so the test waits until both
                        // invoices appear.
                        Until(() => ours.All(r => r() != null));
                        foreach (var r in ours) r().Cells["Sec"].Value = true;
                        C<Button>(form, "btnSend").PerformClick();
                        // Sending is over once both rows have a status and btnSend is enabled
                        // again.
                        Until(() => ours.All(r => r().Cells["STATUS"].Value != null) && C<Button>(form, "btnSend").Enabled);
                        if (type == IntegratorType.HizliBilisim)
                        {
                            // with none ticked the current row is sent, but not once it is completed
                            foreach (var r in ours) r().Cells["Sec"].Value = false;
                            // The completed invoice is made current with nothing ticked. The
                            // expected results then show its status and OKCFICHE unchanged.
                            grid.CurrentCell = ours[0]().Cells["FICHENO"];
                            C<Button>(form, "btnSend").PerformClick();
                            Until(() => C<Button>(form, "btnSend").Enabled);
                        }
                        // Read before the form is disposed, since the grid goes with it.
                        status = ours.Select(r => (string)r().Cells["STATUS"].Value).ToArray();
                    }
                    // A fresh context reads what the screen saved. The invoice number and DOCODE
                    // in GENEXP5 become {0} and {1}, so the expected strings can be fixed.
                    using (var db = new DBEntities())
                        return new[] { good, bad }.Select((i, n) => db.Invoice.AsNoTracking().Single(x => x.LOGICALREF == i.LOGICALREF))
                            .Select((i, n) => string.Join(" ", status[n], i.OKCFICHE, (i.GENEXP5 ?? "").Replace(i.FICHENO, "{0}").Replace(i.DOCODE ?? "{0}", "{1}")))
                            .Concat(new[] { string.Join("|", shown) }).ToArray();
                });
            }

            // An e-invoice of 2 x 100 (the seller's item code W-CAY) and 1 x 40 (no seller's code), in KGM, + 20% VAT, sent
            // through Hızlı by the supplier to the receiver; the settings are then the receiver's, of the integrator given, and its incoming invoice is in the table.
            WelvanixInvoices Incoming(string supplier, IntegratorType type)
            {
                // A random receiver, so the invoice reaches only the account set up for it.
                string receiver = Digits(10), uuid;
                // Sending uses the supplier's Hızlı settings, so the invoice goes out from that
                // tax number.
                Settings(IntegratorType.HizliBilisim, supplier);
                var client = new HizliApiClient();
                var model = new InvoiceModel
                {
                    invoiceheader = new InvoiceHeader
                    {
                        UUID = uuid = client.GetUUID(), Invoice_ID = client.GetInvoiceId(random.Next(1000), "SCG"), ProfileID = "TEMELFATURA", InvoiceTypeCode = "SATIS",
                        IssueDate = DateTime.Today.ToString("yyyy-MM-dd"), DocumentCurrencyCode = "TRY", LineExtensionAmount = 240, TaxInclusiveAmount = 288, PayableAmount = 288,
                        Taxes = new List<TaxItem> { new TaxItem { Tax_Code = "0015", Tax_Name = "KDV", Tax_Base = 240, Tax_Perc = 20, Tax_Amnt = 48 } }
                    },
                    customer = new Customer { IdentificationID = receiver, PartyName = "ALICI A.Ş." },
                    invoiceLines = new List<InvoiceLine> { new InvoiceLine { ID = 1, Item_ID_Seller = "W-CAY", Item_Name = "Çay", Quantity_Amount = 2, Quantity_Unit_User = "KGM", Price_Amount = 100, Price_Total = 200,
                        lineTaxes = new List<TaxItem> { new TaxItem { Tax_Code = "0015", Tax_Name = "KDV", Tax_Base = 200, Tax_Perc = 20, Tax_Amnt = 40 } } },
                        new InvoiceLine { ID = 2, Item_Name = "Şeker", Quantity_Amount = 1, Quantity_Unit_User = "KGM", Price_Amount = 40, Price_Total = 40,
                        lineTaxes = new List<TaxItem> { new TaxItem { Tax_Code = "0015", Tax_Name = "KDV", Tax_Base = 40, Tax_Perc = 20, Tax_Amnt = 8 } } } }
                };
                // the clients' awaits come back to this thread's loop, so they are waited for off it
                var sent = Task.Run(() => client.SendInvoiceAsync(new List<InvoiceRequestModel> { new InvoiceRequestModel { AppType = 1, LocalId = 1, InvoiceModel = model } })).Result;
                // On failure the client's message is shown.
                Assert.True(sent[0].IsSucceeded, sent[0].Message);
                // The receiver's settings, on the integrator under test, are then active for the
                // screens.
                Settings(type, receiver);
                // GROSSTOTAL is 240, the lines' total before VAT: 200 + 40.
                var row = new WelvanixInvoices { UUID = uuid, INVOICENO = model.invoiceheader.Invoice_ID, TAXNO = supplier, PARTYNAME = "SATICI", INVOICEDATE = DateTime.Today, GROSSTOTAL = 240, STATUS = "Gönderildi" };
                if (type == IntegratorType.Pavo)
                {
                    var aktifbank = PavoIntegration.pavointegration();
                    // The token is read from the answer's Content object.
                    string token = (string)((JObject)P(Task.Run(() => aktifbank.Authenticate()).Result, "Content"))["token"];
                    var list = (JArray)P(Task.Run(() => aktifbank.ApiMethod(token, "GetIncomingInvoiceList", "")).Result, "data");
                    // Single throws if the terminal's incoming list lacks this uuid or holds it
                    // twice.
                    row.INVOICEID = (int)list.Single(x => (string)x["uuid"] == uuid)["invoiceId"];
                    row.INVOICEDATAXML = Task.Run(() => aktifbank.ApiMethodWithXml(token, "GetIncomingInvoice", "invoiceId=" + row.INVOICEID)).Result;
                }
                else
                {
                    // For Hızlı the row carries a random INVOICEID and the sent model as JSON.
                    row.INVOICEID = random.Next(1000000, 9000000);
                    row.INVOICEDATAJSON = JsonConvert.SerializeObject(model);
                }
                return Add(row);
            }

            /// <summary>
            /// SaveChanges fills row.ID, which is recorded for CleanUp.
            /// </summary>
            WelvanixInvoices Add(WelvanixInvoices row)
            {
                using (var db = new DBEntities())
                {
                    db.WelvanixInvoices.Add(row);
                    db.SaveChanges();
                }
                rows.Add(row.ID);
                return row;
            }

            // An incoming invoice without its document, dated the given days after today, as an importer would put it.
            WelvanixInvoices Listed(bool processed, int days = 0) => Add(new WelvanixInvoices { INVOICEID = random.Next(1000000, 9000000), UUID = Guid.NewGuid().ToString(),
                INVOICENO = "SCA" + Digits(13), PARTYNAME = "SATICI", TAXNO = Digits(10), INVOICEDATE = DateTime.Today.AddDays(days), GROSSTOTAL = 10, STATUS = "Gönderildi", PROCESSED = processed });

            // FormIntegration listing the incoming invoices, with the given one current.
            static FormIntegration Incoming(WelvanixInvoices row)
            {
                // The caller owns the form and disposes it.
                var form = new FormIntegration();
                form.Show();
                var grid = C<DataGridView>(form, "dataGridView1");
                // The list loads asynchronously, so the test waits for the row's invoice number
                // before selecting it.
                Until(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["InvoiceReference"].Value == row.INVOICENO));
                Select(grid, r => (string)r.Cells["InvoiceReference"].Value == row.INVOICENO);
                return form;
            }

            // The viewer's pages, and whether the PDF it shows holds the invoice's number.
            static string Viewed(Form viewer, string pdf, string number)
            {
                // The pictures in the viewer's flow panels are counted as its pages.
                int pages = viewer.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<PictureBox>()).Count();
                viewer.Close();
                // The raw bytes are read as code page 1254 text, so the number is found only where
                // the PDF stores it unencoded.
                return pages + " " + Encoding.GetEncoding(1254).GetString(File.ReadAllBytes(pdf)).Contains(number);
            }

            /// <summary>
            /// The viewer is a private nested type, found by name so steps can be matched against
            /// it.
            /// </summary>
            static readonly Type Viewer = typeof(FormIntegration).GetNestedType("PdfViewerForm", BindingFlags.NonPublic);

            public string[] ViewHizli()
            {
                return Screen(() =>
                {
                    var row = Incoming(Digits(10), IntegratorType.HizliBilisim);
                    // The screen writes the document here, named by the invoice UUID.
                    string pdf = Path.Combine(Path.GetTempPath(), row.UUID + ".pdf");
                    var seen = new List<string>();
                    using (var form = Incoming(row))
                    {
                        // Mono opens no file by its type, so the document comes to the screen's own viewer; the second time from the
                        // copy kept, as an account that the document is not for cannot fetch it
                        for (int i = 0; i < 2; i++)
                        {
                            // The second view uses another, random account, so the document must
                            // come from the copy kept in DATA.
                            if (i == 1) Settings(IntegratorType.HizliBilisim, Digits(10));
                            steps.Enqueue(Tuple.Create<Type, Action<Form>>(Viewer, f => seen.Add(Viewed(f, pdf, row.INVOICENO))));
                            C<Button>(form, "btnView").PerformClick();
                            // Each round waits for its own viewer result and for btnView to be
                            // enabled again.
                            Until(() => seen.Count == i + 1 && C<Button>(form, "btnView").Enabled);
                            // Deleted so the second view cannot reuse the first round's file.
                            File.Delete(pdf);
                        }
                    }
                    using (var db = new DBEntities())
                    {
                        // DATA is the kept copy; its first four bytes are the PDF header.
                        byte[] data = db.WelvanixInvoices.AsNoTracking().Single(x => x.ID == row.ID).DATA;
                        return new[] { Encoding.ASCII.GetString(data, 0, 4) }.Concat(seen).Concat(new[] { string.Join("|", shown) }).ToArray();
                    }
                });
            }

            public string[] ViewPavo()
            {
                return Screen(() =>
                {
                    var row = Incoming(Digits(10), IntegratorType.Pavo);
                    string seen = null;
                    // The newest Fatura_*.pdf in TempPDF is chosen inside the step, by which time
                    // the viewer has written it.
                    string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempPDF");
                    steps.Enqueue(Tuple.Create<Type, Action<Form>>(Viewer, f => seen = Viewed(f, new DirectoryInfo(folder).GetFiles("Fatura_*.pdf").OrderBy(x => x.LastWriteTime).Last().FullName, row.INVOICENO)));
                    using (var form = Incoming(row))
                    {
                        C<Button>(form, "btnView").PerformClick();
                        Until(() => seen != null);
                    }
                    // If no viewer came up, "" splits to one empty entry, ahead of shown.
                    return (seen ?? "").Split(' ').Concat(new[] { string.Join("|", shown) }).ToArray();
                });
            }

            // The Pavo invoice matched on FormMatching (supplier, each line's item and unit picked), then recorded on FormInvoice: the rows first
            // shown, the matches saved (TYP:code, S the supplier), the purchase invoice (its supplier, lines, total, line as
            // I item:type:amount:total:VAT), and the invoice marked processed and gone from the list, a later one still listed.
            public string[] Match()
            {
                // One tax number serves both the account card and the incoming invoice, so matches
                // and the purchase invoice can be traced to it.
                string supplier = Digits(10);
                var item = Item(900000 + random.Next(99999));
                var card = Account(supplier, "SATICI GIDA A.Ş.");
                return Screen(() =>
                {
                    var row = Incoming(supplier, IntegratorType.Pavo);
                    // Dated tomorrow and unprocessed, so it must still be listed after the match.
                    var later = Listed(false, 1);
                    // Recorded so CleanUp removes the purchase invoice, which carries the incoming
                    // UUID as its GUID.
                    guids.Add(row.UUID);
                    string first = null;
                    // Calls the private eev handler as a click on row n's SelectItem cell, which
                    // opens that row's picker.
                    Action<Form, int> more = (f, n) => typeof(FormMatching).GetMethod("eev", Any).Invoke(f,
                        new object[] { null, new DataGridViewCellEventArgs(C<DataGridView>(f, "dataGridView1").Columns["SelectItem"].Index, n) });
                    Step<FormMatching>(f =>
                    {
                        // The Process column is captured before anything is matched.
                        first = string.Join(" ", C<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Process"].Value));
                        more(f, 0);
                    });
                    // Row 0 is the supplier, picked by the account's code.
                    Step<FormCustomers>(f => Pick(f, card.CODE));
                    // Rows 1 and 3 are the two lines' items and rows 2 and 4 their units; each is
                    // answered by the item's code, then KG.
                    foreach (int n in new[] { 1, 3 })
                    {
                        Step<FormMatching>(f => more(f, n));
                        Step<FormMaterials>(f => Pick(f, item.CODE));
                        Step<FormMatching>(f => more(f, n + 1));
                        Step<FormMultiGridSelect>(f => Pick(f, "KG"));
                    }
                    // Saving leads to FormInvoice, whose KAYDET records the purchase invoice.
                    Step<FormMatching>(f => C<Button>(f, "btnSave").PerformClick());
                    Step<FormInvoice>(f => f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "KAYDET").PerformClick());
                    bool gone;
                    using (var form = Incoming(row))
                    {
                        var grid = C<DataGridView>(form, "dataGridView1");
                        Func<string, bool> shows = n => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["InvoiceReference"].Value == n);
                        // FormMatching opens modally here, and the queued steps answer it and each
                        // picker in turn.
                        C<Button>(form, "btnMatching").PerformClick();
                        // True only if every step was used, the matched invoice left the list and
                        // the later one is still shown.
                        gone = Until(() => steps.Count == 0 && !shows(row.INVOICENO)) && shows(later.INVOICENO);
                    }
                    using (var db = new DBEntities())
                    {
                        var matches = db.WelvanixMatching.AsNoTracking().Where(x => x.PARTYCODE == supplier).ToList().OrderBy(x => x.TYP)
                            .Select(x => x.TYP + ":" + x.COMMONCODE.Replace(supplier, "S") + "=" + x.CODEINTHELOGO.Replace(item.CODE, "I").Replace(card.CODE, "C"));
                        // TRCODE 1 with the incoming UUID; SingleOrDefault lets a missing invoice
                        // show as an empty result instead of throwing.
                        var invoice = db.Invoice.AsNoTracking().SingleOrDefault(x => x.GUID == row.UUID && x.TRCODE == 1);
                        var lines = invoice == null ? new List<Stline>() : db.Stline.AsNoTracking().Where(x => x.INVOICEREF == invoice.LOGICALREF).ToList();
                        return new[] { first, string.Join(" ", matches),
                            string.Join(" ", invoice?.CLIENTREF == card.LOGICALREF, lines.Count, invoice?.NETTOTAL,
                                string.Join(",", lines.Select(l => (l.STOCKREF == item.LOGICALREF ? "I" : l.STOCKREF.ToString()) + ":" + l.LINETYPE + ":" + l.AMOUNT + ":" + l.TOTAL + ":" + l.VAT))),
                            (gone && db.WelvanixInvoices.AsNoTracking().Single(x => x.ID == row.ID).PROCESSED).ToString(), string.Join("|", shown) };
                    }
                });
            }

            // A new incoming invoice and one already processed, and a later one: the list shows the new one; archived, it leaves
            // the list at once and after, marked.
            public string[] Archive()
            {
                // A new and a processed invoice today; the unnamed third, dated tomorrow, keeps
                // the list from being empty.
                WelvanixInvoices fresh = Listed(false), done = Listed(true);
                Listed(false, 1);
                return Screen(() =>
                {
                    // Pavo settings with a random user make it active for FormIntegration.
                    Settings(IntegratorType.Pavo, Digits(10));
                    // Counts only this test's two invoices, whatever else is listed.
                    Func<DataGridView, int> listed = g => g.Rows.Cast<DataGridViewRow>().Count(r => new[] { fresh.INVOICENO, done.INVOICENO }.Contains((string)r.Cells["InvoiceReference"].Value));
                    int before, left;
                    using (var form = Incoming(fresh))
                    {
                        before = listed(C<DataGridView>(form, "dataGridView1"));
                        C<Button>(form, "btnArchive").PerformClick();
                        // Read right after the click to show that the row leaves the list without
                        // a reload.
                        left = listed(C<DataGridView>(form, "dataGridView1"));
                    }
                    // A new form checks that the archived invoice stays off the list.
                    using (var form = new FormIntegration())
                    {
                        form.Show();
                        var grid = C<DataGridView>(form, "dataGridView1");
                        // The grid fills asynchronously; once DataSource is set, the list has been
                        // bound.
                        Until(() => grid.DataSource != null);
                        using (var db = new DBEntities())
                        {
                            var row = db.WelvanixInvoices.AsNoTracking().Single(x => x.ID == fresh.ID);
                            return new[] { before.ToString(), left.ToString(), row.ARCHIVE + " " + row.PROCESSED, listed(grid).ToString() };
                        }
                    }
                });
            }

            // Removes the rows, settings file and documents the tests made.
            public void CleanUp()
            {
                // Removes the saved integrator settings, so the next fact starts without
                // providers.
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integrator_settings.xml.enc"));
                string pdfs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempPDF");
                if (Directory.Exists(pdfs)) Directory.Delete(pdfs, true);
                using (var db = new DBEntities())
                {
                    // Keys are gathered before anything is removed, since lines, unit lines and
                    // matches are found through them.
                    var invoices = db.Invoice.Where(x => guids.Contains(x.GUID)).ToList();
                    var refs = invoices.Select(x => x.LOGICALREF).ToList();
                    var items = db.Items.Where(x => codes.Contains(x.CODE)).ToList();
                    var sets = items.Select(x => x.UNITSETREF).ToList();
                    var cards = db.Clcard.Where(x => codes.Contains(x.CODE)).ToList();
                    var parties = cards.Select(x => x.TAXNR).ToList();
                    db.Stline.RemoveRange(db.Stline.Where(x => refs.Contains(x.INVOICEREF)));
                    db.Invoice.RemoveRange(invoices);
                    db.Unitsetl.RemoveRange(db.Unitsetl.Where(x => sets.Contains(x.UNITSETREF)));
                    db.Items.RemoveRange(items);
                    db.Clcard.RemoveRange(cards);
                    // Matches are keyed by the accounts' tax numbers, as Match saves them under
                    // PARTYCODE.
                    db.WelvanixMatching.RemoveRange(db.WelvanixMatching.Where(x => parties.Contains(x.PARTYCODE)));
                    db.WelvanixInvoices.RemoveRange(db.WelvanixInvoices.Where(x => rows.Contains(x.ID)));
                    db.SaveChanges();
                }
                // Cleared so the next fact's CleanUp does not repeat removals and its results
                // start with no old messages or steps.
                codes.Clear(); guids.Clear(); rows.Clear(); shown.Clear(); steps.Clear();
            }
        }
    }
}
