/*
 * Exports item records to a semicolon-separated PLU text file and an empty .RDY marker file, then
 * resets RECSTATUS on the database rows. The Load handler sets the defaults: today's date range,
 * the "changed and new" filter and a one-column message list. The button handler does all the work
 * inside Task.Run. Every control update from that worker goes through Invoke, mostly via the two
 * message overloads. The flow is: query items by the chosen filter, add price, barcodes, weighted
 * flag and department to each, write the lines, update RECSTATUS, then list the items that have no
 * department.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Data.Entity;
using System.Drawing.Imaging;

namespace TeldeBex
{
    public partial class FormGeniusExport : Form
    {
        /// <summary>
        /// Creates the designer controls first, then passes the form to Utility.reSize with the
        /// font sizes and face shown.
        /// </summary>
        public FormGeniusExport()
        {
            InitializeComponent();
            Utility.reSize(this, 10F, 8.25F, "Microsoft Sans Serif", System.Drawing.FontStyle.Regular);
        }

        private void FormGeniusExport_Load(object sender, EventArgs e)
        {
            // The default range covers the current day, from midnight to 23:59 with zero seconds.
            dtBegin.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dtEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 0);

            // Set here because the designer leaves CustomFormat empty; the pattern shows hours and
            // minutes, so the range can be narrowed to the minute.
            dtBegin.Format = DateTimePickerFormat.Custom;
            dtEnd.Format = DateTimePickerFormat.Custom;
            dtBegin.CustomFormat = "dd/MM/yyyy HH:mm";
            dtEnd.CustomFormat = "dd/MM/yyyy HH:mm";

            // Makes "changed and new" the default filter, so the other two radio buttons start
            // unchecked.
            rbChangeOrNew.Checked = true;

            // The label is drawn over the progress bar; this setup is repeated on each export run.
            labelStatus.BackColor = Color.Transparent;
            labelStatus.BringToFront();
            labelStatus.Text = "";

            listView1.Font = new Font("Consolas", 10);
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.Columns.Add("Mesaj", 500);
            // DoubleBuffered is a protected Control property, so it is set through reflection to
            // smooth repainting while many rows are appended.
            typeof(ListView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, listView1, new object[] { true });
        }

        private void message(string text)
        {
            // Uses light blue as the default row colour.
            this.message(text, Color.LightBlue);
        }

        private void message(string text, Color backColor)
        {
            // Called from the export worker, so Invoke runs the update on the UI thread and blocks
            // the caller until the row is added.
            Invoke(new Action(() =>
            {
                listView1.BeginUpdate();
                try
                {
                    ListViewItem item1 = new ListViewItem(text);
                    item1.BackColor = backColor;
                    item1.ForeColor = Color.Black;
                    listView1.Items.Add(item1);
                }
                finally
                {
                    listView1.EndUpdate();
                }
                // Scrolls to the row just added; this runs after EndUpdate, once the list has been
                // updated.
                listView1.EnsureVisible(listView1.Items.Count - 1);
            }));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        /// <summary>
        /// The button stays disabled for the whole run and is re-enabled in finally, so a second
        /// export cannot start while one runs. An exception inside Task.Run comes back through the
        /// await and is shown in a message box.
        /// </summary>
        private async void btnApply_Click(object sender, EventArgs e)
        {
            btnApply.Enabled = false;

            try
            {
            await Task.Run(() =>
            {
                Invoke(new Action(() =>
                {
                    listView1.Items.Clear();

                    labelStatus.Text = "";
                    labelStatus.ForeColor = Color.Black;
                    labelStatus.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    // Making the label a child of the progress bar makes its position relative to
                    // the bar. For a 447-pixel bar and a 39-pixel label, Left = (447 - 39) / 2 =
                    // 204.
                    labelStatus.Parent = progressBar1;
                    labelStatus.BackColor = Color.Transparent;
                    labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    labelStatus.Left = (progressBar1.Width - labelStatus.Width) / 2;
                    labelStatus.Top = (progressBar1.Height - labelStatus.Height) / 2;
                }));

                message("Kayıtlar seçiliyor...", Color.LightGray);

                short priority = FormMain.globalParameters.Priority;
                // A division of -1 is kept as "-1"; any other value is padded to four digits, so 7
                // becomes "0007" and 123 becomes "0123".
                string bip = FormMain.userInfo.UserDivnr == -1 ? FormMain.userInfo.UserDivnr.ToString() : FormMain.userInfo.UserDivnr.ToString().PadLeft(4, '0');
                // An empty flag list becomes null, which skips the weighted-barcode check below.
                string weightedProductFlags = !string.IsNullOrEmpty(FormMain.globalParameters.WeightedProductFlags) ? FormMain.globalParameters.WeightedProductFlags : null;

                // Starts from a match-all predicate, so with "Tümü" selected no condition is added
                // and every item is selected.
                var predicateOuter = PredicateBuilder.True<Items>();

                if (rbPriceChangeList.Checked)
                {
                    // An item matches if its modified date or its created date falls within the
                    // inclusive picker range.
                    predicateOuter = predicateOuter.And(c => (c.CAPIBLOCK_MODIFIEDDATE >= dtBegin.Value && c.CAPIBLOCK_MODIFIEDDATE <= dtEnd.Value) || (c.CAPIBLOCK_CREADEDDATE >= dtBegin.Value && c.CAPIBLOCK_CREADEDDATE <= dtEnd.Value));
                }
                else if (rbChangeOrNew.Checked)
                {
                    // Selects rows whose RECSTATUS is 1 or 2; rows with 0 or null are excluded.
                    predicateOuter = predicateOuter.And(c => new short?[] { 1, 2 }.Contains(c.RECSTATUS));
                }

                List<ProductModel> products = new List<ProductModel>();
                int totalCount = 0;
                int current = 0;

                using (DBEntities db = new DBEntities())
                {
                    // Projects only four columns and loads the whole result before the loop
                    // begins.
                    var dataset = db.Items.AsNoTracking().Where(predicateOuter).Select(s => new
                    {
                        s.LOGICALREF,
                        s.CODE,
                        s.NAME,
                        s.VAT
                    }).ToList();

                    totalCount = dataset.Count();

                    Invoke(new Action(() =>
                    {
                        // If nothing matched, totalCount is zero and the loop never runs, so the
                        // percentage division below never divides by zero.
                        progressBar1.Maximum = totalCount;
                    }));

                    foreach (var r in dataset)
                    {
                        // current is incremented before the blocking Invoke, so the lambda reads
                        // this item's count. With 3 of 8 done, 300 / 8 gives "%37" by integer
                        // division.
                        current++;
                        Invoke(new Action(() =>
                        {
                            progressBar1.Value = current;
                            labelStatus.Text = string.Format("%{0}", current * 100 / totalCount);
                            labelStatus.Left = (progressBar1.Width - labelStatus.Width) / 2;
                        }));

                        int itemref = r.LOGICALREF;

                        // Gets the open main form by name and asks it for this item's price. Each
                        // item costs one price call and one barcode query.
                        var priceinfo = ((FormMain)Application.OpenForms["FormMain"]).PriceSelectSingle(itemref, (short)FormMain.labelFunctions.GeniusPriceExport, priority, bip);

                        List<BarcodeModel> _barcodes = new List<BarcodeModel>();

                        byte weighted = 0;
                        // Barcodes that equal "" are left out. The first barcode of at least 7
                        // characters whose first two characters appear in the flag list marks the
                        // item as weighted. For example, with flags "27;28", the barcode "2712345"
                        // sets weighted to 1 and later barcodes are not checked. Every barcode is
                        // kept, whatever its prefix.
                        var barcodes = db.UnitBarcode.AsNoTracking().Where(x => x.ITEMREF == itemref && x.BARCODE != "").ToList();
                        foreach (var y in barcodes)
                        {
                            if (y.BARCODE.Length >= 7 && weighted == 0)
                            {
                                if (weightedProductFlags != null && weightedProductFlags.Split(';').Contains(y.BARCODE.Substring(0, 2).ToString()))
                                    weighted = 1;
                            }
                            _barcodes.Add(new BarcodeModel { BARCODE = y.BARCODE });
                        }

                        ProductModel product = new ProductModel();
                        product.LOGICALREF = r.LOGICALREF;
                        product.CODE = r.CODE;
                        product.NAME = r.NAME;
                        product.WEIGHT = weighted;

                        // A missing price record or a zero price gives 0, and such products are
                        // left out of the file.
                        product.PRICE = priceinfo != null && priceinfo.PRICE != 0 ? priceinfo.PRICE : 0.00;
                        product.BARCODE = _barcodes;
                        // The department is looked up from the VAT rate cast to int. A result of
                        // -1 leaves the product out of the file and lists it at the end.
                        product.DEPTNR = FormMain.globalParameters.getGeniusDeptNr((int)r.VAT);
                        product.VAT = (double)r.VAT;
                        products.Add(product);
                    }
                    dataset = null;
                }


                message(string.Format("Toplam malzeme sayısı -> {0}", totalCount), Color.AntiqueWhite);

                // The file is written only when some items matched; the database update further
                // down runs either way.
                if (totalCount != 0)
                {
                    message("Dosyaya yazılıyor...", Color.LightGray);
                    // The file name is PLU_ followed by the current date and time as
                    // yyyyMMdd_HHmmss, with the extension .TXT, placed under the configured
                    // folder.
                    string pathfile = FormMain.globalParameters.getGeniusPath + @"\" + string.Format("PLU_{0:yyyyMMdd_HHmmss}", DateTime.Now) + ".TXT";

                    // Opens the file in append mode with Windows code page 1254. The using block
                    // closes it before the marker file is created.
                    using (TextWriter tw = new StreamWriter(pathfile, true, Encoding.GetEncoding(1254)))
                    {
                        // Each product with a nonzero price and a department writes one type-1
                        // line, one type-2 line, one type-3 line per barcode and one type-4 line,
                        // in that order.
                        foreach (var data in products.Where(x => x.PRICE != 0.00 && x.DEPTNR != -1).ToList())
                        {
                            // The eighth field is 1000 for a weighted item and 1 otherwise. The
                            // department and the weight flag come near the end, and the line ends
                            // with a semicolon.
                            tw.WriteLine(new StringBuilder()
                                 .Append(1).Append(';') // TIP
                                .Append(data.CODE).Append(';') // PLUCODE
                                .Append(data.NAME).Append(';') // PLUNAME
                                .Append(0).Append(';') // ADDITIONAL TEXT
                                .Append(data.NAME).Append(';') // RECEIPT
                                .Append(data.NAME).Append(';') // FULL-NAME
                                .Append(data.NAME).Append(';')
                                .Append(data.WEIGHT == 1 ? (int)1000 : 1).Append(';')
                                .Append(1).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)data.DEPTNR).Append(';')
                                .Append((int)data.WEIGHT).Append(';')
                                .Append((int)0).Append(';')
                                .ToString());

                            tw.WriteLine(new StringBuilder()
                                .Append(2).Append(';')
                                .Append(0).Append(';')
                                .Append(data.CODE).Append(';')
                                .Append(string.Empty).Append(';') // FULLNAME
                                .Append(string.Empty).Append(';') // SHORTNAME
                                .Append(string.Empty).Append(';') // TEXT
                                .Append(0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)2).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)0).Append(';')
                                .Append((int)1).Append(';')
                                .Append((int)0).ToString());

                            data.BARCODE.ForEach(barcode =>
                            {
                                // Barcodes longer than 7 characters are cut to their first 7, so
                                // "2712345678901" becomes "2712345". The fourth field is 0 for
                                // weighted items and 1 otherwise.
                                tw.WriteLine(new StringBuilder()
                               .Append(3).Append(';')
                               .Append(barcode.BARCODE.Length > 7 ? barcode.BARCODE.Substring(0, 7) : barcode.BARCODE).Append(';')
                               .Append(barcode.BARCODE.Length > 7 ? barcode.BARCODE.Substring(0, 7) : barcode.BARCODE).Append(';')
                               .Append(data.WEIGHT == 1 ? (int)0 : (int)1).Append(';')
                               .Append(1).Append(';')
                               .Append(1).Append(';')
                               .Append(6).Append(';')
                               .Append((int)1).Append(';')
                               .Append(string.Empty).Append(';') // FULLNAME 2
                               .Append(string.Empty).Append(';') // SHORTNAME 2
                               .Append(string.Empty).Append(';') // TEXT 2
                               .Append(string.Empty).Append(';') // TEXT 3
                               .Append(string.Empty).Append(';') // TEXT 4
                               .Append(string.Empty).Append(';') // TEXT 5
                               .ToString());
                            });

                            // The invariant culture makes the decimal separator a dot whatever the
                            // machine culture, so 12.5 is written as "12.5" and never as "12,5".
                            tw.WriteLine(new StringBuilder()
                                .Append(4).Append(';') // TIP
                                .Append((int)0).Append(';')
                                .Append(data.CODE).Append(';') // PLU
                                .Append((int)1).Append(';') // BIRIM
                                .Append(data.PRICE.ToString(CultureInfo.InvariantCulture)).Append(';')
                                .Append(data.PRICE.ToString(CultureInfo.InvariantCulture)).Append(';')
                                .Append((int)0).Append(';')
                                .ToString());
                        }
                    }

                    // The marker is created only after the writer has closed, so it appears after
                    // the text file is complete. File.Create's stream is disposed at once, which
                    // leaves an empty file.
                    string rdy = pathfile.Replace(".TXT", ".RDY");

                    if (!File.Exists(rdy))
                        File.Create(rdy).Dispose();

                    message("Kayıtlar dosyaya yazıldı...", Color.LightGray);
                }

                message("Veritabanı güncelleniyor...", Color.LightGray);

                // "Tümü" resets RECSTATUS on every row. The other filters send one parameterised
                // UPDATE per selected product, which also includes products left out of the file
                // for a zero price or a missing department.
                if (rbAllList.Checked)
                {
                    using (DBEntities db = new DBEntities())
                    {
                        db.Database.ExecuteSqlCommand("UPDATE ITEMS SET RECSTATUS=0 ");
                    }
                }
                else
                {
                    using (DBEntities db = new DBEntities())
                    {
                        foreach (var r in products)
                        {
                            db.Database.ExecuteSqlCommand("UPDATE ITEMS SET RECSTATUS = 0 WHERE LOGICALREF = @p0", r.LOGICALREF);
                        }
                    }
                }

                message("Dosya hazırlama tamamlandı...", Color.LightGreen);

                // Lists each product that has no department: the code padded to 24 characters, the
                // name cut and padded to 30, then the VAT rate.
                if (products.Where(x => x.DEPTNR == -1).Any())
                {
                    message("");
                    message("* * * Departman eşleşmesi olmayan kayıtlar * * *", Color.OrangeRed);
                    foreach (var data in products.Where(x => x.DEPTNR == -1).ToList())
                    {
                        message(data.CODE.ToString().PadRight(24) + " " + (data.NAME?.ToString() ?? "").Substring(0, Math.Min((data.NAME?.ToString() ?? "").Length, 30)).PadRight(30) + " " + string.Format("{0}", data.VAT), Color.DarkOrange);
                    }
                    message("* * * * * * * * * * * * * * * * * * * * * * * * * *", Color.OrangeRed);
                }

                // Empties the product list once the report is done.
                products.Clear();
            });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                btnApply.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the messages and re-centres the status label on the progress bar; it touches
        /// controls directly, so it must run on the UI thread.
        /// </summary>
        private void Reset()
        {
            listView1.Items.Clear();

            labelStatus.Text = "";
            labelStatus.ForeColor = Color.Black;
            labelStatus.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            labelStatus.Parent = progressBar1;
            labelStatus.BackColor = Color.Transparent;
            labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelStatus.Left = (progressBar1.Width - labelStatus.Width) / 2;
            labelStatus.Top = (progressBar1.Height - labelStatus.Height) / 2;

        }

        #region Class

        /// <summary>
        /// One exported item. WEIGHT is 0 or 1, PRICE is 0 when no price was found, and DEPTNR is
        /// -1 when no department matched the VAT rate.
        /// </summary>
        public class ProductModel
        {
            public int LOGICALREF { get; set; }
            public string CODE { get; set; }
            public string NAME { get; set; }
            public double PRICE { get; set; }
            public List<BarcodeModel> BARCODE { get; set; }
            public byte WEIGHT { get; set; }
            public int DEPTNR { get; set; }
            public double VAT { get; set; }
        }

        /// <summary>
        /// Wraps a single barcode string for a product.
        /// </summary>
        public class BarcodeModel
        {
            public string BARCODE { get; set; }
        }
        #endregion
    }
}
