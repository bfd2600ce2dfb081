// GMPForm members the other parts call and the first commit does not hold: the version, the report
// and payment-response listings of the function tab, the test suite's tax/department arrays, and
// the two steps of the TeldeBex channel (WndProc) that finish a document.
using System;
using System.Threading;
using System.Windows.Forms;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        public const string GMP_SIM_VERSION = "1.0.0.0";

        // Tax rates and departments read at the test suite's start and on each check (GMPFormControls).
        ST_TAX_RATE[] stTaxRatesTmp = new ST_TAX_RATE[8];
        ST_TAX_RATE[] stTaxRatesForStart = new ST_TAX_RATE[8];
        ST_DEPARTMENT[] stDepartmentsTmp = new ST_DEPARTMENT[12];
        ST_DEPARTMENT[] stDepartmentsForStart = new ST_DEPARTMENT[12];

        /// <summary>
        /// Replaces the function tab's listing with one line per field of a payment answer. It
        /// selects the tab and clears the list first, so each answer replaces the last and is in
        /// view. Fixed labels are 17 characters wide and localized labels are padded to match, so
        /// the colons line up.
        /// </summary>
        private void DisplayPaymentResponse(ST_PAYMENT_RESPONSE response)
        {
            tabControl1.SelectedTab = tabPage1;
            m_listTransaction.Items.Clear();
            // The return code is shown as four hex digits: 0x2B prints as 002B.
            TransactionInfo("RESULT           : " + response.retcode.ToString("X4"));
            TransactionInfo("PAYMENT TYPE     : " + GetPaymentTypeName(response.typeOfPayment));
            TransactionInfo(Localization.Amount.PadRight(17) + ": " + formatAmount(response.payAmount, ECurrency.CURRENCY_TL));
            TransactionInfo("BANK             : " + response.bankBkmId + " " + response.bankName);
            TransactionInfo("UNIQUE ID        : " + response.BankPaymentUniqueId);
            TransactionInfo("AUTHORIZE CODE   : " + response.authorizeCode);
            TransactionInfo("PAN              : " + response.pan);
            TransactionInfo("RRN              : " + response.rrn);
            TransactionInfo("TERMINAL/MERCHANT: " + response.terminalId + " / " + response.merchantId);
            TransactionInfo("BATCH/STAN       : " + response.batchNo + " / " + response.stanNo);
            TransactionInfo(Localization.InstalmentCount.PadRight(17) + ": " + response.numberOfInstallments);
            TransactionInfo("DATE/TIME        : " + response.szDateTime);
            if (response.ErrorCode != "")
                TransactionInfo(Localization.Error.PadRight(17) + ": " + response.ErrorCode + " " + response.ErrorMsg);
        }

        /// <summary>
        /// Lists a Z report in the same clear-and-list way: the counters and date, totals,
        /// adjustments, the tax groups, one line per payment type, and the cumulative figures last.
        /// </summary>
        private void DisplayZReport(ST_Z_REPORT report)
        {
            tabControl1.SelectedTab = tabPage1;
            m_listTransaction.Items.Clear();
            TransactionInfo("Z NO             : " + report.ZNo);
            TransactionInfo("F NO             : " + report.FNo);
            TransactionInfo("EJNO             : " + report.EJNo);
            TransactionInfo("DATE/TIME        : " + report.szDate + " " + report.szTime);
            TransactionInfo("SALE             : " + formatAmount((uint)report.stSale.totalAmount, ECurrency.CURRENCY_TL) + "  TAX " + formatAmount((uint)report.stSale.totalTax, ECurrency.CURRENCY_TL));
            TransactionInfo("REFUND           : " + formatAmount((uint)report.stRefund.totalAmount, ECurrency.CURRENCY_TL));
            TransactionInfo("INVOICE SALE     : " + formatAmount((uint)report.stInvoiceSale.totalAmount, ECurrency.CURRENCY_TL));
            TransactionInfo("CANCELLED        : " + report.cancelledCount + " / " + formatAmount(report.cancelledAmount, ECurrency.CURRENCY_TL));
            TransactionInfo("ITEM VOID        : " + formatAmount(report.itemCancelAmount, ECurrency.CURRENCY_TL));
            TransactionInfo("DISCOUNT/INCREASE: " + formatAmount(report.discountAmount, ECurrency.CURRENCY_TL) + " / " + formatAmount(report.incrementAmount, ECurrency.CURRENCY_TL));
            TransactionInfo("KASA AVANS/PAYM. : " + formatAmount(report.kasaAvansAmount, ECurrency.CURRENCY_TL) + " / " + formatAmount(report.kasaPaymentAmount, ECurrency.CURRENCY_TL));
            DisplayTaxGroups(report.stKDV);
            foreach (ST_Z_PAYMENT payment in report.stPayments)
                TransactionInfo(("  " + payment.name).PadRight(17) + ": " + payment.count + " / " + formatAmount(payment.amount, ECurrency.CURRENCY_TL));
            // The cumulative figures are split by hand instead of going through formatAmount.
            // Division binds before string concatenation, so an integer 123456 prints as 1234.56
            // and 5 as 0.05.
            TransactionInfo("CUMULATIVE       : " + report.cumulativeAmount / 100 + "." + (report.cumulativeAmount % 100).ToString("00") + "  TAX " + report.cumulativeTax / 100 + "." + (report.cumulativeTax % 100).ToString("00"));
        }

        /// <summary>
        /// Lists a period report: the date range, the first and last Z numbers with their count,
        /// the totals, the tax groups, the receipt line and the invoice total.
        /// </summary>
        private void DisplayDM_Report(ST_DM_REPORT report)
        {
            tabControl1.SelectedTab = tabPage1;
            m_listTransaction.Items.Clear();
            TransactionInfo("PERIOD           : " + report.szStartDate + " - " + report.szEndDate);
            TransactionInfo("Z NO             : " + report.firstZNo + " - " + report.lastZNo + " (" + report.numberOfZ + ")");
            TransactionInfo(Localization.Total.PadRight(17) + ": " + report.totalAmount / 100 + "." + (report.totalAmount % 100).ToString("00"));
            TransactionInfo(Localization.TotalTax.PadRight(17) + ": " + report.totalTax / 100 + "." + (report.totalTax % 100).ToString("00"));
            DisplayTaxGroups(report.stKDV);
            // The receipt count and sales total are appended as they are, with no hundredths
            // split.
            TransactionInfo("FİŞ              : " + report.stBelge.stOKCFisi.ToplamAdedi + " / " + report.stBelge.stOKCFisi.SatisTutariToplami);
            TransactionInfo("FATURA           : " + report.stInvoice.TotalAmount / 100 + "." + (report.stInvoice.TotalAmount % 100).ToString("00"));
        }

        /// <summary>
        /// Writes one indented line per tax group that has rate text and skips the others; a rate
        /// text r prints as "  %r", padded to the 17-character label width. The array must not be
        /// null, or foreach throws.
        /// </summary>
        private void DisplayTaxGroups(ST_KDV_Grubu[] groups)
        {
            foreach (ST_KDV_Grubu group in groups)
                if (!string.IsNullOrEmpty(group.VergiOrani))
                    TransactionInfo(("  %" + group.VergiOrani).PadRight(17) + ": " + group.VergiToplamTutari + "  KDV " + group.VergiToplamKDV);
        }

        /// <summary>
        /// Finishes the document TeldeBex sent, in batch mode as WndProc left it: what is left on the
        /// ticket is paid in cash (Trcode 7, a receipt or invoice) or paid out in cash (any other
        /// Trcode, an expense slip), the totals, the footer and the fiscal mark are printed and the
        /// ticket is closed. TeldeBex gets "Successful" or the text of the first refused command.
        /// </summary>
        private void sendToSelectedType(short trcode)
        {
            ST_TICKET stTicket = new ST_TICKET();
            // The handle read here is the one deleted after a fully accepted batch.
            ulong trxHandle = GetTransactionHandle(CurrentInterface);
            uint result = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, trxHandle, ref stTicket, 10000);
            // A failed ticket read is reported to TeldeBex and ends the method before any payment
            // or printing.
            if (result != 0)
            {
                HandleErrorCode(result);
                ReceiptMsg(erMessage(result));
                return;
            }
            bool payOut = trcode != 7;
            // The amounts are unsigned hundredths: a pay-out subtracts what was already paid out,
            // anything else what was already paid. With a total of 1500 and 1000 paid, rest is 500
            // and DoCashPayment gets 5.0. The covered amount must not exceed the total.
            uint rest = stTicket.TotalReceiptAmount - (payOut ? stTicket.TotalReceiptReversedPayment : stTicket.TotalReceiptPayment);
            m_txtInputData.Text = "";
            // With nothing left to pay, result keeps the 0 of the ticket read and the flow goes
            // straight to printing.
            if (rest != 0)
                result = DoCashPayment(rest / 100.0, payOut ? (ulong)EPaymentMethod.REVERSE_PAYMENT_CASH : (ulong)EPaymentMethod.PAYMENT_CASH_TL);
            string response = result == 0 ? "" : erMessage(result);
            // Outside batch mode nothing is printed or closed here, yet a successful payment still
            // answers Successful.
            if (result == 0 && m_rbBatchMode.Checked)
            {
                // The handlers run in ticket order (totals, the before-Mf step, the fiscal mark,
                // close), and an empty answer from processBatch counts as success.
                m_printTotalMenuItem_Click(null, null);
                m_printBeforeMfMenuItem_Click(null, null);
                m_printMfMenuItem_Click(null, null);
                m_closeHandleMenuItem_Click(null, null);
                response = processBatch();
                // Transaction state is released only after a fully accepted batch; after a refused
                // command the handle and unique id stay as they were.
                if (string.IsNullOrEmpty(response))
                {
                    ClearTransactionUniqueId(CurrentInterface);
                    DeleteTrxHandles(CurrentInterface, trxHandle);
                    ACTIVE_TRX_HANDLE = 0;
                }
            }
            ReceiptMsg(string.IsNullOrEmpty(response) ? "Successful" : response);
        }

        /// <summary>Waits while the device answers busy, so the unfinished transaction can be read.</summary>
        private void thread()
        {
            string pingMessage;
            // Polls once a second while the device reports a transaction in progress. Any other
            // code, errors included, ends the wait, and the ping text is discarded. The calling
            // thread is blocked until then.
            while (fpPing(out pingMessage) == (uint)EReturnCode.RC_TRX_IN_PROGRESS)
                Thread.Sleep(1000);
        }
    }
}
