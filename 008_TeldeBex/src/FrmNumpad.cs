/*
 * Builds a modal keypad form: a read-only text box holds the typed value, and fifteen buttons on a
 * four-column grid all share one Click handler that tells the keys apart by their text. The edit
 * keys change only the text. TAMAM parses the text with the current culture into ValueNumber and
 * closes with OK, while İPTAL closes with Cancel and leaves ValueNumber as it was. The decimal key
 * both shows and checks the current culture's separator, so the text is always built with the
 * separator that TAMAM parses with.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TeldeBex
{
    /// <summary>
    /// Number entry on an on-screen keypad. TAMAM closes with OK and the number in ValueNumber; with
    /// sifreli set the digits show as dots (confirmation codes).
    /// </summary>
    public class FrmNumpad : Form
    {
        /// <summary>
        /// Left at 0 on İPTAL, or when the form is closed any way other than TAMAM.
        /// </summary>
        public double ValueNumber = 0;

        private TextBox txtValue = new TextBox();

        public FrmNumpad(string prompt, double initialValue, bool sifreli)
        {
            Text = prompt;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = SystemColors.Control;
            ClientSize = new Size(380, 530);

            Label lblBaslik = new Label();
            lblBaslik.Text = prompt;
            lblBaslik.Dock = DockStyle.Top;
            lblBaslik.Height = 70;
            lblBaslik.TextAlign = ContentAlignment.MiddleCenter;
            lblBaslik.Font = new Font("Segoe UI", 13, FontStyle.Bold);
            lblBaslik.BackColor = Color.DarkOrange;
            lblBaslik.ForeColor = Color.White;
            Controls.Add(lblBaslik);

            txtValue.Font = new Font("Segoe UI", 26, FontStyle.Bold);
            // Zero shows as empty, so the first key press does not append to a "0". Any other
            // value is formatted with "0.##", which keeps up to two decimals in the culture's
            // separator; for example 3.14159 becomes "3,14" under Turkish settings.
            txtValue.Text = initialValue != 0 ? initialValue.ToString("0.##", CultureInfo.CurrentCulture) : "";
            txtValue.TextAlign = HorizontalAlignment.Right;
            txtValue.BorderStyle = BorderStyle.None;
            txtValue.BackColor = Color.FromArgb(245, 245, 245);
            txtValue.Location = new Point(30, 85);
            txtValue.Size = new Size(320, 55);
            // Read-only, so only the keypad buttons change the text.
            txtValue.ReadOnly = true;
            if (sifreli) txtValue.PasswordChar = '*';
            Controls.Add(txtValue);

            Panel btnPanel = new Panel();
            btnPanel.Location = new Point(20, 155);
            btnPanel.Size = new Size(340, 360);
            Controls.Add(btnPanel);

            // Digits in three columns with the edit keys in the fourth; TAMAM takes the last two
            // columns of the bottom row.
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string[] keys = { "7", "8", "9", "←", "4", "5", "6", "C", "1", "2", "3", "İPTAL", sep, "0", "TAMAM" };
            int width = 75, height = 75, margin = 10;
            for (int index = 0; index < keys.Length; index++)
            {
                string text = keys[index];
                Button btn = new Button();
                btn.Text = text;
                btn.Font = new Font("Segoe UI", text.Length > 1 ? 12 : 18, FontStyle.Bold);
                // For index 13 ("0"), the column is 13 % 4 = 1 and the row is 13 / 4 = 3, which
                // gives x = 85 and y = 255.
                btn.Location = new Point(index % 4 * (width + margin), index / 4 * (height + margin));
                // TAMAM is 75 * 2 + 10 = 160 wide, covering columns 2 and 3 of the last row up to
                // x 330 inside the 340-wide panel.
                btn.Size = new Size(text == "TAMAM" ? width * 2 + margin : width, height);
                btn.ForeColor = Color.White;
                if (text == "TAMAM")
                    btn.BackColor = Color.ForestGreen;
                else if (text == "C" || text == "İPTAL")
                    btn.BackColor = Color.Firebrick;
                else if (text == "←")
                    btn.BackColor = Color.Peru;
                else
                    btn.BackColor = Color.FromArgb(60, 60, 60);
                Utility.ButonuOvalYap(btn, 15);
                btn.Click += KeyButton_Click;
                btnPanel.Controls.Add(btn);
            }
        }

        private void KeyButton_Click(object sender, EventArgs e)
        {
            // The key is recognized by its label, so a label changed in keys must also be changed
            // in the matching case below.
            string key = ((Button)sender).Text;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            switch (key)
            {
                case "←":
                    // Guards Substring against an empty text.
                    if (txtValue.Text.Length > 0)
                        txtValue.Text = txtValue.Text.Substring(0, txtValue.Text.Length - 1);
                    break;
                case "C":
                    txtValue.Text = "";
                    break;
                case "İPTAL":
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                case "TAMAM":
                    // Empty or unreadable text gives 0.
                    double.TryParse(txtValue.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out ValueNumber);
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                default:
                    // One decimal separator at most, with a 0 before it when it comes first.
                    if (key == sep)
                    {
                        if (!txtValue.Text.Contains(sep))
                            txtValue.Text = (txtValue.Text.Length == 0 ? "0" : txtValue.Text) + sep;
                    }
                    else
                        txtValue.Text += key;
                    break;
            }
        }
    }
}
