/*
 * Drives a printer object `fp`, which the caller hands in, from a test form. Each button reads its
 * text and combo boxes, builds the matching info object and makes one call on `fp`: open a receipt
 * of some sale type, sell an item or department, add a discount or addition, pay, void, print text
 * or close. Each handler that calls `fp` catches any exception and shows its message, so bad input
 * or a printer error leaves no handler. Three flags carry state between clicks: advance open, bill
 * non-fiscal and food open. The usual order is open, sell, pay, close, but nothing here checks it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace PosApp_PC
{
    public partial class RcpForm : Form
    {
        #region fields

        /// <summary>
        /// Printer object supplied by the constructor's caller and shared by every handler; the
        /// form never creates or disposes it.
        /// </summary>
        private Normevio.FP fp;
        /// <summary>
        /// Set only after an advance receipt opens without error, and cleared in
        /// `btnCloseRcp_Click` once the duplicate has been printed.
        /// </summary>
        private bool advanceOpen;
        /// <summary>
        /// Set by `btnOpenBill_Click` when the bill is opened with the fiscal box unchecked;
        /// `cmbBCommType_SelectedIndexChanged` reads it to lock the commission value to "0".
        /// </summary>
        private bool billNonFiscal;        
        /// <summary>
        /// True from a successful food receipt open until a close; together with the
        /// postponed-print box it switches on the text log in `txtFoodResult`.
        /// </summary>
        private bool isFoodOpen;

        #endregion

        public RcpForm(Normevio.FP fp)
        {
            InitializeComponent();
            this.fp = fp;

            // `Enum.GetValues` returns the values sorted by underlying value, so combo index 0 is
            // the lowest one. `cmbBCommType_SelectedIndexChanged` picks its branch by index and
            // `btnBillTransaction_Click` parses the item text back, so both depend on this order.
            foreach (var item in Enum.GetValues(typeof(Normevio.FP.BillCommissionType)))
            {
                this.cmbBCommType.Items.Add(item);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
             try
             {   
                 // Combo index 0 becomes '1' and index 1 becomes '2'; with nothing selected
                 // `SelectedIndex` is -1, which gives '0'. Name and address may be empty text.
                 Normevio.FP.AdvanceInfo ai = new Normevio.FP.AdvanceInfo()
                 {
                     amount = str2dec(txtAdAmount.Text),
                     clientID = txtAdClientID.Text,
                     type = char.Parse((cmbAdType.SelectedIndex+1).ToString()),
                     name = txtAdName.Text,
                     address = txtAdAddress.Text
                 };
             
                 // `advanceOpen` is set only after this call returns, so a failed open does not
                 // make the next close print a duplicate.
                 fp.TOpenReceipt(Normevio.FP.SaleType.Advance, false, chbPosponedPrint.Checked, ai);
                 advanceOpen = true;
                 if(chbPosponedPrint.Checked)
                     txtFoodResult.Text += "Opened Advance Rcp. \r\n";
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
             }
        }

        /// <summary>
        /// Accepts either decimal separator by turning commas into dots and parsing invariantly:
        /// "12,50" becomes 12.50. "1.234,5" becomes "1.234.5" and throws `FormatException`, as does
        /// an empty string; each caller's catch shows that message.
        /// </summary>
        private decimal str2dec(string s)
        { 
            return Decimal.Parse(s.Replace(',','.'), CultureInfo.InvariantCulture);
        }

        private void btnOpenBill_Click(object sender, EventArgs e)
        {
             try
             {   
                 // Cleared before opening, so a failed open leaves the flag false rather than
                 // keeping the previous bill's value.
                 billNonFiscal = false;
                 Normevio.FP.BillInfo bi = new Normevio.FP.BillInfo() { isFiscal = this.chbBillFiscal.Checked };

                 fp.TOpenReceipt(Normevio.FP.SaleType.Bill, false, chbPosponedPrint.Checked, bi);

                 // For a non-fiscal bill the commission value box is disabled and preset to "0",
                 // the value `btnBillTransaction_Click` will parse. The label and `ReadOnly` state
                 // change only when the commission type selection changes.
                 if (chbBillFiscal.Checked == false)
                 {
                     billNonFiscal = true;
                     txtBCommFiscValue.Enabled = false;
                     txtBCommFiscValue.Text = "0";

                     if (chbPosponedPrint.Checked)
                         txtFoodResult.Text += "Opened Non-Fiscal Bill Rcp. \r\n";
                 }
                 else
                 {                     
                     txtBCommFiscValue.Enabled = true;
                     txtBCommFiscValue.Text = "";

                     if (chbPosponedPrint.Checked)
                         txtFoodResult.Text += "Opened Fiscal Bill Rcp. \r\n";
                 }
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
             }
        }

        private void btnOpenInvoice_Click(object sender, EventArgs e)
        {
             try
             {   
                 // Each of the three combo boxes maps index n to the character n+1, and an empty
                 // selection maps to '0'. The date comes from the picker even though it shows a
                 // short date.
                 Normevio.FP.InvInfo ii = new Normevio.FP.InvInfo()
                 {
                     clientIdNum = txtInvClienId.Text,
                     inv_date = dtInvDate.Value,
                     invNum = txtInvNum.Text,
                     typeClientIdNum = char.Parse((cmbInvVKN.SelectedIndex+1).ToString()),
                     typeFatura = char.Parse((cmbInvType.SelectedIndex+1).ToString()),
                     typeInvRec = char.Parse((cmbInvRecType.SelectedIndex+1).ToString())
                 };
   
                 fp.TOpenReceipt(Normevio.FP.SaleType.Invoice, false, chbPosponedPrint.Checked, ii);
                 if (chbPosponedPrint.Checked)
                     txtFoodResult.Text += "Opened Invoice Rcp. \r\n";
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
             }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The food receipt is opened with a default-constructed info object; fonts and
                // footer text are sent separately by `btnFoodFooters_Click`.
                Normevio.FP.FoodInfo fi = new Normevio.FP.FoodInfo();

                fp.TOpenReceipt(Normevio.FP.SaleType.Food, false, chbPosponedPrint.Checked, fi);
                // Turning this on makes later sale, payment, discount and close handlers append to
                // the log even when postponed print is off.
                isFoodOpen = true;

                if(isFoodOpen)
                    txtFoodResult.Text += "Opened Rcp.\r\n";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region close form
        private void btnCloseForm_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void RcpForm_Load(object sender, EventArgs e)
        {
            // The setup runs through `BeginInvoke`, so it executes from the message queue after
            // `Load` returns. `DoEvents` first lets pending messages, such as the first paint, be
            // handled before the printer is queried.
            MethodInvoker Action = null;
            try
            {
                if (Action == null)
                    Action = delegate()
                    {
                        Application.DoEvents();
                        loadPayment();
                        // The combos hold the enum values themselves; `btnFoodFooters_Click` turns
                        // `SelectedItem.ToString()` back into the enum with `Enum.Parse`.
                        cmbFonts.DataSource = Enum.GetValues(typeof(Normevio.FP.Font));
                        cmbFontStyle.DataSource = Enum.GetValues(typeof(Normevio.FP.FontStyle));
                        // Leaves the tick-sale date unchecked at start, so `btnOpenTickSale_Click`
                        // sends a null date unless the user ticks it.
                        dtTickDate.Checked = false;
                    };
                this.BeginInvoke(Action);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region load payment
        private void loadPayment()
        {
            try
            {
                Normevio.FP.TPayType pt = new Normevio.FP.TPayType();                
          
                // Queries payment types 0 to 14 in order, so combo position i always matches type
                // index i. `btnPay_Click` relies on this by passing `SelectedIndex` straight to
                // `TGetPayType`. If a query throws, the later types are not added and the default
                // selection is skipped.
                for (int i = 0; i < 15; i++)
                {
                    pt = fp.TGetPayType(i);
                    // Falls back to the currency abbreviation when a payment type has no name.
                    this.cmbPayment.Items.Add(pt.Name ?? pt.CurrencyAbbr);
                }
                this.cmbPayment.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Sell Item
        private void btnSellItem_Click(object sender, EventArgs e)
        {
            try
            {                
                // The PLU text must parse as a long (for example "00001" gives 1), and price and
                // quantity go through `str2dec`. A parse failure throws before anything is sent to
                // the printer.
                fp.TSellItem(new Normevio.FP.Article(this.txtItemName.Text, this.txtPrGr.Text, 
                    long.Parse(this.txtPLU.Text), this.txtMU.Text),str2dec(this.txtPrice.Text),
                    str2dec(this.txtQty.Text));
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Sell " + (this.txtItemName.Text) + ";" + (this.txtPrice.Text) + "*" + (this.txtQty.Text) + ".\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region sell dep
        private void btnSellDep_Click(object sender, EventArgs e)
        { 
            try
            {
                // Builds the department from its number, an empty name, the entered price and free
                // price disabled; the same price is also passed as the sale price.
                fp.TSellDep(new Normevio.FP.DepInfo(Int32.Parse(this.txtDepNo.Text), "", str2dec(txtPrice.Text), Normevio.FP.DepFreePrice.Disabled),
                    str2dec(this.txtPrice.Text),
                    str2dec(this.txtQty.Text));
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Sell Dep." + (this.txtDepNo.Text) + ";" + (this.txtPrice.Text) + "*" + (this.txtQty.Text) + ".\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        
        #region void
        private void btnLast_Click(object sender, EventArgs e)
        {            
            try
            {                
                // The first branch also runs whenever postponed print is checked, so the later
                // branches are reached only when that box is unchecked. The command strings are
                // sent as they stand.
                if (this.cmbVoidItems.Text == "Last Transaction"|| chbPosponedPrint.Checked)
                {
                    fp.SendCommand(true, "2");
                    this.txtFoodResult.Text += ("Void Last Transaction\r\n");
                }
                else if (this.cmbVoidItems.Text == "Last Payment" || chbPosponedPrint.Checked)
                {
                    fp.SendCommand(true, "2p");
                    this.txtFoodResult.Text += ("Void Last Payment\r\n");
                }
                else if (this.cmbVoidItems.Text == "All Payment" || chbPosponedPrint.Checked)
                {
                    fp.SendCommand(true, "50;0;-;0");
                    this.txtFoodResult.Text += ("Void Last Payment\r\n");
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region pay
        private void btnPay_Click(object sender, EventArgs e)
        {            
            try
            {
                decimal paySum;
                // With Exact checked, -1 is passed in place of an amount; `cbExact_CheckedChanged`
                // also disables the sum box so its text is ignored.
                if (cbExact.Checked)
                    paySum = -1M;
                else
                    paySum = str2dec(txtPaymentSum.Text);

                // Looks up the payment type again by combo index, relying on the index order built
                // in `loadPayment`.
                fp.TPayment(fp.TGetPayType(this.cmbPayment.SelectedIndex), paySum);
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Payment in " + this.cmbPayment.Text + "\r\n");            
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region close receipt
        private void btnCloseRcp_Click(object sender, EventArgs e)
        {            
            try
            {
                // If closing throws, the catch runs before either flag is reset, so `isFoodOpen`
                // and `advanceOpen` stay set for the next attempt.
                fp.CloseFiscalReceipt();
                if (isFoodOpen || chbPosponedPrint.Checked)
                {
                    this.txtFoodResult.Text += ("Close rcp. \r\n");
                    isFoodOpen = false;
                }

                // An advance receipt gets a duplicate printed only after the close succeeds; the
                // flag is then cleared so later closes do not repeat it.
                if (advanceOpen)
                {
                    fp.PrintDuplicate();
                    advanceOpen = false;

                    if(chbPosponedPrint.Checked)
                        this.txtFoodResult.Text += ("Print Advance Copy. \r\n");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region discount/addition
        private void btnDisc_Click(object sender, EventArgs e)
        {             
            try
            {
                // Discounts are sent as negated amounts: "5" goes out as -5. Entering "-5" would
                // therefore send +5.
                fp.TDiscountAddition(Normevio.FP.DiscAddType.TotalSum, "Discount Value", -str2dec(this.txtDiscAdd.Text));
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Discount;-" + this.txtDiscAdd.Text + "\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDiscPerc_Click(object sender, EventArgs e)
        {         
            try
            {
                // The trailing true marks the value as a percentage; the sign rule is the same as
                // for the fixed discount.
                fp.TDiscountAddition(Normevio.FP.DiscAddType.TotalSum, "Discount Percent", -str2dec(this.txtDiscAdd.Text), true);
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Discount Percent;-" + this.txtDiscAdd.Text + "%\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {        
            try
            {
                // Additions pass the parsed value unchanged, so a positive entry raises the total.
                fp.TDiscountAddition(Normevio.FP.DiscAddType.TotalSum, "Addition Value", str2dec(this.txtDiscAdd.Text));
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Addition;" + this.txtDiscAdd.Text + "\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAddPerc_Click(object sender, EventArgs e)
        {         
            try
            {
                fp.TDiscountAddition(Normevio.FP.DiscAddType.TotalSum, "Addition Percent", str2dec(this.txtDiscAdd.Text), true);
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Addition Percent; " + this.txtDiscAdd.Text + "%\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region item with discount/addition
        private void btnSellDiscItem_Click(object sender, EventArgs e)
        {            
            try
            {
                // Discount or addition amount and its percentage flag come from the shared fields
                // also used by the department version below.
                fp.TSellItemDiscount(new Normevio.FP.Article(this.txtItemName.Text, this.txtPrGr.Text,
                         long.Parse(this.txtPLU.Text), this.txtMU.Text), str2dec(this.txtPrice.Text),
                         str2dec(this.txtQty.Text), str2dec(this.txtArtDepDisc.Text), this.cbArtDepDiscPerc.Checked);

                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Sell item with discount.\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region Dep With Disc

        private void btnSellDepDiscount_Click(object sender, EventArgs e)
        {            
            try
            {
                fp.TSellDepDiscount(new Normevio.FP.DepInfo(Int32.Parse(this.txtDepNo.Text), "", str2dec(txtPrice.Text), Normevio.FP.DepFreePrice.Disabled),
                            str2dec(this.txtPrice.Text),
                            str2dec(this.txtQty.Text), str2dec(this.txtArtDepDisc.Text), this.cbArtDepDiscPerc.Checked);
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Sell dep with discount.\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Open Fiscal Receipt
        private void btnFiscalRcp_Click(object sender, EventArgs e)
        {
            string uniqNum = string.Empty;
            try
            {
                // A unique receipt number is requested only when either GMP3 property is set;
                // otherwise the empty string goes to `TOpenReceipt`.
                if (fp.GMP3 || fp.GMP3_Force)
                {
                    uniqNum = fp.TGetUniqueReceiptNumber();
                }
                // Null info is passed because a plain sale needs no extra receipt data, unlike the
                // advance, bill, invoice, tick and car park opens.
                fp.TOpenReceipt(Normevio.FP.SaleType.Sale,false, chbPosponedPrint.Checked, null, uniqNum);
                if (chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Opened Fiscal Rcp.\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Add Free Text
        private void btnFreeText_Click(object sender, EventArgs e)
        {         
            try
            {
                fp.PrintText(this.txtFreeText.Text);
                if (isFoodOpen || chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Free Text." + (this.txtFreeText.Text) + "\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Open non-fiscal receipt
        private void btnNonFiscal_Click(object sender, EventArgs e)
        {
             try
             {   
                 // Opens with no info object and logs only when postponed print is checked, not on
                 // `isFoodOpen`.
                 fp.TOpenReceipt(Normevio.FP.SaleType.NonFiscal, false, chbPosponedPrint.Checked, null);
                 if (chbPosponedPrint.Checked)
                     this.txtFoodResult.Text += ("Opened Non-Fiscal Receipt. \r\n");
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
             }        
        }
        #endregion

        #region Bill tr

        private void cmbBCommType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A non-fiscal bill overrides the selected type and always locks the field at "0".
            if (billNonFiscal)
            {
                CommisionDataChanged("Without Fiscal Value*", true, "0");
            }
            else
            {
                // Indexes follow the enum's value order from the constructor; any other index,
                // including -1, falls to the locked "0" case.
                if (cmbBCommType.SelectedIndex == 0)//Percent
                {
                    CommisionDataChanged("Commision Fiscal Percent*", false, "");
                }
                else if (cmbBCommType.SelectedIndex == 2)//Value
                {
                    CommisionDataChanged("Commision Fiscal Value*", false, "");
                }
                else
                {
                    CommisionDataChanged("Without Fiscal Value*", true, "0");
                }
            }
        }

        /// <summary>
        /// Writes the value before setting `ReadOnly`, so the preset "0" or cleared text is in
        /// place when the field is locked or unlocked.
        /// </summary>
        private void CommisionDataChanged(string text, bool readOnly, string value)
        {
            txtBCommFiscValue.Text = value;
            this.txtBCommFiscValue.ReadOnly = readOnly;
            lblCommFiscalValue.Text = text;
        }
        #endregion

        private void cbExact_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the sum box in step with the checkbox; `btnPay_Click` reads the box only when
            // Exact is off.
            txtPaymentSum.Enabled = !(this.cbExact.Checked);
        }

        private void btnBillTransaction_Click(object sender, EventArgs e)
        {
            try{

                // Parses the shown enum name back into its value; with no type selected,
                // `SelectedItem` is null and the resulting exception is shown by the catch.
                Normevio.FP.BillCommissionType bct = (Normevio.FP.BillCommissionType)Enum.Parse(typeof(Normevio.FP.BillCommissionType), this.cmbBCommType.SelectedItem.ToString());
                // An empty commission value is written back to the box as "0" and parsed as 0, so
                // the user sees the value actually sent.
                decimal commValue = str2dec(txtBCommFiscValue.Text == "" ? txtBCommFiscValue.Text = "0" : txtBCommFiscValue.Text);
                
                // Amount goes through `str2dec` and the VAT group must be an integer. Any parse
                // failure aborts before the transaction is sent.
                fp.TBillTransaction(str2dec(this.txtBAmount.Text),
                   this.dtBDate.Value,
                   this.txtBnumber.Text,
                   this.txtBSubcrNo.Text,
                   this.txtBInstName.Text,
                   bct,
                   commValue,
                   Int32.Parse(this.txtBVATgr.Text),
                   this.txtBCommName.Text);
                if (chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Bill Transaction. \r\n");
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClearFood_Click(object sender, EventArgs e)
        {
            this.txtFoodResult.Text = "";
        }

        private void btnOpenTickSale_Click(object sender, EventArgs e)
        {
            try
            {
                // Type maps combo index n to the character n+1. The date is null unless the
                // picker's checkbox is ticked, which `RcpForm_Load` clears at start.
                Normevio.FP.TickInfo ti = new Normevio.FP.TickInfo()
                {
                    amount = str2dec(txtTickAmount.Text),
                    cliendID = txtTickClientID.Text,
                    type = char.Parse((cmbTickType.SelectedIndex + 1).ToString()),
                    name = txtTickName.Text,
                    address = txtTickAddress.Text,
                    date = dtTickDate.Checked ? dtTickDate.Value : (DateTime?)null,
                    serialNum = txtTickSerialNo.Text
                    
                };
                fp.TOpenReceipt(Normevio.FP.SaleType.TickSale, false, chbPosponedPrint.Checked, ti);
                if (chbPosponedPrint.Checked)
                    this.txtFoodResult.Text += ("Opened Tick Sale Rcp. \r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnFoodFooters_Click(object sender, EventArgs e)
        {
            try
            {
                // Both font combos hold enum values, so `ToString` and `Enum.Parse` round-trip
                // them. An empty selection gives a null item and an exception that the catch
                // shows.
                Normevio.FP.Font font = (Normevio.FP.Font)Enum.Parse(typeof(Normevio.FP.Font), this.cmbFonts.SelectedItem.ToString());
                Normevio.FP.FontStyle fontStyle = (Normevio.FP.FontStyle)Enum.Parse(typeof(Normevio.FP.FontStyle), this.cmbFontStyle.SelectedItem.ToString());
                fp.TPrintFontText(font, fontStyle, txtFoodFooter.Text);                
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        private void btnOpenCarParkRcp_Click(object sender, EventArgs e)
        {
            try
            {
                // The entrance date is taken from the picker with both date and time, matching its
                // custom format.
                Normevio.FP.CarparkInfo ci = new Normevio.FP.CarparkInfo()
                {
                    CarNumber = txtCarNum.Text,
                    EntranceDate = dtCarDate.Value
                };
                fp.TOpenReceipt(Normevio.FP.SaleType.CarPark, false, chbPosponedPrint.Checked, ci);

                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
