// The simulator's dialogs that work on the ECR's own tables and settings, built in code: the stored
// unique IDs, the currency table, the cashier table, the PLU database, the TLV settings (PCI reset
// time, transaction restrictions, payment slip text and copies, user data, the drawer), the test
// suite, and the forms of the DLL callbacks. Each shows the device's answer in its status line and
// in the main form's error label.
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GmpSampleSim
{
    /// <summary>Lists the unique IDs the simulator stored in its database.</summary>
    public class DBForm : Form
    {
        public DBForm()
        {
            Text = "UniqueIdData";
            ClientSize = new System.Drawing.Size(560, 360);
            DataTable table = new DataTable();
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=GMPSimulatorDb_" + GMPForm.GMP_SIM_VERSION + ".sqlite;Version=3;"))
                new SQLiteDataAdapter("select Id, UniqueId, cast(RecordTime as text) as RecordTime from [UniqueIdData]", connection).Fill(table);
            Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true });
        }
    }

    /// <summary>A dialog on the ECR: a button row and a status line with the last device answer.</summary>
    public class DeviceForm : Form
    {
        protected FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        protected Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };

        public DeviceForm(string title, int width, int height)
        {
            Text = title;
            ClientSize = new Size(width, height);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            Controls.Add(status);
            Controls.Add(buttons);
        }

        protected Button AddButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            buttons.Controls.Add(button);
            return button;
        }

        /// <summary>Shows a device answer here and on the main form; gives it back.</summary>
        protected uint Show(uint code)
        {
            ErrorClass.DisplayErrorMessage(code);
            byte[] text = new byte[256];
            GMPSmartDLL.GetErrorMessage(code, text);
            status.Text = code + " : " + GMP_Tools.SetEncoding(text);
            return code;
        }
    }

    /// <summary>The ECR's currency table: each profile's exchange rates. retcode is the answer of the read.</summary>
    public class CurrencyProfileForm : DeviceForm
    {
        public uint retcode;

        public CurrencyProfileForm() : base("Currency Table", 520, 300)
        {
            ST_EXCHANGE_PROFILE[] profiles = new ST_EXCHANGE_PROFILE[4];
            retcode = Show(Json_GMPSmartDLL.FP3_GetCurrencyProfile(GMPForm.CurrentInterface, ref profiles));
            DataTable table = new DataTable();
            foreach (string column in new[] { "Profil", "Kod", "Döviz", "Simge", "Kur" })
                table.Columns.Add(column);
            if (retcode == 0)
                foreach (ST_EXCHANGE_PROFILE profile in profiles.Where(p => p != null && !string.IsNullOrWhiteSpace(p.ProfileName)))
                    foreach (ST_EXCHANGE rate in profile.ExchangeRecords)
                        table.Rows.Add(profile.ProfileName, rate.code, rate.prefix, rate.sign,
                            (rate.rate / Math.Pow(10, rate.numberOfCentDigit)).ToString("0.00##", CultureInfo.InvariantCulture));
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false };
            Controls.Add(grid);
            grid.BringToFront();
            AddButton("Kapat", (s, e) => Close());
        }
    }

    /// <summary>
    /// The ECR's cashiers: the one chosen logs in with its password or logs out; a row is defined or
    /// renamed with a new four-digit password, under the supervisor password.
    /// </summary>
    public class CashierForm : DeviceForm
    {
        ListBox list = new ListBox { Dock = DockStyle.Fill };
        TextBox index = new TextBox { Name = "index", Width = 30 }, name = new TextBox { Name = "name", Width = 150 }, password = new TextBox { Name = "password", Width = 60 };
        ST_CASHIER[] cashiers = new ST_CASHIER[0];

        public CashierForm() : base("Cashier Table", 400, 280)
        {
            FlowLayoutPanel edit = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            edit.Controls.AddRange(new Control[] { new Label { Text = "No", AutoSize = true }, index, new Label { Text = Localization.Name, AutoSize = true }, name,
                new Label { Text = "Şifre", AutoSize = true }, password });
            Controls.Add(edit);
            edit.BringToFront();
            Controls.Add(list);
            list.BringToFront();
            list.SelectedIndexChanged += (s, e) =>
            {
                if (list.SelectedIndex < 0) return;
                index.Text = cashiers[list.SelectedIndex].index.ToString();
                name.Text = cashiers[list.SelectedIndex].name;
            };
            AddButton("Kaydet", Save);
            AddButton("Çıkış", (s, e) => Function(FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_KASIYER_LOGOUT, ""));
            AddButton("Giriş", Login);
            Reload();
        }

        void Reload()
        {
            byte count = 0;
            if (Show(Json_GMPSmartDLL.FP3_GetCashierTable(GMPForm.CurrentInterface, ref cashiers, ref count, 10000)) != 0)
                return;
            list.Items.Clear();
            foreach (ST_CASHIER cashier in cashiers.Take(count))
                list.Items.Add(string.Format("{0}  {1}{2}", cashier.index, cashier.name, cashier.isActive ? "  *" : ""));
        }

        void Login(object sender, EventArgs e)
        {
            GetInputForm input = new GetInputForm("Kasiyer Şifresi", "", (int)GetInputForm.EInputTypes.E_INPUT_NUMBER);
            if (input.ShowDialog(this) == DialogResult.OK)
                Function(FunctionFlags.GMP_EXT_DEVICE_FUNC_BIT_KASIYER_SEC, input.textBox1.Text);
        }

        void Function(FunctionFlags function, string cashierPassword)
        {
            ST_FUNCTION_PARAMETERS parameters = new ST_FUNCTION_PARAMETERS();
            parameters.Password.cashier = cashierPassword;
            if (Show(Json_GMPSmartDLL.FP3_FunctionReports(GMPForm.CurrentInterface, (int)function, ref parameters, 10000)) == 0)
                Reload();
        }

        void Save(object sender, EventArgs e)
        {
            byte number;
            if (!byte.TryParse(index.Text, out number))
            {
                status.Text = "No: 1-8";
                return;
            }
            PassForm pass = new PassForm();
            pass.ShowDialog(this);
            ST_CASHIER cashier = new ST_CASHIER { index = number, name = name.Text };
            if (Show(Json_GMPSmartDLL.FP3_SetCashier(GMPForm.CurrentInterface, pass.m_PASS, ref cashier, password.Text, 10000)) == 0)
                Reload();
        }
    }

    /// <summary>
    /// The ECR's PLU database: all records, filtered by barcode or name as one types; the fields
    /// below add a record or change the one with that barcode, under the supervisor password.
    /// </summary>
    public class PLUDialog : DeviceForm
    {
        DataTable table = new DataTable();
        TextBox filter = new TextBox { Name = "filter", Dock = DockStyle.Top };
        TextBox barcode = new TextBox { Name = "barcode", Width = 110 }, name = new TextBox { Name = "name", Width = 130 },
            dept = new TextBox { Name = "dept", Width = 30 }, price = new TextBox { Name = "price", Width = 60 };

        public PLUDialog() : base(Localization.PluItemSearch, 620, 360)
        {
            foreach (string column in new[] { Localization.Barcode, Localization.Name, Localization.DepartmentIndex, Localization.UnitType, Localization.Amount, Localization.Changing })
                table.Columns.Add(column);
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            grid.SelectionChanged += (s, e) =>
            {
                if (grid.CurrentRow == null) return;
                DataRowView row = (DataRowView)grid.CurrentRow.DataBoundItem;
                barcode.Text = (string)row[0]; name.Text = (string)row[1]; dept.Text = (string)row[2]; price.Text = (string)row[4];
            };
            filter.TextChanged += (s, e) => table.DefaultView.RowFilter = string.Format("[{0}] LIKE '%{2}%' OR [{1}] LIKE '%{2}%'",
                Localization.Barcode, Localization.Name, filter.Text.Replace("'", "''").Replace("[", "").Replace("]", "").Replace("%", "").Replace("*", ""));
            FlowLayoutPanel edit = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            edit.Controls.AddRange(new Control[] { barcode, name, new Label { Text = "Dept", AutoSize = true }, dept, new Label { Text = "TL", AutoSize = true }, price });
            Controls.AddRange(new Control[] { edit, grid, filter });
            edit.BringToFront();
            grid.BringToFront();
            AddButton("Kaydet", Save);
            Reload();
        }

        void Reload()
        {
            ST_PLU_RECORD[] records = new ST_PLU_RECORD[0];
            ushort total = 0, received = 0;
            if (Show(Json_GMPSmartDLL.FP3_GetPLUList(GMPForm.CurrentInterface, 0, ref records, 1000, ref total, ref received, 10000)) != 0)
                return;
            table.Rows.Clear();
            foreach (ST_PLU_RECORD plu in records.Take(received))
                table.Rows.Add(plu.barcode, plu.name, plu.deptIndex + 1, plu.unitType, (plu.amount[0] / 100.0).ToString("0.00", CultureInfo.InvariantCulture), plu.lastModified.ToString("X8"));
        }

        void Save(object sender, EventArgs e)
        {
            byte department;
            decimal amount;
            if (!byte.TryParse(dept.Text, out department) || department == 0 || !decimal.TryParse(price.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
            {
                status.Text = Localization.DepartmentIndex + " / " + Localization.Amount + " ?";
                return;
            }
            PassForm pass = new PassForm();
            pass.ShowDialog(this);
            ST_PLU_RECORD plu = new ST_PLU_RECORD { barcode = barcode.Text.Trim(), name = name.Text, deptIndex = (byte)(department - 1), unitType = 1,
                currency = new ushort[] { 949, 0, 0 }, amount = new uint[] { (uint)(amount * 100), 0, 0 } };
            if (Show(Json_GMPSmartDLL.FP3_SetPLU(GMPForm.CurrentInterface, pass.m_PASS, ref plu, 10000)) == 0)
                Reload();
        }
    }

    /// <summary>
    /// A setting the ECR keeps under a TLV tag: read when the dialog opens, written with OK, which
    /// closes the dialog once the device takes the value.
    /// </summary>
    public class TlvSettingForm : DeviceForm
    {
        readonly uint tag;
        protected byte[] value = new byte[0];
        protected FlowLayoutPanel fields = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
        public uint retcode;

        public TlvSettingForm(string title, uint tag, int height) : base(title, 360, height)
        {
            this.tag = tag;
            Controls.Add(fields);
            fields.BringToFront();
            AddButton("Cancel", (s, e) => Close());
            AcceptButton = AddButton("OK", (s, e) =>
            {
                if ((retcode = Show(GMPSmartDLL.FP3_SetTlvData(Interface, tag, Value(), (ushort)Value().Length))) == 0)
                    DialogResult = DialogResult.OK;
            });
        }

        protected virtual uint Interface => GMPForm.CurrentInterface;

        /// <summary>The value the fields give.</summary>
        protected virtual byte[] Value() => value;

        /// <summary>Fills the fields from the value read.</summary>
        protected virtual void Fill() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            byte[] data = new byte[256];
            short length = 0;
            if ((retcode = Show(GMPSmartDLL.FP3_GetTlvData(Interface, tag, data, (short)data.Length, ref length))) == 0)
            {
                value = data.Take(length).ToArray();
                Fill();
            }
        }

        protected T Add<T>(T control) where T : Control
        {
            fields.Controls.Add(control);
            return control;
        }

        protected CheckBox[] AddBits(string[] names) => names.Select(n => Add(new CheckBox { Text = n, AutoSize = true })).ToArray();

        protected static byte Bits(CheckBox[] boxes) => (byte)boxes.Select((b, i) => b.Checked ? 1 << i : 0).Sum();

        protected static void SetBits(CheckBox[] boxes, byte bits)
        {
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Checked = (bits & (1 << i)) != 0;
        }
    }

    /// <summary>The time of day at which the payment terminal makes its PCI 24-hour reset (BCD hour, minute).</summary>
    public class PCI24HReset : TlvSettingForm
    {
        public uint hInt;
        DateTimePicker time;

        public PCI24HReset() : base("24H PCI Reset Time", 0xDFEE6E, 120)
        {
            time = Add(new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true });
        }

        protected override uint Interface => hInt;

        protected override void Fill()
        {
            if (value.Length == 2)
                time.Value = DateTime.Today.AddHours(value[0] / 16 * 10 + value[0] % 16).AddMinutes(value[1] / 16 * 10 + value[1] % 16);
        }

        protected override byte[] Value() => new[] { (byte)(time.Value.Hour / 10 * 16 + time.Value.Hour % 10), (byte)(time.Value.Minute / 10 * 16 + time.Value.Minute % 10) };
    }

    /// <summary>The operations the ECR refuses, one bit each.</summary>
    public class TransactionRestrictionForm : TlvSettingForm
    {
        CheckBox[] boxes;

        public TransactionRestrictionForm() : base("Transaction Restriction", 0xDFEE6F, 200)
        {
            boxes = AddBits(new[] { "İade", "Ürün İptal", "Fiş İptal", "İndirim", "Ödeme İptal" });
        }

        protected override void Fill() => SetBits(boxes, value.FirstOrDefault());
        protected override byte[] Value() => new[] { Bits(boxes) };
    }

    /// <summary>The text lines the ECR prints at the foot of each payment (bank) slip. GetRetcode gives the answer of the write.</summary>
    public class SlipForm : TlvSettingForm
    {
        GMPForm owner;
        TextBox[] lines;

        public SlipForm(GMPForm owner) : base("Ödeme Fişi", 0xDFEE71, 150)
        {
            this.owner = owner;
            lines = Enumerable.Range(0, 3).Select(i => Add(new TextBox { Width = 330, MaxLength = 40 })).ToArray();
        }

        public uint GetRetcode() => retcode;

        protected override void Fill()
        {
            string[] text = Encoding.UTF8.GetString(value).Split('\n');
            for (int i = 0; i < lines.Length; i++)
                lines[i].Text = i < text.Length ? text[i] : "";
        }

        protected override byte[] Value() => Encoding.UTF8.GetBytes(string.Join("\n", lines.Select(l => l.Text)).TrimEnd('\n'));
    }

    /// <summary>Which copies of the payment slip the ECR prints.</summary>
    public class SlipYazmaAyariForm : TlvSettingForm
    {
        GMPForm owner;
        CheckBox[] boxes;

        public SlipYazmaAyariForm(GMPForm owner) : base("Slip Yazma Ayarı", 0xDFEE70, 120)
        {
            this.owner = owner;
            boxes = AddBits(new[] { "Müşteri Nüshası", "İşyeri Nüshası" });
        }

        protected override void Fill() => SetBits(boxes, value.FirstOrDefault());
        protected override byte[] Value() => new[] { Bits(boxes) };
    }

    /// <summary>The user data area the ECR keeps for the application (up to 256 bytes of text).</summary>
    public class UserDataForm : TlvSettingForm
    {
        GMPForm owner;
        TextBox text;

        public UserDataForm(GMPForm owner) : base("Kullanıcı Datası", 0xDFEE72, 200)
        {
            this.owner = owner;
            text = Add(new TextBox { Multiline = true, Width = 330, Height = 110 });
        }

        protected override void Fill() => text.Text = Encoding.UTF8.GetString(value);
        protected override byte[] Value() => Encoding.UTF8.GetBytes(text.Text);
    }

    /// <summary>Whether the cash drawer is open; it can be opened from here.</summary>
    public class DrawerStateForm : DeviceForm
    {
        GMPForm owner;
        Label state = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 14) };

        public DrawerStateForm(GMPForm owner) : base("Çekmece Durumu", 300, 140)
        {
            this.owner = owner;
            Controls.Add(state);
            state.BringToFront();
            AddButton("Yenile", (s, e) => Read());
            AddButton("Çekmece Aç", (s, e) => { if (Show(GMPSmartDLL.FP3_FunctionOpenDrawer(GMPForm.CurrentInterface)) == 0) Read(); });
            Read();
        }

        void Read()
        {
            byte[] data = new byte[1];
            short length = 0;
            if (Show(GMPSmartDLL.FP3_GetTlvData(GMPForm.CurrentInterface, 0xDFEE73, data, 1, ref length)) == 0)
                state.Text = data[0] == 1 ? "AÇIK" : "KAPALI";
        }
    }

    /// <summary>
    /// The test suite: sells a department item (at the set currency profile, checking first that the
    /// tax rates have not changed, or plainly) and pays the rest in cash through GMPForm's test hooks,
    /// listing each step's answer.
    /// </summary>
    public class Test : DeviceForm
    {
        public static GMPForm TestForm;
        ListBox log = new ListBox { Dock = DockStyle.Fill };
        NumericUpDown department = new NumericUpDown { Minimum = 1, Maximum = 12, Value = 1, Dock = DockStyle.Top };

        public Test() : base("Test", 420, 300)
        {
            Controls.Add(log);
            Controls.Add(department);
            log.BringToFront();
            AddButton("Nakit Ödeme", (s, e) => Step("GetPaymentTest", TestForm.GetPaymentTest(new[] { new ST_PAYMENT_REQUEST {
                typeOfPayment = (ulong)EPaymentMethod.PAYMENT_CASH_TL, payAmountCurrencyCode = CurrencyCodes.TRY } }, 1)));
            AddButton("Kur Profilli Satış", (s, e) => Step("DepartmentSaleForTaxTest", TestForm.DepartmentSaleForTaxTest((int)department.Value)));
            AddButton("Departman Satışı", (s, e) => Step("DepartmentSaleTest", TestForm.DepartmentSaleTest((int)department.Value)));
        }

        void Step(string name, int result)
        {
            Show((uint)result);
            log.Items.Add(name + " : " + status.Text);
        }
    }

    /// <summary>Asks for the card (the DLL's card-read callback); closes itself after the timeout.</summary>
    public class frmCardRead : Form
    {
        public frmCardRead(string message, byte insertType, uint timeout)
        {
            Text = "Kart Okuma";
            ClientSize = new Size(320, 100);
            StartPosition = FormStartPosition.CenterScreen;
            string inputs = string.Join(" / ", new[] { EPaymentReadCardInputType.ICC, EPaymentReadCardInputType.MAG_STRIPE, EPaymentReadCardInputType.RF }
                .Where(t => (insertType & (byte)t) != 0));
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = message + Environment.NewLine + inputs });
            ShowTimed(this, timeout);
        }

        /// <summary>The callbacks only make the form: it shows itself until closed or timed out.</summary>
        internal static void ShowTimed(Form form, uint timeout)
        {
            Timer timer = new Timer { Interval = (int)Math.Max(1, Math.Min(timeout, int.MaxValue)) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            if (timeout != 0) timer.Start();
            form.ShowDialog();
            timer.Dispose();
        }
    }

    /// <summary>Asks for the campaign (customer) code the DLL's input callback requests.</summary>
    public class frmKampanyaKodu : InputFormBase
    {
        public frmKampanyaKodu(uint timeout, uint kind) : base("Kampanya Kodu")
        {
            Add(new Label { Text = "Kampanya / Müşteri Kodu (" + kind + ")" });
            Add(new TextBox());
            AddButtons();
            frmCardRead.ShowTimed(this, timeout);
        }
    }

    /// <summary>Shows the amount the DLL asks to be paid; result is RESULT_OK when the operator takes it, else refused.</summary>
    public class frmFinish : InputFormBase
    {
        public uint result = TFltResult.TRX_PAYMENT_REFUSED_BY_OPERATOR;

        public frmFinish(int totalPayment, uint decimalPointLocation, uint currencyCode, ulong paymentType) : base("Ödeme")
        {
            decimal amount = totalPayment / (decimal)Math.Pow(10, decimalPointLocation);
            Add(new Label { Text = Enum.IsDefined(typeof(EPaymentMethod), paymentType) ? ((EPaymentMethod)paymentType).ToString() : paymentType.ToString("X") });
            Add(new Label { Text = amount.ToString("N" + decimalPointLocation, CultureInfo.InvariantCulture) + " (" + currencyCode + ")", Font = new Font(FontFamily.GenericSansSerif, 14) }, 30);
            AddButtons();
            if (ShowDialog() == DialogResult.OK)
                result = TFltResult.RESULT_OK;
        }
    }
}
