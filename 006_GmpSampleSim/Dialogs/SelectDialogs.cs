// The simulator's selection dialogs, built in code: each lists what its caller hands it and gives
// back the line chosen with OK.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GmpSampleSim
{
    /// <summary>A list to pick one line from, with OK and Cancel.</summary>
    public class ListSelectForm : Form
    {
        /// <summary>
        /// Subclasses read SelectedIndex from this box after the dialog closes.
        /// </summary>
        protected ListBox list = new ListBox();

        public ListSelectForm(string title, IEnumerable<string> items)
        {
            Text = title;
            ClientSize = new System.Drawing.Size(360, 260);
            StartPosition = FormStartPosition.CenterParent;
            list.SetBounds(8, 8, 344, 210);
            list.Items.AddRange(items.ToArray<object>());
            // The first line is preselected, so SelectedIndex is 0 or higher whenever the list has
            // lines. It stays -1 only for an empty list.
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            // Setting DialogResult on a modal form closes it, so a double-click acts like OK.
            list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new System.Drawing.Rectangle(196, 226, 75, 26) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new System.Drawing.Rectangle(277, 226, 75, 26) };
            Controls.AddRange(new Control[] { list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Helper for subclasses that build list text from a byte-array name field.
        /// </summary>
        protected static string AppName(byte[] name) => GMP_Tools.GetStringFromBytes(name);
    }

    /// <summary>Picks one payment of the ticket (to void it).</summary>
    public class PaymentForm : ListSelectForm
    {
        /// <summary>
        /// Take keeps the order of payments, so this index addresses the payments array directly.
        /// </summary>
        public int selectedIndex => list.SelectedIndex;

        /// <summary>
        /// Each line numbers the payment from 1 and splits the amount into units and two-digit
        /// hundredths. With whole-number amounts, 1250 on the first payment reads "1. &lt;name&gt;
        /// 12.50".
        /// </summary>
        public PaymentForm(ST_PAYMENT_INFO[] payments, int count)
            : base("Ödeme Seçiniz", payments.Take(count).Select((p, i) => string.Format("{0}. {1} {2}.{3:00}", i + 1, p.paymentName, p.payAmount / 100, p.payAmount % 100))) { }
    }

    /// <summary>Picks the subtype of a bank card payment; the index is kept for the caller.</summary>
    public class PaymentTypeForm : ListSelectForm
    {
        /// <summary>
        /// Static, so it holds the last choice across instances. The close handler sets it to the
        /// chosen index on OK and to -1 on any other close.
        /// </summary>
        public static int PaymentTypeIndex = -1;

        public PaymentTypeForm() : base("Ödeme Tipi", new[] { "Process On POS", "Sale", "Instalment Sale", "Loyalty Puan" })
        {
            FormClosed += (s, e) => PaymentTypeIndex = DialogResult == DialogResult.OK ? list.SelectedIndex : -1;
        }
    }

    /// <summary>Picks the kind of bank refund; the index is kept for the caller.</summary>
    public class PaymentRefundForm : ListSelectForm
    {
        public static int PaymentRefundIndex = -1;

        public PaymentRefundForm()
            : base("İade Tipi", new[] { "Referenced Refund", "Advance Refund", "Instalment Refund", "Referenced Refund With Card", "Referenced Refund Without Card" })
        {
            FormClosed += (s, e) => PaymentRefundIndex = DialogResult == DialogResult.OK ? list.SelectedIndex : -1;
        }
    }

    /// <summary>Picks one of the ECR's VAS applications.</summary>
    public class VASListForm : ListSelectForm
    {
        public int VASIndex => list.SelectedIndex;

        public VASListForm(List<string> names) : base("VAS", names) { }
    }

    /// <summary>Picks one of the ECR's payment applications.</summary>
    public class PaymentApplication : ListSelectForm
    {
        ST_PAYMENT_APPLICATION_INFO[] apps;

        /// <summary>
        /// Returns null when nothing is selected. Otherwise the list index maps straight into apps,
        /// because the list holds the first count entries in order.
        /// </summary>
        public ST_PAYMENT_APPLICATION_INFO pstPaymentApplicationInfoSelected => list.SelectedIndex < 0 ? null : apps[list.SelectedIndex];

        public PaymentApplication(byte count, ST_PAYMENT_APPLICATION_INFO[] apps)
            : base("Ödeme Uygulaması", apps.Take(count).Select(a => a.u16BKMId + " " + AppName(a.name)))
        {
            this.apps = apps;
        }
    }

    /// <summary>
    /// Picks a payment application, a loyalty service of one, or (with the int constructor) a
    /// payment type.
    /// </summary>
    public class PaymentAppForm : ListSelectForm
    {
        /// <summary>
        /// The list lines are these names in this order, so a list index picks the entry at the
        /// same position.
        /// </summary>
        static readonly EPaymentMethod[] PaymentTypes = { EPaymentMethod.PAYMENT_CASH_TL, EPaymentMethod.PAYMENT_BANK_CARD, EPaymentMethod.PAYMENT_YEMEKCEKI,
            EPaymentMethod.PAYMENT_MOBILE, EPaymentMethod.PAYMENT_HEDIYE_CEKI, EPaymentMethod.PAYMENT_PUAN, EPaymentMethod.PAYMENT_ACIK_HESAP };

        ST_PAYMENT_APPLICATION_INFO[] apps;
        ST_LOYALTY_SERVICE_INFO[] services;

        public ulong m_paymentType;
        /// <summary>
        /// Only the array passed to the constructor in use is set, so the property for the other
        /// kind returns null.
        /// </summary>
        public ST_PAYMENT_APPLICATION_INFO pstPaymentApplicationInfoSelected => apps == null || list.SelectedIndex < 0 ? null : apps[list.SelectedIndex];
        public ST_LOYALTY_SERVICE_INFO pstLoyaltyServiceInfoSelected => services == null || list.SelectedIndex < 0 ? null : services[list.SelectedIndex];
        public ST_LOYALTY_SERVICE_INFO m_stLoyaltyServiceInfo => pstLoyaltyServiceInfoSelected;

        public PaymentAppForm(byte count, ST_PAYMENT_APPLICATION_INFO[] apps)
            : base("Ödeme Uygulaması", apps.Take(count).Select(a => a.u16BKMId + " " + AppName(a.name)))
        {
            this.apps = apps;
        }

        public PaymentAppForm(byte count, ST_LOYALTY_SERVICE_INFO[] services)
            : base("Sadakat Servisi", services.Take(count).Select(s => s.ServiceId + " " + AppName(s.name)))
        {
            this.services = services;
        }

        public PaymentAppForm(int paymentTypeList) : base("Ödeme Tipi", PaymentTypes.Select(t => t.ToString()))
        {
            // The chosen payment type is stored as its enum value, or 0 when nothing is selected.
            // It is set on any close, Cancel included.
            FormClosed += (s, e) => m_paymentType = list.SelectedIndex < 0 ? 0 : (ulong)PaymentTypes[list.SelectedIndex];
        }
    }

    /// <summary>Picks a payment application and the card inputs (chip, stripe, contactless) it may use.</summary>
    public class PaymentAppFormExtended : ListSelectForm
    {
        ST_PAYMENT_APPLICATION_INFO[] apps;
        CheckBox[] inputs;

        public byte m_AllowedIputs;
        public ST_PAYMENT_APPLICATION_INFO pstPaymentApplicationInfoSelected => list.SelectedIndex < 0 ? null : apps[list.SelectedIndex];

        public PaymentAppFormExtended(byte count, ST_PAYMENT_APPLICATION_INFO[] apps, ulong paymentType)
            : base("Ödeme Uygulaması", apps.Take(count).Where(a => a != null).Select(a => a.u16BKMId + " " + AppName(a.name)))
        {
            this.apps = apps;
            // The list is shortened from 210 to 180 to free the row at y 192 for the three input
            // check boxes. They sit at x 8, 98 and 188.
            list.Height = 180;
            // Each check box keeps its input type's enum value as a byte in Tag. All three start
            // checked.
            inputs = new[] { EPaymentReadCardInputType.ICC, EPaymentReadCardInputType.MAG_STRIPE, EPaymentReadCardInputType.RF }
                .Select((t, i) => new CheckBox { Text = t.ToString(), Tag = (byte)t, Checked = true, Bounds = new System.Drawing.Rectangle(8 + i * 90, 192, 88, 24) }).ToArray();
            Controls.AddRange(inputs);
            // Adds the Tag values of the checked boxes, so with all three checked the result is
            // ICC + MAG_STRIPE + RF cast to byte.
            FormClosed += (s, e) => m_AllowedIputs = (byte)inputs.Where(c => c.Checked).Sum(c => (byte)c.Tag);
        }
    }

    /// <summary>Picks one of the ECR's currency profiles; OK makes it the one new transactions use.</summary>
    public class FormProfilesSelection : ListSelectForm
    {
        /// <summary>
        /// Starts with an empty list. The caller fills it through SetProfileNames before showing
        /// the dialog.
        /// </summary>
        public FormProfilesSelection() : base("Döviz Profili", new string[0])
        {
            // Runs only for OK with a line selected, before the form closes.
            FormClosing += (s, e) =>
            {
                if (DialogResult != DialogResult.OK || list.SelectedIndex < 0)
                    return;
                // Reads up to four currency profiles from the ECR on GMPForm.CurrentInterface. If
                // that succeeds, it sets the active profile to the position whose ProfileName
                // equals the selected line.
                ST_EXCHANGE_PROFILE[] profiles = new ST_EXCHANGE_PROFILE[4];
                uint retCode = Json_GMPSmartDLL.FP3_GetCurrencyProfile(GMPForm.CurrentInterface, ref profiles);
                if (retCode == 0)
                    retCode = Json_GMPSmartDLL.FP3_SetCurrencyProfileIndex(GMPForm.CurrentInterface,
                        (byte)Array.FindIndex(profiles, p => p != null && p.ProfileName == (string)list.SelectedItem), 10000);
                // The return code of the last call made is passed on here for every OK close,
                // success included.
                ErrorClass.DisplayErrorMessage(retCode);
            };
        }

        /// <summary>
        /// Adds the names after the existing lines and selects the first line if the list is not
        /// empty, as the base constructor does.
        /// </summary>
        public void SetProfileNames(IList<string> names)
        {
            list.Items.AddRange(names.ToArray<object>());
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
        }
    }
}
