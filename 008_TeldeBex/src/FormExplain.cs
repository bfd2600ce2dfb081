/*
 * Shows a fixed-size note dialog: a dark heading with the prompt, a multi-line box prefilled with
 * the given text, and two buttons styled by Buton. TAMAM stores the trimmed text in Result and
 * closes with OK; KAPAT closes without touching Result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldeBex
{
    /// <summary>
    /// Note entry: a multi-line box under the prompt, filled with the given text; TAMAM closes with OK
    /// and the note in Result.
    /// </summary>
    public class FormExplain : Form
    {
        /// <summary>
        /// Null until TAMAM is pressed; then a string the caller must cast.
        /// </summary>
        public object Result;

        Label lblBaslik = new Label();
        TextBox tbAciklama = new TextBox();
        Button btnTamam = new Button();
        Button btnKapat = new Button();

        public FormExplain(string text, string prompt)
        {
            Text = prompt;
            Width = 560;
            Height = 360;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;

            lblBaslik.Text = prompt;
            lblBaslik.Dock = DockStyle.Top;
            lblBaslik.Height = 50;
            lblBaslik.TextAlign = ContentAlignment.MiddleCenter;
            lblBaslik.Font = new Font("Segoe UI", 14, FontStyle.Bold);
            lblBaslik.BackColor = Color.FromArgb(45, 45, 48);
            lblBaslik.ForeColor = Color.White;

            tbAciklama.Multiline = true;
            tbAciklama.ScrollBars = ScrollBars.Vertical;
            tbAciklama.Font = new Font("Segoe UI", 12);
            // Top 65 leaves a 15-pixel gap under the 50-pixel docked heading.
            tbAciklama.Location = new Point(20, 65);
            tbAciklama.Size = new Size(505, 150);
            tbAciklama.Text = text;

            // Lefts 145 and 345 with width 180 leave a 20-pixel gap between the buttons.
            Buton(btnTamam, "TAMAM", Color.ForestGreen, 145);
            Buton(btnKapat, "KAPAT", Color.FromArgb(220, 53, 69), 345);
            btnTamam.Click += (s, e) =>
            {
                // A note of only spaces or blank lines comes back as an empty string, not null.
                Result = tbAciklama.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            };
            btnKapat.Click += (s, e) => Close();

            Controls.Add(tbAciklama);
            Controls.Add(btnTamam);
            Controls.Add(btnKapat);
            Controls.Add(lblBaslik);
            // Typing goes straight into the note.
            ActiveControl = tbAciklama;
        }

        /// <summary>
        /// Both buttons share top 240, just below the box, which ends at 215.
        /// </summary>
        private void Buton(Button btn, string text, Color color, int left)
        {
            btn.Text = text;
            btn.Size = new Size(180, 50);
            btn.Location = new Point(left, 240);
            btn.BackColor = color;
            btn.ForeColor = Color.White;
            btn.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            btn.Cursor = Cursors.Hand;
            Utility.ButonuOvalYap(btn, 20);
        }
    }
}
