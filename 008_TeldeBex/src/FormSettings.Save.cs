/*
 * Copies the values shown on the settings form into an already loaded XmlDocument, writes that
 * document back to disk, and then stores a further group of values through the Registy instance. A
 * single XmlNode variable moves from section to section. For each setting the code either writes
 * into an element that must already exist, or first creates the missing element under /Settings or
 * a nested section and then sets its text. Yes/no combo boxes become "TRUE"/"FALSE" strings, some
 * numeric boxes fall back to defaults, and bank, VAT and shift rows are read from controls looked
 * up by name. The file is written only if every step before the Save call runs without throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Management;
using TeldeBex.Models;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace TeldeBex
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Performs the whole save in one pass on the button click, with no early exit and no
        /// validation dialog. Any exception stops the method: a missing required element, a failed
        /// control lookup or a number conversion. Edits already made stay in xmlDocument in memory,
        /// but the file is not written, the registry values are not stored and the two calls at the
        /// end do not run.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // mini() is called before the first node is selected, and nothing below uses a value
            // from it.
            mini();
            // x starts at the /Settings root and is reassigned throughout the method to whichever
            // section is being written. Every indexer call such as x["Name"] works on the node x
            // holds at that moment. If the loaded document has no /Settings root, x is null and
            // the first indexer call throws.
            XmlNode x = xmlDocument.SelectSingleNode("/Settings");
            // create writes into the node x refers to when it is called, not when it is declared,
            // because the local function captures the variable. The indexer x[name] returns null
            // when no child element has that name, so assigning InnerText throws a
            // NullReferenceException and the catch appends a new element instead. It is only
            // called after x has moved to /Settings/Display, so all of its elements land in that
            // section.
            void create(string name, string value)
            {
                try
                {
                    x[name].InnerText = value.Trim(); ;
                }
                catch
                {
                    // The catch runs for any exception from the try. The new element is appended
                    // as the last child of x, after any siblings already there.
                    XmlElement o = xmlDocument.CreateElement(name);
                    o.InnerText = value;
                    x.AppendChild(o);
                }
            }

            // These nine elements are written through the indexer with no fallback, so each must
            // already exist in the loaded file. A missing one throws here, before anything is
            // saved. The plain text fields are stored trimmed.
            x["BarTransferIp"].InnerText = tvServerIp.Text.Trim();
            // WeightedProductFlags and AmountedProductFlags are stored as free text after
            // trimming. Their format is not checked here.
            x["WeightedProductFlags"].InnerText = tbWeightedProductFlags.Text.Trim();
            x["AmountedProductFlags"].InnerText = tbAmountedProductFlags.Text.Trim();
            // The first of two yes/no rules used in this method. The combo text is upper-cased
            // with the current culture and tested for "HAYIR". Text containing it becomes "FALSE".
            // Any other text, including an empty selection, becomes "TRUE". For example, "" gives
            // "TRUE" and "Hayır" gives "FALSE".
            x["BranchApplication"].InnerText = cbBranchApplication.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            x["CustomerCode"].InnerText = tbDefaultCustomerCode.Text.Trim();
            x["Discounts"].InnerText = tbDiscounts.Text.Trim();
            x["Priority"].InnerText = tbPriority.Text.Trim();
            // ReceiptPrint and WindowsToolBar use the same "HAYIR" rule, so clearing either combo
            // turns the flag on rather than off.
            x["ReceiptPrint"].InnerText = cbReceiptPrint.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            x["WindowsToolBar"].InnerText = cbWindowsToolBar.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";

            // Each try/catch below creates the node on first save when it is missing.
            try
            {
                // workType is "SERVER" only when the combo text contains "Çevrimiçi" with exactly
                // that spelling and casing, since string.Contains is ordinal. Any other text,
                // empty included, stores "LOCAL".
                x["workType"].InnerText = cbWorkType.Text.Contains("Çevrimiçi") ? "SERVER" : "LOCAL";
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("workType");
                o.InnerText = cbWorkType.Text.Contains("Çevrimiçi") ? "SERVER" : "LOCAL";
                x.AppendChild(o);
            }

            try
            {
                // When the element exists, a count that isNumeric rejects, such as an empty box,
                // is stored as "0". For example, "2" stays "2" and "x" becomes "0".
                x["ReceipPrintCount"].InnerText = tbReceipPrintCount.Text.isNumeric() ? tbReceipPrintCount.Text : "0";
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("ReceipPrintCount");
                o.InnerText = tbReceipPrintCount.Text;
                x.AppendChild(o);
            }

            try
            {
                // ReceiptPrintSelect follows the "HAYIR" rule: only text containing that word
                // turns the flag off.
                x["ReceiptPrintSelect"].InnerText = cbReceiptPrintSelect.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("ReceiptPrintSelect");
                o.InnerText = cbReceiptPrintSelect.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
                x.AppendChild(o);
            }

            try
            {
                // SecurityCode is stored trimmed when the element exists and is not checked for
                // format.
                x["SecurityCode"].InnerText = tbSecurityCode.Text.Trim();
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("SecurityCode");
                o.InnerText = tbSecurityCode.Text;
                x.AppendChild(o);
            }

            try
            {
                // DocType and Vardiya store the combo text exactly as shown, without trimming or
                // validation, so an empty selection writes an empty element.
                x["DocType"].InnerText = cbDocType.Text;
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("DocType");
                o.InnerText = cbDocType.Text;
                x.AppendChild(o);
            }

            try
            {
                x["Vardiya"].InnerText = cbVardiya.Text;
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("Vardiya");
                o.InnerText = cbVardiya.Text;
                x.AppendChild(o);
            }
            try
            {
                // printADocument, fed by cbDocPrint, uses the "HAYIR" rule. The element name and
                // the control name differ, so search for both when tracing this setting.
                x["printADocument"].InnerText = cbDocPrint.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("printADocument");
                o.InnerText = cbDocPrint.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
                x.AppendChild(o);
            }
            try
            {
                // ReceipSelect, like ReceiptPrintSelect above, uses the "HAYIR" rule. The two
                // element names differ by one letter, so the loader must ask for the exact
                // spelling.
                x["ReceipSelect"].InnerText = cbReceipSelect.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("ReceipSelect");
                o.InnerText = cbReceipSelect.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
                x.AppendChild(o);
            }



            try
            {
                // DotMatrix uses the "HAYIR" rule, so an empty combo stores "TRUE".
                x["DotMatrix"].InnerText = cbDotMatrix.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("DotMatrix");
                o.InnerText = cbDotMatrix.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
                x.AppendChild(o);
            }

            try
            {
                // BankAccCyphCode is read from tvBankAccCyphCode and stored trimmed when the
                // element exists.
                x["BankAccCyphCode"].InnerText = tvBankAccCyphCode.Text.Trim();
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("BankAccCyphCode");
                o.InnerText = tvBankAccCyphCode.Text;
                x.AppendChild(o);
            }

            // WhoNumber is cleared, not left untouched, when the box is empty or isNumeric rejects
            // it. "12" stores "12", while "" or "ab" stores an empty string. CharacterCount
            // further down keeps its old value in the same situation.
            string whonumbertxt = "";
            if (tbWhoNumber.TextLength > 0)
                if (tbWhoNumber.Text.isNumeric())
                    whonumbertxt = tbWhoNumber.Text.Trim();
            try
            {
                // The element always receives whonumbertxt, which is either the trimmed numeric
                // text or an empty string.
                x["WhoNumber"].InnerText = whonumbertxt;
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("WhoNumber");
                o.InnerText = whonumbertxt;
                x.AppendChild(o);
            }

            try
            {
                // InstantCheck is fed by cbgetchange, and SoundPlayer below by cbSoundPlay. Both
                // use the "HAYIR" rule.
                x["InstantCheck"].InnerText = cbgetchange.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("InstantCheck");
                o.InnerText = cbgetchange.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
                x.AppendChild(o);
            }

            try
            {
                x["SoundPlayer"].InnerText = cbSoundPlay.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("SoundPlayer");
                o.InnerText = cbSoundPlay.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
                x.AppendChild(o);
            }

            // From here x points at the Scales section. The section and its Name, Port and Active
            // children must already exist. ReadType and BaudRate are the only Scales children that
            // are created when missing.
            x = xmlDocument.SelectSingleNode("/Settings/Scales");
            x["Name"].InnerText = cbScaleType.Text.Trim();
            x["Port"].InnerText = cbScaleComPort.Text.Trim();
            // Active under Scales uses the "HAYIR" rule, so an empty selection enables the scale
            // flag.
            x["Active"].InnerText = cbScaleActive.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";

            try
            {
                // Because x is now the Scales node, a missing ReadType is appended inside Scales,
                // not under /Settings.
                x["ReadType"].InnerText = cbScaleReadType.Text;
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("ReadType");
                o.InnerText = cbScaleReadType.Text;
                x.AppendChild(o);
            }
            try
            {
                // BaudRate comes from cbBaundRate and is stored untrimmed and unvalidated.
                // Whatever text the combo holds reaches the file.
                x["BaudRate"].InnerText = cbBaundRate.Text;
            }
            catch
            {
                XmlElement o = xmlDocument.CreateElement("BaudRate");
                o.InnerText = cbBaundRate.Text;
                x.AppendChild(o);
            }
            // Receipt, Colors and Colors/FormMain are written with plain indexers only. Each
            // section and every named child must be present, or the save stops at the first
            // missing one.
            x = xmlDocument.SelectSingleNode("/Settings/Receipt");
            // The five receipt lines are stored trimmed, so leading spaces typed to indent a
            // header line are removed.
            x["Header"].InnerText = tbHead.Text.Trim();
            x["MessageLine1"].InnerText = tbHeadLine1.Text.Trim();
            x["MessageLine2"].InnerText = tbHeadLine2.Text.Trim();
            x["MessageLine3"].InnerText = tbHeadLine3.Text.Trim();
            x["FooterMessage"].InnerText = tbFooterMessage.Text.Trim();

            x = xmlDocument.SelectSingleNode("/Settings/Colors");
            // AllFormsBackColor is the only value written directly under Colors. The remaining
            // colour values go to its FormMain child below.
            x["AllFormsBackColor"].InnerText = tbBackColor.Text.Trim();

            x = xmlDocument.SelectSingleNode("/Settings/Colors/FormMain");
            x["BottomPanelColor"].InnerText = tbAltPanel.Text.Trim();
            x["RightPanelColor"].InnerText = tbSagPanel.Text.Trim();
            // The number colours come from the Tag of two radio buttons, not from their text.
            // Convert.ToString returns an empty string for a null Tag, so an unset Tag stores "".
            x["NumbersBackColor"].InnerText = Convert.ToString(rdBackColor.Tag).Trim();
            x["NumbersFrontColor"].InnerText = Convert.ToString(rdFrontColor.Tag).Trim();
            x["NumbersStyle"].InnerText = cbStyle.Text.Trim();

            // Missing-section pattern used for most settings from here on. SelectSingleNode
            // returns null when the path is absent, so the element is appended to /Settings and
            // then selected again so that x points at it. Display is a container, and its children
            // are written with create, which sees this new x.
            x = xmlDocument.SelectSingleNode("/Settings/Display");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("Display");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/Display");
            }
            // Port, Marka and Type are stored upper-cased, so a lower-case entry such as "com3" is
            // saved as "COM3".
            create("Port", cbDisplayPortName.Text.ToUpper());
            create("Marka", cbDisplayMarka.Text.ToUpper());
            create("Type", cbDisplayTipi.Text.ToUpper());
            // CharacterCount is only touched when the box holds numeric text. An empty or
            // non-numeric entry keeps any earlier value, and on a file without the element none is
            // created.
            if (tbDisplayKarakter.TextLength > 0)
                if (tbDisplayKarakter.Text.isNumeric())
                    create("CharacterCount", tbDisplayKarakter.Text.ToUpper());
            // The Display Active flag uses the "HAYIR" rule through create, so it lands in Display
            // and defaults to "TRUE" when the combo is empty.
            create("Active", cbDisplayAktif.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE");

            // PaymentCode is a leaf element. Assigning InnerText replaces any content it had with
            // a single text node, and the same holds for each leaf written this way below.
            x = xmlDocument.SelectSingleNode("/Settings/PaymentCode");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PaymentCode");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PaymentCode");
            }
            // PaymentCode and CashRegisterCode below are stored trimmed. Many later leaf values
            // are stored exactly as typed.
            x.InnerText = tbPayCode.Text.Trim();

            x = xmlDocument.SelectSingleNode("/Settings/CashRegisterCode");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("CashRegisterCode");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/CashRegisterCode");
            }
            x.InnerText = tbKasaKodu.Text.Trim();

            x = xmlDocument.SelectSingleNode("/Settings/PriceTwoFilter");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PriceTwoFilter");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PriceTwoFilter");
            }
            // PriceTwoFilter is stored trimmed and is not checked for format.
            x.InnerText = tbPriceTwoFilter.Text.Trim();

            x = xmlDocument.SelectSingleNode("/Settings/WeighBridge");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("WeighBridge");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/WeighBridge");
            }
            // WeighBridge is "TRUE" only if the text contains "AKTİF" with the dotted capital İ.
            // The comparison is ordinal and case-sensitive, so "AKTIF" with a plain I, or "aktif",
            // gives "FALSE".
            x.InnerText = cbKantar.Text.Contains("AKTİF") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/DefaultDocument");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("DefaultDocument");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/DefaultDocument");
            }
            // DefaultDocument takes cbBelgeTuru's text unchanged, while DocType above takes
            // cbDocType's. The two elements are fed by different combos.
            x.InnerText = cbBelgeTuru.Text;

            x = xmlDocument.SelectSingleNode("/Settings/AddZeroAmountToRow");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("AddZeroAmountToRow");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/AddZeroAmountToRow");
            }
            // The second yes/no rule, used from here on. A flag is "TRUE" only when the text
            // contains "EVET" in upper case, tested without ToUpper. Unlike the "HAYIR" rule, an
            // empty selection gives "FALSE", and lower-case "evet" is not matched.
            x.InnerText = cbZeroUnitPrice.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/MaximumDiscount");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("MaximumDiscount");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/MaximumDiscount");
            }
            // MaximumDiscount is stored as typed, untrimmed and unchecked, so non-numeric text
            // reaches the file unchanged.
            x.InnerText = tbMaxDiscper.Text;

            x = xmlDocument.SelectSingleNode("/Settings/ProjectCode");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ProjectCode");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ProjectCode");
            }
            // ProjectCode, ScreenSaverValue and ScaledPieceProductFlags below are stored untrimmed
            // and unvalidated.
            x.InnerText = tbProjectCode.Text;

            x = xmlDocument.SelectSingleNode("/Settings/ScreenSaverValue");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ScreenSaverValue");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ScreenSaverValue");
            }
            x.InnerText = tbScreenSaver.Text;

            x = xmlDocument.SelectSingleNode("/Settings/ScaledPieceProductFlags");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ScaledPieceProductFlags");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ScaledPieceProductFlags");
            }
            // ScaledPieceProductFlags is fed by tbScaleProductFlags. The element name and the
            // control name differ.
            x.InnerText = tbScaleProductFlags.Text;


            x = xmlDocument.SelectSingleNode("/Settings/InvoiceType");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("InvoiceType");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/InvoiceType");
            }
            // InvoiceType stores the combo text as shown, so an empty selection writes an empty
            // element.
            x.InnerText = cbInvoiceType.Text;


            x = xmlDocument.SelectSingleNode("/Settings/AutoCashOpen");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("AutoCashOpen");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/AutoCashOpen");
            }
            // AutoCashOpen uses the "EVET" rule: it is "TRUE" only when cbCashOtoOpen shows text
            // containing "EVET".
            x.InnerText = cbCashOtoOpen.Text.Contains("EVET") ? "TRUE" : "FALSE";

            // The NewGenerationCashRegister section and its Name, Active, YnkVersion and YnkFile
            // children must already exist. Active here follows the "HAYIR" rule, so an empty
            // selection stores "TRUE".
            x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister");
            x["Name"].InnerText = cbCashRegisterName.Text;
            x["Active"].InnerText = cbYnkActive.Text.ToUpper().Contains("HAYIR") ? "FALSE" : "TRUE";
            x["YnkVersion"].InnerText = cbYnkVersion.Text;
            // YnkFile stores the path text as typed. Nothing here checks that the file exists.
            x["YnkFile"].InnerText = tbYnkPath.Text;
            // YnkLimit sits directly under /Settings, not under the cash-register section, which
            // is why x moves back to the root. The element must already exist. When the box is
            // empty or non-numeric, the old value is kept.
            if (!String.IsNullOrEmpty(tbynklimit.Text) && tbynklimit.Text.isNumeric())
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                x["YnkLimit"].InnerText = tbynklimit.Text.Trim();
            }
            // timeOutValue is looked up relative to the cash-register section and appended as its
            // last child if absent. As with YnkLimit, a blank or non-numeric entry leaves the
            // stored value unchanged.
            if (!string.IsNullOrEmpty(tbTimeOutValue.Text) && tbTimeOutValue.Text.isNumeric())
            {
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister");
                if (x != null)
                {
                    XmlNode nd = x.SelectSingleNode("timeOutValue");

                    if (nd == null) // Eğer timeOutValue yoksa
                    {
                        nd = xmlDocument.CreateElement("timeOutValue");
                        x.AppendChild(nd);
                    }

                    nd.InnerText = tbTimeOutValue.Text.Trim();
                }
            }


            x = xmlDocument.SelectSingleNode("/Settings/SuspendExplainActive");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("SuspendExplainActive");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/SuspendExplainActive");
            }
            // SuspendExplainActive uses the "EVET" rule.
            x.InnerText = cbSuspendExplainActive.Text.Contains("EVET") ? "TRUE" : "FALSE";


            // FtpSuspendInfo and its five children must exist. Active comes from a CheckBox's
            // Checked state, not from combo text. The other four values are stored trimmed.
            x = xmlDocument.SelectSingleNode("/Settings/FtpSuspendInfo");
            x["Active"].InnerText = cbActiveFromFtp.Checked ? "TRUE" : "FALSE";
            x["Server"].InnerText = tblServerFormFtp.Text.Trim();
            x["Directory"].InnerText = tbDrectoryFromFtp.Text.Trim();
            x["User"].InnerText = tbUserFromFtp.Text.Trim();
            x["Password"].InnerText = tbPasswordFromFtp.Text.Trim();

            x = xmlDocument.SelectSingleNode("/Settings/NumberOfDigitsForScales");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("NumberOfDigitsForScales");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/NumberOfDigitsForScales");
            }
            // An empty box, or text that isNumeric rejects, stores the default "3". So "abc" gives
            // "3" and "4" stays "4". The value is neither trimmed nor range-checked.
            x.InnerText = string.IsNullOrEmpty(cbDigitsForScales.Text) || !cbDigitsForScales.Text.isNumeric() ? "3" : cbDigitsForScales.Text;

            x = xmlDocument.SelectSingleNode("/Settings/PennyDigits");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PennyDigits");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PennyDigits");
            }
            // Same rule for PennyDigits, with a default of "2". "" gives "2", and "3" gives "3".
            x.InnerText = string.IsNullOrEmpty(cbPennyDigits.Text) || !cbPennyDigits.Text.isNumeric() ? "2" : cbPennyDigits.Text;
            x = xmlDocument.SelectSingleNode("/Settings/WhereToGetRates");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("WhereToGetRates");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/WhereToGetRates");
            }
            // WhereToGetRates stores the combo text unchanged. Its allowed values are whatever the
            // combo offers.
            x.InnerText = cbWhereToGetRates.Text;

            x = xmlDocument.SelectSingleNode("/Settings/paymentEntryRequired");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("paymentEntryRequired");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/paymentEntryRequired");
            }
            // paymentEntryRequired starts with a lower-case letter, unlike most sibling elements.
            // XML names are case-sensitive, so the loader must use the same spelling.
            x.InnerText = cbPaymentEntryRequired.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/ConfirmationRequiredForDocumentLineDeletion");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ConfirmationRequiredForDocumentLineDeletion");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ConfirmationRequiredForDocumentLineDeletion");
            }
            // ConfirmationRequiredForDocumentLineDeletion uses the "EVET" rule and is fed by
            // cbBelgeSatirSilmedeOnayKodZorunlu.
            x.InnerText = cbBelgeSatirSilmedeOnayKodZorunlu.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/ApplicationSystem");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ApplicationSystem");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ApplicationSystem");
            }
            // ApplicationSystem and ProductionCalculate store combo text, while ProductionSystem
            // between them is a TRUE/FALSE flag.
            x.InnerText = cbApplicationSystem.Text;

            x = xmlDocument.SelectSingleNode("/Settings/ProductionSystem");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ProductionSystem");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ProductionSystem");
            }
            // ProductionSystem is fed by cbProductSystem, a name that differs from the element's.
            x.InnerText = cbProductSystem.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/GiftVoucherSystem");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("GiftVoucherSystem");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/GiftVoucherSystem");
            }
            x.InnerText = cbGiftVoucher.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/ProductionCalculate");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ProductionCalculate");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ProductionCalculate");
            }
            x.InnerText = cbProductCalculate.Text;


            x = xmlDocument.SelectSingleNode("/Settings/ExtraSystemForPayment");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ExtraSystemForPayment");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ExtraSystemForPayment");
            }
            // ExtraSystemForPayment is a flag, and ExtraSystemForPaymentAction below stores the
            // combo text of the chosen action. Both are written on every save, whether or not the
            // flag is on.
            x.InnerText = cbExraSystemPayment.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/ExtraSystemForPaymentAction");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ExtraSystemForPaymentAction");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ExtraSystemForPaymentAction");
            }
            x.InnerText = cbExraSystemPaymentAction.Text;


            x = xmlDocument.SelectSingleNode("/Settings/TarimSistem");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("TarimSistem");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/TarimSistem");
            }
            // TarimSistem uses the "EVET" rule.
            x.InnerText = cbTarimSistem.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/RestaorantForTransfer");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("RestaorantForTransfer");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/RestaorantForTransfer");
            }
            // RestaorantForTransfer, ConfirmationCode and RezervationSetting store box text as
            // typed, untrimmed.
            x.InnerText = tbRestaorantForTransfer.Text;

            x = xmlDocument.SelectSingleNode("/Settings/ConfirmationCode");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ConfirmationCode");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ConfirmationCode");
            }
            x.InnerText = tbConfirmationCode.Text;

            x = xmlDocument.SelectSingleNode("/Settings/OrderPrintAfterOption");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("OrderPrintAfterOption");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/OrderPrintAfterOption");
            }
            // OrderPrintAfterOption stores the combo text unchanged.
            x.InnerText = cbOrderPrintAfterOption.Text;


            x = xmlDocument.SelectSingleNode("/Settings/RezervationSetting");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("RezervationSetting");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/RezervationSetting");
            }
            x.InnerText = tbRezervationSetting.Text;

            x = xmlDocument.SelectSingleNode("/Settings/SatinAlmaFaturaGiris");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("SatinAlmaFaturaGiris");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/SatinAlmaFaturaGiris");
            }
            // SatinAlmaFaturaGiris and WithPaytrans below use the "EVET" rule.
            x.InnerText = cbSatinAlmaFaturaGiris.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/WithPaytrans");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("WithPaytrans");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/WithPaytrans");
            }
            x.InnerText = cbWithPaytrans.Text.Contains("EVET") ? "TRUE" : "FALSE";


            // When the MukellefSorgulama section is missing, it is created with seven empty
            // children so that the indexer assignments below find every one of them.
            x = xmlDocument.SelectSingleNode("/Settings/MukellefSorgulama");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("MukellefSorgulama");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/MukellefSorgulama");
                o = xmlDocument.CreateElement("Active");
                x.AppendChild(o);
                o = xmlDocument.CreateElement("ApplicationName");
                x.AppendChild(o);
                o = xmlDocument.CreateElement("RestApiUrl");
                x.AppendChild(o);
                o = xmlDocument.CreateElement("Username");
                x.AppendChild(o);
                o = xmlDocument.CreateElement("Password");
                x.AppendChild(o);
                o = xmlDocument.CreateElement("meslekMensubuKey");
                x.AppendChild(o);
                o = xmlDocument.CreateElement("identityNo");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/MukellefSorgulama");
            }

            // A section that already existed is only back-filled with identityNo, and its other
            // six children must already be there. After both blocks, x points at the
            // MukellefSorgulama section on every path.
            if (xmlDocument.SelectSingleNode("/Settings/MukellefSorgulama/identityNo") == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings/MukellefSorgulama");
                XmlElement o = xmlDocument.CreateElement("identityNo");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/MukellefSorgulama");
            }


            // Active is taken from a CheckBox. The remaining six values are stored exactly as
            // typed, untrimmed, and meslekMensubuKey is fed by tbMukellefToken.
            x["Active"].InnerText = cbMukellefAktif.Checked ? "TRUE" : "FALSE";
            x["ApplicationName"].InnerText = cbMukellefAppName.Text;
            x["RestApiUrl"].InnerText = tbMukellefRestApiUrl.Text;
            x["Username"].InnerText = tbMukellefUsername.Text;
            x["Password"].InnerText = tbMukellefPassword.Text;
            x["meslekMensubuKey"].InnerText = tbMukellefToken.Text;
            x["identityNo"].InnerText = tbKimlikNumarasi.Text;



            x = xmlDocument.SelectSingleNode("/Settings/BranchForSalons");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("BranchForSalons");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/BranchForSalons");
            }
            // An empty box stores "-1". A box holding only spaces is not empty, so it is stored as
            // it is.
            x.InnerText = string.IsNullOrEmpty(tbBranchForSalons.Text) ? "-1" : tbBranchForSalons.Text;


            x = xmlDocument.SelectSingleNode("/Settings/BankEft");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("BankEft");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/BankEft");
            }
            // BankEft uses the "EVET" rule. It is separate from the YnkBankEftSale flag under the
            // cash-register section.
            x.InnerText = cbBankEft.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/VatmatrahView");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("VatmatrahView");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/VatmatrahView");
            }
            // VatmatrahView is fed by cbTotalView. The element name and the control name differ.
            x.InnerText = cbTotalView.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/PrintPreview");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PrintPreview");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PrintPreview");
            }
            // PrintPreview, DefaultIconMenu, OfflineBalance, EntryAmountForm, DesksOpenAfterLogin
            // and CardBalance all use the "EVET" rule, so an empty combo stores "FALSE".
            x.InnerText = cbPreview.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/DefaultIconMenu");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("DefaultIconMenu");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/DefaultIconMenu");
            }
            x.InnerText = cbDefaultIconMenu.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/OfflineBalance");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("OfflineBalance");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/OfflineBalance");
            }
            x.InnerText = cbOfflineBalance.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/EntryAmountForm");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("EntryAmountForm");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/EntryAmountForm");
            }
            x.InnerText = cbEntryAmountForm.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/DesksOpenAfterLogin");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("DesksOpenAfterLogin");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/DesksOpenAfterLogin");
            }
            x.InnerText = cbDesksOpenAfterLogin.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/CardBalance");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("CardBalance");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/CardBalance");
            }
            x.InnerText = cbCardBalance.Text.Contains("EVET") ? "TRUE" : "FALSE";



            // These four flags are nested under NewGenerationCashRegister, and missing ones are
            // appended to that section. The section must exist, which the writes above already
            // require.
            x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkReturn");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister");
                XmlElement o = xmlDocument.CreateElement("YnkReturn");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkReturn");
            }
            // YnkReturn is "TRUE" only when cbynkreturn contains "EVET". The same rule applies to
            // the next three cash-register flags.
            x.InnerText = cbynkreturn.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkOpenSale");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister");
                XmlElement o = xmlDocument.CreateElement("YnkOpenSale");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkOpenSale");
            }
            x.InnerText = cbynkopensale.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkTicketSale");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister");
                XmlElement o = xmlDocument.CreateElement("YnkTicketSale");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkTicketSale");
            }
            x.InnerText = cbynkticketsale.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkBankEftSale");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister");
                XmlElement o = xmlDocument.CreateElement("YnkBankEftSale");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/NewGenerationCashRegister/YnkBankEftSale");
            }
            x.InnerText = cbynkbankeftsale.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/SecondSecreen");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("SecondSecreen");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/SecondSecreen");
            }
            // SecondSecreen keeps that spelling in both the element and the control name, so the
            // loader must match it exactly.
            x.InnerText = cbSecondSecreen.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/UseIconName");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("UseIconName");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/UseIconName");
            }
            x.InnerText = cbUseIconName.Text.Contains("EVET") ? "TRUE" : "FALSE";




            x = xmlDocument.SelectSingleNode("/Settings/FreePayment");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("FreePayment");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/FreePayment");
            }
            // FreePayment and KartCekimSorunOldugundaFarkliKartVeyaBankaSec use the "EVET" rule.
            x.InnerText = cbFreePayment.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/KartCekimSorunOldugundaFarkliKartVeyaBankaSec");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("KartCekimSorunOldugundaFarkliKartVeyaBankaSec");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/KartCekimSorunOldugundaFarkliKartVeyaBankaSec");
            }
            x.InnerText = cbKartCekimSorun.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/ExtAccessFlags");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ExtAccessFlags");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ExtAccessFlags");
            }
            // ExtAccessFlags is written as a single TRUE/FALSE value, although its name is plural.
            x.InnerText = cbExtAccessFlags.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/AutoTare");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("AutoTare");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/AutoTare");
            }
            // AutoTare uses the "EVET" rule.
            x.InnerText = cbAutoTare.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/IconMenuItemListCount");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("IconMenuItemListCount");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/IconMenuItemListCount");
            }
            // IconMenuItemListCount is blanked when the box is empty or non-numeric. "12" stores
            // "12", and "x" stores "".
            x.InnerText = !String.IsNullOrEmpty(tbIconMenuItemListCount.Text) && tbIconMenuItemListCount.Text.isNumeric() ? tbIconMenuItemListCount.Text : "";


            x = xmlDocument.SelectSingleNode("/Settings/MukellefEtiketBilgileriSorgula");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("MukellefEtiketBilgileriSorgula");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/MukellefEtiketBilgileriSorgula");
            }
            // MukellefEtiketBilgileriSorgula is a top-level flag, separate from the
            // MukellefSorgulama section above.
            x.InnerText = cbMukellefEtiketBilgileriSorgula.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/ItemTwoNameView");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ItemTwoNameView");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ItemTwoNameView");
            }
            x.InnerText = cbItemTwoNameView.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/YnkYazdirKullaniciUyarilacak");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("YnkYazdirKullaniciUyarilacak");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/YnkYazdirKullaniciUyarilacak");
            }
            // YnkYazdirKullaniciUyarilacak sits under /Settings, not under
            // NewGenerationCashRegister, despite its prefix.
            x.InnerText = cbYnkYazdirKullaniciUyarilacak.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/ScaleAutoSending");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ScaleAutoSending");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ScaleAutoSending");
            }
            // ScaleAutoSending is a top-level element, not part of the Scales section.
            x.InnerText = cbScaleAutoSending.Text.Contains("EVET") ? "TRUE" : "FALSE";





            x = xmlDocument.SelectSingleNode("/Settings/FicheCancelAfterClear");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("FicheCancelAfterClear");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/FicheCancelAfterClear");
            }
            x.InnerText = cbFicheCancelAfterClear.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/BankEFTExempt");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("BankEFTExempt");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/BankEFTExempt");
            }
            // BankEFTExempt is stored trimmed and unvalidated.
            x.InnerText = tbBankEFTExempt.Text.Trim();


            x = xmlDocument.SelectSingleNode("/Settings/ynkfreesale");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ynkfreesale");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ynkfreesale");
            }
            // ynkfreesale is a top-level element in lower case, unlike the Ynk flags nested under
            // NewGenerationCashRegister.
            x.InnerText = cbynkfreesale.Text.Contains("EVET") ? "TRUE" : "FALSE";




            x = xmlDocument.SelectSingleNode("/Settings/ExemptSpecialCode");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ExemptSpecialCode");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ExemptSpecialCode");
            }
            // ExemptSpecialCode and SalesmanCyphcode below are stored as typed, untrimmed.
            x.InnerText = tbExemptSpecialCode.Text;



            x = xmlDocument.SelectSingleNode("/Settings/SalesmanCyphcode");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("SalesmanCyphcode");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/SalesmanCyphcode");
            }
            x.InnerText = tbSalesmanCyphcode.Text;


            x = xmlDocument.SelectSingleNode("/Settings/UpdateThePriceOnTheServer");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("UpdateThePriceOnTheServer");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/UpdateThePriceOnTheServer");
            }
            // UpdateThePriceOnTheServer uses the "EVET" rule.
            x.InnerText = cbUpdateThePriceOnTheServer.Text.Contains("EVET") ? "TRUE" : "FALSE";





            x = xmlDocument.SelectSingleNode("/Settings/CarrierCode");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("CarrierCode");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/CarrierCode");
            }
            // An empty CarrierCode box stores "1". Any other text, including spaces, is stored
            // unchanged.
            x.InnerText = string.IsNullOrEmpty(tbCarrierCode.Text) ? "1" : tbCarrierCode.Text;


            // A missing section is created with all six children empty, so that the assignments
            // below can use the indexer.
            x = xmlDocument.SelectSingleNode("/Settings/PavoReceiptInformation");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PavoReceiptInformation");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PavoReceiptInformation");
                o = xmlDocument.CreateElement("ReceiptImageEnabled"); x.AppendChild(o);
                o = xmlDocument.CreateElement("ReceiptWidth"); x.AppendChild(o);
                o = xmlDocument.CreateElement("PrintCustomerReceipt"); x.AppendChild(o);
                o = xmlDocument.CreateElement("PrintCustomerReceiptCopy"); x.AppendChild(o);
                o = xmlDocument.CreateElement("PrintMerchantReceipt"); x.AppendChild(o);
                o = xmlDocument.CreateElement("EnableExchangeRateField"); x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PavoReceiptInformation");
            }

            // Four of the six values are constants that ignore the form. Only ReceiptWidth and
            // PrintMerchantReceipt come from controls, so values for the other four edited in the
            // file are overwritten on every save. An existing section that lacks any of the six
            // children makes the matching line throw.
            x["ReceiptImageEnabled"].InnerText = "TRUE";
            x["ReceiptWidth"].InnerText = cbPavoReceiptWidth.Text;
            x["PrintCustomerReceipt"].InnerText = "TRUE";
            x["PrintCustomerReceiptCopy"].InnerText = "FALSE";
            x["PrintMerchantReceipt"].InnerText = cbPrintMerchantReceipt.Text.Contains("EVET") ? "TRUE" : "FALSE";
            x["EnableExchangeRateField"].InnerText = "TRUE";


            x = xmlDocument.SelectSingleNode("/Settings/AutoCustomerDiscountApply");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("AutoCustomerDiscountApply");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/AutoCustomerDiscountApply");
            }
            // AutoCustomerDiscountApply, PavoLogWrite and CampaignSystem use the "EVET" rule.
            x.InnerText = cbAutoCustomerDiscountApply.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/PavoLogWrite");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PavoLogWrite");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PavoLogWrite");
            }
            x.InnerText = cbPavoLogWrite.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/CampaignSystem");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("CampaignSystem");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/CampaignSystem");
            }
            x.InnerText = cbCampaignSystem.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/Typesofauthorizationdocumentsforsuspension");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("Typesofauthorizationdocumentsforsuspension");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/Typesofauthorizationdocumentsforsuspension");
            }
            // The suspension document types are stored as trimmed free text from
            // tbSuspendDocumentNumbers. The list format is not checked.
            x.InnerText = tbSuspendDocumentNumbers.Text.Trim();


            x = xmlDocument.SelectSingleNode("/Settings/PavoEdocUse");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PavoEdocUse");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PavoEdocUse");
            }
            x.InnerText = cbPavoEdocUse.Text.Contains("EVET") ? "TRUE" : "FALSE";

            // LogoErpCloud follows the same create-with-children approach, with eleven empty
            // children, so every indexer below resolves on a first save.
            x = xmlDocument.SelectSingleNode("/Settings/LogoErpCloud");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("LogoErpCloud");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/LogoErpCloud");
                o = xmlDocument.CreateElement("Active"); x.AppendChild(o);
                o = xmlDocument.CreateElement("Username"); x.AppendChild(o);
                o = xmlDocument.CreateElement("AffiliatedInstitution"); x.AppendChild(o);
                o = xmlDocument.CreateElement("Workplace"); x.AppendChild(o);
                o = xmlDocument.CreateElement("OrganizationalUnit"); x.AppendChild(o);
                o = xmlDocument.CreateElement("SubUnit"); x.AppendChild(o);
                o = xmlDocument.CreateElement("Warehouse"); x.AppendChild(o);
                o = xmlDocument.CreateElement("Section"); x.AppendChild(o);
                o = xmlDocument.CreateElement("PaymentCollectionPoint"); x.AppendChild(o);
                o = xmlDocument.CreateElement("SpecialCode"); x.AppendChild(o);
                o = xmlDocument.CreateElement("AuthorizationCode"); x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/LogoErpCloud");
            }
            // Active uses the "EVET" rule, and the other fields are stored untrimmed. SpecialCode
            // and AuthorizationCode are cleared on every save, whatever they held before.
            x["Active"].InnerText = cbCloudActive.Text.Contains("EVET") ? "TRUE" : "FALSE";
            x["Username"].InnerText = tbCloudUsername.Text;
            x["AffiliatedInstitution"].InnerText = tbCloudBagliKurum.Text;
            x["Workplace"].InnerText = tbCloudIsyeri.Text;
            x["OrganizationalUnit"].InnerText = tbCloudOrganizasyonelBirim.Text;
            x["SubUnit"].InnerText = tbCloudAltBirim.Text;
            x["Warehouse"].InnerText = tbCloudAmbar.Text;
            x["Section"].InnerText = tbCloudBolum.Text;
            x["PaymentCollectionPoint"].InnerText = tbCloudCashPointCode.Text;
            x["SpecialCode"].InnerText = "";
            x["AuthorizationCode"].InnerText = "";


            // Bank pairs are collected for indexes 1 to 16, and only where the logo box exists.
            // The matching pavo box is assumed to exist too; if it does not, the [0] index throws.
            // Each entry is saved as JSON of the form
            // {"id":1,"logobanka":"...","pavobanka":"..."}, as the loader reads it.
            List<object> pavoBankMatchesItem = new List<object>();
            // Controls.Find with true searches nested containers as well as the form's direct
            // children, and the first match is used. Rows are added in index order, so the array
            // is ordered by id and skips indexes whose logo box is absent. When none is found, the
            // result is "[]".
            for (int i = 1; i <= 16; i++)
            {
                if (this.Controls.Find("tblogobankakodu" + i.ToString(), true).Length > 0)
                {
                    string logo = this.Controls.Find("tblogobankakodu" + i.ToString(), true)[0].Text;
                    string pavo = this.Controls.Find("tbpavobankakodu" + i.ToString(), true)[0].Text;
                    pavoBankMatchesItem.Add(new { id = i, logobanka = logo, pavobanka = pavo });
                }
            }

            x = xmlDocument.SelectSingleNode("/Settings/PavoBankMatches");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PavoBankMatches");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PavoBankMatches");
            }
            // The serialized array becomes the element's text content. The XML writer escapes
            // characters such as & and < when the file is saved.
            x.InnerText = JsonConvert.SerializeObject(pavoBankMatchesItem, Newtonsoft.Json.Formatting.None);


            x = xmlDocument.SelectSingleNode("/Settings/ViewName");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ViewName");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ViewName");
            }
            // The membership test is exact, case-sensitive and runs on the untrimmed text. So
            // "NAME2" is stored as it is, while "name2" or "NAME2 " falls back to "NAME".
            x.InnerText = new[] { "NAME", "NAME2", "NAME3", "NAME4" }.Contains(cbViewName.Text) ? cbViewName.Text.Trim() : "NAME";


            x = xmlDocument.SelectSingleNode("/Settings/AutoCampaignsApply");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("AutoCampaignsApply");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/AutoCampaignsApply");
            }
            // AutoCampaignsApply is fed by cbAutoCampaign and uses the "EVET" rule. It is separate
            // from CampaignSystem above.
            x.InnerText = cbAutoCampaign.Text.Contains("EVET") ? "TRUE" : "FALSE";


            x = xmlDocument.SelectSingleNode("/Settings/TradgrpCode");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("TradgrpCode");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/TradgrpCode");
            }
            // TradgrpCode is stored as typed.
            x.InnerText = tbTradgrpCode.Text;


            x = xmlDocument.SelectSingleNode("/Settings/LogoLogWrite");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("LogoLogWrite");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/LogoLogWrite");
            }
            // LogoLogWrite and DynamicCost use the "EVET" rule.
            x.InnerText = cbLogoLogWrite.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/DynamicCost");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("DynamicCost");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/DynamicCost");
            }
            x.InnerText = cbDynamicCost.Text.Contains("EVET") ? "TRUE" : "FALSE";

            x = xmlDocument.SelectSingleNode("/Settings/PavoDocnumberWrite");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PavoDocnumberWrite");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PavoDocnumberWrite");
            }
            // PavoDocnumberWrite is fed by cbCachDocNumberWriteLogo. The element name and the
            // control name differ.
            x.InnerText = cbCachDocNumberWriteLogo.Text.Contains("EVET") ? "TRUE" : "FALSE";




            x = xmlDocument.SelectSingleNode("/Settings/ForeignCurrencyRequirement");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("ForeignCurrencyRequirement");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/ForeignCurrencyRequirement");
            }
            // ForeignCurrencyRequirement is fed by cbDovizZorunlu and uses the "EVET" rule.
            x.InnerText = cbDovizZorunlu.Text.Contains("EVET") ? "TRUE" : "FALSE";



            x = xmlDocument.SelectSingleNode("/Settings/customerPicture");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("customerPicture");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/customerPicture");
            }
            // customerPicture and dealerPicture store path text as typed. Nothing here checks that
            // the files exist.
            x.InnerText = tbCustomerPicture.Text;


            x = xmlDocument.SelectSingleNode("/Settings/dealerPicture");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("dealerPicture");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/dealerPicture");
            }
            x.InnerText = tbDealerPicture.Text;



            x = xmlDocument.SelectSingleNode("/Settings/dealerPicture");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("dealerPicture");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/dealerPicture");
            }
            x.InnerText = tbDealerPicture.Text;


            x = xmlDocument.SelectSingleNode("/Settings/PavoMessage");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PavoMessage");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PavoMessage");
            }
            // PavoMessage and PayeeFinancialAccount are stored untrimmed.
            x.InnerText = tbPavoMessage.Text;


            x = xmlDocument.SelectSingleNode("/Settings/PayeeFinancialAccount");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("PayeeFinancialAccount");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/PayeeFinancialAccount");
            }
            x.InnerText = tbPayeeFinancialAccount.Text;




            List<object> _vatList = new List<object>();
            // VAT rows 1 to 4 are read only where a tbVat box with that number exists. The
            // matching tbGeniusDept box is then read with [0] and must exist too, or the save
            // stops.
            for (int i = 1; i <= 4; i++)
            {
                if (this.Controls.Find("tbVat" + i.ToString(), true).Length > 0)
                {
                    string vl = this.Controls.Find("tbVat" + i.ToString(), true)[0].Text;
                    string gd = this.Controls.Find("tbGeniusDept" + i.ToString(), true)[0].Text;
                    // A VAT value that is not numeric is stored as 0, and a department that is not
                    // numeric defaults to the row index. For example, row 2 with "18" and a blank
                    // department gives {"id":2,"logoVat":18,"geniusDept":2}. Convert.ToInt32 still throws on
                    // numeric text that does not fit in an Int32.
                    _vatList.Add(new { id = i, logoVat = vl.isNumeric() ? Convert.ToInt32(vl) : 0, geniusDept = gd.isNumeric() ? Convert.ToInt32(gd) : i });
                }
            }

            x = xmlDocument.SelectSingleNode("/Settings/Genius");
            // The assignment to x is overwritten by the next select. What matters is that the
            // Genius container now exists for the two children written below.
            if (x == null) { var d = xmlDocument.CreateElement("Genius"); xmlDocument.DocumentElement.AppendChild(d); x = d; }

            x = xmlDocument.SelectSingleNode("/Settings/Genius/VatRateDepartmentMatching");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings/Genius");
                XmlElement o = xmlDocument.CreateElement("VatRateDepartmentMatching");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/Genius/VatRateDepartmentMatching");
            }
            // The VAT list is stored as one-line JSON text in VatRateDepartmentMatching. With no
            // tbVat boxes, it is "[]".
            x.InnerText = JsonConvert.SerializeObject(_vatList, Newtonsoft.Json.Formatting.None);


            x = xmlDocument.SelectSingleNode("/Settings/Genius/Path");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings/Genius");
                XmlElement o = xmlDocument.CreateElement("Path");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/Genius/Path");
            }
            // The Genius Path value is stored untrimmed. Nothing here checks that the path exists.
            x.InnerText = tbGeniusItemsPath.Text;



            // A missing VardiyaSistemiTuru is appended to DocumentElement, which is the /Settings
            // root when the file has the shape the selects above expect.
            x = xmlDocument.SelectSingleNode("/Settings/VardiyaSistemiTuru");
            if (x == null)
            {
                var d = xmlDocument.CreateElement("VardiyaSistemiTuru");
                xmlDocument.DocumentElement.AppendChild(d);
                x = d;
            }
            x.InnerText = cbVardiyaSistemTuru.Text;


            // VardiyaSistemi holds one Vardiya child per saved row, each keyed by an Id child.
            x = xmlDocument.SelectSingleNode("/Settings/VardiyaSistemi");
            if (x == null)
            {
                XmlNode fds = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("VardiyaSistemi");
                fds.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/VardiyaSistemi");
            }
            // Open-ended scan over numbered row controls inside gbVardiyaYeni. The loop stops at
            // the first index with no tbvardiyaAdi box, so rows after a gap are never saved. With
            // _01, _02 and _04 present, only 01 and 02 are processed.
            for (int i = 1; ; i++)
            {
                // Control names use a two-digit suffix: 1 gives "01", 9 gives "09", 12 gives "12",
                // and 100 would give "100".
                string id = i.ToString("D2");
                var tbAdi = gbVardiyaYeni.Controls.Find("tbvardiyaAdi_" + id, true);
                var tbTip = gbVardiyaYeni.Controls.Find("tbvardiyaTip_" + id, true);
                var dtpBaslangic = gbVardiyaYeni.Controls.Find("dtpvardiyaBaslangic_" + id, true);
                var dtpBitis = gbVardiyaYeni.Controls.Find("dtpvardiyaBitis_" + id, true);
                var dtpSureSaat = gbVardiyaYeni.Controls.Find("dtpvardiyaSureSaat_" + id, true);
                var dtpUyariDakika = gbVardiyaYeni.Controls.Find("dtpvardiyaUyariDakika_" + id, true);
                var dtpUzatmaDakika = gbVardiyaYeni.Controls.Find("dtpvardiyaUzatmaDakika_" + id, true);
                var cbIsAktif = gbVardiyaYeni.Controls.Find("cbvardiyaAktif_" + id, true);

                if (tbAdi.Length == 0) break;

                string adi = tbAdi.Length > 0 ? tbAdi[0].Text.Trim() : "";
                // A missing type box makes the row's type default to "Sabit".
                string tipi = tbTip.Length > 0 ? tbTip[0].Text.Trim() : "Sabit";

                string baslangic = "";
                if (dtpBaslangic.Length > 0 && dtpBaslangic[0] is DateTimePicker dtpB)
                {
                    // Only the time of day is kept, in 24-hour HH:mm:ss form. For example, 22:30
                    // becomes "22:30:00". If the named control is not a DateTimePicker, the field
                    // is stored empty.
                    baslangic = dtpB.Value.ToString("HH:mm:ss");
                }

                string bitis = "";
                if (dtpBitis.Length > 0 && dtpBitis[0] is DateTimePicker dtpBi)
                {
                    bitis = dtpBi.Value.ToString("HH:mm:ss");
                }

                // Duration, warning and extension values are read from the controls' Text,
                // whatever their type, and default to "0" when the control is missing.
                string sureSaat = dtpSureSaat.Length > 0 ? dtpSureSaat[0].Text.Trim() : "0";
                string uyariDk = dtpUyariDakika.Length > 0 ? dtpUyariDakika[0].Text.Trim() : "0";
                string uzatmaDk = dtpUzatmaDakika.Length > 0 ? dtpUzatmaDakika[0].Text.Trim() : "0";

                // A row with an empty name is skipped without touching the file. An existing
                // Vardiya node with that Id stays as it was and is not removed, and the scan moves
                // on to the next index.
                if (string.IsNullOrEmpty(adi))
                {
                    continue;
                }
                // The stored Id is the plain number, so row "01" is saved with Id "1", and the
                // XPath below matches on that unpadded form.
                string newId = i.ToString();

                // Looks for an existing Vardiya child whose Id text equals newId. newId holds only
                // digits, so the quoted literal needs no escaping.
                XmlNode existingNode = x.SelectSingleNode($"Vardiya[Id='{newId}']");

                if (existingNode != null)
                {
                    // An existing row is passed to SetOrUpdateChild with the same eight values the
                    // new-node branch writes. Its Id child is left as found.
                    SetOrUpdateChild(xmlDocument, existingNode, "Adi", adi);
                    SetOrUpdateChild(xmlDocument, existingNode, "Tip", tipi);
                    SetOrUpdateChild(xmlDocument, existingNode, "Baslangic", baslangic);
                    SetOrUpdateChild(xmlDocument, existingNode, "Bitis", bitis);
                    SetOrUpdateChild(xmlDocument, existingNode, "SureSaat", sureSaat);
                    SetOrUpdateChild(xmlDocument, existingNode, "UyariDakika", uyariDk);
                    SetOrUpdateChild(xmlDocument, existingNode, "UzatmaDakika", uzatmaDk);
                    SetOrUpdateChild(xmlDocument, existingNode, "Aktif",
                        (cbIsAktif.Length > 0 && cbIsAktif[0] is CheckBox cb && cb.Checked) ? "TRUE" : "FALSE"
                    );
                }
                else
                {
                    // Yeni düğüm oluştur
                    XmlElement newVardiya = xmlDocument.CreateElement("Vardiya");

                    // New rows get their children in a fixed order: Id, Adi, Tip, Baslangic,
                    // Bitis, SureSaat, UyariDakika, UzatmaDakika and Aktif.
                    XmlElement idElem = xmlDocument.CreateElement("Id");
                    idElem.InnerText = newId;
                    XmlElement adElem = xmlDocument.CreateElement("Adi");
                    adElem.InnerText = adi;

                    XmlElement tipElem = xmlDocument.CreateElement("Tip");
                    tipElem.InnerText = tipi;

                    XmlElement baslangicElem = xmlDocument.CreateElement("Baslangic");
                    baslangicElem.InnerText = baslangic;

                    XmlElement bitisElem = xmlDocument.CreateElement("Bitis");
                    bitisElem.InnerText = bitis;

                    XmlElement sureSaatElem = xmlDocument.CreateElement("SureSaat");
                    sureSaatElem.InnerText = sureSaat;

                    XmlElement uyariDkElem = xmlDocument.CreateElement("UyariDakika");
                    uyariDkElem.InnerText = uyariDk;

                    XmlElement uzatmaDkElem = xmlDocument.CreateElement("UzatmaDakika");
                    uzatmaDkElem.InnerText = uzatmaDk;

                    XmlElement aktifElem = xmlDocument.CreateElement("Aktif");
                    // Aktif is "TRUE" only when the control exists, is a CheckBox and is checked.
                    // Any other case stores "FALSE".
                    aktifElem.InnerText = (cbIsAktif.Length > 0 && cbIsAktif[0] is CheckBox cb && cb.Checked) ? "TRUE" : "FALSE";

                    newVardiya.AppendChild(idElem);
                    newVardiya.AppendChild(adElem);
                    newVardiya.AppendChild(tipElem);
                    newVardiya.AppendChild(baslangicElem);
                    newVardiya.AppendChild(bitisElem);
                    newVardiya.AppendChild(sureSaatElem);
                    newVardiya.AppendChild(uyariDkElem);
                    newVardiya.AppendChild(uzatmaDkElem);
                    newVardiya.AppendChild(aktifElem);

                    // New rows go to the end of VardiyaSistemi, so rows keep the order in which
                    // they were first saved.
                    x.AppendChild(newVardiya);
                }
            }




            // A missing SenderLabelCode is appended directly to the document element. Its value
            // comes from tbGondericiBirimEtiketi, stored untrimmed.
            x = xmlDocument.SelectSingleNode("/Settings/SenderLabelCode");
            if (x == null)
            {
                var d = xmlDocument.CreateElement("SenderLabelCode");
                xmlDocument.DocumentElement.AppendChild(d);
                x = d;
            }
            x.InnerText = tbGondericiBirimEtiketi.Text;



            x = xmlDocument.SelectSingleNode("/Settings/KeyboardView");
            if (x == null)
            {
                x = xmlDocument.SelectSingleNode("/Settings");
                XmlElement o = xmlDocument.CreateElement("KeyboardView");
                x.AppendChild(o);
                x = xmlDocument.SelectSingleNode("/Settings/KeyboardView");
            }
            // KeyboardView uses the "EVET" rule and is the last value written to the XML document.
            x.InnerText = cbKeyboardView.Text.Contains("EVET") ? "TRUE" : "FALSE";


            // The XML file is written only here, after every section above has been updated, to
            // the path from xmlClass.getXmlFileName. The registry writes come after it, so if one
            // of them throws, the XML file has already been saved.
            xmlDocument.Save(xmlClass.getXmlFileName);
            // These values go to the registry through Registy, not to the XML file, and each is
            // trimmed. Key names sometimes differ from control names, for example IxsazoUrl from
            // tbhuginurl, so keep the pairs aligned when editing.
            Registy r = TeldeBex.Models.Registy.GetInstance();
            r.WriteRegistry("EFaturaNo", tvEFaturaNo.Text.Trim());
            r.WriteRegistry("EArsivno", tvEArsivno.Text.Trim());
            r.WriteRegistry("EIrsaliyeNo", EIrsaliyeNo.Text.Trim());
            r.WriteRegistry("VardiyaKodu", tbVardiyaNo.Text.Trim());
            r.WriteRegistry("ClcardFromNewCodePrefix", tbClcardNewPrefix.Text.Trim());
            r.WriteRegistry("PavoRestUrl", tbPavoRestUrl.Text.Trim());
            r.WriteRegistry("PavoSerialNumber", tbPavoSerialNumber.Text.Trim());
            r.WriteRegistry("PavoRestUrl2", tbPavoRestUrl2.Text.Trim());
            r.WriteRegistry("PavoSerialNumber2", tbPavoSerialNumber2.Text.Trim());
            r.WriteRegistry("IxsazoUrl", tbhuginurl.Text.Trim());
            r.WriteRegistry("IxsazoSerialNumber", tbhuginserialno.Text.Trim());
            // CloudFullReceiced is set to false only when the cloud combo text contains "HAYIR",
            // tested case-sensitively without ToUpper. An empty selection stores Active as "FALSE"
            // above but leaves this registry value untouched.
            if (cbCloudActive.Text.Contains("HAYIR"))
                TeldeBex.Models.Registy.GetInstance().WriteRegistry("CloudFullReceiced", false);


            // These two calls run last, and only after the XML save and all registry writes have
            // completed without an exception.
            kaydetOdemeUyarilacakAlan();
            iconmenu(false);
        }
    }
}
