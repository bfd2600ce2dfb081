using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeldeBex
{
    public partial class FormRestaurantMenu : Form
    {
        /// <summary>
        /// Rebuilds the desk buttons for one salon: clears the panel, then lays out one button per
        /// row returned, eight per row, each the size of btnForReferance.
        /// </summary>
        private void getDesks(int salonId)
        {
            if (!Transfer.serverIsRunning())
            {
                MessageBox.Show("Sunucuya erişilemiyor, tekrar deneyiniz !", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ButtonSpaceHeight = btnForReferance.Size.Height;
            ButtonSpaceWidth = btnForReferance.Size.Width;
            // Multiplying and dividing by the same value leaves the size unchanged; if the
            // reference button has zero height or width this divides by zero.
            ButtonSpaceHeight = btnForReferance.Size.Height * ButtonSpaceHeight / ButtonSpaceHeight;
            ButtonSpaceWidth = btnForReferance.Size.Width * ButtonSpaceWidth / ButtonSpaceWidth;
            // The list is copied first because removing controls while enumerating
            // pnlItems.Controls directly would change the collection mid-loop.
            foreach (Button item in pnlItems.Controls.Cast<Button>().ToList())
            {
                pnlItems.Controls.Remove(item);
            }
            dynamic result = getResult("SELECT * FROM BS_EXPRESS_DESKS WITH (NOLOCK) WHERE SALONREF=" + salonId);
            if (result != null && result.message == "Successful")
            {
                if (result.Data.HasValues)
                {
                    int num = 0;
                    int num2 = 0;
                    int num3 = -1;
                    int num4 = -1;
                    foreach (dynamic item2 in (IEnumerable)result.Data)
                    {
                        num4++;
                        num3++;
                        string text = string.Empty;
                        if (item2.DATE_ != null)
                        {
                            DateTime date = item2.DATE_;
                            // DATE_ is in the past, so the span is negative; negating gives
                            // minutes elapsed, e.g. opened 45 minutes ago gives -45, shown as "45
                            // dk.".
                            TimeSpan timeSpan = date.Subtract(DateTime.Now);
                            text = ExtensionMethods.To<int>(timeSpan.TotalMinutes, 0) * -1 + "";
                        }
                        Button button = new Button();
                        button.Name = "DeskButton" + num3;
                        // Red when ACCOUNTRECEIVED is 1 takes precedence; otherwise orange when
                        // BDATA holds text, else white.
                        button.BackColor = (((short?)item2.ACCOUNTRECEIVED) == 1) ? Color.Red : ((!string.IsNullOrEmpty(item2.BDATA.ToString())) ? Color.Orange : Color.White);
                        button.ForeColor = SystemColors.MenuText;
                        button.ImageAlign = ContentAlignment.TopCenter;
                        button.Location = new Point(num, num2);
                        button.Size = btnForReferance.Size;
                        Button button2 = button;
                        object arg;
                        if (item2.GENEXP1 != null && !string.IsNullOrEmpty((string)item2.GENEXP1))
                        {
                            arg = Environment.NewLine + "(" + item2.GENEXP1 + ")";
                        }
                        else
                        {
                            arg = "";
                        }
                        button2.Text = item2.NAME + arg + ((text.Length != 0) ? (Environment.NewLine + text + " dk.") : "");
                        // The whole row is kept in Tag for btnDesk_Click to read.
                        button.Tag = item2;
                        button.UseVisualStyleBackColor = false;
                        button.FlatStyle = FlatStyle.Standard;
                        button.Click += btnDesk_Click;
                        pnlItems.Controls.Add(button);
                        num += ButtonSpaceWidth;
                        // After the eighth button in a row, x resets and the next row starts one
                        // reference height lower.
                        if (num4 == 7)
                        {
                            num4 = -1;
                            num = 0;
                            num2 += ButtonSpaceHeight;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Hata Oluştu !\r\n" + result.message);
            }
        }
    }
}
