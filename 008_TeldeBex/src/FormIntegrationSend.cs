/*
 * Lists stored invoices with trade codes 6, 7 and 8 in a date range that still have OKCFICHE 0,
 * and sends the checked ones to whichever integrator the configuration makes active. The Load
 * handler builds the grid columns, Listele fills the `head` table through loadData, and the grid
 * shows that table through column DataPropertyName matches. btnSend_Click collects the checked
 * rows, then processes them one by one on a thread-pool task. Each invoice becomes either a
 * dynamic CompleteSale payload for `PavoPay` or an InvoiceRequestModel for `_hizliApi`. On success
 * the invoice is saved with OKCFICHE 1, so it leaves later listings, and each row's STATUS cell is
 * written through UpdateRowStatus, which moves the write back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using TeldeBex.ApiServices;
using TeldeBex.Models;

namespace TeldeBex
{
    public partial class FormIntegrationSend : BaseForm
    {
        /// <summary>
        /// Built once in the constructor, then cleared and refilled by each loadData call. Its
        /// column names must match the DataPropertyName values in setGrid, and btnSend_Click reads
        /// LOGICALREF and CLIENTREF back out of the bound grid cells.
        /// </summary>
        DataTable head;
        /// <summary>
        /// Assigned only when the active integrator is HizliBilisim at construction time; otherwise
        /// it stays null.
        /// </summary>
        private HizliApiClient _hizliApi;
        public FormIntegrationSend()
        {
            // Runs before Utility.reSize so the resize call sees the controls created by the
            // designer code.
            InitializeComponent();
            Utility.reSize(this, 10, 8.25f, "Microsoft Sans Serif", FontStyle.Regular);
            head = new DataTable();
            // These seven names are the DataPropertyName values used in setGrid; renaming one here
            // without renaming it there leaves that grid column empty.
            head.Columns.Add("LOGICALREF", typeof(int));
            head.Columns.Add("DATE_", typeof(DateTime));
            head.Columns.Add("FICHENO", typeof(string));
            head.Columns.Add("DEFINITION_", typeof(string));
            head.Columns.Add("VIEWTYPE", typeof(string));
            head.Columns.Add("AMOUNT", typeof(double));
            head.Columns.Add("CLIENTREF", typeof(int));
            // A check box click only marks the cell dirty. Committing at once stores the new Sec
            // value right away, so btnSend_Click sees the tick even when the user presses send
            // without leaving the cell.
            dataGridView1.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dataGridView1.IsCurrentCellDirty)
                    dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            // Only the HizliBilisim configuration changes the window title and creates the API
            // client; any other integrator keeps the designer title.
            if (IntegratorParameters.GetConfig().ActiveIntegrator == Integrator.IntegratorType.HizliBilisim)
            {
                this.Text = "Hizlibilişim ile gönder";
                _hizliApi = new HizliApiClient();
            }
        }
        /// <summary>
        /// Rebuilds `head` from the database and binds it to the grid. The method contains no
        /// await, so all queries and row building run synchronously on the caller's thread.
        /// </summary>
        async Task loadData()
        {
            // Clearing first stops repeated Listele clicks from adding the same invoices again.
            head.Rows.Clear();
            var invoices = new List<Invoice>();
            using (var dbContext = new DBEntities())
            {
                // OKCFICHE 0 leaves out invoices that the send path has already marked as 1.
                // `.Date` strips the time of day from both pickers, and both bounds are inclusive.
                // Results are sorted by date.
                invoices = dbContext.Invoice.AsNoTracking()
                    .Where(x => x.OKCFICHE == 0 && new short[] { 6, 7, 8 }.Contains(x.TRCODE) && x.DATE_ >= dtDateBegin.Value.Date && x.DATE_ <= dtDateEnd.Value.Date)
                    .OrderBy(o => o.DATE_).ToList();
            }
            // Each invoice opens its own context to look up its customer, so one query runs per
            // listed row.
            foreach (var invoice in invoices)
            {
                // CLIENTREF is also stored in the row so the send path can fetch the full customer
                // record again.
                int clientref = (int)invoice.CLIENTREF;
                Clcard client = null;
                using (DBEntities dbContext = new DBEntities())
                {
                    client = dbContext.Clcard.Where(x => x.LOGICALREF == clientref).FirstOrDefault();
                }
                var newRow = head.NewRow();
                newRow["LOGICALREF"] = invoice.LOGICALREF;
                newRow["DATE_"] = invoice.DATE_;
                newRow["FICHENO"] = invoice.FICHENO;
                // A missing customer record gives an empty title instead of stopping the listing.
                newRow["DEFINITION_"] = client != null ? client.DEFINITION_ : "";
                // TRCODE 6 is shown as a purchase return invoice, 7 as a retail sales invoice, and
                // any other code, which here can only be 8, as a wholesale sales invoice.
                newRow["VIEWTYPE"] = invoice.TRCODE != 6 ? (invoice.TRCODE == 7 ? "Perakende Satış Faturası" : "Toptan Satış Faturası") : "Satınalma İade Faturası";
                newRow["AMOUNT"] = (double)invoice.NETTOTAL;
                newRow["CLIENTREF"] = (int)invoice.CLIENTREF;
                head.Rows.Add(newRow);
            }
            // With auto-generation off, only the columns built in setGrid appear; rebinding the
            // same refilled table keeps them.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = head;
        }

        /// <summary>
        /// Adds the fixed column set once, from the Load handler. The Sec check box and STATUS
        /// columns have no DataPropertyName, so their values live only in the grid and are not part
        /// of `head`.
        /// </summary>
        private void setGrid()
        {
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewCheckBoxColumn()
                {
                    // btnSend_Click looks this column up by the name "Sec" to find the rows the
                    // user ticked.
                    Name = "Sec",
                    HeaderText = "",
                    MinimumWidth = 5,
                    FillWeight = 5,
                    ReadOnly = false,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells
                },
                new DataGridViewTextBoxColumn {DataPropertyName = "LOGICALREF", Name = "LOGICALREF", Visible = false},
                new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "DATE_",
                    HeaderText = "Tarih",
                    Name = "DATE_",
                    ReadOnly = true,
                    MinimumWidth = 80,
                    FillWeight = 80,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                },
                new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "FICHENO",
                    HeaderText = "Fiş No",
                    Name = "FICHENO",
                    ReadOnly = true,
                    MinimumWidth = 100,
                    FillWeight = 100,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                },
                new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "DEFINITION_",
                    HeaderText = "Cari Ünvan",
                    Name = "DEFINITION_",
                    ReadOnly = true,
                    MinimumWidth = 200,
                    FillWeight = 200,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                },
                new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "VIEWTYPE",
                    HeaderText = "Fiş Türü",
                    Name = "VIEWTYPE",
                    ReadOnly = true,
                    MinimumWidth = 75,
                    FillWeight = 75,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                },
                new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "AMOUNT",
                    HeaderText = "Tutar",
                    Name = "AMOUNT",
                    ReadOnly = true,
                    MinimumWidth = 70,
                    FillWeight = 70,
                    DefaultCellStyle = new DataGridViewCellStyle() {Alignment = DataGridViewContentAlignment.MiddleRight, Format = "n"},
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                },
                new DataGridViewTextBoxColumn {DataPropertyName = "CLIENTREF", Name = "CLIENTREF", Visible = false},
                new DataGridViewTextBoxColumn
                {
                    HeaderText = "Sonuç",
                    Name = "STATUS",
                    ReadOnly = true,
                    MinimumWidth = 150,
                    FillWeight = 150,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                }
            });
            // Fill mode spreads the columns across the grid width in proportion to their
            // FillWeight values.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
        /// <summary>
        /// The designer turns off the control box, so this button is the form's own way to close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Returns a detached customer (AsNoTracking), or null when no row matches; the context is
        /// disposed before the caller uses the entity.
        /// </summary>
        private Clcard GetCustomer(int customerId)
        {
            using (var dbContext = new DBEntities())
            {
                return dbContext.Clcard.AsNoTracking().FirstOrDefault(x => x.LOGICALREF == customerId);
            }
        }
        /// <summary>
        /// The detached invoice returned here is later attached with state Modified in
        /// btnSend_Click to save the sent flags.
        /// </summary>
        private Invoice GetInvoice(int invoiceId)
        {
            using (var dbContext = new DBEntities())
            {
                return dbContext.Invoice.AsNoTracking().FirstOrDefault(x => x.LOGICALREF == invoiceId);
            }
        }
        /// <summary>
        /// Returns every line type in INVOICELNNO order. Callers filter by LINETYPE: 0 for product
        /// lines and 2 for discounts, where GLOBTRANS 0 marks a line discount and GLOBTRANS 1 a
        /// general discount.
        /// </summary>
        private List<Stline> GetLines(int invoiceId)
        {
            using (var dbContext = new DBEntities())
            {
                return dbContext.Stline.AsNoTracking().Where(x => x.INVOICEREF == invoiceId).OrderBy(o=>o.INVOICELNNO).ToList();
            }
        }
        /// <summary>
        /// Working copy of one product line for the Pavo payload; price and Total are overwritten
        /// in place for TRCODE 8 invoices.
        /// </summary>
        private class salesInfo {
            public int Logicalref;
            public int StockId;
            public short LineType;
            public string Name;
            public double Tax;
            public double Amount;
            public double price;
            public double Total;
            public double Discper;
            public short Globtrans;
        }
        /// <summary>
        /// Supplies the item CODE used as Code2 in each Pavo product; returns null when no item
        /// matches.
        /// </summary>
        private Items getItemInfo(int itemref) 
        {
            using (var dbContext = new DBEntities())
            {
                return dbContext.Items.AsNoTracking().Where(x=>x.LOGICALREF.Equals(itemref)).FirstOrDefault();
            }
        }
        /// <summary>
        /// For line types 0, 1 and 5 with a non-zero stock reference, it reads the Items property
        /// named by sCol through reflection. For example, with sCol "CODE", a CODE of "A1" and
        /// ItemTwoNameView on, it returns "A1", a newline, then NAME3. Line type 2 gets a discount
        /// label, and anything else gets an empty string.
        /// </summary>
        private string getItemName(int stockref, int linetype = 0, int globtrans = 0, string sCol = "NAME")
        {
            if ((linetype == 0 || linetype == 1 || linetype == 5) && stockref != 0)
            {
                Items item = null;
                using (var dbContext = new DBEntities())
                {
                    item = dbContext.Items.AsNoTracking().Where(x => (x.LOGICALREF == stockref)).FirstOrDefault();
                }
                // When sCol matches no property, value is null and the method falls back to
                // item.NAME.
                var properties = item.GetType().GetProperties().Where(a => a.Name == sCol);
                var value = properties.Select(p => p.GetValue(item, null)).FirstOrDefault();
                return FormMain.globalParameters.ItemTwoNameView && value != null && value.ToString().Trim().Length > 0 ? value.ToString() + Environment.NewLine + item.NAME3 : item.NAME;
            }
            else if (linetype == 2 && globtrans == 0)
            {
                return "İndirim";
            }
            else if (linetype == 2 && globtrans == 1)
            {
                return "Genel İndirim";
            }
            return "";
        }
        /// <summary>
        /// Called from the worker task in btnSend_Click. When called off the UI thread it re-enters
        /// itself through a synchronous Invoke, so the worker waits until the cell and colours are
        /// updated.
        /// </summary>
        private void UpdateRowStatus(DataGridViewRow row, string message, Color color)
        {
            if (dataGridView1.InvokeRequired)
            {
                dataGridView1.Invoke(new Action(() => UpdateRowStatus(row, message, color)));
                return;
            }
            // STATUS is also read by btnSend_Click; the text "Tamamlandı" is what keeps a row from
            // being sent again.
            row.Cells["STATUS"].Value = message;
            row.DefaultCellStyle.ForeColor = color;
            row.DefaultCellStyle.SelectionForeColor = color;
            // A new Font is created on every call from the grid's font, with a regular style.
            row.DefaultCellStyle.Font = new Font(dataGridView1.Font, FontStyle.Regular);
            dataGridView1.InvalidateRow(row.Index);
        }
        /// <summary>
        /// Shows a small non-closable window owned by this form while the pairing call runs, then
        /// returns the dynamic result whose HasError and Message the caller checks.
        /// </summary>
        private async Task<dynamic> CallPavoAsync()
        {
            using (var waitDialog = new System.Windows.Forms.Form())
            {
                waitDialog.Text = "PavoPay İşlemi";
                waitDialog.Size = new Size(300, 150);
                waitDialog.StartPosition = FormStartPosition.CenterScreen;
                waitDialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                waitDialog.ControlBox = false;
                waitDialog.TopMost = true;

                // Only closes with reason UserClosing are cancelled; the using block disposes the
                // window when the method leaves.
                waitDialog.FormClosing += (s, ev) =>
                {
                    if (ev.CloseReason == CloseReason.UserClosing)
                        ev.Cancel = true;
                };
                var label = new Label()
                {
                    Text = "Eşleştiriliyor, lütfen bekleyiniz...",
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                waitDialog.Controls.Add(label);
                // Show is modeless, so the await below runs while the window is visible; Refresh
                // paints the label before the call starts.
                waitDialog.Show(this);
                waitDialog.Refresh();
                // The argument 1 is the same value passed to SetSequence and GetTransactionHandle
                // in the send path.
                var result = await PavoPay.CallPairingAsync(1);
                waitDialog.Close();
                return result;
            }
        }
        /// <summary>
        /// Async void event handler. It runs the guard checks and the Pavo pairing on the UI
        /// thread, then hands every selected invoice to a background task.
        /// </summary>
        private async void btnSend_Click(object sender, EventArgs e)
        {
            #region KONTOROLLER
            // An empty grid means nothing was listed, and it also guarantees CurrentRow exists
            // further down.
            if (dataGridView1.Rows.Count == 0) return;
            // The HizliBilisim path needs SenderLabelCode, because PrepareHizliBilisimModel uses
            // it as the source URN; without it the click stops before any invoice is touched.
            if (IntegratorParameters.GetConfig().ActiveIntegrator == Integrator.IntegratorType.HizliBilisim && string.IsNullOrEmpty(FormMain.globalParameters.SenderLabelCode))
            {
                MessageBox.Show("Ayarlarda E-Devlet bağlığı altında gönderici etiket bilgileri girilmeli", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Pairing happens once per click, before any invoice is sent; a failed pairing aborts
            // the whole batch.
            if (IntegratorParameters.GetConfig().ActiveIntegrator == Integrator.IntegratorType.Pavo)
            {
                // The sequence is set first and the pairing call follows, both using the same
                // value 1.
                PavoPay.SetSequence(1, 1);
                var reconsile = await CallPavoAsync();
                if (reconsile.HasError)
                {
                    MessageBox.Show(string.Format("Eşleştirme başarısız: {0}", reconsile.Message), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion
            // Checked rows already marked as completed are left out, so pressing send again does
            // not resend them. If nothing qualifies, the current row is sent instead, unless it is
            // already marked as completed.
            var selectedIds = dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Sec"].Value) && r.Cells["STATUS"].Value?.ToString() != "Tamamlandı").Select(r => new { Row = r, id = (int)r.Cells["LOGICALREF"].Value, clientref = (int)r.Cells["CLIENTREF"].Value }).ToList();
            // ToList never returns null, so only the empty case matters. The single-row
            // replacement uses the same property names and types in the same order, so C# gives it
            // the same anonymous type and it can be assigned here.
            if (selectedIds == null || selectedIds.Count == 0)
            {
                // The current row is skipped only when its status already reads completed; an
                // unchecked current row is otherwise sent.
                if (dataGridView1.CurrentRow.Cells["STATUS"].Value?.ToString() == "Tamamlandı") return;
                selectedIds = new[] { new { Row = dataGridView1.CurrentRow, id = (int)dataGridView1.CurrentRow.Cells["LOGICALREF"].Value, clientref = (int)dataGridView1.CurrentRow.Cells["CLIENTREF"].Value } }.ToList();
            }
            btnSend.Enabled = false;
            // Database and network work run on a thread-pool thread so the form stays responsive.
            // Invoices are processed one at a time in grid order.
            await Task.Run(async () =>
            {
                foreach (var idsTemp in selectedIds)
                {
                    try
                    {
                        // The invoice, lines and customer are reloaded from the database by id, so
                        // grid values other than LOGICALREF and CLIENTREF are not used.
                        var clientref = idsTemp.clientref;
                        var invoice = GetInvoice(idsTemp.id);
                        var lines = GetLines(idsTemp.id);
                        var customerValues = GetCustomer(clientref);
                        // A null ISPERSCOMP counts as 0. Value 1 requires an 11-character TCKNO
                        // and value 0 a 10-character TAXNR; any other value passes both checks.
                        // For example, a TAXNR of "123456789" has 9 characters, so the row turns
                        // red with that number and is skipped.
                        var isperscomp = customerValues.ISPERSCOMP ?? 0;
                        var taxNumber = isperscomp == 1 ? (customerValues.TCKNO ?? "") : (customerValues.TAXNR ?? "");
                        if (isperscomp == 0 && taxNumber.Length != 10) { UpdateRowStatus(idsTemp.Row, "Vergi No hatalı " + taxNumber, Color.Red); continue; }
                        if (isperscomp == 1 && taxNumber.Length != 11) { UpdateRowStatus(idsTemp.Row, "Tc No hatalı " + taxNumber, Color.Red); continue; }
                        
                        if (IntegratorParameters.GetConfig().ActiveIntegrator == Integrator.IntegratorType.Pavo)
                        {
                            // notes, discounts and htmlDescriptions stay empty and generalDiscount
                            // stays null in the payload; errorMessage is set only by the
                            // multiple-discount checks below.
                            var discounts = new List<dynamic>(); dynamic generalDiscount = null; string errorMessage = null; var products = new List<dynamic>(); var payDefinition = new List<dynamic>(); var notes = new List<string>(); var htmlDescriptions = new List<dynamic>();
                            // Only product lines (LINETYPE 0) become sales entries, named from the
                            // item column chosen by ViewName.
                            var r = lines.Where(x => x.LINETYPE == 0).Select(s=> new salesInfo { Logicalref = s.LOGICALREF, StockId = s.STOCKREF, LineType = s.LINETYPE, Name = getItemName(s.STOCKREF, 0, 0, FormMain.globalParameters.ViewName), Tax = s.VAT, Amount = s.AMOUNT, price = s.PRICE, Total = s.TOTAL, Discper = s.DISCPER.GetValueOrDefault(), Globtrans = s.GLOBTRANS }).ToList();

                            foreach (var line in r)
                            {
                                // For TRCODE 8 the stored price and total are grossed up by VAT
                                // and rounded to 2 places: a Total of 100 at Tax 20 becomes 100 ×
                                // 1.20 = 120.00.
                                if (invoice.TRCODE == 8) { line.price = Tools.yuvarlaTL(line.price * ((line.Tax / 100) + 1), 2); line.Total = Tools.yuvarlaTL(line.Total * ((line.Tax / 100) + 1), 2); }
                                int indexOfDot = line.Amount.ToString().IndexOf(FormMain.globalParameters.DecimalSeparator);

                                dynamic discount = null;
                                // Line discounts are LINETYPE 2, GLOBTRANS 0 rows whose
                                // PARENTLNREF points at this product line's LOGICALREF.
                                var discdt = lines.Where(x => x.LINETYPE == 2 && x.GLOBTRANS == 0 && x.PARENTLNREF == line.Logicalref).ToList();

                                if (discdt != null && discdt.Count != 0)
                                {
                                    // Only the first discount's rate is used: a Total of 120 with
                                    // DISCPER 10 gives 12.00. With two or more discounts the error
                                    // is only recorded here, and the row is reported after every
                                    // line has been built.
                                    double dVal = line.Total * ((double)discdt[0].DISCPER / 100);
                                    if (discdt.Count == 1) discount = new { OrderId = 1, Description = DBNull.Value, Amount = (float)Tools.RoundToNearest(dVal, 2) };
                                    else errorMessage = "Kasa tarafında satıra birden fazla indirim desteklenmiyor!";
                                }

                                // When the unit code is "GRM", the quantity is multiplied by 1000
                                // and the unit price divided by 1000, so their product is
                                // unchanged: Amount 1.5 at price 40 becomes 1500 × 0.04.
                                string unit = Tools.GetUnitCode(line.Amount);
                                // GrossPriceAmount is the line total before its discount;
                                // TotalPriceAmount is that total minus the discount amount,
                                // rounded to 2 places.
                                products.Add(new { Name = line.Name, CodeType = false, Code = unit, Tax = string.Format("KDV{0}", line.Tax), Quantity = unit.Equals("GRM") ? line.Amount * 1000 : line.Amount, UnitPrice = unit.Equals("GRM") ? (float) line.price / 1000 : (float) line.price, GrossPriceAmount = (float) line.Total, TotalPriceAmount = discount == null ? (float) line.Total : Tools.yuvarlaTL((double)((float) line.Total - (float) discount.Amount), 2), Discount = discount, Code2 = getItemInfo(line.StockId).CODE });
                            }
                            // totalAmount sums the line totals before discounts and
                            // totalPayableAmount sums them after line discounts.
                            float totalAmount = products.Sum(x => (float)x.GrossPriceAmount);
                            float totalPayableAmount = products.Sum(x => (float)x.TotalPriceAmount);
                            float totalWithDiscount = totalPayableAmount;
                            dynamic gendiscount = null;
                            // A general discount takes the first rate times totalPayableAmount,
                            // rounded. It reduces only the payment amount: 108 at 5% gives 5.40,
                            // so 102.60 is paid while TotalPayableAmount stays 108.
                            var discgendt = lines.Where(x => x.LINETYPE == 2 && x.GLOBTRANS == 1).ToList();
                            if (discgendt != null && discgendt.Count != 0) { float dVal = (float) Tools.yuvarlaTL((double)totalPayableAmount * ((double)discgendt[0].DISCPER / 100), 2); totalWithDiscount -= dVal; 
                                if (discgendt.Count == 1) gendiscount = new { OrderId = 2, Description = DBNull.Value, Amount = dVal };
                                else errorMessage = "Kasa tarafında genele birden fazla indirim desteklenmiyor!"; }

                            // A single payment entry of type 29 carries the amount left after the
                            // general discount.
                            payDefinition.Add(new { PaymentType = 29, Amount = totalWithDiscount });
                            // The error check comes after the payload parts are built, so a batch
                            // with one bad invoice still moves on to the next row.
                            if (!string.IsNullOrEmpty(errorMessage)) { UpdateRowStatus(idsTemp.Row, errorMessage, Color.Red); continue; }

                            // A person customer (OptionType 1) is sent with first and last name,
                            // and a company (OptionType 2) with DEFINITION_. Both branches have
                            // identical property names and types, so the conditional gets one
                            // anonymous type.
                            var customer = isperscomp == 1 ? new { OptionType = 1, First = customerValues.NAME, Middle = "", Last = customerValues.SURNAME, Company = "", Tax = string.IsNullOrEmpty(taxNumber) ? "11111111111" : taxNumber, TaxOffice = "", Email = customerValues.EMAILADDR, Country = customerValues.COUNTRY, Province = customerValues.CITY, County = customerValues.DISTRICT, Post = "", AddressLine = customerValues.ADDR1 } : new { OptionType = 2, First = "", Middle = "", Last = "", Company = customerValues.DEFINITION_, Tax = taxNumber, TaxOffice = "", Email = customerValues.EMAILADDR, Country = customerValues.COUNTRY, Province = customerValues.CITY, County = customerValues.DISTRICT, Post = "", AddressLine = customerValues.ADDR1 };
                            // The sales person entry comes from the logged-in user's sales code
                            // and definition.
                            var user = new[] { new { LoginName = FormMain.userInfo.SlsCode, Name = FormMain.userInfo.SlsDefinition, AutoCreate = true } };
                            // PayType is 1 for TRCODE 7 and 8 and 9 for TRCODE 6; the body is
                            // wrapped with a transaction handle obtained from PavoPay.
                            dynamic data = new { TransactionHandle = PavoPay.GetTransactionHandle(1), Value = new { ModuleName = "Galnerel", ModuleVersion = "1.0.0", PayType = (invoice.TRCODE == 7 || invoice.TRCODE == 8) ? 1 : 9, TotalAmount = totalAmount, TotalPayableAmount = totalPayableAmount, TryCalcTaxTotals = false, TryApplyVADDiscount = false, Products = products, PayDefinition = payDefinition, Notes = notes, AllowanceCharge = gendiscount, Customer = customer, Discount = generalDiscount, SalesPerson = user, Discounts = discounts, HtmlDescriptions = htmlDescriptions } };
                            string folderPath = "C:\\PavoTemp";

                            // The folder is created on every Pavo send, whether or not logging is
                            // turned on.
                            if (!(System.IO.Directory.Exists(folderPath)))
                                System.IO.Directory.CreateDirectory(folderPath);

                            // Request files are named by the time to the second, so a second write
                            // within the same second overwrites the first.
                            if (FormMain.globalParameters.PavoLogWrite)
                                System.IO.File.WriteAllText(folderPath + "\\" + DateTime.Now.ToString("yyyy-MM-dd--HH-mm-ss") + "--Request.txt", JsonConvert.SerializeObject(data, Formatting.Indented));

                            // On an error response the row shows the returned message, and the
                            // invoice stays unsent and listed for a retry.
                            var dResponse = await PavoPay.RunAsync(payload: data, method: "CompleteSale");
                            if (dResponse.HasError) { UpdateRowStatus(idsTemp.Row, string.Format("{0}", dResponse.Message), Color.Red); continue; }

                            // Only responses that got past the HasError check are written to the
                            // log folder.
                            if (FormMain.globalParameters.PavoLogWrite) System.IO.File.WriteAllText(folderPath + "\\" + DateTime.Now.ToString("yyyy-MM-dd--HH-mm-ss") + "--Responce.txt", JsonConvert.SerializeObject(dResponse, Formatting.Indented));

                            // Only status ids in this fixed list count as completed; any other id
                            // is reported as cancelled at the register and nothing is saved.
                            var responseCodes = new int[] { 3, 4, 5, 6, 8, 9, 10, 18, 19, 20, 21, 22, 24 };
                            if (responseCodes.Contains((int)dResponse.Data.StatusId))
                            {
                                // All values come from the first financial document in the
                                // response; of these, only InvoiceNo is written back to the
                                // invoice.
                                string fiche = (string)dResponse.Data.FinancialDocuments[0].InvoiceNo;
                                string fiche2 = ((string)dResponse.Data.FinancialDocuments[0].DocumentNo).ToUpper();
                                string fiche3 = (string)dResponse.Data.FinancialDocuments[0].Type.Name;
                                int fiche5 = (int)dResponse.Data.FinancialDocuments[0].Type.Id;
                                dynamic EkAlanlar = new { InvoiceNo = fiche, EkAlan2 = fiche2, EkAlan3 = fiche3, EkAlan4 = fiche5, EkAlan5 = (string)dResponse.Data.SaleNumber };
                                // The detached invoice is attached to a new context as Modified,
                                // so all of its loaded columns are written together with these
                                // three changes. OKCFICHE 1 keeps it out of the next loadData.
                                using (DBEntities dbContext = new DBEntities())
                                {
                                    invoice.GENEXP5 = "Pavo Fatura No:" + (string)EkAlanlar.InvoiceNo;
                                    invoice.OKCFICHE = 1;
                                    invoice.DOCODE = (string)EkAlanlar.InvoiceNo;
                                    dbContext.Entry(invoice).State = System.Data.Entity.EntityState.Modified;
                                    dbContext.SaveChanges();
                                }
                                UpdateRowStatus(idsTemp.Row, "Tamamlandı", Color.LightGreen);
                            }
                            else UpdateRowStatus(idsTemp.Row, "Belge kasada iptal edildi!", Color.Red);
                            // The Pavo branch always ends here, so the code below runs only for
                            // other integrators.
                            continue;
                        }
                        // Every active integrator other than Pavo reaches this path, which sends
                        // one invoice per request through `_hizliApi`.
                        var invoiceModel = PrepareHizliBilisimModel(invoice, lines, customerValues, taxNumber, isperscomp);
                        var result = await _hizliApi.SendInvoiceAsync(new List<InvoiceRequestModel> { invoiceModel });
                        if (result != null)
                        {
                            // A single succeeded entry marks the invoice as sent, and the saved
                            // document code is the FICHENO placed in the model's Invoice_ID.
                            if (result.Any(r => r.IsSucceeded))
                            {
                                using (DBEntities dbContext = new DBEntities())
                                {
                                    invoice.GENEXP5 = $"Hızlı Bilişim Fatura No: {invoiceModel.InvoiceModel.invoiceheader.Invoice_ID}";
                                    invoice.OKCFICHE = 1;
                                    invoice.DOCODE = invoiceModel.InvoiceModel.invoiceheader.Invoice_ID;
                                    dbContext.Entry(invoice).State = System.Data.Entity.EntityState.Modified;
                                    dbContext.SaveChanges();
                                }
                                UpdateRowStatus(idsTemp.Row, "Tamamlandı", Color.LightGreen);
                            }
                            else UpdateRowStatus(idsTemp.Row, string.Join(", ", result.Select(x => x.Message)) ?? "", Color.Red);
                        }
                        else UpdateRowStatus(idsTemp.Row, "Bilinmeyen hata", Color.Red);
                    }
                    catch (Exception ex) { UpdateRowStatus(idsTemp.Row, "Hata: " + ex.Message, Color.Red); }
                }
            });
            // Runs after the background task finishes the whole batch, whatever each row's
            // outcome.
            btnSend.Enabled = true;
        }
        /// <summary>
        /// Builds an InvoiceRequestModel with both discount kinds folded into each line's amount
        /// before tax. A total of 100 with a 10% line discount becomes 90, and a 5% general
        /// discount then makes it 85.50. For TRCODE 7 the net is 85.50 / 1.20 = 71.25 with 14.25
        /// tax; otherwise the net is 85.50 with 17.10 tax. The source URN comes from the customer's
        /// SENDERLABELCODE.
        /// </summary>
        private InvoiceRequestModel PrepareHizliBilisimModel_(Invoice invoice, List<Stline> lines, Clcard customerValues, string taxNumber, short isperscomp)
        {
            var senderLabelCode = customerValues.SENDERLABELCODE;
            var senderTaxNumber = taxNumber;
            var localId = invoice.LOGICALREF;
            var referanceId = invoice.FICHENO;
            var uuid = invoice.GUID;

            // EINVOICE 1 gives AppType 1; any other value gives 3, which selects EARSIVFATURA as
            // the header profile. EINVOICE must have a value, because .Value is read directly.
            int profileID = invoice.EINVOICE.Value == 1 ? 1 : 3;
            string invoiceType = invoice.TRCODE == 6 ? "IADE" : "SATIS";
            // General discounts are applied to every product line in turn, after that line's own
            // discounts.
            var hedefGenelIndirimDetay = lines.Where(x => x.LINETYPE == 2 && x.GLOBTRANS == 1).ToList();
            var items = new List<InvoiceLine>();
            int lineId = 1;
            decimal totalExclTax = 0;
            decimal totalTax = 0;
            foreach (var line in lines.Where(x => x.LINETYPE == 0).ToList())
            {
                decimal miktar = (decimal)line.AMOUNT;
                decimal satirToplami = (decimal)line.TOTAL;
                decimal kdvOrani = (decimal)line.VAT;
                var satirIndirimDetay = lines.Where(x => x.LINETYPE == 2 && x.GLOBTRANS == 0 && x.PARENTLNREF == line.LOGICALREF).ToList();
                decimal indirimiOncesiTutar = satirToplami;
                foreach (var chield in satirIndirimDetay)
                {
                    decimal satirindirimOrani = (decimal) chield.DISCPER.GetValueOrDefault();
                    if (satirindirimOrani > 0)
                    {
                        decimal satirindirimTutari = Tools.yuvarlaTL(indirimiOncesiTutar * (satirindirimOrani / 100), 2);
                        indirimiOncesiTutar -= satirindirimTutari;
                    }
                }
                foreach (var chield in hedefGenelIndirimDetay)
                {
                    decimal satirindirimOrani = (decimal)chield.DISCPER.GetValueOrDefault();
                    if (satirindirimOrani > 0)
                    {
                        decimal satirindirimTutari = Tools.yuvarlaTL(indirimiOncesiTutar * (satirindirimOrani / 100), 2);
                        indirimiOncesiTutar -= satirindirimTutari;
                    }
                }
                
                decimal lineExclTax = indirimiOncesiTutar;
                decimal unitPrice = 0, lineTax = 0;
                // TRCODE 7 treats TOTAL as VAT-inclusive and takes the tax out of it; other codes
                // treat it as net and add the tax on top.
                if (invoice.TRCODE == 7)//Perakende Satış Faturası
                {
                    lineExclTax = Tools.yuvarlaTL(indirimiOncesiTutar / (1 + kdvOrani / 100), 2);
                    unitPrice = miktar > 0 ? Tools.yuvarlaTL(lineExclTax / miktar, 2) : 0;
                    lineTax = Tools.yuvarlaTL(indirimiOncesiTutar - lineExclTax, 2);
                }
                else
                {
                    lineExclTax = indirimiOncesiTutar;
                    unitPrice = miktar > 0 ? Tools.yuvarlaTL(lineExclTax / miktar, 2) : 0;
                    lineTax = Tools.yuvarlaTL(lineExclTax * (kdvOrani / 100), 2);
                }                
                totalExclTax += lineExclTax;
                totalTax += lineTax;
                items.Add(new InvoiceLine
                {
                    ID = lineId++,
                    Item_Name = getItemName(line.STOCKREF, 0, 0, FormMain.globalParameters.ViewName),
                    Quantity_Amount = miktar,
                    Quantity_Unit_User = "C62", // ya da "KG", duruma göre
                    Price_Amount = unitPrice,
                    Price_Total = lineExclTax,
                    LineCurrencyCode = "TRY",
                    lineTaxes = new List<TaxItem>
                    {
                        new TaxItem
                        {
                            Tax_Code = "0015", // KDV kodu (standart)
                            Tax_Name = "KDV",
                            Tax_Base = lineExclTax,
                            Tax_Perc = kdvOrani,
                            Tax_Amnt = lineTax
                        }
                    }
                });
            }

            // The header totals are sums of the already rounded line net and tax amounts.
            decimal totalDue = totalExclTax + totalTax;

            var result = new InvoiceRequestModel
            {
                AppType = profileID,
                LocalId = localId,
                IsDraft = false,
                IsPreview = false,
                SourceUrn = senderLabelCode,
                IsDraftSend = true,
                UpdateDocument = false,
                DestinationUrn = customerValues.POSTLABELCODE,
                DestinationIdentifier = senderTaxNumber,
                InvoiceModel = new InvoiceModel
                {
                    invoiceheader = new InvoiceHeader
                    {
                        SignedByUser = true,
                        LocalReferenceId = localId.ToString(),
                        SubeKodu = 0,
                        Prefix = "EAR",
                        SourceUrn = senderLabelCode,
                        DestinationUrn = customerValues.POSTLABELCODE,
                        UpdateDocument = false,
                        UUID = uuid,
                        Invoice_ID = referanceId,
                        ProfileID = profileID == 3 ? "EARSIVFATURA" : (invoice.PROFILEID ==1 ? "TEMELFATURA" : "TICARIFATURA"),
                        InvoiceTypeCode = invoiceType,
                        IssueDate = DateTime.Now.ToString("yyyy-MM-dd"),
                        IssueTime = DateTime.Now.ToString("HH:mm:ss"),
                        DocumentCurrencyCode = "TRY",
                        CalculationRate = 1.0m,
                        XSLT_Adi = "general",
                        LineExtensionAmount = totalExclTax,
                        TaxInclusiveAmount = totalDue,
                        PayableAmount = totalDue,
                        Note = "Galnerel entegrasyonu ile oluşturulmuştur.",
                        Kdv_Statu = true,
                        Manuel_Total = false,
                        IsCashRegister = false,
                        Taxes = new List<TaxItem>
                        {
                            new TaxItem
                            {
                                // The header carries one tax entry with a fixed percentage of 20,
                                // while its base and amount are the sums over all lines.
                                Tax_Code = "0015",
                                Tax_Name = "KDV",
                                Tax_Base = totalExclTax,
                                Tax_Perc = 20,
                                Tax_Amnt = totalTax,
                                CalculationSequenceNumeric = 1
                            }
                        }
                    },
                    customer = new Customer
                    {
                        IdentificationID = taxNumber,
                        PartyName = isperscomp == 1 ? customerValues.NAME + " " + customerValues.SURNAME : customerValues.DEFINITION_,
                        TaxSchemeName = customerValues.TAXOFFICE?? "",
                        StreetName = customerValues.ADDR1?? "",
                        CitySubdivisionName = customerValues.DISTRICT?? "",
                        CityName = customerValues.CITY?? "",
                        CountryName = customerValues.COUNTRY ?? "Türkiye",
                        Telephone = "",
                        ElectronicMail = customerValues.EMAILADDR?? "",
                        Person_FirstName = isperscomp == 1? customerValues.NAME : "",
                        Person_FamilyName = isperscomp == 1 ? customerValues.SURNAME : "",
                        ManuelCityAndSubdivision = true
                    },
                    paymentMeans = new List<PaymentMean>
                    {
                        new PaymentMean
                        {
                            PaymentMeansCode = "1",
                            PaymentDueDate = DateTime.Now,
                            InstructionNote = "Peşin Ödeme"
                        }
                    },
                    invoiceLines = items,
                    billingReferences = new List<BillingReference>
                    {
                        new BillingReference
                        {
                            // The billing reference points at the invoice's own FICHENO and stored
                            // date, while the issue date above uses the current clock.
                            ID = invoice.FICHENO,
                            DocumentTypeCode = "INVOICE",
                            IssueDate = invoice.DATE_.ToString("yyyy-MM-dd")
                        }
                    }
                }
            };
            return result;
        }
        /// <summary>
        /// Builds the HizliBilisim model used by the send path. Line discounts are kept as per-line
        /// allowances and lower each line's net; general discounts apply once to the document net,
        /// and tax is then recomputed per VAT rate. Example: TRCODE 7, quantity 2, TOTAL 120, VAT
        /// 20 gives net 100.00; a 10% line discount leaves 90.00, and a 5% general discount leaves
        /// 85.50. Tax is 17.10, so the payable amount is 102.60.
        /// </summary>
        private InvoiceRequestModel PrepareHizliBilisimModel(Invoice invoice, List<Stline> lines, Clcard customerValues, string taxNumber, short isperscomp)
        {
            // Taken from global settings, which btnSend_Click has already checked are not empty.
            var senderLabelCode = FormMain.globalParameters.SenderLabelCode;
            var receiverLabelCode = customerValues.POSTLABELCODE;
            // Despite its name, this holds the customer's tax or identity number and goes into
            // DestinationIdentifier.
            var senderTaxNumber = taxNumber;
            var localId = invoice.LOGICALREF;
            var referanceId = invoice.FICHENO;
            var uuid = invoice.GUID;

            int profileID = invoice.EINVOICE.Value == 1 ? 1 : 3;
            string invoiceType = invoice.TRCODE == 6 ? "IADE" : "SATIS";
            var hedefGenelIndirimDetay = lines.Where(x => x.LINETYPE == 2 && x.GLOBTRANS == 1).ToList();
            var urunSatirlari = lines.Where(x => x.LINETYPE == 0).ToList();
            var items = new List<InvoiceLine>();
            int lineId = 1;
            decimal totalExclTax = 0;
            decimal satirIndirimToplam = 0;
            decimal genelIndirimToplam = 0;
            var kdvMatrahlari = new Dictionary<decimal, decimal>();
            //Ürün satışları 
            foreach (var line in urunSatirlari)
            {
                decimal miktar = (decimal)line.AMOUNT;
                decimal totalTutar = (decimal)line.TOTAL;
                decimal kdvOrani = (decimal)line.VAT;
                // Lines with zero or negative quantity are left out of the items, totals and tax
                // groups, which also prevents the division by zero in the unit price below.
                if (miktar <= 0) continue;

                decimal kdvCarpani = 1 + kdvOrani / 100;
                // For TRCODE 7 the stored total includes VAT and is divided by 1 plus the rate,
                // rounded to 2 places; otherwise it is already net.
                decimal toplamKdvsizTutar = invoice.TRCODE == 7 ? Tools.yuvarlaTL(totalTutar / kdvCarpani, 2) : totalTutar;
                // The unit price and Price_Total are the amounts before line discounts; the tax
                // base further down is the amount after them.
                decimal kdvsiBirimFiyat = Tools.yuvarlaTL(toplamKdvsizTutar / miktar, 2);
                decimal indirimliTutar = toplamKdvsizTutar;

                List<AllowanceCharge> lineAllowanceCharges = new List<AllowanceCharge>();
                // 1. Satır indirimi (varsa)
                foreach (var chield in lines.Where(x=>x.LINETYPE == 2 && x.GLOBTRANS == 0 && x.PARENTLNREF == line.LOGICALREF).ToList())
                {
                    decimal satirindirimOrani = (decimal)chield.DISCPER.GetValueOrDefault();
                    if (satirindirimOrani > 0)
                    {
                        decimal baseAmount = indirimliTutar;
                        decimal satirindirimTutari = Tools.yuvarlaTL(baseAmount * satirindirimOrani / 100, 2);
                        if (satirindirimTutari > 0)
                        {
                            lineAllowanceCharges.Add(new AllowanceCharge
                            {
                                ChargeIndicator = false,
                                AllowanceChargeReason = "Satır İndirimi",
                                BaseAmount = baseAmount,
                                MultiplierFactorNumeric = satirindirimOrani,
                                Amount = satirindirimTutari
                            });
                            indirimliTutar -= satirindirimTutari;
                            satirIndirimToplam += satirindirimTutari;
                        }
                    }
                }

                decimal lineExclTax = indirimliTutar;
                // This per-line tax is used only in the line's own tax entry; the header tax is
                // recomputed per rate further down.
                decimal lineTax = Tools.yuvarlaTL(lineExclTax * kdvOrani / 100, 2);

                totalExclTax += lineExclTax;
                // Groups the discounted net line amounts by VAT rate; each distinct rate becomes
                // one header tax entry.
                if (!kdvMatrahlari.ContainsKey(kdvOrani))
                    kdvMatrahlari[kdvOrani] = 0;
                kdvMatrahlari[kdvOrani] += lineExclTax;

                items.Add(new InvoiceLine
                {
                    ID = lineId++,
                    Item_Name = getItemName(line.STOCKREF, 0, 0, FormMain.globalParameters.ViewName),
                    Quantity_Amount = miktar,
                    Quantity_Unit_User = "C62", // ya da "KG", duruma göre
                    Price_Amount = kdvsiBirimFiyat,
                    Price_Total = toplamKdvsizTutar,
                    LineCurrencyCode = "TRY",
                    lineAllowanceCharges = lineAllowanceCharges,
                    lineTaxes = new List<TaxItem>
                    {
                        new TaxItem
                        {
                            Tax_Code = "0015", // KDV kodu (standart)
                            Tax_Name = "KDV",
                            Tax_Base = lineExclTax,
                            Tax_Perc = kdvOrani,
                            Tax_Amnt = lineTax
                        }
                    }
                });
            }
            
            // 2. Genel indirimler (liste halinde)
            var genelAllowances = new List<AllowanceCharge>();
            // General discounts also cascade, starting from the sum of discounted line nets;
            // tempToplam ends as the net after all of them.
            decimal tempToplam = totalExclTax;
            foreach (var chield in hedefGenelIndirimDetay)
            {
                decimal genelindirimOrani = (decimal)chield.DISCPER.GetValueOrDefault();
                if (genelindirimOrani > 0)
                {
                    decimal baseAmount = tempToplam;
                    decimal genelindirimTutari = Tools.yuvarlaTL(baseAmount * genelindirimOrani / 100, 2);
                    if (genelindirimTutari> 0)
                    {
                        genelAllowances.Add(new AllowanceCharge
                        {
                            ChargeIndicator = false,
                            AllowanceChargeReason = "Genel İndirim",
                            BaseAmount = baseAmount,
                            MultiplierFactorNumeric = genelindirimOrani,
                            Amount = genelindirimTutari
                        });
                        tempToplam -= genelindirimTutari;
                        genelIndirimToplam += genelindirimTutari;
                    }
                }
            }
            // 3. Genel KDV toplamı
            decimal genelKDVToplam = 0;
            var genelTaxes = new List<TaxItem>();
            // The share of net left after general discounts, for example 85.50 / 90 = 0.95; it is
            // 1 when the net is zero so nothing is divided by zero.
            decimal oran = (totalExclTax > 0 ? (tempToplam / totalExclTax) : 1);
            // Her farklı KDV oranı için ayrı vergi bilgisi
            foreach (var kdvGroup in kdvMatrahlari)
            {
                decimal kdvOrani = kdvGroup.Key;
                // Each rate's base is scaled by that share and rounded before its tax is computed.
                // The header tax is a sum of rounded per-rate amounts, so it can differ by
                // rounding from the sum of the line taxes.
                decimal tabanTutari = Tools.yuvarlaTL(kdvGroup.Value * oran, 2);

                decimal vergiTutari = Tools.yuvarlaTL(tabanTutari* kdvOrani / 100, 2);
                genelKDVToplam += vergiTutari;

                genelTaxes.Add(new TaxItem
                {
                    Tax_Code = "0015",
                    Tax_Name = "KDV",
                    Tax_Base = tabanTutari,
                    Tax_Perc = kdvOrani,
                    Tax_Amnt = vergiTutari,
                    CalculationSequenceNumeric = 1
                });
            }
            // The payable amount is the net after general discounts plus the recomputed per-rate
            // tax.
            decimal totalDue = tempToplam + genelKDVToplam;
            // The header allowance total counts both kinds of discount: 10.00 + 4.50 = 14.50 in
            // the example above.
            decimal headerIndirimToplam = satirIndirimToplam + genelIndirimToplam;

            var result = new InvoiceRequestModel
            {
                AppType = profileID,
                LocalId = localId,
                IsDraft = false,
                IsPreview = false,
                SourceUrn = senderLabelCode,
                IsDraftSend = true,
                UpdateDocument = false,
                DestinationUrn = receiverLabelCode,
                DestinationIdentifier = senderTaxNumber,
                InvoiceModel = new InvoiceModel
                {
                    invoiceheader = new InvoiceHeader
                    {
                        SignedByUser = true,
                        LocalReferenceId = localId.ToString(),
                        SubeKodu = 0,
                        Prefix = "EAR",
                        SourceUrn = senderLabelCode,
                        DestinationUrn = receiverLabelCode,
                        UpdateDocument = false,
                        UUID = uuid,
                        Invoice_ID = referanceId,
                        ProfileID = profileID == 3 ? "EARSIVFATURA" : (invoice.PROFILEID == 1 ? "TEMELFATURA" : "TICARIFATURA"),
                        InvoiceTypeCode = invoiceType,
                        IssueDate = DateTime.Now.ToString("yyyy-MM-dd"),
                        IssueTime = DateTime.Now.ToString("HH:mm:ss"),
                        DocumentCurrencyCode = "TRY",
                        CalculationRate = 1.0m,
                        XSLT_Adi = "general",
                        LineExtensionAmount = totalExclTax,
                        AllowanceTotalAmount = headerIndirimToplam,
                        TaxInclusiveAmount = totalDue,
                        ChargeTotalAmount = 0.0m,
                        PayableRoundingAmount = 0.0m,
                        PayableAmount = totalDue,
                        Note = "Galnerel entegrasyonu ile oluşturulmuştur.",
                        Kdv_Statu = true,
                        Manuel_Total = false,
                        IsCashRegister = false,
                        Taxes = genelTaxes
                    },
                    customer = new Customer
                    {
                        IdentificationID = taxNumber,
                        PartyName = isperscomp == 1 ? customerValues.NAME + " " + customerValues.SURNAME : customerValues.DEFINITION_,
                        TaxSchemeName = customerValues.TAXOFFICE ?? "",
                        StreetName = customerValues.ADDR1 ?? "",
                        CitySubdivisionName = customerValues.DISTRICT ?? "",
                        CityName = customerValues.CITY ?? "",
                        CountryName = customerValues.COUNTRY ?? "Türkiye",
                        Telephone = "",
                        ElectronicMail = customerValues.EMAILADDR ?? "",
                        Person_FirstName = isperscomp == 1 ? customerValues.NAME : "",
                        Person_FamilyName = isperscomp == 1 ? customerValues.SURNAME : "",
                        ManuelCityAndSubdivision = true
                    },
                    paymentMeans = new List<PaymentMean>
                    {
                        new PaymentMean
                        {
                            PaymentMeansCode = "1",
                            PaymentDueDate = DateTime.Now,
                            InstructionNote = "Peşin Ödeme"
                        }
                    },
                    invoiceLines = items,
                    allowanceCharges = genelAllowances,
                    billingReferences = new List<BillingReference>
                    {
                        new BillingReference
                        {
                            ID = invoice.FICHENO,
                            DocumentTypeCode = "INVOICE",
                            IssueDate = invoice.DATE_.ToString("yyyy-MM-dd")
                        }
                    }
                }
            };

            return result;
        }
        /// <summary>
        /// Load fires before the user can press Listele, so the columns already exist when loadData
        /// binds the table.
        /// </summary>
        private void FormInvoiceSendPavo_Load(object sender, EventArgs e)
        {
            setGrid();
        }

        /// <summary>
        /// loadData contains no await, so the whole query and grid fill run on the UI thread before
        /// this handler continues.
        /// </summary>
        private async void btnListing_Click(object sender, EventArgs e)
        {
            await loadData();
        }
    }
}
