/*
 * Shows a restaurant's salons and their desks as buttons, and drives desk actions through
 * RestaurantService calls whose JSON results are checked for a "success" flag. On Shown, the
 * salons for the branch in the global parameters are fetched and one button is built per salon.
 * The first salon is then clicked in code, which builds its desk buttons with MasaYukle, colours
 * them with DoluMasalariGuncelle and restarts a 5-second timer that repeats the colouring. A desk
 * click is routed by shared state in this order: the genExplain flag, then mergeMode with
 * sourceDeskId and targetDeskId, then the desk's isLocked and isFull flags set by the last
 * refresh. Opening or locking a desk successfully closes the form with DialogResult.OK, leaving
 * MasaId, MasaAciklamasi and SalonId set for the caller to read.
 */
using TeldeBex.Models;
using TeldeBex.Restaurant;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeBex
{
    public partial class FrmRestaurantSalonAndDesks : Form
    {
        /// <summary>
        /// Supplied by the constructor; every server call in this form goes through it.
        /// </summary>
        private readonly RestaurantService _restaurantService;
        /// <summary>
        /// Shape of each entry in the "list" array returned by GetFullDesksAsync, filled by
        /// Newtonsoft ToObject. Only DeskId, Duration, Locked, PaymentReceived and GenExplain are
        /// read in this form.
        /// </summary>
        public class OccupiedDeskInfo
        {
            public int OrderId { get; set; }
            public int DeskId { get; set; }
            public string Duration { get; set; }
            /// <summary>
            /// Compared with 1 in DoluMasalariGuncelle; 1 marks the desk locked and turns it gray.
            /// </summary>
            public short Locked { get; set; }
            public short AditionPrint { get; set; }
            public int ClientRef { get; set; }
            public int SalesmanRef { get; set; }
            public decimal TotalAmount { get; set; }
            /// <summary>
            /// A value of 1 turns the button dark blue, which overrides the crimson and gray
            /// colours.
            /// </summary>
            public short PaymentReceived { get; set; }
            /// <summary>
            /// Shown on the desk button, cut to 15 characters plus "..." when longer.
            /// </summary>
            public string GenExplain { get; set; }
        }

        /// <summary>
        /// Set from deskName of the most recently clicked desk button.
        /// </summary>
        public string MasaAciklamasi { get; set; }
        /// <summary>
        /// Stays -1 until a desk is clicked. After that it holds that desk's deskId even when the
        /// chosen action is cancelled or fails.
        /// </summary>
        public int MasaId { get; set; } = -1;
        /// <summary>
        /// Stays -1 until a salon button is clicked, and DoluMasalariGuncelle does nothing while it
        /// is -1. A salon without "salonId" sets it back to -1.
        /// </summary>
        public int SalonId { get; set; } = -1;
        /// <summary>
        /// A value of 0 means no desk is picked yet. Both ids are reset to 0 after every merge
        /// attempt, but btnMerge_Click does not reset them.
        /// </summary>
        private int sourceDeskId = 0;
        private int targetDeskId = 0;
        /// <summary>
        /// Both flags are toggled by the bottom buttons. The desk click checks genExplain first, so
        /// note entry takes precedence when both flags are on.
        /// </summary>
        private bool mergeMode = false;
        private bool genExplain = false;
        /// <summary>
        /// Passed to the open-desk and merge calls.
        /// </summary>
        public int ClientId { get; set; }
        public int SalesmanId { get; set; }

        /// <summary>
        /// The ids are stored before InitializeComponent. The rounding helpers run after it so they
        /// use the designer sizes. Each Region is computed once from the size at that moment and is
        /// not recomputed when docking later resizes the control. The close and merge buttons are
        /// restyled, replacing the designer's text and colours.
        /// </summary>
        public FrmRestaurantSalonAndDesks(int SalesmanId, int ClientId, RestaurantService restaurantService)
        {
            this.SalesmanId = SalesmanId;
            this.ClientId = ClientId;
            _restaurantService = restaurantService;
            InitializeComponent();
            // Clips both flow panels to rounded corners with a corner box of 15 pixels.
            PaneluOvalYap(flpSalon, 15);
            PaneluOvalYap(flpDesks, 15);
            PanelOvalYap(panel1, 15);
            LabelOvalYap(lblBaslik, 15);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            btnClose.Text = "KAPAT";
            btnMerge.FlatStyle = FlatStyle.Flat;
            btnMerge.FlatAppearance.BorderSize = 0;
            btnMerge.BackColor = System.Drawing.Color.FromArgb(1, 120, 215);
            btnMerge.ForeColor = System.Drawing.Color.White;
            btnMerge.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            btnMerge.Text = "MASA BİRLEŞTİR";
        }

        /// <summary>
        /// Only panel flow settings are applied here; data loading waits for Shown so the window is
        /// already visible while the server call runs.
        /// </summary>
        private void FrmRestaurantSalonAndDesks_Load(object sender, EventArgs e)
        {
            flpSalon.WrapContents = true;
            flpSalon.AutoScroll = true;
        }

        /// <summary>
        /// Builds a rounded rectangle from four quarter arcs: top-left starting at 180°, top-right
        /// at 270°, bottom-right at 0° and bottom-left at 90°. Each arc sits in a
        /// yaricap-by-yaricap box, so yaricap is the corner diameter. For lblBaslik, which is
        /// 816x50, a value of 15 puts the top-right box at x=801. The Region clips both painting
        /// and mouse hits outside the path.
        /// </summary>
        private void LabelOvalYap(Label btn, int yaricap)
        {
            btn.FlatStyle = FlatStyle.Flat;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(0, 0, yaricap, yaricap, 180, 90);
            path.AddArc(btn.Width - yaricap, 0, yaricap, yaricap, 270, 90);
            path.AddArc(btn.Width - yaricap, btn.Height - yaricap, yaricap, yaricap, 0, 90);
            path.AddArc(0, btn.Height - yaricap, yaricap, yaricap, 90, 90);
            path.CloseFigure();
            btn.Region = new Region(path);
        }
        /// <summary>
        /// Same path as LabelOvalYap, with the flat border removed. Used with 10 on desk buttons,
        /// 15 on salon buttons and 5 on btnMerge and btnClose once the salons have loaded.
        /// </summary>
        private void ButonuOvalYap(Button btn, int yaricap)
        {
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(0, 0, yaricap, yaricap, 180, 90);
            path.AddArc(btn.Width - yaricap, 0, yaricap, yaricap, 270, 90);
            path.AddArc(btn.Width - yaricap, btn.Height - yaricap, yaricap, yaricap, 0, 90);
            path.AddArc(0, btn.Height - yaricap, yaricap, yaricap, 90, 90);
            path.CloseFigure();
            btn.Region = new Region(path);
        }

        /// <summary>
        /// Same corner path for a FlowLayoutPanel. For flpSalon at 146x429 with 15, the right arcs
        /// start at x=131 and the bottom arcs at y=414.
        /// </summary>
        private void PaneluOvalYap(FlowLayoutPanel flp, int yaricap)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(0, 0, yaricap, yaricap, 180, 90);
            path.AddArc(flp.Width - yaricap, 0, yaricap, yaricap, 270, 90);
            path.AddArc(flp.Width - yaricap, flp.Height - yaricap, yaricap, yaricap, 0, 90);
            path.AddArc(0, flp.Height - yaricap, yaricap, yaricap, 90, 90);
            path.CloseFigure();
            flp.Region = new Region(path);
        }
        /// <summary>
        /// Same corner path for a plain Panel; applied to the bottom button panel.
        /// </summary>
        private void PanelOvalYap(Panel flp, int yaricap)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(0, 0, yaricap, yaricap, 180, 90);
            path.AddArc(flp.Width - yaricap, 0, yaricap, yaricap, 270, 90);
            path.AddArc(flp.Width - yaricap, flp.Height - yaricap, yaricap, yaricap, 0, 90);
            path.AddArc(0, flp.Height - yaricap, yaricap, yaricap, 90, 90);
            path.CloseFigure();
            flp.Region = new Region(path);
        }

        private async void btnMasalariGetir_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the desk buttons with one per Desk. Each button's Tag holds the Desk instance
        /// itself, so the click handler and DoluMasalariGuncelle read and update the same object.
        /// Buttons start WhiteSmoke until DoluMasalariGuncelle colours them. The method contains no
        /// await, so it runs to completion synchronously.
        /// </summary>
        private async Task MasaYukle(IEnumerable<Desk> desks)
        {
            // Removes the previous salon's desk buttons before the new set is added.
            flpDesks.Controls.Clear();
            foreach (Desk desk in desks)
            {
                var btnMasa = new Button
                {
                    Text = desk.deskName,
                    Tag = desk,
                    Size = new Size(100, 80),
                    BackColor = System.Drawing.Color.WhiteSmoke,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("Segoe UI", 11, FontStyle.Bold)
                };

                // The handler reads the Desk from Tag at click time, so it sees the isLocked and
                // isFull values written by the latest refresh.
                btnMasa.Click += async (s, ev) =>
                {
                    // Set before any branch, so these change even when the user cancels later.
                    MasaId = ((Desk)btnMasa.Tag).deskId;
                    MasaAciklamasi = ((Desk)btnMasa.Tag).deskName;

                    // Note mode: asks for a note and sends it for this desk, then returns without
                    // opening the desk.
                    if (genExplain)
                    {
                        var note = "";
                        using (FormExplain frm = new FormExplain("", "Sipariş açıklama giriniz !"))
                        {
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                note = frm.Result.ToString();
                            }
                        }

                        // A cancelled dialog or empty text leaves note mode on and sends nothing.
                        if (string.IsNullOrEmpty(note))
                            return;

                        Cursor.Current = Cursors.WaitCursor;
                        var genExplainResult = await _restaurantService.GenExplain(MasaId, note);
                        // A missing or non-boolean "success" counts as false.
                        if (genExplainResult != null && (genExplainResult["success"]?.Value<bool>() ?? false))
                        {
                            btnOrderGenExplain.BackColor = System.Drawing.Color.White;
                            textBox1.Text = "";
                            // Note mode ends after one successful note. After a failure it stays
                            // on so another desk, or the same one, can be tried.
                            genExplain = false;
                            await DoluMasalariGuncelle();
                        }
                        else
                        {
                            // A null result, for example when no connection is made, falls back to
                            // the fixed message.
                            MessageBox.Show($"{genExplainResult?["message"]?.ToString() ?? "Bağlantı sorunu nedeniyle açıklama girilemedi!"}", "İşlem Engellendi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    if (mergeMode)
                    {
                        // The first click in merge mode picks the source, whether or not that desk
                        // is locked.
                        if (sourceDeskId == 0)
                        {
                            sourceDeskId = MasaId;
                            textBox1.Text = $"Birleştirilecek ilk masa seçildi: {btnMasa.Text}. Şimdi ikinci masayı seçin.";
                        }
                        else if (targetDeskId == 0 && MasaId != sourceDeskId)
                        {
                            // The target must differ from the source and must not be locked
                            // according to the last refresh.
                            if (((Desk)btnMasa.Tag).isLocked == false)
                            {
                                targetDeskId = MasaId;
                                textBox1.Text = $"İkinci masa seçildi: {btnMasa.Text}. Birleştirme işlemi gerçekleştiriliyor...";
                                // Sends both desk ids together with the salesman, salon, client
                                // and FormMain.userInfo.SlsCode.
                                var mergeResult = await _restaurantService.MergeDesksAsync(sourceDeskId, targetDeskId, SalesmanId, SalonId, ClientId, FormMain.userInfo.SlsCode);
                                if (mergeResult != null && (mergeResult["success"]?.Value<bool>() ?? false))
                                {
                                    MessageBox.Show("Masalar başarıyla birleştirildi!", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // On success, both picks are cleared, merge mode ends and the
                                    // desk colours are refreshed.
                                    sourceDeskId = 0;
                                    targetDeskId = 0;
                                    textBox1.Text = "";
                                    mergeMode = false;
                                    btnMerge.BackColor = System.Drawing.Color.White;
                                    await DoluMasalariGuncelle();
                                }
                                else
                                {
                                    MessageBox.Show($"{mergeResult?["message"]?.ToString() ?? "Bağlantı sorunu nedeniyle masa birleştirilemedi!"}", "İşlem Engellendi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // On failure, both picks are cleared but merge mode stays on,
                                    // so the next click starts a new source.
                                    sourceDeskId = 0;
                                    targetDeskId = 0;
                                    textBox1.Text = "Birleştirme modu aktif! Birleştirmek istediğiniz masaları seçin.";
                                }
                            }
                            else
                            {
                                // targetDeskId stays 0, so another desk can be clicked as the
                                // target.
                                textBox1.Text = $"Masa kilitli";
                            }
                        }
                        else
                        {
                            // Reached when the source desk is clicked again, or when a target is
                            // already set, which only happens while the merge call is still
                            // awaited.
                            MessageBox.Show("Lütfen farklı bir masa seçin.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return;
                    }
                    // A locked desk asks for a code on the numpad. The entry is compared as a
                    // number with ConfirmationCode parsed in the current culture, and a mismatch
                    // returns silently.
                    if (((Desk)btnMasa.Tag).isLocked == true)
                    {
                        using (var frm = new FrmNumpad("Masa Kilitli/Açmak için Onay Kodu giriniz", 0, true))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                double val = 0;
                                double.TryParse(FormMain.globalParameters.ConfirmationCode, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out val);
                                if (frm.ValueNumber != val)
                                    return;
                                var unlockResult = await _restaurantService.UnlockDeskAsync(MasaId);
                                if (unlockResult != null)
                                {
                                    // Only an explicit false "success" blocks the unlock. A null
                                    // result or a missing flag lets the desk be marked unlocked
                                    // locally.
                                    if (!(unlockResult["success"]?.Value<bool>() ?? true))
                                    {
                                        MessageBox.Show($"{unlockResult?["message"]?.ToString()}", "İşlem Engellendi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                ((Desk)btnMasa.Tag).isLocked = false;
                                // The colour is set locally, and the next timer tick recolours the
                                // desk from server data.
                                btnMasa.BackColor = System.Drawing.Color.MediumSeaGreen;
                            }
                        }
                    }
                    else if (((Desk)btnMasa.Tag).isFull == false)
                    {
                        // A desk that is not full asks to open a new order, and a confirmed dialog
                        // calls OpenAndLockDeskAsync.
                        using (var frm = new FrmConfirm("Yeni Adisyon ?"))
                        {
                            frm.ShowDialog();
                            if (frm.Result == true)
                            {

                                Cursor.Current = Cursors.WaitCursor;
                                var dagResult = await _restaurantService.OpenAndLockDeskAsync(SalonId, MasaId, SalesmanId, ClientId, FormMain.userInfo.SlsCode);
                                Cursor.Current = Cursors.Default;
                                if (dagResult != null)
                                {
                                    if (dagResult["success"]?.Value<bool>() ?? false)
                                    {
                                        // On success the form closes with OK, and the caller reads
                                        // MasaId and SalonId.
                                        this.DialogResult = DialogResult.OK;
                                        this.Close();
                                        return; // Başarılı olursa işlemi sonlandır
                                    }
                                }
                                // Every other outcome shows a message. With a null result the
                                // interpolated text is empty.
                                MessageBox.Show($"{dagResult?["message"]?.ToString()}", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        // An occupied, unlocked desk is locked for this user. Only the situation
                        // "LockedSuccessfully" closes the form; any other successful situation
                        // shows the server message and keeps the form open.
                        var lockResult = await _restaurantService.LockDeskAsync(MasaId);
                        if (lockResult != null)
                        {
                            if (lockResult["success"]?.Value<bool>() ?? false)
                            {
                                if (lockResult["situation"]?.ToString() == "LockedSuccessfully")
                                {
                                    this.DialogResult = DialogResult.OK;
                                    this.Close();
                                }
                                else
                                {
                                    MessageBox.Show($"{lockResult["message"]?.ToString() ?? "İşlem gerçekleştirilemedi."}", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return; // Başarılı olursa işlemi sonlandır
                            }
                        }
                        // Reached when the result is null or "success" is false.
                        MessageBox.Show($"{lockResult?["message"]?.ToString() ?? "Sunucuya bağlanılamadı. Lütfen ağ bağlantınızı kontrol edin."}", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                };
                // Rounding runs after Size is set, so the region matches the 100x80 button.
                ButonuOvalYap(btnMasa, 10);
                flpDesks.Controls.Add(btnMasa);
            }
        }
        /// <summary>
        /// Resets every desk's flags and then reapplies them from the server's occupied list.
        /// Colour precedence is green or crimson first, then gray if locked, then dark blue if
        /// paid. For example, a desk that is occupied, locked and paid ends up dark blue with
        /// isLocked true.
        /// </summary>
        private async Task DoluMasalariGuncelle()
        {
            // Nothing is refreshed before a salon has been selected.
            if (SalonId == -1)
                return;
            // A failed call leaves all buttons and flags exactly as they were.
            var result = await _restaurantService.GetFullDesksAsync(SalonId);
            if (result != null && (result["success"]?.Value<bool>() ?? false))
            {
                // A missing "list" becomes empty, which turns every desk green.
                var occupied = result["list"]?.ToObject<List<OccupiedDeskInfo>>() ?? new List<OccupiedDeskInfo>();
                foreach (Control ctrl in flpDesks.Controls)
                {
                    if (ctrl is Button btn && btn.Tag is Desk deskInfo)
                    {
                        int masaId = deskInfo.deskId;
                        deskInfo.isLocked = false;
                        deskInfo.isFull = false;
                        // Uses the first entry with a matching DeskId; any later duplicate is
                        // ignored.
                        var occup = occupied.FirstOrDefault(d => d.DeskId == masaId);
                        if (occup != null)
                        {
                            deskInfo.isFull = true;
                            btn.BackColor = System.Drawing.Color.Crimson;
                            btn.ForeColor = System.Drawing.Color.White;

                            string genExplain = occup.GenExplain;
                            // For example, a 20-character note becomes its first 15 characters
                            // plus "...", which is 18 characters.
                            if (!string.IsNullOrWhiteSpace(genExplain) && genExplain.Length > 15)
                            {
                                genExplain = genExplain.Substring(0, 15) + "...";
                            }
                            // The first text line is the desk name. When the button already has
                            // extra lines, the text is rebuilt from the first line so repeated
                            // refreshes do not pile up lines.
                            if (!btn.Text.Contains("\n"))
                            {
                                btn.Text += "\n" + occup.Duration + (string.IsNullOrWhiteSpace(genExplain) ? "" : "\n" + genExplain);
                            }
                            else
                            {
                                // Sadece duration’ı güncelle, exp varsa ekle
                                btn.Text = btn.Text.Split('\n')[0] + "\n" + occup.Duration + (string.IsNullOrWhiteSpace(genExplain) ? "" : "\n" + genExplain);
                            }
                        }
                        else
                        {
                            // A free desk is green, and any duration or note lines are trimmed
                            // back to the name.
                            btn.BackColor = System.Drawing.Color.MediumSeaGreen;
                            btn.ForeColor = System.Drawing.Color.White;
                            if (btn.Text.Contains("\n"))
                            {
                                btn.Text = btn.Text.Split('\n')[0];
                            }
                        }
                        if (occup != null && occup.Locked == 1)
                        {
                            deskInfo.isLocked = true;
                            btn.BackColor = System.Drawing.Color.Gray;
                        }
                        if (occup != null && occup.PaymentReceived == 1)
                        {
                            btn.BackColor = System.Drawing.Color.DarkBlue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs every 5000 ms once a salon is selected, repeating the occupancy refresh.
        /// </summary>
        private async void timerMasaKontrol_Tick(object sender, EventArgs e)
        {
            await DoluMasalariGuncelle();
        }

        /// <summary>
        /// Loads the salons after the window appears, showing a wait cursor and a status text
        /// during the call.
        /// </summary>
        private async void FrmRestaurantSalonAndDesks_Shown(object sender, EventArgs e)
        {
            statusStrip1.Items[0].Text = "Masalar Yükleniyor, lütfen bekleyiniz...";
            Cursor.Current = Cursors.WaitCursor;

            string whichBranch = FormMain.globalParameters.BranchForSalons;
            // Converted with To<short>, with 0 passed as the default.
            short enteredBranchCode = whichBranch.To<short>(0);

            var salonInfo = await _restaurantService.GetSalonsAndDesksAsync(enteredBranchCode);
            Cursor.Current = Cursors.Default;
            // Shows the ready status whether or not the call succeeded.
            statusStrip1.Items[0].Text = "Hazır";

            if (salonInfo != null && (salonInfo["success"]?.Value<bool>() ?? false))
            {
                flpSalon.Controls.Clear();
                Button firstSalonButton = null;

                // --> 1. ADIM: Güvenlik kontrolü ile JArray'e çevirme
                var salonArray = salonInfo["data"] as Newtonsoft.Json.Linq.JArray;
                // If "data" is not an array, the method returns with the salon panel already
                // cleared.
                if (salonArray == null) return; // Veri geçersizse işlemi durdur
                int count = salonArray.Count;

                foreach (var guncelSalon in salonArray)
                {
                    // Total of the desks' totalAmount, where a missing value counts as 0. For
                    // example, desks at 120.50 and 79.50 give 200.00. It is computed only here, so
                    // the timer does not update it.
                    decimal salonTutari = ((IEnumerable<dynamic>)guncelSalon["desks"] ?? Enumerable.Empty<dynamic>()).Select(d => (decimal)Convert.ToDecimal(d["totalAmount"] ?? 0)).Sum();
                    var btnSalon = new Button
                    {
                        Font = new System.Drawing.Font("Segoe UI", 11, FontStyle.Bold),
                        Size = new System.Drawing.Size(110, 60),
                        Margin = new Padding(4),
                        BackColor = System.Drawing.Color.FromArgb(81, 115, 164),
                        FlatStyle = FlatStyle.Flat,
                        ForeColor = System.Drawing.Color.White,
                        Text = guncelSalon["name"]?.ToString()
                    };

                    var oldTutar = btnSalon.Controls["lblTutar"];
                    if (oldTutar != null)
                        btnSalon.Controls.Remove(oldTutar);

                    // The amount label is added only for a non-zero total and is formatted as
                    // currency in the current culture.
                    if (salonTutari != 0.00M)
                    {
                        var lblTutar = new Label
                        {
                            Name = "lblTutar",
                            Text = salonTutari.ToString("C2"),
                            ForeColor = System.Drawing.Color.Crimson,
                            Font = new System.Drawing.Font(btnSalon.Font.FontFamily, 11, FontStyle.Bold),
                            BackColor = System.Drawing.Color.Transparent,
                            TextAlign = System.Drawing.ContentAlignment.BottomCenter,
                            Dock = DockStyle.Bottom,
                            Height = 25
                        };

                        // The label covers the lower part of the button, so its click is forwarded
                        // to select the salon.
                        lblTutar.Click += (s, ee) => btnSalon.PerformClick();
                        btnSalon.Controls.Add(lblTutar);
                    }
                    // Resets every salon button's colour, highlights this one, sets SalonId,
                    // rebuilds and colours the desks, and then restarts the timer. Calling Stop
                    // before Start makes the 5-second countdown begin fresh for each salon.
                    btnSalon.Click += async (s, ev) =>
                    {
                        foreach (var ctrl in flpSalon.Controls)
                            if (ctrl is Button btn)
                                btn.BackColor = System.Drawing.Color.FromArgb(81, 115, 164);

                        btnSalon.BackColor = System.Drawing.Color.LightBlue;                        
                        // A salon without "salonId" gives -1, which makes DoluMasalariGuncelle
                        // skip the refresh.
                        SalonId = guncelSalon["salonId"]?.Value<int>() ?? -1; 
                        var desks = guncelSalon["desks"]?.ToObject<List<Desk>>() ?? new List<Desk>();
                        await MasaYukle(desks);
                        await DoluMasalariGuncelle();
                        timerMasaKontrol.Stop();
                        timerMasaKontrol.Interval = 5000;
                        timerMasaKontrol.Start();
                    };
                    ButonuOvalYap(btnSalon, 15);
                    flpSalon.Controls.Add(btnSalon);
                    if (firstSalonButton == null)
                        firstSalonButton = btnSalon;
                }

                // Raises the Click handler for the first salon; its awaited steps continue after
                // Shown has returned.
                if (firstSalonButton != null)
                    firstSalonButton.PerformClick();

                // This styling, including rounding the two bottom buttons, happens only after a
                // successful load.
                textBox1.Font = new System.Drawing.Font("Segoe UI", 11, System.Drawing.FontStyle.Regular);
                flpSalon.BackColor = System.Drawing.Color.FromArgb(81, 115, 164);
                flpSalon.ForeColor = System.Drawing.Color.White;
                ButonuOvalYap(btnMerge, 5);
                ButonuOvalYap(btnClose, 5);
            }
            else
            {
                // A null result falls back to the connection message.
                MessageBox.Show($"{salonInfo?["message"]?.ToString() ?? "Sunucuya bağlanılamadı. Lütfen ağ bağlantınızı kontrol edin."}", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Stops and disposes the timer so no refresh tick runs against a closing form.
        /// </summary>
        private void FrmRestaurantSalonAndDesks_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerMasaKontrol.Stop();
            timerMasaKontrol.Dispose();
        }

        private async void btnLockOpen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes without setting DialogResult, unlike a successful desk open or lock.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles note mode without changing merge mode. Both modes share textBox1, so turning
        /// either mode off hides the box even when the other mode is still on.
        /// </summary>
        private void btnOrderGenExplain_Click(object sender, EventArgs e)
        {
            genExplain = !genExplain;
            btnOrderGenExplain.BackColor = genExplain ? System.Drawing.Color.Red : System.Drawing.Color.White;
            textBox1.Text = genExplain ? "Açıklama giriceğiniz masayı seçiniz." : "";
            textBox1.Visible = genExplain;
        }

        /// <summary>
        /// Toggles merge mode. Any source desk already picked stays picked for the next time merge
        /// mode is turned on.
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            mergeMode = !mergeMode;
            btnMerge.BackColor = mergeMode ? System.Drawing.Color.Red : System.Drawing.Color.White;
            textBox1.Text = mergeMode ? "Birleştirme modu aktif! Birleştirmek istediğiniz masaları seçin." : "";
            textBox1.Visible = mergeMode;
        }
    }
}
