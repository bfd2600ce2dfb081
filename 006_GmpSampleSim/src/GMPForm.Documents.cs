/*
 * Windows Forms handlers that run a fiscal-device transaction through GMPSmartDLL and
 * Json_GMPSmartDLL: opening and closing the transaction, printing totals and messages, sending
 * invoice data, selling tickets and adjusting items. Each handler first checks m_rbBatchMode. When
 * it is checked, the command is written into a 1024-byte buffer by a prepare_ call and queued with
 * AddIntoCommandBatch, and nothing goes to the device. Otherwise the matching FP3_ call runs with
 * CurrentInterface and the handle from GetTransactionHandle, and its return code goes to
 * HandleErrorCode. The direct-mode calls read the handle that the start paths store with
 * AddTrxHandles, and the unique id set from the list box is the one each start sends. Static
 * helpers convert between hex text, raw bytes and encoded strings.
 */
using System;
using System.Drawing;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;
using GmpSampleSim;
using Newtonsoft.Json;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        #region Seltetec
        /// <summary>
        /// Opens a transaction on the current interface. The loop repeats only through the Cancel
        /// branch below: after the open transaction is voided, FP3_Start is tried again.
        /// </summary>
        private void m_openHandleMenuItem_Click(object sender, System.EventArgs e)
        {
            uint retVal = 0;

            while (true)
            {
                if (m_rbBatchMode.Checked)
                {
                    byte[] cmdLine;
                    int cmdLineLen;

                    cmdLine = new byte[1024];
                    cmdLineLen = 0;

                    // The unique id stored for the interface goes into the start command. The
                    // returned count is the number of bytes written to cmdLine, and
                    // AddIntoCommandBatch uses it as the command length. Batch mode returns here
                    // without calling HandleErrorCode.
                    cmdLineLen = GMPSmartDLL.prepare_Start(cmdLine, cmdLine.Length, GetUniqueIdByInterface(CurrentInterface),
                        GMPSmartDLL.GMP_UNIQUE_ID_SIZE, null, 0, null, 0);

                    AddIntoCommandBatch("prepare_Start", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
                    return;
                }
                else
                {
                    // A nonzero handle means a transaction is already open, so no new one is
                    // started and retVal keeps its initial value of 0.
                    if (GetTransactionHandle(CurrentInterface) != 0)
                        break;

                    UInt64 Trx = 0;


                    // FP3_Start writes the new handle into Trx. isBackground is passed to the
                    // device here and is also stored with the handle.
                    retVal = GMPSmartDLL.FP3_Start(
                        (uint)CurrentInterface,
                        ref Trx,
                        isBackground,
                        GetUniqueIdByInterface(CurrentInterface),
                        GMPSmartDLL.GMP_UNIQUE_ID_SIZE,
                        null,
                        0,
                        null,
                        0,
                        (int)GMPSmartDLL.GMP_DEFAULT_TIMEOUT
                        );

                    // The handle is stored before retVal is checked, even when the start reported
                    // an error, so the cleanup below can find it and close it.
                    AddTrxHandles(CurrentInterface, Trx, isBackground);

                    // For an incomplete transaction, OK reloads it and returns without reporting
                    // any error. Cancel voids everything and loops to try the start again. Any
                    // other dialog result falls through with retVal still holding the
                    // incomplete-transaction code.
                    if (retVal == GMPSmartDLL.E_GMP_ERR_INCOMPLETE_TRANSACTION)
                    {
                        switch (MessageBox.Show("-->" + Localization.IncompleteTransactionDesc, Localization.IncompleteTransaction, MessageBoxButtons.OKCancel))
                        {
                            case System.Windows.Forms.DialogResult.OK:
                                ReloadTransaction();
                                return;
                            case System.Windows.Forms.DialogResult.Cancel:
                                OnBnClickedButtonVoidAll();
                                continue;
                            default:
                                break;
                        }
                    }

                    break;

                }
            }

            // On failure, the error is shown and the stored handle is closed. It is removed from
            // the table only if the device confirms the close, so a failed close leaves the handle
            // recorded.
            if (retVal != GMPSmartDLL.E_GMP_RET_OK)
            {
                HandleErrorCode(retVal);

                UInt64 tmpHandle = GetTransactionHandle(CurrentInterface);
                if (GMPSmartDLL.E_GMP_RET_OK == GMPSmartDLL.FP3_Close(CurrentInterface, tmpHandle, GMPSmartDLL.GMP_DEFAULT_TIMEOUT))
                    DeleteTrxHandles(CurrentInterface, tmpHandle);
            }

            HandleErrorCode(retVal);
        }

        /// <summary>
        /// Closes the current transaction. In batch mode retVal stays E_GMP_ERR_COMMON, so the
        /// unique id is not cleared and HandleErrorCode receives that code.
        /// </summary>
        private void m_closeHandleMenuItem_Click(object sender, System.EventArgs e)
        {
            uint retVal = GMPSmartDLL.E_GMP_ERR_COMMON;

            if (m_rbBatchMode.Checked)
            {
                byte[] cmdLine;
                int cmdLineLen;

                cmdLine = new byte[1024];
                cmdLineLen = 0;

                cmdLineLen = GMPSmartDLL.prepare_Close(cmdLine, cmdLine.Length);

                AddIntoCommandBatch("prepare_Close", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
            }
            else
            {
                UInt64 Trx;

                Trx = GetTransactionHandle(CurrentInterface);
                retVal = GMPSmartDLL.FP3_Close(CurrentInterface, Trx, GMPSmartDLL.GMP_DEFAULT_TIMEOUT);
                // The local handle entry is dropped only after the device accepts the close.
                if (GMPSmartDLL.E_GMP_RET_OK == retVal)
                    DeleteTrxHandles(CurrentInterface, Trx);
            }

            // The interface's transaction unique id is cleared only after a successful direct-mode
            // close.
            if (GMPSmartDLL.E_GMP_RET_OK == retVal)
                ClearTransactionUniqueId(CurrentInterface);

            HandleErrorCode(retVal);
        }

        /// <summary>
        /// Prints totals and payments for the open transaction. In batch mode HandleErrorCode still
        /// receives the initial E_GMP_ERR_COMMON.
        /// </summary>
        private void m_printTotalMenuItem_Click(object sender, System.EventArgs e)
        {
            UInt32 retVal = GMPSmartDLL.E_GMP_ERR_COMMON;

            if (m_rbBatchMode.Checked)
            {
                byte[] cmdLine;
                int cmdLineLen;

                cmdLine = new byte[1024];
                cmdLineLen = 0;

                cmdLineLen = GMPSmartDLL.prepare_PrintTotalsAndPayments(cmdLine, cmdLine.Length);

                AddIntoCommandBatch("prepare_PrintTotalsAndPayments", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
            }
            else
            {
                retVal = GMPSmartDLL.FP3_PrintTotalsAndPayments(CurrentInterface, GetTransactionHandle(CurrentInterface), GMPSmartDLL.GMP_DEFAULT_TIMEOUT);
            }

            HandleErrorCode(retVal);
        }

        /// <summary>
        /// Same pattern as the totals handler, using the PrintBeforeMF command pair.
        /// </summary>
        private void m_printBeforeMfMenuItem_Click(object sender, System.EventArgs e)
        {
            UInt32 retVal = GMPSmartDLL.E_GMP_ERR_COMMON;

            if (m_rbBatchMode.Checked)
            {
                byte[] cmdLine;
                int cmdLineLen;

                cmdLine = new byte[1024];
                cmdLineLen = 0;

                cmdLineLen = GMPSmartDLL.prepare_PrintBeforeMF(cmdLine, cmdLine.Length);

                AddIntoCommandBatch("prepare_PrintBeforeMF", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
            }
            else
            {
                retVal = GMPSmartDLL.FP3_PrintBeforeMF(CurrentInterface, GetTransactionHandle(CurrentInterface), GMPSmartDLL.GMP_DEFAULT_TIMEOUT);
            }

            HandleErrorCode(retVal);
        }

        /// <summary>
        /// Same pattern as the totals handler, with the PrintMF command pair.
        /// </summary>
        private void m_printMfMenuItem_Click(object sender, System.EventArgs e)
        {
            UInt32 retVal = GMPSmartDLL.E_GMP_ERR_COMMON;

            if (m_rbBatchMode.Checked)
            {
                byte[] cmdLine;
                int cmdLineLen;

                cmdLine = new byte[1024];
                cmdLineLen = 0;

                cmdLineLen = GMPSmartDLL.prepare_PrintMF(cmdLine, cmdLine.Length);

                AddIntoCommandBatch("prepare_PrintMF", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
            }
            else
            {
                // Uses a literal timeout of 100000 instead of GMP_DEFAULT_TIMEOUT, unlike the
                // other direct calls in this file.
                retVal = GMPSmartDLL.FP3_PrintMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);
            }

            HandleErrorCode(retVal);
        }

        /// <summary>
        /// Builds an ST_INVIOCE_INFO from the invoice fields on the form and sends it, followed by
        /// an invoice ticket header.
        /// </summary>
        private void m_btnSendInvoice_Click(object sender, EventArgs e)
        {
            ST_TICKET bufTicket = new ST_TICKET();
            ST_INVIOCE_INFO invInfo = new ST_INVIOCE_INFO();
            UInt64 optFlag = 0;
            invInfo.source = (byte)m_cmbInvoiceType.SelectedIndex;
            // An empty amount gives 0. Any other text goes through Convert.ToUInt64, which throws
            // on non-numeric input.
            invInfo.amount = m_txtInvoiceAmount.Text == "" ? 0 : Convert.ToUInt64(m_txtInvoiceAmount.Text);
            invInfo.currency = CurrencyCodes.TRY;

            if (m_comboBoxCurrency.Text != "")
            {
                // The currency is the first three characters of the combo text, read as a number.
                // Text such as "123 ABC" gives 123, and text shorter than three characters makes
                // Substring throw.
                invInfo.currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
            }

            invInfo.no = new byte[25];
            // Each text is copied byte for byte into a fixed array (25 bytes for the number, 12
            // for each id). Unused bytes stay zero, and text longer than its array makes
            // Array.Copy throw.
            ConvertAscToBcdArray(m_txtInvoiceNo.Text, ref invInfo.no, invInfo.no.Length);
            invInfo.tck_no = new byte[12];
            ConvertAscToBcdArray(m_txtTCK_No.Text, ref invInfo.tck_no, invInfo.tck_no.Length);
            invInfo.vk_no = new byte[12];
            ConvertAscToBcdArray(m_txtVKN.Text, ref invInfo.vk_no, invInfo.vk_no.Length);
            invInfo.date = new byte[3];

            // Builds a six-character DDMMYY string. Each two-digit pair is read as a hex byte, so
            // day 25 is stored as 0x25.
            ConvertStringToHexArray(m_dateInvoiceDate.Value.Day.ToString().PadLeft(2, '0') + m_dateInvoiceDate.Value.Month.ToString().PadLeft(2, '0')
                + m_dateInvoiceDate.Value.Year.ToString().Substring(2, 2).PadLeft(2, '0'), ref invInfo.date, 3);


            // The reversal puts the year byte first, then the month, then the day.
            Array.Reverse(invInfo.date);

            if (m_chcIrsaliye.Checked)
            {
                // The checkbox sets only bit 0 of the invoice flag.
                invInfo.flag |= 1u;
            }

            // In batch mode, two commands are queued in order: the invoice data, then the TInvoice
            // ticket header. The view then switches to tabPage6.
            if (m_rbBatchMode.Checked)
            {
                byte[] cmdLine;
                int cmdLineLen;

                cmdLine = new byte[1024];
                cmdLineLen = 0;

                cmdLineLen = Json_GMPSmartDLL.prepare_SetInvoice(cmdLine, cmdLine.Length, ref invInfo);

                this.AddIntoCommandBatch("prepare_SetInvoice", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);

                // The buffer is reused for the second command, so it is zeroed first to keep no
                // leftover bytes from the invoice command.
                Array.Clear(cmdLine, 0, cmdLine.Length);

                cmdLineLen = 0;

                cmdLineLen = GMPSmartDLL.prepare_TicketHeader(cmdLine, cmdLine.Length, TTicketType.TInvoice);

                this.AddIntoCommandBatch("prepare_TicketHeader", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);

                tabControl1.SelectedTab = tabPage6;

                return;
            }

            uint retVal = 0;

            // In direct mode, a transaction is started only if the interface has none. A failed
            // start is reported but does not stop the handler, so the later calls still run.
            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                UInt64 Trx = 0;
                retVal = GMPSmartDLL.FP3_Start(
                  CurrentInterface,
                  ref Trx,
                  isBackground,
                  GetUniqueIdByInterface(CurrentInterface),
                  GMPSmartDLL.GMP_UNIQUE_ID_SIZE,
                  null,
                  0,
                  null,
                  0,
                  (int)GMPSmartDLL.GMP_DEFAULT_TIMEOUT
                  );

                AddTrxHandles(CurrentInterface, Trx, isBackground);

                if (retVal != GMPSmartDLL.E_GMP_RET_OK)
                    HandleErrorCode(retVal);

                // Sends option value 7 with a second argument of 0 for the new transaction. The
                // result comes back through optFlag, which is not read afterwards.
                retVal = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref optFlag, 7ul, 0, (int)GMPSmartDLL.GMP_DEFAULT_TIMEOUT);

                if (retVal != GMPSmartDLL.E_GMP_RET_OK)
                    HandleErrorCode(retVal);
            }

            // Sends the invoice data and fills bufTicket. On failure the header is not sent.
            retVal = Json_GMPSmartDLL.FP3_SetInvoice(CurrentInterface, GetTransactionHandle(CurrentInterface), ref invInfo, ref bufTicket, GMPSmartDLL.GMP_DEFAULT_TIMEOUT);

            if (retVal != GMPSmartDLL.E_GMP_RET_OK)
            {
                HandleErrorCode(retVal);
                return;
            }

            // Prints the invoice header. The ticket returned by FP3_SetInvoice is shown for return
            // code 2078 as well as for success.
            retVal = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TInvoice, GMPSmartDLL.GMP_DEFAULT_TIMEOUT);

            switch (retVal)
            {
                case GMPSmartDLL.E_GMP_RET_OK:
                case 2078:
                    HandleErrorCode(retVal);
                    DisplayTransaction(bufTicket, false);
                    break;
                default:
                    HandleErrorCode(retVal);
                    break;
            }
        }

        /// <summary>
        /// Renders the first byteArrayLen bytes as two uppercase hex digits each, so {0x0A, 0xFF}
        /// becomes "0AFF". Any exception, such as a length past the end of the array, returns "0"
        /// instead.
        /// </summary>
        public static string ConvertByteArrayToString(byte[] byteArray, int byteArrayLen)
        {
            try
            {
                StringBuilder stringbuilder = new StringBuilder();

                for (int i = 0; i < byteArrayLen; i++)
                {
                    stringbuilder.Append(byteArray[i].ToString("X2")); // HEX
                }

                return stringbuilder.ToString();
            }
            catch
            {
                return "0";
            }

        }

        /// <summary>
        /// Reads s two characters at a time as hex, so "1A0F" gives {0x1A, 0x0F}. An odd final
        /// character is ignored, and a non-hex pair throws FormatException. Out_byteArr must hold
        /// at least s.Length / 2 bytes, or Array.Copy throws.
        /// </summary>
        public static void ConvertStringToHexArray(string s, ref byte[] Out_byteArr, int byteArrLen)
        {
            byte[] byteArr = new byte[s.Length / 2];

            for (int i = 0; i < byteArr.Length; i++)
            {
                string byteValue = s.Substring(i * 2, 2);
                byteArr[i] = Convert.ToByte(byteValue, 16);
            }
            byteArrLen = byteArr.Length;
            Array.Copy(byteArr, 0, Out_byteArr, 0, byteArr.Length);
        }

        /// <summary>
        /// Copies the bytes of str, encoded with Encoding.Default, into the start of arr without
        /// changing them. It copies str.Length bytes, so arr must be at least that long.
        /// </summary>
        public static void ConvertAscToBcdArray(string str, ref byte[] arr, int arrLen)
        {
            arrLen = str.Length;
            Array.Copy(System.Text.Encoding.Default.GetBytes(str), 0, arr, 0, str.Length);
        }

        #endregion

        #region Invoice
        /// <summary>
        /// Editing the TCK box empties the VKN box, and the handler below does the reverse.
        /// </summary>
        private void m_txtTCK_No_TextChanged(object sender, EventArgs e)
        {
            m_txtVKN.Text = "";
        }

        private void m_txtVKN_TextChanged(object sender, EventArgs e)
        {
            m_txtTCK_No.Text = "";
        }
        #endregion

        #region Unique ID
        /// <summary>
        /// Parses the selected list text as hex into a GMP_UNIQUE_ID_SIZE buffer and stores it as
        /// the interface's unique id, which later starts send. It then shows the stored bytes in
        /// textBox1 as hex. Text longer than twice the id size makes the copy throw.
        /// </summary>
        private void m_lstUniqueID_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte[] retVal = new byte[GMPSmartDLL.GMP_UNIQUE_ID_SIZE];

            ConvertStringToHexArray(m_lstUniqueID.SelectedItem.ToString(), ref retVal, retVal.Length);
            SetUniqueIdByInterface(CurrentInterface, retVal);

            string _TextBox1 = "";
            for (int i = 0; i < retVal.Length; i++)
            {
                _TextBox1 = _TextBox1 + (retVal[i].ToString("X2"));
            }

            textBox1.Text = _TextBox1;
        }
        #endregion

        #region Ticket Sale
        /// <summary>
        /// Sells one ticket item built from the combo boxes and the input text, in direct mode or
        /// as a queued batch command.
        /// </summary>
        private void m_btn_TicketSale_Click(object sender, System.EventArgs e)
        {
            UInt32 retVal;
            string name = "";
            string barcode = "";
            int amount = getAmount(m_txtInputData.Text);
            UInt16 currency = CurrencyCodes.TRY;
            m_lblErrorCode.Text = "";

            byte priceIndex = 0;
            UInt32 count = 0;
            if (m_txtInputData.Text.Contains("X"))
                count = Convert.ToUInt32(m_txtInputData.Text.Substring(0, m_txtInputData.Text.IndexOf('X')));
            byte precision = 0;
            int precisionIndex = m_txtInputData.Text.IndexOf('.');

            ST_TICKET bufTicket = new ST_TICKET();

            ST_ITEM itemInfo = new ST_ITEM();
            itemInfo.type = 3;
            // Combines the two combo selections into one byte as movie index × 4 + ticket index,
            // so movie 2 with ticket type 1 gives 9.
            itemInfo.subType = (byte)((m_cmbMovieType.SelectedIndex * 4) + m_cmbTicketType.SelectedIndex); //subtype

            itemInfo.deptIndex = (byte)m_cmbSectionType.SelectedIndex;
            itemInfo.amount = (UInt32)amount;
            itemInfo.currency = currency;
            itemInfo.count = count;

            itemInfo.unitType = priceIndex;
            itemInfo.pluPriceIndex = 0;
            if (m_comboBoxCurrency.Text != "")
            {
                itemInfo.currency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
            }

            itemInfo.countPrecition = precision;
            itemInfo.name = name;
            itemInfo.barcode = barcode;

            if (m_rbBatchMode.Checked)
            {
                byte[] cmdLine;
                int cmdLineLen;

                cmdLine = new byte[1024];
                cmdLineLen = 0;

                cmdLineLen = Json_GMPSmartDLL.prepare_ItemSale(cmdLine, cmdLine.Length, ref itemInfo);

                AddIntoCommandBatch("prepare_ItemSale", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
            }
            else
            {
                // Makes sure a TProcessSale ticket is open first. On failure this handler returns
                // without reporting anything itself.
                retVal = StartTicket(TTicketType.TProcessSale);

                if (retVal != GMPSmartDLL.E_GMP_RET_OK)
                {
                    return;
                }

                if (GetTransactionHandle(CurrentInterface) == 0)
                {
                    DisplayTransaction(bufTicket, false);
                }

                // The sale fills bufTicket, which is displayed. On success the input is cleared
                // and the currency combo returns to its first entry.
                retVal = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref itemInfo, ref bufTicket, GMPSmartDLL.GMP_DEFAULT_TIMEOUT);

                if (retVal != GMPSmartDLL.E_GMP_RET_OK)
                {
                    HandleErrorCode(retVal);
                    return;
                }

                DisplayTransaction(bufTicket, false);

                HandleErrorCode(retVal);

                m_txtInputData.Text = "";
                m_comboBoxCurrency.SelectedIndex = 0;
            }
        }
        #endregion

        #region Plus and Minus
        private void m_btnAllTicket_Click(object sender, System.EventArgs e)
        {
            // 0xFFFF selects all tickets. ItemProc leaves this value as it is and does not
            // decrement it.
            ushort itemNo = 0xFFFF;  //all tickets.
            ItemProc(itemNo);
        }

        private void m_btnJustOneItem_Click(object sender, System.EventArgs e)
        {
            // The item number is typed 1-based. ItemProc converts it to the zero-based index, and
            // non-numeric text throws here.
            ushort itemNo = Convert.ToUInt16(m_txtItemOrderNo.Text);
            ItemProc(itemNo);
        }

        /// <summary>
        /// Applies the operation chosen by m_type to one item or to all of them: 0 adds an amount,
        /// 1 subtracts one, and 2 and 3 send the input as a single byte through Inc and Dec. The
        /// user message comes from a modal input dialog.
        /// </summary>
        private void ItemProc(ushort m_itemNo)
        {
            UInt32 retVal = GMPSmartDLL.E_GMP_ERR_COMMON;
            ST_TICKET bufTicket = new ST_TICKET();

            // Empty input is rejected before the dialog opens, so nothing is sent.
            if (m_txtInputData.Text == "")
            {
                MessageBox.Show("Lütfen Bir Oran veya Tutar Girin...");
                return;
            }

            int amount = getAmount(m_txtInputData.Text);

            // Converts the 1-based number to an index, so item 1 becomes index 0.
            if (m_itemNo != 0xFFFF)
                m_itemNo--;

            String userMessage = "";

            GetInputForm UserInput = new GetInputForm("Kullanici Mesaji", "", 1);

            UserInput.ShowDialog();

            if (m_rbBatchMode.Checked)
            {
                byte[] cmdLine = new byte[1024];
                int cmdLineLen = 0;

                byte[] bUserInput = new byte[UserInput.textBox1.Text.Length];

                // The command takes the dialog text as bytes from GMP_Tools.GetBytesFromString.
                bUserInput = GMP_Tools.GetBytesFromString(UserInput.textBox1.Text);

                if (m_type == 0)
                { //Plus
                    cmdLineLen = GMPSmartDLL.prepare_Plus_Ex(cmdLine, cmdLine.Length, amount, bUserInput, m_itemNo);
                    AddIntoCommandBatch("prepare_Plus_Ex", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);

                    // Only the Plus branches set userMessage, so the summary for the other types
                    // begins with an empty label.
                    userMessage = Localization.AmountIncrease;
                }
                else if (m_type == 1)
                { //Minus
                    cmdLineLen = GMPSmartDLL.prepare_Minus_Ex(cmdLine, cmdLine.Length, amount, bUserInput, m_itemNo);
                    AddIntoCommandBatch("prepare_Minus_Ex", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
                }
                else if (m_type == 2)
                {
                    // Convert.ToByte accepts only whole numbers from 0 to 255 and throws on
                    // anything else.
                    cmdLineLen = GMPSmartDLL.prepare_Inc(cmdLine, cmdLine.Length, Convert.ToByte(m_txtInputData.Text), m_itemNo);
                    AddIntoCommandBatch("prepare_Inc", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
                }
                else if (m_type == 3)
                {
                    cmdLineLen = GMPSmartDLL.prepare_Dec(cmdLine, cmdLine.Length, Convert.ToByte(m_txtInputData.Text), m_itemNo);
                    AddIntoCommandBatch("prepare_Dec", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
                }
            }
            else
            {
                if (m_type == 0)
                {
                    retVal = Json_GMPSmartDLL.FP3_Plus(CurrentInterface, GetTransactionHandle(CurrentInterface), amount, UserInput.textBox1.Text, ref bufTicket, m_itemNo, GMPSmartDLL.GMP_DEFAULT_TIMEOUT);
                    userMessage = Localization.AmountIncrease;
                }
                else if (m_type == 1)
                {
                    retVal = Json_GMPSmartDLL.FP3_Minus(CurrentInterface, GetTransactionHandle(CurrentInterface), amount, UserInput.textBox1.Text, ref bufTicket, m_itemNo, GMPSmartDLL.GMP_DEFAULT_TIMEOUT);
                }
                else if (m_type == 2)
                {
                    // Inc and Dec write the resulting amount back through ref amount, and the
                    // summary below shows that value.
                    retVal = Json_GMPSmartDLL.FP3_Inc(CurrentInterface, GetTransactionHandle(CurrentInterface), Convert.ToByte(m_txtInputData.Text), UserInput.textBox1.Text, ref bufTicket, m_itemNo, ref amount, GMPSmartDLL.GMP_DEFAULT_TIMEOUT);
                }
                else if (m_type == 3)
                {
                    retVal = Json_GMPSmartDLL.FP3_Dec(CurrentInterface, GetTransactionHandle(CurrentInterface), Convert.ToByte(m_txtInputData.Text), UserInput.textBox1.Text, ref bufTicket, m_itemNo, ref amount, GMPSmartDLL.GMP_DEFAULT_TIMEOUT);
                }

                if (retVal != GMPSmartDLL.E_GMP_RET_OK)
                {
                    HandleErrorCode(retVal);
                    return;
                }

                DisplayTransaction(bufTicket, false);

                // The all-items summary shows the changed amount and the new receipt total. The
                // single-item summary reads bufTicket.SaleInfo at the zero-based index.
                if (m_itemNo == 0xFFFF)
                {
                    textBox1.Text = string.Format("{0} ({1})" + Environment.NewLine + "{2}" + Environment.NewLine + "{3} {4}", userMessage, Localization.AllTicket, formatAmount((uint)amount, ECurrency.CURRENCY_TL), Localization.SubTotal, formatAmount(bufTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                }
                else
                {
                    textBox1.Text = string.Format("{0} ({1} {2})" + Environment.NewLine + "+{3}" + Environment.NewLine + "{4} X {5} {6}",
                         userMessage, Localization.Item, m_itemNo, formatAmount((uint)amount, ECurrency.CURRENCY_TL), formatCount(bufTicket.SaleInfo[m_itemNo].ItemCount, bufTicket.SaleInfo[m_itemNo].ItemCountPrecision, (EItemUnitTypes)bufTicket.SaleInfo[m_itemNo].ItemUnitType), bufTicket.SaleInfo[m_itemNo].Name, formatAmount((uint)bufTicket.SaleInfo[m_itemNo].ItemPrice, (ECurrency)bufTicket.SaleInfo[m_itemNo].ItemCurrencyType));
                }
                m_txtInputData.Text = "";
                HandleErrorCode(retVal);
            }
        }
        #endregion

        /// <summary>
        /// Turns each m_lstUserMessage entry of the form "text|flag", as built by the add handler
        /// below, into an ST_USER_MESSAGE and prints them all in one call. When radioButton3 is
        /// checked, the _Ex variants are used.
        /// </summary>
        private void m_btnCompleteUserMessage_Click(object sender, EventArgs e)
        {
            // The message array has a fixed size of 1024 entries. A list with more items makes the
            // fill loop throw.
            ST_USER_MESSAGE[] user_message = new ST_USER_MESSAGE[1024];

            for (int i = 0; i < user_message.Length; i++)
            {
                user_message[i] = new ST_USER_MESSAGE();
            }

            int Line_Count = 0;

            Line_Count = m_lstUserMessage.Items.Count;

            for (int i = 0; i < Line_Count; i++)
            {
                // The text is everything before the first '|' and the flag is everything after it.
                // An entry with no '|' makes Substring throw.
                string l_Data = m_lstUserMessage.Items[i].ToString().Substring(0, m_lstUserMessage.Items[i].ToString().IndexOf('|'));
                user_message[i].len = (ushort)l_Data.Length;
                user_message[i].message = (l_Data);
                user_message[i].flag = Convert.ToUInt32(m_lstUserMessage.Items[i].ToString().Substring(m_lstUserMessage.Items[i].ToString().IndexOf('|') + 1));
            }

            ST_TICKET bufTicket = new ST_TICKET();
            UInt32 retVal = 0;

            if (m_rbBatchMode.Checked)
            {
                byte[] cmdLine;
                int cmdLineLen;

                cmdLine = new byte[1024];
                cmdLineLen = 0;

                if (radioButton3.Checked)
                {
                    cmdLineLen = Json_GMPSmartDLL.prepare_PrintUserMessage_Ex(cmdLine, cmdLine.Length, ref user_message, (ushort)Line_Count);
                    AddIntoCommandBatch("prepare_PrintUserMessage_Ex", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
                    tabControl1.SelectedTab = tabPage6;
                }
                else
                {
                    cmdLineLen = Json_GMPSmartDLL.prepare_PrintUserMessage(cmdLine, cmdLine.Length, ref user_message, (ushort)Line_Count);
                    AddIntoCommandBatch("prepare_PrintUserMessage", GMPSmartDLL.CMD_TYPE_ALL, cmdLine, cmdLineLen);
                    tabControl1.SelectedTab = tabPage6;
                }
            }
            else
            {
                if (radioButton3.Checked)
                {
                    retVal = Json_GMPSmartDLL.FP3_PrintUserMessage_Ex(CurrentInterface,
                                                               GetTransactionHandle(CurrentInterface),
                                                               ref user_message, (ushort)Line_Count,
                                                               ref bufTicket,
                                                               GMPSmartDLL.GMP_DEFAULT_TIMEOUT
                                                             );
                }
                else
                {
                    retVal = Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface,
                                                               GetTransactionHandle(CurrentInterface),
                                                               ref user_message, (ushort)Line_Count,
                                                               ref bufTicket,
                                                               GMPSmartDLL.GMP_DEFAULT_TIMEOUT
                                                              );
                }

                HandleErrorCode(retVal);
            }

        }

        /// <summary>
        /// Queues the typed message with a flag built by OR-ing one bit from each radio group. For
        /// example, Barcode (256) plus radioButton6 (1) plus radioButton9 (8) stores "text|265".
        /// Text longer than 1024 characters is rejected.
        /// </summary>
        private void m_btnAddUserMessage_Click(object sender, EventArgs e)
        {
            UInt64 Flag = 0;

            if (m_txtUserMessage.Text.Length > 1024)
            {
                MessageBox.Show("-->" + Localization.MessageField);
                return;
            }

            if (radioButton3.Checked) // Link
            {
                Flag |= 2048;
            }
            else if (radioButton2.Checked) // Barcode
            {
                Flag |= 256;
            }
            else if (radioButton17.Checked) // Bitmap
            {
                Flag |= 1024;

                // For a bitmap, the message is replaced by the bitmap directory, cut at its first
                // NUL, then "/" and the list entry up to its first space. An entry with no space,
                // or directory data with no NUL, makes Substring throw.
                int lenFileName = m_ListBitmapFiles.SelectedItem.ToString().IndexOf(" ");
                string data = GMP_Tools.SetEncoding(m_FileDirBitmap);
                int counter = data.IndexOf("\0");

                m_txtUserMessage.Text = (string)data.Substring(0, counter) + "/" + m_ListBitmapFiles.SelectedItem.ToString().Substring(0, lenFileName);
            }

            if (radioButton6.Checked) // Milimetre
            {
                Flag |= 1;
            }

            if (radioButton18.Checked)
            {
                Flag |= 4096;
            }
            else if (radioButton5.Checked)
            {
                // radioButton5 adds no bit, so this group contributes nothing to the flag.
                Flag |= 0;
            }
            else if (radioButton4.Checked)
            {
                Flag |= 2;
            }
            else if (radioButton19.Checked)
            {
                Flag |= 8192;
            }
            else if (radioButton7.Checked)
            {
                Flag |= 4; // TLV
            }

            if (radioButton9.Checked)
            {
                Flag |= 8;
            }
            else if (radioButton8.Checked)
            {
                Flag |= 64;
            }

            if (radioButton12.Checked)
            {
                Flag |= 16;
            }
            else if (radioButton11.Checked)
            {
                Flag |= 32;
            }
            // The value is stored as "text|flag", the format the print handler above splits on the
            // first '|'.
            m_lstUserMessage.Items.Add(m_txtUserMessage.Text + "|" + Flag);
            m_txtUserMessage.Text = "";
        }
    }
}
