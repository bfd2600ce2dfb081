/*
 * Drives a fiscal device from form event handlers through GMPSmartDLL and Json_GMPSmartDLL calls.
 * It lists interfaces and their transaction handles, runs a loyalty customer query, picks a
 * loyalty service, sends a current-account receipt, takes a cash payment, runs a bank transaction
 * inquiry, and holds test sale and payment routines. Most handlers follow one shape: a zero handle
 * from GetTransactionHandle(CurrentInterface) stops them early, device calls then run in order,
 * and the first non-success response goes to HandleErrorCode and ends the handler. The handlers
 * share state through CurrentInterface, the Kampanya* fields, the tax and department snapshot
 * arrays, and m_rbBatchMode. When m_rbBatchMode is checked, some paths encode a command with a
 * prepare_* call and queue it with AddIntoCommandBatch instead of calling the device.
 */
using GmpSampleSim;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace GmpSampleSim
{
    public partial class GMPForm
    {
		#region ts7_button_test_events

        #region m_btnStatus

        /// <summary>
        /// Clears the tree and adds one root node per interface. Each label is the handle as eight
        /// hex digits plus the interface ID text, and the node's Tag keeps the raw handle. The
        /// handler then pages through that interface's handle list and passes each non-zero handle
        /// to AddTrxHandles.
        /// </summary>
        private void m_btnStatus_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem submenu = (ToolStripMenuItem)sender;
            // The last character of the clicked item's Name becomes the list selector sent to the
            // device. An item whose name ends in "2" sends 2; a last character that is not a digit
            // makes Convert.ToByte throw FormatException.
            byte handlerCommand = Convert.ToByte(submenu.Name.Substring(submenu.Name.Length - 1));

            m_treeHandleList.Nodes.Clear();

            // These sizes cap the results at 20 interfaces and 64 bytes of ID text for each one.
            uint[] InterfaceHandleArray = new uint[20];
            byte[] IDString = new byte[64];

            // The returned count bounds the loop, so only the first InterfaceHandleNumber slots
            // are read.
            uint InterfaceHandleNumber = GMPSmartDLL.FP3_GetInterfaceHandleList(InterfaceHandleArray, (uint)InterfaceHandleArray.Length);
            for (uint x = 0; x < InterfaceHandleNumber; x++)
            {
                GMPSmartDLL.FP3_GetInterfaceID(InterfaceHandleArray[x], IDString, (uint)IDString.Length);

                TreeNode node = new TreeNode(InterfaceHandleArray[x].ToString("X8") + "-" + GMP_Tools.SetEncoding(IDString));
                node.Tag = InterfaceHandleArray[x];

                m_treeHandleList.Nodes.Add(node);

                // TotalRecordNumber is filled in by the device calls; RecordsRequested is the
                // running offset passed as the start of each page.
                ushort TotalRecordNumber = 0;
                ushort RecordsReceived = 0;
                ushort RecordsRequested = 0;
                // Declared inside the interface loop, so it restarts at 0 for each interface. Only
                // the first record of an interface can go to AddTrxHandles with 0, and only if its
                // handle is non-zero; it turns to 1 after the first record even when that record's
                // handle is zero.
                byte optionalFlag = 0;
                do
                {
                    RecordsReceived = 0;
                    // A fresh array is made for each page, so entries left from the previous page
                    // are never read as new records.
                    ST_HANDLE_LIST[] TempHandleArray = new ST_HANDLE_LIST[64];
                    for (int i = 0; i < TempHandleArray.Length; i++)
                    {
                        TempHandleArray[i] = new ST_HANDLE_LIST();
                    }

                    // Requests up to 64 records starting at RecordsRequested. If every page comes
                    // back full and the total is 150, offsets 0, 64 and 128 are asked for, and
                    // after the third page the offset reaches 150 and the loop ends.
                    uint Response = Json_GMPSmartDLL.FP3_FunctionGetHandleList(InterfaceHandleArray[x], ref TempHandleArray, handlerCommand, RecordsRequested, (ushort)TempHandleArray.Length, ref TotalRecordNumber, ref RecordsReceived, 10000);
                    if (Response != GMPGeneralResponseCodes.RC_SUCCESS)
                    {
                        // A failed page is reported and ends the paging for this interface.
                        HandleErrorCode(Response);
                        break;
                    }
                    for (int i = 0; i < RecordsReceived; i++)
                    {
                        // A zero handle in a record is skipped, but it still counts toward the
                        // offset.
                        if (TempHandleArray[i].Handle != 0)
                        {
                            AddTrxHandles(InterfaceHandleArray[x], TempHandleArray[i].Handle, optionalFlag);
                        }

                        optionalFlag = 1;
                    }

                    // A call that returns no records ends the paging, since the offset would not
                    // advance.
                    RecordsRequested += RecordsReceived;
                } while (RecordsReceived != 0 && RecordsRequested < TotalRecordNumber);
            }
        }

        #endregion

        #region m_btnMusteriSorgu

        /// <summary>
        /// Runs the loyalty customer query for the open transaction. It fetches the ticket, lists
        /// the payment applications and lets the user pick one, then lists that application's
        /// loyalty services and lets the user pick one. It then asks for a customer code, sends
        /// FP3_LoyaltyCustomerQuery and shows the ticket. Only for ServiceId 3 does it also call
        /// FP3_LoyaltyDiscount.
        /// </summary>
        private void m_btnMusteriSorgu_Click(object sender, EventArgs e)
        {
            UInt64 optionalOption = 0;
            uint response;
            ST_TICKET ticket = new ST_TICKET();

            // Both are passed by ref and rewritten by the device calls. InstalledNumber starts at
            // 24, the length of stPaymentApplicationInfo. ApplicationNumber is reused as the
            // returned count of applications and then of services.
            byte InstalledNumber = 24, ApplicationNumber = 0;
            ST_LOYALTY_SERVICE_REQ loyalty_service_req = new ST_LOYALTY_SERVICE_REQ();

            // Every slot of both arrays holds an instance rather than null before the arrays are
            // handed over by ref.
            ST_LOYALTY_SERVICE_INFO[] stLoyaltyServiceInfo = new ST_LOYALTY_SERVICE_INFO[32];
            for (int i = 0; i < stLoyaltyServiceInfo.Length; i++)
            {
                stLoyaltyServiceInfo[i] = new ST_LOYALTY_SERVICE_INFO();
            }

            ST_PAYMENT_APPLICATION_INFO[] stPaymentApplicationInfo = new ST_PAYMENT_APPLICATION_INFO[24];
            for (int i = 0; i < stPaymentApplicationInfo.Length; i++)
            {
                stPaymentApplicationInfo[i] = new ST_PAYMENT_APPLICATION_INFO();
            }

            // Transaction açık mı?
            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                System.Windows.Forms.MessageBox.Show("Lütfen İşlem Başlatınız");
                HandleErrorCode(GMPGeneralResponseCodes.RC_SUCCESS);
                return;
            }

            // Same option-flag call and arguments as in m_btnLoyaltyIslem_Click; any non-success
            // response stops the flow before the ticket is read.
            response = GMPSmartDLL.FP3_OptionFlags(
                CurrentInterface,
                GetTransactionHandle(CurrentInterface),
                ref optionalOption,
                71,
                0,
                10000);
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            // Transactiona ait bilgiler çekiliyor
            response = Json_GMPSmartDLL.FP3_GetTicket(
                CurrentInterface,
                GetTransactionHandle(CurrentInterface),
                ref ticket,
                10000);
            // The ticket read here is passed by ref to the query and the discount calls, so they
            // start from this transaction's current ticket.
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            // Kampanyalı ödeme uygulamaları çekiliyor
            response = Json_GMPSmartDLL.FP3_GetVasApplicationInfo(
                CurrentInterface, 
                ref InstalledNumber,
                ref ApplicationNumber, 
                ref stPaymentApplicationInfo,
                9);
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            // Kampanyalı ödeme uygulaması var mı?
            if (ApplicationNumber == 0)
            {
                MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA", MessageBoxButtons.OK);
                return;
            }

            // Kmapanyalı Ödeme uygulması seçiliyor.
            PaymentAppForm frmPaymentAppForm = new PaymentAppForm(ApplicationNumber, stPaymentApplicationInfo);
            if (frmPaymentAppForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Kampanyalı Ödeme Uygulaması seçilmiş mi
            if (frmPaymentAppForm.pstPaymentApplicationInfoSelected == null)
            {
                System.Windows.Forms.MessageBox.Show("Lütfen UYGULAMA Seçiniz");
                return;
            }

            if (frmPaymentAppForm.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null))
            {
                System.Windows.Forms.MessageBox.Show("UYGULAMA ID = 0");
                return;
            }

            // Services are requested for the chosen application's u16AppId. InstalledNumber and
            // ApplicationNumber are overwritten, so from here ApplicationNumber counts services,
            // not applications.
            response = Json_GMPSmartDLL.FP3_GetVasLoyaltyServiceInfo(
                CurrentInterface, 
                ref InstalledNumber,
                ref ApplicationNumber, 
                ref stLoyaltyServiceInfo,
                frmPaymentAppForm.pstPaymentApplicationInfoSelected.u16AppId);

            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            // ÖKC Üzerinde Servis Listesi Var mı
            if (ApplicationNumber == 0)
            {
                MessageBox.Show("ÖKC Üzerinde Servis Listesi Bulunamadı", "HATA", MessageBoxButtons.OK);
                return;
            }

            // Servis listesi için seçim ekranı açılıyor
            frmPaymentAppForm = new PaymentAppForm(ApplicationNumber, stLoyaltyServiceInfo);
            // The same variable now holds a second dialog built from the service list, so the
            // application chosen earlier is no longer reachable through it.
            if (frmPaymentAppForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Servis seçilmiş mi
            if (frmPaymentAppForm.pstLoyaltyServiceInfoSelected == null)
            {
                System.Windows.Forms.MessageBox.Show("Lütfen Servis Seçiniz");
                return;
            }

            // Müşteri kodu alınıyor
            GetInputForm frmInput = new GetInputForm("CODE", "", 2);
            if (frmInput.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The customer code is taken verbatim from the input box with no format check.
            // CustomerIdType is fixed at 2 for every query.
            loyalty_service_req.CustomerId = frmInput.textBox1.Text;
            loyalty_service_req.CustomerIdType = 2;
            // This reads pstLoyaltyServiceInfoSelected, which the check above tested.
            loyalty_service_req.ServiceId = frmPaymentAppForm.pstLoyaltyServiceInfoSelected.ServiceId;
            loyalty_service_req.u16AppId = frmPaymentAppForm.pstLoyaltyServiceInfoSelected.u16AppId;

            // Tutar girilmişse sorgulamada kullanılıyor
            if (m_txtInputData.Text.Length > 0)
            {
                // Amount is set only when m_txtInputData has text; otherwise it keeps the value
                // the new request was created with. The box is cleared after it is read, so the
                // next handler does not pick up the same amount.
                loyalty_service_req.Amount = (uint)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }

            // Rawdata kısmı dolduruluyor
            ConvertAscToBcdArray("RAW DATA FROM EXTERNAL DEVICE TO LOYALTY APPLICATION", ref loyalty_service_req.rawData, loyalty_service_req.rawDataLen);
            // The length is the character count of the same literal passed to
            // ConvertAscToBcdArray, which is 52.
            loyalty_service_req.rawDataLen = (ushort)"RAW DATA FROM EXTERNAL DEVICE TO LOYALTY APPLICATION".Length;

            // Sorgulama gönderiliyor
            response = Json_GMPSmartDLL.FP3_LoyaltyCustomerQuery(
                CurrentInterface,
                GetTransactionHandle(CurrentInterface),
                ref loyalty_service_req,
                ref ticket,
                10000);

            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            // The ticket returned by the query is displayed before the ServiceId check, so every
            // successful query is shown.
            DisplayTransaction(ticket, true);

            // Every service other than 3 ends the handler here, after the query.
            if (loyalty_service_req.ServiceId != 3)
            {
                return;
            }

            int IskontoAmount = 0;

            // The discount request uses fixed literal arguments; the ticket and IskontoAmount are
            // passed by ref.
            response = Json_GMPSmartDLL.FP3_LoyaltyDiscount(
                CurrentInterface,
                GetTransactionHandle(CurrentInterface),
                1,
                100,
                10,
                "100877",
                "INDIRIM",
                0xFFFF,
                ref IskontoAmount,
                ref ticket,
                10000);

            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }
        }

        #endregion

        #region m_btnLoyaltyIslem

        /// <summary>
        /// Lets the user pick one loyalty service already attached to the open transaction's
        /// ticket. Its name, application id, service id and customer id are copied into the
        /// Kampanya* fields, groupBox17 is shown in place of groupBox16, and tabPage3 is selected.
        /// No device state is changed after the ticket read.
        /// </summary>
        private void m_btnLoyaltyIslem_Click(object sender, EventArgs e)
        {
            UInt64 optionalOption = 0;
            uint response;
            ST_TICKET ticket = new ST_TICKET();

            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                MessageBox.Show("Lütfen İşlem Başlatınız");
                return;
            }
            response = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref optionalOption, 71, 0, 10000);
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            response = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref ticket, 10000);
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }
            // The picker is given the ticket's own loyalty count, cast to byte, together with its
            // stLoyaltyService entries.
            PaymentAppForm frmPaymentAppForm = new PaymentAppForm((byte)ticket.numberOfLoyaltyInThis, ticket.stLoyaltyService);
            if (frmPaymentAppForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (frmPaymentAppForm.pstLoyaltyServiceInfoSelected == null)
            {
                MessageBox.Show("Lütfen UYGULAMA Seçiniz");
                return;
            }
            // The name bytes are turned into text with GMP_Tools.GetStringFromBytes; the two ids
            // are stored as decimal strings.
            KampanyaName = GMP_Tools.GetStringFromBytes(frmPaymentAppForm.pstLoyaltyServiceInfoSelected.name);
            KampanyaBkmId = frmPaymentAppForm.pstLoyaltyServiceInfoSelected.u16AppId.ToString();
            KampanyaServiceId = frmPaymentAppForm.pstLoyaltyServiceInfoSelected.ServiceId.ToString();
            KampanyaCustomerId = frmPaymentAppForm.pstLoyaltyServiceInfoSelected.CustomerId;

            groupBox17.Visible = true;
            groupBox16.Visible = false;
            tabControl1.SelectedTab = tabPage3;
        }

        #endregion

        #region m_btnSendCariHesap

        /// <summary>
        /// Sends a current-account (cari hesap) receipt. The amount is checked first in both modes.
        /// Batch mode queues a prepare_KasaAvans command built from the amount and three empty
        /// strings. Otherwise it requires a customer name, a TCKN or VKN, and a document number,
        /// builds a six-digit date, starts a TCariHesap ticket and sends Json_FP3_CariHesap.
        /// </summary>
        private void m_btnSendCariHesap_Click(object sender, EventArgs e)
        {
            uint response;
            ST_TICKET stCariHesapRece = new ST_TICKET();

            String SenderName;
            String SenderTckn;
            String SenderVkn;
            String SenderDocumentNo;
            String SenderDocumentDate;

            // A getAmount result of 0 counts as no amount entered, and neither mode goes on.
            int amount = getAmount(m_txtInputData.Text);
            if (amount == 0)
            {
                MessageBox.Show("Lütfen tutar giriniz!");
                return;
            }
            if (m_rbBatchMode.Checked)
            {
                byte[] commandData = new byte[1024];
                int offset = 0;

                // The returned offset is passed on as the used length of commandData, and the
                // handler returns without touching the device.
                offset = GMPSmartDLL.prepare_KasaAvans(commandData, commandData.Length, amount, "", "", "");
                AddIntoCommandBatch("prepare_KasaAvans", 16747145, commandData, offset);
                return;
            }
            // The name is rejected when empty or whitespace. The later checks compare only against
            // "", so a TCKN, VKN or document number of spaces passes them.
            if (string.IsNullOrWhiteSpace(m_txtCariHesapCustName.Text))
            {
                MessageBox.Show("Lütfen Müşteri Adını giriniz!");
                return;
            }
            SenderName = m_txtCariHesapCustName.Text;

            // Either identifier is enough; when both are filled, both are sent.
            if (m_txtCariHesapVKN.Text == "" && m_txtCariHesapTCKN.Text == "")
            {
                MessageBox.Show("Lütfen TCKN ya da VKN giriniz!");
                return;
            }
            SenderTckn = m_txtCariHesapTCKN.Text;
            SenderVkn = m_txtCariHesapVKN.Text;

            if (m_txtCariHesapDokumanNo.Text == "")
            {
                MessageBox.Show("Lütfen Döküman Numarasını giriniz!");
                return;
            }
            SenderDocumentNo = m_txtCariHesapDokumanNo.Text;


            // Day and month are zero-padded to two digits, and Substring(2, 2) keeps the last two
            // digits of a four-digit year. Day 7 and month 9 give "07" and "09", and the year's
            // last two digits follow to make a six-character string.
            SenderDocumentDate = m_dateCariHesapDate.Value.Day.ToString().PadLeft(2, '0')
                                     + m_dateCariHesapDate.Value.Month.ToString().PadLeft(2, '0')
                                     + m_dateCariHesapDate.Value.Year.ToString().Substring(2, 2).PadLeft(2, '0');

            // The ticket is started only after every input check has passed, so a rejected input
            // leaves no ticket open.
            response = StartTicket(TTicketType.TCariHesap);

            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            // The amount is read again from m_txtInputData, which this handler does not clear.
            response = Json_GMPSmartDLL.Json_FP3_CariHesap(CurrentInterface, GetTransactionHandle(CurrentInterface), getAmount(m_txtInputData.Text), ref stCariHesapRece, SenderName, SenderTckn, SenderVkn, SenderDocumentNo, SenderDocumentDate, 10000);

            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            // After a successful send, the ticket is displayed and the success code still goes
            // through HandleErrorCode.
            DisplayTransaction(stCariHesapRece, false);
            HandleErrorCode(response);

        }
        #endregion

        #region m_btnPaymentCash

        /// <summary>
        /// Builds a single cash payment request: type 1, subtype 0, the amount from m_txtInputData,
        /// and the currency code from the combo box. It hands the request to GetPayment. For a
        /// currency other than TRY, the open ticket must have a currency profile set, or nothing is
        /// sent.
        /// </summary>
        private void m_btnPaymentCash_Click(object sender, EventArgs e)
        {
            uint amount = 0;
            ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];
            ST_EXCHANGE_PROFILE[] stExchangeProfile = new ST_EXCHANGE_PROFILE[4];

            // With nothing selected, the first combo entry is used.
            if (m_comboBoxCurrency.SelectedIndex == -1)
            {
                m_comboBoxCurrency.SelectedIndex = 0;
            }
            // The first three characters of the combo text are read as a numeric currency code
            // after SelectedIndex is defaulted, so text that does not start with three digits
            // throws here.
            ushort currencyCode = Convert.ToUInt16(m_comboBoxCurrency.Text.Substring(0, 3));

            // A parsed code of 0 is replaced by CurrencyCodes.TRY, so that entry pays in TRY.
            if (currencyCode == 0)
            {
                currencyCode = CurrencyCodes.TRY;
            }
            else if (currencyCode != CurrencyCodes.TRY)
            {
                // CurrencyProfileIndex kontrol
                ST_TICKET stTicketTemp = new ST_TICKET();

                UInt64 optionalOption = 0;

                // These pre-checks fail silently: a non-success response returns without a message
                // and without HandleErrorCode.
                if (GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref optionalOption, 0, 0, 10000) != GMPGeneralResponseCodes.RC_SUCCESS)
                {
                    return;
                }
                if (Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicketTemp, 10000) != GMPGeneralResponseCodes.RC_SUCCESS)
                {
                    return;
                }
                // A CurrencyProfileIndex of 255 makes the handler ask for a currency profile and
                // stop before any payment.
                if (stTicketTemp.CurrencyProfileIndex == 255)
                {
                    MessageBox.Show("Lütfen kur profili seçiniz", "HATA");
                    return;
                }

            }

            // An empty input box leaves amount at 0, and the request is still sent with payAmount
            // 0.
            if (m_txtInputData.Text.Length > 0)
            {
                amount = (uint)getAmount(m_txtInputData.Text);
                m_txtInputData.Text = "";
            }

            // Every request slot holds an instance before its fields are set.
            for (int i = 0; i < stPaymentRequest.Length; i++)
            {
                stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
            }

            stPaymentRequest[0].typeOfPayment = 1;
            stPaymentRequest[0].subtypeOfPayment = 0;
            stPaymentRequest[0].payAmount = amount;
            stPaymentRequest[0].payAmountCurrencyCode = currencyCode;

            // The count passed is 1, matching the single request.
            GetPayment(stPaymentRequest, 1);
        }

        #endregion

        #region treeMouseClick

        /// <summary>
        /// Only a right click does anything: it opens the mnu context menu at the click point
        /// inside the tree.
        /// </summary>
        private void m_treeHandleList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mnu.Show(m_treeHandleList, e.Location);
            }
        }

        #endregion

        #region ts7_button_test_events2

        #region m_lblCurrentTransactionHandle_DoubleClick

        /// <summary>
        /// A double click is forwarded to SwitchBackgroundToForeground_Click with null sender and
        /// arguments.
        /// </summary>
        private void m_lblCurrentTransactionHandle_DoubleClick(object sender, EventArgs e)
        {
            SwitchBackgroundToForeground_Click(null, null);
        }

        #endregion

        #region just some

        private void m_txtPluBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') triggers a sale of department 1; other keys reach the text box as
            // usual.
            if (e.KeyChar == '\r')
            {
                DepartmentSale(1);

                // The box is cleared and refocused only after DepartmentSale returns, so its text
                // is still in place during that call.
                m_txtPluBarcode.Text = "";
                m_txtPluBarcode.Focus();
            }
        }

        #endregion

        #region m_btnReloadTransaction

        /// <summary>
        /// En son yapılan işlemi yeni işlem için indiriyoruz
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnReloadTransaction_Click(object sender, EventArgs e)
        {
            // The result of ReloadTransaction always goes to HandleErrorCode, success included.
            uint response = ReloadTransaction();
            HandleErrorCode(response);
        }

        #endregion

        #region m_btnBankaIslemi

        /// <summary>
        /// Queries the device about an earlier bank transaction. The user picks a payment
        /// application, then enters a terminal ID, a batch number and a STAN in three dialogs.
        /// FP3_FunctionTransactionInquiry fills forTransInquiry, and a message shows either its
        /// details or the additional response text.
        /// </summary>
        private void transInquiryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte ApplicationNumber = 0, recordReceived = 0;

            ST_PAYMENT_APPLICATION_INFO[] stPaymentApplicationInfo = new ST_PAYMENT_APPLICATION_INFO[24];
            uint response = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref ApplicationNumber, ref recordReceived, ref stPaymentApplicationInfo, stPaymentApplicationInfo.Length);
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }

            // recordReceived, not ApplicationNumber, decides whether there is anything to show and
            // is the count given to the picker.
            if (recordReceived == 0)
            {
                MessageBox.Show("ÖKC Üzerinde Ödeme Uygulanaması Bulunamadı", "HATA");
                return;
            }

            PaymentAppForm payForm = new PaymentAppForm(recordReceived, stPaymentApplicationInfo);
            if (payForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (payForm.pstPaymentApplicationInfoSelected == null)
            {
                MessageBox.Show("Select BANK first...");
                return;
            }

            ST_TRANS_INQUIRY forTransInquiry = new ST_TRANS_INQUIRY();
            
            if (payForm.pstPaymentApplicationInfoSelected.u16BKMId.Equals(null))
            {
                forTransInquiry.BankBkmId = 0;
            }
            else
            { 
                forTransInquiry.BankBkmId = payForm.pstPaymentApplicationInfoSelected.u16BKMId;
            }


            GetInputForm frmInput = new GetInputForm("Terminal ID", "12345678", 2);
            if (frmInput.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (frmInput.Text == null || frmInput.Text == "")
            {
                MessageBox.Show("Enter Terminal ID...");
                return;
            }
            // The terminal ID is kept as text, exactly as typed.
            forTransInquiry.szTerminalId = frmInput.textBox1.Text;

            // Input Batch Number from Form
            frmInput = new GetInputForm("Batch", "1", 2);
            if (frmInput.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (frmInput.Text == null || frmInput.Text == "")
            {
                MessageBox.Show("Enter Batch...");
                return;
            }
            // uint.TryParse leaves Batch at 0 when the text is not a valid unsigned number, for
            // example "12a", and no message is shown.
            uint.TryParse(frmInput.textBox1.Text, out forTransInquiry.Batch);

            // Input Stan Number from Form
            frmInput = new GetInputForm("Stan", "1", 2);
            if (frmInput.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (frmInput.Text == null || frmInput.Text == "")
            {
                MessageBox.Show("Enter Stan...");
                return;
            }
            // Same rule for Stan: text that does not parse becomes 0 without a message.
            uint.TryParse(frmInput.textBox1.Text, out forTransInquiry.Stan);


            response = Json_GMPSmartDLL.FP3_FunctionTransactionInquiry(CurrentInterface, ref forTransInquiry, 120000);
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                HandleErrorCode(response);
                return;
            }


            // Only an exact "00" in szResponseCode shows the message code, bank, amount and PAN.
            // Any other value shows szAdditionalResponseDescriptionForDisplay.
            if (forTransInquiry.szResponseCode == "00")
            {
                MessageBox.Show("ResponseCode: " + forTransInquiry.MessageResponseCode.ToString() + ", AuthorisedBank: " + forTransInquiry.AuthorisedBank.ToString() +
                    ", AuthorisedAmount: " + forTransInquiry.AuthorisedAmount.ToString() + ", PAN:" + forTransInquiry.szPAN);
            }
            else
            {
                MessageBox.Show("-->" + forTransInquiry.szAdditionalResponseDescriptionForDisplay);
            }

        }

        #endregion

        #region comboboxes

        #region comboBoxUniquId_MouseClick

        /// <summary>
        /// Every click reloads the combo items from the UniqueId column of UniqueIdData. It queries
        /// through m_dbConnection after CreateDbFile. The connection is closed and set to null in
        /// finally, so the next use has to go through CreateDbFile again.
        /// </summary>
        private void comboBoxUniquId_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                CreateDbFile();
                SQLiteCommand sqlitecommand = new SQLiteCommand("select UniqueId from [UniqueIdData]", m_dbConnection);
                SQLiteDataReader read = sqlitecommand.ExecuteReader();
                // The items are cleared only after ExecuteReader has succeeded, so a failing query
                // leaves the previous list in place.
                comboBoxUniquId.Items.Clear();
                while (read.Read())
                {
                    // Values go in as the objects GetValue returns, not converted to strings.
                    comboBoxUniquId.Items.Add(read.GetValue(read.GetOrdinal("UniqueId")));
                }
                read.Close();
                read = null;
            }
            catch (Exception ex)
            {
                // Any exception is shown with a fixed prefix. The return still runs the finally
                // block, so the connection is closed on this path too.
                MessageBox.Show(this, "Interface Get TUID List : " + ex.Message);
                return;
            }
            finally
            {
                // The null check keeps finally from failing when the connection was never
                // assigned.
                if (m_dbConnection != null)
                {
                    m_dbConnection.Close();
                    m_dbConnection = null;
                    GC.Collect();
                }
            }
        }

        #endregion


        #endregion


        #endregion
        #endregion

        /// <summary>
        /// Kur profili ile kasaya ürün satılıyor
        /// </summary>
        /// <param name="deptIndex">[1..12]</param>
        public int DepartmentSaleForTaxTest(int deptIndex)
        {

            // PARAM
            uint response = GMPGeneralResponseCodes.RC_SUCCESS;
            // The sold item is fixed: amount 100 in TRY, unit type 3, count 0, precision 3, with
            // no name or barcode. Before the sale, the device's current tax rates are compared
            // with a snapshot taken on the first call. If they differ, each department is moved to
            // the tax index that now holds its original rate, and with a password the departments
            // are written back.
            string plu_name = "";
            string plu_barcode = "";
            int amount = 100;
            ushort currency = CurrencyCodes.TRY;
            byte unitType = 3;
            uint count = 0;
            byte countPrecition = 3;
            ST_TICKET stTicket = new ST_TICKET();
            ST_ITEM stItem = new ST_ITEM();

            m_lblErrorCode.Text = "";

            stItem.type = 1;
            stItem.subType = 0;
            // deptIndex arrives 1-based and is stored 0-based, so department 1 becomes index 0.
            stItem.deptIndex = (byte)(deptIndex - 1);
            stItem.amount = (uint)amount;
            stItem.currency = currency;
            stItem.count = count;
            stItem.unitType = unitType;
            stItem.pluPriceIndex = 0;
            stItem.countPrecition = countPrecition;
            stItem.name = plu_name;
            stItem.barcode = plu_barcode;
            // PARAM END


            for (int i = 0; i < 12; i++) stDepartmentsTmp[i] = new ST_DEPARTMENT();

            // The responses of both reads are not checked. They fill the shared stTaxRatesTmp (up
            // to 8) and stDepartmentsTmp (up to 12), and numberOfTotalRecordsReceived is reused by
            // both.
            Json_GMPSmartDLL.FP3_GetTaxRates(CurrentInterface, ref numberOfTotalTaxRates, ref numberOfTotalRecordsReceived, ref stTaxRatesTmp, 8);
            Json_GMPSmartDLL.FP3_GetDepartments(CurrentInterface, ref numberOfTotalDepartments, ref numberOfTotalRecordsReceived, ref stDepartmentsTmp, 12);

            int x = 0;
            //Başlangıçta stTaxRatesForStart dizisi boşsa gelen KDV dizisi aktark
            for (x = 0; x < stTaxRatesForStart.Length; x++)
            {
                // A snapshot whose tax rates are all zero counts as not taken yet. The first
                // non-zero rate stops the scan early, leaving x below the length.
                if (stTaxRatesForStart[x].taxRate != 0x0000) break;
            }
            if (x == stTaxRatesForStart.Length)
            {
                // On the first call the snapshot takes the current rates and each department's
                // u8TaxIndex. Later calls find a non-zero rate and leave the snapshot as it is.
                for (int i = 0; i < stTaxRatesForStart.Length; i++) stTaxRatesForStart[i].taxRate = stTaxRatesTmp[i].taxRate;
                for (int i = 0; i < 12; i++) stDepartmentsForStart[i] = new ST_DEPARTMENT();
                for (int i = 0; i < stDepartmentsForStart.Length; i++)
                {
                    stDepartmentsForStart[i].u8TaxIndex = stDepartmentsTmp[i].u8TaxIndex;
                }
            }

            // KDV oranlarının başlangıçtakilere göre değişip değişmediğine bak
            bool boTaxRatesChanged = false;
            // Only the first eight entries are compared; a single difference is enough to rewrite
            // the departments.
            for (int i = 0; i < 8; i++)
            {
                if (stTaxRatesTmp[i].taxRate != stTaxRatesForStart[i].taxRate)
                {
                    boTaxRatesChanged = true;
                    break;
                }
            }

            if (boTaxRatesChanged)
            {
                // KDV oranları kullanıcının girişine göre değişmiş. Departmanlar da düzeltilecek
                ST_DEPARTMENT[] _ST_DEPARTMENT = new ST_DEPARTMENT[12];
                for (int i = 0; i < _ST_DEPARTMENT.Length; i++) _ST_DEPARTMENT[i] = new ST_DEPARTMENT();

                // The departments are read fresh, and that response goes to
                // ErrorClass.DisplayErrorMessage.
                ErrorClass.DisplayErrorMessage(Json_GMPSmartDLL.FP3_GetDepartments(CurrentInterface, ref numberOfTotalDepartments, ref numberOfTotalRecordsReceived, ref _ST_DEPARTMENT, 12));
                for (int i = 0; i < _ST_DEPARTMENT.Length; i++)
                {
                    // a is the tax index department i had when the snapshot was taken. If that
                    // index held rate R and R is now at index 5, the department gets index 5. With
                    // no match, the freshly read index is kept.
                    int a = stDepartmentsForStart[i].u8TaxIndex;
                    for (int j = 0; j < stTaxRates.Length; j++)
                    {
                        if (stTaxRatesTmp[j].taxRate == stTaxRatesForStart[a].taxRate)
                        {
                            _ST_DEPARTMENT[i].u8TaxIndex = Convert.ToByte(j);
                            break;
                        }
                    }
                }

                if (boTaxRatesChanged)
                {
                    MessageBox.Show("KDV oranları değiştiği için Department tablosu güncellenecek");
                    PassForm passForm = new PassForm();
                    passForm.ShowDialog();
                    // An empty password skips FP3_SetDepartments. The sale below runs whether or
                    // not the departments were written.
                    if (passForm.m_PASS != "")
                    {
                        response = Json_GMPSmartDLL.FP3_SetDepartments(CurrentInterface, ref _ST_DEPARTMENT, 12, passForm.m_PASS);
                    }
                }
            }

            // Each call starts its own sale ticket; a failure here is returned without going
            // through HandleErrorCode.
            response = StartTicket(TTicketType.TProcessSale);
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                return (int)response;
            }

            uint hGMP = GMPSmartDLL.FiscalPrinter_GetHandle();

            // The item is sold on the current transaction; the response is shown through
            // HandleErrorCode and returned as an int.
            response = Json_GMPSmartDLL.FP3_ItemSale(
                CurrentInterface,
                GetTransactionHandle(CurrentInterface),
                ref stItem,
                ref stTicket,
                10000);
            HandleErrorCode(response);

            return (int)response;
        }

        /// <summary>
        /// Manuel ödeme alınıyor
        /// </summary>
        /// <param name="stPaymentRequest">Ödeme istekleri</param>
        /// <param name="numberOfPayments">Ödeme sayısı</param>
        public int GetPaymentTest(ST_PAYMENT_REQUEST[] stPaymentRequest, int numberOfPayments)
        {
            // In batch mode, only the first request is encoded and queued, and 0 is returned.
            // Otherwise only stPaymentRequest[0] is sent, and the bank messages are listed. A
            // summary is built by response code. When the payment covers the total, the receipt is
            // printed, closed and its handle removed. Last, the summary is shown and the currency
            // combo is reset.
            uint response;
            ST_TICKET stTicket = new ST_TICKET();
            string s = "";

            if (m_rbBatchMode.Checked)
            {
                byte[] commandData = new byte[1024];
                int offset = 0;

                // The returned offset is passed to AddIntoCommandBatch as the used length of
                // commandData.
                offset = Json_GMPSmartDLL.prepare_Payment(commandData, commandData.Length, ref stPaymentRequest[0]);
                AddIntoCommandBatch("prepare_Payment", 16747145, commandData, offset);
                return 0;
            }

            // The bank message list is cleared before each device payment, so it shows only this
            // call's entries.
            m_lstBankErrorMessage.Items.Clear();

            response = Json_GMPSmartDLL.FP3_Payment(
                CurrentInterface,
                GetTransactionHandle(CurrentInterface),
                ref stPaymentRequest[0],
                ref stTicket,
                120000);

            for (int i = 0; i < stTicket.stPayment.Length; i++)
            {
                // Null entries and entries with an empty bank name are skipped; each remaining
                // entry adds four lines.
                if (stTicket.stPayment[i] != null && stTicket.stPayment[i].stBankPayment.bankName != "")
                {
                    m_lstBankErrorMessage.Items.Add(stTicket.stPayment[i].stBankPayment.bankName);
                    m_lstBankErrorMessage.Items.Add("Banking Error : " + stTicket.stPayment[i].stBankPayment.stPaymentErrMessage.ErrorCode + " " + stTicket.stPayment[i].stBankPayment.stPaymentErrMessage.ErrorMsg);
                    m_lstBankErrorMessage.Items.Add("Application Error : " + stTicket.stPayment[i].stBankPayment.stPaymentErrMessage.AppErrorCode + " " + stTicket.stPayment[i].stBankPayment.stPaymentErrMessage.AppErrorMsg);
                    m_lstBankErrorMessage.Items.Add("----------------------------------------------");
                }
            }
            // TotalReceiptAmount 1000 plus KatkiPayiAmount 50 gives 1050. A non-zero
            // KasaAvansAmount or invoiceAmount below replaces this value.
            uint headerTotal = stTicket.TotalReceiptAmount + stTicket.KatkiPayiAmount;

            switch (response)
            {
                case 0:

                    if (stPaymentRequest[0].numberOfinstallments != 0)
                    {
                        s += string.Format("TAKSIT SAYISI : {0}", stPaymentRequest[0].numberOfinstallments);
                    }
                    // The total line is picked in order: cash advance, then invoice, then
                    // ticketType 23, which uses the first payment's amount, then the receipt
                    // total.
                    if (stTicket.KasaAvansAmount != 0)
                    {
                        s += string.Format("KASA AVANS TOTAL: {0}", formatAmount(stTicket.KasaAvansAmount, ECurrency.CURRENCY_TL));
                        headerTotal = stTicket.KasaAvansAmount;
                    }
                    else if (stTicket.invoiceAmount != 0)
                    {
                        s += string.Format("INVOICE TOTAL : {0}", formatAmount(stTicket.invoiceAmount, ECurrency.CURRENCY_TL));
                        headerTotal = stTicket.invoiceAmount;
                    }
                    else if (stTicket.ticketType == 23)
                    {
                        s += string.Format("TOTAL : {0}", formatAmount(stTicket.stPayment[0].payAmount, ECurrency.CURRENCY_TL));
                    }
                    else
                    {
                        s += string.Format("TOTAL : {0}", formatAmount(stTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                    }
                    if (stTicket.CashBackAmount != 0)
                    {
                        s += string.Format(Environment.NewLine + "CASHBACK : {0}", formatAmount(stTicket.CashBackAmount, ECurrency.CURRENCY_TL));
                    }
                    else
                    {
                        if (stTicket.ticketType == 23)
                        {
                            s += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(stTicket.KasaPaymentAmount, ECurrency.CURRENCY_TL));
                        }
                        else
                        {
                            // With a non-zero KasaPaymentAmount, the remainder is that amount
                            // minus the first payment. Otherwise it is headerTotal minus
                            // TotalReceiptPayment, so 1050 with 600 paid shows 450.
                            s += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(((stTicket.KasaPaymentAmount != 0) ? (stTicket.KasaPaymentAmount - stTicket.stPayment[0].payAmount) : (headerTotal - stTicket.TotalReceiptPayment)), ECurrency.CURRENCY_TL));
                        }
                    }


                    // For payment types 4 and 16, the bank name, authorization code and PAN come
                    // from the last payment entry; with two payments that is index 1.
                    if (stPaymentRequest[0].typeOfPayment == 4 || stPaymentRequest[0].typeOfPayment == 16)
                    {
                        s += string.Format(Environment.NewLine + "{0}", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.bankName);
                        s += string.Format(Environment.NewLine + "ONAY KODU : {0}", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.authorizeCode);
                        s += string.Format(Environment.NewLine + "{0}", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stCard.pan);
                    }

                    // Only a paid total at or above headerTotal finishes the receipt; a smaller
                    // payment leaves the ticket open for further payments.
                    if (stTicket.TotalReceiptPayment >= headerTotal)
                    {
                        response = GMPSmartDLL.FP3_PrintTotalsAndPayments(CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                        // Response 2080 is let through like success at each print step. Any other
                        // failure breaks out of the switch, skipping the later steps and the
                        // DisplayTransaction at the end of this case.
                        if (response != GMPGeneralResponseCodes.RC_SUCCESS && response != 2080)
                        {
                            break;
                        }

                        response = GMPSmartDLL.FP3_PrintBeforeMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 10000);
                        if (response != GMPGeneralResponseCodes.RC_SUCCESS && response != 2080)
                        {
                            break;
                        }

                        ST_USER_MESSAGE[] stUserMessage = new ST_USER_MESSAGE[1];
                        for (int i = 0; i < stUserMessage.Length; i++) stUserMessage[i] = new ST_USER_MESSAGE();
                        // One user message is printed with flag 0x2010; its len is the character
                        // count of Localization.ThankYou.
                        stUserMessage[0].flag = 0x2010;
                        stUserMessage[0].message = Localization.ThankYou;
                        stUserMessage[0].len = (byte)Localization.ThankYou.Length;

                        response = Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stUserMessage, (ushort)stUserMessage.Length, ref stTicket, 10000);
                        // Only the PrintMF response is checked; it replaces the user-message
                        // response.
                        response = GMPSmartDLL.FP3_PrintMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);
                        if (response != GMPGeneralResponseCodes.RC_SUCCESS && response != 2080)
                        {
                            break;
                        }

                        // The unique id is cleared and the handle read before FP3_Close. The
                        // handle is removed from the tracked list only when the close succeeds.
                        ClearTransactionUniqueId(CurrentInterface);
                        UInt64 transactionHandle = GetTransactionHandle(CurrentInterface);
                        response = GMPSmartDLL.FP3_Close(CurrentInterface, transactionHandle, 10000);
                        if (response == GMPGeneralResponseCodes.RC_SUCCESS)
                        {
                            DeleteTrxHandles(CurrentInterface, transactionHandle);
                        }
                    }
                    DisplayTransaction(stTicket, false);
                    break;

                // Responses 2085 and 2086 only display the ticket. Any other code leaves s empty
                // and goes straight to HandleErrorCode.
                case 2085:
                    DisplayTransaction(stTicket, false);
                    break;
                case 2086:
                    DisplayTransaction(stTicket, false);

                    // This guard makes sure there is at least one payment before the last entry is
                    // indexed with totalNumberOfPayments - 1.
                    if (stTicket.totalNumberOfPayments != 0 && stTicket.stPayment[0] != null)
                    {
                        if (stPaymentRequest[0].typeOfPayment == 4 || stPaymentRequest[0].typeOfPayment == 16)
                        {
                            s += string.Format(Environment.NewLine + "{0}({1})", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.ErrorMsg, stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.ErrorCode);
                            s += string.Format(Environment.NewLine + "{0}({1})", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.AppErrorMsg, stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.AppErrorCode);
                        }
                    }
                    break;
            }
            
            // textBox1 changes only when a summary was built; otherwise its earlier text stays.
            if (s.Length != 0)
            {
                textBox1.Text = s;
            }
            HandleErrorCode(response);

            // The currency combo goes back to its first entry after every payment sent to the
            // device. The batch path returned earlier, so it keeps its selection.
            m_comboBoxCurrency.SelectedIndex = 0;

            return (int)response;
        }

        /// <summary>
        /// Kur profili olmadan kasaya ürün satılıyor
        /// </summary>
        /// <param name="deptIndex">[1..12]</param>
        public int DepartmentSaleTest(int deptIndex)
        {

            // PARAM
            uint response = GMPGeneralResponseCodes.RC_SUCCESS;
            // Sells the same fixed item as DepartmentSaleForTaxTest (100 in TRY, unit type 3,
            // count 0, precision 3) without any tax-rate check. It starts a new sale ticket and
            // returns the device response as an int.
            string plu_name = "";
            string plu_barcode = "";
            int amount = 100;
            ushort currency = CurrencyCodes.TRY;
            byte unitType = 3;
            uint count = 0;
            byte countPrecition = 3;
            ST_TICKET stTicket = new ST_TICKET();
            ST_ITEM stItem = new ST_ITEM();

            m_lblErrorCode.Text = "";

            stItem.type = 1;
            stItem.subType = 0;
            // deptIndex 1..12 is stored 0-based, so 12 becomes 11.
            stItem.deptIndex = (byte)(deptIndex - 1);
            stItem.amount = (uint)amount;
            stItem.currency = currency;
            stItem.count = count;
            stItem.unitType = unitType;
            stItem.pluPriceIndex = 0;
            stItem.countPrecition = countPrecition;
            stItem.name = plu_name;
            stItem.barcode = plu_barcode;
            // PARAM END

            response = StartTicket(TTicketType.TProcessSale);
            if (response != GMPGeneralResponseCodes.RC_SUCCESS)
            {
                return (int)response;
            }

            uint hGMP = GMPSmartDLL.FiscalPrinter_GetHandle();

            response = Json_GMPSmartDLL.FP3_ItemSale(
                CurrentInterface,
                GetTransactionHandle(CurrentInterface),
                ref stItem,
                ref stTicket,
                10000
                );
            // The sale response is shown through HandleErrorCode and then returned.
            HandleErrorCode(response);

            return (int)response;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Opens the Test dialog modally; the handler returns when it closes.
            Test t = new Test();
            t.ShowDialog();
        }

        private void checkInterfacePairingStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A zero result is reported as no pairing. Any other value brings up a warning that
            // pairing exists, but the paired ÖKC may not be the one attached to the external
            // device.
            if (GMPSmartDLL.FP3_IsGmpPairingDone(CurrentInterface) == 0)
            {
                MessageBox.Show("Eşleşme yapılmamış", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            MessageBox.Show("Eşleşme yapılmış. Fakat eşlenilen ÖKC ile harici cihaza takılı ÖKC aynı cihaz olmayabilir. Lütfen kontrol ediniz.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void cariHesapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the group box through clearGroupBox before switching to tabPage2.
            clearGroupBox();
            tabControl1.SelectedTab = tabPage2;
        }
    }
}
