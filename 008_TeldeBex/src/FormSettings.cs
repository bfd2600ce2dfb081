/*
 * Fills the settings form from two stores: a registry wrapper reached through its singleton, and
 * an XML document loaded once through XmlClass and kept in a field. The constructor first fills
 * the registry-backed text boxes, then works through /Settings and its child sections. It shows
 * each stored flag as the combo text "EVET" or "HAYIR", and falls back to a fixed default when an
 * optional node is missing. JSON held inside two XML nodes, and a numbered list of shift rows, are
 * matched to controls by building their names and searching the control tree. Last, the
 * constructor applies the visibility argument and calls iconmenu, so that call sees every loaded
 * value.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeBex.Models;
using TeldeBex.Models;
using TeldeBex.Variables;
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TeldeBex
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Loads every stored option into the controls. Registry keys feed the e-document numbers,
        /// customer code prefix, shift code and Pavo/Ixsazo endpoints; the XML file feeds everything
        /// else. An exception on any unguarded XML read aborts construction, so the form never
        /// opens.
        /// </summary>
        public FormSettings(bool visible = true)
        {
            // Registry'de değer varsa onu, yoksa varsayılan değeri döndürür
            string GetConfig(string key, string defaultValue)
            {
                // The value is cast straight to string. Any null or empty result, including a
                // value saved as an empty string, falls through to the caller's default.
                string registryValue = (string)TeldeBex.Models.Registy.GetInstance().ReadRegistry(key);
                if (!string.IsNullOrEmpty(registryValue))
                    return registryValue;
                return defaultValue;
            }
            // The designer controls must exist before the handler is attached or any Text is
            // assigned, so this stays first.
            InitializeComponent();
            // The handler is attached before the shift-type combo is filled near the end of the
            // constructor. If that assignment changes the selected item, vardiyaTuruDegisti runs
            // during construction, against controls that may still hold designer values.
            cbVardiyaSistemTuru.SelectedIndexChanged += vardiyaTuruDegisti;
            xmlClass = new XmlClass();
            // Every later read uses this one in-memory document, so the form shows what was on
            // disk when it was built. Changes made elsewhere later are not reflected.
            xmlDocument = xmlClass.loadXml();
            var r = TeldeBex.Models.Registy.GetInstance();

            // These five keys have no fallback. Whatever ReadRegistry returns is cast and
            // assigned, so a missing key leaves the box with a null or empty Text.
            tvEFaturaNo.Text = (string)r.ReadRegistry("EFaturaNo");
            tvEArsivno.Text = (string)r.ReadRegistry("EArsivno");
            EIrsaliyeNo.Text = (string)r.ReadRegistry("EIrsaliyeNo");
            tbClcardNewPrefix.Text = (string)r.ReadRegistry("ClcardFromNewCodePrefix");
            tbVardiyaNo.Text = (string)r.ReadRegistry("VardiyaKodu");
            // Only these four keys go through GetConfig. The second endpoint pair defaults to
            // empty, so it stays blank until a value is stored.
            tbPavoRestUrl.Text = GetConfig("PavoRestUrl", "https://192.168.1.120:4567");
            tbPavoSerialNumber.Text = GetConfig("PavoSerialNumber", "PAV860024942");
            tbPavoRestUrl2.Text = GetConfig("PavoRestUrl2", "");
            tbPavoSerialNumber2.Text = GetConfig("PavoSerialNumber2", "");
            // Read directly, like the e-document numbers, with no default.
            tbhuginurl.Text = (string)r.ReadRegistry("IxsazoUrl");
            tbhuginserialno.Text = (string)r.ReadRegistry("IxsazoSerialNumber");

            // Each direct child lookup below, node["X"], returns null for a missing element.
            // Unguarded lines therefore need their element present in the file.
            var node = xmlDocument.SelectSingleNode("/Settings");
            tvServerIp.Text = node["BarTransferIp"].InnerText;
            // This is the flag pattern used throughout. Empty text gives "HAYIR"; otherwise the
            // text is upper-cased and checked for "TRUE". For example, "True" gives "EVET", while
            // "false" or "1" gives "HAYIR".
            cbBranchApplication.Text = !string.IsNullOrEmpty(node["BranchApplication"].InnerText) ? node["BranchApplication"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            // Guarded reads like this one leave the designer's value in place when the element is
            // missing.
            try
            {
                tbReceipPrintCount.Text = node["ReceipPrintCount"].InnerText;
            }
            catch { }
            try
            {
                tbSecurityCode.Text = node["SecurityCode"].InnerText;
            }
            catch { }
            try
            {

                cbDocType.Text = node["DocType"].InnerText;
            }
            catch { }
            try
            {

                cbVardiya.Text = node["Vardiya"].InnerText;
            }
            catch { }
            try
            {
                cbDocPrint.Text = !string.IsNullOrEmpty(node["printADocument"].InnerText) ? node["printADocument"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            }
            catch { }
            try
            {
                cbReceipSelect.Text = !string.IsNullOrEmpty(node["ReceipSelect"].InnerText) ? node["ReceipSelect"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            }
            catch { }
            try
            {
                // The mode combo uses its own mapping: any value containing "SERVER", in any case,
                // shows "Çevrimiçi", and anything else, including empty, shows "Çevrimdışı".
                cbWorkType.Text = !string.IsNullOrEmpty(node["workType"].InnerText) ? node["workType"].InnerText.ToUpper().Contains("SERVER") ? "Çevrimiçi" : "Çevrimdışı" : "Çevrimdışı";
            }
            catch { }
            // Unlike the empty catches above, a failure here clears the box, so a stale designer
            // value never shows.
            try
            {
                tvBankAccCyphCode.Text = node["BankAccCyphCode"].InnerText;
            }
            catch
            {
                tvBankAccCyphCode.Text = "";
            }
            tbWeightedProductFlags.Text = node["WeightedProductFlags"].InnerText;
            tbAmountedProductFlags.Text = node["AmountedProductFlags"].InnerText;
            tbDefaultCustomerCode.Text = node["CustomerCode"].InnerText;
            tbDiscounts.Text = node["Discounts"].InnerText;
            tbPriority.Text = !string.IsNullOrEmpty(node["Priority"].InnerText) ? node["Priority"].InnerText : "";
            cbReceiptPrint.Text = !string.IsNullOrEmpty(node["ReceiptPrint"].InnerText) ? node["ReceiptPrint"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            // A failure falls back to "HAYIR", the same text an empty value would produce.
            try
            {
                cbReceiptPrintSelect.Text = !string.IsNullOrEmpty(node["ReceiptPrintSelect"].InnerText) ? node["ReceiptPrintSelect"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            }
            catch
            {
                cbReceiptPrintSelect.Text = "HAYIR";
            }
            try
            {
                cbDotMatrix.Text = !string.IsNullOrEmpty(node["DotMatrix"].InnerText) ? node["DotMatrix"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            }
            catch
            {
                cbDotMatrix.Text = "HAYIR";
            }
            cbWindowsToolBar.Text = !string.IsNullOrEmpty(node["WindowsToolBar"].InnerText) ? node["WindowsToolBar"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            try
            {
                tbWhoNumber.Text = node["WhoNumber"].InnerText;
            }
            catch
            {
                tbWhoNumber.Text = "";
            }
            try
            {
                cbgetchange.Text = !string.IsNullOrEmpty(node["InstantCheck"].InnerText) ? node["InstantCheck"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            }
            catch { }
            try
            {
                cbSoundPlay.Text = !string.IsNullOrEmpty(node["SoundPlayer"].InnerText) ? node["SoundPlayer"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            }
            catch { }

            // The Scales section must exist with Name, Port and Active. ReadType and BaudRate are
            // optional and default to "ReadExisting" and "9600".
            node = xmlDocument.SelectSingleNode("/Settings/Scales");
            cbScaleType.Text = node["Name"].InnerText;
            cbScaleComPort.Text = node["Port"].InnerText;
            cbScaleActive.Text = !string.IsNullOrEmpty(node["Active"].InnerText) ? node["Active"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
            cbScaleReadType.Text = node["ReadType"] != null ? node["ReadType"].InnerText : "ReadExisting";
            cbBaundRate.Text = node["BaudRate"] != null ? node["BaudRate"].InnerText : "9600";

            node = xmlDocument.SelectSingleNode("/Settings/Receipt");
            tbHead.Text = node["Header"].InnerText;
            tbHeadLine1.Text = node["MessageLine1"].InnerText;
            tbHeadLine2.Text = node["MessageLine2"].InnerText;
            tbHeadLine3.Text = node["MessageLine3"].InnerText;
            tbFooterMessage.Text = node["FooterMessage"].InnerText;

            // Colors and its FormMain child are both required. A missing one makes `node` null,
            // and the next indexer throws.
            node = xmlDocument.SelectSingleNode("/Settings/Colors");
            tbBackColor.Text = node["AllFormsBackColor"].InnerText;

            node = xmlDocument.SelectSingleNode("/Settings/Colors/FormMain");
            tbAltPanel.Text = node["BottomPanelColor"].InnerText;
            tbSagPanel.Text = node["RightPanelColor"].InnerText;
            // The two number colours go into the radio buttons' Tag, not Text, so code reading
            // them must use Tag.
            rdFrontColor.Tag = node["NumbersFrontColor"].InnerText;
            rdBackColor.Tag = node["NumbersBackColor"].InnerText;
            cbStyle.Text = node["NumbersStyle"].InnerText;

            // This re-selects the root only to read YnkLimit, which is required.
            node = xmlDocument.SelectSingleNode("/Settings");
            tbynklimit.Text = node["YnkLimit"].InnerText;

            node = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister");
            cbCashRegisterName.Text = node["Name"].InnerText;
            // There is no empty check, but an empty Active still yields "HAYIR" because Contains
            // finds nothing.
            cbYnkActive.Text = node["Active"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR";
            cbYnkVersion.Text = node["YnkVersion"].InnerText;
            tbYnkPath.Text = node["YnkFile"].InnerText;
            // A missing timeout element shows "300".
            tbTimeOutValue.Text = node["timeOutValue"] != null ? node["timeOutValue"].InnerText : "300";


            // One try wraps the whole Display section. If any read fails, fields set before it
            // keep their loaded values and later ones keep designer values. For example, a missing
            // Marka leaves Port and Active loaded but CharacterCount and Type untouched.
            try
            {
                node = xmlDocument.SelectSingleNode("/Settings/Display");
                cbDisplayPortName.Text = node["Port"].InnerText;
                cbDisplayAktif.Text = !string.IsNullOrEmpty(node["Active"].InnerText) ? node["Active"].InnerText.ToUpper().Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";
                cbDisplayMarka.Text = node["Marka"].InnerText;
                // The character count is upper-cased like a flag; an empty value shows "8".
                tbDisplayKarakter.Text = !string.IsNullOrEmpty(node["CharacterCount"].InnerText) ? node["CharacterCount"].InnerText.ToUpper() : "8";
                cbDisplayTipi.Text = node["Type"].InnerText;
            }
            catch { }

            // From here on, most settings are single elements read by their own InnerText and
            // guarded by a null check that supplies a default. Missing carrier code shows "1".
            node = xmlDocument.SelectSingleNode("/Settings/CarrierCode");
            tbCarrierCode.Text = (node != null ? node.InnerText : "1");

            node = xmlDocument.SelectSingleNode("/Settings/PaymentCode");
            // With no node, the payment-code box keeps its designer text rather than being
            // cleared.
            if (node != null)
                tbPayCode.Text = node.InnerText;

            node = xmlDocument.SelectSingleNode("/Settings/CashRegisterCode");
            if (node != null)
                tbKasaKodu.Text = node.InnerText;

            node = xmlDocument.SelectSingleNode("/Settings/PriceTwoFilter");
            tbPriceTwoFilter.Text = (node != null ? node.InnerText : "2");

            node = xmlDocument.SelectSingleNode("/Settings/WeighBridge");
            // These flag reads call Contains("TRUE") without upper-casing first, so only
            // upper-case text matches. A stored "true" shows "PASİF" here, but "EVET" in the
            // try-guarded reads above.
            cbKantar.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "AKTİF" : "PASİF") : "PASİF");

            node = xmlDocument.SelectSingleNode("/Settings/DefaultDocument");
            cbBelgeTuru.Text = (node != null ? node.InnerText : "FİŞ");

            node = xmlDocument.SelectSingleNode("/Settings/AddZeroAmountToRow");
            cbZeroUnitPrice.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/MaximumDiscount");
            tbMaxDiscper.Text = (node != null ? node.InnerText : "");

            node = xmlDocument.SelectSingleNode("/Settings/ProjectCode");
            tbProjectCode.Text = (node != null ? node.InnerText : "");

            node = xmlDocument.SelectSingleNode("/Settings/ScreenSaverValue");
            tbScreenSaver.Text = (node != null ? node.InnerText : "0");

            node = xmlDocument.SelectSingleNode("/Settings/ScaledPieceProductFlags");
            tbScaleProductFlags.Text = (node != null ? node.InnerText : "");

            node = xmlDocument.SelectSingleNode("/Settings/InvoiceType");
            cbInvoiceType.Text = (node != null ? node.InnerText : "e-Arşiv Faturası");

            node = xmlDocument.SelectSingleNode("/Settings/AutoCashOpen");
            cbCashOtoOpen.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/SuspendExplainActive");
            cbSuspendExplainActive.Text=(node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/FtpSuspendInfo");
            // FtpSuspendInfo is not null-checked, so the section and all five children must exist.
            cbActiveFromFtp.Checked = node["Active"].InnerText.Contains("TRUE");
            tblServerFormFtp.Text = node["Server"].InnerText;
            // An empty directory is shown as "Suspend" rather than blank.
            tbDrectoryFromFtp.Text = (string.IsNullOrEmpty(node["Directory"].InnerText)) ? "Suspend": node["Directory"].InnerText;
            tbUserFromFtp.Text = node["User"].InnerText;
            tbPasswordFromFtp.Text = node["Password"].InnerText;

            node = xmlDocument.SelectSingleNode("/Settings/NumberOfDigitsForScales");
            cbDigitsForScales.Text = (node != null ? node.InnerText : "3");

            node = xmlDocument.SelectSingleNode("/Settings/PennyDigits");
            cbPennyDigits.Text = (node != null ? node.InnerText : "2");

            // A missing node shows the fixed default text.
            node = xmlDocument.SelectSingleNode("/Settings/WhereToGetRates");
            cbWhereToGetRates.Text = (node != null ? node.InnerText : "Merkez Bankası");

            node = xmlDocument.SelectSingleNode("/Settings/paymentEntryRequired");
            cbPaymentEntryRequired.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/ConfirmationRequiredForDocumentLineDeletion");
            cbBelgeSatirSilmedeOnayKodZorunlu.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/ApplicationSystem");
            // Trimmed so that surrounding whitespace in the file does not stop the combo text from
            // matching an item; a missing node gives "SHOP".
            cbApplicationSystem.Text = (node != null ? node.InnerText.Trim() : "SHOP");

            node = xmlDocument.SelectSingleNode("/Settings/ProductionSystem");
            cbProductSystem.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/GiftVoucherSystem");
            cbGiftVoucher.Text = node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR";

            node = xmlDocument.SelectSingleNode("/Settings/ProductionCalculate");
            cbProductCalculate.Text = (node != null ? node.InnerText : "Son Alış Fiyatı");

            node = xmlDocument.SelectSingleNode("/Settings/ExtraSystemForPayment");
            cbExraSystemPayment.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/ExtraSystemForPaymentAction");
            cbExraSystemPaymentAction.Text = (node != null ? node.InnerText : "GEREKLİ");
            // The action combo is only ever made visible here, never hidden. It keeps its designer
            // visibility unless the extra-payment flag reads "EVET".
            if (cbExraSystemPayment.Text == "EVET") {
                cbExraSystemPaymentAction.Visible = true;
            }

            node = xmlDocument.SelectSingleNode("/Settings/TarimSistem");
            cbTarimSistem.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/RestaorantForTransfer");
            tbRestaorantForTransfer.Text = (node != null ? node.InnerText : "");

            node = xmlDocument.SelectSingleNode("/Settings/ConfirmationCode");
            tbConfirmationCode.Text = (node != null ? node.InnerText : "");

            node = xmlDocument.SelectSingleNode("/Settings/OrderPrintAfterOption");
            cbOrderPrintAfterOption.Text = (node != null ? node.InnerText : "");

            node = xmlDocument.SelectSingleNode("/Settings/RezervationSetting");
            // The default is a JSON object with zero wait, 60 duration, 15 requests and an 8:00
            // start. It is shown as raw text, not parsed here.
            tbRezervationSetting.Text = (node != null ? node.InnerText : "{\"BeklemeSure\" : 0, \"Sure\" : 60, \"talepSayisi\" : 15, \"BaslangicSaat\" : 8, \"BaslangicDakika\" : 0}");

            node = xmlDocument.SelectSingleNode("/Settings/SatinAlmaFaturaGiris");
            cbSatinAlmaFaturaGiris.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/WithPaytrans");
            cbWithPaytrans.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/BranchForSalons");
            // A missing branch shows "-1".
            tbBranchForSalons.Text = (node != null ? node.InnerText : "-1");

            node = xmlDocument.SelectSingleNode("/Settings/BankEft");
            cbBankEft.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/VatmatrahView");
            cbTotalView.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/PrintPreview");
            cbPreview.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/DefaultIconMenu");
            cbDefaultIconMenu.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/OfflineBalance");
            cbOfflineBalance.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/EntryAmountForm");
            cbEntryAmountForm.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/DesksOpenAfterLogin");
            cbDesksOpenAfterLogin.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/CardBalance");
            cbCardBalance.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkReturn");
            cbynkreturn.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkOpenSale");
            cbynkopensale.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkTicketSale");
            cbynkticketsale.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkBankEftSale");
            cbynkbankeftsale.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/SecondSecreen");
            cbSecondSecreen.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/UseIconName");
            cbUseIconName.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/FreePayment");
            cbFreePayment.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/KartCekimSorunOldugundaFarkliKartVeyaBankaSec");
            // This flag defaults to "EVET" when the node is missing, unlike its neighbours, which
            // default to "HAYIR".
            cbKartCekimSorun.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "EVET");

            node = xmlDocument.SelectSingleNode("/Settings/ExtAccessFlags");
            cbExtAccessFlags.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/AutoTare");
            cbAutoTare.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/IconMenuItemListCount");
            tbIconMenuItemListCount.Text = (node != null ? node.InnerText : "");

            node = xmlDocument.SelectSingleNode("/Settings/MukellefEtiketBilgileriSorgula");
            cbMukellefEtiketBilgileriSorgula.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/ItemTwoNameView");
            cbItemTwoNameView.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/YnkYazdirKullaniciUyarilacak");
            cbYnkYazdirKullaniciUyarilacak.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/ScaleAutoSending");
            cbScaleAutoSending.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/FicheCancelAfterClear");
            cbFicheCancelAfterClear.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/BankEFTExempt");
            tbBankEFTExempt.Text = node != null ? node.InnerText : "";

            node = xmlDocument.SelectSingleNode("/Settings/ynkfreesale");
            cbynkfreesale.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/ExemptSpecialCode");
            tbExemptSpecialCode.Text = node != null ? node.InnerText : "";

            node = xmlDocument.SelectSingleNode("/Settings/AutoCustomerDiscountApply");
            cbAutoCustomerDiscountApply.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/PavoLogWrite");
            cbPavoLogWrite.Text = (node != null ? node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR" : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/LogoLogWrite");
            cbLogoLogWrite.Text = node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR";

            node = xmlDocument.SelectSingleNode("/Settings/CampaignSystem");
            cbCampaignSystem.Text = node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR";

            node = xmlDocument.SelectSingleNode("/Settings/DynamicCost");
            cbDynamicCost.Text = node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR";

            node = xmlDocument.SelectSingleNode("/Settings/Typesofauthorizationdocumentsforsuspension");
            tbSuspendDocumentNumbers.Text = node != null ? node.InnerText : "";

            // If the section exists, every child except identityNo must exist. If it is missing,
            // the box is checked and the app name set, but the URL and credential boxes keep their
            // designer text.
            node = xmlDocument.SelectSingleNode("/Settings/MukellefSorgulama");
            if (node != null)
            {
                cbMukellefAktif.Checked = node["Active"].InnerText.Contains("TRUE");
                cbMukellefAppName.Text = node["ApplicationName"].InnerText;
                tbMukellefRestApiUrl.Text = node["RestApiUrl"].InnerText;
                tbMukellefUsername.Text= node["Username"].InnerText;
                tbMukellefPassword.Text = node["Password"].InnerText;
                tbMukellefToken.Text = node["meslekMensubuKey"].InnerText;
                tbKimlikNumarasi.Text = node["identityNo"] != null ? node["identityNo"].InnerText : "";
            }
            else
            {
                cbMukellefAktif.Checked = true;
                cbMukellefAppName.Text="Logo";
            }

            // Both children are required when the section exists. Without it, the width falls back
            // to "55mm" only if the designer left it empty, and the merchant-receipt combo is not
            // touched.
            node = xmlDocument.SelectSingleNode("/Settings/PavoReceiptInformation");
            if(node != null)
            {
                cbPavoReceiptWidth.Text = node["ReceiptWidth"].InnerText;
                cbPrintMerchantReceipt.Text = node["PrintMerchantReceipt"].InnerText.Contains("TRUE") ? "EVET" : "HAYIR";
            }
            else
            {
                cbPavoReceiptWidth.Text = string.IsNullOrEmpty(cbPavoReceiptWidth.Text) ? "55mm" : cbPavoReceiptWidth.Text;
            }

            node = xmlDocument.SelectSingleNode("/Settings/PavoEdocUse");
            // A missing node defaults to "EVET".
            cbPavoEdocUse.Text = node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "EVET";

            node = xmlDocument.SelectSingleNode("/Settings/LogoErpCloud");
            // With no section, every cloud control keeps its designer value. With one, all nine
            // children must exist.
            if(node != null)
            {
                cbCloudActive.Text = node["Active"].InnerText.Contains("TRUE") ? "EVET" : "HAYIR";
                tbCloudUsername.Text = node["Username"].InnerText;
                tbCloudBagliKurum.Text = node["AffiliatedInstitution"].InnerText;
                tbCloudIsyeri.Text = node["Workplace"].InnerText;
                tbCloudOrganizasyonelBirim.Text = node["OrganizationalUnit"].InnerText;
                tbCloudAltBirim.Text = node["SubUnit"].InnerText;
                tbCloudAmbar.Text = node["Warehouse"].InnerText;
                tbCloudBolum.Text = node["Section"].InnerText;
                tbCloudCashPointCode.Text = node["PaymentCollectionPoint"].InnerText;
            }

            node = xmlDocument.SelectSingleNode("/Settings/PavoBankMatches");
            if(node != null)
            {
                dynamic degisken;
                // The node text must be a JSON array of objects with id, logobanka and pavobanka.
                // For example, [{"id":3,"logobanka":"A","pavobanka":"B"}] fills tblogobankakodu3
                // with "A" and tbpavobankakodu3 with "B".
                degisken = JsonConvert.DeserializeObject(node.InnerText);
                foreach (var item in degisken)
                {
                    int id = (int)item.id;
                    // Find searches all nested containers. Ids with no matching first box are
                    // skipped, but once it is found, the paired box is indexed without a check.
                    if (this.Controls.Find("tblogobankakodu" + id, true).Length > 0)
                    {
                        this.Controls.Find("tblogobankakodu" + id, true)[0].Text = (string)item.logobanka;
                        this.Controls.Find("tbpavobankakodu" + id, true)[0].Text = (string)item.pavobanka;
                    }
                }
            }

            node = xmlDocument.SelectSingleNode("/Settings/Genius/VatRateDepartmentMatching");
            if (node != null)
            {
                dynamic degisken;
                // The same scheme as the bank matches: each object's id selects tbVatN and
                // tbGeniusDeptN, which receive logoVat and geniusDept.
                degisken = JsonConvert.DeserializeObject(node.InnerText);
                foreach (var item in degisken)
                {
                    int id = (int)item.id;
                    if (this.Controls.Find("tbVat" + id, true).Length > 0)
                    {
                        this.Controls.Find("tbVat" + id, true)[0].Text = (string)item.logoVat;
                        this.Controls.Find("tbGeniusDept" + id, true)[0].Text = (string)item.geniusDept;
                    }
                }
            }
            else
            {
                // With no mapping stored, the first four rows get an empty VAT box and their own
                // number as department. For example, row 2 shows "" and "2". Rows beyond 4 are
                // left as designed.
                for (int i = 1; i <= 4; i++)
                {
                    if (this.Controls.Find("tbVat" + i, true).Length > 0)
                    {
                        this.Controls.Find("tbVat" + i, true)[0].Text = "";
                        this.Controls.Find("tbGeniusDept" + i, true)[0].Text = i.ToString();
                    }
                }
            }

            node = xmlDocument.SelectSingleNode("/Settings/Genius/Path");
            // A missing path or view name gives "" or "NAME". The flags that follow use the same
            // case-sensitive "TRUE" test.
            tbGeniusItemsPath.Text = node != null ? node.InnerText : "";

            node = xmlDocument.SelectSingleNode("/Settings/ViewName");
            cbViewName.Text = node != null ? node.InnerText : "NAME";

            node = xmlDocument.SelectSingleNode("/Settings/AutoCampaignsApply");
            cbAutoCampaign.Text = node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR";

            node = xmlDocument.SelectSingleNode("/Settings/TradgrpCode");
            tbTradgrpCode.Text = node != null ? node.InnerText : "";

            node = xmlDocument.SelectSingleNode("/Settings/SalesmanCyphcode");
            tbSalesmanCyphcode.Text = node != null ? node.InnerText : "";

            node = xmlDocument.SelectSingleNode("/Settings/customerPicture");
            tbCustomerPicture.Text = node != null ? node.InnerText : "";

            node = xmlDocument.SelectSingleNode("/Settings/dealerPicture");
            tbDealerPicture.Text = node != null ? node.InnerText : "";

            node = xmlDocument.SelectSingleNode("/Settings/PavoMessage");
            tbPavoMessage.Text = node != null ? node.InnerText : "";

            node = xmlDocument.SelectSingleNode("/Settings/PavoDocnumberWrite");
            cbCachDocNumberWriteLogo.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");
            node = xmlDocument.SelectSingleNode("/Settings/UpdateThePriceOnTheServer");
            cbUpdateThePriceOnTheServer.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");
            node = xmlDocument.SelectSingleNode("/Settings/ForeignCurrencyRequirement");
            cbDovizZorunlu.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");

            node = xmlDocument.SelectSingleNode("/Settings/PayeeFinancialAccount");
            tbPayeeFinancialAccount.Text = (node != null ? node.InnerText : "");
            
            node = xmlDocument.SelectSingleNode("/Settings/VardiyaSistemiTuru");
            cbVardiyaSistemTuru.Text = (node != null ? node.InnerText : "KLASİK");

            node = xmlDocument.SelectSingleNode("/Settings/SenderLabelCode");
            tbGondericiBirimEtiketi.Text = (node != null ? node.InnerText : "");

            node = xmlDocument.SelectSingleNode("/Settings/KeyboardView");
            cbKeyboardView.Text = (node != null ? (node.InnerText.Contains("TRUE") ? "EVET" : "HAYIR") : "HAYIR");

            // Shift rows are numbered from 1 and padded to two digits, so index 1 looks for the
            // "_01" controls and 12 for "_12". The loop runs until a row has no name box, so row
            // controls must be numbered without gaps.
            int index = 1;
            while (true)
            {
                string sira = index.ToString("D2");
                var adiKontrol = gbVardiyaYeni.Controls.Find($"tbvardiyaAdi_{sira}", true);
                var tipKontrol = gbVardiyaYeni.Controls.Find($"tbvardiyaTip_{sira}", true);
                var baslangicKontrol = gbVardiyaYeni.Controls.Find($"dtpvardiyaBaslangic_{sira}", true);
                var bitisKontrol = gbVardiyaYeni.Controls.Find($"dtpvardiyaBitis_{sira}", true);
                var sureKontrol = gbVardiyaYeni.Controls.Find($"dtpvardiyaSureSaat_{sira}", true);
                var uyariKontrol = gbVardiyaYeni.Controls.Find($"dtpvardiyaUyariDakika_{sira}", true);
                var uzatmaKontrol = gbVardiyaYeni.Controls.Find($"dtpvardiyaUzatmaDakika_{sira}", true);
                var aktifKontrol = gbVardiyaYeni.Controls.Find($"cbvardiyaAktif_{sira}", true);

                if (adiKontrol.Length == 0)
                    break; // Daha fazla vardiya kontrolü yok

                // A row is first matched by a Vardiya whose Id child equals the index. Failing
                // that, it is matched by position, which XPath counts from 1. For example, index 2
                // takes Vardiya[Id='2'], or else the second Vardiya element.
                var vardiyaNode = xmlDocument.SelectSingleNode($"/Settings/VardiyaSistemi/Vardiya[Id='{index}']")
                                  ?? xmlDocument.SelectSingleNode($"/Settings/VardiyaSistemi/Vardiya[{index}]");
                // When neither lookup finds a node, every control in that row keeps its designer
                // value.
                if (vardiyaNode != null)
                {
                    if (adiKontrol.Length > 0)
                    {
                        adiKontrol[0].Text = vardiyaNode["Adi"] != null ? vardiyaNode["Adi"].InnerText.Trim() : "";
                    }
                    if (tipKontrol.Length > 0)
                    {
                        // Missing type text shows "Sabit".
                        tipKontrol[0].Text = vardiyaNode["Tip"] != null ? vardiyaNode["Tip"].InnerText.Trim() : "Sabit";
                    }
                    if (baslangicKontrol.Length > 0 && baslangicKontrol[0] is DateTimePicker dtpBasla)
                    {
                        // Only the time part is stored, as today's date plus the parsed span.
                        // "08:30" becomes today at 08:30. Text that fails TryParse leaves the
                        // picker at its current value.
                        if (TimeSpan.TryParse(vardiyaNode["Baslangic"] != null ? vardiyaNode["Baslangic"].InnerText.Trim() : "00:00:00", out TimeSpan ts))
                            dtpBasla.Value = DateTime.Today.Add(ts);
                    }
                    if (bitisKontrol.Length > 0 && bitisKontrol[0] is DateTimePicker dtpBit)
                    {
                        if (TimeSpan.TryParse(vardiyaNode["Bitis"] != null ? vardiyaNode["Bitis"].InnerText.Trim() : "00:00:00", out TimeSpan ts))
                            dtpBit.Value = DateTime.Today.Add(ts);
                    }
                    // This control is set through Text like the other numeric fields, with "0"
                    // when the element is missing, so its concrete type does not matter here.
                    if(sureKontrol.Length > 0)
                    {
                        string s = vardiyaNode["SureSaat"] != null ? vardiyaNode["SureSaat"].InnerText.Trim() : "0";
                        sureKontrol[0].Text = s;
                    }
                    if (uyariKontrol.Length > 0)
                    {
                        string u = vardiyaNode["UyariDakika"] != null ? vardiyaNode["UyariDakika"].InnerText.Trim() : "0";
                        uyariKontrol[0].Text = u;
                    }
                    if (uzatmaKontrol.Length > 0)
                    {
                        string u = vardiyaNode["UzatmaDakika"] != null ? vardiyaNode["UzatmaDakika"].InnerText.Trim() : "0";
                        uzatmaKontrol[0].Text = u;
                    }
                    if (aktifKontrol.Length > 0 && aktifKontrol[0] is CheckBox cbAktif)
                    {
                        string degerBool = vardiyaNode["Aktif"] != null ? vardiyaNode["Aktif"].InnerText.Trim() : "FALSE";
                        // Only "TRUE" in any letter case checks the box. A missing element is
                        // treated as "FALSE", and values such as "1" or "yes" leave it unchecked.
                        cbAktif.Checked = (degerBool.ToUpper() == "TRUE");
                    }
                }
                index++;
            }

            // The argument is stored in the form's own lowercase field, which is separate from
            // Form.Visible. The constructor keeps it for later use.
            this.visible = visible;
            // With visible false, the scale type and port combos and two labels are hidden, while
            // their loaded values stay in place.
            if (!this.visible)
            {
                this.cbScaleComPort.Visible = false;
                this.cbScaleType.Visible = false;

                this.label1.Visible = false;
                this.label2.Visible = false;
            }
            // Called last, after every control including the shift rows holds its loaded value.
            iconmenu(true);
        }
    }
}
