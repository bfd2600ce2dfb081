namespace TeldeBex
{
    partial class FormCashReportSmart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStart = new System.Windows.Forms.Button();
            this.cbSalesmanBegin = new System.Windows.Forms.ComboBox();
            this.lblSalesman = new System.Windows.Forms.Label();
            this.tbVardiya = new System.Windows.Forms.TextBox();
            this.cbVardiya = new System.Windows.Forms.CheckBox();
            this.dtTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dtDateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblDateEnd = new System.Windows.Forms.Label();
            this.dtTimeBegin = new System.Windows.Forms.DateTimePicker();
            this.dtDateBegin = new System.Windows.Forms.DateTimePicker();
            this.lblDateBegin = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblVoidDocument = new System.Windows.Forms.Label();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.cbSalesmanBegin);
            this.panel1.Controls.Add(this.lblSalesman);
            this.panel1.Controls.Add(this.tbVardiya);
            this.panel1.Controls.Add(this.cbVardiya);
            this.panel1.Controls.Add(this.dtTimeEnd);
            this.panel1.Controls.Add(this.dtDateEnd);
            this.panel1.Controls.Add(this.lblDateEnd);
            this.panel1.Controls.Add(this.dtTimeBegin);
            this.panel1.Controls.Add(this.dtDateBegin);
            this.panel1.Controls.Add(this.lblDateBegin);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 84);
            this.panel1.TabIndex = 0;
            // 
            // lblDateBegin
            // 
            this.lblDateBegin.AutoSize = true;
            this.lblDateBegin.Location = new System.Drawing.Point(12, 15);
            this.lblDateBegin.Name = "lblDateBegin";
            this.lblDateBegin.Size = new System.Drawing.Size(58, 13);
            this.lblDateBegin.TabIndex = 0;
            this.lblDateBegin.Text = "Başlangıç";
            // 
            // dtDateBegin
            // 
            this.dtDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateBegin.Location = new System.Drawing.Point(90, 11);
            this.dtDateBegin.Name = "dtDateBegin";
            this.dtDateBegin.Size = new System.Drawing.Size(110, 20);
            this.dtDateBegin.TabIndex = 1;
            // 
            // dtTimeBegin
            // 
            this.dtTimeBegin.CustomFormat = "HH:mm";
            this.dtTimeBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimeBegin.Location = new System.Drawing.Point(206, 11);
            this.dtTimeBegin.Name = "dtTimeBegin";
            this.dtTimeBegin.ShowUpDown = true;
            this.dtTimeBegin.Size = new System.Drawing.Size(70, 20);
            this.dtTimeBegin.TabIndex = 2;
            // 
            // lblDateEnd
            // 
            this.lblDateEnd.AutoSize = true;
            this.lblDateEnd.Location = new System.Drawing.Point(12, 49);
            this.lblDateEnd.Name = "lblDateEnd";
            this.lblDateEnd.Size = new System.Drawing.Size(29, 13);
            this.lblDateEnd.TabIndex = 3;
            this.lblDateEnd.Text = "Bitiş";
            // 
            // dtDateEnd
            // 
            this.dtDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateEnd.Location = new System.Drawing.Point(90, 45);
            this.dtDateEnd.Name = "dtDateEnd";
            this.dtDateEnd.Size = new System.Drawing.Size(110, 20);
            this.dtDateEnd.TabIndex = 4;
            // 
            // dtTimeEnd
            // 
            this.dtTimeEnd.CustomFormat = "HH:mm";
            this.dtTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimeEnd.Location = new System.Drawing.Point(206, 45);
            this.dtTimeEnd.Name = "dtTimeEnd";
            this.dtTimeEnd.ShowUpDown = true;
            this.dtTimeEnd.Size = new System.Drawing.Size(70, 20);
            this.dtTimeEnd.TabIndex = 5;
            // 
            // cbVardiya
            // 
            this.cbVardiya.AutoSize = true;
            this.cbVardiya.Location = new System.Drawing.Point(300, 13);
            this.cbVardiya.Name = "cbVardiya";
            this.cbVardiya.Size = new System.Drawing.Size(87, 17);
            this.cbVardiya.TabIndex = 6;
            this.cbVardiya.Text = "Vardiya Kodu";
            this.cbVardiya.UseVisualStyleBackColor = true;
            // 
            // tbVardiya
            // 
            this.tbVardiya.Location = new System.Drawing.Point(400, 11);
            this.tbVardiya.Name = "tbVardiya";
            this.tbVardiya.Size = new System.Drawing.Size(150, 20);
            this.tbVardiya.TabIndex = 7;
            // 
            // lblSalesman
            // 
            this.lblSalesman.AutoSize = true;
            this.lblSalesman.Location = new System.Drawing.Point(300, 49);
            this.lblSalesman.Name = "lblSalesman";
            this.lblSalesman.Size = new System.Drawing.Size(73, 13);
            this.lblSalesman.TabIndex = 8;
            this.lblSalesman.Text = "Satış Elemanı";
            // 
            // cbSalesmanBegin
            // 
            this.cbSalesmanBegin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSalesmanBegin.FormattingEnabled = true;
            this.cbSalesmanBegin.Location = new System.Drawing.Point(400, 45);
            this.cbSalesmanBegin.Name = "cbSalesmanBegin";
            this.cbSalesmanBegin.Size = new System.Drawing.Size(250, 21);
            this.cbSalesmanBegin.TabIndex = 9;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(680, 11);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(120, 55);
            this.btnStart.TabIndex = 10;
            this.btnStart.Text = "Raporla";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col1,
            this.col2,
            this.col3,
            this.col4,
            this.col5,
            this.col6,
            this.col7});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 84);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(884, 343);
            this.dataGridView1.TabIndex = 1;
            // 
            // col1
            // 
            this.col1.DataPropertyName = "col1";
            this.col1.FillWeight = 160F;
            this.col1.HeaderText = "İşlem";
            this.col1.Name = "col1";
            this.col1.ReadOnly = true;
            // 
            // col2
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.col2.DataPropertyName = "col2";
            this.col2.DefaultCellStyle = dataGridViewCellStyle1;
            this.col2.HeaderText = "Kasa";
            this.col2.Name = "col2";
            this.col2.ReadOnly = true;
            // 
            // col3
            // 
            this.col3.DataPropertyName = "col3";
            this.col3.DefaultCellStyle = dataGridViewCellStyle1;
            this.col3.HeaderText = "Kredi Kartı";
            this.col3.Name = "col3";
            this.col3.ReadOnly = true;
            // 
            // col4
            // 
            this.col4.DataPropertyName = "col4";
            this.col4.DefaultCellStyle = dataGridViewCellStyle1;
            this.col4.HeaderText = "Açık Hesap Fatura";
            this.col4.Name = "col4";
            this.col4.ReadOnly = true;
            // 
            // col5
            // 
            this.col5.DataPropertyName = "col5";
            this.col5.DefaultCellStyle = dataGridViewCellStyle1;
            this.col5.HeaderText = "İrsaliye";
            this.col5.Name = "col5";
            this.col5.ReadOnly = true;
            // 
            // col6
            // 
            this.col6.DataPropertyName = "col6";
            this.col6.DefaultCellStyle = dataGridViewCellStyle1;
            this.col6.HeaderText = "Havale";
            this.col6.Name = "col6";
            this.col6.ReadOnly = true;
            // 
            // col7
            // 
            this.col7.DataPropertyName = "col7";
            this.col7.DefaultCellStyle = dataGridViewCellStyle1;
            this.col7.HeaderText = "Toplam";
            this.col7.Name = "col7";
            this.col7.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblVoidDocument);
            this.panel2.Controls.Add(this.lblRecordCount);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 427);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(884, 34);
            this.panel2.TabIndex = 2;
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.AutoSize = true;
            this.lblRecordCount.Location = new System.Drawing.Point(12, 10);
            this.lblRecordCount.Name = "lblRecordCount";
            this.lblRecordCount.Size = new System.Drawing.Size(0, 13);
            this.lblRecordCount.TabIndex = 0;
            // 
            // lblVoidDocument
            // 
            this.lblVoidDocument.AutoSize = true;
            this.lblVoidDocument.ForeColor = System.Drawing.Color.Crimson;
            this.lblVoidDocument.Location = new System.Drawing.Point(440, 10);
            this.lblVoidDocument.Name = "lblVoidDocument";
            this.lblVoidDocument.Size = new System.Drawing.Size(0, 13);
            this.lblVoidDocument.TabIndex = 1;
            // 
            // FormCashReportSmart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FormCashReportSmart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kasa Raporu";
            this.Load += new System.EventHandler(this.FormCashReportSmart_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ComboBox cbSalesmanBegin;
        private System.Windows.Forms.Label lblSalesman;
        private System.Windows.Forms.TextBox tbVardiya;
        private System.Windows.Forms.CheckBox cbVardiya;
        private System.Windows.Forms.DateTimePicker dtTimeEnd;
        private System.Windows.Forms.DateTimePicker dtDateEnd;
        private System.Windows.Forms.Label lblDateEnd;
        private System.Windows.Forms.DateTimePicker dtTimeBegin;
        private System.Windows.Forms.DateTimePicker dtDateBegin;
        private System.Windows.Forms.Label lblDateBegin;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn col7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblVoidDocument;
        private System.Windows.Forms.Label lblRecordCount;
    }
}
