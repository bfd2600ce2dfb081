/*
 * Reads item records from an XML file into a grid, then creates each new item as a material record
 * through the data object returned by comObj. The read button parses the file off the UI thread
 * into a DataTable with fixed columns and binds it to dataGridView1. The start button later reads
 * those same column names back from the grid rows, so it has nothing to import until a file has
 * been read. It checks codes against db.Items and unit sets from db.Unitsetf and db.Unitsetl,
 * saves each remaining row, and writes every outcome into an added status column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace TeldeBex
{
    public partial class FormImportItemXml : Form
    {
        /// <summary>
        /// Created when the form is constructed and shared by every save in
        /// SaveItemWithLogoObjects; the closing handler drops the reference.
        /// </summary>
        private IEntiretyApplication comObj = new EntiretyApplication();

        public FormImportItemXml()
        {
            InitializeComponent();
        }

        // AŞAMA 1: Asenkron XML'den DataTable'a Veri Okuyucu Metot
        private Task<DataTable> LoadXmlToDataTableAsync(string dosyaYolu)
        {
            // Parsing runs on a thread-pool thread; an exception from XDocument.Load or the
            // parsing surfaces at the await in btnXMLRead_Click and is caught there.
            return Task.Run(() =>
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Code", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("UnitSetCode", typeof(string));
                dt.Columns.Add("Vat", typeof(double));
                dt.Columns.Add("Barcodes", typeof(string));

                var doc = XDocument.Load(dosyaYolu);
                // Matches MMBOItemExchange elements at any depth, one row each; a file with none
                // gives an empty table and a count of 0.
                var items = doc.Descendants("MMBOItemExchange");

                foreach (var item in items)
                {
                    DataRow row = dt.NewRow();
                    // A missing element or value attribute yields an empty string, not null, so
                    // these cells always hold text.
                    row["Code"] = item.Element("Code")?.Attribute("value")?.Value ?? "";
                    row["Name"] = item.Element("Name")?.Attribute("value")?.Value ?? "";

                    var unitSetRef = item.Element("UnitSetRef");
                    // The unit set code is taken from the Code attribute of UnitSetRef, not from a
                    // value attribute like the other fields.
                    row["UnitSetCode"] = unitSetRef?.Attribute("Code")?.Value ?? "";

                    // A missing RetailSalesVat defaults to "20"; the invariant culture makes
                    // "18.5" parse as 18.5, while an unparsable text such as "abc" leaves vatRate
                    // at 0 rather than 20.
                    string vatValue = item.Element("RetailSalesVat")?.Attribute("value")?.Value ?? "20";
                    double.TryParse(vatValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double vatRate);
                    row["Vat"] = vatRate;

                    // Collects BarCode values from every MMBOUnitBarCode under the item, dropping
                    // empty and repeated ones; "111" and "222" are stored as "111, 222", which
                    // btnStart_Click splits on commas and trims.
                    var barcodes = item.Descendants("MMBOUnitBarCode")
                                       .Select(bc => bc.Element("BarCode")?.Attribute("value")?.Value)
                                       .Where(b => !string.IsNullOrEmpty(b))
                                       .Distinct()
                                       .ToList();
                    row["Barcodes"] = string.Join(", ", barcodes);

                    dt.Rows.Add(row);
                }
                return dt;
            });
        }

        // AŞAMA 2: Dosya Seçme ve Form Yükleme Butonu
        private async void btnXMLRead_Click(object sender, EventArgs e)
        {
            // A local dialog is created here and disposed once the using block ends.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "XML Dosyaları (*.xml)|*.xml|Tüm Dosyalar (*.*)|*.*";
                openFileDialog.Title = "Logo Malzeme XML Dosyası Seçin";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The button stays disabled and the wait cursor shown while the file
                        // loads; the finally block restores both even after an error.
                        btnXMLRead.Enabled = false;
                        UseWaitCursor = true;
                        this.Text = "Seçilen Dosya: " + System.IO.Path.GetFileName(openFileDialog.FileName);

                        DataTable dt = await LoadXmlToDataTableAsync(openFileDialog.FileName);
                        // Binding the DataTable gives the grid columns the names Code, Name,
                        // UnitSetCode, Vat and Barcodes, which btnStart_Click looks up by name.
                        dataGridView1.DataSource = dt;

                        MessageBox.Show($"{dt.Rows.Count} adet kayıt başarıyla yüklendi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("XML Okuma Hatası:\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        btnXMLRead.Enabled = true;
                        UseWaitCursor = false;
                    }
                }
            }
        }

        /// <summary>
        /// One line of a unit set with its two conversion factors, copied into the matching unit
        /// line of each new item.
        /// </summary>
        public class UnitSetLineDto
        {
            public int UnitLineRef { get; set; }
            public double ConvFact1 { get; set; }
            public double ConvFact2 { get; set; }
        }

        /// <summary>
        /// A unit set's reference plus its lines; btnStart_Click keys these by set code.
        /// </summary>
        public class UnitSetInfoDto
        {
            public int UnitSetRef { get; set; }
            public List<UnitSetLineDto> Lines { get; set; } = new List<UnitSetLineDto>();
        }

        // AŞAMA 3: Veritabanı Kaydetme Butonu
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The status column is added only on the first click; later clicks reuse it and
            // overwrite its cells.
            if (!dataGridView1.Columns.Contains("itemCheck"))
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "itemCheck";
                col.HeaderText = "Durumu";
                col.ReadOnly = true;
                dataGridView1.Columns.Add(col);
            }

            using (DBEntities db = new DBEntities())
            {
                // Trimmed, distinct, non-empty codes, used to fetch only the matching items from
                // the database.
                List<string> gridCodes = dataGridView1.Rows.Cast<DataGridViewRow>()
                                        .Where(r => !r.IsNewRow && r.Cells["Code"].Value != null)
                                        .Select(r => r.Cells["Code"].Value.ToString().Trim())
                                        .Where(c => !string.IsNullOrEmpty(c))
                                        .Distinct()
                                        .ToList();

                // With no usable code the method warns and returns before any further database
                // work.
                if (!gridCodes.Any())
                {
                    MessageBox.Show("Aktarılacak geçerli veri bulunamadı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Loaded once; codes saved during the loop are added to it, so a code repeated
                // later in the same grid is marked as already existing.
                List<string> existingItems = db.Items.AsNoTracking()
                                               .Where(x => gridCodes.Contains(x.CODE))
                                               .Select(x => x.CODE)
                                               .ToList();

                // Birim Setlerini ve Hatlarını tek seferde belleğe alıyoruz
                var unitSetInfos = db.Unitsetf.AsNoTracking()
                                    .Select(setf => new
                                    {
                                        SetCode = setf.CODE,
                                        UnitSetRef = setf.LOGICALREF,
                                        Lines = db.Unitsetl.Where(l => l.UNITSETREF == setf.LOGICALREF)
                                        .Select(l => new UnitSetLineDto
                                        {
                                            UnitLineRef = l.LOGICALREF,
                                            ConvFact1 = (double)l.CONVFACT1,
                                            ConvFact2 = (double)l.CONVFACT2
                                        })
                                    })
                                    .ToDictionary(x => x.SetCode, x => new UnitSetInfoDto
                                    {
                                        UnitSetRef = x.UnitSetRef,
                                        Lines = x.Lines.ToList()
                                    });

                // failCount grows only when a save throws; rows skipped for an empty code, an
                // existing item or an unknown unit set count in neither total.
                int successCount = 0, failCount = 0;

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.IsNewRow) continue;

                    string code = row.Cells["Code"].Value?.ToString()?.Trim();
                    string name = row.Cells["Name"].Value?.ToString()?.Trim();
                    string setCode = row.Cells["UnitSetCode"].Value?.ToString()?.Trim();
                    // A null Vat cell falls back to 20.0, matching the reader's default.
                    double vat = Convert.ToDouble(row.Cells["Vat"].Value ?? 20.0);
                    string barcodesString = row.Cells["Barcodes"].Value?.ToString();

                    if (string.IsNullOrEmpty(code)) continue;

                    if (existingItems.Contains(code))
                    {
                        SetRowStatus(row, "Ürün Zaten Var", Color.Orange, Color.Black);
                        continue;
                    }

                    // unitSetInfos holds every unit set with its lines, read in one query before
                    // the loop; a set code not among them marks the row and skips it.
                    if (!unitSetInfos.TryGetValue(setCode, out UnitSetInfoDto unitInfo))
                    {
                        SetRowStatus(row, "Birim Seti Bulunamadı", Color.LightCoral, Color.White);
                        continue;
                    }

                    // Rebuilds the barcode list from the joined text; an empty cell gives an empty
                    // list, so the item gets no barcode lines.
                    List<string> barcodes = string.IsNullOrEmpty(barcodesString)
                        ? new List<string>()
                        : barcodesString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                        .Select(b => b.Trim()).ToList();

                    try
                    {
                        // The save either returns true or throws, so the catch below handles every
                        // failure.
                        if (SaveItemWithLogoObjects(code, name, vat, unitInfo, barcodes))
                        {
                            SetRowStatus(row, "Eklendi (Logo API)", Color.LightGreen, Color.DarkGreen);
                            existingItems.Add(code);
                            successCount++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message already carries the prefix added by SaveItemWithLogoObjects.
                        SetRowStatus(row, "Hata: " + ex.Message, Color.Red, Color.White);
                        failCount++;
                    }
                }

                MessageBox.Show($"Aktarım Tamamlandı.\nBaşarılı: {successCount}\nHatalı/Atlanan: {failCount}",
                                "İşlem Sonucu", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fills a new material record with card fields, the same VAT in five VAT fields, the unit
        /// set reference, one unit line per unit set line, barcodes on the first unit line only and
        /// one extended-fields line, then posts it. Success is judged by a positive LOGICALREF
        /// after Post; otherwise the object's ErrorMessage is thrown, and every exception is
        /// rethrown with only its message kept behind a fixed prefix.
        /// </summary>
        private bool SaveItemWithLogoObjects(string code, string name, double vat, UnitSetInfoDto unitInfo, List<string> barcodes)
        {
            try
            {
                var obj = comObj.NewDataObject(DataObjectType.doMaterial);
                // New() starts an empty record that the field assignments below fill before Post.
                obj.New();

                obj.DataFields.DBFieldByName("CARDTYPE").Value = 1;
                obj.DataFields.DBFieldByName("CODE").Value = code;
                obj.DataFields.DBFieldByName("NAME").Value = name;
                obj.DataFields.DBFieldByName("CAPIBLOCK_CREADEDDATE").Value = DateTime.Now;

                // KDV Atamaları
                obj.DataFields.DBFieldByName("VAT").Value = vat;
                obj.DataFields.DBFieldByName("SELLVAT").Value = vat;
                obj.DataFields.DBFieldByName("RETURNVAT").Value = vat;
                obj.DataFields.DBFieldByName("SELLPRVAT").Value = vat;
                obj.DataFields.DBFieldByName("RETURNPRVAT").Value = vat;

                // Birim Seti Bağlantısı
                obj.DataFields.DBFieldByName("UNITSETREF").Value = unitInfo.UnitSetRef;

                // Birim Hattı Doldurma
                var itmUnitALines = obj.DataFields.DBFieldByName("ITMUNITA").Lines;
                // Serves as both LOGICALREF and LINENR of each unit line; a set with three lines
                // gives 1, 2 and 3.
                int unitLineNr = 1;

                foreach (var line in unitInfo.Lines)
                {
                    itmUnitALines.AppendLine();
                    // AppendLine adds at the end, so index RecordCount - 1 is the line just added.
                    var currentUnitLine = itmUnitALines[itmUnitALines.RecordCount - 1];

                    currentUnitLine.DBFieldByName("LOGICALREF").Value = unitLineNr;
                    // Reads the record's LOGICALREF before Post has run.
                    currentUnitLine.DBFieldByName("ITEMREF").Value = obj.DataFields.DBFieldByName("LOGICALREF").AsInteger;
                    currentUnitLine.DBFieldByName("UNITLINEREF").Value = line.UnitLineRef;
                    currentUnitLine.DBFieldByName("LINENR").Value = unitLineNr;
                    currentUnitLine.DBFieldByName("CONVFACT1").Value = line.ConvFact1;
                    currentUnitLine.DBFieldByName("CONVFACT2").Value = line.ConvFact2;

                    // Barkodları Sadece 1. Satıra (Asıl Birim Barkodlarına) Yaz
                    if (unitLineNr == 1 && barcodes != null && barcodes.Count > 0)
                    {
                        var unitBarcodeLines = currentUnitLine.DBFieldByName("UNITBARCODE").Lines;
                        int barcodeNr = 1;
                        foreach (var barcodeTxt in barcodes)
                        {
                            unitBarcodeLines.AppendLine();
                            var bLine = unitBarcodeLines[unitBarcodeLines.RecordCount - 1];
                            // Links the barcode to its unit line through that line's LOGICALREF,
                            // which here is always 1.
                            bLine.DBFieldByName("ITMUNITAREF").Value = currentUnitLine.DBFieldByName("LOGICALREF").AsInteger;
                            bLine.DBFieldByName("ITEMREF").Value = obj.DataFields.DBFieldByName("LOGICALREF").AsInteger;
                            bLine.DBFieldByName("UNITLINEREF").Value = line.UnitLineRef;
                            bLine.DBFieldByName("LINENR").Value = barcodeNr;
                            bLine.DBFieldByName("BARCODE").Value = barcodeTxt;
                            bLine.DBFieldByName("VARIANTREF").Value = 0;
                            bLine.DBFieldByName("TYP").Value = 0;
                            barcodeNr++;
                        }
                    }
                    unitLineNr++;
                }

                // Ek Özellik Bilgileri Aktarımı
                int defLineIndex = 0;
                // Exactly one extended-fields line is added, with module number 6 and zeroed
                // references.
                var defnFieldsLines = obj.DataFields.DBFieldByName("DEFNFLDSCARDV").Lines;
                defnFieldsLines.AppendLine(); // Default BOŞ satırı ekleniyor
                defnFieldsLines[defLineIndex].DBFieldByName("MODULENR").Value = 6;
                defnFieldsLines[defLineIndex].DBFieldByName("LEVEL_").Value = 0;
                defnFieldsLines[defLineIndex].DBFieldByName("PARENTREF").Value = 0;
                defnFieldsLines[defLineIndex].DBFieldByName("OWNERREF").Value = 0;
                // Clears TEXTFLDS1 through TEXTFLDS50 and, on the next line, NUMFLDS1 through
                // NUMFLDS50.
                for (int j = 1; j <= 50; j++) defnFieldsLines[defLineIndex].DBFieldByName("TEXTFLDS" + j).Value = "";
                for (int j = 1; j <= 50; j++) defnFieldsLines[defLineIndex].DBFieldByName("NUMFLDS" + j).Value = 0;
                defnFieldsLines[defLineIndex].DBFieldByName("RECSTATUS").Value = 1;
                defnFieldsLines[defLineIndex].DBFieldByName("SITEID").Value = 0;
                defnFieldsLines[defLineIndex].DBFieldByName("ORGLOGICREF").Value = 0;
                defnFieldsLines[defLineIndex].DBFieldByName("RECORDSTATUS").Value = 0;

                // Writes the record; the LOGICALREF check below decides success.
                obj.Post();

                if (obj.DataFields.DBFieldByName("LOGICALREF").AsInteger > 0)
                {
                    return true;
                }
                else
                {
                    // The object's ErrorMessage becomes the text of the thrown exception.
                    string hataMesaji = obj.ErrorMessage;
                    throw new Exception("[" + hataMesaji);
                }
            }
            catch (Exception ex)
            {
                // Any failure above, including the one just thrown, reaches the caller with this
                // prefix and without its original type.
                throw new Exception("BObjects Hatası: " + ex.Message);
            }
        }

        /// <summary>
        /// Needs the itemCheck column, which btnStart_Click adds before any call here.
        /// </summary>
        private void SetRowStatus(DataGridViewRow row, string statusText, Color backColor, Color foreColor)
        {
            row.Cells["itemCheck"].Value = statusText;
            row.Cells["itemCheck"].Style.BackColor = backColor;
            row.Cells["itemCheck"].Style.ForeColor = foreColor;
        }

        /// <summary>
        /// Drops the form's reference to comObj when the form closes, after which no further save
        /// runs from this form.
        /// </summary>
        private void FormImportItemXml_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (comObj != null)
            {
                comObj = null;
            }
        }
    }
}
