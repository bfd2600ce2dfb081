/*
 * Drives the fiscal device from form actions through the GMPSmartDLL and Json_GMPSmartDLL
 * wrappers. When batch mode is checked, an action fills a command buffer and queues it with
 * AddIntoCommandBatch. Otherwise it works on the transaction handle kept per CurrentInterface,
 * opening one with FP3_Start and FP3_OptionFlags if none exists, and calls the device directly.
 * Sale, e-irsaliye and invoice flows share that handle, the currency combo box and the input text
 * box, which the payment helpers read and then clear. Batch helpers read the result column of the
 * batch list to drop finished rows and report the first failure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using GmpSampleSim.Models;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using MessageBox = System.Windows.Forms.MessageBox;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        /// <summary>
        /// Gathers the e-irsaliye fields from the text boxes and sends them with an e-irsaliye
        /// ticket header, either as two queued batch commands or as two live calls on the current
        /// transaction.
        /// </summary>
        private void buttonEIrsaliyeSend_Click(object sender, EventArgs e)
        {
            uint Result = 0;
            var stTicket = new ST_TICKET();
            ulong OpFlags = 0;
            var bilgi = new ST_E_IRSALIYE_BILGI();

            bilgi.IrsaliyeNo = textBoxEIrsaliyeNo.Text;
            bilgi.ETTN = textBoxEIrsaliyeETTN.Text;
            bilgi.CustomerTCKN_VKN = textBoxEIrsaliyeCustomerTCKN.Text;
            bilgi.CustomerName = textBoxEIrsaliyeCustomerName.Text;
            bilgi.CustomerAdress = textBoxEIrsaliyeCustomerAddress.Text;
            bilgi.DriverTCKN_VKN = textBoxEIrsaliyeDriverTCKN.Text;
            bilgi.DriverName = textBoxEIrsaliyeDriverName.Text;
            bilgi.VehiclePlate = textBoxEIrsaliyeVehiclePlate.Text;

            try
            {
                // The picked day is joined with the hour and minute combo boxes, and the seconds
                // are fixed at zero. If either combo text is not an integer, int.Parse throws and
                // the catch block ends the handler before anything is sent.
                var selectedDate = dateTimePickerEIrsaliye.Value;
                DateTime dt = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day,
                    int.Parse(comboBoxEIrsaliyeHour.Text), int.Parse(comboBoxEIrsaliyeMinutes.Text), 0);
                DateTime dt1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

                // DateTime subtraction ignores Kind, so the local wall-clock time is counted as if
                // it were UTC. For example, 00:01 on the epoch day gives 60 seconds, which is then
                // truncated to UInt32.
                var totalSeconds = dt - dt1970;
                bilgi.TransferDate = (UInt32)totalSeconds.TotalSeconds;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Girdiğiniz değerleri kontrol ediniz lütfen!" + ex.Message, "HATA", MessageBoxButtons.OK);
                return;
            }


            // Batch mode only builds the buffers and queues them, in the same order as the live
            // calls below (info first, then header). Nothing is sent to the device here.
            if (m_rbBatchMode.Checked == true)
            {
                byte[] rspData = new byte[1024];
                int outputLen = 0;

                outputLen = Json_GMPSmartDLL.prepare_SendEIrsaliyeInfo(rspData, rspData.Length, ref bilgi);
                AddIntoCommandBatch("prepare_SendEIrsaliye", 16747145, rspData, outputLen);


                // The 1024-byte buffer is reused for the header. Clearing it stops stale bytes
                // from the info command from following the shorter output.
                Array.Clear(rspData, 0, rspData.Length);
                outputLen = 0;
                outputLen = GMPSmartDLL.prepare_TicketHeader(rspData, rspData.Length, TTicketType.T_E_IrsaliyeBilgi);
                AddIntoCommandBatch("prepare_TicketHeader", 16747145, rspData, outputLen);

                tabControl1.SelectedTab = tabPage6;
                return;
            }


            // A zero handle means no transaction is open on this interface. Start registers the
            // new handle with AddTrxHandles so that later GetTransactionHandle calls return it,
            // and then sets the option flags on that handle.
            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                ulong lHandle = 0;

                Result = GMPSmartDLL.FP3_Start(CurrentInterface, ref lHandle, isBackground,
                    GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10000);
                AddTrxHandles(CurrentInterface, lHandle, isBackground);
                if (Result != 0)
                {
                    HandleErrorCode(Result);
                }

                Result = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface),
                    ref OpFlags, 7, 0, 10000);
                if ((Result != 0))
                {
                    HandleErrorCode(Result);
                }
            }

            Result = Json_GMPSmartDLL.FP3_SendEIrsaliyeInfo(
                CurrentInterface, GetTransactionHandle(CurrentInterface), ref bilgi, ref stTicket, 10000);

            if ((Result != 0))
            {
                HandleErrorCode(Result);
                return;
            }

            Result = GMPSmartDLL.FP3_TicketHeader(
                CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.T_E_IrsaliyeBilgi, 10000);

            // A header result of 2078 is treated like success: the flow goes on to display the
            // ticket instead of stopping.
            if ((Result != 0) && (Result != 2078))
            {
                HandleErrorCode(Result);
                return;
            }


            HandleErrorCode(Result);
            DisplayTransaction(stTicket, false);
        }
        
        /// <summary>
        /// Shows a message-box dialog on the device with the fixed text "Message Box". The input
        /// data is encoded as ASCII, while the message goes through GMP_Tools.GetBytesFromString.
        /// The value returned in ret is not read.
        /// </summary>
        private void userMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uint ret = 0;
            var defaultInputData = "Message Box";
            byte[] InputData = new byte[defaultInputData.Length];

            InputData = System.Text.Encoding.ASCII.GetBytes(defaultInputData);
            var defaultMsg = "Message Box";
            byte[] overrideMessage = new byte[defaultMsg.Length];

            overrideMessage = GMP_Tools.GetBytesFromString(defaultMsg);

            GMPSmartDLL.FP3_GetDialogInput_MsgBox(CurrentInterface, ref ret, 1048575, InputData, overrideMessage, 1, 3, 30000);
        }

        private void set24PCIResetTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var reset24HForm = new PCI24HReset { hInt = CurrentInterface };
            reset24HForm.ShowDialog();
        }

        private void transactionRestrictionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var restrictionsForm = new TransactionRestrictionForm();
            restrictionsForm.ShowDialog();
        }

        /// <summary>
        /// Toggles the form width between 796 and 1292 at a fixed height of 790. The arrow text on
        /// the button records which state the form is in.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            if(button3.Text == "->")
            {
                button3.Text = "<-";
                this.Size = new Size(1292, 790);
            }
            else
            {
                button3.Text = "->";
                this.Size = new Size(796, 790);
            }
        }
        
        /// <summary>
        /// Sells one item against a department. deptIndex is one-based, and inFlag 2 selects a
        /// measured quantity with three decimals. In batch mode the item is queued; otherwise the
        /// sale is retried in a new ticket while the device returns 2077. A 2067 result offers to
        /// void the receipt and replay stItemList as an invoice.
        /// </summary>
        private void DepartmentSale(int deptIndex, string inBarcode, string inName, double inQuantity, double inTotal, byte inFlag)
        {
            uint Result;
            ushort currency = CurrencyCodes.TRY; // ISO4217: Türk Lirası – 949

            var flagTaxFreeActive = false;
            var flagTaxFreeActiveV2 = false;

            byte unitType = 0;
            byte countPrecition = 0;

            // For inFlag 2, the count is sent in thousandths. For example, a quantity of 1.25
            // becomes a count of 1250 with countPrecition 3. Any other flag keeps unitType 0 and
            // sends a whole count.
            if (inFlag == 2)
            {
                unitType = 2;
                countPrecition = 3;
            }

            var stTicket = new ST_TICKET();
            var stItem = new ST_ITEM();

            if (m_comboBoxCurrency.Text != "")
            {
                // Expects the combo text to start with a three-digit numeric currency code. A text
                // beginning "949" gives 949, and a non-numeric start makes Convert.ToUInt16 throw.
                currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
            }

            if (m_txtInputData.Text.Contains("X"))
            {
                var quantityStr = m_txtInputData.Text.Substring(0, m_txtInputData.Text.IndexOf('X'));
                var quantity = Convert.ToUInt32(quantityStr);
            }

            stItem.type = m_txtPluBarcode.Text == "" ? (byte)1 : (byte)2;
            stItem.subType = 0;
            // The department index is stored zero-based, so department 1 is sent as index 0.
            stItem.deptIndex = (byte)(deptIndex - 1);
            // The total is sent in hundredths. For example, 12.50 becomes 1250, and
            // Convert.ToUInt32 rounds any remaining fraction.
            stItem.amount = Convert.ToUInt32(inTotal * 100);
            stItem.currency = currency;
            stItem.count = (unitType == 0) ? Convert.ToUInt32(inQuantity) : Convert.ToUInt32(inQuantity * 1000);
            stItem.unitType = unitType;
            stItem.pluPriceIndex = 0;
            stItem.countPrecition = countPrecition;
            stItem.name = inName;
            stItem.barcode = "";

            // A pending promotion is attached to this item only, and is then cleared from the
            // shared PromotionModel so it is not applied to the next sale.
            if (PromotionModel.Instance.Amount > 0)
            {
                stItem.promotion.amount = (int)PromotionModel.Instance.Amount;
                stItem.promotion.ticketMsg = PromotionModel.Instance.Message;
                stItem.promotion.type = (byte)PromotionModel.Instance.Type;
                PromotionModel.Instance.Clear();
            }

            // Each tax-free checkbox sets its own bit in the item flag and is unchecked straight
            // away. Both options therefore apply to a single sale only, while the local booleans
            // keep the choice for the exception-code check below.
            if (m_chcTaxFreeActive.Checked == true)
            {
                stItem.flag |= 0x00001000;
                flagTaxFreeActive = true;
            }
            m_chcTaxFreeActive.Checked = false;

            if (m_chcTaxFreeActive2.Checked == true)
            {
                stItem.flag |= 0x00008000;
                flagTaxFreeActiveV2 = true;
            }
            m_chcTaxFreeActive2.Checked = false;


            if (m_rbBatchMode.Checked == true)
            {
                byte[] rspData = new byte[1024];
                int outputLen = 0;

                outputLen = Json_GMPSmartDLL.prepare_ItemSale(rspData, rspData.Length, ref stItem);
                AddIntoCommandBatch("prepare_ItemSale", 16747145, rspData, outputLen);
            }
            else
            {
                while (true)
                {
                    // StartTicket is called on every pass of the loop. A non-zero result leaves
                    // the method without touching the input fields.
                    Result = StartTicket(TTicketType.TProcessSale);

                    if (Result != 0)
                    {
                        return;
                    }

                    if (flagTaxFreeActive || flagTaxFreeActiveV2)
                    {
                        // For a non-negative rate, rate/100 + rate%100 is zero only when the rate
                        // itself is zero; for example, 1800 gives 18 + 0 = 18. An exception code
                        // is asked for only for a zero-rate, tax-free item while receipt option
                        // flags are set.
                        if ((stTaxRates[stDepartments[deptIndex - 1].u8TaxIndex].taxRate / 100 + stTaxRates[stDepartments[deptIndex - 1].u8TaxIndex].taxRate % 100) == 0 &&
                             GetReceiptOptionFlags(CurrentInterface) != 0
                            ) 
                        {
                            var exceptionCodeForm = new GetInputForm("Exception Code", "", 2);
                            if (exceptionCodeForm.ShowDialog() == DialogResult.OK)
                            {
                                stItem.OnlineInvoiceItemExceptionCode = Convert.ToUInt16(exceptionCodeForm.textBox1.Text);
                            }
                        }
                    }

                    // Resets the first sale-info entry of the ticket before the call fills it.
                    stTicket.SaleInfo[0] = new ST_SALEINFO();

                    Result = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stItem, ref stTicket, 10000);

                    // 2067 is the result for which the code offers to convert the receipt to an
                    // invoice. Cancelling leaves Result at 2067, which is reported after the loop.
                    if (Result == 2067)
                    {
                        if ((GmpSampleSim.Properties.Settings.Default.DefaultCulture == "en-GB"
                                ? MessageBox.Show("Receipt limit has been exceeded. Convert to Invoice?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation)
                                : MessageBox.Show("Fiş limiti aşıldı. Faturalı işleme geçmek ister misiniz?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation)) == DialogResult.OK)
                        {
                            var stTempTicket = new ST_TICKET();
                            var stTempItem = new ST_ITEM();
                            var invoiceInfo = new ST_INVIOCE_INFO();

                            // The current ticket is read before the void so that its state can
                            // serve as the starting ticket for replaying the items.
                            Result = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10000);

                            if (Result != 0)
                            {
                                HandleErrorCode(Result);

                                stItemList.Clear();
                                return;
                            }

                            stTempTicket = stTicket;
                            OnBnClickedButtonVoidAll();

                            // The void and the cleared unique id make the following FP3_Start open
                            // a fresh transaction instead of reusing the voided one.
                            ClearTransactionUniqueId(CurrentInterface);

                            ulong OpFlags = 0;

                            invoiceInfo.source = 0;
                            invoiceInfo.amount = m_txtInvoiceAmount.Text == "" ? 0 : Convert.ToUInt64(m_txtInvoiceAmount.Text);
                            invoiceInfo.currency = CurrencyCodes.TRY;

                            if (m_comboBoxCurrency.Text != "")
                            {
                                invoiceInfo.currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
                            }

                            // The invoice number, TCKN and VKN are packed into fixed-size byte
                            // arrays (25, 12 and 12 bytes) by ConvertAscToBcdArray. The number and
                            // TCKN are fixed sample digits; only the VKN comes from the form.
                            invoiceInfo.no = new byte[25];
                            ConvertAscToBcdArray("123123123", ref invoiceInfo.no, invoiceInfo.no.Length);

                            invoiceInfo.tck_no = new byte[12];
                            ConvertAscToBcdArray("987987897", ref invoiceInfo.tck_no, invoiceInfo.tck_no.Length);

                            invoiceInfo.vk_no = new byte[12];
                            ConvertAscToBcdArray(m_txtVKN.Text, ref invoiceInfo.vk_no, invoiceInfo.vk_no.Length);
                            invoiceInfo.date = new byte[3];
                            // Builds a DDMMYY string; for example, day 5, month 3 and a year
                            // ending in 24 give "050324". ConvertStringToHexArray then writes it
                            // into the three date bytes, and Array.Reverse flips their order.
                            var date = m_dateInvoiceDate.Value.Day.ToString().PadLeft(2, '0') + m_dateInvoiceDate.Value.Month.ToString().PadLeft(2, '0') + m_dateInvoiceDate.Value.Year.ToString().Substring(2, 2).PadLeft(2, '0');
                            ConvertStringToHexArray(date, ref invoiceInfo.date, 3);
                            Array.Reverse(invoiceInfo.date);

                            if (m_chcIrsaliye.Checked)
                            {
                                invoiceInfo.flag |= 1;
                            }

                            if (GetTransactionHandle(CurrentInterface) == 0) //lHandle
                            {
                                ulong lHandle = 0;

                                Result = GMPSmartDLL.FP3_Start(CurrentInterface, ref lHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10000);
                                AddTrxHandles(CurrentInterface, lHandle, isBackground);
                                if (Result != 0)
                                {
                                    HandleErrorCode(Result);
                                }

                                Result = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref OpFlags, 7, 0UL, 10000);
                                if ((Result != 0))
                                {
                                    HandleErrorCode(Result);
                                }
                            }

                            Result = Json_GMPSmartDLL.FP3_SetInvoice(CurrentInterface, GetTransactionHandle(CurrentInterface), ref invoiceInfo, ref stTicket, 10000);

                            if (Result != 0)
                            {
                                HandleErrorCode(Result);
                                return;
                            }

                            // As in the e-irsaliye flow, a header result of 2078 is accepted along
                            // with 0.
                            Result = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TInvoice, 10000);

                            if ((Result != 0) && (Result != 2078))
                            {
                                HandleErrorCode(Result);
                                return;
                            }

                            // Replays every item collected in stItemList into the invoice. The
                            // first failure stops the replay and leaves the list uncleared.
                            for (int i = 0; i < stItemList.Count; i++)
                            {
                                ST_ITEM item = stItemList[i];

                                Result = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref item, ref stTempTicket, 10000);
                                if (Result != 0)
                                {
                                    HandleErrorCode(Result);
                                    return;
                                }
                            }

                            stItemList.Clear();

                            HandleErrorCode(Result);
                            DisplayTransaction(stTicket, false);
                        }
                    }
                    
                    // On 2077, the unique id is cleared and the current transaction is closed. The
                    // handle is dropped from the table only if the close succeeds, and then the
                    // loop starts a new ticket and sends the same item again. Any other result
                    // ends the loop.
                    if (Result == 2077)
                    {
                        ClearTransactionUniqueId(CurrentInterface);

                        ulong transactionHandle = GetTransactionHandle(CurrentInterface);

                        var raporResult = GMPSmartDLL.FP3_Close(CurrentInterface, transactionHandle, 10000);
                        if (raporResult == 0)
                        {
                            DeleteTrxHandles(CurrentInterface, transactionHandle);
                        }
                    }
                    else break;
                }

                if (Result != 0)
                {
                    HandleErrorCode(Result);
                    return;
                }

                DisplayTransaction(stTicket, false);
                HandleErrorCode(Result);
            }

            // These input fields are cleared both after a queued batch item and after a successful
            // live sale.
            textBox1.Text = "";
            m_txtInputData.Text = "";
            m_comboBoxCurrency.SelectedIndex = 0;

        }

        /// <summary>
        /// Builds one cash payment request, with the amount in hundredths and the currency taken
        /// from the combo box. The default type 1 is collected with GetPayment; any other type
        /// sends the same request to ReversePayment.
        /// </summary>
        private uint DoCashPayment(double inAmount, ulong EPaymentType = 1UL)
        {
            var paymentType = new EPaymentTypes();

            uint u32Amount = Convert.ToUInt32(inAmount * 100);
            // The currency is parsed from the combo text after the empty selection is handled.
            ushort currency = 0;
            ST_PAYMENT_REQUEST[] paymentRequest = new ST_PAYMENT_REQUEST[1];

            // With no selection, the first currency entry is selected, so the Text read below is
            // not empty whenever the list has items.
            if (m_comboBoxCurrency.SelectedIndex == -1)
            {
                m_comboBoxCurrency.SelectedIndex = 0;
            }

            if (m_comboBoxCurrency.Text != "")
            {
                currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
            }

            // An empty combo text or a parsed code of 0 falls back to the Turkish lira code.
            if (currency == 0)
            {
                currency = CurrencyCodes.TRY;
            }

            // Text typed in the input box overrides inAmount and is consumed. getAmount provides
            // the value used as payAmount.
            if (m_txtInputData.Text.Length > 0)
            {
                u32Amount = (uint)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }

            for (int i = 0; i < paymentRequest.Length; i++)
            {
                paymentRequest[i] = new ST_PAYMENT_REQUEST();
            }

            paymentRequest[0].typeOfPayment = EPaymentType;
            paymentRequest[0].subtypeOfPayment = 0;

            paymentRequest[0].payAmount = u32Amount;
            paymentRequest[0].payAmountCurrencyCode = currency;
            if (EPaymentType != 1UL)
                return ReversePayment(paymentRequest[0]);
            return GetPayment(paymentRequest, 1);
        }


        /// <summary>
        /// Same flow as the cash payment, except that 8192 is the default type sent to GetPayment.
        /// Any other type is routed to ReversePayment.
        /// </summary>
        private uint DoOpenAccountPayment(double inAmount, ulong EPaymentType = 8192UL)
        {
            uint u32Amount = Convert.ToUInt32(inAmount * 100);
            ushort currency = 0;
            ST_PAYMENT_REQUEST[] paymentRequest = new ST_PAYMENT_REQUEST[1];

            if (m_comboBoxCurrency.SelectedIndex == -1)
            {
                m_comboBoxCurrency.SelectedIndex = 0;
            }

            if (m_comboBoxCurrency.Text != "")
            {
                currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
            }

            if (currency == 0)
            {
                currency = CurrencyCodes.TRY;
            }

            if (m_txtInputData.Text.Length > 0)
            {
                u32Amount = (uint)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }

            for (int i = 0; i < paymentRequest.Length; i++)
            {
                paymentRequest[i] = new ST_PAYMENT_REQUEST();
            }

            paymentRequest[0].typeOfPayment = (uint)EPaymentType;
            paymentRequest[0].subtypeOfPayment = 0;

            paymentRequest[0].payAmount = u32Amount;
            paymentRequest[0].payAmountCurrencyCode = currency;
            if (EPaymentType != 8192UL)
                return ReversePayment(paymentRequest[0]);
            return GetPayment(paymentRequest, 1);
        }

        /// <summary>
        /// Builds a card payment request. It first checks that the device reports a payment
        /// application, then picks the bank id, takes the installment or refund data from
        /// bankrefund, and sets the transaction flag bits from the checkboxes. Type 4 is collected,
        /// and any other type is reversed.
        /// </summary>
        private uint DoCreditPayment(double inAmount, ushort inBankId, JToken bankrefund, ulong EPaymentType = 4UL)
        {
            byte numItems = 0;
            byte status = 0;

            // Holds up to 24 application entries, matching the maximum passed to
            // FP3_GetPaymentApplicationInfo.
            ST_PAYMENT_APPLICATION_INFO[] paymentApplicationInfo = new ST_PAYMENT_APPLICATION_INFO[24];

            uint amount = Convert.ToUInt32(inAmount * 100);

            if (m_comboBoxCurrency.SelectedIndex == -1 && m_comboBoxCurrency.Items.Count > 0)
            {
                m_comboBoxCurrency.SelectedIndex = 0;
            }

            ushort currency = m_comboBoxCurrency.Text != "" ? Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3)) : (ushort)0;
            uint Result = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref numItems, ref status, ref paymentApplicationInfo, 24);

            if (Result != 0)
            {
                HandleErrorCode(Result);
                return Result;
            }

            // A status of 0 means no payment application was found. The method returns 0 after
            // showing the message, so callers cannot tell this case from success by the return
            // value.
            if (status == 0)
            {
                MessageBox.Show("-->" + Localization.PaymentAppNotFound, Localization.Error, MessageBoxButtons.OK);
                return 0;
            }

            PaymentApplication pPaymentApplication = new PaymentApplication(status, paymentApplicationInfo);
            ST_PAYMENT_REQUEST[] paymentRequest = new ST_PAYMENT_REQUEST[1];

            for (int i = 0; i < paymentRequest.Length; i++)
            {
                paymentRequest[i] = new ST_PAYMENT_REQUEST();
            }

            if (currency == 0)
            {
                currency = CurrencyCodes.TRY;
            }

            if (m_txtInputData.Text.Length > 0)
            {
                amount = (uint)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }

            int numberOfInstallments = 0;
            int promAmount = 0;

            if (paymentRequest[0].subtypeOfPayment == 3)
                promAmount = (int)amount;

            paymentRequest[0].typeOfPayment = (uint)EPaymentType;
            paymentRequest[0].payAmount = amount;
            paymentRequest[0].payAmountBonus = (uint)promAmount;
            paymentRequest[0].payAmountCurrencyCode = currency;

            // A non-zero inBankId overrides the bank id of the application chosen by
            // PaymentApplication.
            if (pPaymentApplication.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null))
            {
                paymentRequest[0].bankBkmId = 0;
            }
            else if (inBankId != 0)
            {
                paymentRequest[0].bankBkmId = inBankId;
            }
            else
            {
                paymentRequest[0].bankBkmId = pPaymentApplication.pstPaymentApplicationInfoSelected.u16BKMId;
            }

            // For type 2097152, bankrefund must hold terminalId, TransactionType, batchNo and
            // stanNo; numberOfinstallments is needed only when TransactionType is 2. A missing key
            // or a null bankrefund makes the conversions fail.
            if (EPaymentType == 2097152UL)
            {
                paymentRequest[0].terminalId = System.Text.Encoding.Default.GetBytes((string)bankrefund["terminalId"]);
                paymentRequest[0].OrgTransData.TransactionType = Convert.ToByte(bankrefund["TransactionType"]);
                if (paymentRequest[0].OrgTransData.TransactionType == 2)
                {
                    paymentRequest[0].numberOfinstallments = Convert.ToUInt16(bankrefund["numberOfinstallments"]);
                }

                paymentRequest[0].batchNo = Convert.ToUInt32(bankrefund["batchNo"]);
                paymentRequest[0].stanNo = Convert.ToUInt32(bankrefund["stanNo"]);
            }
            else
            {
                // For other types, bankrefund is optional. A non-zero installment count marks the
                // original transaction type as 2, and without bankrefund the count stays 0.
                if (bankrefund != null)
                {
                    numberOfInstallments = Convert.ToUInt16(bankrefund["numberOfinstallments"]);
                    if (numberOfInstallments != 0)
                    {
                        paymentRequest[0].OrgTransData.TransactionType = 2;
                    }
                }

                paymentRequest[0].numberOfinstallments = (ushort)numberOfInstallments;
            }


            // The flag starts at zero and each checked option ORs in its own high bit, so the
            // options combine independently.
            paymentRequest[0].transactionFlag = 0;

            if (m_chcManualPanEntryNotAllowed.Checked)
            {
                paymentRequest[0].transactionFlag |= 0x80000000;
            }
            if (m_chcLoyaltyPointNotSupported.Checked)
            {
                paymentRequest[0].transactionFlag |= 0x20000000;
            }
            if (m_chcAllInputFromEcr.Checked)
            {
                paymentRequest[0].transactionFlag |= 0x08000000;
            }
            if (m_chcDoNotAskForMissingLoyaltyPoint.Checked)
            {
                paymentRequest[0].transactionFlag |= 0x04000000;
            }
            if (m_chcAuthorisationForInvoicePayment.Checked)
            {
                paymentRequest[0].transactionFlag |= 0x02000000;
            }
            if (m_chcSaleWithoutCampaign.Checked)
            {
                paymentRequest[0].transactionFlag |= 0x01000000;
            }

            // Sends a fixed sample text as raw data, with its byte length in rawDataLen.
            paymentRequest[0].rawData = System.Text.Encoding.Default.GetBytes("RawData from external application for the payment application");
            paymentRequest[0].rawDataLen = (ushort)paymentRequest[0].rawData.Length;

            if (EPaymentType != 4UL)
                return ReversePayment(paymentRequest[0]);
            return GetPayment(paymentRequest, 1);
        }

        /// <summary>
        /// Pays with a value-added-service application, found through FP3_GetVasApplicationInfo,
        /// which allows up to 8 entries in a 24-entry array. The request is always sent to
        /// GetPayment with the Turkish lira code and no installments. EPaymentType sets only the
        /// request type.
        /// </summary>
        private uint DoTicketPayment(double inAmount, ushort inBankId, ulong EPaymentType = 8UL)
        {
            byte numItems = 24;
            byte status = 0;
            uint amount = Convert.ToUInt32(inAmount * 100);

            var paymentApplicationInfo = new ST_PAYMENT_APPLICATION_INFO[24];

            for (int i = 0; i < paymentApplicationInfo.Length; i++)
            {
                paymentApplicationInfo[i] = new ST_PAYMENT_APPLICATION_INFO();
            }

            // numItems starts at 24 and is passed by ref, so the call can replace it with the
            // count it returns.
            var result = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(CurrentInterface, ref numItems, ref status, ref paymentApplicationInfo, 8);

            if (result != 0)
            {
                HandleErrorCode(result);
                return result;
            }

            if (status == 0)
            {
                MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                return 0;
            }

            PaymentApplication pPaymentApplication = new PaymentApplication(status, paymentApplicationInfo);

            if (m_comboBoxCurrency.SelectedIndex == -1)
            {
                m_comboBoxCurrency.SelectedIndex = 0;
            }

            var currency = (ushort)m_comboBoxCurrency.SelectedIndex;

            if (m_txtInputData.Text.Length > 0)
            {
                amount = (uint)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }

            var paymentRequest = new ST_PAYMENT_REQUEST[1];

            for (int i = 0; i < paymentRequest.Length; i++)
            {
                paymentRequest[i] = new ST_PAYMENT_REQUEST();
            }

            paymentRequest[0].typeOfPayment = (uint)EPaymentType;
            paymentRequest[0].subtypeOfPayment = 0;
            paymentRequest[0].payAmount = amount;
            paymentRequest[0].payAmountCurrencyCode = CurrencyCodes.TRY;

            if (pPaymentApplication.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null))
            {
                paymentRequest[0].bankBkmId = 0;
            }
            else if (inBankId != 0)
            {
                paymentRequest[0].bankBkmId = inBankId;
            }
            else
            {
                // Without an explicit bank id, this path uses the application's u16AppId rather
                // than its u16BKMId.
                paymentRequest[0].bankBkmId = pPaymentApplication.pstPaymentApplicationInfoSelected.u16AppId;
            }

            paymentRequest[0].numberOfinstallments = 0;

            return GetPayment(paymentRequest, 1);
        }

        /// <summary>
        /// Queues a batch adjustment for an item: types 0 and 1 send an amount with a message, and
        /// types 2 and 3 send a rate. Any other type queues nothing. Item numbers are one-based
        /// except 65535, which is passed on unchanged.
        /// </summary>
        private void extraFunctions(ushort m_itemNo, int m_type, byte Rate, int Amount, string Message)
        {
            var stTicket = new ST_TICKET();

            if (m_itemNo != 65535)
            {
                m_itemNo--;
            }

            byte[] cMessage = new byte[1024];
            int outputLen = 0;
            byte[] pMessage = new byte[Message.Length];

            pMessage = GMP_Tools.GetBytesFromString(Message);

            if (m_type == 0)
            {
                outputLen = GMPSmartDLL.prepare_Plus_Ex(cMessage, cMessage.Length, Amount, pMessage, m_itemNo);
                AddIntoCommandBatch("prepare_Plus_Ex", 16747145, cMessage, outputLen);
            }
            else if (m_type == 1)
            {
                outputLen = GMPSmartDLL.prepare_Minus_Ex(cMessage, cMessage.Length, Amount, pMessage, m_itemNo);
                AddIntoCommandBatch("prepare_Minus_Ex", 16747145, cMessage, outputLen);
            }
            else if (m_type == 2)
            {
                outputLen = GMPSmartDLL.prepare_Inc(cMessage, cMessage.Length, Rate, m_itemNo);
                AddIntoCommandBatch("prepare_Inc", 16747145, cMessage, outputLen);
            }
            else if (m_type == 3)
            {
                outputLen = GMPSmartDLL.prepare_Dec(cMessage, cMessage.Length, Rate, m_itemNo);
                AddIntoCommandBatch("prepare_Dec", 16747145, cMessage, outputLen);
            }
        }

        /// <summary>
        /// Sends Msg as a string message with id 1 to the main window of the first running process
        /// with the fixed name. Nothing happens when no such process is running.
        /// </summary>
        public void ReceiptMsg(string Msg)
        {
            int msg = 1;

            Process p = Process.GetProcessesByName("TeldeBex").FirstOrDefault();

            if (p != null)
            {
                int mainWindowHandler = (int)p.MainWindowHandle;
                var messageHelper = new MessageHelper();
                messageHelper.sendWindowsStringMessage(mainWindowHandler, msg, Msg);
            }
        }

        /// <summary>
        /// Pings the device with an 1100 ms timeout. Results 0 and 61443 give CONNECTED and
        /// TIMEOUT. 61468 sets the form title to BUSY and leaves pingMessage empty. Any other code
        /// gives ERROR and shows the error message. The raw result is always returned.
        /// </summary>
        private uint fpPing(out string pingMessage)
        {
            pingMessage = "";
            uint result = GMPSmartDLL.FP3_Ping(CurrentInterface, 1100);

            switch (result)
            {
                case 0:
                    pingMessage = "CONNECTED";
                    break;
                case 61468:
                    this.Text = "BUSY";
                    break;
                case 61443:
                    pingMessage = "TIMEOUT";
                    break;
                default:
                    pingMessage = "ERROR";
                    ErrorClass.DisplayErrorMessage(result);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Runs the queued batch, removes the rows that finished OK, and returns the status of the
        /// first remaining row. When that status mentions missing paper, it waits 5 seconds and
        /// runs the whole batch again by recursion, for as long as the condition lasts.
        /// </summary>
        private string processBatch()
        {
            ProcessBatchCommand("123456789012");
            deleteProcessed();
            var status = resultOk();
            if (status.Contains("TRAN_RESULT_NO_PAPER"))
            {
                Thread.Sleep(5000);
                status = processBatch();
            }

            return status;

            // Rows to remove are collected first and removed afterwards, because removing inside
            // the index loop would shift later rows and skip some of them.
            void deleteProcessed()
            {
                var listViewItems = new List<ListViewItem>();
                for (int i = 0; i < m_listBatchCommand.Items.Count; i++)
                {
                    if (m_listBatchCommand.Items[i].SubItems[3].Text.Contains("TRAN_RESULT_OK"))
                    {
                        listViewItems.Add(m_listBatchCommand.Items[i]);
                    }
                }

                foreach (var list in listViewItems)
                {
                    m_listBatchCommand.Items.Remove(list);
                }
            }

            // Returns the first status in column 3 without TRAN_RESULT_OK, or "TimeOut" when that
            // cell is empty. An empty string means every row was OK or the list is empty.
            string resultOk()
            {
                string result = string.Empty;
                for (int i = 0; i < m_listBatchCommand.Items.Count; i++)
                {
                    if (!m_listBatchCommand.Items[i].SubItems[3].Text.Contains("TRAN_RESULT_OK"))
                    {
                        result = !string.IsNullOrEmpty(m_listBatchCommand.Items[i].SubItems[3].Text) ? m_listBatchCommand.Items[i].SubItems[3].Text : "TimeOut";
                        break;
                    }
                }

                return result;
            }

        }

        /// <summary>
        /// Returns the column-3 status of the first row whose column 1 contains processName, or an
        /// empty string when no row matches.
        /// </summary>
        private string checkProcessedMessage(string processName)
        {
            for (int i = 0; i < m_listBatchCommand.Items.Count; i++)
            {
                if (m_listBatchCommand.Items[i].SubItems[1].Text.Contains(processName))
                {
                    return m_listBatchCommand.Items[i].SubItems[3].Text;
                }
            }

            return "";
        }

        /// <summary>
        /// Removes every batch row whose status contains message. As in processBatch, matches are
        /// collected before removal so the index loop is not disturbed.
        /// </summary>
        private void deleteProcessed(string message)
        {
            List<ListViewItem> listViewItems = new List<ListViewItem>();
            for (int i = 0; i < m_listBatchCommand.Items.Count; i++)
            {
                if (m_listBatchCommand.Items[i].SubItems[3].Text.Contains(message))
                {
                    MessageBox.Show("hehehehehe kontrolu   \r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                    listViewItems.Add(m_listBatchCommand.Items[i]);
                }
            }

            foreach (var list in listViewItems)
            {
                m_listBatchCommand.Items.Remove(list);
            }
        }

        /// <summary>
        /// Starts the program at the relative path only when PaperOut finds no window handle for it
        /// and the file exists. Path.GetDirectoryName returns an empty string for a bare file name,
        /// so the working directory is left empty.
        /// </summary>
        private void runPaperOut()
        {

            var fullPath = @"MESSAGE.EXE";

            if (PaperOut(fullPath) == 0 && fullPath != null && File.Exists(fullPath))

            {
                Process.Start(new ProcessStartInfo
                { FileName = Path.GetFileName(fullPath),
                WorkingDirectory = Path.GetDirectoryName(fullPath) });
            }
        }

        /// <summary>
        /// Returns the main window handle of the first process matching the given name, or 0 when
        /// none is found.
        /// </summary>
        private int PaperOut(string fullPath)
        {
            int mainWindowHandler = 0;
            Process p = Process.GetProcessesByName(fullPath).FirstOrDefault();

            if (p != null)
            {
                mainWindowHandler = (int)p.MainWindowHandle;
            }

            return mainWindowHandler;
        }

        /// <summary>
        /// The library writes the text for errorCode into a 256-byte buffer, and
        /// GMP_Tools.SetEncoding turns those bytes into the returned string.
        /// </summary>
        private string erMessage(uint errorCode)
        {
            byte[] lineBuffer = new byte[256];
            GMPSmartDLL.GetErrorMessage(errorCode, lineBuffer);
            return GMP_Tools.SetEncoding(lineBuffer);
        }
    }
}
