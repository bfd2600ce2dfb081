/*
 * Demo front end that drives a fiscal printer (Normevio.FP) and a bank payment component over one
 * TCP link accepted by a local server. FormMain_Load creates the Bank object, a ten-minute bank
 * keep-alive timer and the TCP server. On each connection, ecr_connected hands the socket to both
 * fp and bank, runs GMP3 coupling and key retrieval, and sets ecr_is_connected. Most button
 * handlers restart the bank timer and then call one fp or bank operation. tmrStart polls every
 * second for a command file and a JSON sale document, prints the sale and writes the outcome to a
 * status file beside that document.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Configuration;

using System.Reflection;
using System.ComponentModel;
using Normevio;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using BankComm;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ParkApp_demo
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// In-memory pool of unique receipt numbers fetched from the device ahead of time. It is
        /// static, so it lives for the whole process. Opening a fiscal receipt takes one number
        /// out, and a Z-report empties the pool.
        /// </summary>
        private static class UNums
        {
            /// <summary>
            /// 50 is only the initial capacity; the list grows as needed and accepts duplicates.
            /// </summary>
            private static List<string> nums = new List<string>(50);

            public static void AddNew(string s)
            {
                // There is no duplicate check, so the same number can be stored twice, and Remove
                // then drops only the first copy.
                nums.Add(s);
            }

            public static void DeleteAll()
            {
                nums.Clear();
            }

            /// <summary>
            /// buttonOpen_Click_1 uses this to refuse a GMP3 fiscal receipt when no number has been
            /// generated yet.
            /// </summary>
            internal static bool IsEmty()
            {
                return nums.Count == 0;
            }

            /// <summary>
            /// Returns null only when the pool is empty. Otherwise it shows ComboForm modally with
            /// the list and returns the combo text. If the dialog is closed without the OK button,
            /// Selected is never set and null comes back, so the caller aborts.
            /// </summary>
            internal static string SelectOne()
            {
                if (nums.Count > 0)
                {
                    // ComboForm receives the same list object, not a copy; it only reads it in its
                    // Load handler.
                    ComboForm c = new ComboForm() { Items = nums };
                    c.ShowDialog();
                    return c.Selected;
                }
                return null;
            }

            internal static void ShowAll()
            {
                // Numbers are joined with "\n\r". An empty pool shows an empty message box.
                MessageBox.Show(string.Join("\n\r", nums.ToArray()));
            }

            internal static void Remove(string urn)
            {
                // List.Remove deletes the first equal entry. A null or unknown value leaves the
                // list unchanged and raises no error.
                nums.Remove(urn);
            }
        }

        /// <summary>
        /// Created on the first connection and then reused on later connections. Until then it is
        /// null, and handlers that use it fail into their catch and Err.
        /// </summary>
        public static Normevio.FP fp = null;
        /// <summary>
        /// Listens for the device connection; stopped in butCloseApp_Click.
        /// </summary>
        Serv.FPTcpServ tctServ = null;
        /// <summary>
        /// Cleared at the start of a fresh connection and set only after initial setup ends. It
        /// gates the bank timer tick and the polling of the sale document.
        /// </summary>
        bool ecr_is_connected = false;
        /// <summary>
        /// Unique number passed to the last TOpenReceipt. Without GMP3 it keeps whatever value it
        /// had before, initially null.
        /// </summary>
        string unq_rcp_num = null;
        System.Windows.Forms.Timer timerBank = null;
        /// <summary>
        /// Both services come from bank in ecr_connected and stay null before the first connection.
        /// </summary>
        private BankComm.LCD_Service lcd_serv = null;
        private BankComm.Article_Service art_serv = null;

        NotifyIcon MyIcon;
        /// <summary>
        /// Mirrors the checkbox; pushed into fp when it changes and again after each initial
        /// connection.
        /// </summary>
        private bool gmp;
        private bool gmp_force;

        private static Bank bank = null;
        /// <summary>
        /// Result of the last bank.Pay call. fb_bank_pay and sales reset it to -1, and only a value
        /// of 0 leads to recording the card payment. sales also reports 14 with an extra label.
        /// </summary>
        private int bankRet = -1;
        /// <summary>
        /// Factory number cached by fb_bank_pay. If fetching it fails, it stays empty and the fetch
        /// is retried on the next payment.
        /// </summary>
        private string ser_num = "";
        /// <summary>
        /// One-shot flag so tmrStart_Tick minimizes the window on its first tick only.
        /// </summary>
        private bool birkez = false;

        #region temp_bank_rcps

        /// <summary>
        /// Three canned bank receipt texts that butFakeBankRcps_Click loads into the bank buffer
        /// for testing.
        /// </summary>
        public static string[] bank_rcps_cust_seller_2_payments_1err = new string[] {
            @"@f2*      Türk Ekonomi Bankası 1
@f2İŞYERİ:000000000001 POS:PS169678
@f2BATCH NO:TB-000004           C14
@f2İŞLEM NO:000001      STAN:000774
@f2SN:TR0000000059 MKS/360 VER:0065
@fw1   SATIŞ  CUST 1
@f2       **** **** **** 8755
@f2          EK CARD TEST
@f2         VISA/KREDİ/ONUS
@fw1      İŞLEM TUTARI:
@fh4         3,OO TL
@f2ONAY NO:083178  RRN:253859007112
@f2   BANKA REF:0000253859007112
@f2              VISA
@f2TC:94EAB34354A10AFE  ACQ ID:0032
@f2       AID:A0000000031010
@fw1     MÜŞTERİ NÜSHASI
@fh1 
@fh1 
@fh1 
@fh1 
@M2.NÜSHA IÇIN BIR TUSA BASINIZ
@fh2            PROD TEST
@fh1         ORNEK MAGAZA
@fh1       ORNEK CD DENEME SK NO 1
@fh1    APT A1  MERKEZ/ILCE (000)0000000
@fh1                   0000000000
@f2      Türk Ekonomi Bankası 1
@f2TARİH:07/01/2015      SAAT:11:21
@f2İŞYERİ:000000000001 POS:PS169678
@f2BATCH NO:TB-000004           C14
@f2İŞLEM NO:000001      STAN:000774
@f2SN:TR0000000059 MKS/360 VER:0065
@fw1   SATIŞ SELLER 1
@f2       4024 **** **** 8755
@f2          EK CARD TEST
@f2         VISA/KREDİ/ONUS
@fw1      İŞLEM TUTARI:
@fh4         3,OO TL
@f2ONAY NO:083178  RRN:253859007112
@f2   BANKA REF:0000253859007112
@f2              VISA
@f2TC:94EAB34354A10AFE  ACQ ID:0032
@f2       AID:A0000000031010
@fh1      TUTAR KARŞILIĞI MAL VEYA HİZMET ALDIM
@fh2                 
@fh2________________________________
@fw1          İMZA
@fw1     İŞYERİ NÜSHASI
@fw1** MALİ DEĞERİ YOKTUR **
@fw1FİŞ NO: 0006  Z NO: 0054
@fw1      TR0000000059
@fh1 
@fh1 
@fh1 
@fh1**",

    @"@f2*      Türk Ekonomi Bankası 2
@f2İŞYERİ:000000000001 POS:PS169678
@f2BATCH NO:TB-000004           C14
@f2İŞLEM NO:000001      STAN:000774
@f2SN:TR0000000059 MKS/360 VER:0065
@fw1  SATIŞ  CUST 2
@f2       **** **** **** 8755
@f2          EK CARD TEST
@f2         VISA/KREDİ/ONUS
@fw1      İŞLEM TUTARI:
@fh4         3,OO TL
@f2ONAY NO:083178  RRN:253859007112
@f2   BANKA REF:0000253859007112
@f2              VISA
@f2TC:94EAB34354A10AFE  ACQ ID:0032
@f2       AID:A0000000031010
@fw1     MÜŞTERİ NÜSHASI
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
@M2.NÜSHA IÇIN BIR TUSA BASINIZ
@fh2            PROD TEST
@fh1         ORNEK MAGAZA
@fh1       ORNEK CD DENEME SK NO 1
@fh1    APT A1  MERKEZ/ILCE (000)0000000
@fh1                   0000000000
@f2      Türk Ekonomi Bankası2
@f2TARİH:07/01/2015      SAAT:11:21
@f2İŞYERİ:000000000001 POS:PS169678
@f2BATCH NO:TB-000004           C14
@f2İŞLEM NO:000001      STAN:000774
@f2SN:TR0000000059 MKS/360 VER:0065
@fw1    SATIŞ SELLER2
@f2       4024 **** **** 8755
@f2          EK CARD TEST
@f2         VISA/KREDİ/ONUS
@fw1      İŞLEM TUTARI:
@fh4         3,OO TL
@f2ONAY NO:083178  RRN:253859007112
@f2   BANKA REF:0000253859007112
@f2              VISA
@f2TC:94EAB34354A10AFE  ACQ ID:0032
@f2       AID:A0000000031010
@fh1      TUTAR KARŞILIĞI MAL VEYA HİZMET ALDIM
@fh2                 
@fh2________________________________
@fw1          İMZA
@fw1     İŞYERİ NÜSHASI
@fw1** MALİ DEĞERİ YOKTUR **
@fw1FİŞ NO: 0006  Z NO: 0054
@fw1      TR0000000059
@fh1 
@fh1 
@fh1 
@fh1**
",
    @"@f2*     err msg
@f2        err msg
@f2        err msg
@fh1       err msg 
@fh1       err msg
"};
        #endregion

        public FormMain()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Checking the two GMP3 boxes raises their CheckStateChanged handlers before fp exists, so
        /// only gmp and gmp_force change here. It then fills the document type list, initializes
        /// bank, starts the bank timer and starts the TCP server.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            // This timer only disables itself after its first one-second tick.
            var tmpTimer = new System.Windows.Forms.Timer();
            tmpTimer.Interval = 1000;
            tmpTimer.Enabled = true;
            tmpTimer.Tick += (b, ah) =>
            {
                tmpTimer.Enabled = false;
            };

            // These assignments fire cbGMP_Force_CheckStateChanged and cbGMP_CheckStateChanged, so
            // gmp_force and gmp both become true.
            cbGMP_Force.CheckState = CheckState.Checked;
            cbGMP.CheckState = CheckState.Checked;

            this.Size = new Size(400, 568);
            lblTitle.Text = "    DESKTOP POS DEMO";

            panel.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

            //combobox DOC TYPE
            //0-Fiscal receipt
            //1-NonFiscal Receipt
            comboBoxDocType.Items.Add("Fiscal Receipt");
            // buttonOpen_Click_1 compares the combo text to "Fiscal Receipt", so that entry's text
            // must stay identical.
            comboBoxDocType.Items.Add("Non Fiscal Receipt");
            comboBoxDocType.SelectedIndex = 0;

            bank = new Bank();
            // Init runs before any port exists; SetPort is called later, in ecr_connected.
            bank.Init();
            // 10 Minutes
            timerBank = new System.Windows.Forms.Timer();
            // 600000 ms is 10 minutes. timerBankReset restarts this countdown, so the keep-alive
            // fires only after 10 minutes without a reset.
            timerBank.Interval = 600000;
            timerBank.Tick += new System.EventHandler(timer_bank_tick);
            timerBank.Enabled = true;

            try
            {
                tctServ = new Serv.FPTcpServ();

                int port = 59000;
                // If Start throws, the Connected handler is never attached, and the error is shown
                // through Err.
                tctServ.Start(port);

                tctServ.Connected += new Serv.FPTcpServ.TcpServerEventDlgt(ecr_connected);
            }
            catch (Exception ex) { Err(ex); }
        }

        /// <summary>
        /// Runs for each accepted socket. The socket is wrapped in one TCP_Serial with 15-second
        /// timeouts and shared by fp and bank. During a bank reconnect, only the stream is swapped
        /// and the method returns. Otherwise it disables the UI, subscribes bank events, couples,
        /// fetches keys, takes the LCD and article services, applies the GMP3 flags, logs the
        /// operator and finally sets ecr_is_connected.
        /// </summary>
        void ecr_connected(object sender, System.Net.Sockets.Socket cs)
        {
            // ReconnectStart switches bank into reconnecting mode, and the early-return branch
            // below then relies on that mode.
            if (bank.ReconnectExpected) bank.ReconnectStart();
            // On a fresh connection, polling and the bank timer stop until setup is done; during a
            // reconnect the flag keeps its value.
            if (!bank.Reconnecting) ecr_is_connected = false;
            if (fp == null) fp = new Normevio.FP();
            Serv.TCP_Serial tcp_s = new Serv.TCP_Serial(cs);
            tcp_s.ReadTimeout = 15000;
            tcp_s.WriteTimeout = 15000;
            fp.port = tcp_s;
            // bank gets the same stream object as fp, so both talk over one connection.
            bank.SetPort(tcp_s);

            #region gmp3_roaming_reconnect
            if (bank.Reconnecting)
            {
                // The reconnect path ends here, so event subscriptions, keys and services from the
                // earlier setup stay in use.
                bank.ReconnectEnd();
                return;
            }
            #endregion
            try
            {
                // enableUI goes through Invoke, so this call waits until the UI thread has
                // disabled the controls.
                enableUI(false); //disable UI while first init ecr

                // Waits 500 ms before the first exchange with the new connection.
                System.Threading.Thread.Sleep(500);

                // When the bank reports expired keys, get_bank_comm_keys fetches them again;
                // docking changes toggle lblDock.
                bank.KeyExpired += get_bank_comm_keys;
                bank.RemoveDockingAllowed += remove_docking_allowed;

                // Coupling runs before key retrieval, and both report their errors through
                // BeginInvoke instead of throwing.
                gmp3_couple();
                get_bank_comm_keys();

                lcd_serv = bank.GetLCD_Service();
                art_serv = bank.GetArticle_Service();

                // Checkbox changes made before fp existed only reached the fields, so they are
                // copied into fp here.
                fp.GMP3 = gmp;
                fp.GMP3_Force = gmp_force;

            }
            finally
            {
                // The UI is re-enabled even if coupling or key retrieval throws.
                enableUI(true); //enable UI when ends first init ecr
            }

            try
            {
                // A failure to log the operator is reported but does not stop ecr_is_connected
                // from being set below.
                fp.TSendServIntervention(5, 3, '0', "00", "John Smith");
            }
            catch (Exception ex) { this.BeginInvoke(new VoidDlg(() => { Err("can not log operator: " + ex.Message); })); }
            ecr_is_connected = true;
        }

        /// <summary>
        /// Shows or hides the yellow dock label. DoEvents repaints it at once.
        /// </summary>
        void remove_docking_allowed(bool allowed)
        {
            lblDock.Visible = allowed;
            Application.DoEvents();
        }

        /// <summary>
        /// Forces GMP3 on only for TGetKeys and hands the key arrays to bank. The previous
        /// GMP3_Force value is restored in finally, even when the read fails.
        /// </summary>
        void get_bank_comm_keys()
        {
            bool gmp_f_was = fp.GMP3_Force;
            try
            {
                fp.GMP3_Force = true;
                byte[][] k = fp.TGetKeys();
                bank.SetKeys(k);
            }
            catch (Exception ex)
            {
                // BeginInvoke posts the message box to the UI thread without blocking the caller.
                this.BeginInvoke(new VoidDlg(() => { Err("PC :Get keys err: " + ex.Message); }));
            }
            finally
            {
                fp.GMP3_Force = gmp_f_was;
            }
        }

        /// <summary>
        /// Checks with GMP3_Force off whether coupling is needed and, if so, shows a status text
        /// and couples. In finally it restores the force flag and always posts a reset of lblStat
        /// to "...".
        /// </summary>
        void gmp3_couple()
        {
            bool gmp_f_was = fp.GMP3_Force;
            VoidDlg start_dlg = null;
            VoidDlg stop_dlg = null;
            try
            {
                fp.GMP3_Force = false;

                if (fp.CheckIfGMP3CouplingIsReqiered())
                {
                    if (start_dlg == null) start_dlg = () =>
                    {
                        lblStat.Text = "gmp3 coupling...";
                        Application.DoEvents();
                    };
                    this.BeginInvoke(start_dlg);
                    fp.DoGMP3Coupling();
                }
            }
            catch (Exception ex)
            {
                this.BeginInvoke(new VoidDlg(() => { Err("Coupling err: " + ex.Message); }));
            }
            finally
            {
                fp.GMP3_Force = gmp_f_was;
                if (stop_dlg == null) stop_dlg = () =>
                {
                    lblStat.Text = "...";
                    Application.DoEvents();
                };
                this.BeginInvoke(stop_dlg);
            }
        }

        /// <summary>
        /// Keep-alive for the bank link. It does nothing until a device is connected, when
        /// Param.UseBank is off, or while a payment has turned TimerBankEnabled off. Otherwise it
        /// blocks the UI, calls Hallo, waits 2 s and restores the UI.
        /// </summary>
        void timer_bank_tick(object sender, EventArgs e)
        {
            if (fp == null) return;
            if (!ecr_is_connected) return;
            if (!Param.UseBank) return;
            if (!bank.TimerBankEnabled) return;

            lblStat.Text = "wait bank regular procedures";
            Application.DoEvents();
            enableUI(false);

            try
            {
                try
                {
                    bank.Hallo();
                    System.Threading.Thread.Sleep(2000);
                }
                catch (Exception ex) { Err("HALLO:" + ex.Message); }
            }
            finally
            {
                lblStat.Text = "";
                enableUI(true);
            }
        }

        /// <summary>
        /// Only the field changes until fp exists; ecr_connected then copies the field into fp.
        /// </summary>
        private void cbGMP_CheckStateChanged(object sender, EventArgs e)
        {
            gmp = cbGMP.Checked;
            if (fp != null) fp.GMP3 = gmp;
        }

        private void cbGMP_Force_CheckStateChanged(object sender, EventArgs e)
        {
            gmp_force = cbGMP_Force.Checked;
            if (fp != null) fp.GMP3_Force = gmp_force;
        }

        /// <summary>
        /// Cancels the open receipt. When the bank is in use, it prints pending bank receipts,
        /// ignores any print error and always empties the bank buffer.
        /// </summary>
        private void butCancelFR_Click(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                fp.CancelFiscalReceipt();
                if (Param.UseBank)
                {
                    try
                    {
                        bank.RcpsPrint();
                    }
                    catch { }
                    finally
                    {
                        bank.RcpsClearBuf();
                    }
                }
            }
            catch (Exception ex) { Err(ex); }
        }

        /// <summary>
        /// The order matters: buffered bank receipts are queued for later printing before the cash
        /// close. After the close, printing is switched to the bank seller copies if any remain.
        /// The buffer is cleared in finally whatever fails. sales() also calls this method with
        /// null arguments.
        /// </summary>
        private void buttonCloseReceipt_Click_1(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                try
                {
                    if (bank.RcpsBufCount > 0)
                    {
                        bank.RcpsSendForLaterPrinting();
                    }
                    fp.CloseReceiptInCash();
                    if (bank.RcpsBufCount > 0)
                    {
                        //переключва в принтер
                        fp.TForcePrintBankSellerRcps();
                    }
                }
                catch (Exception ex) { Err(ex); }
            }
            finally
            {
                bank.RcpsClearBuf();
            }
        }

        private void butFBPay_Click(object sender, EventArgs e)
        {
            timerBankReset();

            //call payment in cash paytype = 0
            FP.TPayType cash_pm = new FP.TPayType();
            cash_pm.Number = 0;

            // Pay type 0 with the amount from tbPay. str2dec accepts a comma or a dot, so "3,5"
            // pays 3.5; text it cannot parse lands in the catch.
            try { fp.TPayment(cash_pm, str2dec(tbPay.Text), false); }
            catch (Exception ex) { Err(ex); }
        }

        private void butFBBankPay_Click(object sender, EventArgs e)
        {
            if (!Param.UseBank) return;
            // Turning the keep-alive off stops timer_bank_tick from talking to the bank in the
            // middle of the payment. Every exception is caught above, so it is always turned back
            // on.
            bank.TimerBankEnabled = false;
            try
            {
                fb_bank_pay(str2dec(tbPay.Text));
            }
            catch (Exception ex) { Err(ex); }

            bank.TimerBankEnabled = true;
        }

        private void butCloseFRwithBank_Click(object sender, EventArgs e)
        {
            if (!Param.UseBank) return;

            bank.TimerBankEnabled = false;
            try
            {
                // null means pay the whole remaining subtotal by card.
                fb_bank_pay(null);
            }
            catch (Exception ex) { Err(ex); }
            bank.TimerBankEnabled = true;
        }

        private void butGoToBankMenu_Click(object sender, EventArgs e)
        {
            if (!Param.UseBank) return;
            bank.TimerBankEnabled = false;
            try
            {
                lblStat.Text = "wait bank menu operations";
                Application.DoEvents();

                // Blocks on the bank menu until it finishes and its receipts are printed.
                bank.ShowAndWaitRcpsAndPrint();
            }
            catch (Exception ex) { Err(ex.Message); }
            finally { lblStat.Text = ""; }
            bank.TimerBankEnabled = true;
        }

        /// <summary>
        /// Card payment for p, or for the whole subtotal when p is null; 0 does nothing. The next
        /// receipt number, next Z number and EJ number (zeros if unreadable) go to bank.Pay. Only
        /// when bankRet is 0 is a type 1 payment recorded. If that leaves nothing to pay, the
        /// receipt is closed with the same bank receipt handling as the cash close. Example:
        /// subtotal 10, p 15 is capped to 10 and the receipt closes; p 4 leaves 6 and the receipt
        /// stays open.
        /// </summary>
        void fb_bank_pay(Decimal? p)
        {
            if (p != null && p == 0) return;

            Decimal subt = fp.TSubtotal(false, 0);
            // Returning here happens before bankRet is reset, so the caller sees whatever value
            // bankRet already had.
            if (subt <= 0) return;

            if (p != null && p > subt) p = subt; //не може да е банковият план повече от оставащото

            //EJ , ZReport, PrintCount

            uint rcv_nump = 0;
            uint zrep_num = 0;
            uint EJ_num = 0;

            if (String.IsNullOrEmpty(ser_num))
            {
                try { ser_num = fp.GetFactoryNumber(); }
                catch { }
            }

            try
            {
                FP.LastDailyReportInfo ar = fp.GetLastDailyReportInfo();
                // The last report holds the last used numbers, so one is added to get the numbers
                // of the receipt being paid.
                rcv_nump = (uint)(ar.NoLastDailyReceipt + 1);
                zrep_num = (uint)(ar.NoLastZRep + 1);
                EJ_num = (uint)ar.NoEJ;
            }
            catch { }

            // Rounds p to two decimals: 4.567 becomes 4.57. ToString and Parse both use the
            // current culture, so they agree.
            decimal amount = p != null ? decimal.Parse(((decimal)p).ToString("0.00")) : subt;

            bool VTLimit = false;

            // VTLimit is false, so tl_d stays null and dt_limit is the current time; the fixed
            // date is not passed on.
            string tl = VTLimit ? "0123456789" : null;
            DateTime dtLimit = new DateTime(2014, 10, 10);

            string tl_d = VTLimit ? tl : null;
            DateTime dt_limit = VTLimit ? dtLimit : DateTime.Now;

            bankRet = -1;
            bool eko_ok = false;
            try
            {
                // If Pay succeeds but SaleRcpReq throws, bankRet keeps Pay's result and the
                // payment is still recorded below.
                bankRet = bank.Pay(amount, zrep_num, rcv_nump, EJ_num, tl_d, dt_limit);
                bank.SaleRcpReq();
                eko_ok = true;
            }
            catch (Exception ex)
            {
                System.Threading.Thread.Sleep(100);
                Err(ex.Message);
            }

            if (bankRet == 0)
            {
                FP.TPayType cash_pm = new FP.TPayType();
                // Pay type 1 records the card amount; the cash handlers use 0.
                cash_pm.Number = 1;

                fp.TPayment(cash_pm, amount, false);

                // A remainder of exactly 0 closes the receipt; any remainder leaves it open for
                // further payments.
                decimal remain = fp.TSubtotal(false, 0);
                if (remain == 0)
                {
                    if (bank.RcpsBufCount > 0)
                    {
                        bank.RcpsSendForLaterPrinting();
                    }
                    try
                    {
                        fp.CloseFiscalReceipt();

                        //with each close receipt next rcp will be printed in bank printer
                        if (bank.RcpsBufCount > 0)
                        {
                            //переключва в принтер
                            fp.TForcePrintBankSellerRcps();
                        }
                    }
                    finally
                    {
                        bank.RcpsClearBuf();
                    }
                }
            }

        }

        /// <summary>
        /// Clears the connected flag first so polling and the bank timer stop, then sends the exit
        /// message and disposes fp. The fp reference itself is kept.
        /// </summary>
        private void exit()
        {
            ecr_is_connected = false;

            if (fp != null)
            {
                try
                {
                    fp.SendMsg("exit");
                    fp.Dispose();
                }
                catch (Exception ex) { Err(ex); }
            }
        }

        private void buttonExit_Click(object sender, System.EventArgs e)
        {
            exit();
        }



        private void butBMP_Click(object sender, EventArgs e)
        {
            timerBankReset();
            timerBankReset();
            string bmpName = @"@B\PocketStore\WIN_CE\DotNetEMV\bkm.bmp";
            try
            {
                fp.PrintBMP(bmpName);
            }
            catch (Exception ex) { Err(ex); }
        }

        /// <summary>
        /// Prints a sample of style-prefixed text lines followed by an image line in one PrintRcp
        /// call.
        /// </summary>
        private void butFTex_Bmp_Click(object sender, EventArgs e)
        {
            timerBankReset();
            String sTest2 = "@f2       QUICK BROWN FOX\r\n        \r\n@f2=f2=32=norm===================================\r\n@fw2=fw2=32=norm=b===============================\r\n@fh2=fh2=32=norm=h===============================\r\n\r\n@f3=f3=32=low====================================\r\n@fw3=fw3=32=low=b================================\r\n@fh3=fh3=32=low=h================================\r\n\r\n@f1=f1=48=small====================================\r\n@fw1=fw1=48=small=b================================\r\n@fh1=fh1=48=small=h================================\r\n\r\n@f4=f4=24=big====================================\r\n@fw4=fw4=24=big=b================================\r\n@fh4=fh4=24=big=h================================\r\n                \r\n@B\\PocketStore\\WIN_CE\\DotNetEMV\\bkm.bmp\r\n";
            try
            {
                fp.PrintRcp(sTest2, 30000);
            }
            catch (Exception ex) { Err(ex); }
        }


        private void butFreeText_Click(object sender, EventArgs e)
        {

            string txt = @"brown foxes ";
            try
            {
                // Prints five lines, "brown foxes 1" through "brown foxes 5"; the first failure
                // stops the loop.
                for (int i = 1; i < 6; i++)
                {
                    fp.PrintText(txt + i, FPTextAlign.LEFT);
                }
            }
            catch (Exception ex) { Err(ex); }
        }


        private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Turns commas into dots and parses with the invariant culture, so "12,50" and "12.50"
        /// both give 12.50. "1.234,5" becomes "1.234.5" and throws FormatException.
        /// </summary>
        Decimal str2dec(string s)
        {
            return Decimal.Parse(s.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Invoke blocks the caller until the UI thread has shown and activated the form.
        /// </summary>
        void show()
        {
            Invoke(new VoidDlg(() =>
            {
                this.Show();
                Activate();
            }));
        }

        /// <summary>
        /// Only the form's top-level controls are toggled. Disabling the panel disables everything
        /// inside it, while the close button and labels are direct children. Invoke makes this safe
        /// to call from any thread and waits until done.
        /// </summary>
        void enableUI(bool b)
        {
            Invoke(new VoidDlg(() =>
            {
                foreach (Control c in this.Controls)
                {
                    c.Enabled = b;
                }
            }));
        }

        void hide()
        {
            Invoke(new VoidDlg(() =>
            {
                this.Hide();
            }));
        }

        #region ERR
        private delegate void VoidDlg();

        void Err(Exception ex)
        {
            Err(ex.Message);
        }

        /// <summary>
        /// Modal box; the calling thread waits until it is dismissed.
        /// </summary>
        void Err(string err)
        {
            MessageBox.Show(err, "Err",
           MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
           MessageBoxDefaultButton.Button1);
        }

        void Info(string txt)
        {
            MessageBox.Show(txt, "Info",
               MessageBoxButtons.OK, MessageBoxIcon.None,
               MessageBoxDefaultButton.Button1);
        }

        #endregion

        /// <summary>
        /// Setting Enabled to false and then true restarts the 10-minute countdown, so the
        /// keep-alive fires 10 minutes after the last user action. Any exception is swallowed,
        /// including after the timer has been disposed.
        /// </summary>
        void timerBankReset()
        {
            if (timerBank != null)
            {
                try
                {
                    timerBank.Enabled = false;
                    timerBank.Enabled = true;
                }
                catch { }
            }
        }

        void timerBankDisable()
        {
            if (timerBank != null)
            {
                timerBank.Enabled = false;
            }
        }
        #region OnClick

        /// <summary>
        /// A fiscal receipt under GMP3 needs a pre-generated number picked from UNums, and an empty
        /// pool or a dismissed picker aborts. Any other document type opens an OpenStorno document
        /// with no number.
        /// </summary>
        private void buttonOpen_Click_1(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                //Open fiscal receipt

                if (comboBoxDocType.Text == "Fiscal Receipt")
                {
                    if (fp.GMP3 || fp.GMP3_Force)
                    {
                        if (UNums.IsEmty())
                        {
                            MessageBox.Show("No number generated");
                            return;
                        }
                        unq_rcp_num = UNums.SelectOne();
                        if (unq_rcp_num == null) return;
                    }

                    // The postponed checkbox is passed through. Without GMP3, unq_rcp_num keeps
                    // its previous value.
                    fp.TOpenReceipt(FP.SaleType.Sale, false,cbPostponed.Checked, null, unq_rcp_num);
                    // The number leaves the pool only after TOpenReceipt succeeds; if opening
                    // throws, it stays available.
                    UNums.Remove(unq_rcp_num); 
                }
                else
                    fp.TOpenReceipt(FP.SaleType.OpenStorno, false,false, null, null);
            }
            catch (Exception ex) { Err(ex); }
        }


        private void buttonSell_Click_1(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                //			Sell  item

                fp.TSellItem(new FP.Article(textBoxName.Text, textBoxGroup.Text, 1, textBoxMeasure.Text),
                                            str2dec(textBoxPrice.Text),
                                            str2dec(textBoxQty.Text));
            }
            catch (Exception ex) { Err(ex); }
        }


        private void buttonDirect_Click_1(object sender, EventArgs e)
        {
            timerBankReset();
            //Send Direct Command
            try
            {
                // The command text is passed as the single argument to a "{0}" format. The device
                // reply goes to the read-only result box.
                textBoxResult.Text = fp.SendCommandGetString("{0}", textBoxCmd.Text);
            }
            catch (Exception ex) { Err(ex); }
        }

        private void butZRepNums_Click(object sender, EventArgs e)
        {
            timerBankReset();
            FP.ZRepData z_rep_dat = null;
            try
            {
                // The ZRepData constructor reads its data from fp. A message appears only if that
                // read succeeded.
                z_rep_dat = new FP.ZRepData(fp);
            }
            catch (Exception ex) { Err(ex); }

            if (z_rep_dat != null) MessageBox.Show(z_rep_dat.ToString());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //			Z-report  

            try
            {
                // Prints the Z-report and returns its data. The fixed 8-second sleep afterwards
                // blocks the UI thread while lblStat shows the status.
                FP.ZRepData data = fp.ReportDaily2();

                this.Show();
                Activate();
                lblStat.Text = "long running DB task...";
                Application.DoEvents();
                System.Threading.Thread.Sleep(8000);
                lblStat.Text = "...";

                if (data != null) MessageBox.Show(data.ToString());

                if (FormMain.UNums.IsEmty() == false)
                {
                    MessageBox.Show("Numbers buffer is deleted successfully");
                }

                // Pre-generated numbers are discarded only after a successful Z-report, because an
                // exception skips this line.
                FormMain.UNums.DeleteAll();
            }
            catch (Exception ex) { Err(ex); }
            finally
            {
                this.Show();
                Activate();
            }
        }


        private void button3_Click(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                //			X-report
                fp.ReportDaily(false);
            }
            catch (Exception ex) { Err(ex); }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //		Sale Department plu.
            try
            {
                // Department 1 at price 1M with free pricing prohibited, sold at price 1 and
                // quantity 1.
                FP.DepInfo depInfo = new FP.DepInfo(1, "Test Department", 1M, FP.DepFreePrice.Prohibited);
                fp.TSellDep(depInfo, 1M, 1M);
            }
            catch (Exception ex) { Err(ex); }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //Diagnostic
            try
            {
                fp.Diagnostic();
            }
            catch (Exception ex) { Err(ex); }
        }

        private void btnFeed_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //Paper Feed
            try { fp.PaperFeed(); }
            catch (Exception ex) { Err(ex); }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //	Close NonFiscal Receipt
            try
            {
                fp.CloseNonFiscalReceipt();
            }
            catch (Exception ex) { Err(ex); }
        }

        private void btnOpRep_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //		Operator  Report
            try
            {

                fp.ReportOperator(FP.FPOpNum.Administrators);
            }
            catch (Exception ex) { Err(ex); }
        }

        private void butLastRcpDupl_Click(object sender, EventArgs e)
        {
            timerBankReset();

            try
            {
                fp.PrintDuplicate();
            }
            catch (Exception ex) { Err(ex); }

        }

        private void btnPrGr_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //		Product Group Report
            try
            {
                fp.TReportProdGroupX();
            }
            catch (Exception ex) { Err(ex); }
        }

        private void btnFMdaily_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //FM daily receipt
            try
            {
                fp.TDailyReceiptReport();
            }
            catch (Exception ex) { Err(ex); }
        }

        /// <summary>
        /// The combo text picks the discount type: "Device Defined" gives AmountInDeviceCurrency,
        /// "Over Subtotal" gives Percent and "Over Transaction" gives Amount, each with value 1. An
        /// empty selection does nothing. The returned value appears in the result box on the direct
        /// tab.
        /// </summary>
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //		Discount  - Addition

            try
            {
                if (cmbDiscount.Text == "Device Defined")
                {
                    Decimal val = fp.TDiscountAddition(FP.DiscAddType.AmountInDeviceCurrency, "Test", 1, true, false);
                    textBoxResult.Text = val.ToString();
                }
                if (cmbDiscount.Text == "Over Subtotal")
                {
                    Decimal val = fp.TDiscountAddition(FP.DiscAddType.Percent, "Test", 1, true, false);
                    textBoxResult.Text = val.ToString();
                }
                if (cmbDiscount.Text == "Over Transaction")
                {
                    Decimal val = fp.TDiscountAddition(FP.DiscAddType.Amount, "Test", 1, true, false);
                    textBoxResult.Text = val.ToString();
                }
            }
            catch (Exception ex) { Err(ex); }
        }

        private void btnServiceChrg_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //			Service Charge

            try
            {
                fp.TServiceCharge("Test", 'a', 3);
            }
            catch (Exception ex) { Err(ex); }
        }

        private void btnPayment_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //				Payments
            try
            {
                // Uses pay type 0 from the device with -1 as the amount argument.
                fp.TPayment(fp.TGetPayType(0), -1, false);
            }
            catch (Exception ex) { Err(ex); }
        }


        private void btnPrintLogo_Click(object sender, EventArgs e)
        {
            timerBankReset();
            // Print Logo

            try
            {
                fp.PrintLogo();
            }
            catch (Exception ex) { Err(ex); }
        }

        private void btnRaPo_Click(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                fp.TRAandPOamounts(3, "Test RA and PO");
            }
            catch (Exception ex) { Err(ex); }
        }

        private void btnSubtotal_Click(object sender, EventArgs e)
        {
            timerBankReset();
            //			Subtotal
            try
            {
                // The subtotal returned by the device is shown in an Info box.
                decimal d = fp.TSubtotal(true, true, 0, false);
                Info(d.ToString());
            }
            catch (Exception ex) { Err(ex); }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            timerBankReset();

            //			Void Last 
            try
            {

                fp.TVoidLast();
            }
            catch (Exception ex) { Err(ex); }
        }




        #endregion

        /// <summary>
        /// Only movement over the form's own surface fires MouseMove, so it defers the bank
        /// keep-alive.
        /// </summary>
        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            timerBankReset();
        }

        /// <summary>
        /// Shutdown order: release the device, stop and dispose the bank timer, stop the TCP
        /// server, wait 100 ms, then close. FormMain_FormClosed stops the polling timer.
        /// </summary>
        private void butCloseApp_Click(object sender, EventArgs e)
        {
            exit();

            if (timerBank != null)
            {
                timerBank.Enabled = false;
                timerBank.Dispose();
            }

            try
            {
                tctServ.Stop();

                Thread.Sleep(100);

            }
            catch (Exception ex) { Err(ex); }

            Close();
        }

        /// <summary>
        /// Prints seven receipts (k from 0 to 6). Each has three text lines and one item at 3 × 1,
        /// paid 2 + 1 in cash, so the due amount reaches 0 before CloseFiscalReceipt. Under GMP3 a
        /// fresh unique number is fetched for every receipt. The first exception ends the run.
        /// </summary>
        private void butTestFiscRcps_Click(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                FP.TPayType pt_cash = fp.TGetPayType(0);
                for (int k = 0; k <= 6; k++)
                {
                    if (fp.GMP3 || fp.GMP3_Force)
                    {
                        unq_rcp_num = fp.TGetUniqueReceiptNumber();
                    }


                    fp.TOpenReceipt(FP.SaleType.Sale, false,false, null, unq_rcp_num);
                    fp.PrintText("some free text for rcp. " + k, FPTextAlign.RIGHT);
                    fp.PrintText("more free text for rcp. " + k, FPTextAlign.LEFT);
                    fp.PrintText("last free text for rcp. " + k, FPTextAlign.CENTER);


                    fp.TSellItem(new FP.Article("34YGB24", "1111", 1, "pcs"), 3, 1);
                    fp.TPayment(pt_cash, 2, false);
                    fp.TPayment(pt_cash, 1, false);
                    fp.CloseFiscalReceipt();
                }
            }
            catch (Exception ex) { Err(ex); }

        }

        /// <summary>
        /// Stress loop of 100 rounds. Round 0 forces GMP3; later rounds pick the flag from the
        /// millisecond parity. Each round reads keys and the factory number, flips the flag and
        /// repeats both. A text line prints every 5th round (k = 0, 5, …, 95, so 20 lines). The
        /// original flag is restored in finally.
        /// </summary>
        private void butGetKeys_Click(object sender, EventArgs e)
        {
            bool gmp_f_was = false;
            try
            {
                gmp_f_was = fp.GMP3_Force;

                for (int k = 0; k < 100; k++)
                {
                    if (k == 0) fp.GMP3_Force = true;
                    else fp.GMP3_Force = (DateTime.Now.Millisecond % 2 == 0);

                    byte[][] keys = fp.TGetKeys();
                    // Shows the first three bytes of the first key array; DoEvents repaints the
                    // box during the loop.
                    tbKeys.Text = keys[0][0] + " " + keys[0][1] + " " + keys[0][2];
                    Application.DoEvents();
                    fp.GetFactoryNumber();
                    fp.GMP3_Force = !fp.GMP3_Force;
                    fp.TGetKeys();
                    fp.GetFactoryNumber();
                    if (k % 5 == 0) fp.PrintText("the brown fox jumped " + k + "times", FPTextAlign.LEFT);
                }
            }
            catch (Exception ex) { Err("Get keys err: " + ex.Message); }
            finally { fp.GMP3_Force = gmp_f_was; }
        }

        private void butFakeBankRcps_Click(object sender, EventArgs e)
        {
            // The bank receives a new list copied from the static array, so the array itself is
            // never modified.
            bank.set_buf(new List<string>(bank_rcps_cust_seller_2_payments_1err));
        }

        private void butSendRcps_Click(object sender, EventArgs e)
        {
            bank.RcpsSendForLaterPrinting();
        }

        private void btnTestReceipts_Click_1(object sender, EventArgs e)
        {
            timerBankReset();
            // Two canned bank receipt texts passed to RcpsPrintTest.
            var bank_rcps = new string[] {
@"@fh1  1                  40 BKM1
@f2        TC Merkez Bankası
@f2İŞYERİ:000000000002 POS:00000218
@f2BATCH NO:AB-000152           F11
@f2İŞLEM NO:000002      STAN:002224
@f2SN:TR0000000232 MKS/360 VER:0058
@fh2             20 BKM2
@fh4         2O BKM3
@fw1          SATIŞ
@f2       **** **** **** 6439
@f2         TEST KART SAHIBI
@f2       VISA/KREDİ/YURT İÇİ
@fw1      İŞLEM TUTARI:
@fh4        1O,OO TL
@f2ONAY NO:096695  RRN:189872321140
@f2   BANKA REF:0966189872321140
@f2          ACQ ID: 0001
@fw1     MÜŞTERİ NÜSHASI
@fh1              BU BELGEYİ SAKLAYINIZ
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
@M2.NÜSHA İÇİN BİR TUŞA BASINIZ
@fh2            Test Test
@fh1                       Abc
@fh1                       Abc
@fh1                       Abc
@fh1                       Abc
@fh1                   0000000000
@f2        TC Merkez Bankası
@f2TARİH:17/11/2014      SAAT:14:01
@f2İŞYERİ:000000000002 POS:00000218
@f2BATCH NO:AB-000152           F11
@f2İŞLEM NO:000002      STAN:002224
@f2SN:TR0000000232 MKS/360 VER:0058
@fw1          SATIŞ
@f2       4090 **** **** 6439
@f2         TEST KART SAHIBI
@f2       VISA/KREDİ/YURT İÇİ
@fh1                     40 BKM1
@fh2             20 BKM2
@fh4         2O BKM3
@fw1      İŞLEM TUTARI:
@fh4        1O,OO TL
@f2ONAY NO:096695  RRN:189872321140
@f2   BANKA REF:0966189872321140
@f2          ACQ ID: 0001
@fw1     İŞYERİ NÜSHASI
@fh1              BU BELGEYİ SAKLAYINIZ
@fh1      TUTAR KARŞILIĞI MAL VEYA HİZMET ALDIM
@fh2                 
@fh2________________________________
@fw1          İMZA
@fw1** MALİ DEĞERİ YOKTUR **
@fw1FİŞ NO: 0012  Z NO: 0026
@fw1      TR0000000232
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
",

    @"@fh1  2                  40 BKM1
@f2        TC Merkez Bankası
@f2İŞYERİ:000000000002 POS:00000218
@f2BATCH NO:AB-000152           F11
@f2İŞLEM NO:000002      STAN:002224
@f2SN:TR0000000232 MKS/360 VER:0058
@fh2             20 BKM2
@fh4         2O BKM3
@fw1          SATIŞ
@f2       **** **** **** 6439
@f2         TEST KART SAHIBI
@f2       VISA/KREDİ/YURT İÇİ
@fw1      İŞLEM TUTARI:
@fh4        1O,OO TL
@f2ONAY NO:096695  RRN:189872321140
@f2   BANKA REF:0966189872321140
@f2          ACQ ID: 0001
@fw1     MÜŞTERİ NÜSHASI
@fh1              BU BELGEYİ SAKLAYINIZ
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
@M2.NÜSHA İÇİN BİR TUŞA BASINIZ
@fh2            Test Test
@fh1                       Abc
@fh1                       Abc
@fh1                       Abc
@fh1                       Abc
@fh1                   0000000000
@f2        TC Merkez Bankası
@f2TARİH:17/11/2014      SAAT:14:01
@f2İŞYERİ:000000000002 POS:00000218
@f2BATCH NO:AB-000152           F11
@f2İŞLEM NO:000002      STAN:002224
@f2SN:TR0000000232 MKS/360 VER:0058
@fw1          SATIŞ
@f2       4090 **** **** 6439
@f2         TEST KART SAHIBI
@f2       VISA/KREDİ/YURT İÇİ
@fh1                     40 BKM1
@fh2             20 BKM2
@fh4         2O BKM3
@fw1      İŞLEM TUTARI:
@fh4        1O,OO TL
@f2ONAY NO:096695  RRN:189872321140
@f2   BANKA REF:0966189872321140
@f2          ACQ ID: 0001
@fw1     İŞYERİ NÜSHASI
@fh1              BU BELGEYİ SAKLAYINIZ
@fh1      TUTAR KARŞILIĞI MAL VEYA HİZMET ALDIM
@fh2                 
@fh2________________________________
@fw1          İMZA
@fw1** MALİ DEĞERİ YOKTUR **
@fw1FİŞ NO: 0012  Z NO: 0026
@fw1      TR0000000232
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
@fh1 
"
};
            try
            {
                bank.RcpsPrintTest(bank_rcps);
            }
            catch (Exception ex)
            {
                Err(ex);
            }
        }

        /// <summary>
        /// Reads the article table from the device through the article service and decodes it as
        /// UTF-8. GetString does not strip a byte order mark, so a leading one would stay in the
        /// text.
        /// </summary>
        private void butLoadArticles_Click(object sender, EventArgs e)
        {
            try
            {
                lblStat.Text = "Downloading articles...";
                Application.DoEvents();
                enableUI(false);

                byte[] data = art_serv.ArticleRead();
                tbArticles.Text = enc_art.GetString(data);
            }
            catch (Exception ex)
            {
                Err(ex);
            }
            finally
            {
                lblStat.Text = "...";
                enableUI(true);
            }
        }

        private void butProgArts_Click(object sender, EventArgs e)
        {
            try
            {
                lblStat.Text = "Programming articles...";
                Application.DoEvents();
                enableUI(false);
                // GetBytes never writes the byte order mark, so the device receives only the text
                // bytes.
                byte[] data = enc_art.GetBytes(tbArticles.Text);
                art_serv.ArticleProgram(data);
            }
            catch (Exception ex)
            {
                Err(ex);
            }
            finally
            {
                lblStat.Text = "...";
                enableUI(true);
            }
        }
        /// <summary>
        /// The true flag means File.WriteAllText writes a UTF-8 byte order mark; GetBytes and
        /// GetString ignore it.
        /// </summary>
        Encoding enc_art = new UTF8Encoding(true);
        private void butExportArtsToFile_Click(object sender, EventArgs e)
        {
            try
            {


                // articles.csv sits in the current working directory and is overwritten each time;
                // Process.Start then opens it with the program associated with .csv files.
                System.IO.File.WriteAllText("articles.csv", tbArticles.Text,enc_art);
                System.Diagnostics.Process.Start(@"articles.csv");
            }
            catch (Exception ex) { Err(ex); }
        }

        private void butImportArtsFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the same working-directory file back; a missing file shows its exception
                // through Err.
                string s = System.IO.File.ReadAllText("articles.csv", enc_art);
                tbArticles.Text = s;
            }
            catch (Exception ex) { Err(ex); }
        }

        private void butLCD_ON_Click(object sender, EventArgs e)
        {
            // lcd_serv is null until a device has connected, so clicks before that are reported
            // through Err.
            try { lcd_serv.LCD_ON(); }
            catch (Exception ex) { Err(ex); }
        }

        private void butLCD_OFF_Click(object sender, EventArgs e)
        {
            try { lcd_serv.LCD_OFF(); }
            catch (Exception ex) { Err(ex); }
        }

        private void butLCD_CLEAR_Click(object sender, EventArgs e)
        {
            try { lcd_serv.LCD_CLEAR(); }
            catch (Exception ex) { Err(ex); }
        }

        private void butLCD_WRITE_Click(object sender, EventArgs e)
        {
            try { lcd_serv.LCD_WRITE(tbLCD.Text); }
            catch (Exception ex) { Err(ex); }
        }

        private void butShowGeneratedUnqNums_Click(object sender, EventArgs e)
        {
            try
            {
                UNums.ShowAll();
            }
            catch (Exception ex) { Err(ex); }
        }

        private void butGenerateNewUnqNum_Click(object sender, EventArgs e)
        {
            try
            {
                // Outside GMP3 mode the click does nothing.
                if (fp.GMP3 || fp.GMP3_Force)
                {
                    string urn = fp.TGetUniqueReceiptNumber();
                    UNums.AddNew(urn);
                }
            }
            catch (Exception ex) { Err(ex); }
        }



        private void butNonFiscCarParkRcp_Click(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                // Opens a CarPark-type document with a fixed car number and the current time,
                // prints three right-aligned lines and closes it as a non-fiscal receipt.
                FP.CarparkInfo cpi = new FP.CarparkInfo();
                cpi.CarNumber = "34 HF 171";
                cpi.EntranceDate = DateTime.Now;

                fp.TOpenReceipt(FP.SaleType.CarPark, false, false, cpi, null);
                fp.PrintText("ARAÇ PLAKA NO: 06 AB 123", FPTextAlign.RIGHT);
                fp.PrintText("ARAÇ GİRİŞ TARİHİ: 06/05/2015", FPTextAlign.RIGHT);
                fp.PrintText("ARAÇ GİRİŞ SAATİ: 14:15", FPTextAlign.RIGHT);
                fp.CloseNonFiscalReceipt();
            }
            catch (Exception ex) { Err(ex); }
        }

        private void butPharmacy_Click(object sender, EventArgs e)
        {
            timerBankReset();
            try
            {
                // Passes the number text unchanged and the amount through str2dec.
                fp.THospitalCharge(tbPharmacyNum.Text, str2dec(tbPharmacyAmount.Text));
            }
            catch (Exception ex) { Err(ex); }
        }

        private void butInvoice_Click(object sender, EventArgs e)
        {
            // Modeless, so this form stays usable; the new form works on the same fp.
            PosApp_PC.RcpForm rf = new PosApp_PC.RcpForm(fp);
            rf.Show();
        }

        #region bp progress

        /// <summary>
        /// Pads on the left and then keeps the first len characters: ("42", 5, '0') gives "00042",
        /// and ("123456", 4, ' ') gives "1234".
        /// </summary>
        static string fix_lenLeft(string text, int len, char padding)
        {
            return text.PadLeft(len, padding).Substring(0, len);
        }

        /// <summary>
        /// Pads on the right and then cuts to len: ("ab", 4, '.') gives "ab..".
        /// </summary>
        static string fix_lenRigth(string text, int len, char padding)
        {
            return text.PadRight(len, padding).Substring(0, len);
        }
        #endregion bp progress

        #region update_lables
        /// <summary>
        /// Writes textBox1 only when called off the UI thread, marshalling through Invoke. On the
        /// UI thread, as from tmrStart_Tick, nothing is written. Errors are swallowed.
        /// </summary>
        void display(string msg)
        {
            MethodInvoker andThenInvoke = null;
            try
            {
                if (InvokeRequired)
                {
                    if (andThenInvoke == null) andThenInvoke = () =>
                    {
                        textBox1.Text = msg;
                    };
                    Invoke(andThenInvoke);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Appends one line to tbLog under the same thread rule as display.
        /// </summary>
        void display3(string msg)
        {
            MethodInvoker andThenInvoke = null;
            try
            {
                if (InvokeRequired)
                {
                    if (andThenInvoke == null) andThenInvoke = () =>
                    {
                        tbLog.Text += msg + "\r\n";
                    };
                    Invoke(andThenInvoke);
                }
            }
            catch
            {
            }
        }
        #endregion update_lables
        #region tmpMessage Control
        /// <summary>
        /// Status channel back to the sender. The folder comes from the JSONDocName setting cut at
        /// its last backslash, and GMP3ReceiveMessage.txt there is overwritten with the message in
        /// the system default encoding. Example: "dir\doc.json" writes
        /// "dir\GMP3ReceiveMessage.txt". Write errors are ignored.
        /// </summary>
        void setLastMessage(string tmpMsg)
        {
            string path = ConfigurationSettings.AppSettings["JSONDocName"];
            path = path.Substring(0, path.LastIndexOf("\\"));
            try
            {
                FileStream fs = new FileStream(path + "\\GMP3ReceiveMessage.txt", FileMode.Create, FileAccess.Write, FileShare.None);
                using (TextWriter tw = new StreamWriter(fs, Encoding.Default))
                {
                    tw.WriteLine(tmpMsg);
                    tw.Close();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Command channel. It reads the first line of GMP3SendMessage.txt beside the JSON
        /// document. "btnConnectedTest" answers Connected or Not Connected. While connected,
        /// "btnStartReceipt" opens a sale receipt unless one is already open, and "PrintZReport"
        /// runs a Z-report. Checks use Contains, so one line can trigger several commands, in this
        /// order.
        /// </summary>
        void LastMessageToFile()
        {
            string path = ConfigurationSettings.AppSettings["JSONDocName"];
            // A missing setting or a path without a backslash throws here, and the method returns
            // quietly.
            try { path = path.Substring(0, path.LastIndexOf("\\")); }
            catch { return; }

            Func<string> text = () =>
            {
                var fullPath = path + "\\GMP3SendMessage.txt";
                var contents = "";
                if (File.Exists(fullPath))
                {
                    // FileShare.None makes the open fail while another process holds the file;
                    // that exception returns through the catch below.
                    FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.None);

                    using (TextReader tr = new StreamReader(fs))
                    {
                        var text2 = tr.ReadLine();
                        tr.Close();
                        // The file is deleted only when its first line has text. An empty first
                        // line leaves the file in place, and no command matches "".
                        if (!String.IsNullOrEmpty(text2))
                        {
                            contents = text2;
                            File.Delete(fullPath);
                        }
                    }
                }
                return contents;
            };
            string tmpMessage;
            try { tmpMessage = text(); }
            catch { return; }

            //Connected Query
            if (tmpMessage.Contains("btnConnectedTest"))
            {
                if (fp != null && ecr_is_connected == true)
                {
                    setLastMessage("Connected");
                }
                else
                {
                    setLastMessage("Not Connected");
                }
            }
            if (fp != null && ecr_is_connected == true)
            {
                try
                {
                    if (tmpMessage.Contains("btnStartReceipt"))
                    {
                        try
                        {
                            // When a receipt is already open, the status file gets
                            // "OpenFiscalReceipt" and nothing new is opened.
                            if (fp.GetStatus().OpenFiscalReceipt == false)
                                fp.TOpenReceipt(FP.SaleType.Sale, false, false, null, fp.TGetUniqueReceiptNumber());
                            else
                                setLastMessage("OpenFiscalReceipt");
                        }
                        catch (Exception e1)
                        {

                        }
                    }
                    if (tmpMessage.Contains("PrintZReport"))
                    {
                        try
                        {
                            fp.ReportDaily2();
                        }
                        catch (Exception e1)
                        {

                        }
                    }
                }
                catch
                {
                }
            }
        }

        #endregion tmpMessage Control
        /// <summary>
        /// Endless loop that does the same work as tmrStart_Tick every 500 ms on the calling thread
        /// and never returns.
        /// </summary>
        void dongu()
        {
            while (true)
            {
                LastMessageToFile();
                if (fp != null && ecr_is_connected == true)
                {
                    sales();
                }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Converts a JSON token to text, removes every double quote and trims. A missing key gives
        /// null, which throws here and aborts the whole document in sales().
        /// </summary>
        public string ParseSimple(object json)
        {
            return json.ToString().Replace("\"", "").Trim();
        }
        /// <summary>
        /// Parses with en-US rules, where the dot is the decimal point and the comma a thousands
        /// separator: "12.50" gives 12.50, and "12,50" gives 1250. Text that cannot be parsed gives
        /// 0.
        /// </summary>
        public decimal ConvertCulture(string tmpValue)
        {
            try
            {
                return Convert.ToDecimal(tmpValue, CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Processes one JSON sale document. It ensures a fresh sale receipt is open, then sells
        /// every FiscalItems entry and applies every Payments entry (Type "0" cash, Type "1" card
        /// through fb_bank_pay). If everything succeeded and the receipt is still open, it is
        /// closed in cash. The outcome goes through display and setLastMessage. The bank keep-alive
        /// is off throughout.
        /// </summary>
        void sales()
        {
            bank.TimerBankEnabled = false;
            
            bool userBank = false;
            bankRet = -1;
            bool salesSuccessful = true;
            bool docExist = true;
            string error = "";
            string jsonFilePath = ConfigurationSettings.AppSettings["JSONDocName"];
            // Without a document, the only effect is turning TimerBankEnabled off and back on.
            if (File.Exists(jsonFilePath) == false)
            {
                docExist = false;
            }
            if (docExist)
            {
                display("yazdırma başladı ...");
                try
                {
                    // The file is read in the system default encoding and deleted right after
                    // parsing, so a document that fails later is not retried. If parsing itself
                    // throws, the file stays and the next poll reads it again.
                    JObject json  = JObject.Parse(File.ReadAllText(jsonFilePath, Encoding.Default));
                    File.Delete(jsonFilePath);
                    #region temizle
                    // Without an open receipt, a new one is opened. An open receipt with a
                    // positive subtotal is cancelled, with its bank receipts printed and cleared,
                    // and replaced. One with subtotal 0 is reused. Every error in this block is
                    // ignored.
                    try
                    {
                        if (fp.GetStatus().OpenFiscalReceipt == false)
                            fp.TOpenReceipt(FP.SaleType.Sale, false, false, null, fp.TGetUniqueReceiptNumber());
                        else
                        {
                            decimal subt = fp.TSubtotal(false, 0);
                            if (subt > 0)
                            {
                                try
                                {
                                    fp.CancelFiscalReceipt();
                                    if (Param.UseBank)
                                    {
                                        try
                                        {
                                            bank.RcpsPrint();
                                        }
                                        catch { }
                                        finally
                                        {
                                            bank.RcpsClearBuf();
                                        }
                                    }
                                }
                                catch (Exception e1)
                                {

                                }
                                fp.TOpenReceipt(FP.SaleType.Sale, false, false, null, fp.TGetUniqueReceiptNumber());
                            }
                        }
                    }
                    catch (Exception e1)
                    {

                    }
                    #endregion temizle
                    #region FiscalItems
                    // Each item supplies Name; DeptId padded to four digits ("12" becomes "0012");
                    // Id as an int; Status "1" meaning pcs and anything else kg; and Price and
                    // Quantity via ConvertCulture. A missing FiscalItems array throws and ends the
                    // document.
                    foreach (var article in json["FiscalItems"])
                    {
                        var d = (JObject)article;
                        fp.TSellItem(new FP.Article(ParseSimple(d["Name"]), ParseSimple(d["DeptId"]).PadLeft(4,'0'), Int32.Parse(ParseSimple(d["Id"])), (ParseSimple(d["Status"])=="1")?"pcs":"kg"),
                                                                            ConvertCulture(ParseSimple(d["Price"])),
                                                                            ConvertCulture(ParseSimple(d["Quantity"])));
                       
                    }
                    #endregion FiscalItems
                    #region Payments
                    // Types other than "0" and "1" are skipped. A bank payment without
                    // Param.UseBank stops the loop at once, while a declined card cancels the
                    // receipt but lets the loop go on.
                    foreach (var article in json["Payments"])
                    {
                        var d = (JObject)article;
                        if (ParseSimple(d["Type"]) == "0")
                        {
                            fp.TPayment(new FP.TPayType() { Number = 0 }, ConvertCulture(ParseSimple(d["PaidTotal"])), false);
                        }
                        if (ParseSimple(d["Type"]) == "1")
                        {
                            userBank = true;
                            if (Param.UseBank==false)
                            {
                                error = "Banka Tanımlanmamış";
                                salesSuccessful = false;
                                break;
                            }
                            else
                            {
                                // fb_bank_pay closes the receipt itself when the card covers the
                                // rest.
                                fb_bank_pay(ConvertCulture(ParseSimple(d["PaidTotal"])));
                            }
                            
                            // A PaidTotal of "0" converts to 0, so fb_bank_pay returns at its
                            // first check. bankRet is still the -1 set at the top, and the receipt
                            // is cancelled.
                            if (bankRet!=0)
                            {
                                fp.CancelFiscalReceipt();
                                if (Param.UseBank)
                                {
                                    try
                                    {
                                        bank.RcpsPrint();
                                    }
                                    catch { }
                                    finally
                                    {
                                        bank.RcpsClearBuf();
                                    }
                                }
                                error = "Fiş İptal";
                                salesSuccessful = false;
                            }
                        }
                    }
                    #endregion Payments
                    // The close runs only if nothing failed and the receipt is still open; a card
                    // payment may already have closed it.
                    if (salesSuccessful && fp.GetStatus().OpenFiscalReceipt)
                    {
                        buttonCloseReceipt_Click_1(null, null);
                    }
                }
                catch (Exception e)
                {
                    // For messages starting with "FP", only the part before the first ';' is kept:
                    // "FP x;y" becomes "FP x".
                    if (e.Message.IndexOf("FP") == 0)
                    {
                        string[] errReader = e.Message.Split(new char[] { ';' });
                        error = errReader[0];
                    }
                    else
                        error = e.Message;
                }
                // Any card use with bankRet other than 0 replaces the error. That includes the
                // bank-not-configured case, where bankRet is still -1. A value of 14 adds a
                // suffix.
                if (userBank)
                    if (bankRet != 0)
                        error = "Kredi Kartı işlemi geçersiz !.. "+((bankRet==14)?"[Kart Ret]":"");
                // No error text means success: "successful" goes to the status file.
                if (error.Length == 0)
                {
                    display("Belge yazdırıldı ...");
                    setLastMessage("successful");
                }
                else
                {
                   
                    // Known device messages are replaced with fixed user texts. Each check runs on
                    // the possibly replaced text from the check before it.
                    if (error.Contains("Daily register"))
                    {
                        error = "Z Raporu Alınmalıdır";
                    }
                    if (error.Contains("Not enough"))
                    {
                        error = "Kdv Departmanı Eşleşme Sorunu";
                    }

                    if (error.Contains("Open fiscal receipt"))
                    {
                        error = "Fiş başlatılmış";
                    }

                    display(error);
                    setLastMessage(error);
                  
                }
            }
            bank.TimerBankEnabled = true;
        }


        /// <summary>
        /// Stops the one-second polling so sales() no longer runs after the form closes.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmrStart.Enabled = false;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread every 1000 ms from startup. The first tick minimizes the window
        /// once. Every tick handles the command file and, while a device is connected, one sale
        /// document, so a long print keeps the UI busy for that time.
        /// </summary>
        private void tmrStart_Tick(object sender, EventArgs e)
        {
            if (birkez == false)
            {
                this.WindowState = FormWindowState.Minimized;
                birkez = !birkez;
            }

            LastMessageToFile();
            if (fp != null && ecr_is_connected == true)
            {
                sales();
            }
        }

      
    }
}
