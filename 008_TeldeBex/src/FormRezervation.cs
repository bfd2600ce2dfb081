/*
 * Reservation dialog for one desk, passed in as a dynamic object whose members are resolved at run
 * time. The desk's NAME is shown as the heading, with a name box and a person count limited to
 * 1–99. TAMAM, or Enter through AcceptButton, builds result from desk.DeepClone(), writes the
 * trimmed name into GENEXP1 and the count into FORHOWMANYPERSON, then closes with OK. İPTAL, or
 * Escape, closes with Cancel and leaves result null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldeBex
{
    /// <summary>
    /// Reservation of a desk (FormRestaurantMenu): the guest's name and the number of persons; TAMAM closes with OK
    /// and result, the desk's row with the name in GENEXP1 and the persons in FORHOWMANYPERSON.
    /// </summary>
    public class FormRezervation : Form
    {
        /// <summary>
        /// Null until TAMAM is pressed, so callers should check DialogResult first.
        /// </summary>
        public dynamic result;

        Label lblMasa = new Label();
        Label lblAd = new Label();
        TextBox tbAd = new TextBox();
        Label lblKisi = new Label();
        NumericUpDown nudKisi = new NumericUpDown();
        Button btnTamam = new Button();
        Button btnIptal = new Button();

        public FormRezervation(dynamic desk)
        {
            Text = "Rezervasyon";
            Width = 420;
            Height = 260;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 11);

            lblMasa.Text = (string)desk.NAME;
            lblMasa.Dock = DockStyle.Top;
            lblMasa.Height = 45;
            lblMasa.TextAlign = ContentAlignment.MiddleCenter;
            lblMasa.Font = new Font("Segoe UI", 14, FontStyle.Bold);
            lblAd.Text = "Ad Soyad";
            lblAd.SetBounds(20, 62, 110, 25);
            tbAd.SetBounds(140, 60, 240, 25);
            lblKisi.Text = "Kişi Sayısı";
            lblKisi.SetBounds(20, 102, 110, 25);
            nudKisi.SetBounds(140, 100, 80, 25);
            // Setting Minimum to 1 also raises the control's starting Value to 1, so the count can
            // never be zero.
            nudKisi.Minimum = 1;
            nudKisi.Maximum = 99;

            btnTamam.Text = "TAMAM";
            btnTamam.SetBounds(140, 150, 115, 45);
            btnTamam.BackColor = Color.ForestGreen;
            btnTamam.ForeColor = Color.White;
            btnTamam.Click += (s, e) =>
            {
                result = desk.DeepClone();
                // Whitespace-only input becomes an empty string, and it is accepted as is.
                result.GENEXP1 = tbAd.Text.Trim();
                // The 1–99 range keeps the decimal-to-short cast from overflowing.
                result.FORHOWMANYPERSON = (short)nudKisi.Value;
                DialogResult = DialogResult.OK;
                Close();
            };
            btnIptal.Text = "İPTAL";
            btnIptal.SetBounds(265, 150, 115, 45);
            btnIptal.BackColor = Color.FromArgb(220, 53, 69);
            btnIptal.ForeColor = Color.White;
            // The button's DialogResult closes the modal form on its own, with no click handler.
            btnIptal.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lblMasa, lblAd, tbAd, lblKisi, nudKisi, btnTamam, btnIptal });
            AcceptButton = btnTamam;
            CancelButton = btnIptal;
        }
    }
}
