/*
 * Shows a fixed-size picker with a title bar, a read-only grid bound to the given PostData list,
 * and SEÇ and KAPAT buttons. SEÇ, or a double-click on a data row, reads the hidden Id cell of the
 * current row into Result and closes with DialogResult.OK. KAPAT closes without touching Result.
 * Subclasses pass their list through the base constructor and read Result after ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TeldeBex.Models;

namespace TeldeBex
{
    /// <summary>
    /// Picker dialog: lists the choices by name in a grid; SEÇ or a double-click closes it with OK and
    /// the chosen Id in Result.
    /// </summary>
    public class FormMultiGridSelect : Form
    {
        /// <summary>
        /// Stays null until a row is picked, so a caller can tell a pick from a close by KAPAT or
        /// the window's close box.
        /// </summary>
        public int? Result;

        DataGridView grid = new DataGridView();
        Panel altPanel = new Panel();
        Button btnSec = new Button();
        Button btnKapat = new Button();
        Label lblBaslik = new Label();

        public FormMultiGridSelect(List<PostData> data, string title)
        {
            Text = title;
            Width = 600;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 10);

            lblBaslik.Text = title;
            lblBaslik.Height = 50;
            lblBaslik.Dock = DockStyle.Top;
            lblBaslik.TextAlign = ContentAlignment.MiddleCenter;
            lblBaslik.Font = new Font("Segoe UI", 14, FontStyle.Bold);
            lblBaslik.BackColor = Color.FromArgb(45, 45, 48);
            lblBaslik.ForeColor = Color.White;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ReadOnly = true;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            // With auto-generation off, only the two columns declared below appear, so other
            // PostData properties such as Tag and Trcode are never shown.
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = BorderStyle.None;
            grid.RowTemplate.Height = 36;
            grid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 120, 215);
            grid.DefaultCellStyle.SelectionForeColor = Color.White;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
            // Hidden from view but still bound, because BtnSec_Click reads the picked value from
            // this column by its name "Id".
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Id", DataPropertyName = "Id", Visible = false });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name", HeaderText = "Açıklama" });
            // Bound after the columns are declared so they map by DataPropertyName; an empty list
            // gives a grid with no rows.
            grid.DataSource = data;
            // A double-click on a row picks it as the button does; the header row is ignored.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) BtnSec_Click(s, e); };

            altPanel.Dock = DockStyle.Bottom;
            altPanel.Height = 70;
            altPanel.BackColor = Color.WhiteSmoke;

            // At 180 pixels wide and x 200 and 400, the two buttons sit side by side with a
            // 20-pixel gap, 12 pixels down in the 70-pixel panel.
            Buton(btnSec, "SEÇ", Color.FromArgb(0, 120, 215), 200);
            Buton(btnKapat, "KAPAT", Color.FromArgb(220, 53, 69), 400);
            btnSec.Click += BtnSec_Click;
            btnKapat.Click += (s, e) => Close();
            altPanel.Controls.Add(btnSec);
            altPanel.Controls.Add(btnKapat);

            // Docked controls are laid out in reverse order of adding: title and bottom panel first,
            // the grid fills the rest.
            Controls.Add(grid);
            Controls.Add(altPanel);
            Controls.Add(lblBaslik);
        }

        private void Buton(Button btn, string text, Color color, int left)
        {
            btn.Text = text;
            btn.Size = new Size(180, 45);
            btn.Location = new Point(left, 12);
            btn.BackColor = color;
            btn.ForeColor = Color.White;
            btn.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            btn.Cursor = Cursors.Hand;
            Utility.ButonuOvalYap(btn, 20);
        }

        private void BtnSec_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to pick and the dialog stays open.
            if (grid.CurrentRow == null) return;

            // Convert.ToInt32 turns a null cell value into 0, so a row whose Id is null is
            // returned as 0 rather than failing.
            Result = Convert.ToInt32(grid.CurrentRow.Cells["Id"].Value);
            // Setting DialogResult before closing makes ShowDialog return OK, which is what
            // callers check before reading Result.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
