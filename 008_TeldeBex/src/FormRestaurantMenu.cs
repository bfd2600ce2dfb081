/*
 * Shows the salons and desks returned by the transfer server as buttons. On load, one button is
 * built per salon, and the first one is clicked in code. Each salon click stores salonRef and
 * calls getDesks, which rebuilds pnlItems as a grid of desk buttons. Each desk button carries its
 * desk row in Tag and is wired to btnDesk_Click. The timer and btnRefresh_Click reload the chosen
 * salon. fnButton_Click sets fnButton to the active mode for the next desk click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using static TeldeBex.Transfer;

namespace TeldeBex
{
    /// <summary>
    /// Desk picker on the transfer server's desks (BS_EXPRESS_DESKS by salon): a plain click takes a free desk for
    /// this terminal (LOCKED) and closes with it in Result; the mode buttons on the right give desk info, a
    /// reservation (Result is then the reservation), reopening a paid desk, merging two desks and unlocking.
    /// </summary>
    public partial class FormRestaurantMenu : Form
    {
        /// <summary>
        /// Grid cell size for desk buttons, reread from btnForReferance on every getDesks call;
        /// each button is offset by these amounts.
        /// </summary>
        private int ButtonSpaceHeight;
        private int ButtonSpaceWidth;
        public dynamic Result;
        private readonly bool desckSelect;
        private Button fnButton;
        /// <summary>
        /// Cleared whenever a mode button is pressed, so a source desk chosen in one mode does not
        /// carry into another.
        /// </summary>
        private dynamic sourceDeskInfo;
        private dynamic targetDeskInfo;
        /// <summary>
        /// Collects order lines through addTransactions, which adds to it without creating it, so
        /// it must be assigned first.
        /// </summary>
        private List<dynamic> dyn;
        /// <summary>
        /// -1 means no salon has been chosen yet; btnRefresh_Click returns early in that state.
        /// </summary>
        private int salonRef = -1;

        /// <param name="desckSelect">only empty desks may be picked</param>
        public FormRestaurantMenu(bool desckSelect)
        {
            InitializeComponent();
            this.desckSelect = desckSelect;
        }

        /// <summary>
        /// One button per salon; the first one's desks are shown, then refreshed by the timer.
        /// </summary>
        private void FormRestaurantMenu_Load(object sender, EventArgs e)
        {
            // getResult comes from the static import of Transfer. A usable reply has message
            // "Successful" and a Data collection of rows.
            dynamic result = getResult("SELECT * FROM BS_EXPRESS_SALONS WITH (NOLOCK)");
            if (result == null || result.message != "Successful")
            {
                MessageBox.Show("Hata Oluştu !\r\n" + (result == null ? "Sunucuya erişilemiyor" : result.message));
                return;
            }
            foreach (dynamic salon in (IEnumerable)result.Data)
            {
                Button button = new Button
                {
                    Text = salon.NAME,
                    Tag = (int)salon.LOGICALREF,
                    Size = new Size(120, 50),
                    BackColor = Color.FromArgb(81, 115, 164),
                    ForeColor = Color.White,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("Segoe UI", 11, FontStyle.Bold)
                };
                // Repaints every salon button to the default blue and highlights the clicked one.
                // It then stores the button's LOGICALREF as salonRef and redraws that salon's
                // desks.
                button.Click += (s, ev) =>
                {
                    foreach (Control c in flpSalons.Controls)
                        c.BackColor = Color.FromArgb(81, 115, 164);
                    ((Control)s).BackColor = Color.LightBlue;
                    salonRef = (int)((Control)s).Tag;
                    getDesks(salonRef);
                };
                flpSalons.Controls.Add(button);
            }
            // Clicking the first salon in code runs the same handler, so salonRef is set and the
            // desks are drawn before the timer starts.
            if (flpSalons.Controls.Count > 0)
                ((Button)flpSalons.Controls[0]).PerformClick();
            // Reached only when the salon list loaded, because the error branch returns above.
            timer1.Enabled = true;
        }

        private void FormRestaurantMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops timer ticks from reloading desks while the form closes.
            timer1.Enabled = false;
        }

        /// <summary>
        /// Reloads the desks of the salon shown; the timer is held while it runs.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (salonRef == -1)
                return;
            // Restores the timer to its earlier state afterwards, so a manual refresh neither
            // starts a stopped timer nor leaves a running one stopped.
            bool running = timer1.Enabled;
            timer1.Enabled = false;
            getDesks(salonRef);
            timer1.Enabled = running;
        }

        /// <summary>
        /// A mode button turns its mode on (orange; the others off) or, pressed again, off; the next desk click acts
        /// in that mode.
        /// </summary>
        private void fnButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // A white button counts as off. Pressing the orange, active button gives on = false:
            // every mode turns white and fnButton becomes null.
            bool on = button.BackColor == Color.White;
            foreach (Button b in new[] { btnDeskInfo, btnRezervation, btnDeskOpen, btnDeskMerge, btnLockOpen })
                b.BackColor = Color.White;
            sourceDeskInfo = null;
            // The merge prompt is visible only while merge mode is on.
            tbMessage.Visible = on && button == btnDeskMerge;
            tbMessage.Text = "[Birleştirilecek Masa]'yı seçiniz !";
            if (on)
                button.BackColor = Color.Orange;
            fnButton = on ? button : null;
        }

        /// <summary>
        /// The desk's row: name, opening time, persons, note and the number of its order lines.
        /// </summary>
        private void desksInfo(dynamic desk)
        {
            int lines = 0;
            // An empty BDATA means the desk holds no order, so the line count stays 0.
            if (!string.IsNullOrEmpty(desk.BDATA.ToString()))
            {
                // BDATA is Base64-encoded JSON. The null-conditional chain yields 0 when the
                // decoded object or its TRANSACTION array is missing.
                dynamic data = JsonConvert.DeserializeObject(Utility.Base64Decode(desk.BDATA.ToString()));
                lines = data?.TRANSACTION?.Count ?? 0;
            }
            MessageBox.Show("Masa: " + desk.NAME + "\r\nAçılış: " + desk.DATE_ + "\r\nKişi Sayısı: " + desk.FORHOWMANYPERSON +
                "\r\nAçıklama: " + desk.GENEXP1 + "\r\nSatır Sayısı: " + lines, "Masa Bilgisi");
        }

        /// <summary>
        /// Adds the lines of a desk's order data ({"TRANSACTION": [...]}) to dyn; none for an empty desk.
        /// </summary>
        private void addTransactions(dynamic data)
        {
            if (data == null || data.TRANSACTION == null)
                return;
            foreach (dynamic line in data.TRANSACTION)
                dyn.Add(line);
        }

        private void getDesks(int salonId)
        {
            // Checking the server first keeps the current grid on screen when desks cannot be
            // fetched.
            if (!Transfer.serverIsRunning())
            {
                MessageBox.Show("Sunucuya erişilemiyor, tekrar deneyiniz !", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ButtonSpaceHeight = btnForReferance.Size.Height;
            ButtonSpaceWidth = btnForReferance.Size.Width;
            ButtonSpaceHeight = btnForReferance.Size.Height * ButtonSpaceHeight / ButtonSpaceHeight;
            ButtonSpaceWidth = btnForReferance.Size.Width * ButtonSpaceWidth / ButtonSpaceWidth;
            // The controls are copied with ToList before removal, because removing from Controls
            // while enumerating it would change the collection under the loop. Cast<Button>
            // expects pnlItems to hold only buttons.
            foreach (Button item in pnlItems.Controls.Cast<Button>().ToList())
            {
                pnlItems.Controls.Remove(item);
            }
            dynamic result = getResult("SELECT * FROM BS_EXPRESS_DESKS WITH (NOLOCK) WHERE SALONREF=" + salonId);
            if (result != null && result.message == "Successful")
            {
                if (result.Data.HasValues)
                {
                    // num and num2 are the x and y pixel positions, num3 is the running index used
                    // in button names, and num4 is the column index within the current row.
                    int num = 0;
                    int num2 = 0;
                    int num3 = -1;
                    int num4 = -1;
                    foreach (dynamic item2 in (IEnumerable)result.Data)
                    {
                        num4++;
                        num3++;
                        string text = string.Empty;
                        // DATE_ minus now is negative for a desk opened earlier, so it is negated.
                        // A desk opened 45 minutes ago gives -45, shown as "45 dk.".
                        if (item2.DATE_ != null)
                        {
                            DateTime date = item2.DATE_;
                            TimeSpan timeSpan = date.Subtract(DateTime.Now);
                            text = ExtensionMethods.To<int>(timeSpan.TotalMinutes, 0) * -1 + "";
                        }
                        Button button = new Button();
                        button.Name = "DeskButton" + num3;
                        // Red when ACCOUNTRECEIVED is 1, even if BDATA is set. Otherwise orange
                        // when BDATA holds an order, else white.
                        button.BackColor = (((short?)item2.ACCOUNTRECEIVED) == 1) ? Color.Red : ((!string.IsNullOrEmpty(item2.BDATA.ToString())) ? Color.Orange : Color.White);
                        button.ForeColor = SystemColors.MenuText;
                        button.ImageAlign = ContentAlignment.TopCenter;
                        button.Location = new Point(num, num2);
                        button.Size = btnForReferance.Size;
                        Button button2 = button;
                        object arg;
                        // A non-empty GENEXP1 is shown in parentheses on its own line under the
                        // desk name.
                        if (item2.GENEXP1 != null && !string.IsNullOrEmpty((string)item2.GENEXP1))
                        {
                            arg = Environment.NewLine + "(" + item2.GENEXP1 + ")";
                        }
                        else
                        {
                            arg = "";
                        }
                        button2.Text = item2.NAME + arg + ((text.Length != 0) ? (Environment.NewLine + text + " dk.") : "");
                        // The whole desk row is kept in Tag for the click handler.
                        button.Tag = item2;
                        button.UseVisualStyleBackColor = false;
                        button.FlatStyle = FlatStyle.Standard;
                        button.Click += btnDesk_Click;
                        pnlItems.Controls.Add(button);
                        num += ButtonSpaceWidth;
                        // After the eighth button of a row, x resets to 0 and y moves down one
                        // cell. Ten desks give eight in the first row and two in the second.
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
                // A null reply shows only the error header, with no message.
                MessageBox.Show("Hata Oluştu !\r\n" + (result != null ? result.message : ""));
            }
        }
    }
}
