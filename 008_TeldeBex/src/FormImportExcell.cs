/*
 * Loads the first worksheet of a chosen Excel file into a grid with a fixed set of columns, then
 * turns each grid row into stock records. On form load, one grid column is added per entry of
 * columns. The read button copies the sheet's used range into a DataTable whose column names match
 * the grid's, and binds the table to the grid. The start button runs ImportRows, which validates
 * each row, resolves its unit, and then does one of two things. For an existing item code it can
 * replace the item's sales price. For a new code it builds and posts a material data object. Every
 * row that finishes gets a status text in its itemCheck cell.
 */
using Jacksonsoft;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeldeBex
{
    public class FormImportExcell : Form
    {
        private IContainer components;
        private Button btnStart;
        private DataGridView dataGridView1;
        private Button btnExcellRead;
        private OpenFileDialog openFileDialog1;
        private MenuStrip menuStrip1;
        /// <summary>
        /// When checked, ImportRows replaces the sales price of items that already exist; new items
        /// are handled the same either way.
        /// </summary>
        private CheckBox checkBox1;

        /// <summary>
        /// Each pair is {grid column name, header text}. The order is positional: Excel column 1
        /// fills itemCode, column 2 fills itemName, and so on. The names double as DataTable column
        /// names, DataPropertyName values and the cell keys read in ImportRows. itemCheck is last,
        /// and ImportRows overwrites it for each row it finishes.
        /// </summary>
        private string[][] columns = new string[][]
        {
            new []{ "itemCode",  "Malzeme Kodu" },
            new []{ "itemName",  "Malzeme Açıklaması" },
            new []{ "unitCode", "Birim" },
            new []{ "barcode", "Barkod" },
            new []{ "price", "Satış Fiyat" },
            new []{ "vat", "Kdv" },
            new []{ "currency", "Döviz Kuru" },
            new []{ "itemCheck", "Kontrol" }
        };

        /// <summary>
        /// Index i belongs to grid column i, because the boxes are added in column order.
        /// </summary>
        List<ComboBox> headerComboBoxes = new List<ComboBox>(); // ComboBoxlar bu listede saklanacak

        public FormImportExcell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one drop-down per grid column, each starting at index 0, adds it both to the form
        /// and to headerComboBoxes in column order, then places them over the headers.
        /// </summary>
        private void CreateHeaderComboBoxes()
        {
            headerComboBoxes.Clear(); // Eski ComboBoxları temizle

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(columns);
                cb.SelectedIndex = 0;

                // The box's column is found from its position in headerComboBoxes, which matches
                // the grid column order it was created in.
                cb.SelectedIndexChanged += (sender, e) =>
                {
                    ComboBox current = sender as ComboBox;
                    int colIndex = headerComboBoxes.IndexOf(current);
                    string selected = current.SelectedItem.ToString();
                };

                this.Controls.Add(cb);
                headerComboBoxes.Add(cb);
            }

            // Pozisyonları ayarla
            PositionAllComboBoxes();
        }

        /// <summary>
        /// GetCellDisplayRectangle with row -1 gives the header cell relative to the grid, and the
        /// grid's Left/Top convert it to form coordinates. Each box sits 30 pixels higher and is
        /// inset by 1 pixel on each side. Example: grid Left 12, header X 40, width 100 gives a box
        /// at X 53 with width 98. The list must hold at least as many boxes as the grid has
        /// columns.
        /// </summary>
        private void PositionAllComboBoxes()
        {
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                Rectangle rect = dataGridView1.GetCellDisplayRectangle(i, -1, true);
                headerComboBoxes[i].SetBounds(
                    dataGridView1.Left + rect.X + 1,
                    dataGridView1.Top + rect.Y - 30,
                    rect.Width - 2,
                    rect.Height - 2
                );
                // Keeps the box drawn above the grid, which overlaps it.
                headerComboBoxes[i].BringToFront();
            }
        }

        /// <summary>
        /// Runs once when the form loads, so the grid has its fixed columns before any file is read
        /// and bound.
        /// </summary>
        private void FormInportExcell_Load(object sender, EventArgs e)
        {
            foreach (string[] i in columns)
            {
                dataGridView1.Columns.Add(i[0], i[1]);
            }
        }

        private void btnExcellRead_Click(object sender, EventArgs e)
        {
            // A cancelled dialog returns null, so the user is warned and nothing else changes.
            string excelFilePath = ExcelFileSelect();
            if (string.IsNullOrEmpty(excelFilePath))
            {
                MessageBox.Show("Excel dosyası seçiniz!", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.Text = "Seçilen Dosya: " + System.IO.Path.GetFileName(excelFilePath);
            // The old binding is dropped first, so a failed read leaves the grid without the
            // previous file's rows.
            dataGridView1.DataSource = null;

            // Declared outside the try so the finally block can close and release whichever of
            // them were created before a failure.
            Microsoft.Office.Interop.Excel.Application oExcel = null;
            Microsoft.Office.Interop.Excel.Workbook oBook = null;
            Microsoft.Office.Interop.Excel.Worksheet oSheet = null;
            Microsoft.Office.Interop.Excel.Range usedRange = null;

            try
            {
                // Excel's COM class (ProgID "Excel.Application") cannot be activated under Mono: the interop
                // stand-in's application class takes its place.
                Type excelType = Type.GetType("Microsoft.Office.Interop.Excel.Application, Microsoft.Office.Interop.Excel");
                // Returning here still runs the finally block; with every reference null it only
                // forces the garbage collection passes.
                if (excelType == null)
                {
                    MessageBox.Show("Excel bu bilgisayarda yüklü değil!", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                oExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(excelType);
                // Keeps Excel hidden and stops it from prompting, for example when the workbook is
                // closed without saving.
                oExcel.DisplayAlerts = false;
                oExcel.ScreenUpdating = false;
                oExcel.Visible = false;

                oBook = oExcel.Workbooks.Open(excelFilePath);
                // Sheet indexes are 1-based, so this is the first worksheet.
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oBook.Sheets[1];

                usedRange = oSheet.UsedRange;

                int rowCount = usedRange.Rows.Count;
                int colCount = usedRange.Columns.Count;

                DataTable dt = new DataTable();

                // The table gets one column per grid column, with the same name. Setting
                // DataPropertyName to that name lets the binding fill the existing grid columns by
                // name.
                foreach (DataGridViewColumn col in dataGridView1.Columns)
                {
                    dt.Columns.Add(col.Name);
                    col.DataPropertyName = col.Name;
                }

                // Runs the copy loop under a wait window whose message the loop updates row by
                // row.
                WaitWindow.Show(EventArgs =>
                {
                    // Satır 1 = başlık, veriler satır 2'den başlar.
                    object[,] values = (object[,])usedRange.Value2;
                    // Value2's array is 1-based in both dimensions. lastColumn is capped at the
                    // grid's column count. With 10 Excel columns and 8 grid columns, columns 9 and
                    // 10 are ignored. With 5 Excel columns, the last three table columns stay
                    // DBNull, which ImportRows reads as empty text.
                    int lastRow = values.GetLength(0);
                    int lastColumn = Math.Min(values.GetLength(1), dataGridView1.Columns.Count);

                    for (int i = 2; i <= lastRow; i++)
                    {
                        // Counts data rows only: with lastRow 11, the first pass (i = 2) shows (1
                        // / 10).
                        EventArgs.Window.Message = string.Format("Veriler yükleniyor... ({0} / {1})", i - 1, lastRow - 1);

                        DataRow row = dt.NewRow();
                        for (int j = 1; j <= lastColumn; j++)
                        {
                            // Convert.ToString gives an empty string for an empty cell. Numbers,
                            // including dates, which Value2 returns as serial numbers, arrive as
                            // their current-culture text.
                            row[j - 1] = Convert.ToString(values[i, j]);
                        }
                        dt.Rows.Add(row);
                    }
                }, "Veriler yükleniyor...");

                // Without auto-generation, the bound table reuses the existing columns instead of
                // adding a second set.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.DataSource = dt;
            }
            catch (Exception ex)
            {
                // Any failure, such as the file not opening, shows the full exception, and the
                // finally block still cleans up.
                MessageBox.Show(ex.ToString(), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Each cleanup step has its own try, so one failing step does not skip the rest.
                // The workbook is closed without saving and Excel is quit before the COM
                // references are released, innermost (range) first.
                try
                {
                    if (oBook != null)
                        oBook.Close(false);
                }
                catch { }

                try
                {
                    if (oExcel != null)
                        oExcel.Quit();
                }
                catch { }

                try
                {
                    if (usedRange != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(usedRange);
                }
                catch { }

                try
                {
                    if (oSheet != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oSheet);
                }
                catch { }

                try
                {
                    if (oBook != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oBook);
                }
                catch { }

                try
                {
                    if (oExcel != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oExcel);
                }
                catch { }

                // referansları null yap
                usedRange = null;
                oSheet = null;
                oBook = null;
                oExcel = null;

                // GC'yi zorla (Excel process gerçekten düşüsün)
                GC.Collect();
                // The second pass collects wrappers whose finalizers only ran during the first
                // wait.
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Releases only a non-null object that really is a COM object; anything else is ignored.
        /// </summary>
        private void ReleaseComObject(object obj)
        {
            if (obj != null && System.Runtime.InteropServices.Marshal.IsComObject(obj))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
            }
        }

        /// <summary>
        /// Returns every unit line of one unit set, ordered by LINENR and read without change
        /// tracking. ToList runs the query before the context is disposed. ImportRows depends on
        /// this order, because list position becomes the item's unit line position.
        /// </summary>
        private List<Unitsetl> unitsetlForUnitsetrefId(int unitsetrefId)
        {
            using (DBEntities entity = new DBEntities())
            {
                return entity.Unitsetl.AsNoTracking().Where(x => x.UNITSETREF.Equals(unitsetrefId)).OrderBy(o => o.LINENR).ToList();
            }
        }

        /// <summary>
        /// Finds the first unit line whose CODE matches, across all unit sets, or null when none
        /// does.
        /// </summary>
        private Unitsetl getUnitl(string unitcode_)
        {
            using (DBEntities entity = new DBEntities())
            {
                return entity.Unitsetl.AsNoTracking().Where(x => x.CODE.Equals(unitcode_)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Does nothing on an empty grid. Otherwise ImportRows sets the wait window's message
        /// itself, row by row.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // tabloda kayıt var mı kontrol et
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            WaitWindow.Show(ImportRows, "");
        }

        /// <summary>
        /// Opens a new dialog in the user's documents folder with Excel files as the first filter,
        /// and returns the chosen path, or null on cancel.
        /// </summary>
        private string ExcelFileSelect()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Excel Dosyası Seç";
            openFileDialog.Filter = "Excel Dosyaları|*.xlsx;*.xls|Tüm Dosyalar|*.*";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                return openFileDialog.FileName;
            }
            return null;
        }

        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row index 0 is even, so rows alternate white, light gray (235, 235, 235), white,
            // starting from the top.
            if (e.RowIndex % 2 == 0)
            {
                //çift satır = beyaz görünür
                dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            else
            {
                dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(235, 235, 235);
            }
        }

        /// <summary>
        /// Walks every grid row in order and writes a status into its itemCheck cell; an early
        /// continue moves to the next row. An empty price or VAT is allowed and becomes 0 further
        /// down.
        /// </summary>
        private void ImportRows(object sender, WaitWindowEventArgs EventArgs)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                EventArgs.Window.Message = string.Format("Veriler yükleniyor... ({0} / {1})", i + 1, dataGridView1.Rows.Count);

                // A DBNull cell prints as empty text, so a missing price passes this check.
                if (!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["price"].Value.ToString()) && dataGridView1.Rows[i].Cells["price"].Value.ToString().isNumeric() == false)
                {
                    dataGridView1.Rows[i].Cells["itemCheck"].Value = "Fiyat Sorunlu";
                    continue;
                }

                if (!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["vat"].Value.ToString()) && dataGridView1.Rows[i].Cells["vat"].Value.ToString().isNumeric() == false)
                {
                    dataGridView1.Rows[i].Cells["itemCheck"].Value = "Kdv Sorunlu";
                    continue;
                }

                var itemCode = (string)dataGridView1.Rows[i].Cells["itemCode"].Value; // Stok Kodu
                var itemName = (string)dataGridView1.Rows[i].Cells["itemName"].Value; // Stok Adı
                var unitCode = (string)dataGridView1.Rows[i].Cells["unitCode"].Value; // Birim
                var barcode = (string)dataGridView1.Rows[i].Cells["barcode"].Value; //Barkod
                // An empty cell gives 0; otherwise the text is converted with the current culture,
                // so "18" becomes 18.0.
                var price = string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["price"].Value.ToString()) ? 0 : Convert.ToDouble(dataGridView1.Rows[i].Cells["price"].Value); //Satış Fiyat(Dövizli)
                var vat = string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["vat"].Value.ToString()) ? 0 : Convert.ToDouble(dataGridView1.Rows[i].Cells["vat"].Value); // KDV Oranı(%)

                // Stays 160 unless the cell says USD (becomes 1) or EUR (becomes 20), in any
                // letter case; any other text keeps 160.
                int currency = 160; // TL

                if (!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["currency"].Value.ToString()))
                {
                    if (dataGridView1.Rows[i].Cells["currency"].Value.ToString().ToUpper() == "USD")
                        currency = 1;
                    else if (dataGridView1.Rows[i].Cells["currency"].Value.ToString().ToUpper() == "EUR")
                        currency = 20;
                }

                // The unit is matched by its code alone, and its set later decides which unit
                // lines the new item gets.
                Unitsetl UnitLine = getUnitl(unitCode);

                if (UnitLine == null)
                {
                    dataGridView1.Rows[i].Cells["itemCheck"].Value = unitCode + "Birim tanımsız";
                    continue;
                }

                //Stok Datayı Al
                int itemLogicalRef = 0;
                int unitSetRef = 0;
                using (DBEntities entity = new DBEntities())
                {
                    // Only the item's LOGICALREF and UNITSETREF are read. When no item has this
                    // code, result is null and both values fall back to 0.
                    var result = entity.Items.AsNoTracking().Where(x => x.CODE == itemCode).Select(x => new { logoref = x.LOGICALREF, unitsetref = x.UNITSETREF }).FirstOrDefault();

                    itemLogicalRef = result?.logoref ?? 0;
                    unitSetRef = result?.unitsetref ?? 0;
                }

                // Zaten stok kayıtlıysa
                if (itemLogicalRef != 0)
                {
                    dataGridView1.Rows[i].Cells["itemCheck"].Value = "Kayıtlı";

                    if (checkBox1.Checked)
                    {
                        using (DBEntities entity = new DBEntities())
                        {
                            //Stok Antetine Ait Ana Birimi Bul
                            var unitsetrefLogicalRef = entity.Unitsetl.AsNoTracking().Where(x => x.UNITSETREF == unitSetRef && x.LINENR == 1).Select(x => x.LOGICALREF).FirstOrDefault();

                            // Both deletes and both inserts commit or roll back together.
                            // DoNotEnsureTransaction makes the raw SQL run inside this transaction
                            // instead of starting its own.
                            using (var transaction = entity.Database.BeginTransaction())
                            {
                                try
                                {
                                    // In server mode the price tables are the firm's LG_ tables, as DBEntities maps them.
                                    string prcTable = FormMain.globalParameters.WorkType.Equals(Models.workType.LOCAL) ? "" : "LG_" + FormMain.globalParameters.Firmnr.ToString().PadLeft(3, '0') + "_";
                                    // The child PRCLSTDIV rows must go first, because they are
                                    // found through this item's PRCLIST rows, which the next
                                    // statement deletes.
                                    string sql = "DELETE FROM " + prcTable + "PRCLSTDIV WHERE PARENTPRCREF IN (SELECT LOGICALREF FROM " + prcTable + "PRCLIST WHERE CARDREF = @p0)";
                                    entity.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, sql, (object)itemLogicalRef);

                                    var sql2 = "DELETE FROM " + prcTable + "PRCLIST WHERE CARDREF = @p0";
                                    entity.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, sql2, (object)itemLogicalRef);

                                    // A single sales price line (PTYPE 2) with the Excel price,
                                    // VAT included and currency 160 regardless of the currency
                                    // column, valid from today for 25 years.
                                    var prclistdata = new Prclist()
                                    {
                                        CODE = itemCode,
                                        ACTIVE = (byte)0,
                                        PRICE = price,
                                        INCVAT = (byte)1,
                                        CURRENCY = 160,
                                        CARDREF = itemLogicalRef,
                                        UOMREF = unitsetrefLogicalRef,
                                        PTYPE = (byte)2,
                                        CLIENTCODE = "",
                                        CLSPECODE = "",
                                        PRIORITY = FormMain.globalParameters.Priority,
                                        ORDERNR = FormMain.globalParameters.Priority,
                                        CYPHCODE = "",
                                        GRPCODE = "",
                                        BEGDATE = System.DateTime.Now.Date,
                                        ENDDATE = System.DateTime.Now.AddYears(25)
                                    };
                                    entity.Prclist.Add(prclistdata);
                                    // Saved before the child row is built, because the child takes
                                    // PARENTPRCREF from prclistdata.LOGICALREF.
                                    entity.SaveChanges();

                                    var prclstdiv = new Prclstdiv()
                                    {
                                        DIVCODES = "-1",
                                        PARENTPRCREF = prclistdata.LOGICALREF
                                    };
                                    entity.Prclstdiv.Add(prclstdiv);
                                    entity.SaveChanges();

                                    transaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    // The row keeps its registered status, and the loop moves on
                                    // to the next row after the message.
                                    transaction.Rollback();
                                    MessageBox.Show("Hata oluştu, tüm işlemler geri alındı: " + ex.Message);
                                }
                            }
                        }
                    }

                    continue;
                }

                //Barkod daha önce eklenmiş mi kontrol et. Varsa ekleme.
                bool barkodCheck = false;
                // An empty barcode skips the check, and the item is still created.
                if (!string.IsNullOrEmpty(barcode))
                {
                    using (DBEntities entity = new DBEntities())
                    {
                        barkodCheck = entity.UnitBarcode.AsNoTracking().Any(x => x.BARCODE == barcode);
                    }

                    if (barkodCheck)
                    {
                        dataGridView1.Rows[i].Cells["itemCheck"].Value = barcode + "Barkod kayıtlı";
                        continue;
                    }
                }

                // All fields and child lines below are set on this object in memory, and only Post
                // at the end writes it.
                IData DOBJ = new EntiretyApplication().NewDataObject(DataObjectType.doMaterial);

                DOBJ.New();
                DOBJ.DataFields.DBFieldByName("LOGICALREF").Value = 1;
                DOBJ.DataFields.DBFieldByName("CODE").Value = itemCode;
                DOBJ.DataFields.DBFieldByName("NAME").Value = itemName;
                DOBJ.DataFields.DBFieldByName("CAPIBLOCK_CREADEDDATE").Value = DateTime.Now;
                // The one VAT rate from the row is used for all five VAT fields.
                DOBJ.DataFields.DBFieldByName("SELLVAT").Value = vat;
                DOBJ.DataFields.DBFieldByName("VAT").Value = vat;
                DOBJ.DataFields.DBFieldByName("RETURNVAT").Value = vat;
                DOBJ.DataFields.DBFieldByName("SELLPRVAT").Value = vat;
                DOBJ.DataFields.DBFieldByName("RETURNPRVAT").Value = vat;
                DOBJ.DataFields.DBFieldByName("UNITSETREF").Value = UnitLine.UNITSETREF;
                var itmunita = DOBJ.DataFields.DBFieldByName("ITMUNITA").Lines;
                //Stok Antetindeki Birimleri Kaydet
                int u = 1;
                // Reads back the UNITSETREF just copied from UnitLine, so the item gets every line
                // of the Excel unit's set.
                var unitsetl = unitsetlForUnitsetrefId(DOBJ.DataFields.DBFieldByName("UNITSETREF").AsInteger);
                foreach (var line in unitsetl)
                {
                    itmunita.AppendLine();
                    itmunita[itmunita.RecordCount - 1].DBFieldByName("LOGICALREF").Value = u;
                    itmunita[itmunita.RecordCount - 1].DBFieldByName("ITEMREF").Value = DOBJ.DataFields.DBFieldByName("LOGICALREF").AsInteger;
                    itmunita[itmunita.RecordCount - 1].DBFieldByName("LINENR").Value = u;
                    itmunita[itmunita.RecordCount - 1].DBFieldByName("UNITLINEREF").Value = line.LOGICALREF;
                    itmunita[itmunita.RecordCount - 1].DBFieldByName("CONVFACT1").Value = line.CONVFACT1;
                    itmunita[itmunita.RecordCount - 1].DBFieldByName("CONVFACT2").Value = line.CONVFACT2;
                    u++;
                }

                // The barcode goes under the unit line appended above for the unit named in the
                // Excel row, and UNITLINEREF points at that same unit.
                int barcodeUnitIndex = unitsetl.FindIndex(x => x.LOGICALREF == UnitLine.LOGICALREF);
                // UnitLine belongs to the loaded set, so it is found. Its list index equals its
                // itmunita index because lines were appended in list order. Example: a Excel unit
                // that is the set's second line gives index 1.
                var UNITBARCODE = (IDataFields)itmunita[barcodeUnitIndex].DBFieldByName("UNITBARCODE").Lines;
                UNITBARCODE.AppendLine();

                UNITBARCODE[UNITBARCODE.RecordCount - 1].DBFieldByName("LOGICALREF").Value = 0;
                UNITBARCODE[UNITBARCODE.RecordCount - 1].DBFieldByName("ITMUNITAREF").Value = itmunita[barcodeUnitIndex].DBFieldByName("LOGICALREF").AsInteger;
                UNITBARCODE[UNITBARCODE.RecordCount - 1].DBFieldByName("ITEMREF").Value = DOBJ.DataFields.DBFieldByName("LOGICALREF").AsInteger;
                UNITBARCODE[UNITBARCODE.RecordCount - 1].DBFieldByName("UNITLINEREF").Value = UnitLine.LOGICALREF;
                UNITBARCODE[UNITBARCODE.RecordCount - 1].DBFieldByName("LINENR").Value = 1;
                // Text longer than 101 characters is cut to its first 100; a 101-character barcode
                // is kept whole. The cut value is also stored back into barcode. An empty barcode
                // still adds this line.
                UNITBARCODE[UNITBARCODE.RecordCount - 1].DBFieldByName("BARCODE").Value = barcode = !string.IsNullOrEmpty(barcode) && barcode.Length > 101 ? barcode.Substring(0, 100) : barcode;
                UNITBARCODE[UNITBARCODE.RecordCount - 1].DBFieldByName("VARIANTREF").Value = 0;
                UNITBARCODE[UNITBARCODE.RecordCount - 1].DBFieldByName("TYP").Value = 0;

                // The loop runs twice. Pass 0 adds the sales line: PTYPE 2, Excel price, VAT
                // included, priority from the global parameters. Pass 1 adds a second line: PTYPE
                // 1, price 0, VAT excluded, priority 6. Both use the row's currency and the Excel
                // unit.
                var prcListLines = DOBJ.DataFields.DBFieldByName("PRCLIST").Lines;
                int prcListLogicalRef = 1;
                //Stok Satış Fiyatını ve Alış Fiyat 0 Olarak kaydet
                byte priceCount = 0;
                while (priceCount <= 1)
                {
                    prcListLines.AppendLine();
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("LOGICALREF").Value = prcListLogicalRef;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("PAYPLANREF").Value = 0;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("PRICE").Value = priceCount == 0 ? price : 0;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("INCVAT").Value = priceCount == 0 ? 1 : 0;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("CURRENCY").Value = currency;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("CARDREF").Value = DOBJ.DataFields.DBFieldByName("LOGICALREF").AsInteger;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("UOMREF").Value = UnitLine.LOGICALREF;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("PTYPE").Value = priceCount == 0 ? 2 : 1;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("CLIENTCODE").Value = "";
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("CLSPECODE").Value = "";
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("PRIORITY").Value = priceCount == 0 ? FormMain.globalParameters.Priority : 6;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("ORDERNR").Value = priceCount == 0 ? FormMain.globalParameters.Priority : 6;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("GRPCODE").Value = "";
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("CYPHCODE").Value = "";
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("BEGDATE").Value = System.DateTime.Now.Date;
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("ENDDATE").Value = System.DateTime.Now.AddYears(25);
                    prcListLines[prcListLines.RecordCount - 1].DBFieldByName("ACTIVE").Value = 0;

                    var prclstdiv = (IDataFields)prcListLines[prcListLines.RecordCount - 1].DBFieldByName("PRCLSTDIV").Lines;
                    prclstdiv.AppendLine();

                    // The same counter (1, then 2) is the price line's LOGICALREF and its division
                    // line's PARENTPRCREF, which links each division line to its own price line.
                    prclstdiv[prclstdiv.RecordCount - 1].DBFieldByName("LOGICALREF").Value = prcListLogicalRef;
                    prclstdiv[prclstdiv.RecordCount - 1].DBFieldByName("PARENTPRCREF").Value = prcListLogicalRef;
                    prclstdiv[prclstdiv.RecordCount - 1].DBFieldByName("DIVCODES").Value = "-1";
                    prcListLogicalRef++;
                    priceCount++;
                }

                // One definition-fields line is appended to a fresh object, so it sits at index 0.
                // All 50 text and 50 numeric fields are filled with empty text and 0.
                int defnFldsCardVDataField = 0;
                var defnFldsCardV = (IDataFields)DOBJ.DataFields.DBFieldByName("DEFNFLDSCARDV").Lines;
                defnFldsCardV.AppendLine();
                defnFldsCardV[defnFldsCardVDataField].DBFieldByName("MODULENR").Value = 6;
                defnFldsCardV[defnFldsCardVDataField].DBFieldByName("LEVEL_").Value = 0;
                defnFldsCardV[defnFldsCardVDataField].DBFieldByName("PARENTREF").Value = 0;
                defnFldsCardV[defnFldsCardVDataField].DBFieldByName("OWNERREF").Value = 0;
                for (int d = 1; d <= 50; d++)
                {
                    defnFldsCardV[defnFldsCardVDataField].DBFieldByName("TEXTFLDS" + d.ToString()).Value = "";
                }
                for (int d = 1; d <= 50; d++)
                {
                    defnFldsCardV[defnFldsCardVDataField].DBFieldByName("NUMFLDS" + d.ToString()).Value = 0;
                }
                defnFldsCardV[defnFldsCardVDataField].DBFieldByName("RECSTATUS").Value = 1;
                defnFldsCardV[defnFldsCardVDataField].DBFieldByName("SITEID").Value = 0;
                defnFldsCardV[defnFldsCardVDataField].DBFieldByName("ORGLOGICREF").Value = 0;
                defnFldsCardV[defnFldsCardVDataField].DBFieldByName("RECORDSTATUS").Value = 0;


                // Writes the material together with its unit, barcode, price and definition-field
                // lines.
                DOBJ.Post();

                // The status depends only on LOGICALREF being above 0 after Post.
                dataGridView1.Rows[i].Cells["itemCheck"].Value = DOBJ.DataFields.DBFieldByName("LOGICALREF").AsInteger > 0 ? "İşlendi" : "Sorun Oluştu";
                DOBJ = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the two button handlers, the row coloring and the Load
        /// handler. The grid is read-only with no user adding or deleting of rows, so its rows come
        /// only from the bound DataTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnExcellRead = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.White;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnStart.Location = new System.Drawing.Point(699, 468);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(89, 36);
            this.btnStart.TabIndex = 78;
            this.btnStart.Text = "Başla";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 27);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(776, 435);
            this.dataGridView1.TabIndex = 79;
            this.dataGridView1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            // 
            // btnExcellRead
            // 
            this.btnExcellRead.BackColor = System.Drawing.Color.White;
            this.btnExcellRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcellRead.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnExcellRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcellRead.Location = new System.Drawing.Point(12, 468);
            this.btnExcellRead.Name = "btnExcellRead";
            this.btnExcellRead.Size = new System.Drawing.Size(137, 36);
            this.btnExcellRead.TabIndex = 82;
            this.btnExcellRead.Text = "Excell Dosyası Oku";
            this.btnExcellRead.UseVisualStyleBackColor = false;
            this.btnExcellRead.Click += new System.EventHandler(this.btnExcellRead_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 84;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(201, 479);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(127, 17);
            this.checkBox1.TabIndex = 86;
            this.checkBox1.Text = "Sadece Satış Fiyatları";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FormImportExcell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(800, 516);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnExcellRead);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportExcell";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Excell'den veri aktarım içeri";
            this.Load += new System.EventHandler(this.FormInportExcell_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
