/*
 * Lists incoming invoices that are neither processed nor archived and lets the user view, map or
 * archive the selected one. On Shown, readDb loads the rows and binds them through a BindingSource
 * whose projected property names must match the grid column names built in the constructor.
 * Viewing depends on the integrator: for HizliBilisim the PDF comes from the DATA column or from
 * the GetDocumentFile endpoint, which fills DATA, and is then opened through the shell or
 * PdfViewerForm. For the other integrators the stored XML goes through XsltAyikla,
 * TransformXmlToHtml and SaveAsPdfWithSpire before PdfViewerForm shows it. Mapping builds
 * MatchingDto rows for FormMatching, then opens FormInvoice, and on success sets PROCESSED and
 * drops the row from the BindingSource.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeBex.ApiServices;
using TeldeBex.Integrator;
using TeldeBex.Models;
using Spire.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Xsl;

namespace TeldeBex
{
    public partial class FormIntegration : BaseForm
    {
        /// <summary>
        /// Modal viewer that rasterizes each PDF page with Spire.Pdf and stacks the images in a
        /// scrolling panel, with Print and Close buttons in a strip along the bottom.
        /// </summary>
        private class PdfViewerForm : Form
        {
            private FlowLayoutPanel pdfPanel;
            private FlowLayoutPanel buttonPanel;
            /// <summary>
            /// Set by LoadPdf and read again by BtnPrint_Click, so printing sends the same document
            /// whose pages are on screen.
            /// </summary>
            private PdfDocument pdf;
            private Button btnPrint;
            private Button btnClose;

            public PdfViewerForm(string filePath)
            {
                this.Text = "PDF Viewer";
                this.Width = 980;
                this.Height = 700;
                this.StartPosition = FormStartPosition.CenterScreen;

                // PDF Paneli
                pdfPanel = new FlowLayoutPanel
                {
                    Dock = DockStyle.Fill,
                    AutoScroll = true,
                    WrapContents = false,
                    Padding = new Padding(0)
                };
                // The Fill panel is added before the Bottom strip, so docking gives the strip its
                // edge first and the page images are not hidden under it.
                this.Controls.Add(pdfPanel);

                // Buton Paneli
                buttonPanel = new FlowLayoutPanel
                {
                    Dock = DockStyle.Bottom,
                    Height = 50,
                    FlowDirection = FlowDirection.RightToLeft, // Sağdan sola doğru sıralama
                    Padding = new Padding(10),
                    BackColor = Color.LightGray,
                    WrapContents = false
                };
                this.Controls.Add(buttonPanel);

                // Kapat Butonu (Bottom-Right)
                btnClose = new Button { Text = "Kapat", Width = 100, Height = 35 };
                btnClose.Click += (s, e) => this.Close();
                // With the right-to-left flow, the button added first sits at the far right, so
                // Close ends up rightmost and Print appears to its left.
                buttonPanel.Controls.Add(btnClose);

                // Yazdır Butonu (sadece Bottom)
                btnPrint = new Button { Text = "Yazdır", Width = 100, Height = 35 };
                btnPrint.Click += BtnPrint_Click;
                buttonPanel.Controls.Add(btnPrint);

                // Pages are rendered once, here in the constructor. No resize handler exists, so
                // the picture sizes computed in LoadPdf stay fixed if the window is resized later.
                LoadPdf(filePath);
            }

            private void LoadPdf(string filePath)
            {
                // Clearing first makes the panel hold the pages of only the one document being
                // loaded.
                pdfPanel.Controls.Clear();
                pdf = new PdfDocument();
                pdf.LoadFromFile(filePath);

                for (int i = 0; i < pdf.Pages.Count; i++)
                {
                    // Each page becomes a separate bitmap that is held by its PictureBox for as
                    // long as the form lives.
                    Image img = pdf.SaveAsImage(i);

                    // The width is the panel's client width less 25, and the height keeps the
                    // page's aspect ratio. Example: a 1240x1754 image in a 945-wide panel gets
                    // width 920 and height 1754 / 1240 * 920 ≈ 1301.
                    PictureBox pb = new PictureBox
                    {
                        Image = img,
                        SizeMode = PictureBoxSizeMode.Zoom,
                        Width = pdfPanel.ClientSize.Width - 25,
                        Height = (int)((double)img.Height / img.Width * (pdfPanel.ClientSize.Width - 25)),
                        Margin = new Padding(5)
                    };

                    pdfPanel.Controls.Add(pb);
                }
            }

            private void BtnPrint_Click(object sender, EventArgs e)
            {
                // The null-conditional call does nothing when no document has been loaded.
                pdf?.Print();
            }
        }

        /// <summary>
        /// Read once when the form is constructed. btnView branches on this field, while
        /// btnMatching reads the configuration again on each click.
        /// </summary>
        private IntegratorType activeIntegrator = IntegratorParameters.GetConfig().ActiveIntegrator;
        public FormIntegration()
        {
            InitializeComponent();

            // Runs after InitializeComponent so that the designer controls already exist when the
            // form is resized and its font is set.
            Utility.reSize(this, 10, 8.25f, "Microsoft Sans Serif", FontStyle.Regular);

            // Stays hidden until readDb shows it as a marquee during the database query.
            this.progressBar1.Visible = false;

            #region DataGridView Aktifleştirme

            // Column helper. DataPropertyName equals Name, so each column binds to the property of
            // the same name in readDb's projection. Renaming either side leaves that column blank
            // without any error.
            Action<DataGridView, string, string, DataGridViewAutoSizeColumnMode> createGridcolumn = (grid, name, header, colmode) =>
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, HeaderText = header, DataPropertyName = name, AutoSizeMode = colmode });
            };

            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.GridColor = Color.LightGray;
            dataGridView1.RowsDefaultCellStyle.BackColor = Color.White;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            // Turning auto-generation off keeps binding from adding a second column for every
            // projected property.
            this.dataGridView1.AutoGenerateColumns = false;

            createGridcolumn(dataGridView1, "CreateDate", "Tarih", DataGridViewAutoSizeColumnMode.DisplayedCells);
            createGridcolumn(dataGridView1, "InvoiceReference", "Fatura No.", DataGridViewAutoSizeColumnMode.AllCells);
            createGridcolumn(dataGridView1, "PartyName", "Cari Ünvanı", DataGridViewAutoSizeColumnMode.Fill);
            createGridcolumn(dataGridView1, "SenderTaxIdNo", "Gönderici VKN", DataGridViewAutoSizeColumnMode.AllCells);
            createGridcolumn(dataGridView1, "Alias", "Alias", DataGridViewAutoSizeColumnMode.AllCells);
            createGridcolumn(dataGridView1, "Uuid", "UUID", DataGridViewAutoSizeColumnMode.AllCells);
            createGridcolumn(dataGridView1, "IncomingInvoiceId", "Invoice Id", DataGridViewAutoSizeColumnMode.AllCells);
            createGridcolumn(dataGridView1, "GrossTotal", "Tutar", DataGridViewAutoSizeColumnMode.AllCells);
            createGridcolumn(dataGridView1, "Status", "Durum", DataGridViewAutoSizeColumnMode.AllCells);

            // Hidden columns still carry values. The button handlers read Uuid and
            // IncomingInvoiceId from the current row's cells by these names.
            this.dataGridView1.Columns["Alias"].Visible = false;
            this.dataGridView1.Columns["Uuid"].Visible = false;
            this.dataGridView1.Columns["IncomingInvoiceId"].Visible = false;
            this.dataGridView1.Columns["Status"].Visible = false;

            // N2 shows two decimals with the culture's separators, for example 1234.5 as 1,234.50
            // under an English culture. The CreateDate format "d" below is the culture's short
            // date.
            dataGridView1.Columns["GrossTotal"].DefaultCellStyle.Format = "N2";
            dataGridView1.Columns["GrossTotal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Columns["CreateDate"].DefaultCellStyle.Format = "d";
            this.dataGridView1.Columns["CreateDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Colors each row by index parity just before it paints, so row 0 is white, row 1
            // light gray, and so on. Because this runs on every paint, the stripes follow the
            // current indexes after rows are removed.
            dataGridView1.RowPrePaint += (sender, e) =>
            {
                if (e.RowIndex % 2 == 0)
                    dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                else
                    dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            };

            #endregion
        }

        /// <summary>
        /// Shows a marquee, awaits rows with PROCESSED and ARCHIVE both false ordered by
        /// INVOICEDATE, and binds a projection whose property names match the grid columns. The
        /// finally block hides the bar even when the query throws.
        /// </summary>
        private async Task readDb()
        {
            this.progressBar1.BringToFront();
            this.progressBar1.Visible = true;
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            try
            {
                using (DBEntities context = new DBEntities())
                {
                    // Rows are loaded without change tracking because they are only displayed
                    // here; the context is disposed right after binding.
                    List<WelvanixInvoices> list = await context.WelvanixInvoices.AsNoTracking().Where(x => x.PROCESSED == false && x.ARCHIVE == false).OrderBy(o => o.INVOICEDATE).ToListAsync();

                    // The handlers cast DataSource back to BindingSource to remove the current
                    // row, so DataSource must stay a BindingSource.
                    BindingSource source = new BindingSource();
                    // Materialized into a list so the BindingSource can remove items by index.
                    source.DataSource = list.Select(x => new
                    {
                        PartyName = x.PARTYNAME,
                        SenderTaxIdNo = x.TAXNO,
                        InvoiceReference = x.INVOICENO,
                        CreateDate = x.INVOICEDATE,
                        Alias = x.ALIAS,
                        Uuid = x.UUID,
                        IncomingInvoiceId = x.INVOICEID, //Fatura ID'si
                        Status = x.STATUS,
                        GrossTotal = x.GROSSTOTAL
                    }).ToList(); ;
                    dataGridView1.DataSource = source;
                }
            }
            finally
            {
                // The bar is reset to Blocks before it is hidden, so the next readDb starts from a
                // known style.
                progressBar1.Style = ProgressBarStyle.Blocks;          
                progressBar1.Visible = false;
            }
        }
        private void FormPavoIntegration_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Loading runs on Shown rather than Load so the form is already visible while the marquee
        /// runs.
        /// </summary>
        private async void FormPavoIntegration_Shown(object sender, EventArgs e)
        {
            await readDb();
        }

        /// <summary>
        /// Disables itself for the whole operation, including the awaited API call, so a second
        /// click cannot start a parallel fetch; the finally block re-enables it.
        /// </summary>
        private async void btnView_Click(object sender, EventArgs e)
        {
            // Returns when the grid is empty; otherwise CurrentCell is used to pick the selected
            // row.
            if (dataGridView1.Rows.Count <= 0) return;
            btnView.Enabled = false;
            try
            {
            
            if (this.activeIntegrator == IntegratorType.HizliBilisim)
            {
                string uuid = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["Uuid"].Value.ToString();
                
                byte[] pdfBytes = null;

                using (DBEntities context = new DBEntities())
                {
                    // This lookup is tracked, unlike the others, so the fetched PDF can be saved
                    // back to the same entity below.
                    var invoiceRecord = context.WelvanixInvoices.FirstOrDefault(x => x.UUID == uuid);
                    if (invoiceRecord != null)
                    {
                        // A non-empty DATA value serves as the cached PDF; the API is called only
                        // when DATA is null or empty.
                        if (invoiceRecord.DATA != null && invoiceRecord.DATA.Length > 0)
                        {
                            pdfBytes = invoiceRecord.DATA;
                        }
                        else
                        {
                            int appType = 1; // Default e-fatura
                            // The header is read from JsonFile.invoiceheader, or from a top-level
                            // invoiceheader. A ProfileID containing EARSIV or a Prefix starting
                            // with EAR selects 3; both checks are case-sensitive.
                            if (!string.IsNullOrEmpty(invoiceRecord.INVOICEDATAJSON))
                            {
                                try
                                {
                                    JObject jsonInv = JObject.Parse(invoiceRecord.INVOICEDATAJSON);
                                    JToken header = jsonInv["JsonFile"]?["invoiceheader"] ?? jsonInv["invoiceheader"];
                                    string profileId = header?["ProfileID"]?.ToString() ?? "";
                                    string prefix = header?["Prefix"]?.ToString() ?? "";
                                    
                                    if (profileId.Contains("EARSIV") || prefix.StartsWith("EAR"))
                                    {
                                        appType = 3; // E-Arşiv
                                    }
                                }
                                catch { }
                            }

                            // Request parameters for GetDocumentFile: document kind, invoice UUID,
                            // output type PDF and non-draft.
                            Dictionary<string, string> dataValues = new Dictionary<string, string>();
                            dataValues["AppType"] = appType.ToString();
                            dataValues["Uuid"] = uuid;
                            dataValues["Tur"] = "PDF";
                            dataValues["IsDraft"] = "false";
                            
                            HizliApiClient client = new HizliApiClient();
                            // The response is dynamic and indexed with null-conditionals, so a
                            // missing DocumentFile gives null, pdfBytes stays null and the error
                            // message below is shown. Invalid base64 throws FormatException, which
                            // the outer catch reports.
                            dynamic fileResponse = await client.GetEndPoint("GetDocumentFile", dataValues);
                            string base64Content = fileResponse?["DocumentFile"]?.ToString();
                            if (!string.IsNullOrEmpty(base64Content))
                            {
                                pdfBytes = Convert.FromBase64String(base64Content);
                            }

                            // Cache the retrieved PDF to DB
                            if (pdfBytes != null)
                            {
                                // Saving the bytes on the tracked entity means later views read
                                // DATA and skip the API.
                                invoiceRecord.DATA = pdfBytes;
                                context.Entry(invoiceRecord).State = EntityState.Modified;
                                context.SaveChanges();
                            }
                        }
                    }
                }
                
                if (pdfBytes != null)
                {
                    // The file name is the UUID, so viewing the same invoice again overwrites the
                    // same temp file.
                    string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), uuid + ".pdf");
                    System.IO.File.WriteAllBytes(tempPath, pdfBytes);
                    // UseShellExecute hands the file to the PDF application registered in Windows.
                    // Where no application opens it (Mono runs only executable files this way),
                    // PdfViewerForm shows it.
                    try
                    {
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(tempPath) { UseShellExecute = true });
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        // The viewer is shown modally, so this handler does not return until the
                        // user closes it.
                        new PdfViewerForm(tempPath).ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("Fatura PDF dosyası alınamadı.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Other integrators identify the row by the integer IncomingInvoiceId and render
                // the stored XML through FaturaSureciniBaslat.
                int invoiceId = Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["IncomingInvoiceId"].Value.ToString());
                using (DBEntities dbContext = new DBEntities())
                {
                    WelvanixInvoices rowData = dbContext.WelvanixInvoices.AsNoTracking().Where(x => x.INVOICEID == invoiceId).FirstOrDefault();
                    if (rowData != null)
                    {
                        FaturaSureciniBaslat(rowData.INVOICEDATAXML);
                    }
                }
            }
            }
            catch (Exception ex)
            {
                // Any failure from the database, the API, base64 decoding or file writing ends up
                // here as a message box.
                MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnView.Enabled = true;
            }
        }

        /// <summary>
        /// Common line shape filled from either JSON or XML, so the same matching loop serves both
        /// integrators.
        /// </summary>
        public class ParsedLineItem
        {
            public string ItemCode { get; set; }
            public short LineType { get; set; }
            public short GlobTrans { get; set; }
            public string UnitCode { get; set; }
        }


        /// <summary>
        /// Loads the selected invoice and extracts the party id and its lines. It builds one Cari
        /// DTO plus, for each eligible line, an item or service DTO and a unit DTO, prefilled from
        /// earlier WelvanixMatching rows. If FormMatching and then FormInvoice both return OK, it
        /// marks the invoice PROCESSED and removes its grid row.
        /// </summary>
        private async void btnMatching_Click(object sender, EventArgs e)
            {
            if (dataGridView1.Rows.Count <= 0) return;

            // This local hides the field and reflects the configuration as it is at the time of
            // the click.
            IntegratorType activeIntegrator = IntegratorParameters.GetConfig().ActiveIntegrator;

            List<FormMatching.MatchingDto> dtoList = new List<FormMatching.MatchingDto>();
            string partyIdentification = string.Empty;
            string invoiceUuid = string.Empty;
            int invoiceId = 0;
            string senderTaxIdNo = string.Empty;
            List<ParsedLineItem> lineItems = new List<ParsedLineItem>();

            WelvanixInvoices row;
            // The context is disposed before parsing; row is untracked and used only for reading.
            using (DBEntities dbContext = new DBEntities())
            {
                if (activeIntegrator == IntegratorType.HizliBilisim)
                {
                    invoiceUuid = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["Uuid"].Value.ToString();
                    row = await dbContext.WelvanixInvoices.AsNoTracking()
                        .Where(x => x.UUID == invoiceUuid).FirstOrDefaultAsync();
                }
                else
                {
                    invoiceId = Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["IncomingInvoiceId"].Value);
                    row = await dbContext.WelvanixInvoices.AsNoTracking()
                        .Where(x => x.INVOICEID == invoiceId).FirstOrDefaultAsync();
                }
            }

            if (row == null) { MessageBox.Show("Fatura verisi bulunamadı.", "Hata"); return; }

            if (activeIntegrator == IntegratorType.HizliBilisim)
            {
                try
                {
                    JObject parsedJson = JObject.Parse(row.INVOICEDATAJSON);
                    // Accepts both the wrapped form, with the invoice under JsonFile, and an
                    // unwrapped root object.
                    JObject invoiceObj = (parsedJson["JsonFile"] as JObject) ?? parsedJson;
                    
                    var customer = invoiceObj["customer"] as JObject;
                    // Falls back from customer.IdentificationID to the row's TAXNO and then to an
                    // empty string. The result becomes the PARTYCODE key for every lookup below.
                    senderTaxIdNo = customer?["IdentificationID"]?.ToString() ?? row.TAXNO ?? "";
                    partyIdentification = senderTaxIdNo;

                    var invoiceLines = invoiceObj["invoiceLines"] as JArray;
                    if (invoiceLines != null)
                    {
                        foreach (var line in invoiceLines)
                        {
                            string sellerItemCode = line["Item_ID_Seller"]?.ToString();
                            string itemName = line["Item_Name"]?.ToString();
                            // Prefers the seller's item id and falls back to the item name. For
                            // example, an empty Item_ID_Seller with Item_Name "Vida" gives "Vida".
                            string finalItemCode = !string.IsNullOrEmpty(sellerItemCode) ? sellerItemCode : itemName;

                            // JSON lines always get LineType 0 and GlobTrans 0, so every one of
                            // them passes the filter below and is treated as Malzeme.
                            lineItems.Add(new ParsedLineItem
                            {
                                ItemCode = finalItemCode ?? "",
                                LineType = 0,
                                GlobTrans = 0,
                                UnitCode = line["Quantity_Unit_User"]?.ToString() ?? "C62"
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure returns before any DTOs are built or dialogs are opened.
                    MessageBox.Show("Hızlı Bilişim veri çözümleme hatası: " + ex.Message, "Hata"); return;
                }
            }
            else
            {
                // Parse returns a populated PavoXmlParse. Its PartyIdentification serves both as
                // the party id and as the sender tax number.
                PavoXmlParse xmlParser = new PavoXmlParse(row.INVOICEDATAXML);
                PavoXmlParse xml = xmlParser.Parse();
                partyIdentification = xml.PartyIdentification;
                senderTaxIdNo = xml.PartyIdentification;

                foreach (var h in xml.Lines)
                {
                    string sellerItemCode = h.ItemCode;
                    string itemName = h.ItemName;
                    string finalItemCode = !string.IsNullOrEmpty(sellerItemCode) ? sellerItemCode : itemName;

                    lineItems.Add(new ParsedLineItem 
                    { 
                        ItemCode = finalItemCode ?? "", 
                        LineType = h.LineType, 
                        GlobTrans = h.GlobTrans, 
                        UnitCode = h.UnitCode 
                    });
                }
            }
            // Reused as the found CODEINTHELOGO for each lookup and reset before each one. An
            // empty value marks the DTO as unmatched.
            string foundedCustomerLogicalRef = string.Empty;

            // Cari eşleştirmesi
            if (!string.IsNullOrEmpty(partyIdentification))
            {
                // A party mapping must have both PARTYCODE and COMMONCODE equal to the party id.
                // When the id is empty the lookup is skipped, but the Cari DTO is still added as
                // unmatched.
                using (DBEntities dbContext = new DBEntities())
                {
                    var matchInDb = dbContext.WelvanixMatching
                        .Where(x =>
                           x.TYP == (short)TeldeBex.Models.Matching.Cari &&
                           x.PARTYCODE == partyIdentification &&
                           x.COMMONCODE == partyIdentification)
                        .FirstOrDefault();

                    if (matchInDb != null)
                    {
                        foundedCustomerLogicalRef = matchInDb.CODEINTHELOGO;
                    }
                }
            }

            // Cari eşleştirmesini ekle
            dtoList.Add(new FormMatching.MatchingDto
            {
                WebFirmCode = partyIdentification,
                LogoCode = foundedCustomerLogicalRef,
                WebCode = partyIdentification,
                Matching = string.IsNullOrEmpty(foundedCustomerLogicalRef) ? false : true,
                Typ = TeldeBex.Models.Matching.Cari
            });

            // Only lines with LineType 0 or 4 and GlobTrans 0 produce DTOs. Example: lines with
            // types 0, 4 and 2 give 1 + 2 * 2 = 5 DTOs. Repeated item codes are not merged.
            foreach (var line in lineItems.Where(x => new short[] { 0, 4 }.Contains(x.LineType) && x.GlobTrans == 0))
            {
                // Malzeme
                foundedCustomerLogicalRef = string.Empty;
                // Defaults to Malzeme. It becomes Hizmet for LineType 4 only when ItemCode is
                // non-empty; an empty code skips the lookup and stays an unmatched Malzeme.
                TeldeBex.Models.Matching typ = Matching.Malzeme;
                if (!string.IsNullOrEmpty(line.ItemCode))
                {
                    if (line.LineType == 4) typ = Matching.Hizmet;
                    // Each lookup opens its own context, so every eligible line costs up to two
                    // queries.
                    using (DBEntities dbContext = new DBEntities())
                    {
                        var matchInDb = dbContext.WelvanixMatching
                            .Where(x =>
                               x.TYP == (short)typ &&
                               x.PARTYCODE == partyIdentification &&
                               x.COMMONCODE == line.ItemCode)
                            .FirstOrDefault();

                        if (matchInDb != null)
                        {
                            foundedCustomerLogicalRef = matchInDb.CODEINTHELOGO;
                        }
                    }
                }

                dtoList.Add(new FormMatching.MatchingDto
                {
                    WebFirmCode = partyIdentification,
                    LogoCode = foundedCustomerLogicalRef,
                    WebCode = line.ItemCode,
                    Matching = string.IsNullOrEmpty(foundedCustomerLogicalRef) ? false : true,
                    Typ = typ
                });

                // Birim
                foundedCustomerLogicalRef = string.Empty;

                // The unit lookup runs for every eligible line, even when ItemCode is empty.
                using (DBEntities dbContext = new DBEntities())
                {
                    var matchInDb = dbContext.WelvanixMatching
                        .Where(x =>
                           x.TYP == (short)TeldeBex.Models.Matching.Birim &&
                           x.PARTYCODE == partyIdentification &&
                           x.COMMONCODE == line.UnitCode)
                        .FirstOrDefault();

                    if (matchInDb != null)
                    {
                        foundedCustomerLogicalRef = matchInDb.CODEINTHELOGO;
                    }
                }

                dtoList.Add(new FormMatching.MatchingDto
                {
                    WebFirmCode = partyIdentification,
                    LogoCode = foundedCustomerLogicalRef,
                    WebCode = line.UnitCode,
                    Matching = string.IsNullOrEmpty(foundedCustomerLogicalRef) ? false : true,
                    Typ = Matching.Birim
                });

            }

            // The whole list, party row first, goes to FormMatching; nothing else happens unless
            // it returns OK.
            using (FormMatching form = new FormMatching(dtoList, partyIdentification))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Passes parsed XML for Pavo or raw JSON for HizliBilisim to FormInvoice; any
                    // other integrator passes both as null.
                    IntegratorType integratorType = IntegratorParameters.GetConfig().ActiveIntegrator;
                    PavoXmlParse parsedXml = integratorType == IntegratorType.Pavo ? new PavoXmlParse(row.INVOICEDATAXML).Parse() : null;
                    string jsonData = integratorType == IntegratorType.HizliBilisim ? row.INVOICEDATAJSON : null;

                    using (FormInvoice formInvoice = new FormInvoice(0, false, new AddDocClass { tableName = "INVOICE", trCode = 1 }, null, parsedXml, jsonData))
                    {

                        if (formInvoice.ShowDialog() == DialogResult.OK)
                        {
                            using (DBEntities dbContext = new DBEntities())
                            {
                                WelvanixInvoices welvanixInvoice = null;
                                // HizliBilisim finds the invoice by UUID with tracking. The other
                                // path loads it untracked by INVOICEID, and setting its state to
                                // Modified attaches it so SaveChanges updates it.
                                if (activeIntegrator == IntegratorType.HizliBilisim)
                                {
                                    welvanixInvoice = dbContext.WelvanixInvoices.FirstOrDefault(x => x.UUID == invoiceUuid);
                                }
                                else
                                {
                                    welvanixInvoice = dbContext.WelvanixInvoices.AsNoTracking().FirstOrDefault(x => x.INVOICEID == invoiceId);
                                }

                                if (welvanixInvoice != null)
                                {
                                    // Once PROCESSED is true, readDb's filter no longer returns
                                    // this invoice.
                                    welvanixInvoice.PROCESSED = true;
                                    dbContext.Entry(welvanixInvoice).State = EntityState.Modified;
                                    dbContext.SaveChanges();
                                }
                            }

                            // Removes the row locally instead of reloading from the database. It
                            // relies on the current row still being the one that was processed. The item goes through the
                            // grid's BindingSource (Mono's Rows.RemoveAt on a bound grid drops its last row instead).
                            if (dataGridView1.CurrentCell != null && dataGridView1.CurrentCell.RowIndex >= 0)
                            {
                                ((BindingSource)dataGridView1.DataSource).RemoveAt(dataGridView1.CurrentCell.RowIndex);
                            }
                        }
                    }
                }
            }
        }

        


        /// <summary>
        /// Sets ARCHIVE on the selected invoice inside a transaction, then removes the row from the
        /// BindingSource without reloading from the database.
        /// </summary>
        private void btnArchive_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count <= 0) return;

            int invoiceId = Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["IncomingInvoiceId"].Value);

            using (DBEntities dbContext = new DBEntities())
            {
                using (var tran = dbContext.Database.BeginTransaction())
                {
                    WelvanixInvoices row = dbContext.WelvanixInvoices.Where(x => x.INVOICEID == invoiceId).FirstOrDefault();
                    row.ARCHIVE= true;
                    dbContext.Entry(row).State = EntityState.Modified;
                    dbContext.SaveChanges();

                    // The single SaveChanges is made durable by this commit; disposing the
                    // transaction without committing would roll it back.
                    tran.Commit();
                }
            }

            ((BindingSource)dataGridView1.DataSource).RemoveAt(dataGridView1.CurrentCell.RowIndex);
        }


        /// <summary>
        /// Closing needs this button because the designer turns off the form's ControlBox.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Returns the embedded XSLT as text. It first looks for an AdditionalDocumentReference
        /// whose DocumentTypeCode is XSLT, otherwise takes the first EmbeddedDocumentBinaryObject
        /// in the document. Elements are matched by local name, so namespaces are ignored. It
        /// returns null when nothing is found, or after showing a message on any error.
        /// </summary>
        private string XsltAyikla(string xmlIcerik)
        {
            try
            {
                XDocument xdoc = XDocument.Parse(xmlIcerik);
                string xsltBase64 = xdoc.Descendants()
                    .Where(e => e.Name.LocalName == "AdditionalDocumentReference" &&
                                e.Elements().Any(sub => sub.Name.LocalName == "DocumentTypeCode" && sub.Value == "XSLT"))
                    .SelectMany(e => e.Elements().Where(d => d.Name.LocalName == "EmbeddedDocumentBinaryObject"))
                    .Select(x => x.Value)
                    .FirstOrDefault();

                if (string.IsNullOrEmpty(xsltBase64))
                {
                    // Fallback: Belge içerisinde ilk bulunan Base64 internal dokümanı XSLT olabilir
                    xsltBase64 = xdoc.Descendants()
                        .Where(e => e.Name.LocalName == "EmbeddedDocumentBinaryObject")
                        .Select(e => e.Value)
                        .FirstOrDefault();
                }

                if (!string.IsNullOrEmpty(xsltBase64))
                {
                    byte[] xsltBytes = Convert.FromBase64String(xsltBase64);
                    // The decoded bytes are read as UTF-8 text.
                    return System.Text.Encoding.UTF8.GetString(xsltBytes);
                }
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("XSLT Ayıklama Hatası: " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Applies the XSLT to the invoice XML and returns the HTML output. On any failure,
        /// including null input reaching Trim, it shows the outer and inner exception messages and
        /// returns an empty string, which FaturaSureciniBaslat treats as a stop.
        /// </summary>
        private string TransformXmlToHtml(string xmlContent, string xsltContent)
        {
            try
            {
                // Boş verileri engellemek için
                xmlContent = xmlContent.Trim().Replace("\uFEFF", "");
                // Replace removes every U+FEFF character in the text, not only a leading one.
                xsltContent = xsltContent.Trim().Replace("\uFEFF", "");

                using (StringReader srXml = new StringReader(xmlContent))
                using (StringReader srXslt = new StringReader(xsltContent))
                {
                    System.Xml.Xsl.XslCompiledTransform xslt = new System.Xml.Xsl.XslCompiledTransform();
                    // The stylesheet is loaded with default settings and transformed without an
                    // argument list; output goes into the StringWriter.
                    xslt.Load(System.Xml.XmlReader.Create(srXslt));

                    using (StringWriter sw = new StringWriter())
                    {
                        xslt.Transform(System.Xml.XmlReader.Create(srXml), null, sw);
                        return sw.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Dönüştürme Hatası: {ex.Message}\nInner: {ex.InnerException?.Message}");
                return "";
            }
        }
        /// <summary>
        /// Writes the HTML to a fixed temp.html in a TempPDF folder under the application
        /// directory, converts it with Spire.Pdf and saves it as Fatura_ plus the first 8
        /// characters of a new GUID, such as Fatura_3f2a9c1b.pdf. The PDF is left in place for the
        /// viewer. On error it shows a message and returns null.
        /// </summary>
        private string SaveAsPdfWithSpire(string htmlContent)
        {
            try
            {
                string tempDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempPDF");
                if (!Directory.Exists(tempDir)) Directory.CreateDirectory(tempDir);

                string pdfPath = Path.Combine(tempDir, "Fatura_" + Guid.NewGuid().ToString().Substring(0, 8) + ".pdf");

                // Spire.PDF Yöntemi (HTML Loading)
                string htmlPath = Path.Combine(tempDir, "temp.html");
                File.WriteAllText(htmlPath, htmlContent, System.Text.Encoding.UTF8);

                using (Spire.Pdf.PdfDocument pdfDoc = new Spire.Pdf.PdfDocument())
                {
                    pdfDoc.LoadFromFile(htmlPath, Spire.Pdf.FileFormat.HTML);
                    pdfDoc.SaveToFile(pdfPath);
                    pdfDoc.Close();
                }

                // Only the intermediate HTML is deleted here; because its name is fixed, each call
                // reuses the same file.
                if (File.Exists(htmlPath)) File.Delete(htmlPath);

                return pdfPath;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Spire.Pdf Dönüştürme Hatası:\n{ex.Message}", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Chains extraction, transform, PDF creation and display. Each step returns null or empty
        /// on failure, so the chain stops at the first failed step. A document with no embedded
        /// object ends the chain silently because XsltAyikla then returns null without a message.
        /// </summary>
        private void FaturaSureciniBaslat(string xmlIcerik)
        {
            string xsltMetni = XsltAyikla(xmlIcerik);
            if (!string.IsNullOrEmpty(xsltMetni))
            {
                string htmlSonuc = TransformXmlToHtml(xmlIcerik, xsltMetni);
                if (!string.IsNullOrEmpty(htmlSonuc))
                {
                    string pdfYolu = SaveAsPdfWithSpire(htmlSonuc);
                    if (!string.IsNullOrEmpty(pdfYolu))
                    {
                        // The generated PDF is shown modally in the same viewer used when the
                        // shell cannot open a file.
                        PdfViewerForm pdfViewer = new PdfViewerForm(pdfYolu);
                        pdfViewer.ShowDialog();
                    }
                }
            }
        }
    }
}
