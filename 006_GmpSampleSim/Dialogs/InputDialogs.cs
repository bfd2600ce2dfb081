// The simulator's input dialogs, built in code: a value, the supervisor password, the
// application time, the bank refund and bank application parameters, a promotion.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GmpSampleSim.Models;

namespace GmpSampleSim
{
    /// <summary>A prompt, an input box, OK and Cancel.</summary>
    public class InputFormBase : Form
    {
        /// <summary>
        /// Running top edge for the next control. It starts 8 pixels down and each Add moves it
        /// below the control just placed, so the order of Add calls is the order the controls
        /// appear on screen.
        /// </summary>
        protected int y = 8;

        public InputFormBase(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
        }

        /// <summary>
        /// Places the control full width under the previous one and returns it, so a constructor
        /// can keep a typed reference while adding it. For example, a 32-high label at y 8 leaves y
        /// at 44 for the next control.
        /// </summary>
        protected T Add<T>(T control, int height = 24) where T : Control
        {
            control.SetBounds(8, y, 344, height);
            Controls.Add(control);
            // The extra 4 pixels are the gap between stacked controls.
            y += height + 4;
            return control;
        }

        /// <summary>
        /// Must come after the last Add, because it reads y to place the buttons and size the
        /// window; a control added later would sit below the client area.
        /// </summary>
        protected void AddButtons()
        {
            // Both buttons sit 4 pixels under the last control, right-aligned inside the 360-wide
            // client area. Setting DialogResult on them lets a click close a modal dialog with
            // that result.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(196, y + 4, 75, 26) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(277, y + 4, 75, 26) };
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // The 26-high buttons start at y + 4 and end at y + 30, so y + 38 leaves an 8-pixel
            // bottom margin.
            ClientSize = new Size(360, y + 38);
        }
    }

    /// <summary>Asks for one value; a number input takes digits only.</summary>
    public class GetInputForm : InputFormBase
    {
        public enum EInputTypes { E_INPUT_NUMBER = 0, E_INPUT_MESSAGE = 1, E_INPUT_TEXT = 2 }
        public enum NumberChecker { Check = 0, NoCheck = 2 }

        public TextBox textBox1;

        /// <summary>
        /// inputType is compared with the EInputTypes values as ints. Any value other than number
        /// or message gets a one-line box with no key filter, as E_INPUT_TEXT does.
        /// </summary>
        public GetInputForm(string prompt, string text, int inputType) : base(prompt)
        {
            Add(new Label { Text = prompt }, 32);
            // A message input becomes a multiline box 60 high; the other types get the default 24.
            textBox1 = Add(new TextBox { Text = text, Multiline = inputType == (int)EInputTypes.E_INPUT_MESSAGE }, inputType == (int)EInputTypes.E_INPUT_MESSAGE ? 60 : 24);
            // The handler marks every typed character that is neither a digit nor a control
            // character as handled, so it never reaches the box. Backspace still works because it
            // is a control character.
            if (inputType == (int)EInputTypes.E_INPUT_NUMBER)
                textBox1.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            AddButtons();
        }
    }

    /// <summary>Asks for the supervisor password; m_PASS stays empty unless OK is pressed.</summary>
    public class PassForm : InputFormBase
    {
        public string m_PASS = "";

        public PassForm() : base("Şifre")
        {
            Add(new Label { Text = "Supervisor Password" });
            TextBox pass = Add(new TextBox { UseSystemPasswordChar = true });
            AddButtons();
            // DialogResult is already set when FormClosed fires. The text is copied only on OK, so
            // Cancel, Esc or closing the window leaves m_PASS empty.
            FormClosed += (s, e) => { if (DialogResult == DialogResult.OK) m_PASS = pass.Text; };
        }
    }

    /// <summary>Sets the simulator's application time (date dd.MM.yyyy, time HH:mm:ss).</summary>
    public class TimeChangerForm : InputFormBase
    {
        DateTimePicker date, time;

        public TimeChangerForm() : base("Time")
        {
            date = Add(new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy" });
            time = Add(new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true });
            AddButtons();
        }

