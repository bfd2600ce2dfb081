/*
 * Handles the main form's buttons and menu items that build payment requests, batch device
 * commands and standalone tickets, and passes them to the GMPSmartDLL and Json_GMPSmartDLL calls.
 * Payment handlers read the amount box, the currency combo and the current m_PaymentType. They ask
 * for details through PaymentAppForm and GetInputForm dialogs, then call ReversePayment or
 * GetPayment. In batch mode each queued command is a hex row in m_listBatchCommand:
 * AddIntoCommandBatch writes rows, GetBatchCommand merges consecutive same-tag rows into TLV
 * blocks, and ProcessBatchCommand sends them and writes per-row results back. TsmSign, filled by
 * the TSM service call, is later passed to FP3_Start when the tax-free handler opens a
 * transaction.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static GmpSampleSim.Json_GMPSmartDLL;
using System.Diagnostics;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        /// <summary>
        /// Builds one ST_PAYMENT_REQUEST for a reversal and passes it to ReversePayment;
        /// m_PaymentType picks which extra fields are asked for. Some paths still reach
        /// ReversePayment with only the fields set so far: an unmatched payment type, a
        /// barcode-branch error that only breaks out of the switch, or an AppType other than 8, 9
        /// and 10.
        /// </summary>
        private void m_btnCompleteReversePayment_Click(object sender, EventArgs e)
        {

            UInt32 retval;
            byte numberOfpaymentApp = 0;
            byte numberOfloyaltyApp = 0;
            // Picker buffer for payment applications; its 24 entries are reused by every branch of
            // the switch.
            ST_PAYMENT_APPLICATION_INFO[] vResBarcodeApp = new ST_PAYMENT_APPLICATION_INFO[24];
            ST_LOYALTY_SERVICE_INFO[] m_LoyltyServiceInfo = new ST_LOYALTY_SERVICE_INFO[32];
            m_lblErrorCode.Text = "";


            // Each slot gets an object so no entry is null when the array is passed by ref to
            // FP3_GetVasLoyaltyServiceInfo and then handed to PaymentAppForm.
            for (int i = 0; i < m_LoyltyServiceInfo.Length; i++)
            {
                m_LoyltyServiceInfo[i] = new ST_LOYALTY_SERVICE_INFO();
            }

            UInt16 maxServiceNumber = 22943;
            UInt32 amount = 0;

            // Currency defaults to CurrencyCodes.TRY; otherwise the first three characters of the
            // combo text are parsed as a number, so text starting "123" gives 123. Text shorter
            // than three characters makes Substring throw, and non-digit characters make
            // Convert.ToUInt16 throw FormatException.
            UInt16 currency = CurrencyCodes.TRY;
            if (m_comboBoxCurrency.Text != "")
                currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));

            // getAmount converts the input box text, and its result is cast to UInt32 for
            // payAmount.
            amount = (UInt32)getAmount(m_txtInputData.Text);
            ST_PAYMENT_REQUEST pstPaymentRequest = new ST_PAYMENT_REQUEST
            {
                typeOfPayment = m_PaymentType,
                paymentName = getDefaultPaymentName(m_PaymentType),
                paymentInfo = m_PaymentInfo.Text,
                subtypeOfPayment = 0,
                payAmount = amount,
                payAmountCurrencyCode = currency
            };
            // Cases match exact values; a value that matches none skips every prompt, and the
            // request goes out with only the common fields set above.
            switch (m_PaymentType)
            {


                //Payment from Barcode application
                case 0x800000UL:
                case 0x1000000UL:
                case 0x2000000UL:
                case 0x4000000UL:
                case 0x8000000UL:
                    {
                        // Queries the applications on the device; the count used for the picker is
                        // the one read back in numberOfloyaltyApp, not numberOfpaymentApp.
                        retval = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(
                            (UInt32)CurrentInterface,
                            ref numberOfpaymentApp,
                            ref numberOfloyaltyApp,
                            ref vResBarcodeApp,
                            256);

                        // In this branch errors use break, which leaves the switch and still
                        // reaches ReversePayment below; the POS branches return instead.
                        if (retval != FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                        {
                            HandleErrorCode(retval);
                            break;
                        }
                        if (numberOfloyaltyApp == 0)
                        {
                            MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                            break;
                        }

                        // Modal picker; cancelling returns without sending anything, and a
                        // confirmed dialog with no selection shows a prompt and returns.
                        PaymentAppForm GetPaymentApp = new PaymentAppForm(numberOfloyaltyApp, vResBarcodeApp);
                        DialogResult dialogResult = GetPaymentApp.ShowDialog();
                        if (dialogResult != DialogResult.OK)
                            return;

                        if (GetPaymentApp.pstPaymentApplicationInfoSelected == null)
                        {
                            MessageBox.Show("Lütfen UYGULAMA Seçiniz");
                            return;
                        }
                        // AppType 9 needs a second choice: a loyalty service from a list fetched
                        // from the device, then a provision ID.
                        if (GetPaymentApp.pstPaymentApplicationInfoSelected.AppType == 9)
                        {
                            if (GetPaymentApp.pstPaymentApplicationInfoSelected == null)
                            {
                                MessageBox.Show("Lütfen UYGULAMA Seçiniz");
                                return;
                            }
                            if (GetPaymentApp.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null))
                            {
                                MessageBox.Show("UYGULAMA ID = 0");
                                return;
                            }

                            // Both counters are passed by ref with values set here, and
                            // numberOfloyaltyApp as read back after the call is the number of
                            // services shown.
                            numberOfpaymentApp = 5;
                            numberOfloyaltyApp = 0;
                            retval = Json_GMPSmartDLL.FP3_GetVasLoyaltyServiceInfo((UInt32)CurrentInterface,
                                    ref numberOfpaymentApp,
                                    ref numberOfloyaltyApp,
                                    ref m_LoyltyServiceInfo,
                                    maxServiceNumber);


                            if (retval != FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                            {
                                HandleErrorCode(retval);

                                break;
                            }
                            if (numberOfloyaltyApp == 0)
                            {
                                MessageBox.Show("ÖKC Üzerinde Servis Listesi Bulunamadı", "HATA", MessageBoxButtons.OK);
                                break;
                            }
                            // GetPaymentApp is reused for the service picker, so the selected
                            // fields read after this come from the loyalty service dialog, not the
                            // application dialog.
                            GetPaymentApp = new PaymentAppForm(numberOfloyaltyApp, m_LoyltyServiceInfo);
                            dialogResult = GetPaymentApp.ShowDialog();
                            if (dialogResult != DialogResult.OK)
                                return;
                            if (GetPaymentApp.m_stLoyaltyServiceInfo == null)
                            {
                                MessageBox.Show("Lütfen Servis Seçiniz");
                                return;
                            }

                            GetInputForm input = new GetInputForm("PROVISION ID", "", 2);

                            dialogResult = input.ShowDialog();
                            if (dialogResult != DialogResult.OK)
                                return;
                         
                            // For AppType 9 the bank id and loyalty service id both come from the
                            // selected loyalty service, not from the application chosen first.
                            pstPaymentRequest.PaymentProvisionId = input.textBox1.Text;
                            pstPaymentRequest.bankBkmId = GetPaymentApp.pstLoyaltyServiceInfoSelected.u16AppId;
                            pstPaymentRequest.LoyaltyServiceId = GetPaymentApp.pstLoyaltyServiceInfoSelected.ServiceId;
                            break;
                        }

                        // AppType 8 only needs the provision ID; no bank id is set.
                        if (GetPaymentApp.pstPaymentApplicationInfoSelected.AppType == 8)
                        {
                            GetInputForm input = new GetInputForm("PROVISION ID", "", 2);

                            dialogResult = input.ShowDialog();
                            if (dialogResult != DialogResult.OK)
                                return;
                            pstPaymentRequest.PaymentProvisionId = input.textBox1.Text;
                            break;
                        }
                        // AppType 10 takes the provision ID and sets bankBkmId from the selected
                        // application's u16AppId.
                        if (GetPaymentApp.pstPaymentApplicationInfoSelected.AppType == 10)
                        {
                            GetInputForm input = new GetInputForm("PROVISION ID", "", 2);

                            dialogResult = input.ShowDialog();
                            if (dialogResult != DialogResult.OK)
                                return;
                            pstPaymentRequest.PaymentProvisionId = input.textBox1.Text;
                            pstPaymentRequest.bankBkmId = GetPaymentApp.pstPaymentApplicationInfoSelected.u16AppId;
                            break;
                        }
                    }
                    // Reached by AppType values with no block above and by the breaks, so
                    // ReversePayment runs next.
                    break;

                //Payment from POS
                case 0x200000UL:
                    {
                        // POS payment: the application list is read with room for 24 entries, and
                        // failures here return so no reversal is sent.
                        retval = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(
                            (UInt32)CurrentInterface,
                            
                            ref numberOfpaymentApp,
                            ref numberOfloyaltyApp,
                            ref vResBarcodeApp,
                            24);
                        if (retval != FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                        {
                            HandleErrorCode(retval);
                            return;
                        }
                        if (numberOfloyaltyApp == 0)
                        {
                            MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                            return;
                        }
                        PaymentAppForm GetPaymentApp = new PaymentAppForm(numberOfloyaltyApp, vResBarcodeApp);
                        DialogResult dialogResult = GetPaymentApp.ShowDialog();
                        if (dialogResult != DialogResult.OK)
                            return;

                        // bankBkmId is 0 in the first branch; otherwise it is the selected
                        // application's u16BKMId.
                        if (GetPaymentApp.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null))
                        { pstPaymentRequest.bankBkmId = 0; }
                        else
                        { pstPaymentRequest.bankBkmId = GetPaymentApp.pstPaymentApplicationInfoSelected.u16BKMId; }


                        // Each prompt below converts or encodes the text before the dialog result
                        // is checked. The field is set even when the user cancels, and non-numeric
                        // text in a numeric prompt throws FormatException whether or not OK was
                        // pressed.
                        GetInputForm input_Str = new GetInputForm("TERMINAL ID (max 8)", "12345678", 2);
                        dialogResult = input_Str.ShowDialog();
                        // Encoding
                        pstPaymentRequest.terminalId = Encoding.Default.GetBytes(input_Str.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;

                        GetInputForm input = new GetInputForm("TYPE 1:SALE 2:INSTALMENT 3:POINT SALE", "0", 2);
                        dialogResult = input.ShowDialog();
                        pstPaymentRequest.OrgTransData.TransactionType = Convert.ToByte(input.textBox1.Text);

                        if (dialogResult != DialogResult.OK)
                            return;
                        // Only transaction type 2 asks for an instalment count; other types leave
                        // numberOfinstallments as it was.
                        if (pstPaymentRequest.OrgTransData.TransactionType == 2)
                        {
                            input = new GetInputForm("INSTALMENT NUMBER (1-9)", "0", 2);
                            dialogResult = input.ShowDialog();
                            pstPaymentRequest.numberOfinstallments = Convert.ToUInt16(input.textBox1.Text);
                            if (dialogResult != DialogResult.OK)
                                return;
                        }


                        input = new GetInputForm("BATCH NO", "0", 2);
                        dialogResult = input.ShowDialog();
                        pstPaymentRequest.batchNo = Convert.ToUInt32(input.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;


                        input = new GetInputForm("STAN NO", "0", 2);
                        dialogResult = input.ShowDialog();
                        pstPaymentRequest.stanNo = Convert.ToUInt32(input.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;
                        break;
                    }
                //Reverse POS
                case 0x400000UL:
                    {
                        // Reverse POS collects data about the original transaction into
                        // OrgTransData, plus the loyalty amount to refund. Each prompt is
                        // pre-filled with a sample showing the expected length or format.
                        retval = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(
                            (UInt32)CurrentInterface,
                            ref numberOfpaymentApp,
                            ref numberOfloyaltyApp,
                            ref vResBarcodeApp,
                            24);

                        if (retval != FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                        {
                            HandleErrorCode(retval);
                            return;
                        }
                        if (numberOfloyaltyApp == 0)
                        {
                            MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                            return;
                        }
                        PaymentAppForm GetPaymentApp = new PaymentAppForm(numberOfloyaltyApp, vResBarcodeApp);
                        DialogResult dialogResult = GetPaymentApp.ShowDialog();
                        if (dialogResult != DialogResult.OK)
                            return;
                        if (GetPaymentApp.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null))
                        { pstPaymentRequest.bankBkmId = 0; }
                        else
                        { pstPaymentRequest.bankBkmId = GetPaymentApp.pstPaymentApplicationInfoSelected.u16BKMId; }


                        GetInputForm input_Str = new GetInputForm("ORG MERCHANT ID (max 15)", "123456789012345", 2);
                        dialogResult = input_Str.ShowDialog();
                        // Encoding
                        pstPaymentRequest.OrgTransData.MerchantId = Encoding.Default.GetBytes(input_Str.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;

                        GetInputForm input = new GetInputForm("TYPE 1:SALE 2:INSTALMENT 3:POINT SALE", "0", 2);
                        dialogResult = input.ShowDialog();
                        pstPaymentRequest.OrgTransData.TransactionType = Convert.ToByte(input.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;

                        // Amounts are typed as plain unsigned integers through Convert.ToUInt32,
                        // so negative or decimal text throws.
                        input = new GetInputForm("ORG TRANSACTION AMOUNT", "0", 2);
                        dialogResult = input.ShowDialog();
                        pstPaymentRequest.OrgTransData.TransactionAmount = Convert.ToUInt32(input.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;


                        input_Str = new GetInputForm("REF CODE OF TRANSACTION (max 10)", "1234567890", 2);
                        dialogResult = input_Str.ShowDialog();
                        // Encoding
                        pstPaymentRequest.OrgTransData.referenceCodeOfTransaction = Encoding.Default.GetBytes(input_Str.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;


                        input_Str = new GetInputForm("AUTH CODE (max 6)", "ABC123", 2);
                        dialogResult = input_Str.ShowDialog();
                        pstPaymentRequest.OrgTransData.AuthorizationCode = Encoding.Default.GetBytes(input_Str.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;

                        input_Str = new GetInputForm("REFRRN (max 12)", "123456789012", 2);
                        dialogResult = input_Str.ShowDialog();
                        pstPaymentRequest.OrgTransData.rrn = Encoding.Default.GetBytes(input_Str.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;


                        input = new GetInputForm("ORG LOYALTY AMOUNT", "0", 2);
                        dialogResult = input.ShowDialog();
                        pstPaymentRequest.OrgTransData.LoyaltyAmount = Convert.ToUInt32(input.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;

                        input = new GetInputForm("LOYALTY AMOUNT TO REFUND", "0", 2);
                        dialogResult = input.ShowDialog();
                        // The loyalty refund goes into payAmountBonus on the request itself, not
                        // into OrgTransData.
                        pstPaymentRequest.payAmountBonus = Convert.ToUInt32(input.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;


                        // The date is sent as the typed characters encoded to bytes; it is not
                        // parsed or checked against the YYMMDDHHMM layout in the prompt.
                        input_Str = new GetInputForm("ORGINAL DATE YYMMDDHHMM", "1510221350", 2);
                        dialogResult = input_Str.ShowDialog();
                        pstPaymentRequest.OrgTransData.TransactionDate = Encoding.Default.GetBytes(input_Str.textBox1.Text);
                        if (dialogResult != DialogResult.OK)
                            return;
                    }
                    break;
            }
            // Every request reaching this point carries the same fixed raw-data text; rawDataLen
            // is its encoded byte count.
            pstPaymentRequest.rawData = Encoding.Default.GetBytes("RawData from external application for the payment application");
            pstPaymentRequest.rawDataLen = (ushort)pstPaymentRequest.rawData.Length;
            ReversePayment(pstPaymentRequest);
        }

        /// <summary>
        /// Starts a sale payment for m_PaymentType. Types 0x4 and 0x8 go to other handlers. For the
        /// listed types the code checks whether a device payment application supports the type,
        /// then either lets the user pick one or sends a request filled from the Kampanya fields.
        /// Any other value shows a prompt.
        /// </summary>
        private void m_btnCompleteOtherPayment_Click(object sender, EventArgs e)
        {

            UInt32 amount = 0;

            UInt16 currency = CurrencyCodes.TRY;
            if (m_comboBoxCurrency.Text != "")
                currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));

            amount = (UInt32)getAmount(m_txtInputData.Text);

            switch (m_PaymentType)
            {
                case 0x4UL:
                    // Delegates by calling another click handler directly, with m_btn_043 as
                    // sender and null event args.
                    m_btn_Click(m_btn_043, null);
                    return;
                case 0x8UL:
                    // PerformClick raises the menu item's Click event as if the user had chosen
                    // it.
                    m_getApplicationInfoToolStripMenuItem.PerformClick();
                    return;
                
                case 0x1UL:
                case 0x2UL:
                case 0x10UL:
                case 0x20UL:
                case 0x40UL:
                case 0x80UL:
                case 0x100UL:
                case 0x200UL:
                case 0x400UL:
                case 0x800UL:
                case 0x1000UL:
                case 0x2000UL:
                case 0x10000UL:
                case 0x20000UL:
                case 0x40000UL:
                case 0x10000000000000UL:
                case 0x20000000000000UL:
                    //Get Payment Application Info for Pos listed for selected currency
                    byte numberOfpaymentApp = 0;
                    byte numberOfloyaltyApp = 0;
                    ushort fallbackCurrencyCode = CurrencyCodes.TRY;
                    ST_PAYMENT_APPLICATION_INFO[] m_vResPosApp = new ST_PAYMENT_APPLICATION_INFO[24];
                    // With no currency selected the first combo item is selected; an empty combo
                    // leaves the switch without sending anything.
                    if (m_comboBoxCurrency.SelectedIndex == -1)
                    {
                        if (m_comboBoxCurrency.Items.Count > 0)
                            m_comboBoxCurrency.SelectedIndex = 0;
                        else
                            break;
                    }
                    // fallbackCurrencyCode takes the combo's selected index, and it is used only
                    // in the request built when no application supports the type.
                    fallbackCurrencyCode = (ushort)m_comboBoxCurrency.SelectedIndex;

                    UInt32 retval = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(
                        (UInt32)CurrentInterface,
                        ref numberOfpaymentApp,
                        ref numberOfloyaltyApp,
                        ref m_vResPosApp,
                        24);


                    if (retval != FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                    {
                        HandleErrorCode(retval);
                        break;
                    }

                    if (numberOfloyaltyApp == 0)
                    {
                        MessageBox.Show("-->" + Localization.PaymentAppNotFound, Localization.Error, MessageBoxButtons.OK);
                        break;
                    }

                    // A type is supported when any of the first numberOfloyaltyApp entries shares
                    // a bit with it. For m_PaymentType 0x10 and SupportedPayments 0x30, 0x10 &
                    // 0x30 = 0x10, so the search stops there. The count is used as the loop bound
                    // over the 24 allocated entries.
                    bool payAppFound = false;
                    for (int i = 0; i < numberOfloyaltyApp; i++)
                    {
                        if ((m_vResPosApp[i].SupportedPayments & m_PaymentType) != 0)
                        { payAppFound = true; break; }

                    }

                    if (payAppFound == true)
                    {
                        // GetPayment takes an array and a count, so a single payment is sent as a
                        // one-element array.
                        ST_PAYMENT_REQUEST[] pstPaymentRequest = new ST_PAYMENT_REQUEST[1];
                        for (int i = 0; i < pstPaymentRequest.Length; i++)
                        {
                            pstPaymentRequest[i] = new ST_PAYMENT_REQUEST();
                        }

                        PaymentAppFormExtended GetPaymentApp = new PaymentAppFormExtended(numberOfloyaltyApp, m_vResPosApp, m_PaymentType);
                        DialogResult dialogResult = GetPaymentApp.ShowDialog();
                        if (dialogResult != DialogResult.OK)
                            return;

                        pstPaymentRequest[0].typeOfPayment = m_PaymentType;
                        pstPaymentRequest[0].paymentName = getDefaultPaymentName(pstPaymentRequest[0].typeOfPayment);
                        pstPaymentRequest[0].paymentInfo = m_PaymentInfo.Text;
                        // Allowed input methods come from the extended picker's m_AllowedIputs.
                        pstPaymentRequest[0].AllowedInput = GetPaymentApp.m_AllowedIputs;

                        pstPaymentRequest[0].payAmount = amount;
                        pstPaymentRequest[0].payAmountCurrencyCode = CurrencyCodes.TRY;
                        // Each request gets a fresh BankPaymentUniqueId from GenerateUniqueId.
                        pstPaymentRequest[0].BankPaymentUniqueId = GenerateUniqueId();
                        // A dialog confirmed without a selection sends bankBkmId 0.
                        if (GetPaymentApp.pstPaymentApplicationInfoSelected == null)
                        { pstPaymentRequest[0].bankBkmId = 0; }
                        else
                        { pstPaymentRequest[0].bankBkmId = GetPaymentApp.pstPaymentApplicationInfoSelected.u16BKMId; }

                        pstPaymentRequest[0].rawData = Encoding.Default.GetBytes("RawData from external application for the payment application");
                        pstPaymentRequest[0].rawDataLen = (ushort)pstPaymentRequest[0].rawData.Length;

                        GetPayment(pstPaymentRequest, 1);
                    }
                    else
                    {
                        // Without a supporting application no picker is shown; the bank, loyalty
                        // service and customer ids come from the Kampanya fields. Convert.ToUInt16
                        // throws if either id cannot be converted or lies outside 0..65535.
                        ST_PAYMENT_REQUEST[] pstPaymentRequest = new ST_PAYMENT_REQUEST[1];
                        for (int i = 0; i < pstPaymentRequest.Length; i++)
                        {
                            pstPaymentRequest[i] = new ST_PAYMENT_REQUEST();
                        }

                        pstPaymentRequest[0].typeOfPayment = m_PaymentType;
                        pstPaymentRequest[0].paymentName = getDefaultPaymentName(pstPaymentRequest[0].typeOfPayment);
                        pstPaymentRequest[0].paymentInfo = m_PaymentInfo.Text;
                        pstPaymentRequest[0].subtypeOfPayment = 0;
                        pstPaymentRequest[0].payAmount = amount;
                        pstPaymentRequest[0].payAmountCurrencyCode = fallbackCurrencyCode;

                        pstPaymentRequest[0].bankBkmId = Convert.ToUInt16(KampanyaBkmId);
                        pstPaymentRequest[0].numberOfinstallments = 0;
                        pstPaymentRequest[0].LoyaltyServiceId = Convert.ToUInt16(KampanyaServiceId);

                        pstPaymentRequest[0].LoyaltyCustomerId = KampanyaCustomerId;

                        GetPayment(pstPaymentRequest, 1);
                    }
                    // The amount box is cleared after either request, but not when the switch is
                    // left early.
                    m_txtInputData.Text = "";

                    break;
                // Reached for types not listed above, including 0; nothing is sent.
                default:
                    MessageBox.Show("Ödeme Türü Seçiniz!");
                    break;
            }
        }

        /// <summary>
        /// Opens the PLU dialog modally; nothing is read back from it.
        /// </summary>
        private void m_pluDataBaseMenuItem_Click(object sender, EventArgs e)
        {
            PLUDialog dialog = new PLUDialog();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Sends a cash payment (typeOfPayment 1) for the amount in the input box.
        /// </summary>
        private void m_btnCashPaymentMenuItem_Click(object sender, EventArgs e)
        {
            UInt32 amount = 0;
            ushort currency;
            // With an empty combo, setting SelectedIndex to 0 throws ArgumentOutOfRangeException.
            if (m_comboBoxCurrency.SelectedIndex == -1)
            {
                m_comboBoxCurrency.SelectedIndex = 0;
            }
            // The selected index itself becomes the currency code, with index 0 mapped to
            // CurrencyCodes.TRY, so index 2 is sent as 2.
            currency = (UInt16)m_comboBoxCurrency.SelectedIndex;
            if (currency == 0)
                currency = CurrencyCodes.TRY;

            // Empty input sends amount 0; otherwise the box is cleared once read.
            if (m_txtInputData.Text.Length > 0)
            {
                amount = (UInt32)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }

            ST_PAYMENT_REQUEST[] pstPaymentRequest = new ST_PAYMENT_REQUEST[1];
            for (int i = 0; i < pstPaymentRequest.Length; i++)
            {
                pstPaymentRequest[i] = new ST_PAYMENT_REQUEST();
            }
            pstPaymentRequest[0].typeOfPayment = 1;
            pstPaymentRequest[0].subtypeOfPayment = 0;
            pstPaymentRequest[0].payAmount = amount;
            pstPaymentRequest[0].payAmountCurrencyCode = (ushort)currency;
            GetPayment(pstPaymentRequest, 1);

        }

        #region BATCH COMMANDS

        /// <summary>
        /// Selecting batch mode switches to tabPage6; the tax-free handler also reads m_rbBatchMode
        /// to queue a command instead of sending it.
        /// </summary>
        private void m_rbBatchMode_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rbBatchMode.Checked)
            {
                tabControl1.SelectedTab = tabPage6;
            }
        }

        /// <summary>
        /// Selecting single mode only switches to tabPage1; queued batch rows are kept.
        /// </summary>
        private void m_rbSingleMode_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rbSingleMode.Checked)
            {
                tabControl1.SelectedTab = tabPage1;
            }
        }

        /// <summary>
        /// Writes the first bufferLen bytes as uppercase hex, two characters per byte, in buffer
        /// order: {0x0A, 0xFF} with bufferLen 2 gives "0AFF". A bufferLen beyond the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string ByteArrayToString(Byte[] buffer, int bufferLen)
        {
            string hh = "";
            for (int i = 0; i < bufferLen; i++)
            {
                hh += buffer[i].ToString("X2"); //string'e çeviriyoruz.
            }
            return hh;
        }

        /// <summary>
        /// Parses hex pairs and stores them in reverse order: "0AFF" gives {0xFF, 0x0A} with length
        /// 2. A trailing odd character is ignored because s.Length / 2 truncates. Out_byteArr must
        /// hold at least s.Length / 2 bytes or Array.Copy throws.
        /// </summary>
        public void StringToByteArray(string s, byte[] Out_byteArr, ref int Out_byteArrLen)
        {
            Byte[] out_byteArr = new byte[s.Length / 2];
            for (int i = 0; i < out_byteArr.Length; i++)
            {
                string NN = s.Substring(i * 2, 2);
                out_byteArr[out_byteArr.Length - 1 - i] = Convert.ToByte(NN, 16);
            }
            Out_byteArrLen = out_byteArr.Length;
            Array.Copy(out_byteArr, 0, Out_byteArr, 0, out_byteArr.Length);
        }

        /// <summary>
        /// Parses like StringToByteArray but keeps the text order: "0AFF" gives {0x0A, 0xFF}.
        /// GetBatchCommand decodes the same row text both ways.
        /// </summary>
        public void StringToByteArray_Rev(string s, byte[] Out_byteArr, ref int Out_byteArrLen)
        {
            Byte[] out_byteArr = new byte[s.Length / 2];
            for (int i = 0; i < out_byteArr.Length; i++)
            {
                string NN = s.Substring(i * 2, 2);
                out_byteArr[i] = Convert.ToByte(NN, 16);
            }
            Out_byteArrLen = out_byteArr.Length;
            Array.Copy(out_byteArr, 0, Out_byteArr, 0, out_byteArr.Length);
        }

        /// <summary>
        /// Appends one row whose record is a 4-byte tag, a 2-byte body length, then the body, with
        /// tag and length in little-endian byte order. The whole record is stored as hex in
        /// sub-item 2, and sub-item 3 is left empty for the result text.
        /// </summary>
        public void AddIntoCommandBatch(string commandName, ulong commandType, Byte[] buffer, int bufferLen)
        {
            Byte[] gmpLinkBuffer = new Byte[bufferLen + 6];
            Byte[] commandTypeBytes = new Byte[4];
            int commandTypeSize = 0;
            // The tag's hex text is parsed reversed: 0xFF8A89 becomes "FF8A89", then {0x89, 0x8A,
            // 0xFF} with the fourth byte left 0, so the record starts 89 8A FF 00. A tag needing
            // more than four bytes makes the copy into commandTypeBytes throw.
            StringToByteArray(commandType.ToString("X2"), commandTypeBytes, ref commandTypeSize);//tag
            Buffer.BlockCopy(commandTypeBytes, 0, gmpLinkBuffer, 0, 4);//tag

            Byte[] commandLengthBytes = new Byte[2];
            int commandLengthSize = 0;
            string commandLengthTemp = bufferLen.ToString("X2");

            // The length text is padded to an even number of digits so no digit is lost: bufferLen
            // 300 gives "12C", then "012C", stored as 2C 01. Lengths above 0xFFFF need three bytes
            // and make the copy into commandLengthBytes throw.
            if (commandLengthTemp.Length % 2 == 1)
            {
                commandLengthTemp = "0" + commandLengthTemp;
            }
            StringToByteArray(commandLengthTemp, commandLengthBytes, ref commandLengthSize); //command len
            Buffer.BlockCopy(commandLengthBytes, 0, gmpLinkBuffer, 4, 2);//command len

            Buffer.BlockCopy(buffer, 0, gmpLinkBuffer, 6, bufferLen);//command body

            // The first column is the list count plus one, so numbers follow insertion order.
            ListViewItem listItem = new ListViewItem((m_listBatchCommand.Items.Count + 1).ToString());
            listItem.SubItems.Add(commandName);
            listItem.SubItems.Add(ByteArrayToString(gmpLinkBuffer, bufferLen + 6));
            listItem.SubItems.Add("");

            m_listBatchCommand.Items.Add(listItem);
        }

        /// <summary>
        /// Sends every queued row through ProcessBatchCommand.
        /// </summary>
        private void m_btnSendOnCable_Click(object sender, EventArgs e)
        {
            ProcessBatchCommand("123456789012");
        }

        /// <summary>
        /// Packs the rows of m_listBatchCommand into sendBuffer as TLV blocks and returns the
        /// number of bytes written. Consecutive rows with the same tag share one block whose value
        /// is their bodies joined in list order, so tags A, A, B give one A block holding two
        /// bodies, then a B block. Rows that decode to no bytes are skipped.
        /// </summary>
        private int GetBatchCommand(byte[] sendBuffer)
        {

            int commandCount = m_listBatchCommand.Items.Count;
            UInt32 tempCommandType = 0;
            int sendBufferLen = 0;
            // Bodies of the current run of same-tag rows collect here until the tag changes or the
            // list ends.
            byte[] tempBuffer = new byte[16384];
            UInt16 tempBufferLen = 0;

            for (int listIndex = 0; listIndex < commandCount; listIndex++)
            {
                // Each row is decoded into a 1024-byte buffer, so a record over 1024 bytes makes
                // the copy in StringToByteArray throw.
                byte[] gmpBuffer = new byte[1024];
                int gmpBufferLen = 0;
                UInt16 commandLength = 0;

                string gmpCommand = m_listBatchCommand.Items[listIndex].SubItems[2].Text;

                // Reversed decoding puts the tag at the end in big-endian order. Record 89 8A FF
                // 00 2C 01 … becomes … 01 2C 00 FF 8A 89, so the last four bytes read as
                // "00FF8A89" = 0xFF8A89 and the two before them as "012C" = 300.
                StringToByteArray(gmpCommand, gmpBuffer, ref gmpBufferLen);
                if (gmpBufferLen != 0)
                {
                    string tempTag = "";
                    for (int i = gmpBufferLen - 4; i < gmpBufferLen; i++)
                    {
                        tempTag += gmpBuffer[i].ToString("X2"); //string'e çeviriyoruz.
                    }
                    UInt32 commandTag = UInt32.Parse(tempTag, System.Globalization.NumberStyles.HexNumber);

                    tempTag = "";
                    for (int i = gmpBufferLen - 6; i < gmpBufferLen - 4; i++)
                    {
                        tempTag += gmpBuffer[i].ToString("X2"); //string'e çeviriyoruz.
                    }
                    commandLength = UInt16.Parse(tempTag, System.Globalization.NumberStyles.HexNumber);


                    // tempCommandType 0 means no run has started, so the first decoded row starts
                    // one.
                    if (tempCommandType == 0)
                        tempCommandType = commandTag;

                    // A tag change flushes the finished run with gmpSetTLV_HL and starts a new run
                    // with this row's tag; the size it returns advances sendBufferLen.
                    if (tempCommandType != commandTag)
                    {

                        sendBufferLen += GMPSmartDLL.gmpSetTLV_HL(sendBuffer, sendBufferLen, tempCommandType, tempBuffer, tempBufferLen);
                        tempBufferLen = 0;
                        tempCommandType = commandTag;
                    }

                    // Decoding again in text order puts the body at offset 6, after tag and
                    // length, so the commandLength bytes copied from there are this row's body.
                    StringToByteArray_Rev(gmpCommand, gmpBuffer, ref gmpBufferLen);

                    Buffer.BlockCopy(gmpBuffer, 6, tempBuffer, tempBufferLen, commandLength);
                    tempBufferLen += commandLength;
                }

            }

            // Flushes the last run; an empty list, or a list of empty rows, returns 0.
            if (tempBufferLen != 0)
            {
                sendBufferLen += GMPSmartDLL.gmpSetTLV_HL(sendBuffer, sendBufferLen, tempCommandType, tempBuffer, tempBufferLen);
                tempBufferLen = 0;
            }

            return sendBufferLen;
        }

        /// <summary>
        /// Sends the packed batch to the device and, on success, writes a result message into each
        /// row's sub-item 3.
        /// </summary>
        private void ProcessBatchCommand(String sicilNo)
        {
            UInt32 retVal = 0;
            byte[] sendBuffer = new Byte[16384];
            UInt16 sendBufferLen = 0;
            ST_MULTIPLE_RETURN_CODE[] pstMultipleReturnCode = new ST_MULTIPLE_RETURN_CODE[1024];

            ST_TICKET pstTicket = new ST_TICKET();
            UInt32 tempTag = 0;
            byte[] tagBufer = new byte[16384];
            UInt16 tagBuferLen = 0;
            // recieveBufferLen starts at 512 and is passed by ref to FP3_MultipleCommand; after
            // success it is reused as the row count for the result loop.
            UInt16 recieveBufferLen = 512;

            // An empty batch returns without contacting the device or calling HandleErrorCode.
            sendBufferLen = (ushort)GetBatchCommand(sendBuffer);
            if (sendBufferLen == 0)
            {
                return;
            }

            ulong tempTransHandle = 0;

            ushort tempOffset = 0;
            // Walks the TLV blocks in order. The loop stops at the end of the data or at the first
            // non-zero retVal, so blocks after a failure are not sent.
            while (tempOffset < sendBufferLen && retVal == 0)
            {
                // Each step reads the tag, then the length, copies the value into tagBufer and
                // moves the offset past it.
                tempOffset += GMPSmartDLL.gmpReadTLVtag(ref tempTag, sendBuffer, tempOffset);
                tempOffset += GMPSmartDLL.gmpReadTLVlen_HL(ref tagBuferLen, sendBuffer, tempOffset);
                Buffer.BlockCopy(sendBuffer, tempOffset, tagBufer, 0, tagBuferLen);
                tempOffset += tagBuferLen;
                switch (tempTag)
                {
                    // These two tags send the block's value through FP3_MultipleCommand with the
                    // interface's current transaction handle, and the handle read back is stored
                    // in ACTIVE_TRX_HANDLE. Blocks with tags not listed in the switch are skipped.
                    case 0xFF8A89:
                    case 0xFF8B89:
                        tempTransHandle = GetTransactionHandle(CurrentInterface);
                        retVal = Json_GMPSmartDLL.FP3_MultipleCommand((UInt32)CurrentInterface, ref tempTransHandle, ref pstMultipleReturnCode, ref recieveBufferLen, tagBufer, tagBuferLen, ref pstTicket, 100000);

                        ACTIVE_TRX_HANDLE = tempTransHandle;
                        break;
                    // These tags set retVal to 65535, which ends the loop without sending the
                    // remaining blocks; that value is then passed to HandleErrorCode.
                    case 0xFF8A80:
                    case 0xFF8B80:
                        retVal = 65535;
                        break;
                }
            }

            // Row results are written only when the last retVal is success.
            if (retVal == FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
            {
                recieveBufferLen = (ushort)m_listBatchCommand.Items.Count;
                // Row i takes return code entry i. A null entry skips GetErrorMessage, so the
                // unfilled tempError buffer is what gets encoded. An entry whose indexOfSubCommand
                // or subCommand is 0 leaves that row's text unchanged.
                for (int i = 0; i < recieveBufferLen; i++)
                {
                    if (pstMultipleReturnCode.Length > i)
                    {
                        Byte[] tempError = new Byte[256];
                        if (pstMultipleReturnCode[i] != null)
                        {
                            if (pstMultipleReturnCode[i].indexOfSubCommand == 0 || pstMultipleReturnCode[i].subCommand == 0)
                                continue;
                            else
                            {
                                GMPSmartDLL.GetErrorMessage(pstMultipleReturnCode[i].retcode, tempError);
                            }
                        }
                        m_listBatchCommand.Items[i].SubItems[3].Text = GMP_Tools.SetEncoding(tempError);
                    }
                }
            }
            // HandleErrorCode runs for every outcome past the empty-batch check, success included.
            HandleErrorCode(retVal);
        }

        /// <summary>
        /// Clears queued rows; numbering of new rows restarts at 1 because it comes from the item
        /// count.
        /// </summary>
        private void m_btnClearList_Click(object sender, EventArgs e)
        {
            m_listBatchCommand.Items.Clear();
        }
        #endregion

        /// <summary>
        /// Only switches to tabPage4; no service call is made here.
        /// </summary>
        private void m_getTSMUniqueIDMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage4;
        }

        /// <summary>
        /// Requests a unique ID from the TSM SOAP service for the branch code in
        /// m_txtServiceBranchCode, times the call, keeps the returned signature in TsmSign, and
        /// shows the ID and response time.
        /// </summary>
        private void m_btnServiceComplete_Click(object sender, EventArgs e)
        {
            m_lstUniqueID.Items.Clear();
            Stopwatch tsmReqDuration = new Stopwatch();

            ServiceReference1.TSM_GetUniqueIdIn tsmUidInput = new ServiceReference1.TSM_GetUniqueIdIn();
            ServiceReference1.TSM_GetUniqueIdOut tsmUidOutput = new ServiceReference1.TSM_GetUniqueIdOut();

            tsmUidInput.Header_Info = new ServiceReference1.Header();
            tsmUidInput.Header_Info.UserName = "wsTest";
            tsmUidInput.Header_Info.Password = "<PASSWORD>";
            tsmUidInput.Header_Info.FirmCode = "ws";
            tsmUidInput.BranchCode = m_txtServiceBranchCode.Text;


            // The callback is set on ServicePointManager, so it applies process-wide to later
            // HTTPS connections made through it, not only to this client. It accepts a server
            // certificate only when there are no SSL policy errors.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback((certSender, cert, chain, sslPolicyErrors) =>
            {
                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            });

            ServiceReference1.TsmUniqueIDClntWsSoapClient socketClient = new ServiceReference1.TsmUniqueIDClntWsSoapClient();
            // The Stopwatch covers only the TSM_GetUniqueId call, not client creation.
            tsmReqDuration.Start();
            tsmUidOutput = socketClient.TSM_GetUniqueId(tsmUidInput);
            tsmReqDuration.Stop();


            // TsmSign is replaced with a 256-byte copy of the returned signature, which the
            // tax-free handler passes to FP3_Start. Array.Copy throws if the returned Bin holds
            // fewer than 256 bytes.
            TsmSign = new byte[256];
            Array.Copy(tsmUidOutput.TsmSign.Bin, TsmSign, TsmSign.Length);



            ListViewItem listItem = new ListViewItem(tsmUidOutput.UniqueID.HexStr);
            m_lstUniqueID.Items.Add(listItem.Text);
            long elapsedTime = tsmReqDuration.ElapsedMilliseconds;

            // Shows the result message followed by the elapsed milliseconds, so a 120 ms call ends
            // with "Resp Time :120".
            m_lblErrorCode.Text = tsmUidOutput.ResultMessage + " - Resp Time :" + elapsedTime.ToString();
            label2.Text = tsmUidOutput.UniqueID.HexStr;

        }

        /// <summary>
        /// Collects passenger details for a tax-free ticket, then queues it in batch mode or sends
        /// it directly in single mode.
        /// </summary>
        private void m_taxFreeTicketMenuItem_Click(object sender, EventArgs e)
        {
            ST_TICKET pstTicket = new ST_TICKET();

            UInt32 retVal = 0;
            //Setting buffer to defaults
            string passName = "JACK";
            string passSurname = "DANIELS";
            string passId = "BL123456";
            string passCity = "NEW YORK";
            string passCountry = "USA";


            // Each prompt's text is read before the result is checked; cancelling any prompt
            // returns without queuing or sending.
            GetInputForm inputName = new GetInputForm("PASSANGER NAME", passName, 2);
            DialogResult dialogResult = inputName.ShowDialog();
            passName = inputName.textBox1.Text;
            if (dialogResult != DialogResult.OK)
                return;

            GetInputForm inputSurname = new GetInputForm("PASSANGER SURNAME", passSurname, 2);
            dialogResult = inputSurname.ShowDialog();
            passSurname = inputSurname.textBox1.Text;
            if (dialogResult != DialogResult.OK)
                return;

            GetInputForm inputId = new GetInputForm("PASSANGER ID NO", passId, 2);
            dialogResult = inputId.ShowDialog();
            passId = inputId.textBox1.Text;
            if (dialogResult != DialogResult.OK)
                return;

            GetInputForm inputCity = new GetInputForm("PASSANGER CITY", passCity, 2);
            dialogResult = inputCity.ShowDialog();
            passCity = inputCity.textBox1.Text;
            if (dialogResult != DialogResult.OK)
                return;

            GetInputForm inputcountry = new GetInputForm("PASSANGER COUNTRY", passCountry, 2);
            dialogResult = inputcountry.ShowDialog();
            passCountry = inputcountry.textBox1.Text;
            if (dialogResult != DialogResult.OK)
                return;


            // Batch mode only queues: prepare_SetTaxFree encodes the details into sendBuffer, and
            // the row gets tag 0xFF8A89, one of the tags ProcessBatchCommand sends through
            // FP3_MultipleCommand.
            if (m_rbBatchMode.Checked)
            {
                Byte[] sendBuffer = new byte[1024];
                int bufferLen = 0;
                bufferLen = GMPSmartDLL.prepare_SetTaxFree(sendBuffer, sendBuffer.Length, 0, passName, passSurname, passId, passCity, passCountry);
                AddIntoCommandBatch("prepare_SetTaxFree", 0xFF8A89, sendBuffer, bufferLen);
            }
            else
            {
                Boolean ticketStarted = false;
                UInt64 temp = 0;

                // A handle of 0 means the interface has no open transaction, so one is started
                // here with the interface's unique ID (24 bytes) and TsmSign, whose length is
                // passed as 0 when it is null.
                if (GetTransactionHandle(CurrentInterface) == 0)
                {
                    ulong tempHandle = 0;
                    retVal = GMPSmartDLL.FP3_Start(CurrentInterface, ref tempHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, TsmSign, TsmSign == null ? 0 : TsmSign.Length, null, 0, 10000);

                    // The handle is registered even when FP3_Start failed; ticketStarted records
                    // that this handler opened the transaction, so it can close it on failure.
                    AddTrxHandles(CurrentInterface, tempHandle, isBackground);

                    ticketStarted = true;
                    // Option flags are set only after a successful start.
                    if (retVal == FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                        retVal = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref temp,
                                                        7, 0, 10000);
                }

                // Each step runs only if the previous one succeeded, so the first error skips the
                // rest.
                if (retVal == FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                    retVal = Json_GMPSmartDLL.FP3_SetTaxFree((UInt32)CurrentInterface, GetTransactionHandle(CurrentInterface), 0, passName, passSurname, passId, passCity, passCountry, ref pstTicket, 10000);

                if (retVal == FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                    retVal = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TTaxFree, 10000);
                // Once the header succeeds, ticketStarted is cleared and the transaction is left
                // open.
                if (retVal == FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                    ticketStarted = false;


                if (retVal == FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                    DisplayTransaction(pstTicket, false);
                else
                {
                    // On failure, only a transaction opened by this handler is closed. The handle
                    // is removed only when FP3_Close succeeds, and retVal then holds the close
                    // result, which is what HandleErrorCode reports.
                    if (ticketStarted == true) //close unfinished
                    {
                        ulong tempTransactionHandle = GetTransactionHandle(CurrentInterface);
                        retVal = GMPSmartDLL.FP3_Close(CurrentInterface, tempTransactionHandle, 10000);
                        if (retVal == FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                            DeleteTrxHandles(CurrentInterface, tempTransactionHandle);
                    }
                }
            }
            HandleErrorCode(retVal);
        }

        /// <summary>
        /// Prints a parking entry ticket for a car ID in one transaction: start, set parking data,
        /// print, clear the unique ID, then close.
        /// </summary>
        private void m_ParkingEntryMenuItem_Click(object sender, EventArgs e)
        {
            UInt32 retVal;
            ST_TICKET pstTicket = new ST_TICKET();

            string carId = "34 ABC 99";

            GetInputForm input = new GetInputForm("CAR IDENTIFICATION", carId, 2);
            DialogResult dialogResult = input.ShowDialog();
            carId = input.textBox1.Text;
            if (dialogResult != DialogResult.OK)
                return;

            // StartTicket opens the TOtopark ticket; any non-zero result returns here without
            // calling HandleErrorCode in this handler.
            if (StartTicket(TTicketType.TOtopark) != 0) //otopark
                return;


            // Each failure below is reported and returns without closing, so the transaction stays
            // open on the interface.
            retVal = Json_GMPSmartDLL.FP3_SetParkingTicket((UInt32)CurrentInterface, GetTransactionHandle(CurrentInterface), carId, ref pstTicket, 10000);
            if (retVal != FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
            {
                HandleErrorCode(retVal);
                return;
            }


            retVal = GMPSmartDLL.FP3_PrintBeforeMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
            if (retVal != FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
            {
                HandleErrorCode(retVal);
                return;
            }

            // PrintMF gets a 100000 timeout, ten times that of the other calls here.
            retVal = GMPSmartDLL.FP3_PrintMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);
            if (retVal != FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
            {
                HandleErrorCode(retVal);
                return;
            }

            //New Sales Data uniqueId cleared
            ClearTransactionUniqueId(CurrentInterface);

            // Close the Sales Ticket
            ulong tempTransactionHandle = GetTransactionHandle(CurrentInterface);
            // The handle is read before closing and removed from tracking only if FP3_Close
            // succeeds; HandleErrorCode then reports the close result.
            retVal = GMPSmartDLL.FP3_Close(CurrentInterface, tempTransactionHandle, 10000);
            if (retVal == FP4_RET_VAL.FP4_RET_VAL_SUCCESS)
                DeleteTrxHandles(CurrentInterface, tempTransactionHandle);

            HandleErrorCode(retVal);
        }
    }
}
