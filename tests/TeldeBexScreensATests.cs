using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TeldeBex;
using TeldeBex.Models;
using TeldeBex.OtherForms;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // The characteristics and variants screens on the SQL Server stand-in (SERVER work type), opened directly
    // behind the licence check and worked through their own buttons, grids and pickers.
    public class TeldeBexScreensATests
    {
        /// <summary>
        /// SA-RENK's code and name are shown. Then the added row holds SA-BEDEN and Beden, and the
        /// cell also displays SA-BEDEN.
        /// </summary>
        [Fact]
        public void FormCharsetListsTheFeaturesAndFillsANewRowThroughThePicker()
        {
            Assert.Equal(new[] { "SA-RENK", "Renk", "SA-BEDEN", "Beden", "SA-BEDEN" }, Domain.Value.Charset());
        }

        /// <summary>
        /// The code in use gives the only message. Values typed in rows 1 and 3 are numbered 1 and
        /// 2. After the change, KETEN goes and IPEK, in row 3, gets 3.
        /// </summary>
        [Fact]
        public void FormMaterialPropertiesSavesANewFeatureWithItsValuesRefusesADuplicateCodeAndChangesOne()
        {
            Assert.Equal(new[] { "Bu kod daha önce kullanılmış!..", "SA-KUMAS:PAMUK=1,KETEN=2", "SA-KUMAS:PAMUK=1,IPEK=3" }, Domain.Value.MaterialProperties());
        }

        /// <summary>
        /// Row 0 is SAV0009 with 7 on hand. Two refusals come first, then SAV0010 is saved and the
        /// list holds 2 variants.
        /// </summary>
        [Fact]
        public void FormVariansListsStockAndCreatesAVariantWithTheNextCodeItsFeaturesAndBarcodesRefusingDuplicates()
        {
            Assert.Equal(new[] { "SAV0009=7", "Malzeme Özellik Bilgilerine sahip kayıt var!..", "Bu Barkod-lar kullanılıyor!..\r\n\r\nSA-0001",
                "SAV0010:KIRMIZI,M:ADET=SA-0002,KOLI=SA-0003", "2" }, Domain.Value.CreateVariant());
        }

        [Fact]
        public void FormVariansSavesAnItemsFirstVariantThenANewOne()
        {
            Assert.Equal(new[] { "V-001:KIRMIZI,M:ADET=SA-V-001", "V-002:MAVI,M:ADET=SA-V-002", "2" }, Domain.Value.FirstVariants());
        }

        /// <summary>
        /// After saving, the new name is both stored and listed. Once a sales line exists, btnSave
        /// is disabled.
        /// </summary>
        [Fact]
        public void FormVariansChangesAVariantOnlyWhileNoSalesLineUsesIt()
        {
            Assert.Equal(new[] { "Yeni ad|SAV0009:MAVI,S:ADET=SA-0001", "Yeni ad", "False" }, Domain.Value.ChangeVariant());
        }

        [Fact]
        public void ProductSearchPopupFiltersByCodeOrNameAndReturnsTheChosenProduct()
        {
            var products = new List<ProductFromGrid> { new ProductFromGrid { ITEMCODE = "T-100", ITEMNAME = "Tişört" },
                new ProductFromGrid { ITEMCODE = "K-200", ITEMNAME = "Kazak" }, new ProductFromGrid { ITEMCODE = "K-210", ITEMNAME = "Kaban" } };
            using (var form = new Form())
            {
                form.Show();
                // Both search modes must show the same two rows. "ka" matches Kazak and Kaban by
                // name, and "k-2" matches by code regardless of case.
                foreach (bool byCode in new[] { false, true })
                    using (var popup = new ProductSearchPopup(products, byCode))
                    {
                        ProductFromGrid chosen = null;
                        popup.ProductSelected += p => chosen = p;
                        popup.Show(form, new System.Drawing.Point(0, 0), byCode ? "k-2" : "ka");
                        // Private fields read by name. Renaming them breaks this only at run time.
                        var box = (TextBox)typeof(ProductSearchPopup).GetField("_txtSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
                        var grid = (DataGridView)typeof(ProductSearchPopup).GetField("_dgvProducts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
                        Assert.Equal(new[] { "K-200", "K-210" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ITEMCODE"].Value));
                        box.Text = byCode ? "k-21" : "kab";
                        // Return picks the one row left and closes the popup.
                        Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
                        Assert.Equal("K-210", chosen?.ITEMCODE);
                        Assert.False(popup.IsOpen);
                    }
            }
        }

        // Calls a control's protected On... method, as the control does on the user's action.
        static void Raise(object target, string method, EventArgs e)
        {
            Type type = target.GetType();
            MethodInfo m = null;
            // DeclaredOnly finds only methods of that exact type, so the loop climbs the base
            // types. An unknown name climbs past object and throws NullReferenceException.
            while (m == null) { m = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly); type = type.BaseType; }
            m.Invoke(target, new object[] { e });
        }

        /// <summary>
        /// One domain and one Worker serve all tests of the class. xUnit runs a class's tests one
        /// after another, so the Worker's fields are never used by two tests at once.
        /// </summary>
        static readonly Lazy<Worker> Domain = new Lazy<Worker>(() => TeldeBexDomain.Create<Worker>("ScreensA"));

        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Set by Seed at the start of each Run.
            /// </summary>
            int item, variant;
            readonly List<string> messages = new List<string>();
            Type dialogType;
            Action<Form> dialogAct;

            public Worker()
            {
                // Every screen in this domain runs in SERVER work type.
                FormMain.globalParameters.WorkType = workType.SERVER;
            }

            /// <summary>
            /// Searches nested controls. Single throws when the name is missing or appears twice.
            /// </summary>
            static T Get<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

            // Runs act on the next dialog of type T once it is open (a modal dialog runs its own message loop).
            void OnDialog<T>(Action<T> act) where T : Form => (dialogType, dialogAct) = (typeof(T), f => act((T)f));

            // Seeds, runs the job with a timer that reads and closes the message boxes and hands the awaited dialog on, cleans up.
            string[] Run(Func<string[]> job)
            {
                Seed();
                // A Windows Forms timer ticks on the UI thread, inside the message loops of modal
                // dialogs and message boxes too.
                var timer = new Timer { Interval = 20 };
                timer.Tick += (o, e) =>
                {
                    // Copied first, because closing a form changes OpenForms while it is being
                    // enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm") // Mono's message box
                        {
                            // Messages are collected in the order the boxes appear. Tests compare
                            // them with the expected texts.
                            messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.Close();
                        }
                        else if (dialogType != null && dialogType.IsInstanceOfType(f))
                        {
                            // Copied before clearing, since a later OnDialog may replace dialogAct
                            // before the queued call runs.
                            Action<Form> act = dialogAct;
                            dialogType = null;
                            // outside the tick: Mono does not tick a timer again while its handler runs
                            f.BeginInvoke((Action)(() => act(f)));
                        }
                };
                timer.Start();
                // The timer is disposed before Clean, so no tick works on half-deleted data.
                // messages is emptied for the next test.
                try { return job(); }
                finally { timer.Dispose(); messages.Clear(); Clean(); }
            }

            // Picks the row shown as name in the FormMultiGridSelect that the "..." button of the row opens.
            void Pick(DataGridView grid, int row, string column, string name)
            {
                // Registered before the click, because the click returns only after the modal
                // picker has closed.
                OnDialog<FormMultiGridSelect>(d =>
                {
                    DataGridView list = d.Controls.OfType<DataGridView>().Single();
                    // Single throws if the name is missing from the list or appears twice.
                    list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == name).Cells["Name"];
                    AllControls(d).OfType<Button>().First(b => b.Text == "SEÇ").PerformClick();
                });
                DataGridViewCell cell = grid.Rows[row].Cells[column];
                grid.CurrentCell = cell;
                grid.BeginEdit(true);
                System.Drawing.Rectangle bounds = grid.GetCellDisplayRectangle(cell.ColumnIndex, row, false);
                // Clicks 12 px in from the cell's right edge, halfway down, where the "..." button
                // sits. The cell arguments are relative to the cell and the mouse ones to the
                // grid: in a cell 100 wide starting at x 50, 88 and 138.
                Raise(cell, "OnMouseClick", new DataGridViewCellMouseEventArgs(cell.ColumnIndex, row, bounds.Width - 12, bounds.Height / 2,
                    new MouseEventArgs(MouseButtons.Left, 1, bounds.Right - 12, bounds.Top + bounds.Height / 2, 0)));
            }

            static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

            static void Click(DataGridView grid, int row)
            {
                // The current cell moves before CellClick, as it does on a real click.
                grid.CurrentCell = grid.Rows[row].Cells[0];
                Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, row));
            }

            // An item with two units, features SA-RENK (KIRMIZI, MAVI) and SA-BEDEN (S, M), and variant SAV0009
            // (KIRMIZI, S) with barcode SA-0001 and 7 on hand.
            void Seed()
            {
                // Cleans first, so rows left by a failed run cannot duplicate codes that tests
                // look up with Single.
                Clean();
                using (var db = new DBEntities())
                {
                    var adet = db.Unitsetl.Add(new Unitsetl { UNITSETREF = 9900, CODE = "ADET", LINENR = 1, CONVFACT1 = 1, CONVFACT2 = 1 });
                    var koli = db.Unitsetl.Add(new Unitsetl { UNITSETREF = 9900, CODE = "KOLI", LINENR = 2, CONVFACT1 = 12, CONVFACT2 = 1 });
                    var items = db.Items.Add(new Items { CODE = "SA-ITEM", CARDTYPE = 1, UNITSETREF = 9900 });
                    var r = db.Charcode.Add(new Charcode { CODE = "SA-RENK", NAME = "Renk" });
                    var b = db.Charcode.Add(new Charcode { CODE = "SA-BEDEN", NAME = "Beden" });
                    // Saved here so r and b have their LOGICALREFs before the values refer to
                    // them. The later SaveChanges calls do the same for v9 and unit.
                    db.SaveChanges();
                    // i 0 and 1 go to SA-RENK as KIRMIZI 1 and MAVI 2. i 2 and 3 go to SA-BEDEN as
                    // S 1 and M 2. ToList makes the Adds run now.
                    var values = new[] { "KIRMIZI", "MAVI", "S", "M" }.Select((v, i) => db.Charval.Add(new Charval { CHARCODEREF = i < 2 ? r.LOGICALREF : b.LOGICALREF, CODE = v, VALNO = (short)(i % 2 + 1) })).ToList();
                    db.Charasgn.Add(new Charasgn { ITEMREF = items.LOGICALREF, CHARCODEREF = r.LOGICALREF, LINENR = 1 });
                    db.Charasgn.Add(new Charasgn { ITEMREF = items.LOGICALREF, CHARCODEREF = b.LOGICALREF, LINENR = 2 });
                    var v9 = db.Variant.Add(new Variant { ITEMREF = items.LOGICALREF, UNITSETREF = 9900, CODE = "SAV0009", NAME = "Kırmızı S" });
                    db.SaveChanges();
                    db.Vrntcharasgn.Add(new Vrntcharasgn { ITEMREF = items.LOGICALREF, VARIANTREF = v9.LOGICALREF, CHARCODEREF = r.LOGICALREF, CHARVALREF = values[0].LOGICALREF, LINENR = 1 });
                    db.Vrntcharasgn.Add(new Vrntcharasgn { ITEMREF = items.LOGICALREF, VARIANTREF = v9.LOGICALREF, CHARCODEREF = b.LOGICALREF, CHARVALREF = values[2].LOGICALREF, LINENR = 2 });
                    var unit = db.Itmunita.Add(new Itmunita { ITEMREF = items.LOGICALREF, VARIANTREF = v9.LOGICALREF, LINENR = 1, UNITLINEREF = adet.LOGICALREF, CONVFACT1 = 1, CONVFACT2 = 1 });
                    db.Itmunita.Add(new Itmunita { ITEMREF = items.LOGICALREF, VARIANTREF = v9.LOGICALREF, LINENR = 2, UNITLINEREF = koli.LOGICALREF, CONVFACT1 = 12, CONVFACT2 = 1 });
                    db.SaveChanges();
                    db.UnitBarcode.Add(new UnitBarcode { ITEMREF = items.LOGICALREF, VARIANTREF = v9.LOGICALREF, UNITLINEREF = adet.LOGICALREF, ITMUNITAREF = unit.LOGICALREF, LINENR = 1, BARCODE = "SA-0001" });
                    db.SaveChanges();
                    // STINVTOT is written with parameterised SQL. ONHAND 7 is what the variant
                    // list shows as SAV0009=7.
                    db.Database.ExecuteSqlCommand("INSERT INTO LG_001_01_STINVTOT (STOCKREF, VARIANTREF, INVENNO, ONHAND, TEMPOUT, TEMPIN, RESERVED) VALUES (@p0, @p1, -1, 7, 0, 0, 0)", items.LOGICALREF, v9.LOGICALREF);
                    (item, variant) = (items.LOGICALREF, v9.LOGICALREF);
                }
            }

            // Removes what the tests add (the data tests read every table).
            static void Clean()
            {
                using (var db = new DBEntities())
                {
                    // "IN (0" keeps the SQL valid with no SA-ITEM, giving "IN (0)". Items 5 and 6
                    // give "IN (0,5,6)".
                    int[] items = db.Items.Where(x => x.CODE == "SA-ITEM").Select(x => x.LOGICALREF).ToArray();
                    foreach (string table in new[] { "VARIANT", "VRNTCHARASGN", "ITMUNITA", "UNITBARCODE", "CHARASGN" })
                        db.Database.ExecuteSqlCommand("DELETE FROM LG_001_" + table + " WHERE ITEMREF IN (0" + string.Concat(items.Select(i => "," + i)) + ")");
                    foreach (string table in new[] { "01_STINVTOT", "01_STLINE" })
                        db.Database.ExecuteSqlCommand("DELETE FROM LG_001_" + table + " WHERE STOCKREF IN (0" + string.Concat(items.Select(i => "," + i)) + ")");
                    // Values are deleted before their codes, because they are found through them.
                    db.Database.ExecuteSqlCommand("DELETE FROM LG_001_CHARVAL WHERE CHARCODEREF IN (SELECT LOGICALREF FROM LG_001_CHARCODE WHERE CODE LIKE 'SA-%')");
                    db.Database.ExecuteSqlCommand("DELETE FROM LG_001_CHARCODE WHERE CODE LIKE 'SA-%'");
                    db.Database.ExecuteSqlCommand("DELETE FROM LG_001_UNITSETL WHERE UNITSETREF = 9900");
                    // Items last, since the deletes above find their rows through the items'
                    // LOGICALREFs.
                    db.Database.ExecuteSqlCommand("DELETE FROM LG_001_ITEMS WHERE CODE = 'SA-ITEM'");
                }
            }

            // The list shows the features; a row picked shows its code and name; "Özellik Seç" adds a row that the picker fills.
            public string[] Charset()
            {
                return Run(() =>
                {
                    using (var form = new FormCharset())
                    {
                        form.Show();
                        // Lets pending messages run before the grids are read.
                        Application.DoEvents();
                        DataGridView list = Get<DataGridView>(form, "dgvCharset"), rows = Get<DataGridView>(form, "dgvMalzemeOzellikleri");
                        int at = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["CODE"].Value == "SA-RENK").Index;
                        Click(list, at);
                        var shown = new[] { Get<TextBox>(form, "tbCode").Text, Get<TextBox>(form, "tbName").Text };
                        rows.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Özellik Seç").PerformClick();
                        // The row the menu item added is taken to be the last one.
                        int added = rows.Rows.Count - 1;
                        Pick(rows, added, "CODE", "SA-BEDEN");
                        Application.DoEvents();
                        return shown.Concat(new[] { (string)rows.Rows[added].Cells["CODE"].Value, (string)rows.Rows[added].Cells["NAME"].Value,
                            rows.Rows[added].Cells["CODE"].FormattedValue.ToString() }).ToArray();
                    }
                });
            }

            /// <summary>
            /// "CODE:VALUE=VALNO,..." in VALNO order, e.g. "SA-KUMAS:PAMUK=1,KETEN=2".
            /// </summary>
            static string Stored(string code)
            {
                using (var db = new DBEntities())
                {
                    int id = db.Charcode.Single(x => x.CODE == code).LOGICALREF;
                    return code + ":" + string.Join(",", db.Charval.Where(x => x.CHARCODEREF == id).OrderBy(x => x.VALNO).ToList().Select(x => x.CODE + "=" + x.VALNO));
                }
            }

            // New (through FormCharset's Yeni): a code in use is refused, then SA-KUMAS is saved with two values typed in
            // rows 1 and 3; Değiştir on it: the second value is cleared and a new one typed in row 3 keeps that row's slot.
            public string[] MaterialProperties()
            {
                return Run(() =>
                {
                    string created;
                    using (var form = new FormCharset())
                    {
                        form.Show();
                        Application.DoEvents();
                        // Both saves happen in one opening of the dialog. SA-RENK is refused with
                        // a message, then the same entries are saved under SA-KUMAS. Row 2 is left
                        // empty.
                        OnDialog<FormMaterialProperties>(d =>
                        {
                            Get<TextBox>(d, "tbCode").Text = "SA-RENK";
                            Get<TextBox>(d, "tbName").Text = "Kumaş";
                            DataGridView values = Get<DataGridView>(d, "dgvMalzemeOzellikleri");
                            values.Rows[0].Cells["CODE"].Value = "PAMUK";
                            values.Rows[2].Cells["CODE"].Value = "KETEN";
                            Get<Button>(d, "btnSave").PerformClick();
                            Get<TextBox>(d, "tbCode").Text = "SA-KUMAS";
                            Get<Button>(d, "btnSave").PerformClick();
                        });
                        Get<Button>(form, "btnNew").PerformClick();
                        // Read after btnNew returns, which is after the dialog has closed.
                        created = Stored("SA-KUMAS");
                    }
                    using (var form = new FormCharset())
                    {
                        form.Show();
                        Application.DoEvents();
                        DataGridView list = Get<DataGridView>(form, "dgvCharset");
                        Click(list, list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["CODE"].Value == "SA-KUMAS").Index);
                        OnDialog<FormMaterialProperties>(d =>
                        {
                            DataGridView values = Get<DataGridView>(d, "dgvMalzemeOzellikleri");
                            // Clearing the second row drops KETEN. IPEK, typed in the third row,
                            // is stored with VALNO 3.
                            values.Rows[1].Cells["CODE"].Value = "";
                            values.Rows[2].Cells["CODE"].Value = "IPEK";
                            Get<Button>(d, "btnSave").PerformClick();
                        });
                        Get<Button>(form, "btnChange").PerformClick();
                        return messages.Concat(new[] { created, Stored("SA-KUMAS") }).ToArray();
                    }
                });
            }

            /// <summary>
            /// "CODE:values in LINENR order:unit=barcode in unit order", e.g.
            /// "SAV0010:KIRMIZI,M:ADET=SA-0002,KOLI=SA-0003". ToList ends each query, and the name
            /// lookups run afterwards as queries of their own.
            /// </summary>
            string Variant(string code)
            {
                using (var db = new DBEntities())
                {
                    Variant v = db.Variant.Single(x => x.CODE == code);
                    var values = db.Vrntcharasgn.Where(x => x.VARIANTREF == v.LOGICALREF).OrderBy(x => x.LINENR).Select(x => x.CHARVALREF).ToList()
                        .Select(c => db.Charval.Single(x => x.LOGICALREF == c).CODE);
                    var barcodes = db.UnitBarcode.Where(x => x.VARIANTREF == v.LOGICALREF).OrderBy(x => x.UNITLINEREF).ToList()
                        .Select(x => db.Unitsetl.Single(u => u.LOGICALREF == x.UNITLINEREF).CODE + "=" + x.BARCODE);
                    return v.CODE + ":" + string.Join(",", values) + ":" + string.Join(",", barcodes);
                }
            }

            void Barcode(FormVarians form, int unit, string barcode)
            {
                ListBox units = Get<ListBox>(form, "lbUnits");
                // Index 0 is ADET and 1 is KOLI, as the expected results show. Raising OnClick
                // shows that unit's barcodes.
                units.SelectedIndex = unit;
                Raise(units, "OnClick", EventArgs.Empty);
                DataGridView grid = Get<DataGridView>(form, "dgvBarcode");
                grid.CurrentCell = grid.Rows[0].Cells["Barcode"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = barcode;
                // EndEdit commits the typed text to the cell.
                grid.EndEdit();
            }

            // Yeni: features KIRMIZI and S (the set of SAV0009) are refused, then M with barcode SA-0001 (SAV0009's) is
            // refused, then SA-0002 and, for KOLI, SA-0003 save SAV0010, the code the button in the code box gives.
            public string[] CreateVariant()
            {
                return Run(() =>
                {
                    using (var form = new FormVarians(item))
                    {
                        form.Show();
                        Application.DoEvents();
                        DataGridView list = Get<DataGridView>(form, "dgvVariant"), features = Get<DataGridView>(form, "dgvMalzemeOzellikleri");
                        string listed = list.Rows[0].Cells["CODE"].Value + "=" + list.Rows[0].Cells["ONHAND"].Value;
                        Get<Button>(form, "btnNew").PerformClick();
                        Pick(features, 0, "OZELLIKCODE", "KIRMIZI");
                        Pick(features, 1, "OZELLIKCODE", "S");
                        TextBox code = Get<TextBox>(form, "tbCode");
                        // The button inside the code box fills in the next code, SAV0010 after
                        // SAV0009.
                        code.Controls.OfType<Button>().Single().PerformClick();
                        Get<TextBox>(form, "tbName").Text = "Kırmızı M";
                        // Refused, because KIRMIZI and S is SAV0009's feature set.
                        Get<Button>(form, "btnSave").PerformClick();
                        Application.DoEvents();
                        Pick(features, 1, "OZELLIKCODE", "M");
                        Barcode(form, 0, "SA-0001");
                        // Refused, because SA-0001 already belongs to SAV0009.
                        Get<Button>(form, "btnSave").PerformClick();
                        Application.DoEvents();
                        Barcode(form, 0, "SA-0002");
                        Barcode(form, 1, "SA-0003");
                        Get<Button>(form, "btnSave").PerformClick();
                        Application.DoEvents();
                        // The list holds SAV0009 and the new SAV0010, so 2.
                        return new[] { listed }.Concat(messages).Concat(new[] { Variant(code.Text), list.Rows.Count.ToString() }).ToArray();
                    }
                });
            }

            // On the item without its variant: V-001 saved, then Yeni and V-002 with its own barcode.
            public string[] FirstVariants()
            {
                return Run(() =>
                {
                    // Only the VARIANT row goes. The variant's features, units and barcodes stay
                    // in their tables.
                    using (var db = new DBEntities())
                        db.Database.ExecuteSqlCommand("DELETE FROM LG_001_VARIANT WHERE LOGICALREF = @p0", variant);
                    using (var form = new FormVarians(item))
                    {
                        form.Show();
                        Application.DoEvents();
                        DataGridView list = Get<DataGridView>(form, "dgvVariant"), features = Get<DataGridView>(form, "dgvMalzemeOzellikleri");
                        foreach (var (code, colour) in new[] { ("V-001", "KIRMIZI"), ("V-002", "MAVI") })
                        {
                            Get<Button>(form, "btnNew").PerformClick();
                            Pick(features, 0, "OZELLIKCODE", colour);
                            Pick(features, 1, "OZELLIKCODE", "M");
                            Get<TextBox>(form, "tbCode").Text = code;
                            Get<TextBox>(form, "tbName").Text = colour;
                            Barcode(form, 0, "SA-" + code);
                            Get<Button>(form, "btnSave").PerformClick();
                            Application.DoEvents();
                        }
                        // No messages are expected. Each variant carries its own barcode, SA-V-001
                        // and SA-V-002.
                        return messages.Concat(new[] { Variant("V-001"), Variant("V-002"), list.Rows.Count.ToString() }).ToArray();
                    }
                });
            }

            // Değiştir on SAV0009: name and colour changed and saved; once a sales line uses it, Değiştir leaves saving off.
            public string[] ChangeVariant()
            {
                return Run(() =>
                {
                    using (var form = new FormVarians(item))
                    {
                        form.Show();
                        Application.DoEvents();
                        DataGridView list = Get<DataGridView>(form, "dgvVariant"), features = Get<DataGridView>(form, "dgvMalzemeOzellikleri");
                        Click(list, 0);
                        Get<Button>(form, "btnChange").PerformClick();
                        Get<TextBox>(form, "tbName").Text = "Yeni ad";
                        Pick(features, 0, "OZELLIKCODE", "MAVI");
                        Get<Button>(form, "btnSave").PerformClick();
                        // Read before any sales line exists. listed is the name the list shows
                        // after saving.
                        string changed = Variant("SAV0009"), listed = (string)list.Rows[0].Cells["NAME"].Value;
                        using (var db = new DBEntities())
                        {
                            changed = db.Variant.Single(x => x.LOGICALREF == variant).NAME + "|" + changed;
                            // A sales line, TRCODE 8, on the variant. Clean removes it through
                            // STOCKREF.
                            db.Stline.Add(new Stline { STOCKREF = item, VARIANTREF = variant, TRCODE = 8, LINETYPE = 0 });
                            db.SaveChanges();
                        }
                        // Clicking again reloads the variant, now in use. btnSave is expected to
                        // stay disabled.
                        Click(list, 0);
                        Get<Button>(form, "btnChange").PerformClick();
                        return new[] { changed, listed, Get<Button>(form, "btnSave").Enabled.ToString() };
                    }
                });
            }
        }
    }
}
