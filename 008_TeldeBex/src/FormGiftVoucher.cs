/*
 * Manages gift vouchers stored in the BS_EXPRESS_GIFTVOUCHER table through one form: a read-only
 * grid lists the rows, and an entry panel beside it shows, creates or edits one voucher. The field
 * prog is the form's mode. The New, Change, Cancel and Save buttons switch it between view, add
 * and change, and they lock or unlock the grid, the buttons and the panel to match. Save branches
 * on that mode: it inserts or updates through plain SqlConnection commands, then updates the bound
 * list in place instead of reloading it. The grid is filled once when the form is shown, and each
 * selection reloads the full record from the database by its GUID.
 */
using TeldeBex.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeBex
{
    public partial class FormGiftVoucher : Form
    {
        /// <summary>
        /// Mode read by the Save handler. It starts as Prog.change, the enum's zero value, until a
        /// handler assigns it. Save stays disabled from Shown until New or Change sets the mode
        /// explicitly.
        /// </summary>
        Prog prog;
        /// <summary>
        /// Bound to the grid. It stays null until setDgvGiftVoucher runs in Shown, and that method
        /// replaces it each time it runs. Save adds to it and resets items in it, so the grid sees
        /// the change.
        /// </summary>
        BindingList<GiftVoucherRow> bindingGiftVoucherList;
        int maxRow = 10;

        public FormGiftVoucher()
        {
            InitializeComponent();
            Utility.reSize(this, 10f, 8.25f, "Microsoft Sans Serif", FontStyle.Regular);

            dgvGiftVoucherRow.EnableHeadersVisualStyles = true;
            dgvGiftVoucherRow.BackgroundColor = Color.White;
            dgvGiftVoucherRow.GridColor = Color.LightGray;
            dgvGiftVoucherRow.RowsDefaultCellStyle.BackColor = Color.White;
            dgvGiftVoucherRow.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            #region "dgvCustomer"
            Utility.AddTextColumn(dgvGiftVoucherRow, "ID",               "Id",                DataGridViewAutoSizeColumnMode.None,   40);
            Utility.AddTextColumn(dgvGiftVoucherRow, "GUID",             "Kupon Kodu (Guid)", DataGridViewAutoSizeColumnMode.None, 225);
            Utility.AddTextColumn(dgvGiftVoucherRow, "EXPLAIN",          "Açıklama",          DataGridViewAutoSizeColumnMode.Fill, 200);
            Utility.AddTextColumn(dgvGiftVoucherRow, "TOTAL",            "Çek Tutarı",        DataGridViewAutoSizeColumnMode.None, 90);
            Utility.AddTextColumn(dgvGiftVoucherRow, "ACTIVE",           "Aktif",             DataGridViewAutoSizeColumnMode.None, 50);
            Utility.AddTextColumn(dgvGiftVoucherRow, "INUSE",            "Bitti",             DataGridViewAutoSizeColumnMode.None, 50);
            Utility.AddTextColumn(dgvGiftVoucherRow, "MAX_USAGE",        "Max Kullanım",      DataGridViewAutoSizeColumnMode.None, 90);
            Utility.AddTextColumn(dgvGiftVoucherRow, "USAGE_COUNT",      "Kullanılan",        DataGridViewAutoSizeColumnMode.None, 90);
            #endregion

            // With generation off, the grid shows only the columns added above, whatever
            // properties the bound rows carry.
            dgvGiftVoucherRow.AutoGenerateColumns = false;

            dgvGiftVoucherRow.CellClick += (s, e) =>
            {
                // A click on the column header row arrives with RowIndex -1 and is ignored, so
                // only data rows switch the form to view mode.
                if (e.RowIndex >= 0)
                {
                    btnSave.Enabled = false;
                    btnChange.Enabled = true;
                    prog = Prog.view;
                    // The record is reloaded from the database rather than read from the grid row.
                    // This is needed because the grid rows lack BEGIN_DATE and TELNR1.
                    selectRecord();
                }
            };

            dgvGiftVoucherRow.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    // Both flag columns are shown as text: the value 1 becomes "Evet" and any
                    // other number becomes "Hayır", so 0 and 2 both read "Hayır". A null cell is
                    // left unformatted and shows empty.
                    if (dgvGiftVoucherRow.Columns[e.ColumnIndex].Name == "INUSE")
                    {
                        if (e.Value != null)
                        {
                            e.Value = (Convert.ToInt32(e.Value) == 1) ? "Evet" : "Hayır";
                            e.FormattingApplied = true;
                        }
                    }
                    else if (dgvGiftVoucherRow.Columns[e.ColumnIndex].Name == "ACTIVE")
                    {
                        if (e.Value != null)
                        {
                            e.Value = (Convert.ToInt32(e.Value) == 1) ? "Evet" : "Hayır";
                            e.FormattingApplied = true;
                        }
                    }
                }
            };

            dgvGiftVoucherRow.RowPrePaint += (s, e) =>
            {
                DataGridViewRow row = dgvGiftVoucherRow.Rows[e.RowIndex];

                // A new row has no bound item, so there is no INUSE value to test.
                if (row.IsNewRow)
                    return;

                // The row colour is decided anew on every paint. Because the row's own
                // DefaultCellStyle is set on every row, it takes precedence over the alternating
                // gray set in the constructor.
                var inUse = row.Cells["INUSE"].Value;

                if (inUse != null && Convert.ToInt32(inUse) == 1)
                {
                    row.DefaultCellStyle.BackColor = Color.LightGreen;
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.White;
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
            };
            dgvGiftVoucherRow.SelectionChanged += async (s, e) =>
            {
                if (dgvGiftVoucherRow.SelectedRows.Count > 0)
                {
                    var row = dgvGiftVoucherRow.SelectedRows[0].DataBoundItem;
                }
            };

            #region "btnNew_Click"
            btnNew.Click += (s, e) =>
            {
                // Add mode disables the grid so the selection cannot move while a new voucher is
                // being typed. Save re-enables it.
                prog = Prog.add;
                dgvGiftVoucherRow.Enabled = false;
                btnNew.Enabled = false;
                btnChange.Enabled = false;
                btnSave.Enabled = true;
                btnCancel.Enabled = true;

                // The voucher code is a fresh GUID string, 36 characters, which fits the
                // 21-character MaxLength only because MaxLength limits typing, not assigned text.
                tbCode.Text = Guid.NewGuid().ToString();
                tbName.Text = string.Empty;
                tbtlnr1.Text = string.Empty;
                tbTotal.Text = string.Empty;
                // A new voucher defaults to one allowed use.
                tbMaxAmount.Text = "1";
                dtpBeg.Value = DateTime.Today;
                // The end of the same day. For example, today at 00:00 plus one day minus one
                // second gives today 23:59:59.
                dtpEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);

                Utility.SetPanelControlsReadOnly(pnlEntry, false);
            };
            #endregion

            #region "btnChange_Click"
            // Change mode locks the grid so the save writes to the row that was selected when
            // editing began; the entry panel is loaded from that row first (a row reached with the
            // arrow keys is not loaded by CellClick).
            btnChange.Click += (s, e) =>
            {
                selectRecord();
                prog = Prog.change;
                dgvGiftVoucherRow.Enabled = false;
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
                btnNew.Enabled = false;
                btnChange.Enabled = false;
                Utility.SetPanelControlsReadOnly(pnlEntry, false);
            };
            #endregion

            #region "btnCancel_Click"
            btnCancel.Click += (s, e) =>
            {
                // Cancel restores view mode and re-enables the grid but does not reload the panel,
                // so the typed values stay visible until another row is selected.
                prog = Prog.view;
                dgvGiftVoucherRow.Enabled = true;
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                btnChange.Enabled = true;
                btnNew.Enabled = true;
                Utility.SetPanelControlsReadOnly(pnlEntry, true);
            };
            #endregion

            btnClose.Click += (s, e) => Close();

            btnBarcodePrint.Click += (s, e) => {
                print();
            };

            #region "KeyPress Event"
            tbTotal.KeyPress += (s, e) =>
            {
                // The separator comes from the current culture; under a culture using ",", "12,5"
                // is accepted and a second "," is rejected by the check below. Control keys such
                // as Backspace always pass.
                char decimalSeparator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                // Sadece rakamlar, kontrol tuşları ve ondalık ayırıcıya izin ver
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != decimalSeparator)
                {
                    e.Handled = true;
                }
                else if (e.KeyChar == decimalSeparator && ((TextBox)s).Text.Contains(decimalSeparator.ToString()))
                {
                    e.Handled = true; // Zaten nokta varsa nokta eklemeyi engelle
                }
            };
            tbMaxAmount.KeyPress += (s, e) =>
            {
                // Same filter as tbTotal, so a decimal separator can be typed here. At save, the
                // int or short parse then fails on, for example, "2,5", and the save stops with
                // the usage-count message.
                char decimalSeparator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                // Sadece rakamlar, kontrol tuşları ve ondalık ayırıcıya izin ver
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != decimalSeparator)
                {
                    e.Handled = true;
                }
                else if (e.KeyChar == decimalSeparator && ((TextBox)s).Text.Contains(decimalSeparator.ToString()))
                {
                    e.Handled = true; // Zaten nokta varsa nokta eklemeyi engelle
                }
            };
            #endregion
            #region "btnSave_Click"
            btnSave.Click += (s, e) =>
            {
                if (prog == Prog.change)
                {
                    if (string.IsNullOrEmpty(tbTotal.Text))
                    {
                        MessageBox.Show("Toplam alanı boş olamaz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The total must be strictly positive. For example, "0" and "-1" both stop the
                    // save, although "-" cannot be typed through the KeyPress filter.
                    if (Convert.ToDouble(tbTotal.Text) <= 0)
                    {
                        MessageBox.Show("Toplam alan değeri SIFIR veya SIFIR'dan küçük olamaz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // int.TryParse runs first so that a value from 32767 up is reported here
                    // before Convert.ToInt16 is reached; the upper bound keeps the count inside
                    // the short range of MAX_USAGE, for example 40000 fits an int and fails this
                    // test.
                    if (string.IsNullOrEmpty(tbMaxAmount.Text) || !int.TryParse(tbMaxAmount.Text, out int maxUsage) || maxUsage >= 32767 || maxUsage <= 0)
                    {
                        MessageBox.Show("Kullanım sayısı boş veya sıfırdan küçük veya çok büyük olamaz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The ID comes from the current grid row. The grid stays disabled in change
                    // mode, so this is the row whose data selectRecord loaded into the panel.
                    var voucher = new GiftVoucherRow
                    {
                        ID = (dgvGiftVoucherRow.CurrentRow.DataBoundItem as GiftVoucherRow).ID,
                        GUID = tbCode.Text,                        
                        EXPLAIN = tbName.Text,
                        ACTIVE = (short)(cbActive.SelectedIndex == 0 ? 1 : 0),
                        TOTAL = string.IsNullOrEmpty(tbTotal.Text) ? (double?)null : Convert.ToDouble(tbTotal.Text),
                        BEGIN_DATE = dtpBeg.Value,
                        END_DATE = dtpEnd.Value,
                        TELNR1 = tbtlnr1.Text,
                        MAX_USAGE = string.IsNullOrEmpty(tbMaxAmount.Text) ? (short?)null : Convert.ToInt16(tbMaxAmount.Text)
                    };
                    UpdateGiftVoucher(voucher);

                    #region "Update Data"
                    // The grid row is patched in place so the list matches the edit without a
                    // reload; only ACTIVE, EXPLAIN, TOTAL and MAX_USAGE are copied here.
                    var rec = dgvGiftVoucherRow.CurrentRow?.DataBoundItem as GiftVoucherRow;
                    if (rec != null)
                    {
                        rec.ACTIVE = (short?)(cbActive.SelectedIndex == 0 ? 1 : 0);
                        rec.EXPLAIN = tbName.Text.Trim();
                        rec.TOTAL = Convert.ToDouble(tbTotal.Text);
                        rec.MAX_USAGE = voucher.MAX_USAGE;
                        // Mono's grid keeps the values it read at binding until the list reports the change
                        bindingGiftVoucherList.ResetItem(bindingGiftVoucherList.IndexOf(rec));
                    }
                    #endregion
                }
                else if (prog == Prog.add)
                {
                    if (string.IsNullOrEmpty(tbTotal.Text))
                    {
                        MessageBox.Show("Toplam alanı boş olamaz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (Convert.ToDouble(tbTotal.Text) <= 0)
                    {
                        MessageBox.Show("Toplam alan değeri SIFIR veya SIFIR'dan küçük olamaz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // short.TryParse itself bounds the value, so the add branch accepts 1 through
                    // 32767, while the change branch stops at 32766. For example, "40000" fails to
                    // parse here.
                    if (string.IsNullOrEmpty(tbMaxAmount.Text) || !short.TryParse(tbMaxAmount.Text, out short maxUsage) || maxUsage <= 0)
                    {
                        MessageBox.Show("Kullanım sayısı boş veya sıfırdan küçük veya çok büyük olamaz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    var voucher = new GiftVoucherRow
                    {
                        GUID = tbCode.Text,
                        EXPLAIN = tbName.Text,
                        ACTIVE = (short)(cbActive.SelectedIndex == 0 ? 1 : 0),
                        TOTAL = string.IsNullOrEmpty(tbTotal.Text) ? (double?)null : Convert.ToDouble(tbTotal.Text),
                        CREATED_DATE = DateTime.Now,
                        INUSE = 0,
                        BEGIN_DATE = dtpBeg.Value,
                        END_DATE = dtpEnd.Value,
                        TELNR1 = tbtlnr1.Text.Trim(),
                        MAX_USAGE = string.IsNullOrEmpty(tbMaxAmount.Text) ? (short?)null : Convert.ToInt16(tbMaxAmount.Text)
                    };

                    // A returned ID of 0 signals failure, including any exception in the insert.
                    // The early return leaves the form in add mode with the grid still disabled,
                    // so the user can correct the input and save again.
                    voucher.ID = InsertGiftVoucherAndGetId(voucher);
                    if (voucher.ID == 0)
                    {
                        MessageBox.Show("Hediye çeki kaydedilemedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Appending to the binding list adds the grid row at the end, which is why the
                    // new voucher's row is located as the last row below.
                    bindingGiftVoucherList.Add(voucher);

                    #region "Last Row"
                    // The selection is posted rather than run now. The delegate executes after
                    // this handler has re-enabled the grid further down, so Focus and CurrentCell
                    // act on an enabled control and on the row just added.
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        if (dgvGiftVoucherRow.Rows.Count > 0)
                        {
                            int lastRowIndex = dgvGiftVoucherRow.Rows.Count - 1;

                            dgvGiftVoucherRow.Focus();
                            dgvGiftVoucherRow.ClearSelection();
                            dgvGiftVoucherRow.Rows[lastRowIndex].Selected = true;

                            // İlk görünür kolonu bul (Mono's GetFirstColumn does not see a column's Visible state and finds none)
                            var firstVisibleColumn = dgvGiftVoucherRow.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                            if (firstVisibleColumn != null)
                            {
                                dgvGiftVoucherRow.CurrentCell = dgvGiftVoucherRow.Rows[lastRowIndex].Cells[firstVisibleColumn.Index];
                            }

                            // Scrolls so the new last row is the top visible row.
                            dgvGiftVoucherRow.FirstDisplayedScrollingRowIndex = lastRowIndex;
                        }
                    });
                    #endregion
                }

                // Common exit for both branches: back to view mode with the grid usable and the
                // entry panel locked again.
                dgvGiftVoucherRow.Enabled = true;
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                btnNew.Enabled = true;
                btnChange.Enabled = true;

                prog = Prog.view;
                Utility.SetPanelControlsReadOnly(pnlEntry, true);
            };
            #endregion

            Utility.PanelOvalYap(pnlEntry, 10);
            Utility.PanelOvalYap(panel1, 10);

            #region "Stillendirme Button"
            // Only buttons that are direct children of panels placed directly on the form are
            // restyled, which covers the buttons in pnlEntry and panel1. These settings run after
            // InitializeComponent, so they override the designer's flat style and font.
            foreach (var panel in this.Controls.OfType<Panel>())
            {
                foreach (var button in panel.Controls.OfType<Button>())
                {
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
                    button.MakeRounded(10);

                }
            }
            #endregion
        }

        /// <summary>
        /// Fills the entry panel from the database copy of the current grid row, found by its GUID.
        /// The grid's bound rows lack BEGIN_DATE and TELNR1, so the full record is needed. Both
        /// Shown and the grid and button handlers rely on this to show a complete voucher.
        /// </summary>
        private void selectRecord()
        {
            GiftVoucherRow row = dgvGiftVoucherRow.CurrentRow.DataBoundItem as GiftVoucherRow;
            GiftVoucherRow voucher = GetGiftVoucher(row.GUID);

            tbCode.Text = voucher.GUID;
            tbName.Text = voucher.EXPLAIN;
            // The "0.##" format keeps at most two decimals. For example, 12.345 becomes "12.35"
            // and 12 becomes "12", written with the current culture's separator.
            tbTotal.Text = voucher.TOTAL?.ToString("0.##");
            // A null date in the row falls back to the current time, so the picker always gets a
            // value.
            dtpBeg.Value = voucher.BEGIN_DATE ?? DateTime.Now;
            dtpEnd.Value = voucher.END_DATE ?? DateTime.Now;
            tbtlnr1.Text = voucher.TELNR1;
            // Maps ACTIVE 1 to index 0 ("Kullanımda"); 0 and null both select index 1.
            cbActive.SelectedIndex = (voucher.ACTIVE == 1) ? 0 : 1;
            tbMaxAmount.Text = voucher.MAX_USAGE?.ToString("0.##");

            Utility.SetPanelControlsReadOnly(pnlEntry, true);
        }
       
        /// <summary>
        /// Reads the current row's voucher from the database and passes its fields as a JObject to
        /// Utility.CouponPrint, along with the flag. The Barcode button calls this with true, and
        /// the context-menu item calls it with false.
        /// </summary>
        private void print(bool print = true)
        {
            GiftVoucherRow row = dgvGiftVoucherRow.CurrentRow.DataBoundItem as GiftVoucherRow;
            GiftVoucherRow voucher = GetGiftVoucher(row.GUID);

            var jObject = new Newtonsoft.Json.Linq.JObject()
            {
                ["Guid"] = row.GUID,
                ["Total"] = voucher.TOTAL,
                ["BeginDate"] = voucher.BEGIN_DATE,
                ["EndDate"] = voucher.END_DATE,
                ["Telnr1"] = voucher.TELNR1,
                ["Explain"] = voucher.EXPLAIN,
                ["MaxUsage"] = 1
            };
            Utility.CouponPrint(print, jObject);
        }

        private async Task ShowVoucherQrCodeWithoutLibrary(string voucherGuid, PictureBox pbox)
        {
            try
            {
                if (string.IsNullOrEmpty(voucherGuid))
                {
                    pbox.Image = null;
                    return;
                }

                // TLS 1.2 desteğini etkinleştir
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                string qrCodeApiUrl = $"https://api.qrserver.com/v1/create-qr-code/?size=250x250&data={voucherGuid}";
                using (HttpClient client = new HttpClient())
                {
                    byte[] imageBytes = await client.GetByteArrayAsync(qrCodeApiUrl);
                    using (MemoryStream ms = new MemoryStream(imageBytes))
                    {
                        // Önceki resmi temizle
                        if (pbox.Image != null)
                            pbox.Image.Dispose();

                        pbox.Image = Image.FromStream(ms);
                    }
                }
            }
            catch (Exception ex)
            {
                string errorMessage = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                MessageBox.Show($"QR Kod yüklenirken hata oluştu: {errorMessage}", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One voucher row, with property names matching the table's columns. Every column except
        /// ID is nullable, so a DBNull read from the reader becomes null.
        /// </summary>
        private class GiftVoucherRow
        {
            public int ID { get; set; }
            public double? TOTAL { get; set; }
            public string GUID { get; set; }
            public short? ACTIVE { get; set; }
            public short? INUSE { get; set; }
            public DateTime? CREATED_DATE { get; set; }
            public DateTime? BEGIN_DATE { get; set; }
            public DateTime? END_DATE { get; set; }
            public string TELNR1 { get; set; }
            public string EXPLAIN { get; set; }
            public short? USAGE_COUNT { get; set; }
            public short? MAX_USAGE { get; set; }
        }
        /// <summary>
        /// Form mode: view keeps the grid usable and Save disabled; add and change lock the grid
        /// and tell Save whether to insert or update.
        /// </summary>
        enum Prog { change, add, view }

        /// <summary>
        /// Opens an Entity Framework context only to read its connection string, then disposes it.
        /// Every ADO.NET method below calls this for each command.
        /// </summary>
        private string getConnection()
        {
            using (var db = new DBEntities())
                return db.Database.Connection.ConnectionString;
        }

        /// <summary>
        /// Reads every row of the table; shows the error and returns an empty list instead of a
        /// partial list when any exception occurs.
        /// </summary>
        private List<GiftVoucherRow> GetGiftVouchers()
        {
            List<GiftVoucherRow> vouchers = new List<GiftVoucherRow>();

            string query = $@"SELECT * FROM BS_EXPRESS_GIFTVOUCHER /*WHERE ITEMREF = @ItemRef*/";

            try
            {
                using (SqlConnection conn = new SqlConnection(getConnection()))
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    conn.Open();

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns are read by name, and each nullable column maps DBNull to
                            // null before conversion.
                            var voucher = new GiftVoucherRow
                            {
                                ID = Convert.ToInt32(reader["ID"]),
                                ACTIVE = reader["ACTIVE"] == DBNull.Value ? (short?)null : Convert.ToInt16(reader["ACTIVE"]),
                                GUID = reader["GUID"] != DBNull.Value ? reader["GUID"].ToString() : null,
                                TOTAL = reader["TOTAL"] == DBNull.Value ? (double?)null : Convert.ToDouble(reader["TOTAL"]),
                                EXPLAIN = reader["EXPLAIN"] != DBNull.Value ? reader["EXPLAIN"].ToString() : null,
                                CREATED_DATE = reader["CREATED_DATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["CREATED_DATE"]),
                                BEGIN_DATE = reader["BEGIN_DATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["BEGIN_DATE"]),
                                END_DATE = reader["END_DATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["END_DATE"]),
                                INUSE = reader["INUSE"] == DBNull.Value ? (short?)null : Convert.ToInt16(reader["INUSE"]),
                                TELNR1 = reader["TELNR1"] != DBNull.Value ? reader["TELNR1"].ToString() : null,
                                MAX_USAGE = reader["MAX_USAGE"] == DBNull.Value ? (short?)null : Convert.ToInt16(reader["MAX_USAGE"]),
                                USAGE_COUNT = reader["USAGE_COUNT"] == DBNull.Value ? (short?)null : Convert.ToInt16(reader["USAGE_COUNT"])
                            };

                            vouchers.Add(voucher);
                        }
                    }
                }

                return vouchers;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<GiftVoucherRow>();
            }
        }

        private int InsertGiftVoucherAndGetId(GiftVoucherRow voucher)
        {
            // OUTPUT INSERTED.ID makes the statement return the new row's ID as its single result,
            // which ExecuteScalar reads below.
            string query = @"INSERT INTO BS_EXPRESS_GIFTVOUCHER (GUID, TOTAL, ACTIVE, INUSE, EXPLAIN, TELNR1, CREATED_DATE, BEGIN_DATE, END_DATE, MAX_USAGE, USAGE_COUNT) 
                     OUTPUT INSERTED.ID
                     VALUES (@GUID, @TOTAL, @ACTIVE, @INUSE, @EXPLAIN, @TELNR1, @CREATED_DATE, @BEGIN_DATE, @END_DATE, @MAX_USAGE, @USAGE_COUNT)";

            try
            {
                using (SqlConnection conn = new SqlConnection(getConnection()))
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@GUID", voucher.GUID ?? (object)DBNull.Value);
                    // Casting to object first means a null nullable boxes to null, so ??
                    // substitutes DBNull.Value and the column is written as NULL.
                    cmd.Parameters.AddWithValue("@TOTAL", (object)voucher.TOTAL ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ACTIVE", (object)voucher.ACTIVE ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@INUSE", (object)voucher.INUSE ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@EXPLAIN", voucher.EXPLAIN ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@TELNR1", voucher.TELNR1 ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@CREATED_DATE", (object)voucher.CREATED_DATE ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@BEGIN_DATE", (object)voucher.BEGIN_DATE ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@END_DATE", (object)voucher.END_DATE ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@MAX_USAGE", (object)voucher.MAX_USAGE ?? DBNull.Value);
                    // A new voucher always starts with zero recorded uses.
                    cmd.Parameters.AddWithValue("@USAGE_COUNT", 0);

                    conn.Open();

                    object result = cmd.ExecuteScalar();
                    return result != null ? Convert.ToInt32(result) : 0;
                }
            }
            catch
            {
                // Any failure is collapsed into 0, which the Save handler treats as a failed
                // insert.
                return 0; // Hata durumunda 0 dönebilirsin, geçersiz ID anlamında
            }
        }

        /// <summary>
        /// Returns the first row whose GUID matches, or null when no row matches or when any
        /// exception is thrown, because the catch is empty. USAGE_COUNT is not read here, so it
        /// stays null on the returned object.
        /// </summary>
        private GiftVoucherRow GetGiftVoucher(string guid)
        {
            try
            {
                string connectionString = getConnection();

                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    string query = @"
        SELECT *
        FROM BS_EXPRESS_GIFTVOUCHER
        WHERE GUID = @GUID";

                    using (SqlCommand cmd = new SqlCommand(query, conn))
                    {
                        // The parameter is typed as varchar of length 50, which is long enough for
                        // the 36-character GUID strings produced by the New button.
                        cmd.Parameters.Add("@GUID", SqlDbType.VarChar, 50).Value = guid;

                        conn.Open();

                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                var voucher = new GiftVoucherRow
                                {
                                    ID = Convert.ToInt32(reader["ID"]),
                                    ACTIVE = reader["ACTIVE"] == DBNull.Value ? (short?)null : Convert.ToInt16(reader["ACTIVE"]),
                                    GUID = reader["GUID"] as string,
                                    TOTAL = reader["TOTAL"] == DBNull.Value ? (double?)null : Convert.ToDouble(reader["TOTAL"]),
                                    EXPLAIN = reader["EXPLAIN"] as string,
                                    CREATED_DATE = reader["CREATED_DATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["CREATED_DATE"]),
                                    BEGIN_DATE = reader["BEGIN_DATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["BEGIN_DATE"]),
                                    END_DATE = reader["END_DATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["END_DATE"]),
                                    INUSE = reader["INUSE"] == DBNull.Value ? (short?)null : Convert.ToInt16(reader["INUSE"]),
                                    TELNR1 = reader["TELNR1"] as string,
                                    MAX_USAGE = reader["MAX_USAGE"] == DBNull.Value ? (short?)null : Convert.ToInt16(reader["MAX_USAGE"])
                                };

                                return voucher;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns true only when at least one row matched the ID; any exception also yields false.
        /// INUSE, USAGE_COUNT, GUID and CREATED_DATE are not part of this statement.
        /// </summary>
        private bool UpdateGiftVoucher(GiftVoucherRow voucher)
        {
            string query = @"UPDATE BS_EXPRESS_GIFTVOUCHER 
                     SET TOTAL = @TOTAL, 
                         EXPLAIN = @EXPLAIN, 
                         TELNR1 = @TELNR1,
                         BEGIN_DATE = @BEGIN_DATE,
                         END_DATE = @END_DATE, 
                         ACTIVE = @ACTIVE, 
                         MAX_USAGE = @MAX_USAGE 
                     WHERE ID = @ID";

            try
            {
                using (SqlConnection conn = new SqlConnection(getConnection()))
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@TOTAL", (object)voucher.TOTAL ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@EXPLAIN", voucher.EXPLAIN ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@TELNR1", voucher.TELNR1 ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@BEGIN_DATE", (object)voucher.BEGIN_DATE ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@END_DATE", (object)voucher.END_DATE ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ACTIVE", (object)voucher.ACTIVE ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@MAX_USAGE", (object)voucher.MAX_USAGE ?? DBNull.Value);
                    // The row is matched only by its numeric ID, taken from the grid row in the
                    // Save handler.
                    cmd.Parameters.AddWithValue("@ID", (object)voucher.ID);

                    conn.Open();

                    int rowsAffected = cmd.ExecuteNonQuery();
                    return rowsAffected > 0;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads all vouchers and binds a fresh BindingList to the grid. The projection copies
        /// every field except BEGIN_DATE and TELNR1, so those stay null in the grid rows. That is
        /// why selectRecord and print read those values from the database instead.
        /// </summary>
        private void setDgvGiftVoucher()
        {
            List<GiftVoucherRow> giftVoucerList = new List<GiftVoucherRow>();

            GetGiftVouchers()
                .Select
                (x => new
                {
                    x.ID,
                    x.GUID,
                    x.EXPLAIN,
                    x.ACTIVE,
                    x.CREATED_DATE,
                    x.END_DATE,
                    x.TOTAL,
                    x.INUSE,
                    x.MAX_USAGE,
                    x.USAGE_COUNT
                }).ToList().ForEach
                (x => {
                    giftVoucerList.Add(new GiftVoucherRow
                    {
                        ID = x.ID,
                        GUID = x.GUID,
                        EXPLAIN = x.EXPLAIN,
                        ACTIVE = x.ACTIVE,
                        CREATED_DATE = x.CREATED_DATE,
                        END_DATE = x.END_DATE,
                        TOTAL = x.TOTAL,
                        INUSE = x.INUSE,
                        MAX_USAGE = x.MAX_USAGE,
                        USAGE_COUNT = x.USAGE_COUNT
                    });
                });

            // Later edits and inserts go through this list, so that the grid updates without
            // another query.
            bindingGiftVoucherList = new BindingList<GiftVoucherRow>(giftVoucerList);
            dgvGiftVoucherRow.DataSource = bindingGiftVoucherList;
            dgvGiftVoucherRow.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvGiftVoucherRow.ReadOnly = true;
            dgvGiftVoucherRow.AllowUserToAddRows = false;
        }

        private void FormGiftVoucher_Load(object sender, EventArgs e)
        {
            // Starting values for the pickers; New and a row selection overwrite them.
            dtpBeg.Value = DateTime.Now;
            dtpEnd.Value = DateTime.Now.AddMonths(1);

            // A custom format with hours and minutes replaces the designer's formats. dtpEnd's
            // designer format was Short, which shows only the date.
            dtpBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpBeg.CustomFormat = "dd/MM/yyyy HH:mm";
            dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpEnd.CustomFormat = "dd/MM/yyyy HH:mm";
        }
        /// <summary>
        /// The grid is filled here, after Load has run. The first row is loaded into the panel only
        /// when the query returned rows, because selectRecord needs a current row.
        /// </summary>
        private void FormGiftVoucher_Shown(object sender, EventArgs e)
        {
            setDgvGiftVoucher();
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            // Starts the combo on "Kullanımda". selectRecord overwrites this when there is a first
            // row to load.
            cbActive.SelectedIndex = 0;
            if (dgvGiftVoucherRow.Rows.Count > 0)
                selectRecord();
        }

        private void hediyeÇekiDüzenleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            print(false);
        }

        private async void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
