/*
 * Drives the simulator's main form in process through button clicks and dialog answers, then reads
 * the device state back through the DLL calls to check each user path. Every test builds a paired
 * form. The device state and GMPForm's static interface and transaction handle carry over between
 * tests, so most tests void or close their receipt, and restore the settings they change, before
 * leaving. Handlers that open modal dialogs are answered by Answer, which must be registered
 * before the click because the click returns only after the dialog closes. Amounts are in
 * hundredths: 3500 prints as 35.00 TL.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GmpSampleSim;
using TeldeBex.GmpSampleSim;
using Xunit;

namespace EnterpriseApplications.Tests
{
    public class GmpSampleSimTests
    {
        // As Program.Main: the UI language (the default setting) before the form is made; then paired as the start does.
        static GMPForm PairedForm()
        {
            // Setting the default UI culture before the form is built lets its resources load in
            // Turkish. The Turkish captions that later tests search for, such as Kaydet and Giriş,
            // depend on this.
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("tr-TR");
            var form = new GMPForm();
            form.Show();
            // The pairing handler is called directly, as the start button would call it, so each
            // test starts from a paired device.
            form.m_btnStartPairing_Click(form.m_btnStartPairing, EventArgs.Empty);
            return form;
        }

        static void Press(GMPForm form, Button button, string input)
        {
            // Fills the shared input box before clicking, because the handlers take their amount
            // or item number from it when clicked.
            form.m_txtInputData.Text = input;
            button.PerformClick();
        }

        /// <summary>
        /// Receipt total in hundredths; for example, sales of 1000 and 2500 give 3500, printed as
        /// 35.00 TL.
        /// </summary>
        static uint TicketTotal() => Ticket().TotalReceiptAmount;

        static ST_ECHO Echo()
        {
            var echo = new ST_ECHO();
            // The tests read FNo as the receipt counter and ZNo as the Z report counter, comparing
            // them before and after closing receipts and taking reports.
            Json_GMPSmartDLL.FP3_Echo(GMPForm.CurrentInterface, ref echo, 10000);
            return echo;
        }

        // Answers the next dialog that matches (a modal one the handler opens) by act, once.
        static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread, including inside the nested message
            // loop of a modal dialog. This is how the dialog is answered while the click that
            // opened it is still running.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The dialog must not be the main form, must match, and must not already carry the
                // answered tag. A later Answer for the same type therefore skips a dialog already
                // handled and waits for the next one.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is GMPForm) && match(f) && f.Tag as string != "answered");
                if (dialog == null) return;
                // Disposing the timer before acting limits act to a single call, even if act opens
                // another dialog and its loop keeps ticking.
                timer.Dispose();
                // The tag is set before act because act may open another dialog of the same type,
                // and that dialog's Answer must not pick up this one.
                dialog.Tag = "answered";
                act(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Typed form of Answer. An act that sets DialogResult closes the modal dialog and hands
        /// that result back to the handler that opened it.
        /// </summary>
        static void Answer<T>(Action<T> act) where T : Form => Answer(f => f is T, f => act((T)f));

        // Answers the next dialog of type T with the text and OK.
        static void Answer<T>(string text) where T : Form =>
            Answer<T>(d => { d.Controls.OfType<TextBox>().First().Text = text; d.DialogResult = DialogResult.OK; });

        // Mono shows a MessageBox as a form of its own.
        static void AnswerMessageBox(DialogResult result, Action shown = null) =>
            Answer(f => f.GetType().Name == "MessageBoxForm", f => { shown?.Invoke(); f.DialogResult = result; });

        /// <summary>
        /// Flattens the control tree depth-first, each control followed by its descendants, so
        /// controls inside panels or group boxes are found too.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        /// <summary>
        /// Clicks the first button anywhere in the dialog whose text equals the caption; First
        /// throws when no button matches.
        /// </summary>
        static void Click(Form dialog, string text) => All(dialog).OfType<Button>().First(b => b.Text == text).PerformClick();
        /// <summary>
        /// Reads a non-public instance field by name, reaching menu items and controls the tests
        /// can't access directly.
        /// </summary>
        static T Field<T>(GMPForm form, string name) => (T)typeof(GMPForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        /// <summary>
        /// Invokes a non-public event handler by name with the given sender and event arguments, as
        /// the event itself would.
        /// </summary>
        static void Call(GMPForm form, string handler, object sender, EventArgs e) =>
            typeof(GMPForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender, e });

        // Brings up the tab page holding the control, as the user does before pressing it.
        static void ShowTab(Control control)
        {
            // Selects each enclosing tab page in its TabControl, from the inside out, so nested
            // tabs open too. This matters because PerformClick clicks only a selectable button,
            // and a button on a hidden page is not selectable.
            for (var p = control.Parent; p != null; p = p.Parent)
                if (p is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
        }

        static ST_TICKET Ticket()
        {
            var ticket = new ST_TICKET();
            // A non-zero return fails the test here, so every total check also checks that the
            // ticket on the active handle can be read.
            Assert.Equal(0u, Json_GMPSmartDLL.FP3_GetTicket(GMPForm.CurrentInterface, GMPForm.ActiveTransactionHandle, ref ticket, 10000));
            return ticket;
        }

        [Fact]
        public void PairingHandlerPairsWithTheDeviceAndNamesTheDepartmentButtons()
        {
            using (var form = PairedForm())
            {
                Assert.Equal(1u, GMPSmartDLL.FP3_IsGmpPairingDone(GMPForm.CurrentInterface));
                // The transaction list must show the serial number the simulated device reports.
                Assert.Contains(form.m_listTransaction.Items.Cast<string>(), l => l.StartsWith("ECR SERIAL NO") && l.EndsWith("GMPSIM000001"));
                // After pairing, the department button caption starts with the department name, a
                // line break and a percent sign.
                Assert.StartsWith("GIDA" + Environment.NewLine + "%", form.m_btnK_017.Text);
                // An empty error label means no step of the pairing reported an error.
                Assert.Equal("", form.m_lblErrorCode.Text);
            }
        }

        [Fact]
        public void DepartmentSalesPaidInCashCloseTheReceiptWithTheirTotal()
        {
            using (var form = PairedForm())
            {
                // Reading the counter before the sale lets the check below expect exactly one new
                // receipt.
                uint receipt = Echo().FNo;
                Press(form, form.m_btnK_017, "1000");
                Press(form, form.m_btnK_018, "2500");
                Assert.Equal(3500u, TicketTotal());

                // Paying exactly 3500 in cash closes the receipt. The handle returns to 0, and the
                // printout shows 35.00 TL with 0.00 TL remaining.
                Press(form, form.m_btnPaymentCash, "3500");

                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
                Assert.Equal(receipt + 1, Echo().FNo);
                Assert.StartsWith("TOTAL : 35.00 TL" + Environment.NewLine + "REMAIN : 0.00 TL", form.textBox1.Text);
            }
        }

        [Fact]
        public void VoidingAnItemLowersTheTotal()
        {
            using (var form = PairedForm())
            {
                Press(form, form.m_btnK_017, "1000");
                Press(form, form.m_btnK_019, "2500");
                // Voiding item 1 removes the first sale of 1000, leaving 2500.
                Press(form, form.m_btn_047, "1");
                Assert.Equal(2500u, TicketTotal());

                // Voiding the whole ticket closes it, so no handle stays active for the next test.
                form.m_btnVoidAllTicket_059.PerformClick();
                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
            }
        }
        [Fact]
        public void XAndZReportsFromTheFunctionTabRunAndTheZCounterAdvances()
        {
            using (var form = PairedForm())
            {
                // The function tab is shown first so its send button can be clicked.
                form.tabControl1.SelectedTab = form.tabPage9;
                uint z = Echo().ZNo;

                // Each report asks for a password in a PassForm, answered with 0000. The counter
                // checks tell the first report, which leaves ZNo unchanged, from the second, which
                // raises it by one.
                form.radioButton03.Checked = true;
                Answer<PassForm>("0000");
                form.m_btnSendFunctionMessage.PerformClick();
                // An error label starting with "0 :" marks success.
                Assert.StartsWith("0 :", form.m_lblErrorCode.Text);
                Assert.Equal(z, Echo().ZNo);

                form.radioButton02.Checked = true;
                Answer<PassForm>("0000");
                form.m_btnSendFunctionMessage.PerformClick();
                Assert.StartsWith("0 :", form.m_lblErrorCode.Text);
                Assert.Equal(z + 1, Echo().ZNo);
            }
        }

        [Fact]
        public void CommandsQueuedInBatchModeAreSentTogether()
        {
            using (var form = PairedForm())
            {
                // In batch mode the open-handle command and the sales are queued, so no handle is
                // active until Send on Cable sends them together. The ticket then totals 1000 +
                // 500 = 1500.
                form.m_rbBatchMode.Checked = true;
                form.m_openHandleMenuItem.PerformClick();
                Press(form, form.m_btnK_017, "1000");
                Press(form, form.m_btnK_018, "500");
                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);

                form.m_btnSendOnCable.PerformClick();
                Assert.Equal(1500u, TicketTotal());

                // Single mode is restored before voiding, so the void is sent at once and the next
                // test starts in single mode.
                form.m_rbSingleMode.Checked = true;
                form.m_btnVoidAllTicket_059.PerformClick();
                Assert.StartsWith("0 :", form.m_lblErrorCode.Text);
            }
        }

        [Fact]
        public void TsmUniqueIdPickedFromTheListIsTheNextReceiptsUniqueId()
        {
            using (var form = PairedForm())
            {
                // Takes the TSM unique ids for branch 34 and picks the first. The next receipt
                // must carry the id shown in label2.
                form.m_getTSMUniqueIDMenuItem.PerformClick();
                form.m_txtServiceBranchCode.Text = "34";
                form.m_btnServiceComplete.PerformClick();
                form.m_lstUniqueID.SelectedIndex = 0;
                Press(form, form.m_btnK_017, "1000");
                // BitConverter gives hyphenated hex such as 0A-1B, so the hyphens are removed
                // before comparing with the label.
                Assert.Equal(form.label2.Text, BitConverter.ToString(Ticket().uniqueId).Replace("-", ""));
                form.m_btnVoidAllTicket_059.PerformClick();
            }
        }

        [Fact]
        public void InvoiceSentFromTheDocumentTabOpensAnInvoiceTicket()
        {
            using (var form = PairedForm())
            {
                // After the document tab button, the invoice fields are filled and sent. The
                // ticket that opens must be of the invoice type with an amount of 5000.
                form.m_btn_049.PerformClick();
                form.m_txtVKN.Text = "1234567890";
                form.m_txtInvoiceNo.Text = "123456";
                form.m_txtInvoiceAmount.Text = "5000";
                form.m_btnSendInvoice.PerformClick();
                var ticket = new ST_TICKET();
                Json_GMPSmartDLL.FP3_GetTicket(GMPForm.CurrentInterface, GMPForm.ActiveTransactionHandle, ref ticket, 10000);
                Assert.Equal((byte)TTicketType.TInvoice, ticket.ticketType);
                Assert.Equal(5000u, ticket.invoiceAmount);

                // Paying the full 5000 (50.00 TL) in cash closes the invoice.
                Press(form, form.m_btnPaymentCash, "5000");
                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
                Assert.StartsWith("INVOICE TOTAL : 50.00 TL", form.textBox1.Text);
            }
        }
    

        [Fact]
        public void DiscountWithoutAnAmountIsRefusedAndWithOneComesOffTheTotal()
        {
            using (var form = PairedForm())
            {
                Press(form, form.m_btnK_017, "1000");
                // With the discount on the whole ticket chosen, an empty input makes the handler
                // warn in a message box and leaves the total at 1000.
                form.m_btn_053.PerformClick();
                bool warned = false;
                AnswerMessageBox(DialogResult.OK, () => warned = true);
                Press(form, form.m_btnAllTicket, "");
                Assert.True(warned);
                Assert.Equal(1000u, TicketTotal());

                // With 300 entered, the handler asks for a text in GetInputForm, answered
                // KAMPANYA, and takes 300 off: 1000 − 300 = 700.
                Answer<GetInputForm>("KAMPANYA");
                Press(form, form.m_btnAllTicket, "300");
                Assert.Equal(700u, TicketTotal());
                form.m_btnVoidAllTicket_059.PerformClick();
            }
        }

        [Fact]
        public void RefundReceiptPaidOutInCashIsClosed()
        {
            using (var form = PairedForm())
            {
                uint receipt = Echo().FNo;
                // The refund receipt gets a 500 sale, and the reverse payment is completed with
                // radioButton25 chosen for the same 500. This closes the receipt as FNo + 1.
                form.m_btn_048.PerformClick();
                Press(form, form.m_btnK_017, "500");
                form.m_btnReversePayment_033.PerformClick();
                form.radioButton25.Checked = true;
                Press(form, form.m_btnCompleteReversePayment, "500");

                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
                Assert.Equal(receipt + 1, Echo().FNo);
                Assert.StartsWith("REFUND TOTAL : 5.00 TL", form.textBox1.Text);
            }
        }

        [Fact]
        public void CardPaymentPrintsTheSlipCopiesSetAndItsIdIsListedAmongTheTransactions()
        {
            using (var form = PairedForm())
            {
                // The slip footer is set to IYI GUNLER and the last copy checkbox is cleared. The
                // printed lines are checked against these settings below.
                Answer<SlipForm>(d => { All(d).OfType<TextBox>().First().Text = "IYI GUNLER"; Click(d, "OK"); });
                Field<ToolStripMenuItem>(form, "odemeFişiToolStripMenuItem").PerformClick();
                Answer<SlipYazmaAyariForm>(d => { All(d).OfType<CheckBox>().Last().Checked = false; Click(d, "OK"); });
                Field<ToolStripMenuItem>(form, "slipYazmaAyarıToolStripMenuItem").PerformClick();

                Press(form, form.m_btnK_017, "1000");
                // Three dialogs follow the card button: the payment app, the payment type, and an
                // input answered with 0. All are registered before the click.
                Answer<PaymentAppFormExtended>(d => d.DialogResult = DialogResult.OK);
                Answer<PaymentTypeForm>(d => d.DialogResult = DialogResult.OK);
                Answer<GetInputForm>("0");
                // 400 goes to the card, and the remaining 600 of the 1000 goes to cash.
                Press(form, form.m_btn_043, "400");
                var printed = form.m_listPayment.Items.Cast<string>().ToList();
                Assert.Contains(printed, l => l.Contains("MUSTERI NUSHASI"));
                Assert.DoesNotContain(printed, l => l.Contains("ISYERI NUSHASI"));
                Assert.Contains(printed, l => l.Trim() == "IYI GUNLER");
                // The bank payment's unique id is read while the ticket is still open, before the
                // cash payment closes it.
                string id = Ticket().stPayment[0].BankPaymentUniqueId;
                Press(form, form.m_btnPaymentCash, "600");
                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);

                var ids = new List<string>();
                // Reads the UniqueId column from the DataTable behind the transactions grid, then
                // closes the window.
                Answer<DBForm>(d => { ids.AddRange(((System.Data.DataTable)All(d).OfType<DataGridView>().First().DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["UniqueId"])); d.Close(); });
                form.m_transactionsMenuItem.PerformClick();
                Assert.Contains(id, ids);
                GMPSmartDLL.FP3_SetTlvData(GMPForm.CurrentInterface, 0xDFEE70, new byte[] { 3 }, 1);
                GMPSmartDLL.FP3_SetTlvData(GMPForm.CurrentInterface, 0xDFEE71, new byte[0], 0);
            }
        }

        [Fact]
        public void LoyaltyCustomerQueryPutsTheCustomerOnTheTicket()
        {
            using (var form = PairedForm())
            {
                Press(form, form.m_btnK_017, "1000");
                // The outer PaymentAppForm picks the second entry and, before closing, registers
                // the answer for the PaymentAppForm that follows. Its answered tag keeps that
                // inner Answer off the outer dialog.
                Answer<PaymentAppForm>(d =>
                {
                    All(d).OfType<ListBox>().First().SelectedIndex = 1;
                    Answer<PaymentAppForm>(services => services.DialogResult = DialogResult.OK);
                    d.DialogResult = DialogResult.OK;
                });
                // The customer id asked for is 5551234, which the ticket then carries as its
                // single loyalty entry.
                Answer<GetInputForm>("5551234");
                Field<ToolStripMenuItem>(form, "m_btnMusteriSorgu").PerformClick();

                var ticket = Ticket();
                Assert.Equal(1, ticket.numberOfLoyaltyInThis);
                Assert.Equal("5551234", ticket.stLoyaltyService[0].CustomerId);
                form.m_btnVoidAllTicket_059.PerformClick();
            }
        }

        [Fact]
        public void ItemVoidForbiddenInTransactionRestrictionIsRefusedUntilAllowedAgain()
        {
            using (var form = PairedForm())
            {
                var menu = Field<ToolStripMenuItem>(form, "transactionRestrictionToolStripMenuItem");
                // Each call toggles the Ürün İptal box in the restriction dialog; the menu click
                // that follows opens that dialog.
                Action<bool> restrict = on => Answer<TransactionRestrictionForm>(d => { All(d).OfType<CheckBox>().First(c => c.Text == "Ürün İptal").Checked = on; Click(d, "OK"); });
                restrict(true);
                menu.PerformClick();
                Press(form, form.m_btnK_017, "1000");
                Press(form, form.m_btnK_018, "500");
                Press(form, form.m_btn_047, "1");
                // With item voiding restricted, the handler reports 2060 and the 1000 + 500 total
                // stays 1500. Once voiding is allowed again, item 1 goes and 500 remains.
                Assert.StartsWith("2060 :", form.m_lblErrorCode.Text);
                Assert.Equal(1500u, TicketTotal());

                restrict(false);
                menu.PerformClick();
                Press(form, form.m_btn_047, "1");
                Assert.Equal(500u, TicketTotal());
                form.m_btnVoidAllTicket_059.PerformClick();
            }
        }

        [Fact]
        public void PluAddedInThePluDatabaseSellsByItsBarcode()
        {
            using (var form = PairedForm())
            {
                Answer<PLUDialog>(d =>
                {
                    // Fills the PLU dialog's fields by control name. Saving asks for a password,
                    // hence the nested PassForm answer before Kaydet.
                    foreach (var (name, text) in new[] { ("barcode", "8690000000998"), ("name", "KOLA"), ("dept", "1"), ("price", "25.50") })
                        All(d).First(c => c.Name == name).Text = text;
                    Answer<PassForm>("0000");
                    Click(d, "Kaydet");
                    d.Close();
                });
                form.m_pluDataBaseMenuItem.PerformClick();

                form.m_txtPluBarcode.Text = "8690000000998";
                // The barcode box sells when Enter is pressed, so its key press handler is invoked
                // with a carriage return. The price 25.50 becomes 2550.
                Call(form, "m_txtPluBarcode_KeyPress", form.m_txtPluBarcode, new KeyPressEventArgs('\r'));
                Assert.Equal(2550u, TicketTotal());
                Assert.Equal("KOLA", Ticket().SaleInfo[0].Name);
                form.m_btnVoidAllTicket_059.PerformClick();
            }
        }

        [Fact]
        public void CashierAndCurrencyProfileChosenInTheirTablesAreTheEcrs()
        {
            using (var form = PairedForm())
            {
                // Logging in with password 2222 at the cashier table must make KASIYER 2 the
                // device's active cashier.
                Answer<CashierForm>(d => { Answer<GetInputForm>("2222"); Click(d, "Giriş"); d.Close(); });
                form.m_cashierTableMenuItem.PerformClick();
                Assert.Equal("KASIYER 2", Echo().activeCashier);

                // Choosing the second currency profile must give the next ticket profile index 1.
                Answer<FormProfilesSelection>(d => { All(d).OfType<ListBox>().First().SelectedIndex = 1; d.DialogResult = DialogResult.OK; });
                Field<ToolStripMenuItem>(form, "setCurrencyProfileToolStripMenuItem").PerformClick();
                Press(form, form.m_btnK_017, "1000");
                Assert.Equal(1, Ticket().CurrencyProfileIndex);
                form.m_btnVoidAllTicket_059.PerformClick();

                // Logs back in with password 1111 and sets currency profile 0, so later tests find
                // the device as before.
                var login = new ST_FUNCTION_PARAMETERS();
                login.Password.cashier = "1111";
                Json_GMPSmartDLL.FP3_FunctionReports(GMPForm.CurrentInterface, 8, ref login, 10000);
                Json_GMPSmartDLL.FP3_SetCurrencyProfileIndex(GMPForm.CurrentInterface, 0, 10000);
            }
        }

        [Fact]
        public void UserMessageAddedToTheListIsPrintedOnTheReceipt()
        {
            using (var form = PairedForm())
            {
                Press(form, form.m_btnK_017, "1000");
                // The user message controls are on a tab page that must be shown before they can
                // be clicked.
                ShowTab(form.m_btnAddUserMessage);
                form.m_txtUserMessage.Text = "KAMPANYA HAFTASI";
                form.m_btnAddUserMessage.PerformClick();
                form.m_btnCompleteUserMessage.PerformClick();
                // Printer copy lines can be null, hence the null check before comparing.
                Assert.Contains(Ticket().stPrinterCopy, l => l != null && l.line == "KAMPANYA HAFTASI");
                form.m_btnVoidAllTicket_059.PerformClick();
            }
        }

        [Fact]
        public void TestSaleLoopSellsTheReceiptsAskedAndLogsEach()
        {
            using (var form = PairedForm())
            {
                uint receipt = Echo().FNo;
                var run = Field<Button>(form, "buttonTestSale");
                ShowTab(run);
                // Three items per receipt over two repetitions should raise the receipt counter by
                // 2 and log the second receipt.
                Field<TextBox>(form, "textBoxNumberOfItems").Text = "3";
                Field<TextBox>(form, "textBoxRepetition").Text = "2";
                run.PerformClick();
                Assert.Equal(receipt + 2, Echo().FNo);
                Assert.Contains("2. Fiş", Field<TextBox>(form, "textBoxLog").Text);
            }
        }

        [Fact]
        public void TestSuiteFormSellsAndPaysThroughTheTestHooks()
        {
            using (var form = PairedForm())
            {
                uint receipt = Echo().FNo;
                var log = new List<string>();
                // The Test dialog sells to a department and then pays in cash. Its list must hold
                // two lines with the 0 result code.
                Answer<Test>(d => { Click(d, "Departman Satışı"); Click(d, "Nakit Ödeme"); log.AddRange(All(d).OfType<ListBox>().First().Items.Cast<string>()); d.Close(); });
                // button2's handler opens the Test dialog; it is invoked with a null sender.
                Call(form, "button2_Click", null, EventArgs.Empty);
                Assert.Equal(receipt + 1, Echo().FNo);
                Assert.Equal(2, log.Count(l => l.Contains(" : 0 :")));
            }
        }

        [Fact]
        public void LanguageChosenInTheMenuIsKeptForTheNextStart()
        {
            using (var form = PairedForm())
            {
                // The generated Settings.Default is read by reflection to check the stored
                // DefaultCulture.
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(GMPForm).Assembly.GetType("GmpSampleSim.Properties.Settings").GetProperty("Default").GetValue(null);
                // Each language change opens a message box, answered with Cancel. The test expects
                // the culture to be stored all the same.
                AnswerMessageBox(DialogResult.Cancel);
                form.m_langOpt_enGB.PerformClick();
                Assert.Equal("en-GB", settings["DefaultCulture"]);
                AnswerMessageBox(DialogResult.Cancel);
                // Switching back to tr-TR last leaves the stored setting at the culture PairedForm
                // uses.
                form.m_langOpt_trTR.PerformClick();
                Assert.Equal("tr-TR", settings["DefaultCulture"]);
            }
        }

        // TeldeBex drives the simulator with WM_COPYDATA; under Mono the message is handed to WndProc in process.
        [Fact]
        public void DocumentSentByWmCopyDataIsSoldPaidInCashAndClosed()
        {
            using (var form = PairedForm())
            {
                // A Z report with the 0000 supervisor password runs first. After it, the
                // document's receipt is expected to be number 1, and the next Z report to hold
                // this sale alone.
                var z = new ST_FUNCTION_PARAMETERS();
                z.Password.supervisor = "0000";
                Json_GMPSmartDLL.FP3_FunctionReports(GMPForm.CurrentInterface, 2, ref z, 10000);
                string json = "{'DynamicTax':'FALSE','Document':{'Source':'0','Trcode':'7','Ticket':'0'},'FiscalItems':["
                    + "{'Name':'ELMA','Quantity':'2','Price':'12.50','Flag':'0','DeptId':'1','LineType':'0'},"
                    + "{'Name':'INDIRIM','Quantity':'1','Price':'5.00','Flag':'0','DeptId':'1','LineType':'1'}]}";
                // Single quotes in the literal become double quotes before sending. cbData is the
                // string length plus one, for a null-terminated string.
                var data = new MessageHelper.COPYDATASTRUCT { dwData = (IntPtr)100, lpData = json.Replace('\'', '"'), cbData = json.Length + 1 };
                // The struct is copied to unmanaged memory so that lParam points to it, as in a
                // real WM_COPYDATA message.
                IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
                Marshal.StructureToPtr(data, lParam, false);
                // on a Turkish machine, where a dot groups thousands, the document's prices keep their decimal point
                var culture = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
                try
                {
                    // WndProc is not public, so it is reached by reflection and given a message
                    // built for the form's own handle.
                    typeof(GMPForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { Message.Create(form.Handle, MessageHelper.WM_COPYDATA, IntPtr.Zero, lParam) });
                }
                finally { CultureInfo.CurrentCulture = culture; }
                // Releases the marshalled string, then the block itself, once the handler has
                // returned.
                Marshal.DestroyStructure(lParam, typeof(MessageHelper.COPYDATASTRUCT));
                Marshal.FreeHGlobal(lParam);

                // The expected 2000 is two ELMA at 12.50 (25.00) less the 5.00 line of type 1, in
                // hundredths.
                Assert.Equal(0ul, GMPForm.ActiveTransactionHandle);
                Assert.Equal(1u, Echo().FNo);
                Assert.Equal(0u, Json_GMPSmartDLL.FP3_FunctionReports(GMPForm.CurrentInterface, 2, ref z, 10000));
                var report = new ST_Z_REPORT();
                Json_GMPSmartDLL.FP3_FunctionReadZReport(GMPForm.CurrentInterface, ref z, ref report, 10000);
                Assert.Equal(2000, report.stSale.totalAmount);
                // Single mode is set back so later tests start in it.
                form.m_rbSingleMode.Checked = true;
            }
        }
    }
}
