/*
 * Lets the user pick an integrator type and edit that type's connection credentials, kept in an
 * encrypted settings file. On load, the combo box is filled with the IntegratorType values and the
 * saved config is read. Each change of type first toggles which optional rows are visible, then
 * copies that type's stored provider entry into the boxes. Saving merges the box values into the
 * matching provider entry, marks that type active and writes the whole config through
 * IntegratorParameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TeldeBex
{
    public class FormIntegratorSetting : Form
    {
        private IContainer components;
        private ComboBox cmbIntegrator;
        private Label label1;
        private TextBox tbServiceUrl;
        private Button btnSave;
        private Label lblServiceUrl;
        private Label label3;
        private TextBox tbUsername;
        private Label label4;
        private TextBox tbPassword;
        private Label lblMeslekMensubuKey;
        private TextBox tbMeslekMensubuKey;
        private Label lblKimlikNumarasi;
        private TextBox tbKimlikNumarasi;
        private Label lblApiKey;
        private TextBox tbApiKey;
        private Label lblSecretKey;
        private TextBox tbSecretKey;
        private TableLayoutPanel tableLayoutPanel1;
        private Button button1;

        private readonly TeldeBex.Integrator.EncryptedXmlSettingsService _settingsService = new TeldeBex.Integrator.EncryptedXmlSettingsService();
        private string filePath = "integrator_settings.xml.enc";
        private string masterSecretPassphrase = IntegratorParameters.MasterSecretPassphrase;
        public FormIntegratorSetting()
        {
            InitializeComponent();
        }
        private void FormIntegratorSetting_Load(object sender, EventArgs e)
        {
            lblServiceUrl.Visible = false;
            tbServiceUrl.Visible = false;
            cmbIntegrator.DataSource = Enum.GetValues(typeof(TeldeBex.Integrator.IntegratorType));
            LoadFormSettings();
            // Subscribed only after the data source and the saved selection are set, so binding
            // and restoring the selection do not fire the handler and read the file a second time.
            cmbIntegrator.SelectedIndexChanged += cmbIntegrator_SelectedIndexChanged;
        }
        private void LoadFormSettings()
        {
            var config = _settingsService.LoadEncryptedXml(filePath, masterSecretPassphrase);

            if (config != null)
            {
                cmbIntegrator.SelectedItem = config.ActiveIntegrator;
                ApplyIntegratorUI(config.ActiveIntegrator, config);
            }
            else
            {
                // With no config, the HizliBilisim rows are shown and, because config is null, the
                // URL, user, password and both type-specific boxes are emptied.
                ApplyIntegratorUI(TeldeBex.Integrator.IntegratorType.HizliBilisim, config);
            }
        }
        private void cmbIntegrator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unboxing a null SelectedItem to the enum would throw, so the handler returns
            // instead.
            if (cmbIntegrator.SelectedItem == null) return;

            var selected = (TeldeBex.Integrator.IntegratorType)cmbIntegrator.SelectedItem;
            var config = _settingsService.LoadEncryptedXml(filePath, masterSecretPassphrase);

            ApplyIntegratorUI(selected, config);
        }
        private void ApplyIntegratorUI(TeldeBex.Integrator.IntegratorType integratorType, TeldeBex.Integrator.IntegratorConfig config)
        {
            ApplyIntegratorUI(integratorType);

            // Only the first entry of this type is used; SaveSettingsFromUI picks the same first
            // entry, so any later duplicate is neither shown nor updated.
            var p = config?.Providers?.FirstOrDefault(x => x.Type == integratorType);
            if (p != null)
            {
                tbServiceUrl.Text = p.ServiceUrl ?? "";
                tbUsername.Text = p.Username ?? "";
                tbPassword.Text = p.Password ?? "";
                tbSecretKey.Text = p.SecretKey ?? "";
                tbApiKey.Text = p.ApiKey ?? "";

                tbMeslekMensubuKey.Text = p.MeslekMensubuKey ?? "";
                tbKimlikNumarasi.Text = p.IdentityNumber ?? "";
            }
            else
            {
                // Emptying these boxes keeps the previous type's values from carrying over; ApiKey
                // and SecretKey keep their current text.
                tbServiceUrl.Text = "";
                tbUsername.Text = "";
                tbPassword.Text = "";
                tbMeslekMensubuKey.Text = "";
                tbKimlikNumarasi.Text = "";
            }
        }
        private void ApplyIntegratorUI(TeldeBex.Integrator.IntegratorType type)
        {
            // Suspending both form and table batches the four hides and at most one show, so
            // ResumeLayout(true) recalculates the auto-sized rows once.
            SuspendLayout();
            tableLayoutPanel1.SuspendLayout();

            // Önce hepsini gizle
            SetRowVisibility(false, lblMeslekMensubuKey, tbMeslekMensubuKey);
            SetRowVisibility(false, lblKimlikNumarasi, tbKimlikNumarasi);
            SetRowVisibility(false, lblApiKey, tbApiKey);
            SetRowVisibility(false, lblSecretKey, tbSecretKey);

            // Only Pavo and HizliBilisim reveal a row; any other type, Logo included, leaves all
            // four optional rows hidden.
            switch (type)
            {
                case TeldeBex.Integrator.IntegratorType.Pavo:
                    SetRowVisibility(true, lblKimlikNumarasi, tbKimlikNumarasi);
                    break;

                case TeldeBex.Integrator.IntegratorType.HizliBilisim:
                    SetRowVisibility(true, lblMeslekMensubuKey, tbMeslekMensubuKey);
                    break;
            }

            tableLayoutPanel1.ResumeLayout(true);
            ResumeLayout(true);
        }
        private void SetRowVisibility(bool visible, params Control[] controls)
        {
            foreach (var c in controls)
                c.Visible = visible;
        }
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbIntegrator.SelectedItem == null) return;

            var selectedIntegrator = (TeldeBex.Integrator.IntegratorType)cmbIntegrator.SelectedItem;

            // Every field is trimmed except Password, which is taken as typed, so surrounding
            // spaces are kept.
            var input = new TeldeBex.Integrator.ProviderSetting
            {
                ServiceUrl = tbServiceUrl.Text.Trim(),
                Username = tbUsername.Text.Trim(),
                Password = tbPassword.Text,
                SecretKey = tbSecretKey.Text.Trim(),
                ApiKey = tbApiKey.Text.Trim(),
                MeslekMensubuKey = tbMeslekMensubuKey.Text.Trim(),
                IdentityNumber = tbKimlikNumarasi.Text.Trim()
            };

            try
            {
                await SaveSettingsFromUI(selectedIntegrator, input);
                // On an exception DialogResult stays unset, so a modal form stays open with the
                // entered values.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Hata oluştu: {ex.Message}", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Contains no await, so the whole merge and SaveConfig run synchronously before the
        /// returned task completes. Example: the config holds only a Pavo entry and HizliBilisim is
        /// saved; a new HizliBilisim entry is appended, the Pavo entry is left as it is, and
        /// ActiveIntegrator becomes HizliBilisim.
        /// </summary>
        public async Task SaveSettingsFromUI(
    TeldeBex.Integrator.IntegratorType selectedIntegrator,
    TeldeBex.Integrator.ProviderSetting input)
        {
            var config = IntegratorParameters.GetConfig() ?? new TeldeBex.Integrator.IntegratorConfig();

            if (config.Providers == null) config.Providers = new List<TeldeBex.Integrator.ProviderSetting>();

            var setting = config.Providers.FirstOrDefault(p => p.Type == selectedIntegrator);
            if (setting == null)
            {
                setting = new TeldeBex.Integrator.ProviderSetting { Type = selectedIntegrator };
                config.Providers.Add(setting);
            }

            // ServiceUrl is copied for every type; fields not copied below keep their stored
            // values, and a type outside the switch updates only ServiceUrl.
            setting.ServiceUrl = input.ServiceUrl;
            switch (selectedIntegrator)
            {
                case TeldeBex.Integrator.IntegratorType.HizliBilisim:
                    setting.Username = input.Username;
                    setting.Password = input.Password;
                    setting.ApiKey = input.ApiKey;
                    setting.SecretKey = input.SecretKey;
                    setting.MeslekMensubuKey = input.MeslekMensubuKey;

                    break;

                case TeldeBex.Integrator.IntegratorType.Pavo:
                    setting.Username = input.Username;
                    setting.Password = input.Password;
                    setting.IdentityNumber = input.IdentityNumber;
                    break;

                case TeldeBex.Integrator.IntegratorType.Logo:
                    setting.Username = input.Username;
                    setting.Password = input.Password;
                    // The form has no boxes for firm and period numbers; without them the stored values stay.
                    setting.FirmNo = input.FirmNo ?? setting.FirmNo;
                    setting.PeriodNo = input.PeriodNo ?? setting.PeriodNo;
                    break;
            }

            // LoadFormSettings reads this value to choose the selection when the form opens.
            config.ActiveIntegrator = selectedIntegrator;

            IntegratorParameters.SaveConfig(config);
        }

        /// <summary>
        /// The form has no control box, so this button and a successful save are the only ways
        /// shown to close it; Close on a modal dialog leaves DialogResult as Cancel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels go in column 0 and inputs in column 1, with rows 0 to 7 holding the integrator,
        /// URL, ApiKey, SecretKey, user, password, MeslekMensubuKey and identity number; the
        /// table's cells override the Location values.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbIntegrator = new ComboBox();
            this.label1 = new Label();
            this.tbServiceUrl = new TextBox();
            this.btnSave = new Button();
            this.lblServiceUrl = new Label();
            this.label3 = new Label();
            this.tbUsername = new TextBox();
            this.label4 = new Label();
            this.tbPassword = new TextBox();
            this.lblMeslekMensubuKey = new Label();
            this.tbMeslekMensubuKey = new TextBox();
            this.lblKimlikNumarasi = new Label();
            this.tbKimlikNumarasi = new TextBox();
            this.lblApiKey = new Label();
            this.tbApiKey = new TextBox();
            this.lblSecretKey = new Label();
            this.tbSecretKey = new TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.button1 = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbIntegrator
            // 
            this.cmbIntegrator.FormattingEnabled = true;
            this.cmbIntegrator.Location = new Point(155, 3);
            this.cmbIntegrator.Name = "cmbIntegrator";
            this.cmbIntegrator.Size = new Size(214, 21);
            this.cmbIntegrator.TabIndex = 0;
            this.cmbIntegrator.Text = "Pavo";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Entegratör Firma";
            // 
            // tbServiceUrl
            // 
            this.tbServiceUrl.Location = new Point(155, 30);
            this.tbServiceUrl.Name = "tbServiceUrl";
            this.tbServiceUrl.Size = new Size(388, 20);
            this.tbServiceUrl.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Location = new Point(370, 270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 34);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Kaydet";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblServiceUrl
            // 
            this.lblServiceUrl.AutoSize = true;
            this.lblServiceUrl.Location = new Point(3, 27);
            this.lblServiceUrl.Name = "lblServiceUrl";
            this.lblServiceUrl.Size = new Size(38, 13);
            this.lblServiceUrl.TabIndex = 4;
            this.lblServiceUrl.Text = "Api Url";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 105);
            this.label3.Name = "label3";
            this.label3.Size = new Size(46, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Kullanıcı";
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new Point(155, 108);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new Size(159, 20);
            this.tbUsername.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 131);
            this.label4.Name = "label4";
            this.label4.Size = new Size(28, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Şifre";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new Point(155, 134);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(159, 20);
            this.tbPassword.TabIndex = 7;
            // 
            // lblMeslekMensubuKey
            // 
            this.lblMeslekMensubuKey.AutoSize = true;
            this.lblMeslekMensubuKey.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblMeslekMensubuKey.Location = new Point(3, 157);
            this.lblMeslekMensubuKey.Name = "lblMeslekMensubuKey";
            this.lblMeslekMensubuKey.Size = new Size(109, 13);
            this.lblMeslekMensubuKey.TabIndex = 10;
            this.lblMeslekMensubuKey.Text = "Meslek Mensubu Key";
            // 
            // tbMeslekMensubuKey
            // 
            this.tbMeslekMensubuKey.Location = new Point(155, 160);
            this.tbMeslekMensubuKey.Name = "tbMeslekMensubuKey";
            this.tbMeslekMensubuKey.Size = new Size(326, 20);
            this.tbMeslekMensubuKey.TabIndex = 9;
            // 
            // lblKimlikNumarasi
            // 
            this.lblKimlikNumarasi.AutoSize = true;
            this.lblKimlikNumarasi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblKimlikNumarasi.Location = new Point(3, 183);
            this.lblKimlikNumarasi.Name = "lblKimlikNumarasi";
            this.lblKimlikNumarasi.Size = new Size(146, 13);
            this.lblKimlikNumarasi.TabIndex = 12;
            this.lblKimlikNumarasi.Text = "Kimlik Numarası (TCKN/VKN)";
            // 
            // tbKimlikNumarasi
            // 
            this.tbKimlikNumarasi.Location = new Point(155, 186);
            this.tbKimlikNumarasi.Name = "tbKimlikNumarasi";
            this.tbKimlikNumarasi.Size = new Size(159, 20);
            this.tbKimlikNumarasi.TabIndex = 11;
            // 
            // lblApiKey
            // 
            this.lblApiKey.AutoSize = true;
            this.lblApiKey.Location = new Point(3, 53);
            this.lblApiKey.Name = "lblApiKey";
            this.lblApiKey.Size = new Size(40, 13);
            this.lblApiKey.TabIndex = 15;
            this.lblApiKey.Text = "ApiKey";
            // 
            // tbApiKey
            // 
            this.tbApiKey.Location = new Point(155, 56);
            this.tbApiKey.Name = "tbApiKey";
            this.tbApiKey.Size = new Size(159, 20);
            this.tbApiKey.TabIndex = 14;
            // 
            // lblSecretKey
            // 
            this.lblSecretKey.AutoSize = true;
            this.lblSecretKey.Location = new Point(3, 79);
            this.lblSecretKey.Name = "lblSecretKey";
            this.lblSecretKey.Size = new Size(56, 13);
            this.lblSecretKey.TabIndex = 17;
            this.lblSecretKey.Text = "SecretKey";
            // 
            // tbSecretKey
            // 
            this.tbSecretKey.Location = new Point(155, 82);
            this.tbSecretKey.Name = "tbSecretKey";
            this.tbSecretKey.Size = new Size(159, 20);
            this.tbSecretKey.TabIndex = 16;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblKimlikNumarasi, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblSecretKey, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbIntegrator, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMeslekMensubuKey, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblServiceUrl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblApiKey, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tbServiceUrl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbApiKey, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbSecretKey, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbUsername, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbPassword, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tbMeslekMensubuKey, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.tbKimlikNumarasi, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Location = new Point(12, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(572, 233);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // button1
            // 
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(507, 270);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 34);
            this.button1.TabIndex = 19;
            this.button1.Text = "Vazgeç";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // FormIntegratorSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(594, 316);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnSave);
            this.Name = "FormIntegratorSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Integrator Tanimlama";
            this.Load += new EventHandler(this.FormIntegratorSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
