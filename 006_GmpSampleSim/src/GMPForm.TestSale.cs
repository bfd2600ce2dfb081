/*
 * These menu and button handlers drive a fiscal device on CurrentInterface through the
 * Json_GMPSmartDLL and GMPSmartDLL wrappers, and report results through HandleErrorCode,
 * DisplayTransaction, m_listTransaction or textBoxLog. The SMM, expense-slip and e-ticket handlers
 * share one pattern. They build a request struct from form controls. In batch mode they queue
 * prepared command bytes with AddIntoCommandBatch and return. Otherwise they reuse the interface's
 * open transaction handle, or open one with FP3_Start and register it with AddTrxHandles, then
 * send the data and the ticket header. The test sale handler runs whole receipts from FP3_Start to
 * FP3_Close in a loop and times each one. Several menu items only open modal child forms that are
 * given this form.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        #region Methods

        /// <summary>
        /// Reads usage information for one module, chosen by the fixed numeric identifier, and
        /// writes a text report into m_listTransaction: hardware reference, serial, then used and
        /// free sizes for the data and map areas.
        /// </summary>
        private void eKUKullanımBilgileriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is cleared and the first tab selected, so the report starts on an empty
            // list and that tab is brought forward.
            this.m_listTransaction.Items.Clear();
            this.tabControl1.SelectedIndex = 0;

            UInt32 retCode = 0;

            ST_MODULE_USAGE_INFO moduleInfo = new ST_MODULE_USAGE_INFO();

            // moduleInfo is passed by ref for the call to fill. The identifier here is one higher
            // than the one used by the fiscal module handler below, and that is the only argument
            // that differs between the two reads.
            retCode = Json_GMPSmartDLL.FP3_FunctionModuleReadInfo(CurrentInterface, 14675574, ref moduleInfo, Global.DefaultTimeoutForCommands);

            if (retCode != ReturnCodes.RET_SUCCESS)
            {
                HandleErrorCode(retCode);
            }

            TransactionInfo(m_listTransaction, "EKU MODULE INFO (DEVICE)");
            TransactionInfo(m_listTransaction, "------------------------");
            TransactionInfo(m_listTransaction, string.Format("HW REF      : {0}", moduleInfo.szHardwareReference));
            TransactionInfo(m_listTransaction, string.Format("HW S/N      : {0}", moduleInfo.szHardwareSerial));
            // A "\n" entry acts as a blank separator row in the list.
            TransactionInfo(m_listTransaction, "\n");
            TransactionInfo(m_listTransaction, "EKU MODULE INFO (EKU)");
            TransactionInfo(m_listTransaction, "------------------------");
            TransactionInfo(m_listTransaction, "\n");
            TransactionInfo(m_listTransaction, "CAPACITY");
            TransactionInfo(m_listTransaction, string.Format("  DATA USED : {0} bytes", moduleInfo.DataUsedArea));
            TransactionInfo(m_listTransaction, string.Format("  DATA FREE : {0} bytes", moduleInfo.DataFreeArea));
            TransactionInfo(m_listTransaction, string.Format("  MAP USED:   {0} bytes", moduleInfo.MapUsedArea));
            TransactionInfo(m_listTransaction, string.Format("  MAP FREE:   {0} bytes", moduleInfo.MapFreeArea));

            // HandleErrorCode runs last, after the report rows have been added.
            HandleErrorCode(retCode);
        }
        /// <summary>
        /// Same sequence as the EKU handler, with a different module identifier and different
        /// headings. A change to the report layout should be made in both handlers so they stay
        /// parallel.
        /// </summary>
        private void fISCALKullanımBilgileriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.m_listTransaction.Items.Clear();
            this.tabControl1.SelectedIndex = 0;

            UInt32 retCode = 0;

            ST_MODULE_USAGE_INFO moduleInfo = new ST_MODULE_USAGE_INFO();

            retCode = Json_GMPSmartDLL.FP3_FunctionModuleReadInfo(CurrentInterface, 14675573, ref moduleInfo, Global.DefaultTimeoutForCommands);

            if (retCode != ReturnCodes.RET_SUCCESS)
            {
                HandleErrorCode(retCode);
            }

            TransactionInfo(m_listTransaction, "FISCAL MODULE INFO (DEVICE)");
            TransactionInfo(m_listTransaction, "------------------------");
            TransactionInfo(m_listTransaction, string.Format("HW REF      : {0}", moduleInfo.szHardwareReference));
            TransactionInfo(m_listTransaction, string.Format("HW S/N      : {0}", moduleInfo.szHardwareSerial));
            TransactionInfo(m_listTransaction, "\n");
            TransactionInfo(m_listTransaction, "FISCAL MODULE INFO (FISCAL)");
            TransactionInfo(m_listTransaction, "------------------------");
            TransactionInfo(m_listTransaction, "\n");
            TransactionInfo(m_listTransaction, "CAPACITY");
            TransactionInfo(m_listTransaction, string.Format("  DATA USED : {0} bytes", moduleInfo.DataUsedArea));
            TransactionInfo(m_listTransaction, string.Format("  DATA FREE : {0} bytes", moduleInfo.DataFreeArea));
            TransactionInfo(m_listTransaction, string.Format("  MAP USED:   {0} bytes", moduleInfo.MapUsedArea));
            TransactionInfo(m_listTransaction, string.Format("  MAP FREE:   {0} bytes", moduleInfo.MapFreeArea));

            HandleErrorCode(retCode);
        }

        /// <summary>
        /// Lets the user edit the application time in TimeChangerForm, which is seeded from the
        /// current date and time labels. timer1 is disabled before the dialog opens and re-enabled
        /// after it closes on both the OK and cancel paths, so the timer's work stays paused while
        /// the dialog is open.
        /// </summary>
        private void changeTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            TimeChangerForm timeChanger = new TimeChangerForm();
            timeChanger.SetTime(m_lblProcDate.Text, m_lblProcTime.Text);

            if (timeChanger.ShowDialog() == DialogResult.OK)
            {
                // The date text is split on '.' and read as day.month.year: date[0] is the day,
                // date[1] the month and date[2] the year. The time is split on ':' as
                // hour:minute:second. Text with too few parts or non-numeric parts throws from the
                // indexing or from Convert, and nothing here catches it.
                string[] date = timeChanger.getDate().Split('.');
                string[] time = timeChanger.getTime().Split(':');
                // Only the static GMPForm.ApplicationTime is set here. No device call is made.
                GMPForm.ApplicationTime = new DateTime(Convert.ToInt32(date[2]), Convert.ToInt32(date[1]), Convert.ToInt32(date[0]),
                        Convert.ToInt32(time[0]), Convert.ToInt32(time[1]), Convert.ToInt32(time[2]));
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Fetches the device's currency exchange profiles and lists the non-blank names in
        /// FormProfilesSelection. If the fetch fails, an error is shown through ErrorClass and the
        /// dialog is not opened.
        /// </summary>
        private void setExchangeProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            UInt32 retCode = 0;

            // Four profile slots are allocated and passed by ref for the call to fill.
            ST_EXCHANGE_PROFILE[] profiles = new ST_EXCHANGE_PROFILE[4];
            retCode = Json_GMPSmartDLL.FP3_GetCurrencyProfile(CurrentInterface, ref profiles);

            if (retCode != ReturnCodes.RET_SUCCESS)
            {
                ErrorClass.DisplayErrorMessage(retCode);
                return;
            }

            IList<string> profileNames = new List<string>();
            foreach (ST_EXCHANGE_PROFILE profile in profiles)
            {
                // Slots whose names are null, empty or whitespace are left out, so unused profile
                // slots never appear in the selection list.
                if (!String.IsNullOrWhiteSpace(profile.ProfileName))
                {
                    profileNames.Add(profile.ProfileName);
                }
            }

            FormProfilesSelection formProfilesSelection = new FormProfilesSelection();
            formProfilesSelection.SetProfileNames(profileNames);
            formProfilesSelection.ShowDialog();
        }

        /// <summary>
        /// Stress test. It runs iterNum complete sale receipts, each with numOfItem copies of the
        /// item from CreateAndFillItem and one payment covering their total. Each receipt is timed
        /// and logged to textBoxLog. ticketInfo and itemInfo are created once and shared by all
        /// iterations.
        /// </summary>
        private void buttonTestSale_Click(object sender, EventArgs e)
        {
            ulong trxHandle = 0;
            byte[] localizationPtr = null;
            ST_TICKET ticketInfo = new ST_TICKET();
            ST_ITEM itemInfo = CreateAndFillItem();
            uint retCode = 0;
            byte isBackground = 0;
            uint numOfItem = 0;
            uint iterNum = 1;

            try
            {
                // Non-numeric, negative or too-large text throws, and the catch shows a message
                // box and aborts before any device call. Zero items is accepted and gives receipts
                // with no sales and a payment amount of 0.
                numOfItem = Convert.ToUInt32(textBoxNumberOfItems.Text);
            }
            catch
            {
                MessageBox.Show("Girdiğiniz değeri kontrol ediniz!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Zero repetitions is turned into an exception inside the try, so it goes through
                // the same catch and message box as text that fails to parse.
                iterNum = Convert.ToUInt32(textBoxRepetition.Text);
                if (iterNum == 0)
                    throw new Exception("0'dan büyük değer olmalı");
            }
            catch
            {
                MessageBox.Show("Girdiğiniz değeri kontrol ediniz!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TTicketType ticketType = TTicketType.TProcessSale;

            //testdata hex değeri = "74 65 73 74 64 61 74 61"
            byte[] clientSessionInfoBytes = new byte[]
            {
                0x74, //t
                0x65, //e
                0x73, //s
                0x74, //t
                0x64, //d
                0x61, //a
                0x74, //t
                0x61  //a
            };

            // The log header identifies the paired device from pairingResp's model, version and
            // serial strings, then records the receipt count and item count for this run.
            textBoxLog.AppendText("Cihaz : " + pairingResp.szEcrModel + "-" + pairingResp.szNewVersionNumber + "-" + pairingResp.szEcrSerialNumber);
            textBoxLog.AppendText("\n");
            textBoxLog.AppendText("Fiş tekrar sayısı : " + iterNum.ToString());
            textBoxLog.AppendText("\n");
            textBoxLog.AppendText("Ürün adedi sayısı : " + numOfItem.ToString());
            textBoxLog.AppendText("\n");
            textBoxLog.AppendText("--------------------------------------");
            textBoxLog.AppendText("\n");
            for (int j = 0; j < iterNum; j++)
            {
                uint statusClose = ReturnCodes.RET_SUCCESS;
                // timeStart is taken before FP3_Start, so the logged duration covers the whole
                // receipt: start, sales, payment, all printing and the close.
                long timeStart = DateTime.Now.Ticks;
                textBoxLog.AppendText((j + 1).ToString() + ". Fiş " + "=>");
                // FP3_Start writes the new transaction handle into trxHandle. localizationPtr is
                // null, so its length is passed as 0. The client session bytes are passed with
                // their own length.
                retCode = GMPSmartDLL.FP3_Start(CurrentInterface, ref trxHandle, isBackground,
                    GetUniqueIdByInterface(CurrentInterface),
                    (uint)TTicketOptions_new.EticketUploadAndQr, localizationPtr,
                    localizationPtr == null ? 0 : localizationPtr.Length,
                    clientSessionInfoBytes, clientSessionInfoBytes.Length, Global.DefaultTimeoutForCommands);

                // The ticket header and the option flags are sent only while retCode is still
                // RET_SUCCESS, so a failed start skips both.
                if (retCode == ReturnCodes.RET_SUCCESS)
                    retCode = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, trxHandle, ticketType, Global.DefaultTimeoutForCommands);
                
                if (retCode == ReturnCodes.RET_SUCCESS)
                {
                    ulong optFlags = 0;
                    // optFlags is passed by ref and starts at 0. The fixed arguments 7 and 0 are
                    // the same ones the SMM, expense-slip and e-ticket handlers use when they open
                    // a transaction.
                    retCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, trxHandle, ref optFlags,
                        7, 0,
                        Global.DefaultTimeoutForCommands);
                }

                // The first sale-info slot of the shared ticketInfo gets a fresh ST_SALEINFO
                // before each receipt's sales.
                ticketInfo.SaleInfo[0] = new ST_SALEINFO();

                // The same itemInfo is sold numOfItem times. Each call overwrites retCode, so only
                // the last sale's code is kept.
                for (int i = 0; i < numOfItem; i++)
                {
                    retCode = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface,  trxHandle, ref itemInfo, ref ticketInfo, Global.DefaultTimeoutForCommands);
                }

                uint paymentAmount = 0;
                ushort paymentCurrency = CurrencyCodes.TRY;
                ST_PAYMENT_REQUEST[] payment = new ST_PAYMENT_REQUEST[1];

                // The payment equals the total of the items: each has amount 100 and count 1, so
                // for example 5 items give 100 × 5 = 500.
                paymentAmount = 100 * (uint)numOfItem;
                for (int i = 0; i < payment.Length; i++)
                {
                    payment[i] = new ST_PAYMENT_REQUEST();
                }

                payment[0].typeOfPayment = 1;
                payment[0].subtypeOfPayment = 0;
                payment[0].payAmount = paymentAmount;
                payment[0].payAmountCurrencyCode = paymentCurrency;

                // The payment call uses a fixed 30000 timeout instead of
                // Global.DefaultTimeoutForCommands.
                retCode = Json_GMPSmartDLL.FP3_Payment(CurrentInterface, trxHandle, ref payment[0], ref ticketInfo, 30000);

                ST_USER_MESSAGE[] userMessage = new ST_USER_MESSAGE[1];

                for (int i = 0; i < userMessage.Length; i++)
                {
                    userMessage[i] = new ST_USER_MESSAGE();
                }

                // len is the message length cast to byte. A cast to byte keeps only the low eight
                // bits, so the message length must stay at or below 255.
                userMessage[0].flag = 0x2010;
                userMessage[0].message = Localization.ThankYou;
                userMessage[0].len = (byte)(Localization.ThankYou.Length);

                // Printing runs in a fixed order: totals and payments, then the before-MF section,
                // then the user message, then the MF section, which gets a longer 100000 timeout.
                retCode = GMPSmartDLL.FP3_PrintTotalsAndPayments(CurrentInterface, trxHandle, Global.DefaultTimeoutForCommands);
                retCode = GMPSmartDLL.FP3_PrintBeforeMF(CurrentInterface, trxHandle, Global.DefaultTimeoutForCommands);
                retCode = Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface, trxHandle, ref userMessage, (UInt16)(userMessage.Length), ref ticketInfo, Global.DefaultTimeoutForCommands);
                retCode = GMPSmartDLL.FP3_PrintMF(CurrentInterface, trxHandle, 100000);

                // The interface's unique id is cleared after printing and before FP3_Close. The
                // next iteration's FP3_Start again takes its id from GetUniqueIdByInterface.
                ClearTransactionUniqueId(CurrentInterface);
                
                // The close result goes into statusClose rather than retCode, so only the close
                // decides whether the handle is removed.
                statusClose = GMPSmartDLL.FP3_Close(CurrentInterface, trxHandle, Global.DefaultTimeoutForCommands);
                long timeEnd = DateTime.Now.Ticks;

                // DateTime ticks are 100 ns each, so a difference of 25,000,000 ticks is logged as
                // 2500 ms.
                textBoxLog.AppendText(" Bitiş - Başlangıç = " + (new TimeSpan(timeEnd - timeStart)).TotalMilliseconds.ToString() + " ms");
                textBoxLog.AppendText("\n");

                // The handle is removed from the interface's handle records only after a
                // successful close. If the close fails, the handle stays recorded.
                if (statusClose == ReturnCodes.RET_SUCCESS)
                {
                    DeleteTrxHandles(CurrentInterface, trxHandle);
                }
            }
            textBoxLog.AppendText("\n\n");
        }

        /// <summary>
        /// Item template for the test sale: type 1, department 0, amount 100 in TRY, count 1, with
        /// an empty name and barcode. The payment computed in buttonTestSale assumes this amount
        /// and count, so change the two together.
        /// </summary>
        private ST_ITEM CreateAndFillItem()
        {
            return new ST_ITEM()
            {
                type = 1,
                subType = 0,
                deptIndex = 0,
                amount = 100,
                currency = CurrencyCodes.TRY,
                count = 1,
                unitType = 0,
                pluPriceIndex = 0,
                countPrecition = 0,
                name = "",
                barcode = ""
            };
        }

        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            textBoxLog.Clear();
        }

        /// <summary>
        /// Saves textBoxLog to a user-chosen .txt file. With both prompts enabled, the dialog asks
        /// before replacing an existing file and before creating a new one. StreamWriter created
        /// from a path writes UTF-8, and WriteLine adds a final line break.
        /// </summary>
        private void buttonSaveLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Metin Dosyası|*.txt";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.CreatePrompt = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter writer = new StreamWriter(saveFileDialog.FileName);
                writer.WriteLine(textBoxLog.Text);
                writer.Close();
            }
        }

        /// <summary>
        /// Sends SMM receipt data and then opens the ticket with the TSerbestMeslekMakbuzu header.
        /// In batch mode both commands are only queued, in that same order, and the batch tab is
        /// shown. In direct mode the interface's existing transaction is used, or a new one is
        /// started first.
        /// </summary>
        private void buttonSMMSend_Click(object sender, EventArgs e)
        {
            UInt32 retCode = 0;
            ST_TICKET ticketInfo = new ST_TICKET();
            ulong optFlags;


            ST_SMMData smmData = new ST_SMMData();
            smmData.AdiSoyadi = textBoxSMMAd.Text;
            smmData.Adres = textBoxSMMAdres.Text;
            smmData.VknTckn = textBoxSMMTCKN_VKN.Text;
            smmData.Unvan = textBoxSMMUnvan.Text;
            smmData.VergiDairesi = textBoxSMMVergiDairesi.Text;
            try
            {
                // Convert.ToUInt16 throws for non-numeric text or values above 65535. The catch
                // shows the exception message and returns before anything is queued or sent.
                smmData.StopajOrani = (UInt16)Convert.ToUInt16(textBoxSMMStopajOrani.Text);
                // The rate is the combo index times ten: index 3 gives 30. With no selection the
                // index is -1, which gives -10 and does not throw.
                smmData.TevkifatOrani = comboBoxSMMTevkifat.SelectedIndex * 10;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
                return;
            }

            if (m_rbBatchMode.Checked)
            {
                // One 1024-byte buffer serves both prepared commands. Each prepare_ call returns
                // the number of bytes it wrote, and that length is passed along with the buffer.
                // The buffer is cleared between commands so the header starts from zeros.
                Byte[] inputData = new Byte[1024];
                Int32 inputLen = 0;
                inputLen = Json_GMPSmartDLL.prepare_SendSMMData(inputData, inputData.Length, ref smmData);
                AddIntoCommandBatch("prepare_SendSMMData", (UInt32)Commands.CMD_FUNCTION_BATCH, inputData, inputLen);
                Array.Clear(inputData, 0, inputData.Length);
                inputLen = 0;
                inputLen = GMPSmartDLL.prepare_TicketHeader(inputData, inputData.Length, TTicketType.TSerbestMeslekMakbuzu);
                AddIntoCommandBatch("prepare_TicketHeader", (UInt32)Commands.CMD_FUNCTION_BATCH, inputData, inputLen);
                tabControl1.SelectedTab = tabPage6;
                return;
            }

            // A handle of 0 means the interface has no open transaction, so one is started and
            // registered with AddTrxHandles before retCode is checked. Errors from the start or
            // the option flags are reported, but the method goes on to the send calls.
            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                ulong transactionHandle = 0;
                retCode = GMPSmartDLL.FP3_Start(CurrentInterface, ref transactionHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), (uint)TTicketOptions_new.EticketUploadAndQr, null, 0, null, 0, Global.DefaultTimeoutForCommands);
                AddTrxHandles(CurrentInterface, transactionHandle, isBackground);
                if (retCode != ReturnCodes.RET_SUCCESS)
                {
                    HandleErrorCode(retCode);
                }
                optFlags = 0;
                retCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref optFlags, 7, 0, Global.DefaultTimeoutForCommands);
                if (retCode != ReturnCodes.RET_SUCCESS)
                {
                    HandleErrorCode(retCode);
                }
            }

            // The SMM data must be accepted before the header is sent. On failure the handler
            // returns without sending the header. ticketInfo is filled by this call and displayed
            // at the end.
            retCode = Json_GMPSmartDLL.FP3_SendSMMData(CurrentInterface, GetTransactionHandle(CurrentInterface), ref smmData, ref ticketInfo, Global.DefaultTimeoutForCommands);
            if (retCode != ReturnCodes.RET_SUCCESS)
            {
                HandleErrorCode(retCode);
                return;
            }
            retCode = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TSerbestMeslekMakbuzu, Global.DefaultTimeoutForCommands);
            // RET_NEWFWAVAILABLE is treated like success. Either code falls through to
            // HandleErrorCode(retCode) and then DisplayTransaction. Any other code is reported and
            // ends the handler.
            switch (retCode)
            {
                case ReturnCodes.RET_SUCCESS:
                case ReturnCodes.RET_NEWFWAVAILABLE:
                    break;
                default:
                    HandleErrorCode(retCode);
                    return;
            }

            HandleErrorCode(retCode);
            DisplayTransaction(ticketInfo, false);
            return;
        }

        /// <summary>
        /// Expense-slip (Gider Pusulası) counterpart of the SMM handler. It fills ST_Gider_Pusulasi
        /// from the form, then either queues the data and a TGiderPusulasi header in batch mode, or
        /// sends them in that order on the current or a newly started transaction.
        /// </summary>
        private void buttonGPSend_Click(object sender, EventArgs e)
        {
            UInt32 retCode = 0;
            ST_TICKET ticketInfo = new ST_TICKET();
            ulong optFlags;

            ST_Gider_Pusulasi giderPusulasiData = new ST_Gider_Pusulasi();
            giderPusulasiData.AliciAdiSoyadi = textBoxGPAliciAdSoyad.Text;
            giderPusulasiData.AliciAdres = textBoxGPAdres.Text;
            giderPusulasiData.AliciUnvan = textBoxGPUnvan.Text;
            giderPusulasiData.SaticiAdiSoyadi = textBoxGPSaticiAdSoyad.Text;
            giderPusulasiData.FaturaSeri = textBoxGPFaturaSeri.Text;
            giderPusulasiData.FaturaSira = textBoxGPFaturaSira.Text;
            // The invoice date is taken as the picker's displayed text, so its form follows the
            // picker's format setting.
            giderPusulasiData.FaturaTarih = dateTimePickerGPFaturaTarih.Text;
            if (checkBoxGPKDVDahil.Checked)
            {
                giderPusulasiData.KDVDahil = true;
            }
            else
            {
                giderPusulasiData.KDVDahil = false;
            }
            try
            {
                // The entered rate is multiplied by 100 before it is stored: an input of 18 is
                // stored as 1800. Text that does not parse as UInt16 is caught, shown and ends the
                // handler.
                giderPusulasiData.StopajOrani = (UInt16)(Convert.ToUInt16(textBoxGPStopajOrani.Text) * 100);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
                return;
            }

            if (m_rbBatchMode.Checked)
            {
                // Batch path, same as in the SMM handler. The prepared data command is queued
                // before the TGiderPusulasi header, the buffer is cleared between the two, and the
                // batch tab is shown.
                Byte[] inputData = new Byte[1024];
                Int32 inputLen = 0;
                inputLen = Json_GMPSmartDLL.prepare_SendGiderPusulasi(inputData, inputData.Length, ref giderPusulasiData);
                AddIntoCommandBatch("prepare_SendGiderPusulasi", (UInt32)Commands.CMD_FUNCTION_BATCH, inputData, inputLen);
                Array.Clear(inputData, 0, inputData.Length);
                inputLen = 0;
                inputLen = GMPSmartDLL.prepare_TicketHeader(inputData, inputData.Length, TTicketType.TGiderPusulasi);
                AddIntoCommandBatch("prepare_TicketHeader", (UInt32)Commands.CMD_FUNCTION_BATCH, inputData, inputLen);
                tabControl1.SelectedTab = tabPage6;
                return;
            }
            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                ulong transactionHandle = 0;
                retCode = GMPSmartDLL.FP3_Start(CurrentInterface, ref transactionHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), (uint)TTicketOptions_new.EticketUploadAndQr, null, 0, null, 0, Global.DefaultTimeoutForCommands);
                AddTrxHandles(CurrentInterface, transactionHandle, isBackground);
                if (retCode != ReturnCodes.RET_SUCCESS)
                {
                    HandleErrorCode(retCode);
                }
                optFlags = 0;
                retCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref optFlags, 7, 0, Global.DefaultTimeoutForCommands);
                if (retCode != ReturnCodes.RET_SUCCESS)
                {
                    HandleErrorCode(retCode);
                }
            }

            retCode = Json_GMPSmartDLL.FP3_SendGiderPusulasi(CurrentInterface, GetTransactionHandle(CurrentInterface), ref giderPusulasiData, ref ticketInfo, Global.DefaultTimeoutForCommands);
            if (retCode != ReturnCodes.RET_SUCCESS)
            {
                HandleErrorCode(retCode);
                return;
            }
            // The header is sent only after FP3_SendGiderPusulasi has succeeded. Its result is
            // then screened by the same switch as in the SMM handler.
            retCode = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TGiderPusulasi, Global.DefaultTimeoutForCommands);

            switch (retCode)
            {
                case ReturnCodes.RET_SUCCESS:
                case ReturnCodes.RET_NEWFWAVAILABLE:
                    break;
                default:
                    HandleErrorCode(retCode);
                    return;
            }

            HandleErrorCode(retCode);
            DisplayTransaction(ticketInfo, false);
            return;
        }

        /// <summary>
        /// Opens SlipForm modally with this form as owner. After the dialog closes, the code it
        /// recorded is passed to HandleErrorCode.
        /// </summary>
        private void odemeFişiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SlipForm form = new SlipForm(this);
            form.ShowDialog(this);
            HandleErrorCode(form.GetRetcode());
        }

        private void slipYazmaAyarıToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SlipYazmaAyariForm form = new SlipYazmaAyariForm(this);
            form.ShowDialog();
        }

        private void kullanıcıDatasıToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserDataForm form = new UserDataForm(this);
            form.ShowDialog();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DrawerStateForm drawerStateForm = new DrawerStateForm(this);
            drawerStateForm.ShowDialog();
        }

        /// <summary>
        /// Prints a user-chosen number of user message lines on a sale ticket opened by
        /// StartTicket. The input dialog suggests 40. If the entered text does not parse, TryParse
        /// leaves the count at 0, which gives an empty array and a print call with a count of 0.
        /// </summary>
        private void testUserMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uint retCode;
            retCode = StartTicket(TTicketType.TProcessSale);
            GetInputForm userMessageCountForm = new GetInputForm("Kaç satır user message yazılsın.", "40", 2);
            userMessageCountForm.ShowDialog();
            UInt32 userMessageCount;
            uint.TryParse(userMessageCountForm.textBox1.Text, out userMessageCount);
            ST_USER_MESSAGE[] userMessage = new ST_USER_MESSAGE[userMessageCount];
            for (int i = 0; i < userMessage.Length; i++)
            {
                userMessage[i] = new ST_USER_MESSAGE();
                userMessage[i].flag = 0x2010;
                userMessage[i].message = "Long User Message Test " + (i + 1).ToString() + " %8 20,00 TL";
                // Each line is numbered from 1, and its len byte is the string's length.
                userMessage[i].len = (byte)(userMessage[i].message.Length);
            }

            // Convert.ToUInt16 throws if the array length goes above 65535.
            UInt16 Number_of_UserMessage = Convert.ToUInt16(userMessage.Length);

            ST_TICKET recTicketInfo = new ST_TICKET();
            // The print uses whatever transaction handle GetTransactionHandle returns, which is
            // expected to be the one StartTicket opened above.
            retCode = Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface, GetTransactionHandle(CurrentInterface), ref userMessage, Number_of_UserMessage, ref recTicketInfo, Global.DefaultTimeoutForCommands);
            HandleErrorCode(retCode);
        }

        /// <summary>
        /// VAS payment flow. It lists the payment applications on the device and lets the user pick
        /// one, then reads that application's service info. Next it resolves the currency, checking
        /// that a non-TRY payment has an exchange profile, reads the amount and a quick code, packs
        /// them into a payment request and hands it to GetPayment.
        /// </summary>
        private void vASÖdemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UInt32 retCode = 0;
            byte appsNumber = (byte)ST_Vas_Payment.MaxAppNumCnt;
            byte listNumber = 0;
            ST_PAYMENT_APPLICATION_INFO[] vasListAll = new ST_PAYMENT_APPLICATION_INFO[ST_Vas_Payment.MaxAppNumCnt];
            // The list size in bytes is the slot count × 4 × 2. For a count of 8 that would be 8 ×
            // 4 × 2 = 64.
            UInt16 listSize = (ushort)(ST_Vas_Payment.MaxAppNumCnt * sizeof(UInt32) * 2);

            retCode = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(CurrentInterface, ref appsNumber, ref listNumber, ref vasListAll, listSize);
            if (retCode != ReturnCodes.RET_SUCCESS)
            {
                HandleErrorCode(retCode);
                return;
            }

            // listNumber is the number of applications actually returned. Zero ends the handler
            // with a message, and the name loop below reads only the first listNumber entries.
            if (listNumber == 0)
            {
                MessageBox.Show("ÖKC Üzerinde Ödeme Uygulamasi Bulunamadý", "HATA", MessageBoxButtons.OK);
                return;
            }

            List<string> appNames = new List<string>();
            for (int i = 0; i < listNumber; i++)
            {
                // Application names come back as byte arrays and are turned into display strings
                // by GMP_Tools.GetStringFromBytes.
                appNames.Add(GMP_Tools.GetStringFromBytes(vasListAll[i].name));
            }

            VASListForm vasListForm = new VASListForm(appNames);

            if (vasListForm.ShowDialog() == DialogResult.OK)
            {
                int selectedIndex = vasListForm.VASIndex;
                ST_VAS_PAYMENT_SERVICE_INFO[] vasList = new ST_VAS_PAYMENT_SERVICE_INFO[ST_Vas_Payment.MaxAppNumCnt];
                ushort appid = vasListAll[selectedIndex].u16AppId;
                // appsNumber is passed for both count parameters. vasList is filled for the app id
                // of the entry the user picked.
                retCode = Json_GMPSmartDLL.FP3_GetVasPaymentServiceInfo(CurrentInterface, ref appsNumber, ref appsNumber, ref vasList, appid);
                if (retCode != ReturnCodes.RET_SUCCESS)
                {
                    HandleErrorCode(retCode);
                    return;
                }

                // If no currency is selected, the first entry is chosen, so that Text is not empty
                // before its first three characters are parsed. Text starting with "978" gives
                // 978. Non-numeric leading characters make Convert throw, and nothing here catches
                // it.
                if (m_comboBoxCurrency.SelectedIndex == -1)
                {
                    m_comboBoxCurrency.SelectedIndex = 0;
                }

                UInt32 paymentAmount = 0;
                ushort paymentCurrency = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));
                ST_PAYMENT_REQUEST[] payment = new ST_PAYMENT_REQUEST[1];
                ST_EXCHANGE_PROFILE[] profiles = new ST_EXCHANGE_PROFILE[4];

                // A code of 0 falls back to TRY. For any other non-TRY code, the open
                // transaction's ticket is read, and the payment is refused unless an exchange
                // profile is set. A profile index of 0xFF means none is set, and the user is asked
                // to select one. A nonzero code from the option flags or from GetTicket ends the
                // handler silently.
                if(paymentCurrency == 0)
                {
                    paymentCurrency = CurrencyCodes.TRY;
                }
                else if(paymentCurrency != CurrencyCodes.TRY)
                {
                    ST_TICKET ticketInfo = new ST_TICKET();
                    var tHandle = GetTransactionHandle(CurrentInterface);

                    ulong optFlags = 0;
                    retCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, tHandle, ref optFlags, 0, 0, Global.DefaultTimeoutForCommands);
                    if (retCode != 0) return;

                    retCode = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, tHandle, ref ticketInfo, Global.DefaultTimeoutForCommands);
                    if (retCode != 0) return;

                    if (ticketInfo.CurrencyProfileIndex == 0xFF)
                    {
                        MessageBox.Show("Lütfen kur profili seçiniz", "HATA");
                        return;
                    }
                }
                // The amount is read from m_txtInputData through getAmount, and the box is then
                // cleared. If the box is empty, the amount stays 0.
                if (m_txtInputData.Text.Length > 0)
                {
                    paymentAmount = (UInt32)getAmount(m_txtInputData.Text);
                    m_txtInputData.Text = "";
                }

                for (int i = 0; i < payment.Length; i++)
                {
                    payment[i] = new ST_PAYMENT_REQUEST();
                }

                // The bank id comes from the chosen application's entry. The payment type comes
                // from the first service of the first vasList entry.
                payment[0].bankBkmId = vasListAll[selectedIndex].u16BKMId;
                payment[0].typeOfPayment = vasList[0].List[0].PaymentType;
                payment[0].subtypeOfPayment = 0;
                payment[0].payAmount = paymentAmount;
                payment[0].payAmountCurrencyCode = paymentCurrency;

                GetInputForm getInputForm = new GetInputForm("Hızlı kodu giriniz?", "", (int)GetInputForm.NumberChecker.NoCheck);
                if (getInputForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // rawData layout: byte 0 is 0xE1, byte 1 is 0x00, byte 2 is the code length, and
                // the ASCII bytes of the code start at byte 3. For a code of "123", byte 2 is 3
                // and bytes 3 to 5 hold '1', '2', '3'. Encoding.ASCII turns non-ASCII characters
                // into '?', so the byte count always equals the string length. rawDataLen is set
                // to the whole buffer length.
                payment[0].rawData[0] = 0xE1;
                payment[0].rawData[1] = 0x00;
                Array.Copy(Encoding.ASCII.GetBytes(getInputForm.textBox1.Text.ToArray()), 0, payment[0].rawData, 3, getInputForm.textBox1.Text.Length);
                payment[0].rawData[2] = (byte)getInputForm.textBox1.Text.Length;
                payment[0].rawDataLen = (ushort)payment[0].rawData.Length;
                GetPayment(payment, 1);
            }
        }

        /// <summary>
        /// Sends cinema e-ticket data, then opens the ticket with the T_E_BiletBilgi header, then
        /// sells one type-3 item at the entered amount on the same transaction and displays the
        /// resulting ticket. In batch mode only the data and the header are queued, and the handler
        /// returns before the item is built.
        /// </summary>
        private void buttonEBiletGönder_Click(object sender, EventArgs e)
        {
            UInt32 retCode = 0;
            ST_TICKET ticketInfo = new ST_TICKET();
            ulong optFlags;
            UInt16 amount = 0;
            ST_E_BILET eBilet = new ST_E_BILET();

            eBilet.BelgeNo = textBoxETBiletBelgeNo.Text;
            eBilet.ETTN = textBoxEBiletInfoETTN.Text;
            eBilet.FilmAdi = textBoxEBiletFilmAdi.Text;
            eBilet.Belediye = textBoxEBiletBelediye.Text;
            eBilet.SinemaAdi = textBoxEBiletSinemaAdi.Text;
            eBilet.SalonAdi = textBoxEBiletSalonAdi.Text;
            eBilet.KoltukNo = textBoxEBiletKoltuk.Text;

            try
            {
                // Tip is the combo index plus one, so the first entry gives 1.
                eBilet.Tip = Convert.ToByte(comboBoxEBiletTip.SelectedIndex + 1);
                DateTime dt = dateTimePickerEBiletTarih.Value;
                // The session start is built from the picker's date plus the hour and minute
                // combos. tabControl1_Selected gives those combos an entry, so int.Parse has text
                // to read.
                DateTime date = new DateTime(dt.Year, dt.Month, dt.Day, int.Parse(comboBoxEBiletHour.Text), int.Parse(comboBoxEBiletMinutes.Text), 0);
                DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // DateTime subtraction ignores Kind, so the local wall-clock time is counted in
                // seconds from the Unix epoch as if it were UTC. A moment one day after the epoch
                // gives 86400.
                eBilet.SeansTarihSaat = (UInt32)(date - epoch).TotalSeconds;
                // The amount must fit UInt16 (0 to 65535). Larger or non-numeric text is caught
                // with the other field errors, shown, and ends the handler.
                amount = Convert.ToUInt16(textBoxEBiletTutar.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Girdiğiniz değerleri kontrol ediniz lütfen!" + ex.Message, "HATA", MessageBoxButtons.OK);
                return;
            }


            if (m_rbBatchMode.Checked)
            {
                Byte[] inputData = new Byte[1024];
                Int32 inputLen = 0;
                inputLen = Json_GMPSmartDLL.prepare_SendEBilet(inputData, inputData.Length, ref eBilet);
                AddIntoCommandBatch("prepare_SendEBilet", (UInt32)Commands.CMD_FUNCTION_BATCH, inputData, inputLen);
                Array.Clear(inputData, 0, inputData.Length);
                inputLen = 0;
                inputLen = GMPSmartDLL.prepare_TicketHeader(inputData, inputData.Length, TTicketType.T_E_BiletBilgi);
                AddIntoCommandBatch("prepare_TicketHeader", (UInt32)Commands.CMD_FUNCTION_BATCH, inputData, inputLen);
                tabControl1.SelectedTab = tabPage6;
                return;
            }

            // Same transaction-opening path as in the SMM and expense-slip handlers. Errors are
            // reported but do not stop the e-ticket send.
            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                ulong transactionHandle = 0;
                retCode = GMPSmartDLL.FP3_Start(CurrentInterface, ref transactionHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), (uint)TTicketOptions_new.EticketUploadAndQr, null, 0, null, 0, Global.DefaultTimeoutForCommands);
                AddTrxHandles(CurrentInterface, transactionHandle, isBackground);
                if (retCode != ReturnCodes.RET_SUCCESS)
                {
                    HandleErrorCode(retCode);
                }
                optFlags = 0;
                retCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref optFlags, 7, 0, Global.DefaultTimeoutForCommands);
                if (retCode != ReturnCodes.RET_SUCCESS)
                {
                    HandleErrorCode(retCode);
                }
            }

            retCode = Json_GMPSmartDLL.FP3_SendEBilet(CurrentInterface, GetTransactionHandle(CurrentInterface), ref eBilet, ref ticketInfo, Global.DefaultTimeoutForCommands);
            if (retCode != ReturnCodes.RET_SUCCESS)
            {
                HandleErrorCode(retCode);
                return;
            }
            // The header follows the successful FP3_SendEBilet. RET_NEWFWAVAILABLE counts as
            // success here, so the item sale still runs.
            retCode = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.T_E_BiletBilgi, Global.DefaultTimeoutForCommands);

            switch (retCode)
            {
                case ReturnCodes.RET_SUCCESS:
                case ReturnCodes.RET_NEWFWAVAILABLE:
                    break;
                default:
                    HandleErrorCode(retCode);
                    return;
            }

            ushort currency = CurrencyCodes.TRY;
            ST_ITEM eBiletItem = new ST_ITEM();
            eBiletItem.type = 3;
            // subType combines the two combos as movie index × 4 + ticket index. For example,
            // movie index 1 with ticket index 2 gives 6.
            eBiletItem.subType = (byte)(m_cmbMovieType.SelectedIndex * 4 + m_cmbTicketType.SelectedIndex);
            eBiletItem.deptIndex = Convert.ToByte(comboBoxEBiletDepartment.SelectedIndex);
            eBiletItem.amount = amount;
            eBiletItem.currency = currency;
            eBiletItem.count = 1;
            eBiletItem.unitType = 0;
            eBiletItem.pluPriceIndex = 0;
            eBiletItem.countPrecition = 0;
            eBiletItem.name = "";
            eBiletItem.barcode = "";

            if (m_rbBatchMode.Checked)
            {
                Byte[] inputData = new Byte[1024];
                Int32 inputLen = 0;
                inputLen = Json_GMPSmartDLL.prepare_ItemSale(inputData, inputData.Length, ref eBiletItem);
                AddIntoCommandBatch("prepare_ItemSale", (UInt32)Commands.CMD_FUNCTION_BATCH, inputData, inputLen);
                return;
            }

            // The item sale fills ticketInfo. On success the ticket is shown, and then
            // HandleErrorCode reports the code.
            retCode = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref eBiletItem, ref ticketInfo, Global.DefaultTimeoutForCommands);
            if (retCode != ReturnCodes.RET_SUCCESS)
            {
                HandleErrorCode(retCode);
                return;
            }

            DisplayTransaction(ticketInfo, false);
            HandleErrorCode(retCode);
        }

        /// <summary>
        /// Whenever any tab is selected, each listed combo that has no selection is set to its
        /// first entry. This gives the e-ticket hour and minute combos text for int.Parse, and the
        /// type combo a valid index.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (this.comboBoxEBiletHour.SelectedIndex == -1)
            {
                this.comboBoxEBiletHour.SelectedIndex = 0;
            }
            if (this.comboBoxEBiletMinutes.SelectedIndex == -1)
            {
                this.comboBoxEBiletMinutes.SelectedIndex = 0;
            }
            if (this.comboBoxEBiletTip.SelectedIndex == -1)
            {
                this.comboBoxEBiletTip.SelectedIndex = 0;
            }
            if (this.comboBoxEIrsaliyeHour.SelectedIndex == -1)
            {
                this.comboBoxEIrsaliyeHour.SelectedIndex = 0;
            }
            if (this.comboBoxEIrsaliyeMinutes.SelectedIndex == -1)
            {
                this.comboBoxEIrsaliyeMinutes.SelectedIndex = 0;
            }
        }

        #endregion
    }
}
