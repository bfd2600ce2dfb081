/*
 * Runs the simulator's single function button. It reads which radio button in groupBox8 is
 * checked, turns the two digits at the end of its name into a FunctionFlags value, and runs one
 * switch branch for that function. The VAS refund, bank refund and bank void branches first ask
 * the device for its payment applications and let the user pick one in PaymentAppForm. They then
 * gather the remaining fields through modal GetInputForm dialogs into one ST_PAYMENT_REQUEST and
 * send it through Json_GMPSmartDLL. The report branches fill an ST_FUNCTION_PARAMETERS from the
 * form's boxes, date pickers and a password dialog, and every branch that ends with break hands
 * its result to HandleErrorCode at the bottom.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;

namespace GmpSampleSim
{
    public unsafe partial class GMPForm : Form
    {   
        /// <summary>
        /// Builds a request from the current UI state plus a chain of dialogs, then sends it to the
        /// device over CurrentInterface. u32result starts at 0, so paths that make no device call
        /// report success to the final HandleErrorCode. Each return bypasses that final call, so a
        /// cancelled dialog shows no error.
        /// </summary>
        public void m_btnFunctionMessage_Click(object sender, EventArgs e)
        {
            uint u32result = 0;
            // Report parameters, filled only by the report branches; any field whose box is left
            // blank keeps the default of this new instance.
            ST_FUNCTION_PARAMETERS pstMessage;
            pstMessage = new ST_FUNCTION_PARAMETERS();
            // One payment request filled field by field by whichever transaction branch runs;
            // fields a branch never sets keep their default values.
            ST_PAYMENT_REQUEST r32MessagePayment = new ST_PAYMENT_REQUEST();
            // Count pair for the bank application query: paymentApplicationNumber goes in as 0 and
            // paymentApplicationNumberFout comes back with the number of entries found, which is
            // what the bank branches check. The loyalty query reuses both, with the first set to 5
            // beforehand.
            byte paymentApplicationNumber = 0;
            byte paymentApplicationNumberFout = 0;
            // Room for 24 application entries, the same count passed to
            // FP3_GetPaymentApplicationInfo; the VAS query fills this same array.
            ST_PAYMENT_APPLICATION_INFO[] pstPaymentApplication = new ST_PAYMENT_APPLICATION_INFO[24];
            uint u32Fees = 0;
            DialogResult dialog;
            GetInputForm form;
            PaymentAppForm form2;
            // Placeholders only; the bank refund branch replaces both with newly configured
            // instances before reading anything from them.
            BankRefundParameters bankRefundParamsForm = new BankRefundParameters();
            BankAppParams bankparamsfrm = new BankAppParams();
            // Count pair used only by the VAS application query: the preset 24 is passed first,
            // and paymentApplicationNumberTmp comes back with the number of VAS applications
            // found.
            byte paymentApplicationNumberFoutTmp = 24;
            byte paymentApplicationNumberTmp = 0;
            ushort currencyCode = CurrencyCodes.TRY; //949=TL

            
            // Combo entries must start with a three-digit numeric code, e.g. "978 ..." gives 978;
            // Substring or Convert throws on shorter or non-digit text. Only the VAS refund uses
            // this value, because the bank branches set CurrencyCodes.TRY directly.
            if (m_comboBoxCurrency.Text != "") 
            {
                currencyCode = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
            }
            
            // Buffer for the loyalty service query; every slot receives an instance before the
            // array is passed by ref.
            ST_LOYALTY_SERVICE_INFO[] loyaltyServiceInfo = new ST_LOYALTY_SERVICE_INFO[32];
            for (int i = 0; i < loyaltyServiceInfo.Length; i++) {
                loyaltyServiceInfo[i] = new ST_LOYALTY_SERVICE_INFO();
            }

            int i32type = 0;
            // The loop casts every child of groupBox8 to RadioButton, so the group may hold only
            // radio buttons. Each checked button overwrites i32type, so the last checked one in
            // Controls order wins, and with none checked i32type stays 0.
            foreach (RadioButton rdo in groupBox8.Controls)
            {
                // The last two characters of the name form the function number, e.g. a button
                // named rdoFunc12 gives 12; a name ending in a non-digit makes Convert.ToInt32
                // throw.
                if (rdo.Checked) { i32type = System.Convert.ToInt32(rdo.Name.Substring(rdo.Name.Length - 2)); }
            }

            // Cast without a check: a number with no matching FunctionFlags member matches no
            // case, so only the final HandleErrorCode runs, with 0.
            FunctionFlags functions = (FunctionFlags)i32type;


            switch (functions)
            {
                // VAS refund: needs an amount and a VAS application picked from the device's list,
                // plus a loyalty service, provision id and payment type depending on the
                // application's AppType, before FP3_FunctionVasPaymentRefund is called.
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_PAYMENT_VAS_IPTAL:
                    // An empty amount box ends the whole click with a message; otherwise
                    // Convert.ToUInt32 parses the text, so non-numeric input throws. The bank
                    // refund and bank void branches start with the same check.
                    if (m_txtInputData.Text != "") {
                        u32Fees = Convert.ToUInt32(m_txtInputData.Text);
                    } else {
                        MessageBox.Show("Tutar Girin...");
                        return;
                    }

                    // Each slot gets an instance before the array is handed by ref to the device
                    // query.
                    for (int i = 0; i < pstPaymentApplication.Length; i++)
                    {
                        pstPaymentApplication[i] = new ST_PAYMENT_APPLICATION_INFO();
                    }

                    // Queries the VAS applications into pstPaymentApplication; afterwards the
                    // count that matters is paymentApplicationNumberTmp, not the preset 24.
                    u32result = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(CurrentInterface, ref paymentApplicationNumberFoutTmp, ref paymentApplicationNumberTmp, ref pstPaymentApplication, 9);
                    if (u32result != 0) {
                        HandleErrorCode(u32result);
                        break;
                    } else {
                        // No applications: break leaves the switch while u32result is still 0, so
                        // after this message the final HandleErrorCode receives success.
                        if (paymentApplicationNumberTmp == 0) {
                            MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                            break;
                        }
                    }

                    // PaymentAppForm gets the found count together with the array and exposes the
                    // user's choice as pstPaymentApplicationInfoSelected; cancelling returns
                    // without sending anything.
                    form2 = new PaymentAppForm(paymentApplicationNumberTmp, pstPaymentApplication);
                    dialog = form2.ShowDialog();
                    if (dialog != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        // Pressing OK without a selection is rejected here, before any field of
                        // the selection is read.
                        if (form2.pstPaymentApplicationInfoSelected == null) {
                            MessageBox.Show("Lütfen UYGULAMA Seçiniz");
                            return;
                        }

                        if (form2.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null)) {
                            MessageBox.Show("UYGULAMA ID = 0");
                            return;
                        }

                        // The chosen application's AppType decides which extra data are gathered.
                        // For AppType values other than 9, 8 and 10, no field of r32MessagePayment
                        // is set, and the refund call still runs with the default-constructed
                        // request.
                        if (form2.pstPaymentApplicationInfoSelected.AppType == 9)
                        {
                            paymentApplicationNumber = 5;//max number of application for loyalty service
                            paymentApplicationNumberFout = 0;
                            // Loads the loyalty services of the selected application, identified
                            // by its u16AppId, into loyaltyServiceInfo;
                            // paymentApplicationNumberFout returns how many were found.
                            u32result = Json_GMPSmartDLL.FP3_GetVasLoyaltyServiceInfo(CurrentInterface, ref paymentApplicationNumber, 
                                                                  ref paymentApplicationNumberFout, ref loyaltyServiceInfo, 
                                                                  form2.pstPaymentApplicationInfoSelected.u16AppId);
                            if (u32result != 0)
                            {
                                HandleErrorCode(u32result);
                                break;
                            }
                            else
                            {
                                // No services found: break with u32result still 0, the same as an
                                // empty application list.
                                if (paymentApplicationNumberFout == 0)
                                {
                                    MessageBox.Show("ÖKC Üzerinde Servis Listesi Bulunamadı", "HATA", MessageBoxButtons.OK);
                                    break;
                                }
                            }
                            // form2 is replaced by a picker over the loyalty list. From here on
                            // form2 refers to the service choice, and nothing more is read from
                            // the chosen application.
                            form2 = new PaymentAppForm(paymentApplicationNumberFout, loyaltyServiceInfo);
                            dialog = form2.ShowDialog();
                            if (dialog != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
                                if (form2.m_stLoyaltyServiceInfo == null)
                                {
                                    MessageBox.Show("Lütfen Servis Seçiniz");
                                    return;
                                }
                            }
                            // The provision id is asked for as free text and stored unchanged in
                            // PaymentProvisionId.
                            form = new GetInputForm("PROVISION ID", "", 2);
                            dialog = form.ShowDialog();
                            if (dialog != DialogResult.OK) {
                                return;
                            }

                            // PaymentAppForm built with 1 yields m_paymentType, which becomes
                            // typeOfPayment instead of a fixed value.
                            PaymentAppForm paymentTypeForm = new PaymentAppForm(1);
                            dialog = paymentTypeForm.ShowDialog();
                            if (dialog != DialogResult.OK) {
                                return;
                            }

                            // Both bankBkmId and LoyaltyServiceId come from the selected loyalty
                            // service, not from the application picked first.
                            r32MessagePayment.PaymentProvisionId = form.textBox1.Text;
                            r32MessagePayment.typeOfPayment = paymentTypeForm.m_paymentType;
                            r32MessagePayment.payAmountCurrencyCode = currencyCode;
                            r32MessagePayment.payAmount = u32Fees;
                            r32MessagePayment.bankBkmId = form2.pstLoyaltyServiceInfoSelected.u16AppId;
                            r32MessagePayment.LoyaltyServiceId = form2.pstLoyaltyServiceInfoSelected.ServiceId;
                        }
                        //Bonus App requires provision id to use, and bonus also requires the application id
                        else if (form2.pstPaymentApplicationInfoSelected.AppType == 8) {
                            // Only a provision id is asked for here; there is no payment-type
                            // picker, and typeOfPayment is fixed to 8, the same number as this
                            // AppType.
                            form = new GetInputForm("PROVISION ID", "", 2);
                            dialog = form.ShowDialog();
                            if (dialog != DialogResult.OK) {
                                return;
                            }

                            r32MessagePayment.PaymentProvisionId = form.textBox1.Text;
                            r32MessagePayment.typeOfPayment = 8;
                            r32MessagePayment.payAmountCurrencyCode = currencyCode;
                            r32MessagePayment.payAmount = u32Fees;
                            // Unlike the loyalty branch, bankBkmId takes the selected
                            // application's u16AppId.
                            r32MessagePayment.bankBkmId = form2.pstPaymentApplicationInfoSelected.u16AppId;
                        }
                        //PLUXEE App requires provision id to use, and PLUXEE also requires the application id
                        else if (form2.pstPaymentApplicationInfoSelected.AppType == 10) {
                            form = new GetInputForm("PROVISION ID", "", 2);
                            dialog = form.ShowDialog();
                            if (dialog != DialogResult.OK) {
                                return;
                            }

                            // Same payment-type picker as the loyalty branch; bankBkmId again
                            // comes from the application, since no service is chosen.
                            PaymentAppForm paymentTypeForm = new PaymentAppForm(1);
                            dialog = paymentTypeForm.ShowDialog();
                            if (dialog != DialogResult.OK) {
                                return;
                            }

                            r32MessagePayment.PaymentProvisionId = form.textBox1.Text;
                            r32MessagePayment.typeOfPayment = paymentTypeForm.m_paymentType;
                            r32MessagePayment.payAmountCurrencyCode = currencyCode;
                            r32MessagePayment.payAmount = u32Fees;
                            r32MessagePayment.bankBkmId = form2.pstPaymentApplicationInfoSelected.u16AppId;
                        }

                        // Sends the assembled request; only its result code is used, through the
                        // bottom HandleErrorCode, and no response structure is read back.
                        u32result = Json_GMPSmartDLL.FP3_FunctionVasPaymentRefund(CurrentInterface, ref r32MessagePayment, 120000);
                    }
                    break;
                              
                // Bank refund: amount, bank application, refund kind and the original
                // transaction's details are gathered step by step. FP3_FunctionBankingRefundExt
                // then sends them, and the returned ST_PAYMENT_RESPONSE is displayed.
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BANKA_IADE:
                    if (m_txtInputData.Text != "") {
                        u32Fees = Convert.ToUInt32(m_txtInputData.Text);
                    }
                    else {
                        MessageBox.Show("Tutar Girin...");
                        return;
                    }

                    // Queries up to 24 payment applications. Unlike the VAS branch, an error or an
                    // empty list returns, so the bottom HandleErrorCode does not run after these
                    // messages.
                    u32result = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref paymentApplicationNumber, ref paymentApplicationNumberFout, ref pstPaymentApplication, 24);
                    if (u32result != 0)
                    {
                        HandleErrorCode(u32result);
                        return;
                    }
                    else
                    {
                        if (paymentApplicationNumberFout == 0)
                        {
                            MessageBox.Show("ÖKC Üzerinde Ödeme Uygulaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                            return;
                        }
                    }

                    form2 = new PaymentAppForm(paymentApplicationNumberFout, pstPaymentApplication);
                    dialog = form2.ShowDialog();
                    if (dialog != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        if (form2.pstPaymentApplicationInfoSelected == null)
                        {
                            MessageBox.Show("Select BANK first...");
                            return;
                        }

                        // bankBkmId is taken from the selected bank's u16BKMId and is later passed
                        // on to BankRefundParameters.
                        if (form2.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null)) {
                            r32MessagePayment.bankBkmId = 0;
                        } else {
                            r32MessagePayment.bankBkmId = form2.pstPaymentApplicationInfoSelected.u16BKMId;
                        }
                    }

                    // typeOfPayment 17 and TRY are fixed for this branch; the currency combo box
                    // plays no part.
                    r32MessagePayment.typeOfPayment = 17;
                    r32MessagePayment.payAmount = u32Fees;
                    r32MessagePayment.payAmountCurrencyCode = CurrencyCodes.TRY;
                    // BankAppParams(true) contributes one answer: when missingInput is set, the
                    // manual-entry flag is ORed into transactionFlag, leaving any other bits
                    // unchanged.
                    bankparamsfrm = new BankAppParams(true);
                    dialog = bankparamsfrm.ShowDialog();
                    if (dialog != DialogResult.OK){
                        return;
                    }

                    if (bankparamsfrm.missingInput) {
                        r32MessagePayment.transactionFlag |= (uint)FinancialAppTransactoinFlag.ALLOW_USER_TO_SELECT_MANUAL_ENTRY_YOURSELF;
                    }

                    // The chosen refund kind is read afterwards through the static
                    // PaymentRefundForm.PaymentRefundIndex, not through this instance.
                    PaymentRefundForm paymentRefundForm = new PaymentRefundForm();
                    dialog = paymentRefundForm.ShowDialog();
                    if (dialog != DialogResult.OK)
                    {
                        return;
                    }

                    // Maps the refund form's index to subtypeOfPayment: 0 to 6, 1 to 4, 2 to 5, 3
                    // to 7, 4 to 8. Any other index keeps the 0 set here, which is then handled
                    // the same way as 6, 7 and 8 below.
                    r32MessagePayment.subtypeOfPayment = 0;
                    switch (PaymentRefundForm.PaymentRefundIndex){
                        case 0:
                            r32MessagePayment.subtypeOfPayment = 6;
                            break;
                        case 1:
                            r32MessagePayment.subtypeOfPayment = 4;
                            break;
                        case 2:
                            r32MessagePayment.subtypeOfPayment = 5;
                            break;
                        case 3:
                            r32MessagePayment.subtypeOfPayment = 7;
                            break;
                        case 4:
                            r32MessagePayment.subtypeOfPayment = 8;
                            break;
                    }

                    // Subtype 4 (index 1) asks only for the loyalty amount to refund and then goes
                    // straight to the terminal id, skipping the original-transaction prompts.
                    if (r32MessagePayment.subtypeOfPayment == 4)
                    {
                        form = new GetInputForm("LOYALTY AMOUNT TO REFUND", "0", 2);
                        dialog = form.ShowDialog();
                        r32MessagePayment.payAmountBonus = Convert.ToUInt32(form.textBox1.Text);
                        if (dialog != DialogResult.OK)
                        {
                            return;
                        }
                    }

        
                    // Subtype 5 (index 2) asks for an instalment count and then a loyalty amount;
                    // it also skips the original-transaction prompts.
                    if (r32MessagePayment.subtypeOfPayment == 5)
                    {
                        r32MessagePayment.numberOfinstallments = 1;
                        form = new GetInputForm(Localization.InstalmentCount, "0-9", 2);
                        dialog = form.ShowDialog();
                        if (dialog != DialogResult.OK)
                        {
                            return;
                        }

                        // An empty instalment count stops the refund with a message; any other
                        // text must parse as a ushort, e.g. "3" gives 3.
                        if (form.textBox1.Text == null || form.textBox1.Text == "") 
                        {
                            MessageBox.Show("Enter number of installment count...");
                            return;
                        } 
                        r32MessagePayment.numberOfinstallments = Convert.ToUInt16(form.textBox1.Text);

                        form = new GetInputForm("LOYALTY AMOUNT TO REFUND", "0", 2);
                        dialog = form.ShowDialog();
                        r32MessagePayment.payAmountBonus = Convert.ToUInt32(form.textBox1.Text);
                        if (dialog != DialogResult.OK)
                        {
                            return;
                        }
                    }

                    // Subtypes 0, 6, 7 and 8 open BankRefundParameters for the chosen bank. Each
                    // of that form's boolean flags then decides, in a fixed order, whether one
                    // more field of the original transaction is asked for.
                    if (r32MessagePayment.subtypeOfPayment == 6 ||
                        r32MessagePayment.subtypeOfPayment == 0 ||
                        r32MessagePayment.subtypeOfPayment == 7 ||
                        r32MessagePayment.subtypeOfPayment == 8)
                    {

                        // bankBkmId goes into the form's constructor; after OK, the
                        // underscore-prefixed flags of this instance drive the prompts below.
                        bankRefundParamsForm = new BankRefundParameters(r32MessagePayment.bankBkmId);
                        dialog = bankRefundParamsForm.ShowDialog();
                        if (dialog != DialogResult.OK)
                        {
                            return;
                        }

                        if (r32MessagePayment.subtypeOfPayment == 4) {
                            form = new GetInputForm(Localization.LoyaltyAmountToRefund, "", 2);
                            dialog = form.ShowDialog();
                            if (dialog != DialogResult.OK) {
                                return;
                            }

                            r32MessagePayment.payAmountBonus = Convert.ToUInt32(form.textBox1.Text);
                        }
                        else if (r32MessagePayment.subtypeOfPayment == 5) {

                            r32MessagePayment.numberOfinstallments = 1;
                            form = new GetInputForm(Localization.InstalmentCount, "0-9", 2);
                            dialog = form.ShowDialog();
                            if (dialog != DialogResult.OK) {
                                return;
                            }

                            r32MessagePayment.numberOfinstallments = Convert.ToUInt16(form.textBox1.Text);

                            form = new GetInputForm("LOYALTY AMOUNT TO REFUND", "0", 2);
                            dialog = form.ShowDialog();
                            r32MessagePayment.payAmountBonus = Convert.ToUInt32(form.textBox1.Text);
                            if (dialog != DialogResult.OK) {
                                return;
                            }
                        }
                        else if (r32MessagePayment.subtypeOfPayment == 6 ||
                                 r32MessagePayment.subtypeOfPayment == 0 ||
                                 r32MessagePayment.subtypeOfPayment == 7 ||
                                 r32MessagePayment.subtypeOfPayment == 8)
                        {
                            // payAmount came from the amount box, which cannot be empty at this
                            // point, so this prompt appears only when 0 was typed. TryParse leaves
                            // 0 for unreadable text.
                            if (r32MessagePayment.payAmount == 0) {
                                form = new GetInputForm("AMOUNT TO BE REFUNDED", "0", 2);
                                dialog = form.ShowDialog();
                                uint.TryParse(form.textBox1.Text, out r32MessagePayment.payAmount);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            // On this path payAmountBonus is still 0, because only subtypes 4 and
                            // 5 set it, so the flag alone decides whether the loyalty amount is
                            // asked for.
                            if (bankRefundParamsForm._LoyaltyPointToRefund && r32MessagePayment.payAmountBonus == 0) {
                                form = new GetInputForm("LOYALTY AMOUNT TO REFUND", "0", 2);
                                dialog = form.ShowDialog();
                                r32MessagePayment.payAmountBonus = Convert.ToUInt32(form.textBox1.Text);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            if (bankRefundParamsForm._CurrencyCodeOfAmountToRefund && r32MessagePayment.payAmountCurrencyCode == 0 ) {
                                form = new GetInputForm("CURRENCY CODE", "0", 2);
                                dialog = form.ShowDialog();
                                r32MessagePayment.payAmountCurrencyCode = Convert.ToByte(form.textBox1.Text);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            // RRN, merchant id, authorization code and reference code are each
                            // turned into bytes with Encoding.Default; for ASCII digits and
                            // letters that is one byte per character, e.g. the sample 123456789012
                            // gives 12 bytes.
                            if (bankRefundParamsForm._RRN) {
                                form = new GetInputForm("REFRRN (max 12)", "123456789012", 2);
                                dialog = form.ShowDialog();
                                r32MessagePayment.OrgTransData.rrn = System.Text.Encoding.Default.GetBytes(form.textBox1.Text);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            if (bankRefundParamsForm._OriginalMerchantId) {
                                form = new GetInputForm("MERCHANT ID (max 15)", "123456789012345", 2);
                                dialog = form.ShowDialog();
                                r32MessagePayment.OrgTransData.MerchantId = System.Text.Encoding.Default.GetBytes(form.textBox1.Text);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            if (bankRefundParamsForm._AuthorizationNumber) {
                                form = new GetInputForm("AUTHORIZATION NUMBER (max 6)", "ABC123", 2);
                                dialog = form.ShowDialog();
                                r32MessagePayment.OrgTransData.AuthorizationCode = System.Text.Encoding.Default.GetBytes(form.textBox1.Text);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            if (bankRefundParamsForm._TransactionReferenceCode) {
                                form = new GetInputForm("REF CODE OF TRANSACTION (max 10)", "1234567890", 2);
                                dialog = form.ShowDialog();
                                r32MessagePayment.OrgTransData.referenceCodeOfTransaction = System.Text.Encoding.Default.GetBytes(form.textBox1.Text);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            // TryParse leaves TransactionType at 0 when the text is not a byte.
                            // The value set here controls the instalment prompt further down.
                            if (bankRefundParamsForm._OriginalTransactionType){
                                form = new GetInputForm("TYPE 1:SALE 2:INSTALMENT 3:POINT SALE", "1", 2);
                                dialog = form.ShowDialog();
                                byte.TryParse(form.textBox1.Text, out r32MessagePayment.OrgTransData.TransactionType);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            if (bankRefundParamsForm._OriginalTransactionAmount) {
                                form = new GetInputForm("ORG TRANSACTION AMOUNT", "0", 2);
                                dialog = form.ShowDialog();
                                uint.TryParse(form.textBox1.Text, out r32MessagePayment.OrgTransData.TransactionAmount);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            // The original instalment count is asked for only when its flag is set
                            // and TransactionType is 2. It therefore depends on the type prompt
                            // above having run first; with _OriginalTransactionType off,
                            // TransactionType stays unchanged.
                            if (bankRefundParamsForm._OriginalInstallmentCount && r32MessagePayment.OrgTransData.TransactionType == 2) {
                                form = new GetInputForm("INSTALMENT NUMBER (1-9)", "0", 2);
                                dialog = form.ShowDialog();
                                ushort.TryParse(form.textBox1.Text, out r32MessagePayment.OrgTransData.NumberOfinstallments);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                                r32MessagePayment.OrgTransData.NumberOfinstallments = Convert.ToUInt16(form.textBox1.Text);
                            }

                            // Loyalty amount of the original transaction, parsed with
                            // Convert.ToUInt32 from text that defaults to "0".
                            if (bankRefundParamsForm._OriginalLoyaltyAmount) {
                                form = new GetInputForm("ORG LOYALTY AMOUNT", "0", 2);
                                dialog = form.ShowDialog();
                                r32MessagePayment.OrgTransData.LoyaltyAmount = Convert.ToUInt32(form.textBox1.Text);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }

                            // TransactionDate is allocated as 5 bytes before the by-ref call, and
                            // the helper is given the same length 5; the sample 1510221350 shows
                            // the ten-digit YYMMDDHHMM input.
                            if (bankRefundParamsForm._OriginalTransactionDate) {
                                form = new GetInputForm("ORGINAL DATE YYMMDDHHMM", "1510221350", 2);
                                dialog = form.ShowDialog();
                                r32MessagePayment.OrgTransData.TransactionDate = new byte[5];
                                ConvertStringToHexArray(form.textBox1.Text, ref r32MessagePayment.OrgTransData.TransactionDate, 5);
                                if (dialog != DialogResult.OK) {
                                    return;
                                }
                            }
                        }
                    }

                    // Every bank refund subtype reaches this point: the terminal id is asked for
                    // last, then raw data and a unique id are attached.
                    form = new GetInputForm("TERMINAL ID (max 8)", "12345678", 2);
                    dialog = form.ShowDialog();
                    r32MessagePayment.terminalId = System.Text.Encoding.Default.GetBytes(form.textBox1.Text);
                    if (dialog != DialogResult.OK) {
                        return;
                    }
                    // A fixed text is sent as raw data, and rawDataLen is its byte length cast to
                    // ushort.
                    r32MessagePayment.rawData = System.Text.Encoding.Default.GetBytes("RawData from external application for the payment application");
                    r32MessagePayment.rawDataLen = (ushort)r32MessagePayment.rawData.Length;
                    // GenerateUniqueId supplies BankPaymentUniqueId for this request; the
                    // status-check branch below instead sends whatever text comboBoxUniquId holds.
                    r32MessagePayment.BankPaymentUniqueId = GenerateUniqueId();
                       
                    ST_PAYMENT_RESPONSE r32Response = new ST_PAYMENT_RESPONSE();
                    // The response is displayed whatever u32result is, and the result code itself
                    // goes to the bottom HandleErrorCode.
                    u32result = Json_GMPSmartDLL.FP3_FunctionBankingRefundExt(CurrentInterface, ref r32MessagePayment, ref r32Response, 120000);
                    DisplayPaymentResponse(r32Response);
                   break;

                // Bank void: a fixed typeOfPayment 28, subtype 0 and TRY with the typed amount,
                // then a bank picked from the device list, then terminal id, batch number and
                // STAN. All of it is sent through FP3_FunctionBankingRefund, with no response
                // structure read.
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BANKA_IPTAL:
                    if (m_txtInputData.Text != "") {
                        u32Fees = Convert.ToUInt32(m_txtInputData.Text);
                    } else {
                        MessageBox.Show("Tutar Girin...");
                        return;
                    }

                    r32MessagePayment.typeOfPayment = 28;
                    r32MessagePayment.subtypeOfPayment = 0;
                    r32MessagePayment.payAmount = u32Fees;
                    r32MessagePayment.payAmountCurrencyCode = CurrencyCodes.TRY;
                    r32MessagePayment.BankPaymentUniqueId = GenerateUniqueId();

                    // Same application query and empty-list handling as the bank refund branch:
                    // errors and empty lists return.
                    u32result = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref paymentApplicationNumber, ref paymentApplicationNumberFout, ref pstPaymentApplication, 24);
                    if (u32result != 0) {
                        HandleErrorCode(u32result);
                        return;
                    } else {
                        if (paymentApplicationNumberFout == 0) {
                            MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                            return;
                        }
                    }

                    form2 = new PaymentAppForm(paymentApplicationNumberFout, pstPaymentApplication);
                    dialog = form2.ShowDialog();
                    if (dialog != DialogResult.OK) {
                        return;
                    }

                    if (form2.pstPaymentApplicationInfoSelected == null) {
                        MessageBox.Show("Select BANK first...");
                        return;
                    }

                    if (form2.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null)) {
                        r32MessagePayment.bankBkmId = 0;
                    } else {
                        r32MessagePayment.bankBkmId = form2.pstPaymentApplicationInfoSelected.u16BKMId;
                    }

                    //original transaction data

                    form = new GetInputForm("TERMINAL ID (max 8)", "12345678", 2);
                    dialog = form.ShowDialog();        
                    r32MessagePayment.terminalId = System.Text.Encoding.Default.GetBytes(form.textBox1.Text);
                    if (dialog != DialogResult.OK) {
                        return;
                    }

                    // Batch and STAN numbers go into batchNo and stanNo as unsigned integers, e.g.
                    // 0 from the default text.
                    form = new GetInputForm("BATCH NO", "0", 2);
                    dialog = form.ShowDialog();
                    r32MessagePayment.batchNo = Convert.ToUInt32(form.textBox1.Text);
                    if (dialog != DialogResult.OK) {
                        return;
                    }

                    form = new GetInputForm("STAN NO", "0", 2);
                    dialog = form.ShowDialog();
                    r32MessagePayment.stanNo = Convert.ToUInt32(form.textBox1.Text);
                    if (dialog != DialogResult.OK) {
                        return;
                    }
                    r32MessagePayment.rawData = System.Text.Encoding.Default.GetBytes("RawData from external application for the payment application");
                    r32MessagePayment.rawDataLen = (ushort)r32MessagePayment.rawData.Length;
                    r32MessagePayment.BankPaymentUniqueId = GenerateUniqueId();

                    u32result = Json_GMPSmartDLL.FP3_FunctionBankingRefund(CurrentInterface, ref r32MessagePayment, 120000);
                    break;

                // Opens the drawer through GMPSmartDLL directly, not the Json_GMPSmartDLL wrapper
                // used by the transaction branches.
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_CEKMECE_ACMA:
                    u32result = GMPSmartDLL.FP3_FunctionOpenDrawer(CurrentInterface);
                    break;

                // Bank batch: asks for a BKM id, e.g. 0 from the default text, and calls
                // FP3_FunctionBankingBatch with a 24-entry response array; only u32result is
                // reported afterwards.
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_BANKA_GUN_SONU:
                    ushort BankId = 0;
                    ushort response = 0;

                    form = new GetInputForm("BKM ID", "0", 2);
                    dialog = form.ShowDialog();
                    BankId = Convert.ToUInt16(form.textBox1.Text);
                    if (dialog != DialogResult.OK)
                    {
                        return;
                    }
                    ST_MULTIPLE_BANK_RESPONSE[] response2 = new ST_MULTIPLE_BANK_RESPONSE[24];

                    u32result = Json_GMPSmartDLL.FP3_FunctionBankingBatch(CurrentInterface, BankId, ref response, ref response2, 120000);
                    break;

                // The bank and device parameter loads, the NTP check and paper eject are single
                // GMPSmartDLL calls whose only output is u32result.
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_BANKA_PARAM_YUKLE:
                    u32result = GMPSmartDLL.FP3_FunctionBankingParameter(CurrentInterface, 120000);
                    break;

                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_PARAM_YUKLE:
                    u32result = GMPSmartDLL.FP3_FunctionEcrParameter(CurrentInterface, 120000);
                    break;

                case FunctionFlags.GMP_EXT_DEVICE_FUNC_NTP_CHECK:
                    u32result = GMPSmartDLL.FP3_FunctionNTP_Check(CurrentInterface);
                    break;

                case FunctionFlags.GMP_EXT_DEVICE_FUNC_PAPER_EJECT:
                    u32result = GMPSmartDLL.FP3_FunctionPaperEject(CurrentInterface);
                    break;

                // Checks a payment by the trimmed text of comboBoxUniquId, passed as a char array;
                // the response is displayed regardless of the result code.
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_CHECK_PAYMENT_STATUS:
                    ST_PAYMENT_RESPONSE r32Response3 = new ST_PAYMENT_RESPONSE();
                    char[] cArray = comboBoxUniquId.Text.Trim().ToCharArray();
                    
                    u32result = Json_GMPSmartDLL.FP3_FunctionPaymentCheck(CurrentInterface, cArray, ref r32Response3, 120000);
                    DisplayPaymentResponse(r32Response3);

                    break;

                // All report functions share one parameter block. For the generic reports, the
                // function value itself is passed to FP3_FunctionReports as (int)functions.
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_Z_RAPOR:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_X_RAPOR:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_MALI_RAPOR:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_EKU_RAPOR:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_MALI_KUMULATIF:
				case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_Z_RAPOR_GONDER:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SON_FIS_KOPYA:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SON_KOPYA:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_IKI_TARIH_ARASI:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_FISTEN_FISE:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_DETAIL:
                case FunctionFlags.GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SUMMARY:
				case FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_AYLIK_RAPOR_GONDER:
                    // Each range field is set only when its box has text, so blank boxes keep the
                    // defaults; non-numeric text makes Convert.ToUInt32 throw.
                    if (m_ZNo_Start.Text != "")
                    {
                        pstMessage.start.ZNo = Convert.ToUInt32(m_ZNo_Start.Text);
                    }

                    if (m_ZNo_Finish.Text != "")
                    {
                        pstMessage.finish.ZNo = Convert.ToUInt32(m_ZNo_Finish.Text);
                    }

                    if (m_FNo_Start.Text != "")
                    {
                        pstMessage.start.FNo = Convert.ToUInt32(m_FNo_Start.Text);
                    }

                    if (m_FNo_Finish.Text != "")
                    {
                        pstMessage.finish.FNo = Convert.ToUInt32(m_FNo_Finish.Text);
                    }

                    if (m_EkuNo.Text != "")
                    {
                        pstMessage.EKUNo = Convert.ToUInt32(m_EkuNo.Text);
                    }

                    // The supervisor password starts empty and is replaced only by a non-empty
                    // entry. PassForm's dialog result is not checked, so closing it counts as
                    // entering nothing.
                    pstMessage.Password.supervisor = "";
                    
                    PassForm pp;
                    pp = new PassForm();
                    pp.ShowDialog();

                    if (pp.m_PASS != "")
                    {
                        pstMessage.Password.supervisor = pp.m_PASS;
                    }
                    
                    // Dates are sent only while checkBox1 is ticked. The year is cut to its last
                    // two digits, e.g. 2015 becomes "15" and then the byte 15.
                    if (checkBox1.Checked)
                    {
                        pstMessage.start.date.day = (byte)m_Date_Start.Value.Day;
                        pstMessage.start.date.month = (byte)m_Date_Start.Value.Month;
                        pstMessage.start.date.year = Convert.ToByte((m_Date_Start.Value.Year.ToString()).Substring(2, 2));
                        pstMessage.start.time.hour = (byte)m_Date_Start.Value.Hour;
                        pstMessage.start.time.minute = (byte)m_Date_Start.Value.Minute;
                        pstMessage.start.time.second = (byte)m_Date_Start.Value.Second;
                        pstMessage.finish.date.day = (byte)m_Date_Finish.Value.Day;
                        pstMessage.finish.date.month = (byte)m_Date_Finish.Value.Month;
                        pstMessage.finish.date.year = Convert.ToByte((m_Date_Finish.Value.Year.ToString()).Substring(2, 2));
                        pstMessage.finish.time.hour = (byte)m_Date_Finish.Value.Hour;
                        pstMessage.finish.time.minute = (byte)m_Date_Finish.Value.Minute;
                        pstMessage.finish.time.second = (byte)m_Date_Finish.Value.Second;
                    }

                    // The Z report send reads the report into ST_Z_REPORT and displays it only
                    // when the call succeeds; it and the monthly report run without checking the
                    // password.
                    if (functions == FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_Z_RAPOR_GONDER)
                    {
                        ST_Z_REPORT r32ZReport = new ST_Z_REPORT();
                        u32result = Json_GMPSmartDLL.FP3_FunctionReadZReport(CurrentInterface, ref pstMessage, ref r32ZReport, 120000);
                        if (u32result == 0)
                        {
                            DisplayZReport(r32ZReport);
                        }
                    }
                    else if (functions == FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_AYLIK_RAPOR_GONDER)
                    {
                        ST_DM_REPORT tmp = new ST_DM_REPORT();
                        u32result = Json_GMPSmartDLL.FP3_FunctionReadDM_Report(CurrentInterface, ref pstMessage, ref tmp, 120000);
                        if (u32result == 0)
                        {
                            DisplayDM_Report(tmp);
                        }
                    } 
                    else
                    {
                        // Other reports run only with a non-empty password; otherwise no device
                        // call is made and u32result stays 0.
                        if (pp.m_PASS != "")
                        {
                            u32result = Json_GMPSmartDLL.FP3_FunctionReports(CurrentInterface, (int)functions, ref pstMessage, 120000);
                        }
                    }

                    break;

            }

            // Reached by every case that ends with break, including those that made no device
            // call, in which case HandleErrorCode receives 0.
            HandleErrorCode(u32result);
        }

        
        /// <summary>
        /// Enables both date pickers on every change of checkBox1, whether it was ticked or
        /// cleared; the click handler reads the pickers only while the box is ticked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            m_Date_Start.Enabled = true;
            m_Date_Finish.Enabled = true;
        }

        /// <summary>
        /// Appends str to m_listTransaction: only the item's Text is added, so the list receives a
        /// new entry built from that string.
        /// </summary>
        private void TransactionInfo(string str)
        {
            ListViewItem item;
            item = new ListViewItem(str);
            m_listTransaction.Items.Add(item.Text);
        }
    }
}
