/*
 * Shows an incoming e-invoice beside the Logo records its codes are matched to, and records it as
 * a purchase invoice. The constructor takes the parsed XML, or builds the same shape from the JSON
 * through FromJson, and lays out the header, grid and bottom panel. Eslestir runs on Load: it
 * fills supplier and satirlar from the matching rows and draws them. btnKaydet_Click reads that
 * shared state, refuses to save while anything is unmatched, and otherwise writes the Invoice row
 * and its Stline rows in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TeldeBex.Models;

namespace TeldeBex
{
    /// <summary>
    /// The invoice as FormIntegration opens it after matching: an incoming e-invoice (the Pavo XML
    /// parsed, or the Hızlı JSON) shown with the Logo supplier, items, services and units its codes
    /// are matched to in BS_EXPRESS_MATCHING, and KAYDET records it as a purchase invoice (the
    /// document's table and TRCODE) with its lines. OK means recorded. Only this use is here: a new
    /// document (logicalRef 0), editable, with no account chosen beforehand.
    /// </summary>
    public class FormInvoice : Form
    {
        /// <summary>
        /// Supplies the TRCODE written to the invoice header and to every one of its lines.
        /// </summary>
        private readonly AddDocClass addDoc;
        /// <summary>
        /// Null when neither XML nor JSON was given; Eslestir then shows nothing and KAYDET refuses
        /// to save.
        /// </summary>
        private readonly PavoXmlParse document;
        /// <summary>
        /// The account card reached through the party's Cari match; while it is null, saving is
        /// refused.
        /// </summary>
        private Clcard supplier;
        /// <summary>
        /// One entry per document line, in document order; that order becomes the INVOICELNNO
        /// numbering 1, 2, 3 and so on.
        /// </summary>
        private readonly List<Satir> satirlar = new List<Satir>();

        DataGridView grid = new DataGridView();
        Label lblBaslik = new Label();
        Label lblToplam = new Label();
        Panel altPanel = new Panel();
        Button btnKaydet = new Button();
        Button btnKapat = new Button();

        /// <summary>
        /// A line of the document with what it is matched to; LogicalRef 0 means unmatched.
        /// </summary>
        private class Satir
        {
            public PavoXmlParse.Line Line;
            public string WebCode;
            /// <summary>
            /// Starts as the document line's type; set to 4 when the code is matched as a service.
            /// </summary>
            public short LineType;
            public string LogoCode;
            /// <summary>
            /// Item or service card reference; 0 when no match or no card with the matched code
            /// exists.
            /// </summary>
            public int LogicalRef;
            public string LogoUnit;
            /// <summary>
            /// Rate stored on the line; falls back to the item card's VAT when the document gives
            /// none.
            /// </summary>
            public double Vat;
        }

        public FormInvoice(int logicalRef, bool readOnly, AddDocClass addDoc, object client, PavoXmlParse xml, string json)
        {
            this.addDoc = addDoc;
            // The XML takes precedence over the JSON; a null or empty JSON with no XML leaves
            // document null.
            this.document = xml ?? (string.IsNullOrEmpty(json) ? null : FromJson(json));

            Text = "Alış Faturası";
            Width = 1000;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 10);

            lblBaslik.Dock = DockStyle.Top;
            lblBaslik.Height = 80;
            lblBaslik.Padding = new Padding(10, 5, 10, 5);
            lblBaslik.BackColor = Color.FromArgb(45, 45, 48);
            lblBaslik.ForeColor = Color.White;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // Matches are only looked up and shown here; the grid offers no editing.
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
            // Each column's name is its header text, so the lookups by header text below resolve.
            foreach (var c in new[] { "Web Kodu", "Açıklama", "Miktar", "Birim", "Logo Kodu", "Logo Birimi", "Fiyat", "KDV %", "Tutar" })
                grid.Columns.Add(c, c);
            grid.Columns["Açıklama"].FillWeight = 250;
            foreach (var c in new[] { "Miktar", "Fiyat", "KDV %", "Tutar" })
            {
                grid.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns[c].DefaultCellStyle.Format = "N2";
            }

            altPanel.Dock = DockStyle.Bottom;
            altPanel.Height = 70;
            altPanel.BackColor = Color.WhiteSmoke;
            lblToplam.Location = new Point(20, 22);
            lblToplam.AutoSize = true;
            lblToplam.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            Buton(btnKaydet, "KAYDET", Color.ForestGreen, 580);
            Buton(btnKapat, "KAPAT", Color.FromArgb(220, 53, 69), 780);
            btnKaydet.Click += btnKaydet_Click;
            btnKapat.Click += (s, e) => Close();
            altPanel.Controls.AddRange(new Control[] { lblToplam, btnKaydet, btnKapat });

            // The Fill grid is added before the docked panel and label so that they claim the
            // bottom and top edges first and the grid fills what remains.
            Controls.Add(grid);
            Controls.Add(altPanel);
            Controls.Add(lblBaslik);

            // The database lookups run once the form loads, not during construction.
            Load += (s, e) => Eslestir();
        }

        private void Buton(Button btn, string text, Color color, int left)
        {
            btn.Text = text;
            btn.Size = new Size(180, 45);
            btn.Location = new Point(left, 12);
            btn.BackColor = color;
            btn.ForeColor = Color.White;
            btn.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            Utility.ButonuOvalYap(btn, 20);
        }

        /// <summary>
        /// The Hızlı JSON (with or without its JsonFile wrapper) in the parsed XML's shape, the party
        /// keyed as FormIntegration keys it, by customer.IdentificationID.
        /// </summary>
        private static PavoXmlParse FromJson(string json)
        {
            JObject parsed = JObject.Parse(json);
            // Accepts the invoice either wrapped in JsonFile or at the root.
            JObject invoice = (parsed["JsonFile"] as JObject) ?? parsed;
            JToken header = invoice["invoiceheader"], customer = invoice["customer"];
            var result = new PavoXmlParse(null)
            {
                PartyIdentification = (string)customer?["IdentificationID"],
                PartyName = (string)customer?["PartyName"],
                InvoiceNo = (string)header?["Invoice_ID"],
                Uuid = (string)header?["UUID"],
                IssueDate = DateTime.TryParse((string)header?["IssueDate"], out DateTime date) ? date : DateTime.Today,
                PayableAmount = (double?)header?["PayableAmount"] ?? 0
            };
            // A JSON with no invoiceLines yields no item lines.
            foreach (JToken line in invoice["invoiceLines"] ?? new JArray())
                result.Lines.Add(new PavoXmlParse.Line
                {
                    ItemCode = (string)line["Item_ID_Seller"],
                    ItemName = (string)line["Item_Name"],
                    UnitCode = (string)line["Quantity_Unit_User"] ?? "C62",
                    Quantity = (double?)line["Quantity_Amount"] ?? 0,
                    Price = (double?)line["Price_Amount"] ?? 0,
                    Total = ((double?)line["Price_Total"] ?? 0) - (line["lineAllowanceCharges"] ?? new JArray()).Sum(a => (double?)a["Amount"] ?? 0),
                    VatRate = (double?)line["lineTaxes"]?.FirstOrDefault()?["Tax_Perc"]
                });
            // Invoice-level allowances become LineType 2 lines with GlobTrans 1, carrying only a
            // reason and an amount; Eslestir does not match them.
            foreach (JToken discount in invoice["allowanceCharges"] ?? new JArray())
                result.Lines.Add(new PavoXmlParse.Line { ItemName = (string)discount["AllowanceChargeReason"], LineType = 2, GlobTrans = 1, Total = (double?)discount["Amount"] ?? 0 });
            return result;
        }

        /// <summary>
        /// Looks up the supplier and each line's item or service (whichever type the match was saved
        /// with) and unit, and shows them. A line is keyed as FormIntegration matches it: by its
        /// seller's item code, else its name. The VAT is the document's, else the item card's.
        /// </summary>
        private void Eslestir()
        {
            if (document == null) return;
            string party = document.PartyIdentification;
            using (var context = new DBEntities())
            {
                // The supplier match needs both PARTYCODE and COMMONCODE equal to the party's
                // identification.
                string cari = context.WelvanixMatching.AsNoTracking().Where(x => x.TYP == (short)Matching.Cari && x.PARTYCODE == party && x.COMMONCODE == party)
                    .Select(x => x.CODEINTHELOGO).FirstOrDefault();
                supplier = cari == null ? null : context.Clcard.AsNoTracking().FirstOrDefault(x => x.CODE == cari);
                foreach (var line in document.Lines)
                {
                    // Lines without a seller item code are keyed by their name instead.
                    string code = string.IsNullOrEmpty(line.ItemCode) ? line.ItemName : line.ItemCode;
                    var satir = new Satir { Line = line, LineType = line.LineType, WebCode = code, Vat = line.VatRate ?? 0 };
                    satirlar.Add(satir);
                    // Discount lines stay at LogicalRef 0 but are excluded from the unmatched
                    // checks.
                    if (line.LineType == 2) continue;
                    // Item and service matches are searched together; the first row found decides
                    // the line's type.
                    var match = context.WelvanixMatching.AsNoTracking()
                        .Where(x => (x.TYP == (short)Matching.Malzeme || x.TYP == (short)Matching.Hizmet) && x.PARTYCODE == party && x.COMMONCODE == code).FirstOrDefault();
                    if (match != null && match.TYP == (short)Matching.Hizmet)
                    {
                        satir.LineType = 4;
                        // Yields 0 when no service card has the matched code, so the line counts
                        // as unmatched.
                        satir.LogicalRef = context.Srvcard.AsNoTracking().Where(x => x.CODE == match.CODEINTHELOGO).Select(x => x.LOGICALREF).FirstOrDefault();
                    }
                    else if (match != null)
                    {
                        var item = context.Items.AsNoTracking().FirstOrDefault(x => x.CODE == match.CODEINTHELOGO);
                        satir.LogicalRef = item?.LOGICALREF ?? 0;
                        // Only items take the card's VAT fallback; a service keeps the document's
                        // rate, or 0.
                        satir.Vat = line.VatRate ?? item?.VAT ?? 0;
                    }
                    // The code is shown only when a card was actually found; LogicalRef nonzero
                    // implies match was not null.
                    satir.LogoCode = satir.LogicalRef == 0 ? null : match.CODEINTHELOGO;
                    // Every line, service or item, needs a unit match too; a null unit also blocks
                    // saving.
                    satir.LogoUnit = context.WelvanixMatching.AsNoTracking().Where(x => x.TYP == (short)Matching.Birim && x.PARTYCODE == party && x.COMMONCODE == line.UnitCode)
                        .Select(x => x.CODEINTHELOGO).FirstOrDefault();
                }
            }

            // Without a supplier match the code reads (eşleşmedi) and the name falls back to the
            // document's party name.
            lblBaslik.Text = string.Format("Cari: {0}   {1}\nFatura No: {2}   Tarih: {3:d}\nETTN: {4}",
                supplier?.CODE ?? "(eşleşmedi)", supplier?.DEFINITION_ ?? document.PartyName, document.InvoiceNo, document.IssueDate, document.Uuid);
            foreach (var s in satirlar)
            {
                // Discounts are displayed negative, for example an allowance of 50 shows as -50,
                // but are stored positive in TOTAL.
                int i = grid.Rows.Add(s.WebCode, s.Line.ItemName, s.Line.Quantity, s.Line.UnitCode, s.LogoCode, s.LogoUnit, s.Line.Price, s.Vat, s.LineType == 2 ? -s.Line.Total : s.Line.Total);
                // The red rows are exactly the ones the check in btnKaydet_Click rejects.
                if (s.LineType != 2 && (s.LogicalRef == 0 || s.LogoUnit == null)) grid.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
            }
            // Shows the document's PayableAmount, not a sum of the grid rows.
            lblToplam.Text = string.Format("Ödenecek Tutar: {0:N2}", document.PayableAmount);
        }

        /// <summary>
        /// Records the invoice and its lines in one transaction; refused while the supplier or a
        /// line is unmatched.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (document == null || satirlar.Count == 0)
            {
                MessageBox.Show("Kaydedilecek fatura satırı yok.", "Dikkat");
                return;
            }
            // The same condition that colours rows red, plus a matched supplier.
            if (supplier == null || satirlar.Any(s => s.LineType != 2 && (s.LogicalRef == 0 || s.LogoUnit == null)))
            {
                MessageBox.Show("Eşleştirilme yapılmamış satırlar var", "Dikkat");
                return;
            }
            using (var context = new DBEntities())
            using (var tx = context.Database.BeginTransaction())
            {
                var invoice = new Invoice
                {
                    TRCODE = addDoc.trCode,
                    FICHENO = document.InvoiceNo,
                    DOCODE = document.InvoiceNo,
                    DATE_ = document.IssueDate,
                    CLIENTREF = supplier.LOGICALREF,
                    SALESMANREF = 0,
                    GUID = document.Uuid,
                    EINVOICE = 1,
                    NETTOTAL = document.PayableAmount
                };
                context.Invoice.Add(invoice);
                // Saved first so invoice.LOGICALREF is assigned before the lines reference it; an
                // exception before Commit leaves the transaction uncommitted when it is disposed.
                context.SaveChanges();
                // Line numbers start at 1 and follow satirlar order.
                int no = 0;
                foreach (var s in satirlar)
                    context.Stline.Add(new Stline
                    {
                        STOCKREF = s.LogicalRef,
                        LINETYPE = s.LineType,
                        TRCODE = addDoc.trCode,
                        DATE_ = document.IssueDate,
                        INVOICEREF = invoice.LOGICALREF,
                        INVOICELNNO = ++no,
                        GLOBTRANS = s.Line.GlobTrans,
                        AMOUNT = s.Line.Quantity,
                        PRICE = s.Line.Price,
                        TOTAL = s.Line.Total,
                        VAT = s.Vat
                    });
                context.SaveChanges();
                tx.Commit();
            }
            // OK is set only after the commit, so the caller's OK means recorded.
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// The kind of document FormInvoice records: its table and TRCODE (INVOICE, 1: purchase invoice).
    /// </summary>
    public class AddDocClass
    {
        public string tableName;
        /// <summary>
        /// Written as TRCODE on both the invoice and each of its lines.
        /// </summary>
        public short trCode;
    }
}
