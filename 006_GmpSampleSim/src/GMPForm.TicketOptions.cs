/*
 * Handles menu and button clicks on the main form that drive the fiscal device through the GMP3
 * interop wrappers. It covers editing the ticket header, handing an open ticket to the ECR for
 * payment, selling tax-base-free items, customer advances, EKU module info, tax-free refunds,
 * choosing a payment application and starting tickets. Most handlers branch on m_rbBatchMode: when
 * it is checked they encode the command into a 1024-byte buffer with a prepare_ call and queue it
 * through AddIntoCommandBatch. Otherwise they call the matching FP3_ function on CurrentInterface,
 * using the handle from GetTransactionHandle and a timeout in milliseconds. Results come back
 * through ref structs, mostly ST_TICKET, which DisplayTransaction shows. Two labels,
 * m_lblOptionSum and m_lblMatrahsizOptionSum, hold integer state that the checkbox and radio
 * handlers build and the complete buttons read.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;


namespace GmpSampleSim
{
    public partial class GMPForm : System.Windows.Forms.Form
    {
        #region UNIVERSAL GENERIC API FUNCTION CALL HANDLERS

        #region TICKET HEADER

        /// <summary>
        /// Reads the current ticket header and opens one input dialog per field. It then shows the
        /// space figures, asks for a password and writes the edited header back. Cancelling at any
        /// step returns without writing anything.
        /// </summary>
        private void m_getSetTicketHeaderMenuItem_Click(object sender, EventArgs e)
        {
            ST_TICKET_HEADER pTicketHeader = new ST_TICKET_HEADER();
            UInt16 TotalSpace = 0;
            UInt16 UsedSpace = 0;
            // 0xFF is passed as the header index, and TotalSpace comes back by ref with the
            // device's capacity for header records. A non-OK code is reported and ends the method,
            // so no dialog opens with an unread header.
            uint nRet = Json_GMPSmartDLL.FP3_GetTicketHeader(CurrentInterface, 0xFF, ref pTicketHeader, ref TotalSpace, 10000);
            if (nRet != GMP3_RET.GMP3_OK)
            {
                HandleErrorCode(nRet);
                return;
            }

            // Each dialog is seeded with the field's current value. The text box is copied back
            // before the result is checked, so a cancelled field keeps what was typed, but the
            // method returns before anything is sent. The same pattern repeats for every field
            // below.
            GetInputForm input = new GetInputForm("CUSTOMER NAME 1", pTicketHeader.szMerchName1, 2);
            DialogResult result = input.ShowDialog();
            pTicketHeader.szMerchName1 = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER NAME 2", pTicketHeader.szMerchName2, 2);
            result = input.ShowDialog();
            pTicketHeader.szMerchName2 = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER ADDRESS 1", pTicketHeader.szMerchAddr1, 2);
            result = input.ShowDialog();
            pTicketHeader.szMerchAddr1 = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER ADDRESS 2", pTicketHeader.szMerchAddr2, 2);
            result = input.ShowDialog();
            pTicketHeader.szMerchAddr2 = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER ADDRESS 3", pTicketHeader.szMerchAddr3, 2);
            result = input.ShowDialog();
            pTicketHeader.szMerchAddr3 = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER TAX OFFICE", pTicketHeader.VATOffice, 2);
            result = input.ShowDialog();
            pTicketHeader.VATOffice = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER TAX NUMBER", pTicketHeader.VATNumber, 2);
            result = input.ShowDialog();
            pTicketHeader.VATNumber = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER MERSIS NUMBER", pTicketHeader.MersisNo, 2);
            result = input.ShowDialog();
            pTicketHeader.MersisNo = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER TICARI SICIL NUMBER", pTicketHeader.TicariSicilNo, 2);
            result = input.ShowDialog();
            pTicketHeader.TicariSicilNo = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            input = new GetInputForm("CUSTOMER WEB", pTicketHeader.WebAddress, 2);
            result = input.ShowDialog();
            pTicketHeader.WebAddress = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK)
                return;
            // Used is shown as index + 1 and Free as TotalSpace minus that. For example,
            // TotalSpace 20 with index 4 shows Used 5 and Free 15. Any answer other than OK
            // abandons the edit.
            if (System.Windows.Forms.MessageBox.Show(string.Format("Total Space to SET Ticket Header = {0}\nUsed = {1}\nFree = {2}", TotalSpace, pTicketHeader.index + 1, TotalSpace - pTicketHeader.index - 1), "Continue to SET a new Ticket Header", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                return;

            // The password typed into PassForm is sent as it stands; the dialog's result is not
            // examined.
            PassForm frmpass = new PassForm();
            frmpass.ShowDialog();

            // TotalSpace and UsedSpace are passed by ref, so the device can report them again.
            // This write uses a 100000 ms timeout, ten times the timeout of the read above.
            nRet = Json_GMPSmartDLL.FP3_FunctionChangeTicketHeader(CurrentInterface, frmpass.m_PASS, ref TotalSpace, ref UsedSpace, ref pTicketHeader, 100000);
            HandleErrorCode(nRet);
        }
        #endregion

        #region CONTINUE TICKET IN ECR

        /// <summary>
        /// Hands the open ticket to the ECR with only option bit 0x2 set. In batch mode the command
        /// is queued; otherwise it is sent directly and the returned ticket is shown.
        /// </summary>
        private void m_jumpToECRSinglePaymentMenuItem_Click(object sender, EventArgs e)
        {
            ST_TICKET readTicket = new ST_TICKET();
            if (m_rbBatchMode.Checked)
            {
                Byte[] pcmd = new Byte[1024];
                Int32 nLen = 0;
                // The option value 0x2 is the same bit that the
                // GMP3_OPTION_RETURN_AFTER_SINGLE_PAYMENT checkbox toggles in
                // m_chcJumpToEcrOptions_CheckedChanged.
                nLen = GMPSmartDLL.prepare_JumpToECR(pcmd, pcmd.Length, 0x2UL);
                AddIntoCommandBatch("prepare_JumpToECR", 0xFF8A89, pcmd, nLen);
            }
            else
            {
                string result = "";
                result = "PLEASE USE ECRPOS FOR PAYMENT\r\n" + "WAITING RESPONSE...";
                // Waits up to 100000 ms while payment is taken on the ECR side; readTicket is
                // filled with the ticket's state when the call returns.
                uint errorCode = Json_GMPSmartDLL.FP3_JumpToECR(CurrentInterface, GetTransactionHandle(CurrentInterface), 0x2UL, ref readTicket, 100000);
                // The summary line takes one of three cases. If CashBackAmount is non-zero it
                // shows change due. Otherwise, if the total is non-zero, it shows the remainder;
                // otherwise it shows the amount paid. For example, a total of 1000 with a payment
                // of 600 and no cash back gives a remaining 400.
                if (errorCode == 0)
                {
                    result = string.Format("TOPLAM : {0}", formatAmount(readTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                    if (readTicket.CashBackAmount != 0)
                    {
                        result = result + string.Format(Environment.NewLine + "P.ÜSTÜ : {0}", formatAmount(readTicket.CashBackAmount, ECurrency.CURRENCY_TL));
                    }
                    else if (readTicket.TotalReceiptAmount != 0)
                    {
                        result = result + string.Format(Environment.NewLine + "KALAN : {0}", formatAmount(readTicket.TotalReceiptAmount - readTicket.TotalReceiptPayment, ECurrency.CURRENCY_TL));
                    }
                    else
                    {
                        result = result + string.Format(Environment.NewLine + "ÖDENEN : {0}", formatAmount(readTicket.TotalReceiptPayment, ECurrency.CURRENCY_TL));
                    }
                    DisplayTransaction(readTicket, false);
                }
                // Reached on both outcomes, so HandleErrorCode sees success codes as well as
                // failures here.
                HandleErrorCode(errorCode);
            }

        }
        /// <summary>
        /// Keeps m_lblOptionSum as the integer option mask for the jump-to-ECR command. It finds
        /// the checkbox by its Text and sets or clears that checkbox's bit in the mask.
        /// </summary>
        private void m_chcJumpToEcrOptions_CheckedChanged(object sender, System.EventArgs e)
        {
            // The label text is the only place the mask is stored, so it has to stay a decimal
            // Int32 string; Convert.ToInt32 throws otherwise.
            Int32 nSum = System.Convert.ToInt32(this.m_lblOptionSum.Text);
            CheckBox cb = (CheckBox)sender;
            bool check = false;
            if (cb.Checked)
                check = true;
            // A checkbox whose Text matches no case leaves the sum unchanged, but the label is
            // still rewritten below.
            switch (cb.Text)
            {
                case "GMP3_OPTION_RETURN_AFTER_SINGLE_PAYMENT":
                    {
                        // Checking ORs the bit in, and unchecking subtracts it, relying on an
                        // earlier check having set it. For example, a sum of 6 (0x2 | 0x4) becomes
                        // 4 when 0x2 is unchecked.
                        if (check == false) nSum -= 0x2;
                        else nSum |= 0x2;
                    }
                    break;
                case "GMP3_OPTION_RETURN_AFTER_COMPLETE_PAYMENT":
                    {
                        if (check == false) nSum -= 0x4;
                        else nSum |= 0x4;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_ITEM":
                    {
                        if (check == false) nSum -= 0x8;
                        else nSum |= 0x8;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_VOID_ITEM":
                    {
                        if (check == false) nSum -= 0x10;
                        else nSum |= 0x10;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_VOID_PAYMENT":
                    {
                        if (check == false) nSum -= 0x20;
                        else nSum |= 0x20;
                    }
                    break;
                case "GMP3_OPTION_CONTINUE_IN_OFFLINE_MODE":
                    {
                        if (check == false) nSum -= 0x40;
                        else nSum |= 0x40;
                    }
                    break;
                 case "GMP3_OPTION_DONT_SEND_TRANSACTION_RESULT":
                    {
                        if (check == false) nSum -= 0x80;
                        else nSum |= 0x80;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_CASH_TL":
                    {
                        // The individual payment-type bits start at 0x20000. The range from 0x100
                        // to 0x10000 is not touched by any checkbox in this handler.
                        if (check == false) nSum -= 0x20000;
                        else nSum |= 0x20000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_CASH_EXCHANGE":
                    {
                        if (check == false) nSum -= 0x40000;
                        else nSum |= 0x40000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_BANKCARD":
                    {
                        if (check == false) nSum -= 0x80000;
                        else nSum |= 0x80000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_YEMEKCEKI":
                    {
                        if (check == false) nSum -= 0x100000;
                        else nSum |= 0x100000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_MOBILE":
                    {
                        if (check == false) nSum -= 0x200000;
                        else nSum |= 0x200000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_HEDIYECEKI":
                    {
                        if (check == false) nSum -= 0x400000;
                        else nSum |= 0x400000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_IKRAM":
                    {
                        if (check == false) nSum -= 0x800000;
                        else nSum |= 0x800000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_ODEMESIZ":
                    {
                        if (check == false) nSum -= 0x1000000;
                        else nSum |= 0x1000000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_KAPORA":
                    {
                        if (check == false) nSum -= 0x2000000;
                        else nSum |= 0x2000000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_PUAN":
                    {
                        if (check == false) nSum -= 0x4000000;
                        else nSum |= 0x4000000;
                    }
                    break;
                case "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT":
                    {
                        // 0x7FE0000 is the sum of every single payment bit from 0x20000 through
                        // 0x4000000, which is ten bits. This box sets or clears all of them at
                        // once.
                        if (check == false) nSum &= ~0x7FE0000;
                        else nSum |= 0x7FE0000;
                    }
                break;
            }
            this.m_lblOptionSum.Text = nSum.ToString();
        }
        /// <summary>
        /// Sends the jump-to-ECR command with the whole mask from m_lblOptionSum and writes a text
        /// summary of the result to textBox1.
        /// </summary>
        private void m_btnCompleteJumpToEcr_Click(object sender, System.EventArgs e)
        {
            ST_TICKET readTicket = new ST_TICKET();
            if (m_rbBatchMode.Checked)
            {
                Byte[] pcmd = new Byte[1024];
                Int32 nLen = 0;
                // The mask is read from the label text at click time, so it reflects every
                // checkbox change made before the click.
                nLen = GMPSmartDLL.prepare_JumpToECR(pcmd, pcmd.Length, Convert.ToUInt64(this.m_lblOptionSum.Text));
                AddIntoCommandBatch("prepare_JumpToECR", 0xFF8A89, pcmd, nLen);
            }
            else
            {
                string result = "";
                result = "PLEASE USE ECRPOS FOR PAYMENT\r\n" + "WAITING RESPONSE...";
                // This direct call uses a 10000 ms timeout, shorter than the single-payment
                // variant above.
                uint errorCode = Json_GMPSmartDLL.FP3_JumpToECR(CurrentInterface, GetTransactionHandle(CurrentInterface), Convert.ToUInt64(this.m_lblOptionSum.Text), ref readTicket, 10000);
                // On failure the ticket is not displayed. On success HandleErrorCode is not
                // called; only the summary and DisplayTransaction run.
                if (errorCode != ErrorCodes.GMP3_OK)
                { HandleErrorCode(errorCode); }
                else
                {
                    result = string.Format("TOPLAM : {0}", formatAmount(readTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                    if (readTicket.CashBackAmount != 0)
                    {
                        result = result + string.Format(Environment.NewLine + "P.ÜSTÜ : {0}", formatAmount(readTicket.CashBackAmount, ECurrency.CURRENCY_TL));
                    }
                    else if (readTicket.TotalReceiptAmount != 0)
                    {
                        result = result + string.Format(Environment.NewLine + "KALAN : {0}", formatAmount(readTicket.TotalReceiptAmount - readTicket.TotalReceiptPayment, ECurrency.CURRENCY_TL));
                    }
                    else
                    {
                        result = result + string.Format(Environment.NewLine + "ÖDENEN : {0}", formatAmount(readTicket.TotalReceiptPayment, ECurrency.CURRENCY_TL));
                    }
                    DisplayTransaction(readTicket, false);
                }
                // On failure textBox1 receives the waiting message set above; on success it
                // receives the TOPLAM summary built in the else branch.
                if (result.Length > 0)
                {
                    textBox1.Text = result;
                }
            }

        }

        //optional flags start
        private void m_OptionFlagsMenuItem_Click(object sender, EventArgs e)
        {
            uint nRet = 0xF00B;
            ulong retOptions = 0;

            if (m_rbBatchMode.Checked)
            {
                Byte[] pcmd = new Byte[1024];
                Int32 nLen = 0;

                // The arguments 7 and 0 are passed unchanged to both the batch encoder and the
                // direct call; in batch mode only the encoded bytes are queued.
                nLen = GMPSmartDLL.prepare_OptionFlags(pcmd, pcmd.Length, 7, 0);
                AddIntoCommandBatch("prepare_OptionFlags", 0xFF8A89, pcmd, nLen);
            }
            else
            {
                // This direct call uses the same 7 and 0 arguments and a 10000 ms timeout, and its
                // code is always reported.
                nRet = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref retOptions, 7, 0, 10000);
                HandleErrorCode(nRet);
            }
        }
        //optional flags end
        #endregion

        #region SALE ITEM ( BUY ) OPERATIONS

        #region MATRAHSIZ ÖDEME
        private void m_btnCompleteMatrahsiz_Click(object sender, EventArgs e)
        {
            uint nRet = 0xF00B;
            ST_TICKET readTicket = new ST_TICKET();
            uint inputAmount = 0;

            // If nothing is selected in the currency combo, it is forced to the first entry before
            // the index is read.
            if (m_comboBoxCurrency.SelectedIndex == -1)
                m_comboBoxCurrency.SelectedIndex = 0;
            UInt16 currencyCode = (UInt16)m_comboBoxCurrency.SelectedIndex;

            // The raw text is kept before the field is cleared, because the count prefix is parsed
            // from it further down.
            string inputText = m_txtInputData.Text;
            if (m_txtInputData.Text.Length > 0)
            {
                // getAmount parses the whole text as the amount. An empty field shows a prompt and
                // returns before any item is built.
                inputAmount = (uint)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }
            else
            {
                MessageBox.Show("Tutar Giriniz...");
                return;
            }


            byte unitType = 0;
            uint numberOfUnits = 1;

            // Text such as 3X1000 gives a count of 3 from the part before the first X. Without an
            // X the count stays 1, and a non-numeric prefix makes Convert.ToUInt32 throw.
            if (inputText.Contains("X")) { numberOfUnits = Convert.ToUInt32(inputText.Substring(0, inputText.IndexOf('X'))); }

            byte countPrecision = 0;

            ST_ITEM stItem = new ST_ITEM();
            // The item is built as an invoice-type entry in department 0, with unit type 0, price
            // index 0 and no count precision.
            stItem.type = (byte)EItemType.ITEM_TYPE_INVOICE;
            stItem.subType = 0;
            stItem.deptIndex = 0;
            stItem.amount = inputAmount;
            stItem.currency = CurrencyCodes.TRY;
            stItem.count = numberOfUnits;
            stItem.unitType = unitType;
            stItem.pluPriceIndex = 0;
            stItem.countPrecition = countPrecision;

            // subType is replaced by the value held in m_lblMatrahsizOptionSum, which the radio
            // handler keeps. Convert.ToByte throws if the label holds a value outside 0 to 255.
            stItem.subType = Convert.ToByte(this.m_lblMatrahsizOptionSum.Text);
            // Only the listed subtypes ask for extra data; any other value falls to default and
            // the item is sent with just the fields above.
            switch ((ETypeOfMatrahsiz)stItem.subType)
            {
                case ETypeOfMatrahsiz.MATRAHSIZ_TYPE_ILAC:
                case ETypeOfMatrahsiz.MATRAHSIZ_TYPE_MUAYANE:
                case ETypeOfMatrahsiz.MATRAHSIZ_TYPE_MUAYANE_RECETE:
                    {
                        // The three health-related subtypes need a TC number. It is seeded with a
                        // sample value and can be edited in a dialog; cancelling returns before
                        // anything is sent.
                        stItem.tckno = "123456791110";
                        GetInputForm input = new GetInputForm("TC No", stItem.tckno, 2);
                        DialogResult result = input.ShowDialog();
                        stItem.tckno = input.textBox1.Text;
                        if (result != System.Windows.Forms.DialogResult.OK) return;
                    }
                    break;
                case ETypeOfMatrahsiz.MATRAHSIZ_TYPE_INVOICE_COLLECTION:
                    {
                        // Invoice collection sets 0x01 in every byte of a three-byte date. It then
                        // asks for the firm, invoice number and subscriber id, each seeded with a
                        // sample value, and cancelling any of these dialogs returns.
                        stItem.Date = new byte[3];
                        stItem.Date[0] = 0x01;
                        stItem.Date[1] = 0x01;
                        stItem.Date[2] = 0x01;
                        stItem.firm = "TURK TELEKOM A.Ş.";
                        GetInputForm input = new GetInputForm("UTILITY FIRM", stItem.firm, 2);
                        DialogResult result = input.ShowDialog();
                        stItem.firm = input.textBox1.Text;
                        if (result != System.Windows.Forms.DialogResult.OK) return;
                        stItem.invoiceNo = "A-12345678";
                        input = new GetInputForm("INVOICE NO ?", stItem.invoiceNo, 2);
                        result = input.ShowDialog();
                        stItem.invoiceNo = input.textBox1.Text;
                        if (result != System.Windows.Forms.DialogResult.OK) return;
                        stItem.subscriberId = "02120000000";
                        input = new GetInputForm("SUBSCRIBER ID ?", stItem.subscriberId, 2);
                        result = input.ShowDialog();
                        stItem.subscriberId = input.textBox1.Text;
                        if (result != System.Windows.Forms.DialogResult.OK) return;
                    }
                    break;
                default:
                    break;
            }

            if (m_rbBatchMode.Checked)
            {
                Byte[] pcmd = new Byte[1024];
                Int32 nLen = 0;

                // In batch mode the item is only encoded and queued; no ticket is started here.
                nLen = Json_GMPSmartDLL.prepare_ItemSale(pcmd, pcmd.Length, ref stItem);
                AddIntoCommandBatch("prepare_ItemSale", 0xFF8A89, pcmd, nLen);
            }
            else
            {
                // A sale ticket is started through StartTicket first, and then the item is sent on
                // the current transaction handle. The ticket is displayed only when the sale
                // returns OK.
                StartTicket(TTicketType.TProcessSale);
                nRet = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stItem, ref readTicket, 10000);
                HandleErrorCode(nRet);
                if (nRet == GMP3_RET.GMP3_OK)
                {
                    DisplayTransaction(readTicket, false);
                }
            }
        }

        //optionMatrahsiz start
        private void m_rbMatrahsizOption_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps m_lblMatrahsizOptionSum equal to the selected subtype's enum value. Each radio
            // button adds its value when it is checked and subtracts it when it is unchecked.
            Int32 nSum = Convert.ToInt32(this.m_lblMatrahsizOptionSum.Text);
            RadioButton cb = (RadioButton)sender;
            bool check = false;
            if (cb.Checked)
                check = true;
            // Switching radio buttons within a group raises CheckedChanged for both the button
            // being unchecked and the button being checked. The subtraction and addition therefore
            // leave only the new button's value; for example, moving from MUAYANE to ILAC removes
            // MUAYANE's value and adds ILAC's.
            switch (cb.Text)
            {
                case "MATRAHSIZ_TYPE_ILAC":
                    {
                        if (check == false) nSum -= (Int32)ETypeOfMatrahsiz.MATRAHSIZ_TYPE_ILAC;
                        else nSum += (Int32)ETypeOfMatrahsiz.MATRAHSIZ_TYPE_ILAC;
                    }
                    break;
                case "MATRAHSIZ_TYPE_MUAYANE":
                    {
                        if (check == false) nSum -= (Int32)ETypeOfMatrahsiz.MATRAHSIZ_TYPE_MUAYANE;
                        else nSum += (Int32)ETypeOfMatrahsiz.MATRAHSIZ_TYPE_MUAYANE;
                    }
                    break;
                case "MATRAHSIZ_TYPE_MUAYANE_RECETE":
                    {
                        if (check == false) nSum -= (Int32)ETypeOfMatrahsiz.MATRAHSIZ_TYPE_MUAYANE_RECETE;
                        else nSum += (Int32)ETypeOfMatrahsiz.MATRAHSIZ_TYPE_MUAYANE_RECETE;
                    }
                    break;
                case "MATRAHSIZ_TYPE_INVOICE_COLLECTION":
                    {
                        if (check == false) nSum -= (Int32)ETypeOfMatrahsiz.MATRAHSIZ_TYPE_INVOICE_COLLECTION;
                        else nSum += (Int32)ETypeOfMatrahsiz.MATRAHSIZ_TYPE_INVOICE_COLLECTION;
                    }
                    break;
            }
            this.m_lblMatrahsizOptionSum.Text = nSum.ToString();
        }

        #endregion

        /// <summary>
        /// Records a customer advance. It refuses to run if a transaction is already open or the
        /// amount field is empty. It then collects a name, a TCK number and a third value through
        /// dialogs, and finally queues or sends the advance.
        /// </summary>
        private void m_CustomerAdvantageMenuItem_Click(object sender, EventArgs e)
        {
            uint errorCode;
            ST_TICKET readTicket = new ST_TICKET();
            string customerName = "SAMPLE CUSTOMER";
            string customerTckno = "1232434234";
            string customerBarcode = "12324";

            // A non-zero handle means a transaction is already open on this interface. This
            // handler starts its own ticket, so it only runs when no transaction is open.
            if (GetTransactionHandle(CurrentInterface) != 0)
            {
                MessageBox.Show("A Transaction has already started. Multiple sessions can not be managed", "Error", MessageBoxButtons.OK);
                return;
            }
            if (m_txtInputData.Text == "")
            {
                MessageBox.Show("Enter an Amount!", "Error", MessageBoxButtons.OK);
                return;
            }
            GetInputForm input = new GetInputForm("CUSTOMER NAME", customerName, 2);
            DialogResult result = input.ShowDialog();
            customerName = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK) return;
            input = new GetInputForm("TCK NO", customerTckno, 2);
            result = input.ShowDialog();
            customerTckno = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK) return;
            // The third dialog is captioned VK NO, but its text is stored in customerBarcode,
            // which is passed as the last customer field.
            input = new GetInputForm("VK NO", customerBarcode, 2);
            result = input.ShowDialog();
            customerBarcode = input.textBox1.Text;
            if (result != System.Windows.Forms.DialogResult.OK) return;
            if (m_rbBatchMode.Checked)
            {
                Byte[] pcmd = new Byte[1024];
                Int32 nLen = 0;

                // The amount is parsed from the input field at this point. Unlike the sale and
                // refund handlers, this one does not clear the field afterwards.
                nLen = GMPSmartDLL.prepare_KasaAvans(pcmd, pcmd.Length, getAmount(m_txtInputData.Text), customerName, customerTckno, customerBarcode);
                AddIntoCommandBatch("prepare_KasaAvans", 0xFF8A89, pcmd, nLen);
            }
            else
            {
                // The advance ticket has to start before the advance call. If starting fails, the
                // method returns without a message.
                errorCode = StartTicket(TTicketType.TAvans);
                if (errorCode != GMP3_RET.GMP3_OK) return;
                errorCode = Json_GMPSmartDLL.Json_FP3_CustomerAvans(CurrentInterface, GetTransactionHandle(CurrentInterface), getAmount(m_txtInputData.Text), ref readTicket, customerName, customerTckno, customerBarcode, 10000);
                if (errorCode != GMP3_RET.GMP3_OK)
                {
                    HandleErrorCode(errorCode);
                    return;
                }
                // On success the ticket is displayed and HandleErrorCode receives the OK code.
                DisplayTransaction(readTicket, false);
                HandleErrorCode(errorCode);
            }
        }

        #endregion

        #region CNT FUNCTIONS

        /// <summary>
        /// Switches to the first tab and reads EKU module info in two calls. It prints the device
        /// and EKU fields into m_listTransaction and returns the last return code, so callers can
        /// test the result.
        /// </summary>
        private uint LoadEkuModuleInfo()
        {
            tabControl1.SelectedIndex = 0;
            uint nRet = 0;
            ST_EKU_MODULE_INFO stEkuInfo = new ST_EKU_MODULE_INFO();
            // The codes 0xEF10 and 0xEF16 are passed as given, and both reads use the same
            // stEkuInfo by ref. A failure in either read is reported and returned at once, so
            // nothing is printed.
            nRet = Json_GMPSmartDLL.FP3_FunctionEkuReadInfo(CurrentInterface, 0xEF10, ref stEkuInfo, 10000);
            if (nRet != GMP3_RET.GMP3_OK)
            {
                HandleErrorCode(nRet);
                return nRet;
            }
            nRet = Json_GMPSmartDLL.FP3_FunctionEkuReadInfo(CurrentInterface, 0xEF16, ref stEkuInfo, 10000);
            if (nRet != GMP3_RET.GMP3_OK)
            {
                HandleErrorCode(nRet);
                return nRet;
            }
            // Lines are appended in a fixed order, and the "\n" entries give blank separators
            // between the sections.
            TransactionInfo(m_listTransaction, "EKU MODULE INFO (DEVICE)");
            TransactionInfo(m_listTransaction, "------------------------");
            TransactionInfo(m_listTransaction, string.Format("SW VERS     : {0}", stEkuInfo.Device.szSoftVersion));
            TransactionInfo(m_listTransaction, string.Format("HW VERS     : {0}", stEkuInfo.Device.szHardVersion));
            TransactionInfo(m_listTransaction, string.Format("COMPL DATE  : {0}", stEkuInfo.Device.szCompileDate));
            TransactionInfo(m_listTransaction, string.Format("DESCRIPTION : {0}", stEkuInfo.Device.szDescription));
            TransactionInfo(m_listTransaction, string.Format("HW REF      : {0}", stEkuInfo.Device.szHardwareReference));
            TransactionInfo(m_listTransaction, string.Format("HW S/N      : {0}", stEkuInfo.Device.szHardwareSerial));
            TransactionInfo(m_listTransaction, string.Format("CPU         : {0}", stEkuInfo.Device.szCpuID));
            TransactionInfo(m_listTransaction, string.Format("BOOT        : {0}", stEkuInfo.Device.szCpuID));
            TransactionInfo(m_listTransaction, "\n");
            TransactionInfo(m_listTransaction, "EKU MODULE INFO (EKU)");
            TransactionInfo(m_listTransaction, "------------------------");
            TransactionInfo(m_listTransaction, "LAST RECORD");
            TransactionInfo(m_listTransaction, string.Format("  ZNO       : {0}", stEkuInfo.Eku.LastRecord.ZNo));
            TransactionInfo(m_listTransaction, string.Format("  FNO       : {0}", stEkuInfo.Eku.LastRecord.FNo));
            TransactionInfo(m_listTransaction, string.Format("  TYPE      : {0}", stEkuInfo.Eku.LastRecord.Type));
            TransactionInfo(m_listTransaction, string.Format("  DATETIME  : {0}", stEkuInfo.Eku.LastRecord.DateTime));
            TransactionInfo(m_listTransaction, string.Format("  STATUS    : {0}", stEkuInfo.Eku.LastRecord.Status));
            TransactionInfo(m_listTransaction, "\n");
            TransactionInfo(m_listTransaction, "CAPACITY");
            TransactionInfo(m_listTransaction, string.Format("  DATA USED : {0}", stEkuInfo.Eku.DataUsedArea));
            TransactionInfo(m_listTransaction, string.Format("  DATA FREE : {0}", stEkuInfo.Eku.DataFreeArea));
            TransactionInfo(m_listTransaction, string.Format("  HEADER USED: {0}", stEkuInfo.Eku.HeaderUsed));
            // Free header space is worked out as HeaderTotal minus HeaderUsed; for example, 50
            // total and 12 used prints 38.
            TransactionInfo(m_listTransaction, string.Format("  HEADER FREE: {0}", stEkuInfo.Eku.HeaderTotal - stEkuInfo.Eku.HeaderUsed));
            // This line is only reached after both reads returned OK, so it reports success.
            HandleErrorCode(nRet);
            return nRet;
        }

        private void m_ekuInfoMenuItem_Click(object sender, EventArgs e)
        {
            // The returned code is not used by this menu handler; errors have already been shown
            // inside LoadEkuModuleInfo.
            LoadEkuModuleInfo();
        }

        #endregion

        #region TAX FREE

        /// <summary>
        /// Sets a tax-free refund amount in TRY from the input field, using 0 when the field is
        /// empty.
        /// </summary>
        private void m_setTaxRefundMenuItem_Click(object sender, EventArgs e)
        {
            ST_TICKET readTicket = new ST_TICKET();
            int Amount = 0;
            UInt16 currencyCode = CurrencyCodes.TRY;
            uint nRet = 0;
            if (m_txtInputData.Text != "")
            {
                // The field is cleared after parsing, so a second click sends 0 unless a new
                // amount is typed.
                Amount = getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }
            if (m_rbBatchMode.Checked)
            {
                Byte[] pcmd = new Byte[1024];
                Int32 nLen = 0;

                nLen = GMPSmartDLL.prepare_SetTaxFreeRefundAmount(pcmd, pcmd.Length, Amount, currencyCode);
                AddIntoCommandBatch("prepare_SetTaxFreeRefundAmount", 0xFF8A89, pcmd, nLen);
            }
            else
            {
                nRet = Json_GMPSmartDLL.FP3_SetTaxFreeRefundAmount(CurrentInterface, GetTransactionHandle(CurrentInterface), Amount, currencyCode, ref readTicket, 10000);
                if (nRet == GMP3_RET.GMP3_OK)
                {
                    DisplayTransaction(readTicket, false);
                }
            }

            // In batch mode nRet is still 0 here and is passed to HandleErrorCode anyway; in
            // direct mode the ticket is shown only on OK.
            HandleErrorCode(nRet);
        }

        #endregion

        #region VAS APP FUNCTIONS

        /// <summary>
        /// Lists the payment applications on the device and lets the user pick one. It then
        /// requests a single payment for the input amount through that choice.
        /// </summary>
        private void m_getApplicationInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // appCount tells the call how many slots exist and matches the 24-element array. Every
            // element is created first, so no slot is null when the array is passed by ref.
            byte appCount = 24;
            byte foundCount = 0;
            ST_PAYMENT_APPLICATION_INFO[] stPaymentInfo = new ST_PAYMENT_APPLICATION_INFO[24];
            for (int m = 0; m <= 23; m++)
            {
                stPaymentInfo[m] = new ST_PAYMENT_APPLICATION_INFO();
            }

            uint errorCode;

            // foundCount comes back with the number of applications found, and the trailing 8 is
            // passed as given.
            errorCode = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(CurrentInterface, ref appCount, ref foundCount, ref stPaymentInfo, 8);

            if (errorCode != ErrorCodes.GMP3_OK)
            {
                HandleErrorCode(errorCode);
                return;
            }
            // Zero applications found shows an error message and stops before the selection form
            // opens.
            if (foundCount == 0)
            {
                MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                return;
            }

            // PaymentAppForm receives foundCount along with the array. Any result other than OK
            // cancels the payment.
            PaymentAppForm pForm = new PaymentAppForm(foundCount, stPaymentInfo);
            if (pForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;


            // An empty amount field leaves payAmount at 0; otherwise the field is cleared after
            // parsing.
            uint payAmount = 0;
            if (m_comboBoxCurrency.SelectedIndex == -1)
                m_comboBoxCurrency.SelectedIndex = 0;
            UInt16 currencyCode = (UInt16)m_comboBoxCurrency.SelectedIndex;
            if (m_txtInputData.Text.Length > 0)
            {
                payAmount = (uint)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }


            ST_PAYMENT_REQUEST[] stPaymentReq = new ST_PAYMENT_REQUEST[1];
            for (int n = 0; n < stPaymentReq.Length; n++)
            {
                stPaymentReq[n] = new ST_PAYMENT_REQUEST();
            }

            // A single request is built with type 8, subtype 0, TRY, no installments, and a bank
            // id that depends on the selected application.
            stPaymentReq[0].typeOfPayment = 8;
            stPaymentReq[0].subtypeOfPayment = 0;
            stPaymentReq[0].payAmount = payAmount;
            stPaymentReq[0].payAmountCurrencyCode = CurrencyCodes.TRY;
            if (pForm.pstPaymentApplicationInfoSelected.u16BKMId == null)
                stPaymentReq[0].bankBkmId = 0x0;
            else
                stPaymentReq[0].bankBkmId = pForm.pstPaymentApplicationInfoSelected.u16AppId;
            stPaymentReq[0].numberOfinstallments = 0;

            // GetPayment receives the one-element array together with its count of 1.
            GetPayment(stPaymentReq, 1);
        }
        #endregion

        #endregion

        #region START TICKET

        /// <summary>
        /// Starts a ticket whose type comes from the clicked menu item and is queued or sent
        /// according to batch mode. For example, an item named x_3 yields ticket type 3. A name
        /// without an underscore leaves the whole name to be parsed, and Convert.ToInt32 throws.
        /// </summary>
        private void m_ticketHeaderOptions(object sender, EventArgs e)
        {
            ToolStripMenuItem t = (ToolStripMenuItem)sender;
            int ticketType = Convert.ToInt32(t.Name.Substring(t.Name.IndexOf('_') + 1)); // Ticket Type can be deducted by looking at the name given to menu control
            uint errorval = 0;

            if (m_rbBatchMode.Checked)
            {
                Byte[] pcmd = new Byte[1024];
                Int32 nLen = 0;

                nLen = GMPSmartDLL.prepare_TicketHeader(pcmd, pcmd.Length, (TTicketType)ticketType);
                AddIntoCommandBatch("prepare_TicketHeader", 0xFF8A89, pcmd, nLen);
            }

            else
            {
                // If there is no fiscal printer handle, the direct path returns without calling
                // HandleErrorCode.
                if (GMPSmartDLL.FiscalPrinter_GetHandle() == 0) return;
                errorval = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), (TTicketType)ticketType, 10000);
            }
            // In batch mode errorval is still 0 when it reaches this line.
            HandleErrorCode(errorval);
        }
        #endregion

        #region HATALI MENÜLER
        /// <summary>
        /// Opens the Promotion dialog modally; nothing else happens when it closes.
        /// </summary>
        private void promosyonKullanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Promotion().ShowDialog();
        }

        /// <summary>
        /// A two-state toggle driven by the button's caption. The first press starts a meal-voucher
        /// ticket and switches to the payment caption in red. The second press runs the
        /// payment-application flow and restores the start caption in light blue.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if(button1.Text == "Yemek Çeki Başlat")
            {
                // The caption and colour change first, whatever the device calls below return.
                button1.Text = "Yemek Çeki Ödeme";
                button1.BackColor = System.Drawing.Color.Red;
                uint errorval = GMP3_RET.GMP3_OK;
                if (m_rbBatchMode.Checked)
                {
                    Byte[] pcmd = new Byte[1024];
                    Int32 nLen = 0;

                    nLen = GMPSmartDLL.prepare_TicketHeader(pcmd, pcmd.Length, TTicketType.TYemekceki);
                    AddIntoCommandBatch("prepare_TicketHeader", 0xFF8A89, pcmd, nLen);
                }

                else
                {
                    ulong retOptions = 0;
                    // A session is started only when there is no transaction handle. The new
                    // handle is registered with AddTrxHandles before GetTransactionHandle is used
                    // for the option call.
                    if (GetTransactionHandle(CurrentInterface) == 0)
                    {
                        ulong pHandle = 0;
                        // The value 24, the nulls and the zeros are passed as given. isBackground
                        // and the interface's unique id come from form state.
                        errorval = GMPSmartDLL.FP3_Start(CurrentInterface, ref pHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10000);
                        AddTrxHandles(CurrentInterface, pHandle, isBackground);
                        if (errorval != GMP3_RET.GMP3_OK)
                            HandleErrorCode(errorval);
                        // The option arguments 7 and 0 are the same ones
                        // m_OptionFlagsMenuItem_Click sends.
                        errorval = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref retOptions, 7, 0, 10000);
                        if (errorval != GMP3_RET.GMP3_OK) HandleErrorCode(errorval);
                    }
                    // The meal-voucher header is sent whether or not a session was started in this
                    // call.
                    errorval = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TYemekceki, 10000);


                }
                // Only the header call's code reaches this line; failures from the earlier calls
                // were reported inside the block.
                HandleErrorCode(errorval);


            }
            else if(button1.Text == "Yemek Çeki Ödeme")
            {
                // PerformClick raises that menu item's Click event. The caption and colour are
                // then reset whatever the payment outcome.
                m_getApplicationInfoToolStripMenuItem.PerformClick();
                button1.BackColor = System.Drawing.Color.LightBlue;
                button1.Text = "Yemek Çeki Başlat";
            }
        }

        /// <summary>
        /// Raises m_btnStartPairing's Click event, so this menu item does whatever that button's
        /// handlers do.
        /// </summary>
        private void eşleşmeBaslatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_btnStartPairing.PerformClick();
        }

        #endregion
    }
}
