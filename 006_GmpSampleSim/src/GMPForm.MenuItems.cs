/*
 * Menu and button handlers on the form drive a fiscal device through GMPSmartDLL and
 * Json_GMPSmartDLL calls. Every call passes CurrentInterface, and ticket work also passes the
 * handle from GetTransactionHandle. Several one-shot actions refuse to run while a handle is open.
 * They open one with StartTicket or FP3_Start, make their device call, show the result with
 * DisplayTransaction or in textBox1, and report the code with HandleErrorCode. When m_rbBatchMode
 * is checked, cash advance and reverse payment are encoded into a buffer and queued with
 * AddIntoCommandBatch instead of being sent. The bitmap handlers share the m_FileDirBitmap buffer
 * and the directory text on m_btnGetBitmapFiles, while the radio handler sets m_PaymentType for
 * later payment requests.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        /// <summary>
        /// Opens a short transaction only to read the device's unique id, shows it as hex in
        /// textBox1, then closes that transaction again. It returns at once while another handle is
        /// open on this interface.
        /// </summary>
        private void m_getUniqueIDMenuItem_Click(object sender, EventArgs e)
        {
            uint retCode = 0;
            ulong trxHandle = 0;

            if (GetTransactionHandle(CurrentInterface) != 0)
                return;

            ClearTransactionUniqueId(CurrentInterface);

            // The id buffer fetched here is handed to FP3_Start. On success, the same array, as
            // the call left it, is stored back for this interface.
            var uniqueId = GetUniqueIdByInterface(CurrentInterface);
            retCode = GMPSmartDLL.FP3_Start(CurrentInterface, ref (trxHandle), isBackground, uniqueId, 24, null, 0, null, 0, 10000);
            if (retCode == 0)
            {
                SetUniqueIdByInterface(CurrentInterface, uniqueId);
            }
            // The handle is registered whatever FP3_Start returned, so on failure the value in
            // trxHandle is still recorded together with the isBackground flag.
            AddTrxHandles(CurrentInterface, trxHandle, isBackground);

            if (retCode == 0)
            {
                textBox1.Text = "UNIQUE ID: ";
                uniqueId = GetUniqueIdByInterface(CurrentInterface);
                // Each byte prints as two upper-case hex digits, so bytes 0x0A and 0xFF append
                // "0AFF" to the text.
                for (int i = 0; i < uniqueId.Length; i++)
                {
                    textBox1.Text += uniqueId[i].ToString("X2");
                }

                // The handle is read back from the stored list rather than from the local
                // variable. It is removed from the list only if FP3_Close returns 0. Otherwise it
                // stays listed, and handlers that check GetTransactionHandle will return early.
                trxHandle = GetTransactionHandle(CurrentInterface);
                retCode = GMPSmartDLL.FP3_Close(CurrentInterface, trxHandle, 10000);
                if (retCode == 0)
                {
                    DeleteTrxHandles(CurrentInterface, trxHandle);
                }
            }
            // Reports the last code: the close result when the id was read, otherwise the
            // FP3_Start result.
            HandleErrorCode(retCode);
        }

        /// <summary>
        /// The profile form's constructor sets retcode. The dialog is shown only when that value is
        /// 0; otherwise the form is disposed without being displayed.
        /// </summary>
        private void m_currencyTableMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyProfileForm currencyTableFormMenuItem = new CurrencyProfileForm();
            if (currencyTableFormMenuItem.retcode == 0)
            {
                currencyTableFormMenuItem.ShowDialog();
            }
            else
            {
                currencyTableFormMenuItem.Dispose();
            }
        }
        /// <summary>
        /// Opens the cashier table dialog modally; nothing is read back from it here.
        /// </summary>
        private void m_cashierTableMenuItem_Click(object sender, EventArgs e)
        {
            CashierForm cashierTableFormMenuItem = new CashierForm();
            cashierTableFormMenuItem.ShowDialog();
        }
        /// <summary>
        /// Looks up one PLU by the text in m_txtInputData and lists its fields, three prices and up
        /// to four groups in m_listTransaction.
        /// </summary>
        private void m_pluReadMenuItem_Click(object sender, EventArgs e)
        {
            uint retCode;
            // find PLU
            if (GetTransactionHandle(CurrentInterface) != 0)
                return;
            // Both early exits leave the previous listing, the input box and the currency combo
            // untouched, because clearing and resetting happen only further down.
            if (m_txtInputData.Text.Length == 0)
                return;

            ST_PLU_RECORD stPluRecord = new ST_PLU_RECORD();
            // There is room for four group records. numOfGrp tells the call the same capacity and
            // also bounds the group loop below.
            ST_PLU_GROUP_RECORD[] stGroupRecord = new ST_PLU_GROUP_RECORD[4];
            int numOfGrp = 4;

            m_listTransaction.Items.Clear();

            byte[] barcodeInBcd = new byte[20];
            ConvertAscToBcdArray(m_txtInputData.Text, ref barcodeInBcd, 20);
            // The record and the group array are passed by ref and are read only when the call
            // returns 0.
            retCode = Json_GMPSmartDLL.FP3_GetPLU(CurrentInterface, m_txtInputData.Text, ref stPluRecord, ref stGroupRecord, numOfGrp, 10000);
            if (retCode == 0)
            {
                // Switches to the first tab so the listing in m_listTransaction is visible.
                tabControl1.SelectedIndex = 0;

                m_listTransaction.Items.Add("     " + Localization.PluItemSearch + "     ");
                m_listTransaction.Items.Add("________________________");
                m_listTransaction.Items.Add(string.Format(Localization.Barcode.PadRight(30) + ": {0}", stPluRecord.barcode));
                m_listTransaction.Items.Add(string.Format(Localization.Name.PadRight(30) + ": {0}", stPluRecord.name));
                m_listTransaction.Items.Add(string.Format(Localization.DepartmentIndex.PadRight(30) + ": {0}", stPluRecord.deptIndex));
                m_listTransaction.Items.Add(string.Format(Localization.UnitType.PadRight(30) + ": {0}", stPluRecord.unitType));
                // lastModified and flag are printed as eight upper-case hex digits, so a value of
                // 255 shows as 000000FF.
                m_listTransaction.Items.Add(string.Format(Localization.Changing.PadRight(30) + ": {0}", stPluRecord.lastModified.ToString("X8")));
                m_listTransaction.Items.Add(string.Format("FLAG       ".PadRight(30) + ": {0}", stPluRecord.flag.ToString("X8")));
                // Prices come in minor units: an amount of 1250 prints as "12.50". The remainder
                // is zero-padded, so 1205 prints as "12.05".
                m_listTransaction.Items.Add(string.Format("FIYAT({0}) ".PadRight(30) + ": {1}.{2:D2}", stPluRecord.currency[0], stPluRecord.amount[0] / 100, stPluRecord.amount[0] % 100));
                // Each price slot is paired with the currency entry at the same index, for slots
                // 0, 1 and 2.
                m_listTransaction.Items.Add(string.Format("FIYAT({0}) ".PadRight(30) + ": {1}.{2:D2}", stPluRecord.currency[1], stPluRecord.amount[1] / 100, stPluRecord.amount[1] % 100));
                m_listTransaction.Items.Add(string.Format("FIYAT({0}) ".PadRight(30) + ": {1}.{2:D2}", stPluRecord.currency[2], stPluRecord.amount[2] / 100, stPluRecord.amount[2] % 100));

                for (int i = 0; i < numOfGrp; i++)
                {
                    // A groupId of 0 marks an unused slot, which is skipped. The printed number is
                    // the zero-based slot index, so if only slot 2 is used the block reads "GRUP
                    // 2".
                    if (stGroupRecord[i].groupId != 0)
                    {
                        m_listTransaction.Items.Add(" ");
                        m_listTransaction.Items.Add(string.Format("GRUP {0}", i));
                        m_listTransaction.Items.Add(string.Format("ID  : {0}", stGroupRecord[i].groupId));
                        m_listTransaction.Items.Add(string.Format("ADI : {0}", stGroupRecord[i].name));
                        m_listTransaction.Items.Add(string.Format("FLAG: {0}", stGroupRecord[i].groupFlag.ToString("X8")));
                    }
                }
            }
            // The code is reported, and the input box and currency combo are reset, whether or not
            // the lookup succeeded.
            HandleErrorCode(retCode);
            m_txtInputData.Clear();
            m_comboBoxCurrency.SelectedIndex = 0;
        }
        /// <summary>
        /// Sells one PLU item by barcode, with an optional quantity prefix, on a newly started sale
        /// ticket.
        /// </summary>
        private void m_SalePluToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uint retCode;
            string name = "";
            string barcode = m_txtInputData.Text;
            int amount = 0;
            ushort currency = 0;
            byte unitType = 0;
            uint count = 0;
            // The input splits at the first upper-case X. "3X869123" gives count 3 and barcode
            // "869123", while text without an X keeps count 0 and uses the whole text as the
            // barcode. An empty or non-numeric prefix, as in "X123", makes Convert.ToUInt32 throw.
            if (m_txtInputData.Text.Contains("X"))
            {
                count = Convert.ToUInt32(m_txtInputData.Text.Substring(0, m_txtInputData.Text.IndexOf('X')));
                barcode = m_txtInputData.Text.Substring(m_txtInputData.Text.IndexOf('X') + 1);
            }
            byte countPrecition = 0;

            int comma = m_txtInputData.Text.IndexOf('.');

            ST_TICKET stTicket = new ST_TICKET();  // F/Ç  Bilgilerini Aktar
            ST_ITEM stSale = new ST_ITEM();

            // Empty text contains no X, so it reaches this check without being parsed and returns
            // before any ticket is started.
            if (m_txtInputData.Text.Length == 0)
                return;

            // The ticket is started first, and GetTransactionHandle is read afterwards for the
            // sale call. If StartTicket fails, the handler returns and the input text stays in
            // place.
            retCode = StartTicket(TTicketType.TProcessSale);

            if (retCode != 0)
                return;

            // Name, amount, currency, unit type and department are left at zero or empty. Only the
            // barcode, count and flags carry input from the form.
            stSale.type = (byte)TItemType.TPLUSale;
            stSale.subType = 0;
            stSale.deptIndex = 0;
            stSale.amount = (uint)amount;
            stSale.currency = currency;
            stSale.count = count;
            stSale.unitType = unitType;
            stSale.pluPriceIndex = 0;
            stSale.countPrecition = countPrecition;
            stSale.name = name;
            // The input text after any "nX" prefix is sent as the barcode.
            stSale.barcode = barcode;
            // Each checkbox adds one flag bit and is then unchecked, so the flag applies to this
            // sale only and the next sale starts unflagged.
            if (m_chcTaxFreeActive.Checked)
            {
                stSale.flag |= (uint)EItemFlag.ITEM_TAX_FREE_ACTIVE;
            }
            m_chcTaxFreeActive.Checked = false;

            if (m_chcTaxFreeActive2.Checked)
            {
                stSale.flag |= (uint)EItemFlag.ITEM_PLU_EXTEND_ATTRIBUTE_1;
            }
            m_chcTaxFreeActive2.Checked = false;

            // stTicket is filled by the call and displayed only on success. On failure the input
            // is kept, so the same text can be sent again.
            retCode = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stSale, ref stTicket, 10000);
            if (retCode != 0)
            {
                HandleErrorCode(retCode);
                return;
            }
            DisplayTransaction(stTicket, false);
            // retCode is 0 here, so success is reported. textBox1 and the input are then cleared
            // and the currency combo goes back to its first entry.
            HandleErrorCode(retCode);


            textBox1.Text = "";
            m_txtInputData.Text = "";
            m_comboBoxCurrency.SelectedIndex = 0;
        }
        /// <summary>
        /// Opens the transaction database form modally; nothing is read back from it.
        /// </summary>
        private void m_transactionsMenuItem_Click(object sender, EventArgs e)
        {
            DBForm transactionsForm = new DBForm();
            transactionsForm.ShowDialog();
        }
        /// <summary>
        /// Waits for a card and writes its number, holder name, type text and input method into
        /// textBox1.
        /// </summary>
        private void m_readCardMenuItem_Click(object sender, EventArgs e)
        {
            byte inputTypeBar = (byte)EPaymentReadCardInputType.ICC;
            byte inputTypeManuel = (byte)EPaymentReadCardInputType.MAG_STRIPE;
            byte inputTypeRF = (byte)EPaymentReadCardInputType.RF;
            ST_CARD_INFO stCardInfo = new ST_CARD_INFO();
            // The three input types are OR-ed into one mask, so the card may be presented in any
            // of the three ways. The wait argument is six times the 10000 used by most calls in
            // this file.
            uint retVal = Json_GMPSmartDLL.FP3_FunctionReadCard(CurrentInterface, (byte)((int)inputTypeBar | (int)inputTypeManuel | (int)inputTypeRF), ref stCardInfo, 60000);
            if (retVal == 0)
            {
                // The type field is a byte array, turned into text over its full length; the other
                // fields are inserted as they are.
                textBox1.Text = string.Format("CARD NO : {0}" + Environment.NewLine +
                                              "CARD HOLDER NAME : {1}" + Environment.NewLine +
                                              "Kartı okuyan banka ve Kart tipi:{2}" + Environment.NewLine +
                                              "Kart Okuma Tipi:{3}", stCardInfo.pan,
                                                                     stCardInfo.holderName,
                                                                     ConvertByteArrayToString(stCardInfo.type, stCardInfo.type.Length),
                                                                     stCardInfo.inputType);
            }
            // Runs on both paths, so a failed read is reported without anything being written to
            // textBox1.
            HandleErrorCode(retVal);
        }
        /// <summary>
        /// Records a cash advance of the amount in m_txtInputData, either queued for batch sending
        /// or sent to the device at once.
        /// </summary>
        private void m_cashAdvantageMenuItem_Click(object sender, EventArgs e)
        {
            uint retCode;
            ST_TICKET stTicket = new ST_TICKET();

            // Check that there is no TransactionHandle
            if (GetTransactionHandle(CurrentInterface) != 0)
            {
                MessageBox.Show("A Transaction has already started. Multiple sessions can not be managed", "Error", MessageBoxButtons.OK);
                return;
            }

            // Only emptiness is checked here; turning the text into an amount is left to
            // getAmount.
            if (m_txtInputData.Text == "")
            {
                MessageBox.Show("Enter an Amount!", "Error", MessageBoxButtons.OK);
                return;
            }

            // Batch mode encodes the command into a 1024-byte buffer and queues it. No ticket is
            // opened, and nothing is displayed or reported.
            if (m_rbBatchMode.Checked)
            {
                byte[] commandBuffer = new byte[1024];
                int commandBufferLen = 0;
                commandBufferLen = GMPSmartDLL.prepare_KasaAvans(commandBuffer, commandBuffer.Length, getAmount(m_txtInputData.Text), "", "", "");

                // Only the first commandBufferLen bytes, as returned by prepare_KasaAvans, are
                // queued. The fixed value passed with them is the same one ReversePayment uses for
                // its queued command.
                AddIntoCommandBatch("prepare_KasaAvans", (ulong)0xff8a89, commandBuffer, commandBufferLen);
            }
            else
            {
                // Without batch mode, a KasaAvans ticket is started first. If that fails, the
                // handler returns without calling HandleErrorCode itself.
                retCode = StartTicket(TTicketType.TKasaAvans);

                if (retCode != 0)
                {
                    return;
                }

                retCode = Json_GMPSmartDLL.FP3_KasaAvans(CurrentInterface, GetTransactionHandle(CurrentInterface), getAmount(m_txtInputData.Text), ref stTicket, 10000);

                if (retCode != 0)
                {
                    HandleErrorCode(retCode);
                    return;
                }

                // The ticket filled by FP3_KasaAvans is displayed, and then the zero code is
                // reported.
                DisplayTransaction(stTicket, false);
                HandleErrorCode(retCode);
            }
        }
        /// <summary>
        /// Follows the same flow as the cash advance but without a batch branch: a TPayment ticket
        /// is started and FP3_KasaPayment sends the amount in m_txtInputData.
        /// </summary>
        private void m_cashPaymentMenuItem_Click(object sender, EventArgs e)
        {
            uint retCode;
            ST_TICKET stTicket = new ST_TICKET();  // F/Ç  Bilgilerini Aktar

            // Check that there is no TransactionHandle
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

            retCode = StartTicket(TTicketType.TPayment);

            if (retCode != 0)
            {
                return;
            }

            retCode = Json_GMPSmartDLL.FP3_KasaPayment(CurrentInterface, GetTransactionHandle(CurrentInterface), getAmount(m_txtInputData.Text), ref stTicket, 10000);

            if (retCode != 0)
            {
                HandleErrorCode(retCode);
                return;
            }

            DisplayTransaction(stTicket, false);
            HandleErrorCode(retCode);

        }
        /// <summary>
        /// clearGroupBox runs first, then groupBox9 is made visible and tabPage5 is brought to the
        /// front.
        /// </summary>
        private void m_matrahsizMenuItem_Click(object sender, EventArgs e)
        {
            clearGroupBox();
            groupBox9.Visible = true;
            tabControl1.SelectedTab = tabPage5;
        }
        /// <summary>
        /// Pairs with the device in four steps: echo, pairing handshake, department load, then
        /// currency load. It stops at the first failing step and reports that step's code.
        /// </summary>
        public void m_btnStartPairing_Click(object sender, EventArgs e)
        {
            uint retCode;
            ST_ECHO stEcho = new ST_ECHO();
            ST_GMP_PAIR stGmpPair = new ST_GMP_PAIR();

            // Clears the previous error text so a stale code does not remain beside a new attempt.
            m_lblErrorCode.Text = "";

            // stEcho is kept for ParserClass.DisplayEcrStatus, which runs only after pairing
            // succeeds.
            retCode = Json_GMPSmartDLL.FP3_Echo(CurrentInterface, ref stEcho, 10000);
            if (retCode != 0)
            {
                HandleErrorCode(retCode);
                return;
            }

            stGmpPair.szExternalDeviceBrand = "MELRATOR";
            stGmpPair.szExternalDeviceModel = "IWE280";
            stGmpPair.szExternalDeviceSerialNumber = "12344567";
            stGmpPair.szEcrSerialNumber = "JHWE20000079";
            stGmpPair.szProcOrderNumber = "000001";
            // The date and time labels are read as eight characters with separators at positions 2
            // and 5, and the three two-character parts are joined, so "AB:CD:EF" gives "ABCDEF". A
            // label shorter than eight characters makes Substring throw.
            stGmpPair.szProcDate = m_lblProcDate.Text.Substring(0, 2) + m_lblProcDate.Text.Substring(3, 2) + m_lblProcDate.Text.Substring(6, 2);
            stGmpPair.szProcTime = m_lblProcTime.Text.Substring(0, 2) + m_lblProcTime.Text.Substring(3, 2) + m_lblProcTime.Text.Substring(6, 2);

            // pairingResp is a form field, so the response stays available to other handlers after
            // this method returns.
            retCode = Json_GMPSmartDLL.FP3_StartPairingInit(CurrentInterface, ref stGmpPair, ref pairingResp, 10000);
            if (retCode != 0)
            {
                HandleErrorCode(retCode);
                return;
            }

            ParserClass.DisplayEcrStatus(pairingResp, stEcho);

            // Departments load before currency, and only after pairing succeeded; a department
            // failure skips the currency load.
            retCode = GetDepartments();
            if (retCode != 0)
            {
                HandleErrorCode(retCode);
                return;
            }

            retCode = GetCurrency();
            if (retCode != 0)
            {
                HandleErrorCode(retCode);
                return;
            }
            // Focus moves to the PLU barcode box only when every step succeeded.
            m_txtPluBarcode.Focus();
        }

        /// <summary>
        /// Selecting entries in the message list removes them, so each selection change shrinks the
        /// list.
        /// </summary>
        private void m_lstUserMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox.SelectedObjectCollection items = new ListBox.SelectedObjectCollection(m_lstUserMessage);
            items = m_lstUserMessage.SelectedItems;
            if (m_lstUserMessage.SelectedIndex != -1)
            {
                // Removal runs from the last selected item to the first, because each Remove
                // changes the live SelectedItems collection. Going forward would shift the
                // remaining indices.
                for (int i = items.Count - 1; i >= 0; --i)
                {
                    m_lstUserMessage.Items.Remove(items[i]);
                }
            }
        }

        /// <summary>
        /// Resets the bitmap directory to /HOST, changes the device directory to it and lists its
        /// files.
        /// </summary>
        private void m_btnGetBitmapFiles_Click(object sender, EventArgs e)
        {
            uint retCode;
            radioButton17.Checked = true;
            m_ListBitmapFiles.Items.Clear();

            // /HOST is written into the shared m_FileDirBitmap buffer, which the download and
            // remove handlers also read.
            ConvertAscToBcdArray(@"/HOST", ref m_FileDirBitmap, m_FileDirBitmap.Length);
           
            // The decoded path is shown on the button, and that button text is what
            // ListBitmapFiles receives below, so the text doubles as the current path.
            m_btnGetBitmapFiles.Text=GMP_Tools.SetEncoding(m_FileDirBitmap);

            retCode = GMPSmartDLL.FP3_FileSystem_DirChange(CurrentInterface, GMP_Tools.SetEncoding(m_FileDirBitmap));
            if (retCode == 0)
            {
                // Files are listed only if the directory change succeeded; the code from whichever
                // step ran last is reported.
                retCode = ListBitmapFiles(m_btnGetBitmapFiles.Text);
            }
            HandleErrorCode(retCode);
        }
        /// <summary>
        /// Clears m_ListBitmapFiles and fills it with one line per file in the given device
        /// directory, returning the device code.
        /// </summary>
        private uint ListBitmapFiles(string FileDirBitmap)
        {
            uint retCode = 0;
            ST_FILE[] bitmapFiles = new ST_FILE[64];
            short count = 0;// resulted filecount to be returned
            short maxcount = 64;
            m_ListBitmapFiles.Items.Clear();
            // At most 64 entries are requested. count comes back with the number actually filled,
            // and only that many entries are read.
            retCode = Json_GMPSmartDLL.FP3_FileSystem_DirListFiles(CurrentInterface, FileDirBitmap, ref bitmapFiles, maxcount, ref count);
            // On error the list stays empty, because it was cleared before the call, and the code
            // goes back to the caller to report.
            if (retCode != 0) { return retCode; }

            for (int i = 0; i < count; i++)
            {
                string stb = "";

                // Each line is the file name and the size separated by one space, for example
                // "logo.bmp 1078".
                stb = string.Format("{0} {1}", bitmapFiles[i].fileName, bitmapFiles[i].fileSize);
                m_ListBitmapFiles.Items.Add(stb);
            }
            return retCode;
        }
        /// <summary>
        /// Lets the user pick a local .bmp file, copies it to /HOST on the device under the same
        /// name, then relists the directory.
        /// </summary>
        private void m_btnDownloadBitmapFiles_Click(object sender, EventArgs e)
        {
            uint retCode = 0;
            short count = 0;// resulted filecount to be returned
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "Bitmap Files (*.bmp)|*.bmp";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.Title = "Bitmap Dosyası Seçiniz..";
            DialogResult result = openFileDialog1.ShowDialog();

            radioButton17.Checked = true;
            // If the shared directory buffer decodes to blank text, it is refilled with /HOST and
            // the button text is updated.
            if (string.IsNullOrWhiteSpace(GMP_Tools.SetEncoding(m_FileDirBitmap)))
            {
                ConvertAscToBcdArray(@"/HOST", ref m_FileDirBitmap, m_FileDirBitmap.Length);
                m_btnGetBitmapFiles.Text = GMP_Tools.SetEncoding(m_FileDirBitmap, 0, count);
            }

            // A cancelled dialog skips the copy; retCode stays 0 and nothing is reported.
            if (result == DialogResult.OK)
            {
                // Everything after the last backslash is the bare file name, so C:\img\logo.bmp
                // becomes logo.bmp. The device path /HOST/logo.bmp is encoded as UTF-8, code page
                // 65001.
                int lastIndexofSlash = openFileDialog1.FileName.LastIndexOf('\\');
                string fileName = openFileDialog1.FileName.Substring(lastIndexofSlash + 1);
                DownloadBitmapFile(openFileDialog1.FileName, System.Text.Encoding.GetEncoding(65001).GetBytes(@"/HOST/" + fileName));
                // DownloadBitmapFile reports its own write result; only a listing error reaches
                // HandleErrorCode here.
                retCode = ListBitmapFiles(GMP_Tools.SetEncoding(m_FileDirBitmap));
            }
            if (retCode != 0)
            {
                HandleErrorCode(retCode);
            }
        }
        /// <summary>
        /// Copies a host file to the device in chunks of up to 1024 bytes through
        /// FP3_FileSystem_FileWrite. Each chunk is sent with the count of bytes already written,
        /// and the last write code is reported at the end.
        /// </summary>
        private void DownloadBitmapFile(string hostPathName, byte[] fileName)
        {
            int hostfileOffset = 0;
            uint retCode = 0;

            // An empty path returns before anything is opened; a path that does not exist makes
            // File.Open throw.
            if (hostPathName == "")
            {
                return;
            }
            using (var reader = new BinaryReader(File.Open(hostPathName, FileMode.Open)))
            {
                var length = reader.BaseStream.Length;

                byte[] buffer = new byte[1024];
                int hostfileLength = 0;
                short deviceFileLength = 0;

                // Bytes are read one at a time, and the full-buffer check runs before the next
                // byte is stored, so a chunk is written only when a further byte is waiting. A
                // 2500-byte file goes out as 1024 and 1024 bytes inside the loop and 452 after it.
                // A file of exactly 1024 bytes is sent in one write after the loop.
                for (int i = 0; i < length; i++)
                {
                    if (deviceFileLength == 1024)
                    {
                        do
                        {
                            retCode = GMPSmartDLL.FP3_FileSystem_FileWrite(CurrentInterface, fileName, hostfileLength, hostfileOffset, buffer, deviceFileLength);
                            // A busy device is retried once per second with no limit. Any other
                            // result ends the retry, and an error stops the copy.
                            if (retCode == (uint)EPaymentErrorCode.DEVICE_BUSY)
                            {
                                Thread.Sleep(1000);
                            }
                        } while (retCode == (uint)EPaymentErrorCode.DEVICE_BUSY);
                        // A write error leaves the byte loop, and the final block below is then
                        // skipped because retCode is no longer 0.
                        if (retCode != 0)
                        {
                            break;
                        }
                        // The written count advances by the chunk size, so the chunks are sent
                        // with 0, then 1024, then 2048, and so on.
                        hostfileLength += deviceFileLength;
                        deviceFileLength = 0;
                    }
                    buffer[deviceFileLength++] = reader.ReadByte();
                }
                // An empty file leaves deviceFileLength at 0, so nothing is written and the code
                // reported is 0.
                if (deviceFileLength != 0 && retCode == 0) // son uc bilgiyi almak icin
                {
                    do
                    {
                        retCode = GMPSmartDLL.FP3_FileSystem_FileWrite(CurrentInterface, fileName, hostfileLength, hostfileOffset, buffer, deviceFileLength);
                        if (retCode == (uint)EPaymentErrorCode.DEVICE_BUSY)
                        {
                            Thread.Sleep(1000);
                        }
                        else if (retCode != 0)
                        {
                            break; // buraya girmesinin nedeni FP3_FileSystem_FileWrite'dan kaynaklidir. Execption denemelerinin alinip tespit edilmesine istinaden giriniz. 
                        }
                    } while (retCode == (uint)EPaymentErrorCode.DEVICE_BUSY);
                }
            }
            // Runs after the using block has closed the file, however the copy ended.
            HandleErrorCode(retCode);
        }
        /// <summary>
        /// With an entry selected, refreshes the device file listing; with no selection it returns
        /// at once.
        /// </summary>
        private void m_btnRemoveBitmapFiles_Click(object sender, EventArgs e)
        {
            uint retCode = 0;
            radioButton17.Checked = true;

            if (m_ListBitmapFiles.SelectedIndex < 0)
            {
                return;
            }

            // The path is decoded before any reset, so the listing below uses this value even when
            // the buffer is then refilled with /HOST.
            string FileDirBitmap = GMP_Tools.SetEncoding(m_FileDirBitmap);
            // When the decoded text starts with a NUL character, the buffer is refilled with /HOST
            // and the new text is shown on the button.
            if (FileDirBitmap[0] == 0)
            {
                ConvertAscToBcdArray(@"/HOST", ref m_FileDirBitmap, m_FileDirBitmap.Length);

                m_btnGetBitmapFiles.Text = GMP_Tools.SetEncoding(m_FileDirBitmap);
            }

            ListBitmapFiles(FileDirBitmap);
            HandleErrorCode(retCode);
        }
        /// <summary>
        /// Finds the checked radio button across two group boxes and maps its text to
        /// m_PaymentType.
        /// </summary>
        private void radioButton20_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = new RadioButton();

            // In groupBox16 the loop stops at a checked button. If none is checked, rb ends as the
            // last radio button seen, and it stays the empty new button if the box holds none.
            foreach (var control in groupBox16.Controls)
            {
                if (control is RadioButton)
                {
                    rb = (RadioButton)control;
                    if (rb.Checked)
                        break;
                }
            }

            // A checked button in groupBox17 replaces whatever was picked from groupBox16.
            foreach (var control in groupBox17.Controls)
            {
                if ((control is RadioButton) && ((RadioButton)control).Checked)
                {
                    rb = (RadioButton)control;
                    break;
                }
            }

            // The button text must match an enum name exactly. Any other text falls to default and
            // leaves m_PaymentType unchanged.
            switch (rb.Text)
            {
                case "REVERSE_PAYMENT_CASH":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_CASH;
                    break;
                case "REVERSE_PAYMENT_BANK_CARD_VOID":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID;
                    break;
                case "REVERSE_PAYMENT_BANK_CARD_REFUND":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_REFUND;
                    break;
                case "REVERSE_PAYMENT_YEMEKCEKI":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_YEMEKCEKI;
                    break;
                case "REVERSE_PAYMENT_MOBILE":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_MOBILE;
                    break;
                case "REVERSE_PAYMENT_HEDIYE_CEKI":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_HEDIYE_CEKI;
                    break;
                case "REVERSE_PAYMENT_PUAN":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_PUAN;
                    break;
                case "REVERSE_PAYMENT_ACIK_HESAP":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_ACIK_HESAP;
                    break;
                case "REVERSE_PAYMENT_KAPORA":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_KAPORA;
                    break;
                case "REVERSE_PAYMENT_GIDER_PUSULASI":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_GIDER_PUSULASI;
                    break;
                case "REVERSE_PAYMENT_BANKA_TRANSFERI":
                    m_PaymentType = (ulong)EPaymentMethod.REVERSE_PAYMENT_BANKA_TRANSFERI;
                    break;
                case "PAYMENT_CASH_TL":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_CASH_TL;
                    break;
                case "PAYMENT_CASH_CURRENCY":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_CASH_CURRENCY;
                    break;
                case "PAYMENT_BANK_CARD":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_BANK_CARD;
                    break;
                case "PAYMENT_YEMEKCEKI":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_YEMEKCEKI;
                    break;
                case "PAYMENT_MOBILE":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_MOBILE;
                    break;
                case "PAYMENT_HEDIYE_CEKI":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_HEDIYE_CEKI;
                    break;
                case "PAYMENT_IKRAM":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_IKRAM;
                    break;
                case "PAYMENT_ODEMESIZ":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_ODEMESIZ;
                    break;
                case "PAYMENT_KAPORA":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_KAPORA;
                    break;
                case "PAYMENT_PUAN":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_PUAN;
                    break;
                case "PAYMENT_GIDER_PUSULASI":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_GIDER_PUSULASI;
                    break;
                case "PAYMENT_BANKA_TRANSFERI":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_BANKA_TRANSFERI;
                    break;
                case "PAYMENT_CEK":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_CEK;
                    break;
                case "PAYMENT_ACIK_HESAP":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_ACIK_HESAP;
                    break;
                case "PAYMENT_EPARA_HIZLI_PARA":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_EPARA_HIZLI_PARA;
                    break;
                case "PAYMENT_ULASIM_KARTI":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_ULASIM_KARTI;
                    break;
                case "PAYMENT_SANAL_POS":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_SANAL_POS;
                    break;
                case "PAYMENT_TR_KAREKOD_CARD":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_TR_KAREKOD_CARD;
                    break;
                case "PAYMENT_TR_KAREKOD_FAST":
                    m_PaymentType = (ulong)EPaymentMethod.PAYMENT_TR_KAREKOD_FAST;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Reverses a payment on the open transaction, or queues the request in batch mode. When
        /// the receipt ends up fully paid, it prints totals, a void message and the fiscal footer,
        /// then closes the transaction.
        /// </summary>
        private uint ReversePayment(ST_PAYMENT_REQUEST pstPaymentRequest)
        {
            uint retCode = (uint)EPaymentErrorCode.INVALID_INPUT;
            ST_TICKET stRespTicket = new ST_TICKET();// F/Ç  Bilgilerini Aktar
            string textBoxWritten = "";
            uint totalReceiptAmount = 0;
            uint totalReceiptPayment = 0;

            // Batch mode encodes the request into a 1024-byte buffer, queues it and returns 0 at
            // once. Nothing is displayed or reported, and the input box is not cleared.
            if (m_rbBatchMode.Checked)
            {
                byte[] commandBuffer = new byte[1024];
                int commandBufferLen = 0;
                commandBufferLen = Json_GMPSmartDLL.prepare_ReversePayment(commandBuffer, commandBuffer.Length, ref pstPaymentRequest, 1);

                AddIntoCommandBatch("prepare_ReversePayment", (ulong)0xff8a89, commandBuffer, commandBufferLen);
                return 0;
            }
            else
            {
                // Only these six reverse types are sent to the device. Any other type is reported
                // as invalid input without a device call.
                switch (pstPaymentRequest.typeOfPayment)
                {
                    case (ulong)EPaymentMethod.REVERSE_PAYMENT_CASH:
                    case (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID:
                    case (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_REFUND:
                    case (ulong)EPaymentMethod.REVERSE_PAYMENT_YEMEKCEKI:
                    case (ulong)EPaymentMethod.REVERSE_PAYMENT_MOBILE:
                    case (ulong)EPaymentMethod.REVERSE_PAYMENT_HEDIYE_CEKI:
                        // The wait argument here is ten times the 10000 used by most calls in this
                        // file.
                        retCode = Json_GMPSmartDLL.FP3_ReversePayment(CurrentInterface, GetTransactionHandle(CurrentInterface), ref pstPaymentRequest, 1, ref stRespTicket, 100000);
                        break;
                    default:
                        break;
                }
                // Only NO_ERROR, SALE_NOT_FOUND and UNKNOWN_PAYMENT_ERROR are handled here. Any
                // other code, including the INVALID_INPUT start value, goes straight to
                // HandleErrorCode.
                switch (retCode)
                {
                    case (uint)EPaymentErrorCode.NO_ERROR:
                        // These defaults are overridden per ticket type below. The two totals
                        // later decide whether the receipt is finished and closed.
                        totalReceiptAmount = stRespTicket.TotalReceiptAmount;
                        totalReceiptPayment = stRespTicket.TotalReceiptPayment;
                        switch ((TTicketType)stRespTicket.ticketType)
                        {
                            // For TPayment, TRefund and TGiderPusulasi, the payment side is
                            // TotalReceiptReversedPayment. TPayment also uses KasaPaymentAmount as
                            // its total.
                            case TTicketType.TPayment:
                                textBoxWritten = string.Format("KASA PAYMENT TOTAL: {0}", formatAmount(stRespTicket.KasaPaymentAmount, ECurrency.CURRENCY_TL));
                                totalReceiptAmount = stRespTicket.KasaPaymentAmount;
                                totalReceiptPayment = stRespTicket.TotalReceiptReversedPayment;
                                break;
                            case TTicketType.TRefund:
                                textBoxWritten = string.Format("REFUND TOTAL : {0}", formatAmount(stRespTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                                totalReceiptAmount = stRespTicket.TotalReceiptAmount;
                                totalReceiptPayment = stRespTicket.TotalReceiptReversedPayment;
                                break;
                            // TCariHesap shows the first payment's amount and keeps the defaults,
                            // so its close test compares TotalReceiptPayment with
                            // TotalReceiptAmount.
                            case TTicketType.TCariHesap:
                                textBoxWritten = string.Format("TOTAL : {0}", formatAmount(stRespTicket.stPayment[0].payAmount, ECurrency.CURRENCY_TL));
                                break;
                            case TTicketType.TGiderPusulasi:
                                textBoxWritten = string.Format("Gider Pusulasi TOTAL : {0}", formatAmount(stRespTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                                totalReceiptAmount = stRespTicket.TotalReceiptAmount;
                                totalReceiptPayment = stRespTicket.TotalReceiptReversedPayment;
                                break;
                            default:
                                textBoxWritten = string.Format("TOTAL : {0}", formatAmount(stRespTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                                totalReceiptAmount = stRespTicket.TotalReceiptAmount;
                                break;
                        }
                        if (stRespTicket.ticketType == (byte)TTicketType.TCariHesap)
                        {
                            textBoxWritten += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(stRespTicket.KasaPaymentAmount, ECurrency.CURRENCY_TL));
                        }
                        else if (stRespTicket.ticketType == (byte)TTicketType.TGiderPusulasi)
                        {
                            textBoxWritten += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(totalReceiptAmount - totalReceiptPayment, ECurrency.CURRENCY_TL));
                        }
                        else
                        {
                            // When KasaPaymentAmount is nonzero, REMAIN is that amount minus the
                            // first payment; otherwise it is the total minus TotalReceiptPayment.
                            // A total of 1500 with 1000 paid passes 500 to formatAmount.
                            textBoxWritten += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount((stRespTicket.KasaPaymentAmount != 0) ? (stRespTicket.KasaPaymentAmount - stRespTicket.stPayment[0].payAmount) : (totalReceiptAmount - stRespTicket.TotalReceiptPayment), ECurrency.CURRENCY_TL));

                        }
                        // For bank card void, bank card refund and mobile, the bank name, approval
                        // code and card number of the most recent payment are appended.
                        if ((pstPaymentRequest.typeOfPayment == (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID) ||
                            (pstPaymentRequest.typeOfPayment == (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_REFUND) ||
                            (pstPaymentRequest.typeOfPayment == (ulong)EPaymentMethod.REVERSE_PAYMENT_MOBILE))
                        {
                            textBoxWritten += string.Format(Environment.NewLine + "{0}", stRespTicket.stPayment[(stRespTicket.totalNumberOfPayments - 1)].stBankPayment.bankName);//باید حتما آخرین فیلد سنجیده شود
                            textBoxWritten += string.Format(Environment.NewLine + "ONAY KODU : {0}", stRespTicket.stPayment[(stRespTicket.totalNumberOfPayments - 1)].stBankPayment.authorizeCode);//باید حتما آخرین فیلد سنجیده شود
                            textBoxWritten += string.Format(Environment.NewLine + "{0}", stRespTicket.stPayment[(stRespTicket.totalNumberOfPayments - 1)].stBankPayment.stCard.pan);//باید حتما آخرین فیلد سنجیده شود
                        }
                        //Payment alındıktan sonra status'e bak: payment alındığı halde Slip alınamıyorsa
                        if (totalReceiptPayment >= totalReceiptAmount)
                        {
                            // When the payments cover the total, the receipt is finished in this
                            // order: totals and payments, the pre-footer step, a void message, the
                            // fiscal footer, then close. A failing step breaks out of the switch,
                            // which also skips DisplayTransaction.
                            retCode = GMPSmartDLL.FP3_PrintTotalsAndPayments(CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                            if (retCode != 0) { break; }
                            retCode = GMPSmartDLL.FP3_PrintBeforeMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                            if (retCode != 0) { break; }
                            ST_USER_MESSAGE[] stUserMessage = new ST_USER_MESSAGE[1];
                            for (int i = 0; i < stUserMessage.Length; i++)
                            {
                                stUserMessage[i] = new ST_USER_MESSAGE();
                            }
                            // One message is printed. flag is a fixed bit pattern, and len is the
                            // message's character count cast to a byte.
                            stUserMessage[0].flag = 0x2010;
                            stUserMessage[0].message = Localization.VoidCompleted;
                            stUserMessage[0].len = (byte)Localization.VoidCompleted.Length;

                            // The response ticket is passed by ref again, so DisplayTransaction
                            // below shows the ticket as returned by this call.
                            retCode = Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stUserMessage, (ushort)stUserMessage.Length, ref stRespTicket, 10000);

                            retCode = GMPSmartDLL.FP3_PrintMF(CurrentInterface, GetTransactionHandle(CurrentInterface), (int)100000);
                            if (retCode != 0) { break; }

                            ulong trxHandle = 0;
                            // The stored unique id is cleared before the close, and the handle is
                            // removed from the list only if FP3_Close returns 0.
                            ClearTransactionUniqueId(CurrentInterface);

                            trxHandle = GetTransactionHandle(CurrentInterface);
                            retCode = GMPSmartDLL.FP3_Close(CurrentInterface, trxHandle, 10000);
                            if (retCode == 0)
                            {
                                DeleteTrxHandles(CurrentInterface, trxHandle);
                            }
                        }

                        DisplayTransaction(stRespTicket, false);
                        break;
                    // Shows whatever the response ticket holds; the code itself is reported
                    // further down.
                    case (uint)EPaymentErrorCode.SALE_NOT_FOUND:
                        DisplayTransaction(stRespTicket, false);
                        break;

                    case (uint)EPaymentErrorCode.UNKNOWN_PAYMENT_ERROR:
                        DisplayTransaction(stRespTicket, false);
                        switch (pstPaymentRequest.typeOfPayment)
                        {
                            case (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID:
                            case (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_REFUND:
                            case (ulong)EPaymentMethod.REVERSE_PAYMENT_MOBILE:
                            case (ulong)EPaymentMethod.REVERSE_PAYMENT_YEMEKCEKI:
                            case (ulong)EPaymentMethod.REVERSE_PAYMENT_HEDIYE_CEKI:
                                // The zero check keeps the index totalNumberOfPayments - 1 from
                                // going negative. The host and application error texts and codes
                                // of the last payment are then appended, but nothing is appended
                                // for cash reversals.
                                if (stRespTicket.totalNumberOfPayments != 0)
                                {
                                    textBoxWritten += string.Format(Environment.NewLine + "{0}({1})", stRespTicket.stPayment[(stRespTicket.totalNumberOfPayments - 1)].stBankPayment.stPaymentErrMessage.ErrorMsg, stRespTicket.stPayment[(stRespTicket.totalNumberOfPayments - 1)].stBankPayment.stPaymentErrMessage.ErrorCode);
                                    textBoxWritten += string.Format(Environment.NewLine + "{0}({1})", stRespTicket.stPayment[(stRespTicket.totalNumberOfPayments - 1)].stBankPayment.stPaymentErrMessage.AppErrorMsg, stRespTicket.stPayment[(stRespTicket.totalNumberOfPayments - 1)].stBankPayment.stPaymentErrMessage.AppErrorCode);
                                }
                                break;
                        }
                        break;
                }
                // textBox1 keeps its old text when nothing was composed, as with SALE_NOT_FOUND or
                // an unhandled code.
                if (textBoxWritten.Length != 0)
                {
                    textBox1.Text = textBoxWritten;
                }
                // In direct mode, the input box and currency combo are reset whatever the outcome.
                HandleErrorCode(retCode);
                m_txtInputData.Text = "";
                m_comboBoxCurrency.SelectedIndex = 0;
            }
            return retCode;
        }
        /// <summary>
        /// Returns the label for a payment type. Text typed into m_PaymentName wins, then a fixed
        /// name for each listed type, then a fallback.
        /// </summary>
        private string getDefaultPaymentName(ulong typeOfPayment)
        {
            if (m_PaymentName.Text.Length > 0)
                return m_PaymentName.Text;

            switch (typeOfPayment)
            {
                case (ulong)EPaymentMethod.PAYMENT_YEMEKCEKI:
                    return "YEMEK ÇEKİ";
                case (ulong)EPaymentMethod.REVERSE_PAYMENT_YEMEKCEKI:
                    return "YEMEK ÇEKİ İADE";
                case (ulong)EPaymentMethod.REVERSE_PAYMENT_MOBILE:
                case (ulong)EPaymentMethod.PAYMENT_MOBILE:
                    return "MOBİL ÖDEME";
                case (ulong)EPaymentMethod.REVERSE_PAYMENT_HEDIYE_CEKI:
                case (ulong)EPaymentMethod.PAYMENT_HEDIYE_CEKI:
                    return "HEDİYE ÇEKİ";
                case (ulong)EPaymentMethod.PAYMENT_IKRAM:
                    return "İKRAM";
                case (ulong)EPaymentMethod.PAYMENT_ODEMESIZ:
                    return "ÖDEMESİZ";
                case (ulong)EPaymentMethod.PAYMENT_KAPORA:
                    return "KAPORA";
                case (ulong)EPaymentMethod.REVERSE_PAYMENT_PUAN:
                case (ulong)EPaymentMethod.PAYMENT_PUAN:
                    return "PUAN";
                case (ulong)EPaymentMethod.PAYMENT_GIDER_PUSULASI:
                    return "GİDER PUSULASI";
                case (ulong)EPaymentMethod.PAYMENT_BANKA_TRANSFERI:
                    return "BANKA TRANSFERİ";
                case (ulong)EPaymentMethod.PAYMENT_CEK:
                    return "ÇEK";
                case (ulong)EPaymentMethod.REVERSE_PAYMENT_ACIK_HESAP:
                case (ulong)EPaymentMethod.PAYMENT_ACIK_HESAP:
                    return "AÇIK HESAP";
                case (ulong)EPaymentMethod.PAYMENT_DIGER:
                    return "DİĞER";
                case (ulong)EPaymentMethod.PAYMENT_BANK_CARD:
                case (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_REFUND:
                case (ulong)EPaymentMethod.REVERSE_PAYMENT_BANK_CARD_VOID:
                    return "KREDİ";
                case (ulong)EPaymentMethod.PAYMENT_CASH_TL:
                case (ulong)EPaymentMethod.PAYMENT_CASH_CURRENCY:
                    return "NAKİT";
                case (ulong)EPaymentMethod.REVERSE_PAYMENT_CASH:
                    return "NAKİT İADE";
            }
            // Types with no case fall back to a bit test: any bit set within this mask gives
            // "İADE", and otherwise the label is "ÖDEME".
            if ((typeOfPayment & 0xFFFFFFFF00000UL) > 0)
                return "İADE";

            return "ÖDEME";
        }
    }
}
