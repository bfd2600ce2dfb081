/*
 * Implements a borderless, round-cornered calculator dialog that builds every control in its
 * constructor, formats and parses with the tr-TR culture, and hands the final number back through
 * ValueNumber. Each key button routes to KeyButton_Click, which edits the display text or drives a
 * pending-operator state machine. That machine spans currentValue, currentOperator and
 * isOperatorPressed, with CalculateResult folding the displayed number into the running value.
 * Pressing "TAMAM" parses the display into ValueNumber, sets DialogResult to OK and closes, so
 * callers read ValueNumber only after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace TeldeBex
{
    public partial class FormCalculator : Form
    {
        private TextBox txtValue;
        /// <summary>
        /// Operator waiting for its right operand; empty means none, and CalculateResult then just
        /// copies the display into currentValue.
        /// </summary>
        private string currentOperator = "";
        /// <summary>
        /// Running left operand; it keeps full precision, while the display shows it rounded.
        /// </summary>
        private double currentValue = 0;
        /// <summary>
        /// True right after an operator or a result, so the next digit replaces the display instead
        /// of appending to it.
        /// </summary>
        private bool isOperatorPressed = false;
        /// <summary>
        /// Filled only by the "TAMAM" key; if the text fails to parse it becomes 0.
        /// </summary>
        public double ValueNumber = 0;

        public FormCalculator(double initialValue = 0)
        {
            this.Text = "Hesap Makinası";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = SystemColors.Control;
            // Size must be set before the path is built, because the corner arcs read Width and
            // Height.
            this.Size = new Size(380, 630);

            // Yuvarlak köşe için GraphicsPath
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // Each corner arc uses a 25 by 25 bounding box, so every corner gets a 12.5 pixel
            // radius.
            int r = 25;
            path.AddArc(0, 0, r, r, 180, 90);
            path.AddArc(Width - r, 0, r, r, 270, 90);
            path.AddArc(Width - r, Height - r, r, r, 0, 90);
            path.AddArc(0, Height - r, r, r, 90, 90);
            path.CloseAllFigures();
            this.Region = new System.Drawing.Region(path);

            // Üst Panel
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 70;
            top.BackColor = Color.DarkOrange;
            Label lblTitle = new Label();
            lblTitle.Text = "Hesap Makinası";
            lblTitle.ForeColor = Color.White;
            lblTitle.Font = new Font("Segoe UI", 18, FontStyle.Bold);
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            top.Controls.Add(lblTitle);
            this.Controls.Add(top);

            // Textbox
            txtValue = new TextBox();
            txtValue.Font = new Font("Segoe UI", 26, FontStyle.Bold);
            // Zero shows as plain "0" so the first digit replaces it; other values use at most two
            // decimals with a comma, e.g. 2.5 becomes "2,5".
            txtValue.Text = initialValue != 0 ? initialValue.ToString("0.##", CultureInfo.GetCultureInfo("tr-TR")) : "0";
            txtValue.TextAlign = HorizontalAlignment.Right;
            txtValue.BorderStyle = BorderStyle.None;
            txtValue.BackColor = Color.FromArgb(245, 245, 245);
            txtValue.Location = new Point(30, 90);
            txtValue.Size = new Size(320, 55);
            txtValue.ReadOnly = true;
            this.Controls.Add(txtValue);

            // Tuş alanı
            Panel btnPanel = new Panel();
            btnPanel.Location = new Point(20, 160);
            btnPanel.Size = new Size(340, 440);
            this.Controls.Add(btnPanel);

            // Tuşlar
            string sep = CultureInfo.GetCultureInfo("tr-TR").NumberFormat.NumberDecimalSeparator;
            // The order of this array sets the grid order: four keys per row, filled left to
            // right.
            string[] keys = { "C", "←", "/", "*", "7", "8", "9", "-", "4", "5", "6", "+", "1", "2", "3", "=", "0", sep, "TAMAM" };
            int columns = 4;
            int width = 75, height = 65, margin = 10;
            int index = 0;

            foreach (string text in keys)
            {
                Button btn = new Button();
                btn.Text = text;
                btn.Font = new Font("Segoe UI", 18, FontStyle.Bold);

                int row = index / columns;
                int col = index % columns;
                int x = 0, y = 0;

                // Rows are 73 pixels apart (65 height plus 8); row 4 sits at y = 292.
                y = row * (height + 8);

                if (text == "TAMAM")
                {
                    // TAMAM butonu 2 sütunu kaplasın
                    x = 2 * (width + margin);
                    // "TAMAM" is index 18, so col would be 2; x = 170 and width 160 make it span
                    // columns 2 and 3.
                    btn.Size = new Size(width * 2 + margin, height);
                }
                else if (text == "0")
                {
                    // 0 butonu tek sütun
                    x = 0;
                    btn.Size = new Size(width, height);
                }
                else if (text == sep)
                {
                    // Ondalık ayırıcı, sıfırın sonrasına sabit pozisyonda
                    x = width + margin;
                    btn.Size = new Size(width, height);
                }
                else
                {
                    // Example: "=" at index 15 gives row 3, col 3, so x = 255 and y = 219.
                    x = col * (width + margin);
                    btn.Size = new Size(width, height);
                }

                btn.Location = new Point(x, y);
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.ForeColor = Color.White;

                // Renk ayrımları
                if (text == "TAMAM")
                    btn.BackColor = Color.ForestGreen;
                else if (text == "C")
                    btn.BackColor = Color.Firebrick;
                else if (text == "←" || text == "/" || text == "*" || text == "-" || text == "+" || text == "=")
                    btn.BackColor = Color.Peru;
                else
                    btn.BackColor = Color.FromArgb(60, 60, 60);

                // Yuvarlak köşe
                System.Drawing.Drawing2D.GraphicsPath btnPath = new System.Drawing.Drawing2D.GraphicsPath();
                int radius = 15;
                btnPath.AddArc(0, 0, radius, radius, 180, 90);
                // btn.Size is already set, so btn.Width and btn.Height here are the final button
                // dimensions.
                btnPath.AddArc(btn.Width - radius, 0, radius, radius, 270, 90);
                btnPath.AddArc(btn.Width - radius, btn.Height - radius, radius, radius, 0, 90);
                btnPath.AddArc(0, btn.Height - radius, radius, radius, 90, 90);
                btnPath.CloseAllFigures();
                btn.Region = new System.Drawing.Region(btnPath);

                btn.Click += KeyButton_Click;
                btnPanel.Controls.Add(btn);

                index++;
            }
        }


        private void KeyButton_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            string key = btn.Text;
            string sep = CultureInfo.GetCultureInfo("tr-TR").NumberFormat.NumberDecimalSeparator;

            // Only digit keys start with a digit, so key[0] separates them from operators and "C",
            // "←" and "TAMAM".
            if (char.IsDigit(key[0]) || key == sep)
            {
                // Eğer ilk basışta 0 varsa veya operatör basıldıysa, ilk karakteri ayarla
                if (txtValue.Text == "0" || isOperatorPressed)
                {
                    // Eğer ilk basış ondalık ayırıcı ise "0." koy
                    txtValue.Text = key == sep ? "0" + sep : "";
                    isOperatorPressed = false;
                }

                // Sayı veya ondalık ayırıcı ekleme
                if (key == sep)
                {
                    // Contains stops a second separator, including the one just set by a separator
                    // key that starts new entry ("0,").
                    if (!txtValue.Text.Contains(sep))
                    {
                        if (string.IsNullOrEmpty(txtValue.Text))
                            txtValue.Text = "0"; // Eğer boşsa 0 ile başlat
                        txtValue.Text += sep;
                    }
                }
                else
                {
                    txtValue.Text += key;
                }
            }
            else
            {
                switch (key)
                {
                    case "C":
                        txtValue.Text = "0";
                        currentValue = 0;
                        currentOperator = "";
                        isOperatorPressed = false;
                        break;

                    case "←":
                        // Trims one character; removing the last remaining character resets the
                        // display to "0", e.g. "0,5" becomes "0," and then "0".
                        if (txtValue.Text.Length > 1)
                            txtValue.Text = txtValue.Text.Substring(0, txtValue.Text.Length - 1);
                        else
                            txtValue.Text = "0";
                        break;

                    case "+":
                    case "-":
                    case "*":
                    case "/":
                        double.TryParse(txtValue.Text, NumberStyles.Any, CultureInfo.GetCultureInfo("tr-TR"), out double val);
                        // Chaining: in 5 + 3 then "*", the operator "+" is pending and 3 was
                        // typed, so CalculateResult shows 8 before "*" is stored. Pressing
                        // operators back to back takes the else branch, which only replaces the
                        // operator.
                        if (currentOperator != "" && !isOperatorPressed)
                        {
                            CalculateResult();
                        }
                        else
                        {
                            // The operand comes from the display text, so after a result it is the
                            // two-decimal rounded value, e.g. 0,33 rather than a third.
                            currentValue = val;
                        }
                        currentOperator = key;
                        isOperatorPressed = true;
                        break;

                    case "=":
                        // With no pending operator, the default case just copies the display into
                        // currentValue. CalculateResult also sets isOperatorPressed, so the next
                        // digit starts a fresh number.
                        CalculateResult();
                        currentOperator = "";
                        break;
                    case "TAMAM":
                        // Reads the display text, not currentValue, so the returned number is
                        // whatever is shown.
                        double.TryParse(txtValue.Text, NumberStyles.Any, CultureInfo.GetCultureInfo("tr-TR"), out ValueNumber);
                        DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                }
            }
        }

        private void CalculateResult()
        {
            // If TryParse fails, val is 0.
            double.TryParse(txtValue.Text, NumberStyles.Any, CultureInfo.GetCultureInfo("tr-TR"), out double val);

            switch (currentOperator)
            {
                case "+":
                    currentValue += val;
                    break;
                case "-":
                    currentValue -= val;
                    break;
                case "*":
                    currentValue *= val;
                    break;
                case "/":
                    // When dividing by zero, currentValue stays the same and the display is
                    // rewritten with it after the message box.
                    if (val != 0)
                        currentValue /= val;
                    else
                        MessageBox.Show("Bir sayı sıfıra bölünemez!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    currentValue = val;
                    break;
            }

            // Rounds the display to at most two decimals. currentValue itself keeps full
            // precision.
            txtValue.Text = currentValue.ToString("0.##", CultureInfo.GetCultureInfo("tr-TR"));
            isOperatorPressed = true;
        }
    }
}
