/*
 * Shows a fiscal ticket's contents in the form's list boxes and runs a department item sale
 * through the device library. DepartmentSale builds an item from the form inputs and either
 * serialises it into the command batch or, in direct mode, calls StartTicket to get or reuse a
 * transaction handle for CurrentInterface before selling the item. StartTicket and the sale loop
 * share the per-interface handle and unique id through GetTransactionHandle, AddTrxHandles,
 * DeleteTrxHandles and ClearTransactionUniqueId, so a handle must be registered before later FP3
 * calls use it. Results come back in an ST_TICKET, which DisplayTransaction renders into
 * m_listTransaction and m_listPayment.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GmpSampleSim.Models;
using GmpSampleSim.Properties;
using Newtonsoft.Json;
using Timer = System.Windows.Forms.Timer;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        /// <summary>
        /// Renders a ticket as summary lines in m_listTransaction and printer-copy lines in
        /// m_listPayment; itemDetail adds one block per item carried in this part of the ticket.
        /// Any exception while building lines stops the rendering at that point and is swallowed by
        /// the empty catch, so lines already added stay visible.
        /// </summary>
        private void DisplayTransaction(ST_TICKET pstTicket, bool itemDetail)
        {
            try
            {
                // Switches to the first tab and empties the summary list, so each call shows only
                // the ticket passed in.
                this.tabControl1.SelectedTab = this.tabPage1;
                this.m_listTransaction.Items.Clear();
                string text = "";
                // Each of the 24 unique-id bytes becomes two uppercase hex digits, giving 48
                // characters; a uniqueId shorter than 24 bytes throws here and ends the display
                // through the catch.
                for (int i = 0; i < 24; i++)
                {
                    text += pstTicket.uniqueId[i].ToString("X2");
                }
                // The value is concatenated into the format string itself and no arguments are
                // passed, so Format returns the text unchanged only when that text holds no
                // braces.
                this.TransactionInfo(this.m_listTransaction, string.Format("UNIQUE ID        : " + text, new object[0]));
                this.TransactionInfo(this.m_listTransaction, string.Format("TICKET TYPE      : " + pstTicket.ticketType.ToString(), new object[0]));
                this.TransactionInfo(this.m_listTransaction, string.Format("Z NO             : " + pstTicket.ZNo.ToString(), new object[0]));
                this.TransactionInfo(this.m_listTransaction, string.Format("F NO             : " + pstTicket.FNo.ToString(), new object[0]));
                this.TransactionInfo(this.m_listTransaction, string.Format("EJNO             : " + pstTicket.EJNo.ToString(), new object[0]));
                // The flags are printed as a decimal number left-padded to eight digits, not as
                // hex; a value of 2 prints as 00000002. Each check below then adds one named line
                // per set bit, in the order written rather than in bit order.
                this.TransactionInfo(this.m_listTransaction, string.Format("TRANSACTION FLAG : " + pstTicket.TransactionFlags.ToString().PadLeft(8, '0'), new object[0]));
                if ((pstTicket.TransactionFlags & 2u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_GMP3", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 131072u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_TICKET_HEADER_PRINTED", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 262144u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_TICKET_TOTALS_AND_PAYMENTS_PRINTED", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 524288u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_TICKET_FOOTER_BEFORE_MF_PRINTED", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 1048576u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_TICKET_FOOTER_MF_PRINTED", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 2097152u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_ONLINE_INVOICE_PARAMETERS_SET", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 256u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_TAXFREE_PARAMETERS_SET", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 32768u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_INVOICE_PARAMETERS_SET", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 4096u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_FULL_RCPT_CANCEL", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 8192u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_NONEY_COLLECTION_EXISTS", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 16384u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_TAXLESS_ITEM_EXISTS", new object[0]));
                }
                if ((pstTicket.TransactionFlags & 512u) != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, string.Format("                : FLG_XTRANS_TICKETTING_EXISTS", new object[0]));
                }
                this.TransactionInfo(this.m_listTransaction, string.Format("OPTION FLAG      : " + pstTicket.OptionFlags.ToString().PadLeft(8, '0'), new object[0]));
                // The date string is read as three two-character fields and shown in reverse order
                // with a fixed century prefix, so "aabbcc" shows as "cc/bb/20aa"; a string shorter
                // than six characters throws into the catch.
                this.TransactionInfo(this.m_listTransaction, string.Format(Localization.ProcDate.PadRight(30) + " : {0}/{1}/20{2}", (object)pstTicket.szTicketDate.Substring(4, 2), (object)pstTicket.szTicketDate.Substring(2, 2), (object)pstTicket.szTicketDate.Substring(0, 2)));
                // The time string is split into three two-character fields in their original
                // order, so "hhmmss" shows as "hh:mm:ss".
                this.TransactionInfo(this.m_listTransaction, string.Format(Localization.ProcTime.PadRight(30) + " : {0}:{1}:{2}", (object)pstTicket.szTicketTime.Substring(0, 2), (object)pstTicket.szTicketTime.Substring(2, 2), (object)pstTicket.szTicketTime.Substring(4, 2)));
                // The amount is held in hundredths: integer division gives the whole part and the
                // remainder is padded to two digits, so 98765 shows as "987.65" and 7 as "0.07".
                this.TransactionInfo(this.m_listTransaction, string.Format(Localization.Total.PadRight(30) + " : {0}.{1}", (object)(pstTicket.TotalReceiptAmount / 100).ToString(), (object)(pstTicket.TotalReceiptAmount % 100).ToString().PadLeft(2, '0')));
                if (pstTicket.KatkiPayiAmount != 0)
                {
                    // Like the total lines, these interpolated lines pad the remainder to two digits.
                    // For example, 1205 shows as "12.05".
                    this.TransactionInfo(this.m_listTransaction, $"MATRAHSZ        : {pstTicket.KatkiPayiAmount / 100}.{pstTicket.KatkiPayiAmount % 100:D2}");
                }
                this.TransactionInfo(this.m_listTransaction, string.Format(Localization.TotalTax.PadRight(30) + " : {0}.{1}", (object)(pstTicket.TotalReceiptTax / 100), (object)(pstTicket.TotalReceiptTax % 100).ToString().PadLeft(2, '0')));
                this.TransactionInfo(this.m_listTransaction, Localization.ItemTable.PadRight(30) + " : " + pstTicket.totalNumberOfItems);
                // The optional amount lines from here on appear only when their value is non-zero
                // and split hundredths the same way, with D2 padding the remainder.
                if (pstTicket.TotalReceiptDiscount != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"TOTAL DISCOUNT  : {pstTicket.TotalReceiptDiscount / 100}.{pstTicket.TotalReceiptDiscount % 100:D2}");
                }
                if (pstTicket.TotalReceiptIncrement != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"TOTAL INCREAE   : {pstTicket.TotalReceiptIncrement / 100}.{pstTicket.TotalReceiptIncrement % 100:D2}");
                }
                if (pstTicket.TotalReceiptItemCancel != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"TOTAL VOID      : {pstTicket.TotalReceiptItemCancel / 100}.{pstTicket.TotalReceiptItemCancel % 100:D2}");
                }
                if (pstTicket.KasaAvansAmount != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"KASA AVANS      : {pstTicket.KasaAvansAmount / 100}.{pstTicket.KasaAvansAmount % 100:D2}");
                }
                if (pstTicket.KasaPaymentAmount != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"KASA PAYMENT    : {pstTicket.KasaPaymentAmount / 100}.{pstTicket.KasaPaymentAmount % 100:D2}");
                }
                if (pstTicket.CashBackAmount != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"CASHBACK        : {pstTicket.CashBackAmount / 100}.{pstTicket.CashBackAmount % 100:D2}");
                }
                if (pstTicket.invoiceAmount != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"INVOICE         : {pstTicket.invoiceAmount / 100}.{pstTicket.invoiceAmount % 100:D2}");
                }
                if (pstTicket.TaxFreeCalculated != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"TAXFREE CALCULA : {pstTicket.TaxFreeCalculated / 100}.{pstTicket.TaxFreeCalculated % 100:D2}");
                }
                if (pstTicket.TaxFreeRefund != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"TAXFREE REFUND  : {pstTicket.TaxFreeRefund / 100}.{pstTicket.TaxFreeRefund % 100:D2}");
                }
                if (pstTicket.TotalReceiptReversedPayment != 0)
                {
                    // Reversed payments and total payments go through formatAmount with
                    // CURRENCY_NONE instead of the inline hundredths split.
                    this.TransactionInfo(this.m_listTransaction, $"REVERSE PAYMENTS: {formatAmount(pstTicket.TotalReceiptReversedPayment, ECurrency.CURRENCY_NONE)} ");
                }
                if (pstTicket.TotalReceiptIncrement != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"INSTALLMENT COUNT   : {pstTicket.TotalReceiptIncrement / 100}.{pstTicket.TotalReceiptIncrement % 100}");
                }
                if (pstTicket.TotalReceiptPayment != 0)
                {
                    this.TransactionInfo(this.m_listTransaction, $"PAYMENTS        : {formatAmount(pstTicket.TotalReceiptPayment, ECurrency.CURRENCY_NONE)} ");
                }
                // The error code and its message are shown together, and only when a non-empty
                // code string is present.
                if (!string.IsNullOrEmpty(pstTicket.LastPaymentErrorCode))
                {
                    this.TransactionInfo(this.m_listTransaction, $"Error Code        : {pstTicket.LastPaymentErrorCode} ");
                    this.TransactionInfo(this.m_listTransaction, $"Error Message     : {pstTicket.LastPaymentErrorMsg} ");
                }
                // Null payment slots are skipped; in each remaining slot, every sub-payment up to
                // numberOfsubPayment with a non-zero amount adds name, type and amount lines, and
                // a non-zero installment count adds one more line.
                if (pstTicket.stPayment != null)
                {
                    for (int j = 0; j < pstTicket.stPayment.Length; j++)
                    {
                        if (pstTicket.stPayment[j] == null)
                        {
                            continue;
                        }
                        for (int k = 0; k < pstTicket.stPayment[j].stBankPayment.numberOfsubPayment; k++)
                        {
                            if (pstTicket.stPayment[j].stBankPayment.stBankSubPaymentInfo[k].amount != 0)
                            {
                                this.TransactionInfo(this.m_listTransaction, $"BONUS NAME      : {pstTicket.stPayment[j].stBankPayment.stBankSubPaymentInfo[k].name} ");
                                this.TransactionInfo(this.m_listTransaction, $"BONUS TYPE      : {pstTicket.stPayment[j].stBankPayment.stBankSubPaymentInfo[k].type} ");
                                this.TransactionInfo(this.m_listTransaction, $"BONUS AMOUNT    : {pstTicket.stPayment[j].stBankPayment.stBankSubPaymentInfo[k].amount} ");
                            }
                        }
                        if (pstTicket.stPayment[j].stBankPayment.numberOfInstallments != 0)
                        {
                            this.TransactionInfo(this.m_listTransaction, $"INSTALLMENT COUNT      : {pstTicket.stPayment[j].stBankPayment.numberOfInstallments} ");
                        }
                    }
                }
                // The loyalty header shows the count, then each non-null entry among the first
                // numberOfLoyaltyInThis gets a separator and six indented lines; the name passes
                // through GMP_Tools.SetEncoding and the app id is shown as hex with at least two
                // digits.
                this.TransactionInfo(this.m_listTransaction, "Kampanya Tablosu : " + pstTicket.numberOfLoyaltyInThis);
                for (int l = 0; l < pstTicket.numberOfLoyaltyInThis; l++)
                {
                    if (pstTicket.stLoyaltyService[l] != null)
                    {
                        this.TransactionInfo(this.m_listTransaction, "------------");
                        this.TransactionInfo(this.m_listTransaction, "  " + "CUSTOMER ID".PadRight(20) + $" : {pstTicket.stLoyaltyService[l].CustomerId} ");
                        this.TransactionInfo(this.m_listTransaction, "  " + "CUSTOMER ID TYPE".PadRight(20) + $" : {pstTicket.stLoyaltyService[l].CustomerIdType} ");
                        this.TransactionInfo(this.m_listTransaction, "  " + "NAME".PadRight(20) + $" : {GMP_Tools.SetEncoding(pstTicket.stLoyaltyService[l].name)} ");
                        this.TransactionInfo(this.m_listTransaction, "  " + "SERVICE ID".PadRight(20) + $" : {pstTicket.stLoyaltyService[l].ServiceId} ");
                        this.TransactionInfo(this.m_listTransaction, "  " + "DISCOUNT AMOUNT".PadRight(20) + $" : {pstTicket.stLoyaltyService[l].TotalDiscountAmount} ");
                        this.TransactionInfo(this.m_listTransaction, "  " + "APP ID".PadRight(20) + $" : {pstTicket.stLoyaltyService[l].u16AppId.ToString("X2")} ");
                    }
                }
                // The printer-copy list is cleared only when this part carries all of the ticket's
                // printer lines; otherwise the new lines are appended after those already shown.
                if (pstTicket.totalNumberOfPrinterLines == pstTicket.numberOfPrinterLinesInThis)
                {
                    this.m_listPayment.Items.Clear();
                }
                // Printer lines are read from stPrinterCopy starting at index 0, one list row per
                // line.
                for (int j = 0; j < pstTicket.numberOfPrinterLinesInThis; j++)
                {
                    this.TransactionInfo(this.m_listPayment, $"{pstTicket.stPrinterCopy[j].line}");
                }
                if (itemDetail)
                {
                    // Only the items delivered in this part are shown, taken from the end of the
                    // total; with 5 items in total and 2 in this part, indexes 3 and 4 are read
                    // and labelled 4 and 5.
                    for (int i = pstTicket.totalNumberOfItems - pstTicket.numberOfItemsInThis; i < pstTicket.totalNumberOfItems; i++)
                    {
                        this.TransactionInfo(this.m_listTransaction, Localization.Item + (i + 1));
                        this.TransactionInfo(this.m_listTransaction, $"  {Localization.Name.PadRight(20)} : {pstTicket.SaleInfo[i].Name}");
                        this.TransactionInfo(this.m_listTransaction, $"  {Localization.Barcode.PadRight(20)} : {pstTicket.SaleInfo[i].Barcode}");
                        this.TransactionInfo(this.m_listTransaction, $"  {Localization.Amount.PadRight(20)} : {this.formatAmount((uint)pstTicket.SaleInfo[i].ItemPrice, (ECurrency)pstTicket.SaleInfo[i].ItemCurrencyType)}");
                        this.TransactionInfo(this.m_listTransaction, $"  {Localization.OriginalAmount.PadRight(20)} : {this.formatAmount(pstTicket.SaleInfo[i].OrigialItemAmount, (ECurrency)pstTicket.SaleInfo[i].OriginalItemAmountCurrency)}");
                        this.TransactionInfo(this.m_listTransaction, $"  {Localization.Discount.PadRight(20)} : {this.formatAmount((uint)pstTicket.SaleInfo[i].DecAmount, ECurrency.CURRENCY_TL)}");
                        this.TransactionInfo(this.m_listTransaction, $"  {Localization.Save.PadRight(20)} : {this.formatAmount((uint)pstTicket.SaleInfo[i].IncAmount, ECurrency.CURRENCY_TL)}");
                        this.TransactionInfo(this.m_listTransaction, $"  {Localization.Count.PadRight(20)} : {this.formatCount(pstTicket.SaleInfo[i].ItemCount, (byte)pstTicket.SaleInfo[i].ItemCountPrecision, (EItemUnitTypes)pstTicket.SaleInfo[i].ItemUnitType)}");
                    }
                }
                // The payment count line is always added last, after the optional item blocks.
                this.TransactionInfo(this.m_listTransaction, Localization.PaymentTable.PadRight(30) + " : " + pstTicket.totalNumberOfPayments);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a ListViewItem only to read its Text back, so the ListBox receives the same
        /// string that was passed in.
        /// </summary>
        private void TransactionInfo(ListBox lst, string Item)
        {
            ListViewItem listViewItem = new ListViewItem(Item);
            lst.Items.Add(listViewItem.Text);
        }

        /// <summary>
        /// Precision and unit type are not used; the count is returned as its plain integer text.
        /// </summary>
        private string formatCount(int itemCount, byte ItemCountPrecision, EItemUnitTypes itemUnitType)
        {
            return itemCount.ToString();
        }

        /// <summary>
        /// Starts a ticket of the given type on CurrentInterface when no transaction handle is
        /// registered, then sends the ticket header and option flags; returns 0 on success or the
        /// failing library code. When a handle already exists the loop is skipped and 0 is returned
        /// without sending a header.
        /// </summary>
        private uint StartTicket(TTicketType ticketType)
        {
            ulong trxHandle = 0uL;
            uint num = 0u;
            bool ticketStarted = false;
            while (GetTransactionHandle(CurrentInterface) == 0)
            {
                // Any ticket type other than a sale clears the stored unique id before starting,
                // so FP3_Start receives a cleared id; a sale keeps the stored one.
                if (ticketType != TTicketType.TProcessSale)
                {
                    ClearTransactionUniqueId(CurrentInterface);
                }
                // The ASCII bytes and their length are passed as the data argument of FP3_Start,
                // next to the TSM signature and its length, which is 0 when TsmSign is null.
                byte[] bArray2 = Encoding.ASCII.GetBytes("testdata");
                num = GMPSmartDLL.FP3_Start(CurrentInterface, ref trxHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, TsmSign, (TsmSign == null) ? 0 : TsmSign.Length, bArray2, bArray2.Length, 10000u);
                // The handle is registered whatever FP3_Start returned, so the error path below
                // can look it up and close it.
                AddTrxHandles(CurrentInterface, trxHandle, isBackground);
                // Any result other than 2080 ends the loop with ticketStarted set, including error
                // codes, which the checks below then report.
                if (num != 2080)
                {
                    ticketStarted = true;
                    break;
                }
                // On 2080 the user chooses between reloading and voiding; OK returns
                // ReloadTransaction's result directly, skipping the header and the error close.
                switch (MessageBox.Show("-->" + Localization.IncompleteTransactionDesc, Localization.IncompleteTransaction, MessageBoxButtons.OKCancel))
                {
                    case DialogResult.OK:
                        return ReloadTransaction();
                    case DialogResult.Cancel:
                        // Cancel voids everything and loops back to check again whether a handle
                        // is still registered for the interface.
                        OnBnClickedButtonVoidAll();
                        continue;
                }
                // Any other dialog result leaves the loop with ticketStarted false and num still
                // 2080, so the error path below runs.
                break;
            }
            // The header and option flags are sent only for a ticket started in this call and only
            // while every earlier step returned 0.
            if (ticketStarted && num == 0)
            {
                num = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), ticketType, 10000);
            }
            if (ticketStarted && num == 0)
            {
                ulong activeOptionFlags = 0uL;
                num = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref activeOptionFlags, 7uL, 0uL, 10000);
            }
            // On failure the error is reported and the registered handle is closed; it is removed
            // from the handle list only when FP3_Close returns 0.
            if (num != 0)
            {
                HandleErrorCode(num);
                ulong trxHandle2 = GetTransactionHandle(CurrentInterface);
                if (GMPSmartDLL.FP3_Close(CurrentInterface, trxHandle2, 10000) == 0)
                {
                    DeleteTrxHandles(CurrentInterface, trxHandle2);
                }
            }
            return num;
        }

        /// <summary>
        /// Sells one item in the 1-based department deptIndex, using the amount, quantity, barcode
        /// and currency typed into the form.
        /// </summary>
        private void DepartmentSale(int deptIndex)
        {
            uint num;
            ushort num2 = CurrencyCodes.TRY;
            bool flag = false;
            bool flag2 = false;
            uint num3 = 1u;
            byte unitType = 0;
            ST_TICKET pstTicket = new ST_TICKET();
            ST_ITEM st_ITEM = new ST_ITEM();
            // The currency code is taken from the first three characters of the combo text, which
            // must be digits; otherwise, or if the text is shorter, Convert or Substring throws.
            if (m_comboBoxCurrency.Text != "")
            {
                num2 = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
            }
            // A quantity prefix ends at the first "X": input "3X250" gives a count of 3, while
            // input without "X" keeps the count at 1.
            if (m_txtInputData.Text.Contains("X"))
            {
                num3 = Convert.ToUInt32(m_txtInputData.Text.Substring(0, m_txtInputData.Text.IndexOf('X')));
            }
            // An empty barcode field gives item type 1, any barcode gives type 2, and the barcode
            // text is sent as is.
            if (m_txtPluBarcode.Text == "")
            {
                st_ITEM.type = 1;
            }
            else
            {
                st_ITEM.type = 2;
            }
            st_ITEM.subType = 0;
            // The department number is converted to a 0-based byte index; deptIndex 0 would wrap
            // to 255.
            st_ITEM.deptIndex = (byte)(deptIndex - 1);
            st_ITEM.amount = (uint)getAmount(m_txtInputData.Text);
            st_ITEM.currency = num2;
            st_ITEM.count = num3;
            st_ITEM.unitType = unitType;
            st_ITEM.pluPriceIndex = 0;
            st_ITEM.countPrecition = 0;
            st_ITEM.name = "";
            st_ITEM.barcode = m_txtPluBarcode.Text;
            // A pending promotion is copied onto this item and then cleared, so it applies to this
            // single sale only.
            if (GmpSampleSim.Models.PromotionModel.Instance.Amount > 0)
            {
                st_ITEM.promotion.amount = (int)GmpSampleSim.Models.PromotionModel.Instance.Amount;
                st_ITEM.promotion.ticketMsg = GmpSampleSim.Models.PromotionModel.Instance.Message;
                st_ITEM.promotion.type = (byte)GmpSampleSim.Models.PromotionModel.Instance.Type;
                GmpSampleSim.Models.PromotionModel.Instance.Clear();
            }
            // Each tax-free box sets its own item flag bit and local marker, and is unchecked
            // right after being read, so it also affects only this sale.
            if (m_chcTaxFreeActive.Checked)
            {
                st_ITEM.flag |= 4096u;
                flag = true;
            }
            m_chcTaxFreeActive.Checked = false;
            if (m_chcTaxFreeActive2.Checked)
            {
                st_ITEM.flag |= 32768u;
                flag2 = true;
            }
            m_chcTaxFreeActive2.Checked = false;
            // In batch mode the item is serialised into a 1024-byte buffer and queued with the
            // returned length; no device call is made and the form inputs are reset below.
            if (m_rbBatchMode.Checked)
            {
                byte[] array = new byte[1024];
                int num4 = Json_GMPSmartDLL.prepare_ItemSale(array, array.Length, ref st_ITEM);
                AddIntoCommandBatch("prepare_ItemSale", 16747145, array, num4);
            }
            else
            {
                while (true)
                {
                    // StartTicket already reports and closes on failure, so a non-zero result only
                    // returns here.
                    num = StartTicket(TTicketType.TProcessSale);
                    if (num != 0)
                    {
                        return;
                    }
                    if (flag || flag2)
                    {
                        // For a whole-number rate, rate/100 + rate%100 is 0 only when the rate is
                        // 0, so the exception code is asked for only for tax-free items in a
                        // zero-rate department while receipt option flags are set.
                        if (stTaxRates[stDepartments[deptIndex - 1].u8TaxIndex].taxRate / 100 + stTaxRates[stDepartments[deptIndex - 1].u8TaxIndex].taxRate % 100 == 0 && GetReceiptOptionFlags(CurrentInterface) != 0)
                        {
                            GetInputForm getInputForm = new GetInputForm("Exception Code", "", 2);
                            if (getInputForm.ShowDialog() == DialogResult.OK)
                            {
                                st_ITEM.OnlineInvoiceItemExceptionCode = Convert.ToUInt16(getInputForm.textBox1.Text);
                            }
                        }
                    }
                    // The first SaleInfo slot is allocated before the sale so the library has an
                    // entry to fill in the returned ticket.
                    pstTicket.SaleInfo[0] = new ST_SALEINFO();
                    num = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref st_ITEM, ref pstTicket, 10000);
                    // On 2067 a confirmation is shown in English or Turkish depending on
                    // DefaultCulture; only OK starts the invoice conversion below, otherwise the
                    // code falls through to the 2077 check.
                    if (num == 2067)
                    {
                        if ((Settings.Default.DefaultCulture == "en-GB") ? (MessageBox.Show("Receipt limit has been exceeded. Convert to Invoice?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK) : (MessageBox.Show("Fiş limiti aşıldı. Faturalı işleme geçmek ister misiniz?", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK))
                        {
                            ST_TICKET pstTicket2 = new ST_TICKET();
                            ST_INVIOCE_INFO st_INVIOCE_INFO = new ST_INVIOCE_INFO();
                            // The current ticket is fetched first; on failure the stored item list
                            // is emptied and the method returns without voiding.
                            num = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref pstTicket, 10000);
                            if (num != 0)
                            {
                                HandleErrorCode(num);
                                stItemList.Clear();
                                return;
                            }
                            // The fetched ticket is kept in pstTicket2, which receives the resold
                            // items later.
                            pstTicket2 = pstTicket;
                            // The current receipt is voided and the unique id cleared, so the
                            // invoice transaction is started separately from the voided one.
                            OnBnClickedButtonVoidAll();
                            ClearTransactionUniqueId(CurrentInterface);
                            ulong activeOptionFlags = 0uL;
                            st_INVIOCE_INFO.source = 0;
                            // An empty invoice amount field gives 0; any other text must parse as
                            // an unsigned number or Convert throws.
                            st_INVIOCE_INFO.amount = ((m_txtInvoiceAmount.Text == "") ? 0 : Convert.ToUInt64(m_txtInvoiceAmount.Text));
                            st_INVIOCE_INFO.currency = CurrencyCodes.TRY;
                            if (m_comboBoxCurrency.Text != "")
                            {
                                st_INVIOCE_INFO.currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
                            }
                            st_INVIOCE_INFO.no = new byte[25];
                            // Each digit string is converted into the fixed-size BCD byte arrays
                            // allocated just before it.
                            ConvertAscToBcdArray("123123123", ref st_INVIOCE_INFO.no, st_INVIOCE_INFO.no.Length);
                            st_INVIOCE_INFO.tck_no = new byte[12];
                            ConvertAscToBcdArray("987987897", ref st_INVIOCE_INFO.tck_no, st_INVIOCE_INFO.tck_no.Length);
                            st_INVIOCE_INFO.vk_no = new byte[12];
                            ConvertAscToBcdArray(m_txtVKN.Text, ref st_INVIOCE_INFO.vk_no, st_INVIOCE_INFO.vk_no.Length);
                            st_INVIOCE_INFO.date = new byte[3];
                            // The invoice date is built as day, month and two-digit year, each
                            // padded to two digits, converted into three bytes, and the bytes are
                            // then reversed.
                            ConvertStringToHexArray(m_dateInvoiceDate.Value.Day.ToString().PadLeft(2, '0') + m_dateInvoiceDate.Value.Month.ToString().PadLeft(2, '0') + m_dateInvoiceDate.Value.Year.ToString().Substring(2, 2).PadLeft(2, '0'), ref st_INVIOCE_INFO.date, 3);
                            Array.Reverse(st_INVIOCE_INFO.date);
                            if (m_chcIrsaliye.Checked)
                            {
                                st_INVIOCE_INFO.flag |= 1u;
                            }
                            // A new transaction is started without TSM signature or data only when
                            // no handle is registered; errors here are reported but the flow still
                            // continues to SetInvoice.
                            if (GetTransactionHandle(CurrentInterface) == 0)
                            {
                                ulong trxHandle = 0uL;
                                num = GMPSmartDLL.FP3_Start(CurrentInterface, ref trxHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10000u);
                                AddTrxHandles(CurrentInterface, trxHandle, isBackground);
                                if (num != 0)
                                {
                                    HandleErrorCode(num);
                                }
                                num = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref activeOptionFlags, 7uL, 0uL, 10000);
                                if (num != 0)
                                {
                                    HandleErrorCode(num);
                                }
                            }
                            // Invoice details must be set before the invoice header; a failure
                            // here returns without sending the header.
                            num = Json_GMPSmartDLL.FP3_SetInvoice(CurrentInterface, GetTransactionHandle(CurrentInterface), ref st_INVIOCE_INFO, ref pstTicket, 10000);
                            if (num != 0)
                            {
                                HandleErrorCode(num);
                                return;
                            }
                            num = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TInvoice, 10000);
                            // Results 0 and 2078 are both accepted for the invoice header; any
                            // other code is reported and ends the method.
                            switch (num)
                            {
                                case 0u:
                                case 2078u:
                                    {
                                        // Every item held in stItemList is sold again into the new
                                        // transaction; the first failure returns and leaves the
                                        // list unchanged.
                                        for (int i = 0; i < stItemList.Count; i++)
                                        {
                                            ST_ITEM item = stItemList[i];
                                            num = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref item, ref pstTicket2, 10000);
                                            if (num != 0)
                                            {
                                                HandleErrorCode(num);
                                                return;
                                            }
                                        }
                                        // After all items succeed the list is emptied and num is
                                        // 0, so the 2077 check below ends the loop and the ticket
                                        // is displayed again after it.
                                        stItemList.Clear();
                                        HandleErrorCode(num);
                                        DisplayTransaction(pstTicket, false);
                                        break;
                                    }
                                default:
                                    HandleErrorCode(num);
                                    return;
                            }
                        }
                    }
                    // Only 2077 repeats the loop: the unique id is cleared and the handle closed,
                    // so the next pass starts a new ticket and sells the same item again.
                    if (num != 2077)
                    {
                        break;
                    }
                    ClearTransactionUniqueId(CurrentInterface);
                    ulong trxHandle2 = GetTransactionHandle(CurrentInterface);
                    if (GMPSmartDLL.FP3_Close(CurrentInterface, trxHandle2, 10000) == 0)
                    {
                        DeleteTrxHandles(CurrentInterface, trxHandle2);
                    }
                }
                // Any remaining error is reported and returns before the inputs are reset, so the
                // user can retry with the same values.
                if (num != 0)
                {
                    HandleErrorCode(num);
                    return;
                }
                DisplayTransaction(pstTicket, false);
                HandleErrorCode(num);
            }
            // Input fields are cleared and the currency reset to its first entry only after a
            // batched item or a successful sale; every early return skips this.
            textBox1.Text = "";
            m_txtInputData.Text = "";
            m_comboBoxCurrency.SelectedIndex = 0;
        }
    }
}
