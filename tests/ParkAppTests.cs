/*
 * Runs FormMain as a user would and checks the results on the in-process Device's paper and in the
 * driver's day totals. Each test gets a fresh instance. Its constructor starts a WinForms timer
 * that answers modal dialogs, shows the form, connects the Device on port 59000 from a background
 * thread, and pumps messages until the form reports the link. Tests then call the form's private
 * click handlers by name through On. Message box texts collect in shown, and Dispose closes the
 * app through its own button handler.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BankComm;
using Ecr;
using Normevio;
using ParkApp_demo;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // ParkApp_demo as a user runs it: FormMain starts its server on port 59000, the ECR stand-in (in process) connects,
    // and each job runs through the form's own handlers. Message boxes are read and closed; ComboForm picks its last number.
    public class ParkAppTests : IDisposable
    {
        /// <summary>
        /// Directory of the GMP3Library assembly, where the static constructor makes the
        /// certificates and where ECR.pfx is read.
        /// </summary>
        static readonly string Folder = Path.GetDirectoryName(typeof(GMP3Library).Assembly.Location);
        /// <summary>
        /// The folder the app watches for sale files. For example, a JSONDocName of C:\x\sale.json
        /// becomes C:/x/sale.json and then C:/x.
        /// </summary>
        static readonly string Drop = ConfigurationManager.AppSettings["JSONDocName"].Replace('\\', '/').Replace("/sale.json", "");
        /// <summary>
        /// Lets GetMethod and GetField reach the form's private handlers and fields as well as
        /// public ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        readonly FormMain form = new FormMain();
        readonly Device ecr = new Device(Path.Combine(Folder, "ECR.pfx"));
        /// <summary>
        /// Texts of every message box closed by the timer, in the order they appeared; tests assert
        /// on its exact content and count.
        /// </summary>
        readonly List<string> shown = new List<string>();
        /// <summary>
        /// Ticks only while messages are pumped, either by Application.DoEvents or by the loop of a
        /// modal dialog.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };

        /// <summary>
        /// Runs once for the class, before any FormMain is created, so the certificates, an empty
        /// drop folder and bank use are in place for every test.
        /// </summary>
        static ParkAppTests()
        {
            Gmp3Peer.MakeCertificates(Folder);
            // Leftover sale or status files from an earlier run would make the status-file test
            // read an old outcome, so the folder is recreated empty.
            if (Directory.Exists(Drop)) Directory.Delete(Drop, true);
            Directory.CreateDirectory(Drop);
            Param.UseBank = true;
        }

        public ParkAppTests()
        {
            // Each test starts with cleared coupling state, so the device link is coupled afresh
            // for every form.
            GMP3Library.ResetCouplingVariables();
            // A handler that shows a modal dialog blocks inside that dialog's own message loop.
            // The timer fires there, answers the dialog and lets the handler return.
            closer.Tick += (s, e) =>
            {
                // Copied to a list first, because closing a form changes Application.OpenForms
                // while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var combo = f.Controls.Find("comboBox1", true).OfType<ComboBox>().FirstOrDefault();
                    // A modal form without comboBox1 is taken as a message box: its text is
                    // recorded and it is closed.
                    if (combo == null)
                    {
                        // Mono's message box keeps its text in msgbox_text
                        shown.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        f.Close();
                    }
                    else
                    {
                        // Any form with comboBox1 gets its last item chosen and is confirmed with
                        // button1.
                        combo.SelectedIndex = combo.Items.Count - 1;
                        ((Button)f.Controls.Find("button1", true)[0]).PerformClick();
                    }
                }
            };
            // The timer starts before the form is shown, so dialogs raised during startup are
            // answered too.
            closer.Start();
            form.Show();
            // Device.Connect blocks, so it runs on a background thread. An IOException when the
            // link drops at teardown is swallowed so the thread ends quietly.
            new Thread(() => { try { ecr.Connect(59000); } catch (IOException) { } }) { IsBackground = true }.Start();
            // Until pumps messages, which lets the form handle the incoming connection and set its
            // private flag.
            Until(() => (bool)typeof(FormMain).GetField("ecr_is_connected", Any).GetValue(form));
        }

        public void Dispose()
        {
            // Shuts the app down through the form's own handler, then closes anything still open.
            On(form, "butCloseApp_Click");
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            closer.Dispose();
        }

        static void Until(Func<bool> done)
        {
            // Polls up to 1000 times, pumping events and sleeping 20 ms each time, so about 20
            // seconds. The closing assertion fails the test if the condition never holds.
            for (int i = 0; i < 1000 && !done(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done());
        }

        static void On(Form f, string handler)
        {
            // Handlers receive a null sender and EventArgs.Empty. A handler name that does not
            // exist makes GetMethod return null, and the Invoke then throws.
            f.GetType().GetMethod(handler, Any).Invoke(f, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        static T Ctl<T>(Form f, string name) where T : Control
        {
            // Searches all descendants and returns the first match; a missing name throws from the
            // empty array.
            return (T)f.Controls.Find(name, true)[0];
        }

        // Fills a field: text, a combo's index or a check box.
        static void Set(Form f, string name, object value)
        {
            // The value's type must fit the control: an int for a ComboBox, a bool for a CheckBox,
            // a string otherwise. A mismatch throws on the cast.
            Control c = Ctl<Control>(f, name);
            if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)value;
            else if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
            else c.Text = (string)value;
        }

        FP.ZRepData Day()
        {
            // Reads the day's counters through FormMain's static driver, so it sees whatever the
            // form has sent to the device so far.
            return new FP.ZRepData(FormMain.fp);
        }

        PosApp_PC.RcpForm OpenRcpForm()
        {
            On(form, "butInvoice_Click");
            var rf = Application.OpenForms.OfType<PosApp_PC.RcpForm>().Single();
            // The payment combo is filled asynchronously; the test waits for its 15 entries before
            // touching the receipt form.
            Until(() => Ctl<ComboBox>(rf, "cmbPayment").Items.Count == 15);
            return rf;
        }

        [Fact]
        public void HandReceiptOpensWithThePickedUniqueNumberAndClosesInCashAndCard()
        {
            // Two unique numbers go into the pool. The picker takes the last one, so this receipt
            // prints number 2.
            On(form, "butGenerateNewUnqNum_Click");
            On(form, "butGenerateNewUnqNum_Click");
            On(form, "buttonOpen_Click_1");
            On(form, "buttonSell_Click_1");
            On(form, "button4_Click");
            On(form, "btnServiceChrg_Click");
            On(form, "btnLast_Click");
            On(form, "btnSubtotal_Click");
            On(form, "butFBPay_Click");
            On(form, "butFBBankPay_Click");
            On(form, "buttonCloseReceipt_Click_1");
            // The subtotal's message box is the only dialog; it shows the receipt total.
            Assert.Equal(new[] { "11.00" }, shown);
            var paper = ecr.Paper.ToList();
            Assert.Equal(new[] { "KASİYER: 5 John Smith", "NO: TE000000010001000002" }, paper.Skip(2).Take(2));
            Assert.Contains(paper, l => l.StartsWith("İPTAL Test ") && l.EndsWith(" -0.33"));
            // The merchant copy heading must come after the TOTAL line of the receipt.
            Assert.True(paper.IndexOf("@fw1     İŞYERİ NÜSHASI") > paper.FindIndex(l => l.StartsWith("TOPLAM ") && l.EndsWith(" 11.00")));
            // the other number is left for the next receipt, which the bank pays in full
            On(form, "buttonOpen_Click_1");
            On(form, "buttonSell_Click_1");
            On(form, "butCloseFRwithBank_Click");
            Assert.Contains("NO: TE000000010001000001", ecr.Paper);
            var day = Day();
            // The day total of 21 minus the first receipt's 11 leaves 10 paid by the bank on the
            // second receipt. Pay1 at 13 therefore holds 3 from the first receipt, which with
            // Pay0's 8 makes its 11.
            Assert.Equal(new[] { 2m, 21m, 8m, 13m }, new[] { day.Receipts, day.Total, day.Get("Pay0"), day.Get("Pay1") });
            // Closing with the bank adds no message box.
            Assert.Single(shown);
        }

        [Fact]
        public void ZReportPrintsTheDayAndEmptiesTheNumberPool()
        {
            On(form, "butTestFiscRcps_Click");
            On(form, "button3_Click");
            // The test receipts sum to 21.00 on the printed report.
            Assert.Contains(ecr.Paper, l => l.StartsWith("Total ") && l.EndsWith(" 21.00"));
            On(form, "butZRepNums_Click");
            On(form, "butGenerateNewUnqNum_Click");
            On(form, "button2_Click");
            On(form, "buttonOpen_Click_1");
            On(form, "btnFMdaily_Click");
            // Four dialogs appear. The later assertions pin the second one as a repeat of the
            // first report, followed by the pool deletion and the missing number.
            Assert.Equal(4, shown.Count);
            Assert.Contains("Receipts: 7\nTotal: 21.00", shown[0]);
            Assert.Equal(new[] { shown[0], "Numbers buffer is deleted successfully", "No number generated" }, shown.Skip(1));
            // The Z report's last printed line carries Z number 0001 and the day's 21.00.
            Assert.Matches(@" Z 0001 +21\.00$", ecr.Paper.Last());
            // After the Z report, the next Z number is 2 and the running total is back to zero.
            Assert.Equal(new[] { 2m, 0m }, new[] { (decimal)Day().ZNo, Day().Total });
        }

        [Fact]
        public void DroppedSaleBecomesAClosedReceiptAndTheStatusFileTellsTheOutcome()
        {
            string status = Path.Combine(Drop, "GMP3ReceiveMessage.txt");
            // An empty string means no status has been written yet.
            Func<string> outcome = () => File.Exists(status) ? File.ReadAllText(status).Trim() : "";
            Action<string> drop = json =>
            {
                File.WriteAllText(Path.Combine(Drop, "new.json"), json);
                // The sale is written under another name and then renamed, so the watcher only
                // ever sees a complete sale.json.
                File.Move(Path.Combine(Drop, "new.json"), Path.Combine(Drop, "sale.json"));
            };
            File.WriteAllText(Path.Combine(Drop, "GMP3SendMessage.txt"), "btnConnectedTest\r\n");
            Until(() => outcome() == "Connected");
            // Çay is 3.50 × 2 = 7.00 and Peynir is 120.00 × 0.250 = 30.00, for 37.00 in all. The
            // payments of 20 and 50 make 70, so the change is 70 − 37 = 33.00.
            drop(@"{""FiscalItems"":[{""Name"":""Çay"",""DeptId"":""1"",""Id"":""7"",""Status"":""1"",""Price"":""3.50"",""Quantity"":""2""},
                {""Name"":""Peynir"",""DeptId"":""2"",""Id"":""8"",""Status"":""0"",""Price"":""120.00"",""Quantity"":""0.250""}],
                ""Payments"":[{""Type"":""1"",""PaidTotal"":""20.00""},{""Type"":""0"",""PaidTotal"":""50""}]}");
            Until(() => outcome() == "successful");
            Assert.Contains(ecr.Paper, l => l.StartsWith("Peynir ") && l.EndsWith("%10 30.00"));
            Assert.Contains(ecr.Paper, l => l.StartsWith("PARA ÜSTÜ ") && l.EndsWith(" 33.00"));
            // The receipt total is 37 and the type 1 payment of 20 is booked under Pay1.
            Assert.Equal(new[] { 1m, 37m, 20m }, new[] { Day().Receipts, Day().Total, Day().Get("Pay1") });
            // a card the bank declines cancels the receipt
            ecr.CardLimit = 10;
            drop(@"{""FiscalItems"":[{""Name"":""TV"",""DeptId"":""1"",""Id"":""9"",""Status"":""1"",""Price"":""50"",""Quantity"":""1""}],
                ""Payments"":[{""Type"":""1"",""PaidTotal"":""50""}]}");
            Until(() => outcome() == "Kredi Kartı işlemi geçersiz !.. [Kart Ret]");
            // The declined sale adds no receipt and is counted once under Cancelled.
            Assert.Equal(new[] { 1m, 1m }, new[] { Day().Receipts, Day().Get("Cancelled") });
            File.WriteAllText(Path.Combine(Drop, "GMP3SendMessage.txt"), "PrintZReport");
            // The PrintZReport command is read from the send file; ZNo reaching 2 shows the report
            // was taken.
            Until(() => Day().ZNo == 2);
            Assert.False(File.Exists(Path.Combine(Drop, "sale.json")));
            Assert.Empty(shown);
        }

        [Fact]
        public void RcpFormOpensEachSpecialReceiptAndCopiesTheAdvance()
        {
            var rf = OpenRcpForm();
            // cbExact is set once and stays checked, so every btnPay_Click pays the amount due.
            Set(rf, "cbExact", true);
            Action payAndClose = () => { On(rf, "btnPay_Click"); On(rf, "btnCloseRcp_Click"); };
            // An advance receipt of 50 opened by button1_Click, later seen on paper as AVANS
            // BELGESİ, with a copy.
            Set(rf, "txtAdAmount", "50"); Set(rf, "txtAdClientID", "1234567890"); Set(rf, "cmbAdType", 0);
            On(rf, "button1_Click");
            payAndClose();
            Set(rf, "chbBillFiscal", true);
            On(rf, "btnOpenBill_Click");
            Set(rf, "cmbBCommType", 0);
            // Choosing commission type 0 changes the label to the percent wording.
            Assert.Equal("Commision Fiscal Percent*", Ctl<Label>(rf, "lblCommFiscalValue").Text);
            // Each entry is split at '=' into control name and text; txtBCommName is set to an
            // empty string.
            foreach (var f in new[] { "txtBAmount=100", "txtBnumber=123", "txtBSubcrNo=456", "txtBInstName=TEDAŞ", "txtBCommFiscValue=2", "txtBVATgr=1", "txtBCommName=" })
                Set(rf, f.Split('=')[0], f.Split('=')[1]);
            On(rf, "btnBillTransaction_Click");
            payAndClose();
            Set(rf, "txtInvNum", "A1"); Set(rf, "txtInvClienId", "12345678901"); Set(rf, "cmbInvVKN", 1); Set(rf, "cmbInvType", 1); Set(rf, "cmbInvRecType", 0);
            On(rf, "btnOpenInvoice_Click");
            On(rf, "btnSellItem_Click");
            payAndClose();
            On(rf, "button1_Click_1");
            On(rf, "btnSellDep_Click");
            Set(rf, "txtFoodFooter", "AFİYET OLSUN");
            On(rf, "btnFoodFooters_Click");
            payAndClose();
            Set(rf, "txtTickAmount", "25"); Set(rf, "txtTickClientID", "1234567890"); Set(rf, "cmbTickType", 0);
            On(rf, "btnOpenTickSale_Click");
            payAndClose();
            Set(rf, "txtCarNum", "34 HF 171");
            On(rf, "btnOpenCarParkRcp_Click");
            On(rf, "btnSellItem_Click");
            payAndClose();
            Assert.Empty(shown);
            foreach (string l in new[] { "AVANS BELGESİ", "*** KOPYA ***", "FATURA TAHSİLAT", "FATURA BİLGİ FİŞİ", "YEMEK FİŞİ", "@f1AFİYET OLSUN", "BİLET SATIŞ", "OTOPARK FİŞİ", "34 HF 171" })
                Assert.Contains(l, ecr.Paper);
            // The commission of 2 on the bill of 100 is printed as 2.00.
            Assert.Contains(ecr.Paper, l => l.StartsWith("KOMİSYON ") && l.EndsWith("%20 2.00"));
            // Six receipts: advance, bill, invoice, food, ticket and car park. The advance and
            // bill amounts appear under their own counters.
            Assert.Equal(new[] { 6m, 50m, 100m, 57m }, new[] { Day().Receipts, Day().Get("Advance"), Day().Get("Bills"), Day().Total });
            // The food receipt's log in txtFoodResult lists its steps in order.
            Assert.Equal("Opened Rcp.\r\nSell Dep.1;10*1.\r\nPayment in NAKİT\r\nClose rcp. \r\n", Ctl<TextBox>(rf, "txtFoodResult").Text);
        }

        [Fact]
        public void RcpFormSalesDiscountsVoidsAndPaymentsOnAGmp3Receipt()
        {
            var rf = OpenRcpForm();
            On(rf, "btnFiscalRcp_Click");
            On(rf, "btnSellItem_Click");
            // After a plain and a discounted sale, a department sale with discount follows, then a
            // 10 percent line from txtDiscAdd and the addition.
            On(rf, "btnSellDiscItem_Click");
            On(rf, "btnSellDepDiscount_Click");
            Set(rf, "txtDiscAdd", "10");
            On(rf, "btnDiscPerc_Click");
            On(rf, "btnAdd_Click");
            // Item 0 of the void list with btnLast_Click cancels the addition, printed as İPTAL
            // Addition Value −10.00.
            Set(rf, "cmbVoidItems", 0);
            On(rf, "btnLast_Click");
            Set(rf, "txtPaymentSum", "5");
            On(rf, "btnPay_Click");
            // After the cash payment of 5, item 1 of the void list cancels that payment, printed
            // as SON ÖDEME İPTAL.
            Set(rf, "cmbVoidItems", 1);
            On(rf, "btnLast_Click");
            Set(rf, "cmbPayment", 1); Set(rf, "cbExact", true);
            On(rf, "btnPay_Click");
            Set(rf, "txtFreeText", "TEŞEKKÜRLER");
            On(rf, "btnFreeText_Click");
            On(rf, "btnCloseRcp_Click");
            Assert.Empty(shown);
            foreach (string l in new[] { "NO: TE000000010001000001", "SON ÖDEME İPTAL", "TEŞEKKÜRLER" })
                Assert.Contains(l, ecr.Paper);
            Assert.Contains(ecr.Paper, l => l.StartsWith("İPTAL Addition Value ") && l.EndsWith(" -10.00"));
            // With the cash payment voided, Pay0 is 0 and the payment of type 1 takes the whole
            // 28.80.
            Assert.Equal(new[] { 28.80m, 0m, 28.80m }, new[] { Day().Total, Day().Get("Pay0"), Day().Get("Pay1") });
        }

        [Fact]
        public void PrintDisplayAndArticleTabsReachTheDevice()
        {
            On(form, "butFreeText_Click");
            On(form, "btnPrintLogo_Click");
            Set(form, "tbLCD", "MERHABA");
            On(form, "butLCD_WRITE_Click");
            On(form, "butLCD_OFF_Click");
            On(form, "button5_Click");
            // The free text and the logo line are the fifth and sixth printed lines.
            Assert.Equal(new[] { "brown foxes 5", "[LOGO] ECR TEST MAĞAZASI" }, ecr.Paper.Skip(4).Take(2));
            Assert.Contains("EKRAN: KAPALI MERHABA", ecr.Paper);
            string csv = "ID,NAME,PRICE,UnMs,PrGr,ArGr,Bcd,QTYinSTOCK\r\n1,Türk kaveşi,3.25,kg,1111,1,123456,20\r\n5,Pasta,0.79,pcs,1115,1,120453,150";
            // Written with a byte order mark in the working directory, where the import handler
            // reads articles.csv. The finally block deletes it even when the import throws.
            File.WriteAllText("articles.csv", csv, new System.Text.UTF8Encoding(true));
            try { On(form, "butImportArtsFromFile_Click"); }
            finally { File.Delete("articles.csv"); }
            On(form, "butProgArts_Click");
            Set(form, "tbArticles", "");
            // The articles are programmed, the box is cleared, then read back from the device; the
            // text must match the CSV exactly.
            On(form, "butLoadArticles_Click");
            Assert.Equal(csv, Ctl<TextBox>(form, "tbArticles").Text);
            Assert.Empty(shown);
        }
    }
}
