/*
 * Shows the variants of one stock item in a read-only grid and returns the chosen variant's id and
 * name to whoever opened the form. The constructor stores the item reference and work type, and
 * the Load handler then builds the layout, sets up the grid and fills it. In LOCAL work type each
 * row also shows an on-hand total read with raw SQL from a table whose name is built from the firm
 * and period numbers. The SEÇ button or a double-click sets Id and VariantName, reports OK and
 * closes, while KAPAT closes without touching them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TeldeBex.Models;

namespace TeldeBex
{
    public class FrmVaryantSec : Form
    {
        /// <summary>
        /// Set to the selected variant's LOGICALREF only on selection, so it stays 0 if the form is
        /// closed by KAPAT.
        /// </summary>
        public int Id;
        /// <summary>
        /// Item reference that filters the variant list and is placed into the on-hand SQL filter.
        /// </summary>
        private int StokId;
        public string VariantName = "";
        /// <summary>
        /// Decides whether the REALSTOK column and the per-variant stock queries exist, and the
        /// constructor replaces this default.
        /// </summary>
        workType worktype = workType.LOCAL;

        DataGridView grid = new DataGridView();
        Panel altPanel = new Panel();
        Button btnSec = new Button();
        Button btnKapat = new Button();
        Label lblBaslik = new Label();

        public FrmVaryantSec(int stokid, workType _worktype)
        {
            Width = 950;
            Height = 750;
            worktype = _worktype;
            StokId = stokid;

            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmVaryantSec_Load;

            BackColor = Color.White;
            Font = new Font("Segoe UI", 10);
        }

        private void FrmVaryantSec_Load(object sender, EventArgs e)
        {
            // Order matters because VerileriGetir formats columns that only exist after it sets
            // DataSource, on a grid already placed and styled here.
            FormAyarla();
            GridAyarla();
            VerileriGetir();
        }

        // ============================================================
        // YUVARLAK BUTON
        // ============================================================
        private void YuvarlakButon(Button btn, int radius = 20)
        {
            // Clips the button to a rounded rectangle made of four quarter arcs, read from the
            // current size, so it must run after Width and Height are set: for 180x45 with radius
            // 20 the arc boxes sit at (0,0), (160,0), (160,25) and (0,25).
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(new Rectangle(0, 0, radius, radius), 180, 90);
            path.AddArc(new Rectangle(btn.Width - radius, 0, radius, radius), 270, 90);
            path.AddArc(new Rectangle(btn.Width - radius, btn.Height - radius, radius, radius), 0, 90);
            path.AddArc(new Rectangle(0, btn.Height - radius, radius, radius), 90, 90);
            path.CloseFigure();
            btn.Region = new Region(path);
        }

        // ============================================================
        // FORM AYARLARI
        // ============================================================
        private void FormAyarla()
        {
            Text = "Varyant Seç";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;

            lblBaslik.Text = "VARYANT LİSTESİ";
            lblBaslik.Height = 50;
            lblBaslik.Dock = DockStyle.Top;
            lblBaslik.TextAlign = ContentAlignment.MiddleCenter;
            lblBaslik.Font = new Font("Segoe UI", 18, FontStyle.Bold);
            lblBaslik.BackColor = Color.FromArgb(45, 45, 48);
            lblBaslik.ForeColor = Color.White;

            grid.Dock = DockStyle.Fill;

            altPanel.Dock = DockStyle.Bottom;
            altPanel.Height = 70;
            altPanel.BackColor = Color.WhiteSmoke;

            btnSec.Text = "SEÇ";
            btnSec.Width = 180;
            btnSec.Height = 45;
            // Absolute positions give SEÇ 560 to 740 and KAPAT 750 to 930 inside the 950-wide
            // form, which the fixed border and disabled maximize keep from resizing.
            btnSec.Left = 560;
            btnSec.Top = 12;
            btnSec.FlatStyle = FlatStyle.Flat;
            btnSec.FlatAppearance.BorderSize = 0;
            btnSec.BackColor = Color.FromArgb(0, 120, 215);
            btnSec.ForeColor = Color.White;
            btnSec.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            btnSec.Cursor = Cursors.Hand;
            btnSec.Click += BtnSec_Click;

            btnKapat.Text = "KAPAT";
            btnKapat.Width = 180;
            btnKapat.Height = 45;
            btnKapat.Left = 750;
            btnKapat.Top = 12;
            btnKapat.FlatStyle = FlatStyle.Flat;
            btnKapat.FlatAppearance.BorderSize = 0;
            btnKapat.BackColor = Color.FromArgb(220, 53, 69);
            btnKapat.ForeColor = Color.White;
            btnKapat.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            btnKapat.Cursor = Cursors.Hand;
            btnKapat.Click += (s, e) => Close();

            altPanel.Controls.Add(btnSec);
            altPanel.Controls.Add(btnKapat);

            // Docking is laid out from the last-added control back, so the header takes the top,
            // the panel takes the bottom and the grid fills what is left. Adding the grid last
            // would let it cover the others.
            Controls.Add(grid);
            Controls.Add(altPanel);
            Controls.Add(lblBaslik);

            YuvarlakButon(btnSec, 20);
            YuvarlakButon(btnKapat, 20);
        }

        // ============================================================
        // GRID AYARLARI
        // ============================================================
        private void GridAyarla()
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ReadOnly = true;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            grid.BackgroundColor = Color.White;
            grid.BorderStyle = BorderStyle.None;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersHeight = 45;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(45, 45, 48);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            grid.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 11, FontStyle.Bold);

            grid.DefaultCellStyle.Font = new Font("Segoe UI", 11);
            grid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 120, 215);
            grid.DefaultCellStyle.SelectionForeColor = Color.White;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);

            grid.RowTemplate.Height = 42;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.RowHeadersVisible = false;

            // The shared handler ignores the event arguments and uses CurrentRow, so a
            // double-click picks whichever row is current.
            grid.CellDoubleClick += BtnSec_Click;
        }

        /// <summary>
        /// Zero-pads the numbers without truncating: Firmnr 1 and PeriyodNr 1 with "LV" and
        /// "GNTOTVRNT" give "LV_001_01_GNTOTVRNT".
        /// </summary>
        private string getTableName(string prefix, string tName)
            => prefix + "_" + FormMain.globalParameters.Firmnr.ToString().PadLeft(3, '0')
               + "_" + FormMain.globalParameters.PeriyodNr.ToString().PadLeft(2, '0') + "_" + tName;

        /// <summary>
        /// Returns an object with ONHAND and ONHANDFORREAL. If any failure occurs, it returns zeros
        /// as doubles instead, so callers always get the two members.
        /// </summary>
        private dynamic getOnHand(int variantRef, int invenno = -1)
        {
            try
            {
                using (DBEntities db = new DBEntities())
                {
                    // An aggregate without GROUP BY yields one row, and ISNULL turns "no matching
                    // rows" into 0. ONHANDFORREAL is ONHAND + TEMPOUT - TEMPIN - RESERVED, for
                    // example 10 + 2 - 1 - 3 = 8. The ids are ints formatted into the text.
                    string query = "SELECT ONHAND = ISNULL(SUM(ONHAND),0), ONHANDFORREAL = ISNULL(SUM((ONHAND + (TEMPOUT - TEMPIN)) - RESERVED),0) FROM " +
                        this.getTableName("LV", "GNTOTVRNT") + " WITH(NOLOCK) " +
                        $"WHERE STOCKREF = {this.StokId} " +
                        $"AND VARIANTREF = {variantRef} " +
                        $"AND INVENNO = {invenno}";
                    return db.Database.DynamicSqlQuery(query).Cast<dynamic>().FirstOrDefault();
                }
            }
            catch { return new { ONHAND = 0.00, ONHANDFORREAL = 0.00 }; }
        }

        // ============================================================
        // VERİLERİ GETİR
        // ============================================================
        private void VerileriGetir()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("CODE", typeof(string));
            dt.Columns.Add("ACIKLAMA", typeof(string));

            // The stock column exists only in LOCAL mode, so every later use of REALSTOK repeats
            // this check.
            if (worktype == workType.LOCAL) dt.Columns.Add("REALSTOK", typeof(decimal));

            using (var t = new DBEntities())
            {
                // Read-only load of the item's variants, sorted by name, which sets the grid row
                // order.
                var list = t.Variant
                    .AsNoTracking()
                    .Where(w => w.ITEMREF == StokId)
                    .OrderBy(o => o.NAME)
                    .ToList();

                foreach (var x in list)
                {
                    var row = dt.NewRow();
                    row["ID"] = x.LOGICALREF;
                    row["CODE"] = x.CODE;
                    row["ACIKLAMA"] = x.NAME;

                    if (worktype == workType.LOCAL)
                    {
                        // One extra database query per variant, each on its own context, with
                        // INVENNO -1 as the filter value.
                        var getonhand = this.getOnHand(x.LOGICALREF, -1);
                        // Convert.ToDecimal accepts both the database number and the double from
                        // the fallback object.
                        row["REALSTOK"] = Convert.ToDecimal(getonhand.ONHAND);
                    }

                    dt.Rows.Add(row);
                }
            }

            // Binding generates one grid column per DataTable column, and the name lookups below
            // depend on that.
            grid.DataSource = dt;
            grid.Columns["ID"].Visible = false;
            grid.Columns["CODE"].HeaderText = "KOD";
            grid.Columns["ACIKLAMA"].HeaderText = "VARYANT";
            if (worktype == workType.LOCAL) grid.Columns["REALSTOK"].HeaderText = "STOK";

            // Under Fill mode the weights divide the width 25:50:25. Without REALSTOK, CODE gets
            // one third and ACIKLAMA two thirds.
            grid.Columns["CODE"].FillWeight = 25;
            grid.Columns["ACIKLAMA"].FillWeight = 50;
            if (worktype == workType.LOCAL)
            {
                grid.Columns["REALSTOK"].FillWeight = 25;
                grid.Columns["REALSTOK"].DefaultCellStyle.Alignment =
                   DataGridViewContentAlignment.MiddleRight;
                // Shows the stock with two decimals, right aligned.
                grid.Columns["REALSTOK"].DefaultCellStyle.Format = "N2";
            }
        }

        // ============================================================
        // SEÇ
        // ============================================================
        private void BtnSec_Click(object sender, EventArgs e)
        {
            // An empty list leaves no current row, so nothing is returned and the form stays open.
            if (grid.CurrentRow == null) return;

            // The hidden ID column is still in Cells, so its value can be read here.
            Id = Convert.ToInt32(grid.CurrentRow.Cells["ID"].Value);
            VariantName = grid.CurrentRow.Cells["ACIKLAMA"].Value.ToString();

            // The caller can test for OK to know that Id and VariantName hold a selection.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
