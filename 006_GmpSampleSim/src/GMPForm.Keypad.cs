/*
 * Drives an on-screen keypad that edits an input text box, selects tabs and group boxes, and runs
 * fiscal-device receipt operations. Each button is dispatched by a number taken from the end of
 * its name. Most device actions check m_rbBatchMode: in batch mode they serialize the command into
 * a byte buffer and queue it with AddIntoCommandBatch, and otherwise they call GMPSmartDLL or
 * Json_GMPSmartDLL on CurrentInterface and its transaction handle. A card payment flows from the
 * key-43 handler, which builds one ST_PAYMENT_REQUEST from dialogs and checkboxes and takes an id
 * from GenerateUniqueId (logged to SQLite by SaveUniqueId), into GetPayment, which sends it, shows
 * the outcome and closes a fully paid receipt. m_txtInputData serves as the shared input buffer
 * and textBox1 as the summary display.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Runtime.Serialization.Json;
using System.Text;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace GmpSampleSim
{
    public partial class GMPForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dispatches every keypad button to one action picked by the number formed from the last
        /// three characters of its Name, so a wired button needs a name ending in three digits. For
        /// example, a name ending in "020" gives 20, a department key. Numbers without a case do
        /// nothing. Inside the switch, break and return have the same effect, since no code follows
        /// the switch.
        /// </summary>
        public void m_btn_Click(Object sender, System.EventArgs e)
        {

            Button btn = (Button)sender;

            // Substring throws for names shorter than three characters, and Convert.ToInt32 throws
            // when those characters are not a number.
            switch (Convert.ToInt32(btn.Name.Substring((btn.Name.Length - 3))))
            {
                // Digit keys and keys 11 and 12 append their visible caption to the input box.
                // Later cases read that box as an amount or as a 1-based index.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 11:
                case 12:
                        m_txtInputData.Text = m_txtInputData.Text + btn.Text;
                        break;
                // Key 13 empties the input box.
                case 13:

                    m_txtInputData.Text = "";
                    break;

                case 14:

                    // Backspace removes one character and does nothing on an empty box, where
                    // Substring with length -1 would throw.
                    if (m_txtInputData.Text.Length > 0)
                    {
                        m_txtInputData.Text = m_txtInputData.Text.Substring(0, m_txtInputData.Text.Length - 1);
                    }
                    break;

                // Keys 17 to 28 map to departments 1 to 12: the department number is the key
                // number minus 16, so key 20 sells to department 4.
                case 17: 
                        DepartmentSale(1);
                        break;
                case 18:
                        DepartmentSale(2);
                        break;
                case 19:
                        DepartmentSale(3);
                        break;
                case 20:
                        DepartmentSale(4);
                        break;
                case 21:
                        DepartmentSale(5);
                        break;
                case 22:
                        DepartmentSale(6);
                        break;
                case 23:
                        DepartmentSale(7);
                        break;
                case 24:
                        DepartmentSale(8);
                        break;
                case 25:
                        DepartmentSale(9);
                        break;
                case 26:
                        DepartmentSale(10);
                        break;
                case 27:
                        DepartmentSale(11);
                        break;
                case 28:
                        DepartmentSale(12);
                        break;

                // Key 30 only switches the tab page; no device call is made.
                case 30:
                    tabControl1.SelectedTab = tabPage9;
                    break;

                case 31:
                    {
                        uint ret;
                        ulong ulTransactionNo;

                        // A zero handle means no transaction is open on the current interface, so
                        // the key is ignored without a device call or a message.
                        if (GetTransactionHandle(CurrentInterface) == 0)
                        {
                            break;
                        }

                        // The closing steps run in a fixed order: totals and payments, then the
                        // text before the fiscal footer, then the footer itself, then close. Each
                        // step runs only if the one before returned RESULT_OK or "already printed".
                        ret = GMPSmartDLL.FP3_PrintTotalsAndPayments(GMPForm.CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                        // TRX_PRINT_WAS_ALREADY_PRINTED counts as success, so a repeated press
                        // after a partly finished close moves on to the next printing step instead
                        // of stopping.
                        if (ret == TFltResult.RESULT_OK || ret == ((uint)TFltResult.TRX_PRINT_WAS_ALREADY_PRINTED))
                        {
                            ret = GMPSmartDLL.FP3_PrintBeforeMF(GMPForm.CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                            if (ret == TFltResult.RESULT_OK || ret == ((uint)TFltResult.TRX_PRINT_WAS_ALREADY_PRINTED))
                            {
                                ret = GMPSmartDLL.FP3_PrintMF(GMPForm.CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                                if (ret == TFltResult.RESULT_OK || ret == ((uint)TFltResult.TRX_PRINT_WAS_ALREADY_PRINTED))
                                {
                                    // The unique id is cleared before FP3_Close runs, so it is
                                    // gone even when the close call fails.
                                    ClearTransactionUniqueId(CurrentInterface);
                                    // The handle is read once into a local, so FP3_Close and
                                    // DeleteTrxHandles receive the same number.
                                    ulTransactionNo = GetTransactionHandle(CurrentInterface);
                                    ret = GMPSmartDLL.FP3_Close(GMPForm.CurrentInterface, ulTransactionNo, 10000);
                                    if (ret == TFltResult.RESULT_OK)
                                    {
                                        // Local handle records are removed only after a successful
                                        // close; on failure they are kept.
                                        DeleteTrxHandles(CurrentInterface, ulTransactionNo);
                                    }

                                    HandleErrorCode(ret);
                                }
                            }
                        }
                        // ret holds the result of the last step that ran, so a failure at any
                        // stage is reported here. When FP3_Close was reached, the same result was
                        // already passed to HandleErrorCode just above.
                        HandleErrorCode(ret);
                        break;

                    }

                case 32:
                    {
                        uint ret;
                        // Batch mode writes the command into a 1024-byte buffer and queues it
                        // under its name instead of calling the device. prepare_Pretotal returns
                        // the number of bytes written, which is passed on with the buffer.
                        if (m_rbBatchMode.Checked)
                        {
                            byte[] data = new byte[1024];
                            int dataLen = 0;

                            dataLen = GMPSmartDLL.prepare_Pretotal(data, data.Length);
                            AddIntoCommandBatch("prepare_Pretotal", 16747145, data, dataLen);
                        }

                        else
                        {
                            ST_TICKET stTicket = new ST_TICKET();
                            // Direct mode asks the device for the subtotal of the open transaction
                            // and fills stTicket with the receipt state.
                            ret = Json_GMPSmartDLL.FP3_Pretotal(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10000);
                            if (ret != TFltResult.RESULT_OK)
                            {
                                HandleErrorCode(ret);
                                break;
                            }

                            // Shows the receipt total, formatted with ECurrency.CURRENCY_TL, after
                            // the "ARATOPLAM" label, then redraws the receipt lines from stTicket.
                            textBox1.Text = "ARATOPLAM" + " " + formatAmount(stTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL);
                            DisplayTransaction(stTicket, false);
                            HandleErrorCode(ret);
                        }
                        break;
                    }


                    // Keys 33 and 34 both open tabPage3, with exactly one of groupBox16 and
                    // groupBox17 visible.
                    case 33:
                        groupBox16.Visible = true;
                        groupBox17.Visible = false;
                        tabControl1.SelectedTab = tabPage3;
                        break;


                    case 34:
                        groupBox16.Visible = false;
                        groupBox17.Visible = true;
                        tabControl1.SelectedTab = tabPage3;
                        break;



                    // Key 43 runs a bank card payment. It reads the device's payment applications,
                    // lets the user pick an application and a payment subtype, builds one
                    // ST_PAYMENT_REQUEST and hands it to GetPayment. Cancelling any dialog ends
                    // the key press with nothing sent.
                    case 43:
                        {

                            byte u8NumberOfPaymentApplications = 0;
                            byte u8AllowedTransactionModes = 0;
                            // Room for 24 applications, matching the capacity passed as the last
                            // argument of FP3_GetPaymentApplicationInfo.
                            ST_PAYMENT_APPLICATION_INFO[] stPaymentApplications = new ST_PAYMENT_APPLICATION_INFO[24];
                            uint txnAmount = 0;

                            // With no currency chosen, the first entry is selected. With an empty
                            // list the key is ignored, since the code below reads the combo text.
                            if (m_comboBoxCurrency.SelectedIndex == -1)
                            {
                                if (m_comboBoxCurrency.Items.Count <= 0)
                                    break;

                                m_comboBoxCurrency.SelectedIndex = 0;
                            }

                            // The currency code is the first three characters of the combo text.
                            UInt16 currencyCode = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));

                            // Fills the application count, the allowed transaction-mode mask and
                            // the application array in place through ref parameters.
                            uint ret = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref u8NumberOfPaymentApplications, ref u8AllowedTransactionModes, ref stPaymentApplications, (byte)24);

                            if (ret != TFltResult.RESULT_OK)
                            {
                                HandleErrorCode(ret);
                                break;
                            }

                            // A zero mode mask means the device offers no usable payment
                            // application, so the user is told and nothing is sent.
                            if (u8AllowedTransactionModes == 0)
                            {
                                System.Windows.Forms.MessageBox.Show("-->" + Localization.PaymentAppNotFound, Localization.Error, System.Windows.Forms.MessageBoxButtons.OK);

                                break;
                            }



                            ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];
                            for (int i = 0; i < stPaymentRequest.Length; i++)
                            {
                                stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
                            }

                            // The dialog receives the mode mask and the application list. After
                            // OK, its m_AllowedIputs and pstPaymentApplicationInfoSelected are
                            // read further down.
                            PaymentAppFormExtended frmPaymentApp = new PaymentAppFormExtended(u8AllowedTransactionModes, stPaymentApplications, TFltResult.PAYMENT_BANKA_KART);
                            if (frmPaymentApp.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            {
                                break;
                            }

                            // A currency code parsed as 0 falls back to CurrencyCodes.TRY.
                            if (currencyCode == 0)
                            {
                                currencyCode = CurrencyCodes.TRY; //TL Currency Code
                            }

                            // getAmount turns the input text into the amount sent to the device,
                            // and the input is cleared once read. With an empty input the amount
                            // stays 0.
                            if (m_txtInputData.Text.Length != 0)
                            {

                                txnAmount = (uint)(getAmount(m_txtInputData.Text));
                                m_txtInputData.Text = "";
                            }

                            // PaymentTypeForm reports the choice through its static
                            // PaymentTypeIndex, which is read after the dialog returns OK.
                            PaymentTypeForm frmPaymentType = new PaymentTypeForm();
                            if (frmPaymentType.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            {
                                break;
                            }

                            //Generate the unique id for a transaction
                            //Every payment request for a transaction should have the same uniqueId
                            stPaymentRequest[0].BankPaymentUniqueId = GenerateUniqueId();


                            // Indexes 0 to 3 select process-on-POS, sale, instalment sale or
                            // loyalty-point payment. Any other index ends the key press after the
                            // unique id has already been generated and stored.
                            switch (PaymentTypeForm.PaymentTypeIndex)
                            {
                                case 0:
                                    stPaymentRequest[0].subtypeOfPayment = TFltResult.PAYMENT_SUBTYPE_PROCESS_ON_POS;
                                    break;
                                case 1:
                                    stPaymentRequest[0].subtypeOfPayment = TFltResult.PAYMENT_SUBTYPE_SALE;
                                    break;
                                case 2:
                                    stPaymentRequest[0].subtypeOfPayment = TFltResult.PAYMENT_SUBTYPE_INSTALMENT_SALE;
                                    break;
                                case 3:
                                    stPaymentRequest[0].subtypeOfPayment = TFltResult.PAYMENT_SUBTYPE_LOYALTY_PUAN;
                                    break;
                                default:
                                    return;
                            }


                            int installmentCount = 0;
                            int amountBonus = 0;

                            // Instalment sale and process-on-POS ask for an instalment count and
                            // repeat until it is 9 or less. TryParse leaves 0 on text that does
                            // not parse, which ends the loop: entering 12 asks again, and entering
                            // "x" gives 0 instalments. Cancelling returns with nothing sent.
                            if (stPaymentRequest[0].subtypeOfPayment == (uint)EPaymentSubtypes.PAYMENT_SUBTYPE_INSTALMENT_SALE || stPaymentRequest[0].subtypeOfPayment == (uint)EPaymentSubtypes.PAYMENT_SUBTYPE_PROCESS_ON_POS)
                            {
                                do
                                {
                                    GetInputForm frmGetInput = new GetInputForm(Localization.InstalmentCount, "0", (int)GetInputForm.EInputTypes.E_INPUT_NUMBER);

                                    if (frmGetInput.ShowDialog() != DialogResult.OK)
                                    {
                                        return;
                                    }
                                    int.TryParse(frmGetInput.textBox1.Text, out installmentCount);
                                } while (installmentCount > 9);
                            }

                            // For loyalty-point payments the entered amount is sent as the bonus
                            // amount as well as the pay amount.
                            if (stPaymentRequest[0].subtypeOfPayment == (uint)EPaymentSubtypes.PAYMENT_SUBTYPE_LOYALTY_PUAN)
                            {
                                amountBonus = (int)txnAmount;
                            }


                            stPaymentRequest[0].typeOfPayment = TFltResult.PAYMENT_BANKA_KART;
                            stPaymentRequest[0].AllowedInput = frmPaymentApp.m_AllowedIputs;
                            stPaymentRequest[0].payAmount = txnAmount;
                            stPaymentRequest[0].payAmountBonus = (uint)amountBonus;
                            stPaymentRequest[0].payAmountCurrencyCode = currencyCode;
                            // With no application selected in the dialog, bankBkmId 0 is sent.
                            if (frmPaymentApp.pstPaymentApplicationInfoSelected == null)
                            {
                                stPaymentRequest[0].bankBkmId = 0;
                            }

                            else
                            {
                                stPaymentRequest[0].bankBkmId = frmPaymentApp.pstPaymentApplicationInfoSelected.u16BKMId;
                            }
                            stPaymentRequest[0].numberOfinstallments = (ushort)installmentCount;
                            // transactionFlag starts at 0, and each ticked option checkbox ORs in
                            // one TTransactionFlag bit, so several options combine.
                            stPaymentRequest[0].transactionFlag = 0;

                            if (m_chcManualPanEntryNotAllowed.Checked)
                            {
                                stPaymentRequest[0].transactionFlag |= TTransactionFlag.IS_MANUAL_PAN_ENTRY_NOT_ALLOWED;
                            }

                            if (m_chcLoyaltyPointNotSupported.Checked)
                            {
                                stPaymentRequest[0].transactionFlag |= TTransactionFlag.IS_LOYALTY_POINT_NOT_SUPPORTED;
                            }

                            if (m_chcAllInputFromEcr.Checked)
                            {
                                stPaymentRequest[0].transactionFlag |= TTransactionFlag.IS_ALL_INPUT_FROM_ECR;
                            }

                            if (m_chcDoNotAskForMissingLoyaltyPoint.Checked)
                            {
                                stPaymentRequest[0].transactionFlag |= TTransactionFlag.IS_DO_NOT_ASK_FOR_MISSING_LOYALTY_POINT;
                            }

                            if (m_chcAuthorisationForInvoicePayment.Checked)
                            {
                                stPaymentRequest[0].transactionFlag |= TTransactionFlag.IS_AUTHORISATION_FOR_INVOICE;
                            }

                            if (m_chcSaleWithoutCampaign.Checked)
                            {
                                stPaymentRequest[0].transactionFlag |= TTransactionFlag.IS_SALE_WITHOUT_CAMPAIGN;
                            }
                            // The fixed rawData text is encoded with Encoding.Default, and its
                            // byte count is stored as a UInt16 length.
                            stPaymentRequest[0].rawData = Encoding.Default.GetBytes("RawData from external application for the payment application");
                            stPaymentRequest[0].rawDataLen = (UInt16)stPaymentRequest[0].rawData.Length;
                            
                            // GetPayment sends or queues the request, shows the outcome and
                            // reports errors itself.
                            GetPayment(stPaymentRequest, 1);


                              break;
                        } 

                    // Key 46 voids one payment of the open receipt, and batch mode queues a void
                    // of index 0. Otherwise the index comes from a picker when the input box is
                    // empty, or from the input box as a 1-based number. The device call takes it
                    // 0-based.
                    case 46:
                    {
                        uint ret;
                        uint totalInvoiceAmount;
                        UInt16 paymentIndex;
                        ST_TICKET stTicket = new ST_TICKET();
                        String BoxString = "";

                        if (m_rbBatchMode.Checked)
                        {
                            byte[] data = new byte[1024];
                            int dataLen = 0;

                            dataLen = GMPSmartDLL.prepare_VoidPayment(data, data.Length, 0);
                            AddIntoCommandBatch("prepare_VoidPayment", 16747145, data, dataLen);
                            break;
                        }

                        else
                        {
                            if (m_txtInputData.Text == "")
                            {

                                // FP3_GetTicket is called again while it succeeds and the response
                                // says it holds fewer printer lines, items or payments than the
                                // totals. The loop stops once one response covers all three, or on
                                // an error.
                                do
                                {

                                    ret = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10000);
                                } while (ret == TFltResult.RESULT_OK && ((stTicket.totalNumberOfPrinterLines > stTicket.numberOfPrinterLinesInThis) || stTicket.totalNumberOfItems > stTicket.numberOfItemsInThis || stTicket.totalNumberOfPayments > stTicket.numberOfPaymentsInThis));

                                if (ret != 0)
                                {
                                    HandleErrorCode(ret);
                                    break;
                                }

                                // PaymentForm lists the receipt's payments. Its 0-based
                                // selectedIndex is turned into the same 1-based paymentIndex the
                                // typed branch produces, so both paths subtract 1 before the void
                                // call.
                                PaymentForm dlgPaymentForm = new PaymentForm(stTicket.stPayment, (int)stTicket.totalNumberOfPayments);
                                dlgPaymentForm.ShowDialog();
                                if (dlgPaymentForm.DialogResult != System.Windows.Forms.DialogResult.OK)
                                {
                                    break;
                                }

                                paymentIndex = (UInt16)(dlgPaymentForm.selectedIndex + 1);
                            }
                            else
                            {
                                if (m_txtInputData.Text == "")
                                {
                                    MessageBox.Show("Index giriniz...");
                                    break;
                                }

                                // Convert.ToUInt16 throws on text that is not a whole number from
                                // 0 to 65535. 0 is rejected because the index starts at 1.
                                paymentIndex = Convert.ToUInt16(m_txtInputData.Text);
                                if (paymentIndex == 0)
                                {
                                    MessageBox.Show("Index degeri 1 den başlamalı...");
                                    break;
                                }
                            }    

                            // A typed index of 3 is sent as 2. The timeout argument here is ten
                            // times that of the other calls in this handler.
                            ret = Json_GMPSmartDLL.FP3_VoidPayment(CurrentInterface, GetTransactionHandle(CurrentInterface), (UInt16)(paymentIndex - 1), ref stTicket, 100000);

                            // An out-of-range index shows its own message and then still goes
                            // through HandleErrorCode below.
                            if (ret == TFltResult.OUT_OF_PAYMENT_INDEX_RANGE)
                            {
                                MessageBox.Show("Out of Payment Index range...");
                            }
                            if (ret != 0)
                            {
                                HandleErrorCode(ret);
                                break;
                            }

                            // totalInvoiceAmount defaults to the receipt total. The ticket type
                            // picks which total is shown and used for the remainder below. For
                            // TCariHesap the shown total is the first payment's amount, while
                            // totalInvoiceAmount keeps the receipt total.
                            totalInvoiceAmount = stTicket.TotalReceiptAmount;

                            switch ((TTicketType)(stTicket.ticketType))
                            {
                                case TTicketType.TAvans:

                                    BoxString = string.Format("KASA AVANS TOTAL: {0}", formatAmount(stTicket.KasaAvansAmount, ECurrency.CURRENCY_TL));
                                    totalInvoiceAmount = stTicket.KasaAvansAmount;

                                    break;

                                case TTicketType.TPayment:

                                    BoxString = string.Format("KASA PAYMENT TOTAL: {0}", formatAmount(stTicket.KasaPaymentAmount, ECurrency.CURRENCY_TL));
                                    totalInvoiceAmount = stTicket.KasaPaymentAmount;

                                    break;

                                case TTicketType.TInvoice:

                                    BoxString = string.Format("INVOICE TOTAL : {0}", formatAmount(stTicket.invoiceAmount, ECurrency.CURRENCY_TL));
                                    totalInvoiceAmount = stTicket.invoiceAmount;

                                    break;

                                case TTicketType.TRefund:

                                    BoxString = string.Format("REFUND TOTAL :{0}", formatAmount(stTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                                    totalInvoiceAmount = stTicket.TotalReceiptAmount;

                                    break;

                                case TTicketType.TCariHesap:
                                    BoxString = string.Format("TOTAL : {0}", formatAmount(stTicket.stPayment[0].payAmount, ECurrency.CURRENCY_TL));
                                    break;

                                default:

                                    BoxString = string.Format("TOTAL : {0}", formatAmount(stTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                                    totalInvoiceAmount = stTicket.TotalReceiptAmount;

                                    break;
                            }

                            // A nonzero cashback amount replaces the remaining-amount line.
                            // Otherwise, for a ticket whose type equals the value of
                            // PAYMENT_SUBTYPE_REFERENCED_REFUND, KasaPaymentAmount is shown as the
                            // remainder.
                            if (stTicket.CashBackAmount != 0)
                            {
                                BoxString += string.Format(Environment.NewLine + "CASHBACK : {0}", formatAmount(stTicket.CashBackAmount, ECurrency.CURRENCY_TL));
                            }

                            else
                            {
                                if (stTicket.ticketType == (byte)EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND)
                                {
                                    BoxString += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(stTicket.KasaPaymentAmount, ECurrency.CURRENCY_TL));
                                }
                                else
                                {
                                    // When KasaPaymentAmount is nonzero, the remainder is that
                                    // amount minus the first payment's amount. Otherwise it is the
                                    // total minus what has been paid: a total of 1000 with 400
                                    // paid shows 600.
                                    BoxString += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(((stTicket.KasaPaymentAmount != 0) ? (stTicket.KasaPaymentAmount - stTicket.stPayment[0].payAmount) : (totalInvoiceAmount - stTicket.TotalReceiptPayment)), ECurrency.CURRENCY_TL));
                                }    
                            }

                            if (BoxString.Length != 0)
                            {
                                textBox1.Text = BoxString;
                            }


                            DisplayTransaction(stTicket, false);

                            HandleErrorCode(ret);
                            break;
                        }
                    }

            // Key 47 voids one item, always a quantity of 1, by its 1-based index from the input
            // box; index 2 is sent as 1.
            case 47:
                {
                    int itemIndex;
                    ulong ulQuantity = 1;
                    uint ret;
                    ST_TICKET stTicket = new ST_TICKET();

                    if (m_txtInputData.Text == "")
                    {
                        MessageBox.Show("Urün Index girin...");
                        break;
                    }

                    // Convert.ToInt32 throws on non-numeric input. 0 is rejected because the index
                    // starts at 1.
                    itemIndex = Convert.ToInt32(m_txtInputData.Text);
                    if (itemIndex == 0)
                    {
                        MessageBox.Show("Index degeri 1 den baslamalı...");
                        break;
                    }

                    if (m_rbBatchMode.Checked)
                    {
                        byte[] data = new byte[1024];
                        int dataLen = 0;

                        dataLen = GMPSmartDLL.prepare_VoidItem(data, data.Length, (UInt16)(itemIndex - 1), 1, 0);
                        AddIntoCommandBatch("prepare_VoidItem", 16747145, data, dataLen);
                    }

                    else
                    {
                        ret = Json_GMPSmartDLL.FP3_VoidItem(CurrentInterface, GetTransactionHandle(CurrentInterface), (UInt16)(itemIndex - 1), ulQuantity, 0, ref stTicket, 10000);
                        if (ret != TFltResult.RESULT_OK)
                        {
                            HandleErrorCode(ret);
                            break;
                        }
                        DisplayTransaction(stTicket, false);
                        // The input box is cleared only after a successful void, so after an error
                        // the same index stays in place.
                        m_txtInputData.Text = "";
                    }

                    break;
                }


                case 48: 
                        // Key 48 starts a new refund ticket.
                        StartTicket(TTicketType.TRefund);
                    break;


                // Keys 49 to 55 each call clearGroupBox, open tabPage5 and then show one group
                // box.
                case 49:
                        clearGroupBox();
                        tabControl1.SelectedTab = tabPage5;
                        groupBox15.Visible = true;
                        break;

                case 51:
                        {
                            clearGroupBox();
                            tabControl1.SelectedTab = tabPage5;
                            groupBox11.Visible = true;

                            m_cmbSectionType.Items.Clear();
                            // The section combo is refilled from the first
                            // numberOfTotalDepartments entries of stDepartments. The first section
                            // is selected only if one exists, while the ticket and movie type
                            // combos are set to their first entry without a check.
                            for (int i = 0; i < numberOfTotalDepartments; i++)
                            {
                                m_cmbSectionType.Items.Add(stDepartments[i].szDeptName);
                            }

                            m_cmbTicketType.SelectedIndex = 0;
                            m_cmbMovieType.SelectedIndex = 0;

                            if (m_cmbSectionType.Items.Count > 0)
                            {
                                m_cmbSectionType.SelectedIndex = 0;
                            }

                            break;
                        }


                    // Keys 52 to 55 share groupBox12 and differ only in m_type, which is set to 0,
                    // 1, 2 or 3.
                    case 52:
                        clearGroupBox();
                        tabControl1.SelectedTab = tabPage5;
                        m_type = 0;
                        groupBox12.Visible = true;
                        break;
                    case 53:
                        clearGroupBox();
                        tabControl1.SelectedTab = tabPage5;
                        m_type = 1;
                        groupBox12.Visible = true;
                        break;
                    case 54:
                        clearGroupBox();
                        tabControl1.SelectedTab = tabPage5;
                        groupBox12.Visible = true;
                        m_type = 2;
                        break;
                    case 55:
                        clearGroupBox();
                        tabControl1.SelectedTab = tabPage5;
                        groupBox12.Visible = true;
                        m_type = 3;
                        break;
                case 59:
                    // After the whole transaction is voided, the unique id stored for the current
                    // interface is cleared.
                    OnBnClickedButtonVoidAll();
                    ClearTransactionUniqueId(CurrentInterface);
                    break;
            }  
                    
        }


        /// <summary>
        /// Records a payment unique id with the current local time in the UniqueIdData table of the
        /// SQLite database. Any error is shown in a message box and not rethrown, so the caller
        /// continues without a stored record.
        /// </summary>
        private void SaveUniqueId(string BankPaymentUniqueId)
        {
            try
            {
                // CreateDbFile runs on every call, and the command below uses m_dbConnection,
                // which the finally block closes and nulls each time.
                CreateDbFile();

                // Values are bound as parameters instead of being placed in the SQL text.
                // RecordTime is DateTime.Now formatted by the current culture.
                string sql = "insert into [UniqueIdData] (UniqueID, RecordTime) values (@uniqueId, @recordTime)";
                SQLiteCommand command = new SQLiteCommand(sql, m_dbConnection);
                command.Parameters.AddWithValue("@uniqueId", BankPaymentUniqueId);
                command.Parameters.AddWithValue("@recordTime", DateTime.Now.ToString());
                command.ExecuteNonQuery();
            }

            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, "Database insert hatası : " + ex.Message);
            }

            finally
            {
                // Because the connection field is closed and nulled after each insert, every later
                // use relies on CreateDbFile to supply a connection again.
                if (m_dbConnection != null)
                {
                    m_dbConnection.Close();
                    m_dbConnection = null;
                    System.GC.Collect();

                }
            }
        }

        /// <summary>
        /// Gets an id from the native library, stores it through SaveUniqueId and returns it. A
        /// failed store is only shown to the user, and the id is still returned.
        /// </summary>
        private string GenerateUniqueId()
        {
            // The native call fills this 17-byte buffer, and GetStringFromBytes turns it into the
            // string placed in the payment request.
            byte[] buffer = new byte[17];

            GMPSmartDLL.GenerateUniqueID(buffer);
            string szUniqueId = GMP_Tools.GetStringFromBytes(buffer);

            SaveUniqueId(szUniqueId);
            return szUniqueId;
        }


        /// <summary>
        /// Turns a payment type constant into its constant name for display. 0 gives "NULL", and
        /// any value without a case gives "PAYMENT_UNDEFINED".
        /// </summary>
        public string GetPaymentTypeName(ulong typeOfPayment)
        {
            switch (typeOfPayment)
            {
                case 0:
                    return "NULL";

                case TFltResult.PAYMENT_ALL:
                    return "PAYMENT_ALL";

                case TFltResult.PAYMENT_CASH_TL:
                    return "PAYMENT_CASH_TL";

                case TFltResult.PAYMENT_CASH_CURRENCY:
                    return "PAYMENT_CASH_CURRENCY";

                case TFltResult.PAYMENT_BANKA_KART:
                    return "PAYMENT_BANKA_KART";

                case TFltResult.PAYMENT_YEMEKCEKI:
                    return "PAYMENT_YEMEKCEKI";

                case TFltResult.PAYMENT_MOBILE:
                    return "PAYMENT_MOBILE";

                case TFltResult.PAYMENT_HEDIYE_CEKI:
                    return "PAYMENT_HEDIYE_CEKI";

                case TFltResult.PAYMENT_IKRAM:
                    return "PAYMENT_IKRAM";

                case TFltResult.PAYMENT_KAPORA:
                    return "PAYMENT_KAPORA";

                case TFltResult.PAYMENT_PUAN:
                    return "PAYMENT_PUAN";

                case TFltResult.PAYMENT_TR_KAREKOD_KART:
                    return "PAYMENT_TR_KAREKOD_KART";

                case TFltResult.PAYMENT_TR_KAREKOD_FAST:
                    return "PAYMENT_TR_KAREKOD_FAST";

                case TFltResult.PAYMENT_TR_KAREKOD_MOBIL:
                    return "PAYMENT_TR_KAREKOD_MOBIL";

                case TFltResult.PAYMENT_TR_KAREKOD_DIGER:
                    return "PAYMENT_TR_KAREKOD_DIGER";

                case TFltResult.PAYMENT_ODEMESIZ:
                    return "PAYMENT_ODEMESIZ";

                case TFltResult.PAYMENT_GIDER_PUSULASI:
                    return "PAYMENT_GIDER_PUSULASI";

                case TFltResult.PAYMENT_BANKA_TRANSFERI:
                    return "PAYMENT_BANKA_TRANSFERI";

                case TFltResult.PAYMENT_CEK:
                    return "PAYMENT_CEK";

                case TFltResult.PAYMENT_ACIK_HESAP:
                    return "PAYMENT_ACIK_HESAP";

                case TFltResult.PAYMENT_DIGER:
                    return "PAYMENT_DIGER";

                case TFltResult.PAYMENT_HARICI_BANKA:
                    return "PAYMENT_HARICI_BANKA";

                case TFltResult.PAYMENT_SANAL_POS:
                    return "PAYMENT_SANAL_POS";

                case TFltResult.PAYMENT_EPARA_HIZLI_PARA:
                    return "PAYMENT_EPARA_HIZLI_PARA";


                case TFltResult.PAYMENT_ULASIM_KARTI:
                    return "PAYMENT_ULASIM_KARTI";

                case TFltResult.PAYMENT_COMBINED:
                    return "PAYMENT_COMBINED";

                default:
                    return "PAYMENT_UNDEFINED";
            }
        }

        /// <summary>
        /// Turns a payment subtype number into the name of its EPaymentSubtypes member. Any number
        /// without a case, including one outside the enum, gives "PAYMENT_SUBTYPE_UNDEFINED".
        /// </summary>
        public string GetPaymentSubtypeName(int subtypeOfPayment)
        {
            switch ((EPaymentSubtypes)subtypeOfPayment)
            {
                case EPaymentSubtypes.PAYMENT_SUBTYPE_PROCESS_ON_POS:
                    return "PAYMENT_SUBTYPE_PROCESS_ON_POS";

                case EPaymentSubtypes.PAYMENT_SUBTYPE_SALE:
                    return "PAYMENT_SUBTYPE_SALE";

                case EPaymentSubtypes.PAYMENT_SUBTYPE_INSTALMENT_SALE:
                    return "PAYMENT_SUBTYPE_INSTALMENT_SALE";

                case EPaymentSubtypes.PAYMENT_SUBTYPE_LOYALTY_PUAN:
                    return "PAYMENT_SUBTYPE_LOYALTY_PUAN";

                case EPaymentSubtypes.PAYMENT_SUBTYPE_ADVANCE_REFUND:
                    return "PAYMENT_SUBTYPE_ADVANCE_REFUND";

                case EPaymentSubtypes.PAYMENT_SUBTYPE_INSTALLMENT_REFUND:
                    return "PAYMENT_SUBTYPE_INSTALLMENT_REFUND";

                case EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND:
                    return "PAYMENT_SUBTYPE_REFERENCED_REFUND";

                case EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND_WITH_CARD:
                    return "PAYMENT_SUBTYPE_REFERENCED_REFUND_WITH_CARD";

                case EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND_WITHOUT_CARD:
                    return "PAYMENT_SUBTYPE_REFERENCED_REFUND_WITHOUT_CARD";

                default:
                    return "PAYMENT_SUBTYPE_UNDEFINED";
            }
        }

        /// <summary>
        /// Sends only element 0 of stPaymentRequest to the device, or queues it in batch mode, then
        /// shows bank messages and a summary in textBox1. When the receipt is fully paid, it prints
        /// the closing sections and closes the receipt. Returns the last device result, or 0 in
        /// batch mode.
        /// </summary>
        private uint GetPayment(ST_PAYMENT_REQUEST[] stPaymentRequest, int numberOfPayments)
        {
            uint ret;
            ST_TICKET stTicket = new ST_TICKET();
            string BoxString = "";

            if (m_rbBatchMode.Checked)
            {
                byte[] data = new byte[1024];
                int dataLen = 0;

                // In batch mode the request is serialized and queued, and the method returns 0 at
                // once, before any display, error handling or currency reset.
                dataLen = Json_GMPSmartDLL.prepare_Payment(data, data.Length, ref stPaymentRequest[0]);
                AddIntoCommandBatch("prepare_Payment", 16747145, data, dataLen);
                return 0;
            }

            // The bank message list is emptied before each direct payment, so it shows only this
            // call's entries.
            m_lstBankErrorMessage.Items.Clear();
            ret = Json_GMPSmartDLL.FP3_Payment(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stPaymentRequest[0], ref stTicket, 90000);


            // Every non-null payment entry with a bank name adds five lines: the bank name, the
            // sub-payment info, the banking error, the application error and a separator.
            for (int i = 0; i < stTicket.stPayment.Length; i++)
            {
                if (stTicket.stPayment[i] != null && stTicket.stPayment[i].stBankPayment.bankName != "")
                {

                    m_lstBankErrorMessage.Items.Add(stTicket.stPayment[i].stBankPayment.bankName);
                    m_lstBankErrorMessage.Items.Add(stTicket.stPayment[i].stBankPayment.stBankSubPaymentInfo);
                    m_lstBankErrorMessage.Items.Add("Banking Error : " + stTicket.stPayment[i].stBankPayment.stPaymentErrMessage.ErrorCode + " " + stTicket.stPayment[i].stBankPayment.stPaymentErrMessage.ErrorMsg);
                    m_lstBankErrorMessage.Items.Add("Application Error : " + stTicket.stPayment[i].stBankPayment.stPaymentErrMessage.AppErrorCode + " " + stTicket.stPayment[i].stBankPayment.stPaymentErrMessage.AppErrorMsg);
                    m_lstBankErrorMessage.Items.Add("----------------------------------------------");
                }
            }

            // invoiceAmount is the receipt total plus KatkiPayiAmount, for example 1000 + 50 =
            // 1050. A nonzero cash advance or invoice amount replaces it below.
            uint invoiceAmount = stTicket.TotalReceiptAmount + stTicket.KatkiPayiAmount;

            switch (ret)
            {
                case TFltResult.RESULT_OK:

                    if (stPaymentRequest[0].numberOfinstallments != 0)
                    {
                        BoxString += string.Format("TAKSIT SAYISI : {0}", stPaymentRequest[0].numberOfinstallments);
                    }


                    // The total to show is chosen in this order: cash advance, then invoice
                    // amount, then the first payment's amount for a ticket whose type equals the
                    // referenced-refund subtype value, and otherwise the receipt total.
                    if (stTicket.KasaAvansAmount != 0)
                    {
                        BoxString += string.Format("KASA AVANS TOTAL: {0}", formatAmount(stTicket.KasaAvansAmount, ECurrency.CURRENCY_TL));
                        invoiceAmount = stTicket.KasaAvansAmount;
                    }

                    else if (stTicket.invoiceAmount != 0)
                    {
                        BoxString += string.Format("INVOICE TOTAL : {0}", formatAmount(stTicket.invoiceAmount, ECurrency.CURRENCY_TL));
                        invoiceAmount = stTicket.invoiceAmount;
                    }

                    else if (stTicket.ticketType == (byte)EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND)
                    {
                        BoxString += string.Format("TOTAL : {0}", formatAmount(stTicket.stPayment[0].payAmount, ECurrency.CURRENCY_TL));
                    }

                    else
                    {
                        BoxString += string.Format("TOTAL : {0}", formatAmount(stTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                    }


                    if (stTicket.CashBackAmount != 0)
                    {
                        BoxString += string.Format(Environment.NewLine + "CASHBACK : {0}", formatAmount(stTicket.CashBackAmount, ECurrency.CURRENCY_TL));
                    }

                    else
                    {


                        if (stTicket.ticketType == (byte)EPaymentSubtypes.PAYMENT_SUBTYPE_REFERENCED_REFUND)
                        {
                            BoxString += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(stTicket.KasaPaymentAmount, ECurrency.CURRENCY_TL));
                        }
                        else
                        {
                            // With invoiceAmount 1050, KasaPaymentAmount 0 and 500 paid, REMAIN
                            // shows 550.
                            BoxString += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(((stTicket.KasaPaymentAmount != 0) ? (stTicket.KasaPaymentAmount - stTicket.stPayment[0].payAmount) : (invoiceAmount - stTicket.TotalReceiptPayment)), ECurrency.CURRENCY_TL));
                        }

                    }
                    

                    // For card and mobile payments, the bank name, approval code and card number
                    // come from the last payment entry, at index totalNumberOfPayments - 1.
                    if (stPaymentRequest[0].typeOfPayment == TFltResult.PAYMENT_BANKA_KART || stPaymentRequest[0].typeOfPayment == TFltResult.PAYMENT_MOBILE)
                    {

                        BoxString += string.Format(Environment.NewLine + "{0}", stTicket.stPayment[(stTicket.totalNumberOfPayments - 1)].stBankPayment.bankName);
                        BoxString += string.Format(Environment.NewLine + "ONAY KODU : {0}", stTicket.stPayment[(stTicket.totalNumberOfPayments - 1)].stBankPayment.authorizeCode);
                        BoxString += string.Format(Environment.NewLine + "{0}", stTicket.stPayment[(stTicket.totalNumberOfPayments - 1)].stBankPayment.stCard.pan);
                    }

                    // The receipt is closed only when the paid total reaches invoiceAmount. In the
                    // example above, paying 1050 closes it, while paying 500 leaves it open for
                    // further payments.
                    if (stTicket.TotalReceiptPayment >= invoiceAmount)
                    {
                        ret = GMPSmartDLL.FP3_PrintTotalsAndPayments(GMPForm.CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                        // A failed print step breaks out of the switch and skips
                        // DisplayTransaction; ret then carries that step's code to
                        // HandleErrorCode.
                        if (ret != ((uint)TFltResult.RESULT_OK) && ret != ((uint)TFltResult.TRX_PRINT_WAS_ALREADY_PRINTED))
                        {
                            break;
                        }

                        ret = GMPSmartDLL.FP3_PrintBeforeMF(GMPForm.CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                        if (ret != ((uint)TFltResult.RESULT_OK) && ret != ((uint)TFltResult.TRX_PRINT_WAS_ALREADY_PRINTED))
                        {
                            break;
                        }

                        ST_USER_MESSAGE[] userMessage = new ST_USER_MESSAGE[1];
                        for (int i = 0; i < userMessage.Length; i++)
                        {
                            userMessage[i] = new ST_USER_MESSAGE();
                        }

                        // One user message holding the localized thank-you text is printed before
                        // the fiscal footer; len is its character count cast to byte.
                        userMessage[0].flag = 0x2010;
                        userMessage[0].message = Localization.ThankYou;
                        userMessage[0].len = (byte)Localization.ThankYou.Length;

                        // This result is replaced by the FP3_PrintMF result on the next line, so
                        // the outcome of the message does not decide whether the close goes on.
                        ret = Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface, GetTransactionHandle(CurrentInterface), ref userMessage, (ushort)userMessage.Length, ref stTicket, 10000);


                        ret = GMPSmartDLL.FP3_PrintMF(GMPForm.CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);

                        if (ret != ((uint)TFltResult.RESULT_OK) && ret != ((uint)TFltResult.TRX_PRINT_WAS_ALREADY_PRINTED))
                        {
                            break;
                        }

                        // As with key 31, the unique id is cleared before FP3_Close, and the
                        // handles are deleted only when the close succeeds.
                        ClearTransactionUniqueId(CurrentInterface);
                        ulong ulTransactionNo = GetTransactionHandle(CurrentInterface);
                        ret = GMPSmartDLL.FP3_Close(GMPForm.CurrentInterface, ulTransactionNo, 10000);
                        if (ret == TFltResult.RESULT_OK)
                        {
                            DeleteTrxHandles(CurrentInterface, ulTransactionNo);
                        }

                    }


                    DisplayTransaction(stTicket, false);

                    break;

                // A payment refused by the operator only refreshes the display before
                // HandleErrorCode runs.
                case TFltResult.TRX_PAYMENT_REFUSED_BY_OPERATOR:
                    DisplayTransaction(stTicket, false);
                    break;


                // When the payment was not performed, the display is refreshed. For card or mobile
                // payments with at least one payment entry, the bank and application error texts
                // of the last entry are added to the summary.
                case TFltResult.TRX_PAYMENT_NOT_PERFORMED: DisplayTransaction(stTicket, false);
                    if (stTicket.totalNumberOfPayments != 0 && stTicket.stPayment[0] != null)
                    {
                        if (stPaymentRequest[0].typeOfPayment == TFltResult.PAYMENT_BANKA_KART || stPaymentRequest[0].typeOfPayment == TFltResult.PAYMENT_MOBILE)
                        {
                            BoxString += string.Format(Environment.NewLine + "{0}({1})", stTicket.stPayment[(stTicket.totalNumberOfPayments - 1)].stBankPayment.stPaymentErrMessage.ErrorMsg, stTicket.stPayment[(stTicket.totalNumberOfPayments - 1)].stBankPayment.stPaymentErrMessage.ErrorCode);
                            BoxString += string.Format(Environment.NewLine + "{0}({1})", stTicket.stPayment[(stTicket.totalNumberOfPayments - 1)].stBankPayment.stPaymentErrMessage.AppErrorMsg, stTicket.stPayment[(stTicket.totalNumberOfPayments - 1)].stBankPayment.stPaymentErrMessage.AppErrorCode);
                        }

                    }
                    break;
            }

            // Any result other than the three handled above leaves BoxString empty, so textBox1
            // keeps its previous text.
            if (BoxString.Length != 0)
            {
                textBox1.Text = BoxString;
            }


            HandleErrorCode(ret);
            // The currency selection is reset to the first entry after each direct payment.
            m_comboBoxCurrency.SelectedIndex = 0;

            return ret;
        }
    }   
}
