namespace PosApp_PC
{
    partial class RcpForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.txtAdAddress = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAdName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbAdType = new System.Windows.Forms.ComboBox();
            this.btnOpenAdvance = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAdClientID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAdAmount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnOpenBill = new System.Windows.Forms.Button();
            this.chbBillFiscal = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnBillTransaction = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtBCommName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBVATgr = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBCommFiscValue = new System.Windows.Forms.TextBox();
            this.lblCommFiscalValue = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbBCommType = new System.Windows.Forms.ComboBox();
            this.txtBInstName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBSubcrNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBnumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtBDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBAmount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbInvType = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbInvVKN = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbInvRecType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dtInvDate = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.txtInvClienId = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtInvNum = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnOpenInvoice = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbFontStyle = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btnFoodFooters = new System.Windows.Forms.Button();
            this.cmbFonts = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtFoodFooter = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnOpenFood = new System.Windows.Forms.Button();
            this.chbPosponedPrint = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnFreeText = new System.Windows.Forms.Button();
            this.txtFreeText = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.btnSellDepDiscount = new System.Windows.Forms.Button();
            this.btnSellDiscItem = new System.Windows.Forms.Button();
            this.cbArtDepDiscPerc = new System.Windows.Forms.CheckBox();
            this.txtArtDepDisc = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.btnAddPerc = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDiscPerc = new System.Windows.Forms.Button();
            this.btnDisc = new System.Windows.Forms.Button();
            this.txtDiscAdd = new System.Windows.Forms.TextBox();
            this.cbExact = new System.Windows.Forms.CheckBox();
            this.txtPaymentSum = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnCloseRcp = new System.Windows.Forms.Button();
            this.cmbPayment = new System.Windows.Forms.ComboBox();
            this.btnPay = new System.Windows.Forms.Button();
            this.cmbVoidItems = new System.Windows.Forms.ComboBox();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnSellDep = new System.Windows.Forms.Button();
            this.btnSellItem = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.txtDepNo = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtPrGr = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtPLU = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtMU = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnFiscalRcp = new System.Windows.Forms.Button();
            this.btnNonFiscal = new System.Windows.Forms.Button();
            this.txtFoodResult = new System.Windows.Forms.TextBox();
            this.btnClearFood = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnOpenTickSale = new System.Windows.Forms.Button();
            this.txtTickSerialNo = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.dtTickDate = new System.Windows.Forms.DateTimePicker();
            this.label43 = new System.Windows.Forms.Label();
            this.txtTickAddress = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtTickName = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cmbTickType = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtTickClientID = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtTickAmount = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.txtCarNum = new System.Windows.Forms.TextBox();
            this.dtCarDate = new System.Windows.Forms.DateTimePicker();
            this.btnOpenCarParkRcp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.txtAdAddress);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.txtAdName);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.cmbAdType);
            this.groupBox1.Controls.Add(this.btnOpenAdvance);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtAdClientID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtAdAmount);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(16, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(254, 314);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Open Advance non-fiscal receipt";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(13, 207);
            this.textBox2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(228, 33);
            this.textBox2.TabIndex = 26;
            this.textBox2.Text = "NOTE: Fields \"Name / Surname\" and \"Address\" can be empty!";
            // 
            // txtAdAddress
            // 
            this.txtAdAddress.Location = new System.Drawing.Point(144, 162);
            this.txtAdAddress.Margin = new System.Windows.Forms.Padding(4);
            this.txtAdAddress.Name = "txtAdAddress";
            this.txtAdAddress.Size = new System.Drawing.Size(96, 22);
            this.txtAdAddress.TabIndex = 11;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 166);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 17);
            this.label23.TabIndex = 10;
            this.label23.Text = "Address";
            // 
            // txtAdName
            // 
            this.txtAdName.Location = new System.Drawing.Point(144, 130);
            this.txtAdName.Margin = new System.Windows.Forms.Padding(4);
            this.txtAdName.Name = "txtAdName";
            this.txtAdName.Size = new System.Drawing.Size(96, 22);
            this.txtAdName.TabIndex = 9;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 134);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(114, 17);
            this.label22.TabIndex = 8;
            this.label22.Text = "Name / Surname";
            // 
            // cmbAdType
            // 
            this.cmbAdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdType.FormattingEnabled = true;
            this.cmbAdType.Items.AddRange(new object[] {
            "VKN",
            "TCKN"});
            this.cmbAdType.Location = new System.Drawing.Point(144, 97);
            this.cmbAdType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbAdType.Name = "cmbAdType";
            this.cmbAdType.Size = new System.Drawing.Size(96, 24);
            this.cmbAdType.TabIndex = 7;
            // 
            // btnOpenAdvance
            // 
            this.btnOpenAdvance.Location = new System.Drawing.Point(12, 268);
            this.btnOpenAdvance.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenAdvance.Name = "btnOpenAdvance";
            this.btnOpenAdvance.Size = new System.Drawing.Size(228, 38);
            this.btnOpenAdvance.TabIndex = 6;
            this.btnOpenAdvance.Text = "Open Advance Receipt";
            this.btnOpenAdvance.UseVisualStyleBackColor = true;
            this.btnOpenAdvance.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 101);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Type VKN/TCKN*";
            // 
            // txtAdClientID
            // 
            this.txtAdClientID.Location = new System.Drawing.Point(144, 65);
            this.txtAdClientID.Margin = new System.Windows.Forms.Padding(4);
            this.txtAdClientID.Name = "txtAdClientID";
            this.txtAdClientID.Size = new System.Drawing.Size(96, 22);
            this.txtAdClientID.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 69);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Cliend ID*";
            // 
            // txtAdAmount
            // 
            this.txtAdAmount.Location = new System.Drawing.Point(144, 33);
            this.txtAdAmount.Margin = new System.Windows.Forms.Padding(4);
            this.txtAdAmount.Name = "txtAdAmount";
            this.txtAdAmount.Size = new System.Drawing.Size(96, 22);
            this.txtAdAmount.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 37);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Amount*";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.btnBillTransaction);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.txtBCommName);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtBVATgr);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtBCommFiscValue);
            this.groupBox2.Controls.Add(this.lblCommFiscalValue);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.cmbBCommType);
            this.groupBox2.Controls.Add(this.txtBInstName);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtBSubcrNo);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtBnumber);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.dtBDate);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtBAmount);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(431, 57);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(445, 270);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bill Transaction";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnOpenBill);
            this.groupBox6.Controls.Add(this.chbBillFiscal);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Location = new System.Drawing.Point(10, 91);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(147, 100);
            this.groupBox6.TabIndex = 30;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Open Bill Receipt";
            // 
            // btnOpenBill
            // 
            this.btnOpenBill.Location = new System.Drawing.Point(7, 50);
            this.btnOpenBill.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenBill.Name = "btnOpenBill";
            this.btnOpenBill.Size = new System.Drawing.Size(133, 39);
            this.btnOpenBill.TabIndex = 8;
            this.btnOpenBill.Text = "Open Bill Receipt";
            this.btnOpenBill.UseVisualStyleBackColor = true;
            this.btnOpenBill.Click += new System.EventHandler(this.btnOpenBill_Click);
            // 
            // chbBillFiscal
            // 
            this.chbBillFiscal.AutoSize = true;
            this.chbBillFiscal.Location = new System.Drawing.Point(123, 27);
            this.chbBillFiscal.Name = "chbBillFiscal";
            this.chbBillFiscal.Size = new System.Drawing.Size(18, 17);
            this.chbBillFiscal.TabIndex = 26;
            this.chbBillFiscal.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 26);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 17);
            this.label10.TabIndex = 27;
            this.label10.Text = "is Bill Fiscal";
            // 
            // btnBillTransaction
            // 
            this.btnBillTransaction.Location = new System.Drawing.Point(167, 236);
            this.btnBillTransaction.Name = "btnBillTransaction";
            this.btnBillTransaction.Size = new System.Drawing.Size(270, 27);
            this.btnBillTransaction.TabIndex = 29;
            this.btnBillTransaction.Text = "Do Bill Transaction";
            this.btnBillTransaction.UseVisualStyleBackColor = true;
            this.btnBillTransaction.Click += new System.EventHandler(this.btnBillTransaction_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(330, 0);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(105, 17);
            this.label37.TabIndex = 28;
            this.label37.Text = "Bill Transaction";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(10, 199);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(145, 59);
            this.textBox1.TabIndex = 25;
            this.textBox1.Text = "NOTE: Fields \"Commision Fiscal Value\" and \"Commision Name\" can be empty!";
            // 
            // txtBCommName
            // 
            this.txtBCommName.Location = new System.Drawing.Point(281, 207);
            this.txtBCommName.Margin = new System.Windows.Forms.Padding(4);
            this.txtBCommName.Name = "txtBCommName";
            this.txtBCommName.Size = new System.Drawing.Size(156, 22);
            this.txtBCommName.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(164, 210);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(117, 17);
            this.label12.TabIndex = 23;
            this.label12.Text = "Commision Name";
            // 
            // txtBVATgr
            // 
            this.txtBVATgr.Location = new System.Drawing.Point(281, 177);
            this.txtBVATgr.Margin = new System.Windows.Forms.Padding(4);
            this.txtBVATgr.Name = "txtBVATgr";
            this.txtBVATgr.Size = new System.Drawing.Size(156, 22);
            this.txtBVATgr.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(164, 180);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 17);
            this.label11.TabIndex = 21;
            this.label11.Text = "VAT Group*";
            // 
            // txtBCommFiscValue
            // 
            this.txtBCommFiscValue.Location = new System.Drawing.Point(328, 147);
            this.txtBCommFiscValue.Margin = new System.Windows.Forms.Padding(4);
            this.txtBCommFiscValue.Name = "txtBCommFiscValue";
            this.txtBCommFiscValue.Size = new System.Drawing.Size(109, 22);
            this.txtBCommFiscValue.TabIndex = 20;
            // 
            // lblCommFiscalValue
            // 
            this.lblCommFiscalValue.AutoSize = true;
            this.lblCommFiscalValue.Location = new System.Drawing.Point(164, 150);
            this.lblCommFiscalValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCommFiscalValue.Name = "lblCommFiscalValue";
            this.lblCommFiscalValue.Size = new System.Drawing.Size(161, 17);
            this.lblCommFiscalValue.TabIndex = 19;
            this.lblCommFiscalValue.Text = "Commision Fiscal Value*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(164, 119);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 17);
            this.label9.TabIndex = 18;
            this.label9.Text = "Comm. Type*";
            // 
            // cmbBCommType
            // 
            this.cmbBCommType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBCommType.FormattingEnabled = true;
            this.cmbBCommType.Location = new System.Drawing.Point(281, 115);
            this.cmbBCommType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbBCommType.Name = "cmbBCommType";
            this.cmbBCommType.Size = new System.Drawing.Size(156, 24);
            this.cmbBCommType.TabIndex = 8;
            this.cmbBCommType.SelectedIndexChanged += new System.EventHandler(this.cmbBCommType_SelectedIndexChanged);
            // 
            // txtBInstName
            // 
            this.txtBInstName.Location = new System.Drawing.Point(281, 80);
            this.txtBInstName.Margin = new System.Windows.Forms.Padding(4);
            this.txtBInstName.Name = "txtBInstName";
            this.txtBInstName.Size = new System.Drawing.Size(156, 22);
            this.txtBInstName.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(164, 83);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 17);
            this.label8.TabIndex = 16;
            this.label8.Text = "Institution Name*";
            // 
            // txtBSubcrNo
            // 
            this.txtBSubcrNo.Location = new System.Drawing.Point(281, 50);
            this.txtBSubcrNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtBSubcrNo.Name = "txtBSubcrNo";
            this.txtBSubcrNo.Size = new System.Drawing.Size(156, 22);
            this.txtBSubcrNo.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(164, 53);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 17);
            this.label7.TabIndex = 14;
            this.label7.Text = "Subscriber No*";
            // 
            // txtBnumber
            // 
            this.txtBnumber.Location = new System.Drawing.Point(82, 51);
            this.txtBnumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtBnumber.Name = "txtBnumber";
            this.txtBnumber.Size = new System.Drawing.Size(74, 22);
            this.txtBnumber.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 54);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 17);
            this.label6.TabIndex = 12;
            this.label6.Text = "Number*";
            // 
            // dtBDate
            // 
            this.dtBDate.CustomFormat = "\"ddMMyy\"";
            this.dtBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBDate.Location = new System.Drawing.Point(82, 23);
            this.dtBDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtBDate.Name = "dtBDate";
            this.dtBDate.Size = new System.Drawing.Size(74, 22);
            this.dtBDate.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 28);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "Date*";
            // 
            // txtBAmount
            // 
            this.txtBAmount.Location = new System.Drawing.Point(281, 19);
            this.txtBAmount.Margin = new System.Windows.Forms.Padding(4);
            this.txtBAmount.Name = "txtBAmount";
            this.txtBAmount.Size = new System.Drawing.Size(156, 22);
            this.txtBAmount.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 22);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 17);
            this.label4.TabIndex = 8;
            this.label4.Text = "Amount*";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbInvType);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.cmbInvVKN);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.cmbInvRecType);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.dtInvDate);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtInvClienId);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txtInvNum);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.btnOpenInvoice);
            this.groupBox3.Location = new System.Drawing.Point(529, 336);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(347, 187);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Open Invoice Receipt";
            // 
            // cmbInvType
            // 
            this.cmbInvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvType.FormattingEnabled = true;
            this.cmbInvType.Items.AddRange(new object[] {
            "FATURA",
            "E-FATURA",
            "E-ARSIV FATURA"});
            this.cmbInvType.Location = new System.Drawing.Point(255, 90);
            this.cmbInvType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbInvType.Name = "cmbInvType";
            this.cmbInvType.Size = new System.Drawing.Size(82, 24);
            this.cmbInvType.TabIndex = 26;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(159, 93);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 17);
            this.label20.TabIndex = 25;
            this.label20.Text = "Type Invoice*";
            // 
            // cmbInvVKN
            // 
            this.cmbInvVKN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvVKN.FormattingEnabled = true;
            this.cmbInvVKN.Items.AddRange(new object[] {
            "VKN",
            "TCKN"});
            this.cmbInvVKN.Location = new System.Drawing.Point(255, 56);
            this.cmbInvVKN.Margin = new System.Windows.Forms.Padding(4);
            this.cmbInvVKN.Name = "cmbInvVKN";
            this.cmbInvVKN.Size = new System.Drawing.Size(82, 24);
            this.cmbInvVKN.TabIndex = 24;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(159, 59);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(82, 17);
            this.label19.TabIndex = 23;
            this.label19.Text = "VKN/TCKN*";
            // 
            // cmbInvRecType
            // 
            this.cmbInvRecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvRecType.FormattingEnabled = true;
            this.cmbInvRecType.Items.AddRange(new object[] {
            "İrsaliye",
            "Bilgi Fişi"});
            this.cmbInvRecType.Location = new System.Drawing.Point(255, 27);
            this.cmbInvRecType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbInvRecType.Name = "cmbInvRecType";
            this.cmbInvRecType.Size = new System.Drawing.Size(82, 24);
            this.cmbInvRecType.TabIndex = 22;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(159, 28);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(97, 17);
            this.label18.TabIndex = 20;
            this.label18.Text = "Type Receipt*";
            // 
            // dtInvDate
            // 
            this.dtInvDate.CustomFormat = "\"ddMMyy\"";
            this.dtInvDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInvDate.Location = new System.Drawing.Point(69, 60);
            this.dtInvDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtInvDate.Name = "dtInvDate";
            this.dtInvDate.Size = new System.Drawing.Size(82, 22);
            this.dtInvDate.TabIndex = 17;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 61);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 17);
            this.label16.TabIndex = 16;
            this.label16.Text = "Date*";
            // 
            // txtInvClienId
            // 
            this.txtInvClienId.Location = new System.Drawing.Point(69, 92);
            this.txtInvClienId.Margin = new System.Windows.Forms.Padding(4);
            this.txtInvClienId.Name = "txtInvClienId";
            this.txtInvClienId.Size = new System.Drawing.Size(82, 22);
            this.txtInvClienId.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 93);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 17);
            this.label15.TabIndex = 14;
            this.label15.Text = "Client ID*";
            // 
            // txtInvNum
            // 
            this.txtInvNum.Location = new System.Drawing.Point(69, 26);
            this.txtInvNum.Margin = new System.Windows.Forms.Padding(4);
            this.txtInvNum.Name = "txtInvNum";
            this.txtInvNum.Size = new System.Drawing.Size(82, 22);
            this.txtInvNum.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 28);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 17);
            this.label13.TabIndex = 10;
            this.label13.Text = "Inv. No";
            // 
            // btnOpenInvoice
            // 
            this.btnOpenInvoice.Location = new System.Drawing.Point(12, 123);
            this.btnOpenInvoice.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenInvoice.Name = "btnOpenInvoice";
            this.btnOpenInvoice.Size = new System.Drawing.Size(325, 36);
            this.btnOpenInvoice.TabIndex = 0;
            this.btnOpenInvoice.Text = "Open Invoice Receipt";
            this.btnOpenInvoice.UseVisualStyleBackColor = true;
            this.btnOpenInvoice.Click += new System.EventHandler(this.btnOpenInvoice_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbFontStyle);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.btnFoodFooters);
            this.groupBox4.Controls.Add(this.cmbFonts);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.txtFoodFooter);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.btnOpenFood);
            this.groupBox4.Location = new System.Drawing.Point(16, 336);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(195, 187);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Open Food Receipt";
            // 
            // cmbFontStyle
            // 
            this.cmbFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontStyle.FormattingEnabled = true;
            this.cmbFontStyle.Location = new System.Drawing.Point(102, 78);
            this.cmbFontStyle.Name = "cmbFontStyle";
            this.cmbFontStyle.Size = new System.Drawing.Size(86, 24);
            this.cmbFontStyle.TabIndex = 19;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(99, 58);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(75, 17);
            this.label35.TabIndex = 18;
            this.label35.Text = "Font Style:";
            // 
            // btnFoodFooters
            // 
            this.btnFoodFooters.Location = new System.Drawing.Point(8, 154);
            this.btnFoodFooters.Name = "btnFoodFooters";
            this.btnFoodFooters.Size = new System.Drawing.Size(180, 27);
            this.btnFoodFooters.TabIndex = 17;
            this.btnFoodFooters.Text = "Buffer Footer Text";
            this.btnFoodFooters.UseVisualStyleBackColor = true;
            this.btnFoodFooters.Click += new System.EventHandler(this.btnFoodFooters_Click);
            // 
            // cmbFonts
            // 
            this.cmbFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFonts.FormattingEnabled = true;
            this.cmbFonts.Location = new System.Drawing.Point(8, 78);
            this.cmbFonts.Name = "cmbFonts";
            this.cmbFonts.Size = new System.Drawing.Size(88, 24);
            this.cmbFonts.TabIndex = 16;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 59);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(76, 17);
            this.label17.TabIndex = 15;
            this.label17.Text = "Font Type:";
            // 
            // txtFoodFooter
            // 
            this.txtFoodFooter.Location = new System.Drawing.Point(8, 126);
            this.txtFoodFooter.Name = "txtFoodFooter";
            this.txtFoodFooter.Size = new System.Drawing.Size(180, 22);
            this.txtFoodFooter.TabIndex = 14;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 107);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(116, 17);
            this.label14.TabIndex = 13;
            this.label14.Text = "Food Footer Text";
            // 
            // btnOpenFood
            // 
            this.btnOpenFood.Location = new System.Drawing.Point(8, 24);
            this.btnOpenFood.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenFood.Name = "btnOpenFood";
            this.btnOpenFood.Size = new System.Drawing.Size(180, 27);
            this.btnOpenFood.TabIndex = 12;
            this.btnOpenFood.Text = "Open Food Receipt";
            this.btnOpenFood.UseVisualStyleBackColor = true;
            this.btnOpenFood.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // chbPosponedPrint
            // 
            this.chbPosponedPrint.AutoSize = true;
            this.chbPosponedPrint.Location = new System.Drawing.Point(350, 26);
            this.chbPosponedPrint.Margin = new System.Windows.Forms.Padding(4);
            this.chbPosponedPrint.Name = "chbPosponedPrint";
            this.chbPosponedPrint.Size = new System.Drawing.Size(127, 21);
            this.chbPosponedPrint.TabIndex = 5;
            this.chbPosponedPrint.Text = "Posponed Print";
            this.chbPosponedPrint.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnFreeText);
            this.groupBox5.Controls.Add(this.txtFreeText);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.btnSellDepDiscount);
            this.groupBox5.Controls.Add(this.btnSellDiscItem);
            this.groupBox5.Controls.Add(this.cbArtDepDiscPerc);
            this.groupBox5.Controls.Add(this.txtArtDepDisc);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.btnAddPerc);
            this.groupBox5.Controls.Add(this.btnAdd);
            this.groupBox5.Controls.Add(this.btnDiscPerc);
            this.groupBox5.Controls.Add(this.btnDisc);
            this.groupBox5.Controls.Add(this.txtDiscAdd);
            this.groupBox5.Controls.Add(this.cbExact);
            this.groupBox5.Controls.Add(this.txtPaymentSum);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.btnCloseRcp);
            this.groupBox5.Controls.Add(this.cmbPayment);
            this.groupBox5.Controls.Add(this.btnPay);
            this.groupBox5.Controls.Add(this.cmbVoidItems);
            this.groupBox5.Controls.Add(this.btnLast);
            this.groupBox5.Controls.Add(this.btnSellDep);
            this.groupBox5.Controls.Add(this.btnSellItem);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.txtDepNo);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.txtItemName);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.txtPrGr);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.txtQty);
            this.groupBox5.Controls.Add(this.txtPLU);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.txtPrice);
            this.groupBox5.Controls.Add(this.txtMU);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Location = new System.Drawing.Point(884, 16);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(356, 507);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Sales";
            // 
            // btnFreeText
            // 
            this.btnFreeText.Location = new System.Drawing.Point(211, 237);
            this.btnFreeText.Margin = new System.Windows.Forms.Padding(4);
            this.btnFreeText.Name = "btnFreeText";
            this.btnFreeText.Size = new System.Drawing.Size(93, 28);
            this.btnFreeText.TabIndex = 307;
            this.btnFreeText.Text = "Print";
            this.btnFreeText.UseVisualStyleBackColor = true;
            this.btnFreeText.Click += new System.EventHandler(this.btnFreeText_Click);
            // 
            // txtFreeText
            // 
            this.txtFreeText.Location = new System.Drawing.Point(211, 214);
            this.txtFreeText.Margin = new System.Windows.Forms.Padding(4);
            this.txtFreeText.Name = "txtFreeText";
            this.txtFreeText.Size = new System.Drawing.Size(92, 22);
            this.txtFreeText.TabIndex = 305;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(224, 195);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(68, 17);
            this.label36.TabIndex = 306;
            this.label36.Text = "Free Text";
            // 
            // btnSellDepDiscount
            // 
            this.btnSellDepDiscount.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.btnSellDepDiscount.Location = new System.Drawing.Point(213, 157);
            this.btnSellDepDiscount.Margin = new System.Windows.Forms.Padding(4);
            this.btnSellDepDiscount.Name = "btnSellDepDiscount";
            this.btnSellDepDiscount.Size = new System.Drawing.Size(128, 34);
            this.btnSellDepDiscount.TabIndex = 304;
            this.btnSellDepDiscount.Text = "Sell Dep With Disc/Add";
            this.btnSellDepDiscount.Click += new System.EventHandler(this.btnSellDepDiscount_Click);
            // 
            // btnSellDiscItem
            // 
            this.btnSellDiscItem.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSellDiscItem.Location = new System.Drawing.Point(213, 120);
            this.btnSellDiscItem.Margin = new System.Windows.Forms.Padding(4);
            this.btnSellDiscItem.Name = "btnSellDiscItem";
            this.btnSellDiscItem.Size = new System.Drawing.Size(128, 34);
            this.btnSellDiscItem.TabIndex = 303;
            this.btnSellDiscItem.Text = "Sell Item With Disc/Add";
            this.btnSellDiscItem.Click += new System.EventHandler(this.btnSellDiscItem_Click);
            // 
            // cbArtDepDiscPerc
            // 
            this.cbArtDepDiscPerc.AutoSize = true;
            this.cbArtDepDiscPerc.Location = new System.Drawing.Point(213, 97);
            this.cbArtDepDiscPerc.Margin = new System.Windows.Forms.Padding(4);
            this.cbArtDepDiscPerc.Name = "cbArtDepDiscPerc";
            this.cbArtDepDiscPerc.Size = new System.Drawing.Size(111, 21);
            this.cbArtDepDiscPerc.TabIndex = 302;
            this.cbArtDepDiscPerc.Text = "Percentage?";
            this.cbArtDepDiscPerc.UseVisualStyleBackColor = true;
            // 
            // txtArtDepDisc
            // 
            this.txtArtDepDisc.Location = new System.Drawing.Point(212, 73);
            this.txtArtDepDisc.Margin = new System.Windows.Forms.Padding(4);
            this.txtArtDepDisc.Name = "txtArtDepDisc";
            this.txtArtDepDisc.Size = new System.Drawing.Size(120, 22);
            this.txtArtDepDisc.TabIndex = 301;
            this.txtArtDepDisc.Text = "1";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(207, 50);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(125, 22);
            this.label34.TabIndex = 300;
            this.label34.Text = "Discount/Addition";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(71, 363);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(158, 17);
            this.label33.TabIndex = 299;
            this.label33.Text = "Discount/Addition Value";
            // 
            // btnAddPerc
            // 
            this.btnAddPerc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPerc.Location = new System.Drawing.Point(212, 412);
            this.btnAddPerc.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddPerc.Name = "btnAddPerc";
            this.btnAddPerc.Size = new System.Drawing.Size(59, 28);
            this.btnAddPerc.TabIndex = 298;
            this.btnAddPerc.Text = "+%";
            this.btnAddPerc.UseVisualStyleBackColor = true;
            this.btnAddPerc.Click += new System.EventHandler(this.btnAddPerc_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(147, 412);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(59, 28);
            this.btnAdd.TabIndex = 297;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDiscPerc
            // 
            this.btnDiscPerc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiscPerc.Location = new System.Drawing.Point(81, 412);
            this.btnDiscPerc.Margin = new System.Windows.Forms.Padding(4);
            this.btnDiscPerc.Name = "btnDiscPerc";
            this.btnDiscPerc.Size = new System.Drawing.Size(59, 28);
            this.btnDiscPerc.TabIndex = 296;
            this.btnDiscPerc.Text = "-%";
            this.btnDiscPerc.UseVisualStyleBackColor = true;
            this.btnDiscPerc.Click += new System.EventHandler(this.btnDiscPerc_Click);
            // 
            // btnDisc
            // 
            this.btnDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisc.Location = new System.Drawing.Point(15, 412);
            this.btnDisc.Margin = new System.Windows.Forms.Padding(4);
            this.btnDisc.Name = "btnDisc";
            this.btnDisc.Size = new System.Drawing.Size(59, 28);
            this.btnDisc.TabIndex = 295;
            this.btnDisc.Text = "-";
            this.btnDisc.UseVisualStyleBackColor = true;
            this.btnDisc.Click += new System.EventHandler(this.btnDisc_Click);
            // 
            // txtDiscAdd
            // 
            this.txtDiscAdd.Location = new System.Drawing.Point(15, 384);
            this.txtDiscAdd.Margin = new System.Windows.Forms.Padding(4);
            this.txtDiscAdd.Name = "txtDiscAdd";
            this.txtDiscAdd.Size = new System.Drawing.Size(259, 22);
            this.txtDiscAdd.TabIndex = 27;
            this.txtDiscAdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbExact
            // 
            this.cbExact.AutoSize = true;
            this.cbExact.Location = new System.Drawing.Point(132, 337);
            this.cbExact.Margin = new System.Windows.Forms.Padding(4);
            this.cbExact.Name = "cbExact";
            this.cbExact.Size = new System.Drawing.Size(72, 21);
            this.cbExact.TabIndex = 294;
            this.cbExact.Text = "Exact?";
            this.cbExact.UseVisualStyleBackColor = true;
            this.cbExact.CheckedChanged += new System.EventHandler(this.cbExact_CheckedChanged);
            // 
            // txtPaymentSum
            // 
            this.txtPaymentSum.Location = new System.Drawing.Point(79, 335);
            this.txtPaymentSum.Margin = new System.Windows.Forms.Padding(4);
            this.txtPaymentSum.Name = "txtPaymentSum";
            this.txtPaymentSum.Size = new System.Drawing.Size(44, 22);
            this.txtPaymentSum.TabIndex = 27;
            this.txtPaymentSum.Text = "3";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(5, 338);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(64, 17);
            this.label32.TabIndex = 293;
            this.label32.Text = "Pay Sum";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(3, 270);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 17);
            this.label31.TabIndex = 292;
            this.label31.Text = "Void type";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 305);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(63, 17);
            this.label30.TabIndex = 291;
            this.label30.Text = "Pay type";
            // 
            // btnCloseRcp
            // 
            this.btnCloseRcp.Location = new System.Drawing.Point(12, 446);
            this.btnCloseRcp.Margin = new System.Windows.Forms.Padding(4);
            this.btnCloseRcp.Name = "btnCloseRcp";
            this.btnCloseRcp.Size = new System.Drawing.Size(260, 28);
            this.btnCloseRcp.TabIndex = 290;
            this.btnCloseRcp.Text = "Close Receipt";
            this.btnCloseRcp.UseVisualStyleBackColor = true;
            this.btnCloseRcp.Click += new System.EventHandler(this.btnCloseRcp_Click);
            // 
            // cmbPayment
            // 
            this.cmbPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayment.FormattingEnabled = true;
            this.cmbPayment.Location = new System.Drawing.Point(79, 302);
            this.cmbPayment.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPayment.Name = "cmbPayment";
            this.cmbPayment.Size = new System.Drawing.Size(124, 24);
            this.cmbPayment.TabIndex = 289;
            // 
            // btnPay
            // 
            this.btnPay.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnPay.Location = new System.Drawing.Point(212, 302);
            this.btnPay.Margin = new System.Windows.Forms.Padding(4);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(63, 57);
            this.btnPay.TabIndex = 288;
            this.btnPay.Text = "Pay";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // cmbVoidItems
            // 
            this.cmbVoidItems.FormattingEnabled = true;
            this.cmbVoidItems.Items.AddRange(new object[] {
            "Last Transaction",
            "Last Payment",
            "All Payment"});
            this.cmbVoidItems.Location = new System.Drawing.Point(79, 263);
            this.cmbVoidItems.Margin = new System.Windows.Forms.Padding(4);
            this.cmbVoidItems.Name = "cmbVoidItems";
            this.cmbVoidItems.Size = new System.Drawing.Size(124, 24);
            this.cmbVoidItems.TabIndex = 287;
            // 
            // btnLast
            // 
            this.btnLast.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnLast.Location = new System.Drawing.Point(212, 265);
            this.btnLast.Margin = new System.Windows.Forms.Padding(4);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(63, 25);
            this.btnLast.TabIndex = 286;
            this.btnLast.Text = "Void";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnSellDep
            // 
            this.btnSellDep.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSellDep.Location = new System.Drawing.Point(115, 225);
            this.btnSellDep.Margin = new System.Windows.Forms.Padding(4);
            this.btnSellDep.Name = "btnSellDep";
            this.btnSellDep.Size = new System.Drawing.Size(96, 25);
            this.btnSellDep.TabIndex = 285;
            this.btnSellDep.Text = "Sell Dep";
            this.btnSellDep.Click += new System.EventHandler(this.btnSellDep_Click);
            // 
            // btnSellItem
            // 
            this.btnSellItem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnSellItem.Location = new System.Drawing.Point(12, 225);
            this.btnSellItem.Margin = new System.Windows.Forms.Padding(4);
            this.btnSellItem.Name = "btnSellItem";
            this.btnSellItem.Size = new System.Drawing.Size(95, 25);
            this.btnSellItem.TabIndex = 284;
            this.btnSellItem.Text = "Sell Item";
            this.btnSellItem.Click += new System.EventHandler(this.btnSellItem_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(11, 196);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(69, 22);
            this.label29.TabIndex = 283;
            this.label29.Text = "Dep №";
            // 
            // txtDepNo
            // 
            this.txtDepNo.Location = new System.Drawing.Point(104, 193);
            this.txtDepNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtDepNo.Name = "txtDepNo";
            this.txtDepNo.Size = new System.Drawing.Size(99, 22);
            this.txtDepNo.TabIndex = 282;
            this.txtDepNo.Text = "1";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 27);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 22);
            this.label21.TabIndex = 276;
            this.label21.Text = "Item Name";
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(103, 23);
            this.txtItemName.Margin = new System.Windows.Forms.Padding(4);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(229, 22);
            this.txtItemName.TabIndex = 270;
            this.txtItemName.Text = "Test Item";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 54);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(89, 22);
            this.label24.TabIndex = 277;
            this.label24.Text = "Prod Group";
            // 
            // txtPrGr
            // 
            this.txtPrGr.Location = new System.Drawing.Point(104, 50);
            this.txtPrGr.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrGr.Name = "txtPrGr";
            this.txtPrGr.Size = new System.Drawing.Size(99, 22);
            this.txtPrGr.TabIndex = 271;
            this.txtPrGr.Text = "1111";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 82);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 22);
            this.label25.TabIndex = 278;
            this.label25.Text = "PLU #";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(104, 161);
            this.txtQty.Margin = new System.Windows.Forms.Padding(4);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(99, 22);
            this.txtQty.TabIndex = 275;
            this.txtQty.Text = "1";
            // 
            // txtPLU
            // 
            this.txtPLU.Location = new System.Drawing.Point(103, 79);
            this.txtPLU.Margin = new System.Windows.Forms.Padding(4);
            this.txtPLU.Name = "txtPLU";
            this.txtPLU.Size = new System.Drawing.Size(100, 22);
            this.txtPLU.TabIndex = 272;
            this.txtPLU.Text = "00001";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 165);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(69, 22);
            this.label26.TabIndex = 279;
            this.label26.Text = "Quantity";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 110);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 22);
            this.label27.TabIndex = 280;
            this.label27.Text = "Measure";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(104, 133);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(99, 22);
            this.txtPrice.TabIndex = 274;
            this.txtPrice.Text = "10";
            // 
            // txtMU
            // 
            this.txtMU.Location = new System.Drawing.Point(103, 106);
            this.txtMU.Margin = new System.Windows.Forms.Padding(4);
            this.txtMU.Name = "txtMU";
            this.txtMU.Size = new System.Drawing.Size(100, 22);
            this.txtMU.TabIndex = 273;
            this.txtMU.Text = "pcs";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 137);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 16);
            this.label28.TabIndex = 281;
            this.label28.Text = "Price";
            // 
            // btnFiscalRcp
            // 
            this.btnFiscalRcp.Location = new System.Drawing.Point(717, 21);
            this.btnFiscalRcp.Margin = new System.Windows.Forms.Padding(4);
            this.btnFiscalRcp.Name = "btnFiscalRcp";
            this.btnFiscalRcp.Size = new System.Drawing.Size(161, 28);
            this.btnFiscalRcp.TabIndex = 7;
            this.btnFiscalRcp.Text = "Open Fiscal Receipt";
            this.btnFiscalRcp.UseVisualStyleBackColor = true;
            this.btnFiscalRcp.Click += new System.EventHandler(this.btnFiscalRcp_Click);
            // 
            // btnNonFiscal
            // 
            this.btnNonFiscal.Location = new System.Drawing.Point(525, 21);
            this.btnNonFiscal.Margin = new System.Windows.Forms.Padding(4);
            this.btnNonFiscal.Name = "btnNonFiscal";
            this.btnNonFiscal.Size = new System.Drawing.Size(184, 28);
            this.btnNonFiscal.TabIndex = 8;
            this.btnNonFiscal.Text = "Open Non-Fiscal Receipt";
            this.btnNonFiscal.UseVisualStyleBackColor = true;
            this.btnNonFiscal.Click += new System.EventHandler(this.btnNonFiscal_Click);
            // 
            // txtFoodResult
            // 
            this.txtFoodResult.Location = new System.Drawing.Point(1248, 56);
            this.txtFoodResult.Multiline = true;
            this.txtFoodResult.Name = "txtFoodResult";
            this.txtFoodResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFoodResult.Size = new System.Drawing.Size(239, 467);
            this.txtFoodResult.TabIndex = 9;
            // 
            // btnClearFood
            // 
            this.btnClearFood.Location = new System.Drawing.Point(1248, 24);
            this.btnClearFood.Name = "btnClearFood";
            this.btnClearFood.Size = new System.Drawing.Size(75, 23);
            this.btnClearFood.TabIndex = 10;
            this.btnClearFood.Text = "Clear";
            this.btnClearFood.UseVisualStyleBackColor = true;
            this.btnClearFood.Click += new System.EventHandler(this.btnClearFood_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnOpenTickSale);
            this.groupBox7.Controls.Add(this.txtTickSerialNo);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.dtTickDate);
            this.groupBox7.Controls.Add(this.label43);
            this.groupBox7.Controls.Add(this.txtTickAddress);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.txtTickName);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.cmbTickType);
            this.groupBox7.Controls.Add(this.label40);
            this.groupBox7.Controls.Add(this.txtTickClientID);
            this.groupBox7.Controls.Add(this.label39);
            this.groupBox7.Controls.Add(this.txtTickAmount);
            this.groupBox7.Controls.Add(this.label38);
            this.groupBox7.Location = new System.Drawing.Point(218, 336);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(304, 187);
            this.groupBox7.TabIndex = 11;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Open Tick Sale Receipt";
            // 
            // btnOpenTickSale
            // 
            this.btnOpenTickSale.Location = new System.Drawing.Point(10, 127);
            this.btnOpenTickSale.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenTickSale.Name = "btnOpenTickSale";
            this.btnOpenTickSale.Size = new System.Drawing.Size(287, 36);
            this.btnOpenTickSale.TabIndex = 37;
            this.btnOpenTickSale.Text = "Open Tick Sale Receipt";
            this.btnOpenTickSale.UseVisualStyleBackColor = true;
            this.btnOpenTickSale.Click += new System.EventHandler(this.btnOpenTickSale_Click);
            // 
            // txtTickSerialNo
            // 
            this.txtTickSerialNo.Location = new System.Drawing.Point(213, 78);
            this.txtTickSerialNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtTickSerialNo.Name = "txtTickSerialNo";
            this.txtTickSerialNo.Size = new System.Drawing.Size(84, 22);
            this.txtTickSerialNo.TabIndex = 36;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(156, 81);
            this.label44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(62, 17);
            this.label44.TabIndex = 35;
            this.label44.Text = "SerialNo";
            // 
            // dtTickDate
            // 
            this.dtTickDate.CustomFormat = "\"ddMMyy\"";
            this.dtTickDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTickDate.Location = new System.Drawing.Point(190, 48);
            this.dtTickDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtTickDate.Name = "dtTickDate";
            this.dtTickDate.ShowCheckBox = true;
            this.dtTickDate.Size = new System.Drawing.Size(107, 22);
            this.dtTickDate.TabIndex = 34;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(156, 53);
            this.label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(38, 17);
            this.label43.TabIndex = 33;
            this.label43.Text = "Date";
            // 
            // txtTickAddress
            // 
            this.txtTickAddress.Location = new System.Drawing.Point(213, 22);
            this.txtTickAddress.Margin = new System.Windows.Forms.Padding(4);
            this.txtTickAddress.Name = "txtTickAddress";
            this.txtTickAddress.Size = new System.Drawing.Size(84, 22);
            this.txtTickAddress.TabIndex = 32;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(158, 25);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(60, 17);
            this.label41.TabIndex = 31;
            this.label41.Text = "Address";
            // 
            // txtTickName
            // 
            this.txtTickName.Location = new System.Drawing.Point(71, 104);
            this.txtTickName.Margin = new System.Windows.Forms.Padding(4);
            this.txtTickName.Name = "txtTickName";
            this.txtTickName.Size = new System.Drawing.Size(84, 22);
            this.txtTickName.TabIndex = 30;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(7, 107);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(45, 17);
            this.label42.TabIndex = 29;
            this.label42.Text = "Name";
            // 
            // cmbTickType
            // 
            this.cmbTickType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTickType.FormattingEnabled = true;
            this.cmbTickType.Items.AddRange(new object[] {
            "VKN",
            "TCKN"});
            this.cmbTickType.Location = new System.Drawing.Point(71, 78);
            this.cmbTickType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbTickType.Name = "cmbTickType";
            this.cmbTickType.Size = new System.Drawing.Size(84, 24);
            this.cmbTickType.TabIndex = 28;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(7, 81);
            this.label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(45, 17);
            this.label40.TabIndex = 27;
            this.label40.Text = "Type*";
            // 
            // txtTickClientID
            // 
            this.txtTickClientID.Location = new System.Drawing.Point(71, 48);
            this.txtTickClientID.Margin = new System.Windows.Forms.Padding(4);
            this.txtTickClientID.Name = "txtTickClientID";
            this.txtTickClientID.Size = new System.Drawing.Size(84, 22);
            this.txtTickClientID.TabIndex = 28;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(7, 51);
            this.label39.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(69, 17);
            this.label39.TabIndex = 27;
            this.label39.Text = "Cliend ID*";
            // 
            // txtTickAmount
            // 
            this.txtTickAmount.Location = new System.Drawing.Point(71, 22);
            this.txtTickAmount.Margin = new System.Windows.Forms.Padding(4);
            this.txtTickAmount.Name = "txtTickAmount";
            this.txtTickAmount.Size = new System.Drawing.Size(84, 22);
            this.txtTickAmount.TabIndex = 3;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(7, 22);
            this.label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(61, 17);
            this.label38.TabIndex = 2;
            this.label38.Text = "Amount*";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnOpenCarParkRcp);
            this.groupBox8.Controls.Add(this.dtCarDate);
            this.groupBox8.Controls.Add(this.txtCarNum);
            this.groupBox8.Controls.Add(this.label46);
            this.groupBox8.Controls.Add(this.label45);
            this.groupBox8.Location = new System.Drawing.Point(277, 57);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(147, 270);
            this.groupBox8.TabIndex = 12;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "CarPark Receipt";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(7, 50);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(84, 17);
            this.label45.TabIndex = 1;
            this.label45.Text = "Car Number";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(7, 115);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(91, 17);
            this.label46.TabIndex = 2;
            this.label46.Text = "Car Entrance";
            // 
            // txtCarNum
            // 
            this.txtCarNum.Location = new System.Drawing.Point(7, 71);
            this.txtCarNum.Margin = new System.Windows.Forms.Padding(4);
            this.txtCarNum.Name = "txtCarNum";
            this.txtCarNum.Size = new System.Drawing.Size(133, 22);
            this.txtCarNum.TabIndex = 3;
            // 
            // dtCarDate
            // 
            this.dtCarDate.CustomFormat = "\"dd-MM-yyyy HH:mm\"";
            this.dtCarDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtCarDate.Location = new System.Drawing.Point(7, 136);
            this.dtCarDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtCarDate.Name = "dtCarDate";
            this.dtCarDate.Size = new System.Drawing.Size(133, 22);
            this.dtCarDate.TabIndex = 12;
            this.dtCarDate.Value = new System.DateTime(2016, 10, 26, 16, 43, 50, 0);
            // 
            // btnOpenCarParkRcp
            // 
            this.btnOpenCarParkRcp.Location = new System.Drawing.Point(7, 207);
            this.btnOpenCarParkRcp.Name = "btnOpenCarParkRcp";
            this.btnOpenCarParkRcp.Size = new System.Drawing.Size(133, 51);
            this.btnOpenCarParkRcp.TabIndex = 13;
            this.btnOpenCarParkRcp.Text = "Open CarPark Receipt";
            this.btnOpenCarParkRcp.UseVisualStyleBackColor = true;
            this.btnOpenCarParkRcp.Click += new System.EventHandler(this.btnOpenCarParkRcp_Click);
            // 
            // RcpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1499, 536);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.btnClearFood);
            this.Controls.Add(this.txtFoodResult);
            this.Controls.Add(this.btnNonFiscal);
            this.Controls.Add(this.btnFiscalRcp);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.chbPosponedPrint);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RcpForm";
            this.Text = "Advanced/Bill/Invoice/Food receipts";
            this.Load += new System.EventHandler(this.RcpForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAdClientID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAdAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOpenAdvance;
        private System.Windows.Forms.ComboBox cmbAdType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker dtBDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBAmount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBCommFiscValue;
        private System.Windows.Forms.Label lblCommFiscalValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbBCommType;
        private System.Windows.Forms.TextBox txtBInstName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBSubcrNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBnumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBCommName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtBVATgr;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnOpenBill;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnOpenInvoice;
        private System.Windows.Forms.TextBox txtInvNum;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbInvType;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbInvVKN;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbInvRecType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dtInvDate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtInvClienId;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnOpenFood;
        private System.Windows.Forms.TextBox txtAdAddress;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtAdName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox chbPosponedPrint;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtPrGr;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.TextBox txtPLU;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtMU;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtDepNo;
        private System.Windows.Forms.Button btnSellDep;
        private System.Windows.Forms.Button btnSellItem;
        private System.Windows.Forms.Button btnCloseRcp;
        private System.Windows.Forms.ComboBox cmbPayment;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.ComboBox cmbVoidItems;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.TextBox txtPaymentSum;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox cbExact;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button btnAddPerc;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDiscPerc;
        private System.Windows.Forms.Button btnDisc;
        private System.Windows.Forms.TextBox txtDiscAdd;
        private System.Windows.Forms.Button btnSellDiscItem;
        private System.Windows.Forms.CheckBox cbArtDepDiscPerc;
        private System.Windows.Forms.TextBox txtArtDepDisc;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnSellDepDiscount;
        private System.Windows.Forms.Button btnFiscalRcp;
        private System.Windows.Forms.Button btnNonFiscal;
        private System.Windows.Forms.Button btnFreeText;
        private System.Windows.Forms.TextBox txtFreeText;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chbBillFiscal;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button btnBillTransaction;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtFoodResult;
        private System.Windows.Forms.Button btnClearFood;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtTickSerialNo;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.DateTimePicker dtTickDate;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtTickAddress;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtTickName;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cmbTickType;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtTickClientID;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtTickAmount;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button btnOpenTickSale;
        private System.Windows.Forms.TextBox txtFoodFooter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbFonts;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnFoodFooters;
        private System.Windows.Forms.ComboBox cmbFontStyle;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.DateTimePicker dtCarDate;
        private System.Windows.Forms.TextBox txtCarNum;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button btnOpenCarParkRcp;
    }
}
