/*
 * Gives forms derived from this class a shared dark look when they load: the form background comes
 * from Tools.myBackColor, and then the whole control tree is walked and panels, group boxes,
 * buttons, labels, date pickers, combo boxes and grids are restyled by type. The styling lives in
 * two public static methods, so it can be applied to any container. Every handler returns early in
 * DesignMode, so nothing is restyled or refocused in the designer. Once the form is shown, focus
 * is cleared.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TeldeBex.Models
{
    public class BaseForm : Form
    {
        public BaseForm()
        {
            this.Load += BaseForm_Load;
        }

        private void BaseForm_Load(object sender, System.EventArgs e)
        {
            if (this.DesignMode) return;

            this.BackColor = Tools.myBackColor();
            KontrolleriTasarimla(this);
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            if (this.DesignMode) return;

            // Clearing ActiveControl after the base Shown handling means no box or button starts
            // out focused or shows a caret.
            this.ActiveControl = null;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            if (this.DesignMode) return;

            this.BackColor = Tools.myBackColor();
            KontrolleriTasarimla(this);
        }

        /// <summary>
        /// Recurses depth-first through every descendant, not only direct children. Each control is
        /// tested against all the type checks independently, and then its own children are visited.
        /// A container is therefore styled before its children, and the label rule below depends on
        /// that.
        /// </summary>
        public static void KontrolleriTasarimla(Control parent)
        {
            foreach (Control ctr in parent.Controls)
            {
                if (ctr is Panel pnl)
                {
                    // Alpha 95 of 255 lays a translucent black over the form background, and the
                    // corners are then rounded with 15.
                    pnl.BackColor = Color.FromArgb(95, Color.Black);
                    Utility.PanelOvalYap(pnl, 15);
                }

                if (ctr is GroupBox gpb)
                {
                    gpb.BackColor = Color.FromArgb(95, Color.Black);
                    Utility.GroupBoxOvalYap(gpb, 15);
                }

                if (ctr is Button btn)
                {
                    // Buttons become flat and borderless at 12pt. Only a Name of exactly
                    // "btnClose" (a case-sensitive comparison) gets red with white text; every
                    // other button becomes white with black text.
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Font = new Font("Segoe UI", 12F, FontStyle.Regular);
                    Utility.ButonuOvalYap(btn, 15);

                    // Eğer butonun Name'i "btnClose" ise kırmızı
                    if (btn.Name == "btnClose")
                    {
                        btn.BackColor = Color.FromArgb(220, 53, 69);
                        btn.ForeColor = Color.White;
                    }
                    else
                    {
                        btn.BackColor = Color.White;
                        btn.ForeColor = Color.Black;
                    }
                }

                if (ctr is Label lbl)
                {
                    lbl.ForeColor = Color.White;
                    lbl.Font = new Font("Segoe UI", 10F, FontStyle.Regular);

                    // The parent panel or group box already received its translucent BackColor
                    // earlier in the recursion, so copying it here makes the label blend into its
                    // container.
                    if (lbl.Parent is Panel || lbl.Parent is GroupBox)
                        lbl.BackColor = lbl.Parent.BackColor;
                }

                if (ctr is DateTimePicker dtp)
                {
                    dtp.Font = new Font("Segoe UI", 11F, FontStyle.Regular);
                }

                if (ctr is ComboBox cbox)
                {
                    cbox.Font = new Font("Segoe UI", 11F, FontStyle.Regular);
                }

                if (ctr is DataGridView dgv)
                {
                     DataGridViewPosTasarim(dgv);
                }

                KontrolleriTasarimla(ctr);
            }
        }

        public static void DataGridViewPosTasarim(DataGridView dgv)
        {
            dgv.BorderStyle = BorderStyle.None;
            dgv.BackgroundColor = Color.White;
            dgv.GridColor = Color.FromArgb(225, 230, 235);

            // Header visual styles must be off, or the system theme draws the headers and ignores
            // the header colors set below.
            dgv.EnableHeadersVisualStyles = false;

            // KRITIK
            dgv.ColumnHeadersVisible = true;
            dgv.RowHeadersVisible = false;

            dgv.ColumnHeadersHeight = 48;
            // DisableResizing keeps the 48px header height fixed against user or automatic
            // resizing.
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Header Style
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(35, 48, 68);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10F, FontStyle.Regular);
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv.ColumnHeadersDefaultCellStyle.Padding = new Padding(2, 0, 2, 0);

            //bu önemli tüm rowslerin yüksekliğini ayarlıyor
            // Row Height
            dgv.RowTemplate.Height = 30;
            // RowTemplate only affects rows added later, so rows already in the grid are resized
            // here to the same 30px.
            foreach (DataGridViewRow row in dgv.Rows)
                row.Height = dgv.RowTemplate.Height;

            // Cell Style
            dgv.DefaultCellStyle.Font = new Font("Segoe UI", 10F, FontStyle.Regular);
            dgv.DefaultCellStyle.ForeColor = Color.FromArgb(40, 48, 60);
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 120, 190);
            dgv.DefaultCellStyle.SelectionForeColor = Color.White;

            dgv.AlternatingRowsDefaultCellStyle.BackColor =
                Color.FromArgb(244, 247, 250);
        }
    }
}
