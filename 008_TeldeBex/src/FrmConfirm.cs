/*
 * Shows a fixed-size yes/no dialog with the question in a large bold label above two colored
 * buttons; the caller opens it modally and reads Result or DialogResult once it closes. Each
 * button handler sets both values before closing, so the two agree whenever a button is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldeBex
{
    /// <summary>
    /// Yes/no question: EVET sets Result true, HAYIR leaves it false; both close the dialog.
    /// </summary>
    public class FrmConfirm : Form
    {
        /// <summary>
        /// Stays false when the dialog is closed from the title bar, since only the EVET handler
        /// sets it true.
        /// </summary>
        public bool Result;

        Label lblSoru = new Label();
        Button btnEvet = new Button();
        Button btnHayir = new Button();

        public FrmConfirm(string question)
        {
            Text = "Onay";
            Width = 460;
            Height = 240;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;

            lblSoru.Text = question;
            lblSoru.Dock = DockStyle.Top;
            // The 110-pixel label leaves room for the buttons, which Buton places at y 120, just
            // below it inside the 240-pixel-high form.
            lblSoru.Height = 110;
            lblSoru.TextAlign = ContentAlignment.MiddleCenter;
            lblSoru.Font = new Font("Segoe UI", 16, FontStyle.Bold);

            Buton(btnEvet, "EVET", Color.ForestGreen, 40);
            Buton(btnHayir, "HAYIR", Color.FromArgb(220, 53, 69), 240);
            btnEvet.Click += (s, e) =>
            {
                Result = true;
                DialogResult = DialogResult.OK;
                Close();
            };
            btnHayir.Click += (s, e) =>
            {
                Result = false;
                DialogResult = DialogResult.Cancel;
                Close();
            };

            Controls.Add(lblSoru);
            Controls.Add(btnEvet);
            Controls.Add(btnHayir);
        }

        private void Buton(Button btn, string text, Color color, int left)
        {
            btn.Text = text;
            btn.Size = new Size(160, 55);
            btn.Location = new Point(left, 120);
            btn.BackColor = color;
            btn.ForeColor = Color.White;
            btn.Font = new Font("Segoe UI", 14, FontStyle.Bold);
            btn.Cursor = Cursors.Hand;
            Utility.ButonuOvalYap(btn, 20);
        }
    }
}