        /// <summary>Takes the form's labels: date dd.MM.yy, time HH:mm:ss.</summary>
        public void SetTime(string dateText, string timeText)
        {
            // The date must use a two-digit year. For example, "05.03.24" and "14:30:00" parse to
            // 5 March 2024 14:30:00 under the invariant calendar. Text in any other shape throws a
            // FormatException.
            DateTime value = DateTime.ParseExact(dateText + " " + timeText, "dd.MM.yy HH:mm:ss", CultureInfo.InvariantCulture);
            // Both pickers get the same full value. Each one shows only its own part, and getDate
            // and getTime each read just their own picker.
            date.Value = time.Value = value;
        }

        public string getDate() => date.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        public string getTime() => time.Value.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
    }

    /// <summary>Chooses which data of the original transaction a bank refund asks for.</summary>
    public class BankRefundParameters : InputFormBase
    {
        /// <summary>
        /// These flags are set by reflection from the check boxes, so each field name must equal
        /// "_" plus an entry of names below.
        /// </summary>
        public bool _LoyaltyPointToRefund, _CurrencyCodeOfAmountToRefund, _RRN, _OriginalMerchantId, _AuthorizationNumber,
            _TransactionReferenceCode, _OriginalTransactionType, _OriginalTransactionAmount, _OriginalInstallmentCount,
            _OriginalLoyaltyAmount, _OriginalTransactionDate;

        public BankRefundParameters(ushort bankBkmId = 0) : base("Bank Refund Parameters " + bankBkmId)
        {
            string[] names = { "LoyaltyPointToRefund", "CurrencyCodeOfAmountToRefund", "RRN", "OriginalMerchantId", "AuthorizationNumber",
                "TransactionReferenceCode", "OriginalTransactionType", "OriginalTransactionAmount", "OriginalInstallmentCount",
                "OriginalLoyaltyAmount", "OriginalTransactionDate" };
            // Each check box is 20 high and its Name is the matching field's name, which the close
            // handler uses to find the field.
            CheckBox[] boxes = names.Select(n => Add(new CheckBox { Text = n, Name = "_" + n }, 20)).ToArray();
            AddButtons();
            // The flags are copied on every close, whatever button ended the dialog.
            FormClosed += (s, e) =>
            {
                foreach (CheckBox box in boxes)
                    GetType().GetField(box.Name).SetValue(this, box.Checked);
            };
        }
    }

    /// <summary>Whether the bank application may let the user choose manual card entry.</summary>
    public class BankAppParams : InputFormBase
    {
        public bool missingInput;

        public BankAppParams(bool askMissingInput = false) : base("Bank Application Parameters")
        {
            CheckBox box = Add(new CheckBox { Text = "Allow user to select manual entry", Checked = askMissingInput });
            AddButtons();
            // As with the refund flags, the check box state is copied on any close, not only on
            // OK.
            FormClosed += (s, e) => missingInput = box.Checked;
        }
    }

    /// <summary>A discount or increase for the next item sold, kept in PromotionModel.</summary>
    public class Promotion : InputFormBase
    {
        public Promotion() : base("Promosyon")
        {
            // The first radio button starts checked. Because both buttons share the form as their
            // container, Windows Forms lets only one stay checked.
            RadioButton discount = Add(new RadioButton { Text = PromotionType.DISCOUNT.ToString(), Checked = true }, 20);
            Add(new RadioButton { Text = PromotionType.INCREASE.ToString() }, 20);
            Add(new Label { Text = "Tutar (kuruş)" }, 16);
            TextBox amount = Add(new TextBox());
            // Same digits-only filter as the number input of GetInputForm; the label gives the
            // unit as kuruş.
            amount.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            Add(new Label { Text = "Mesaj" }, 16);
            TextBox message = Add(new TextBox());
            AddButtons();
            FormClosed += (s, e) =>
            {
                // Cancel, or OK with an empty amount, leaves the shared PromotionModel unchanged.
                if (DialogResult != DialogResult.OK || amount.Text == "")
                    return;
                // The typed text has only digits, so it parses as a whole number of kuruş, for
                // example "250" gives 250.
                PromotionModel.Instance.Amount = decimal.Parse(amount.Text);
                PromotionModel.Instance.Message = message.Text;
                // The type follows whichever radio button is checked; only DISCOUNT is tested.
                PromotionModel.Instance.Type = discount.Checked ? PromotionType.DISCOUNT : PromotionType.INCREASE;
            };
        }
    }
}
