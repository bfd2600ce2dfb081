namespace ParkApp_demo
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCmd = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxGroup = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxPLU = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxMeasure = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxQty = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonDirect = new System.Windows.Forms.Button();
            this.buttonCloseReceipt = new System.Windows.Forms.Button();
            this.buttonSell = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxDocType = new System.Windows.Forms.ComboBox();
            this.panel = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cbPostponed = new System.Windows.Forms.CheckBox();
            this.lblDock = new System.Windows.Forms.Label();
            this.lblStat = new System.Windows.Forms.Label();
            this.cbGMP_Force = new System.Windows.Forms.CheckBox();
            this.cbGMP = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFiscal = new System.Windows.Forms.TabPage();
            this.butPharmacy = new System.Windows.Forms.Button();
            this.tbPharmacyAmount = new System.Windows.Forms.TextBox();
            this.tbPharmacyNum = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.butOpenReceiptsForm = new System.Windows.Forms.Button();
            this.butNonFiscCarParkRcp = new System.Windows.Forms.Button();
            this.butGenerateNewUnqNum = new System.Windows.Forms.Button();
            this.butShowGeneratedUnqNums = new System.Windows.Forms.Button();
            this.butLastRcpDupl = new System.Windows.Forms.Button();
            this.btnRaPo = new System.Windows.Forms.Button();
            this.btnPayment = new System.Windows.Forms.Button();
            this.tabPagePrint = new System.Windows.Forms.TabPage();
            this.btnFeed = new System.Windows.Forms.Button();
            this.butFreeText = new System.Windows.Forms.Button();
            this.butFTex_Bmp = new System.Windows.Forms.Button();
            this.butBMP = new System.Windows.Forms.Button();
            this.btnPrintLogo = new System.Windows.Forms.Button();
            this.tabPageTest = new System.Windows.Forms.TabPage();
            this.butSendRcps = new System.Windows.Forms.Button();
            this.butFakeBankRcps = new System.Windows.Forms.Button();
            this.tbKeys = new System.Windows.Forms.TextBox();
            this.butGetKeys = new System.Windows.Forms.Button();
            this.butTestFiscRcps = new System.Windows.Forms.Button();
            this.btnTestReceipts = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPageDirectCMD = new System.Windows.Forms.TabPage();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.tabPageReport = new System.Windows.Forms.TabPage();
            this.butZRepNums = new System.Windows.Forms.Button();
            this.btnFMdaily = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnPrGr = new System.Windows.Forms.Button();
            this.btnOpRep = new System.Windows.Forms.Button();
            this.tabPageLCD = new System.Windows.Forms.TabPage();
            this.tbLCD = new System.Windows.Forms.TextBox();
            this.butLCD_ON = new System.Windows.Forms.Button();
            this.butLCD_OFF = new System.Windows.Forms.Button();
            this.butLCD_CLEAR = new System.Windows.Forms.Button();
            this.butLCD_WRITE = new System.Windows.Forms.Button();
            this.tabPageArticles = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.butProgArts = new System.Windows.Forms.Button();
            this.butImportArtsFromFile = new System.Windows.Forms.Button();
            this.butExportArtsToFile = new System.Windows.Forms.Button();
            this.butLoadArticles = new System.Windows.Forms.Button();
            this.tbArticles = new System.Windows.Forms.TextBox();
            this.butGoToBankMenu = new System.Windows.Forms.Button();
            this.butCloseFRwithBank = new System.Windows.Forms.Button();
            this.butFBBankPay = new System.Windows.Forms.Button();
            this.butFBPay = new System.Windows.Forms.Button();
            this.tbPay = new System.Windows.Forms.TextBox();
            this.butCancelFR = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.cmbDiscount = new System.Windows.Forms.ComboBox();
            this.btnSubtotal = new System.Windows.Forms.Button();
            this.btnServiceChrg = new System.Windows.Forms.Button();
            this.btnDiscount = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.butCloseApp = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tmrStart = new System.Windows.Forms.Timer(this.components);
            this.panel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageFiscal.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.tabPageTest.SuspendLayout();
            this.tabPageDirectCMD.SuspendLayout();
            this.tabPageReport.SuspendLayout();
            this.tabPageLCD.SuspendLayout();
            this.tabPageArticles.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 19);
            this.label2.TabIndex = 273;
            this.label2.Text = "Doc Type";
            // 
            // textBoxCmd
            // 
            this.textBoxCmd.Location = new System.Drawing.Point(70, 19);
            this.textBoxCmd.Name = "textBoxCmd";
            this.textBoxCmd.Size = new System.Drawing.Size(182, 20);
            this.textBoxCmd.TabIndex = 13;
            this.textBoxCmd.Text = "+";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(76, 50);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(56, 20);
            this.textBoxName.TabIndex = 17;
            this.textBoxName.Text = "Test Item";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 18);
            this.label5.TabIndex = 274;
            this.label5.Text = "Item Name";
            // 
            // textBoxGroup
            // 
            this.textBoxGroup.Location = new System.Drawing.Point(76, 72);
            this.textBoxGroup.Name = "textBoxGroup";
            this.textBoxGroup.Size = new System.Drawing.Size(56, 20);
            this.textBoxGroup.TabIndex = 19;
            this.textBoxGroup.Text = "1111";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 18);
            this.label6.TabIndex = 275;
            this.label6.Text = "Prod Group";
            // 
            // textBoxPLU
            // 
            this.textBoxPLU.Location = new System.Drawing.Point(75, 95);
            this.textBoxPLU.Name = "textBoxPLU";
            this.textBoxPLU.Size = new System.Drawing.Size(57, 20);
            this.textBoxPLU.TabIndex = 21;
            this.textBoxPLU.Text = "00001";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 18);
            this.label7.TabIndex = 276;
            this.label7.Text = "PLU #";
            // 
            // textBoxMeasure
            // 
            this.textBoxMeasure.Location = new System.Drawing.Point(75, 117);
            this.textBoxMeasure.Name = "textBoxMeasure";
            this.textBoxMeasure.Size = new System.Drawing.Size(57, 20);
            this.textBoxMeasure.TabIndex = 23;
            this.textBoxMeasure.Text = "pcs";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 18);
            this.label8.TabIndex = 278;
            this.label8.Text = "Measure";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(76, 139);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(56, 20);
            this.textBoxPrice.TabIndex = 25;
            this.textBoxPrice.Text = "10";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(5, 143);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 279;
            this.label9.Text = "Price";
            // 
            // textBoxQty
            // 
            this.textBoxQty.Location = new System.Drawing.Point(76, 162);
            this.textBoxQty.Name = "textBoxQty";
            this.textBoxQty.Size = new System.Drawing.Size(56, 20);
            this.textBoxQty.TabIndex = 27;
            this.textBoxQty.Text = "1";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(4, 165);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 18);
            this.label10.TabIndex = 277;
            this.label10.Text = "Quantity";
            // 
            // buttonOpen
            // 
            this.buttonOpen.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonOpen.Location = new System.Drawing.Point(135, 51);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(130, 20);
            this.buttonOpen.TabIndex = 38;
            this.buttonOpen.Text = "Open Receipt";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click_1);
            // 
            // buttonDirect
            // 
            this.buttonDirect.Font = new System.Drawing.Font("Tahoma", 8F);
            this.buttonDirect.Location = new System.Drawing.Point(70, 45);
            this.buttonDirect.Name = "buttonDirect";
            this.buttonDirect.Size = new System.Drawing.Size(182, 21);
            this.buttonDirect.TabIndex = 44;
            this.buttonDirect.Text = "Send direct command";
            this.buttonDirect.Click += new System.EventHandler(this.buttonDirect_Click_1);
            // 
            // buttonCloseReceipt
            // 
            this.buttonCloseReceipt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonCloseReceipt.Location = new System.Drawing.Point(135, 188);
            this.buttonCloseReceipt.Name = "buttonCloseReceipt";
            this.buttonCloseReceipt.Size = new System.Drawing.Size(130, 20);
            this.buttonCloseReceipt.TabIndex = 43;
            this.buttonCloseReceipt.Text = "Close FR in cash";
            this.buttonCloseReceipt.Click += new System.EventHandler(this.buttonCloseReceipt_Click_1);
            // 
            // buttonSell
            // 
            this.buttonSell.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonSell.Location = new System.Drawing.Point(135, 73);
            this.buttonSell.Name = "buttonSell";
            this.buttonSell.Size = new System.Drawing.Size(63, 20);
            this.buttonSell.TabIndex = 41;
            this.buttonSell.Text = "Sell Item";
            this.buttonSell.Click += new System.EventHandler(this.buttonSell_Click_1);
            // 
            // buttonExit
            // 
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonExit.Location = new System.Drawing.Point(4, 263);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(128, 23);
            this.buttonExit.TabIndex = 40;
            this.buttonExit.Text = "Go to ECR";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(21, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 18);
            this.label1.TabIndex = 46;
            this.label1.Text = "Result:";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(21, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 18);
            this.label11.TabIndex = 45;
            this.label11.Text = "Cmd";
            // 
            // comboBoxDocType
            // 
            this.comboBoxDocType.Location = new System.Drawing.Point(75, 27);
            this.comboBoxDocType.Name = "comboBoxDocType";
            this.comboBoxDocType.Size = new System.Drawing.Size(190, 21);
            this.comboBoxDocType.TabIndex = 60;
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.AutoScroll = true;
            this.panel.BackColor = System.Drawing.Color.White;
            this.panel.Controls.Add(this.label14);
            this.panel.Controls.Add(this.tbLog);
            this.panel.Controls.Add(this.textBox1);
            this.panel.Controls.Add(this.cbPostponed);
            this.panel.Controls.Add(this.lblDock);
            this.panel.Controls.Add(this.lblStat);
            this.panel.Controls.Add(this.cbGMP_Force);
            this.panel.Controls.Add(this.cbGMP);
            this.panel.Controls.Add(this.tabControl1);
            this.panel.Controls.Add(this.butGoToBankMenu);
            this.panel.Controls.Add(this.butCloseFRwithBank);
            this.panel.Controls.Add(this.butFBBankPay);
            this.panel.Controls.Add(this.butFBPay);
            this.panel.Controls.Add(this.tbPay);
            this.panel.Controls.Add(this.butCancelFR);
            this.panel.Controls.Add(this.btnLast);
            this.panel.Controls.Add(this.cmbDiscount);
            this.panel.Controls.Add(this.btnSubtotal);
            this.panel.Controls.Add(this.btnServiceChrg);
            this.panel.Controls.Add(this.btnDiscount);
            this.panel.Controls.Add(this.button7);
            this.panel.Controls.Add(this.button4);
            this.panel.Controls.Add(this.buttonExit);
            this.panel.Controls.Add(this.comboBoxDocType);
            this.panel.Controls.Add(this.buttonSell);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.buttonCloseReceipt);
            this.panel.Controls.Add(this.label5);
            this.panel.Controls.Add(this.textBoxName);
            this.panel.Controls.Add(this.label6);
            this.panel.Controls.Add(this.textBoxGroup);
            this.panel.Controls.Add(this.buttonOpen);
            this.panel.Controls.Add(this.label7);
            this.panel.Controls.Add(this.textBoxQty);
            this.panel.Controls.Add(this.textBoxPLU);
            this.panel.Controls.Add(this.label10);
            this.panel.Controls.Add(this.label8);
            this.panel.Controls.Add(this.textBoxPrice);
            this.panel.Controls.Add(this.textBoxMeasure);
            this.panel.Controls.Add(this.label9);
            this.panel.Location = new System.Drawing.Point(14, 16);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(618, 488);
            this.panel.TabIndex = 212;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(271, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 13);
            this.label14.TabIndex = 282;
            this.label14.Text = "Ver 5.6";
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(271, 56);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.Size = new System.Drawing.Size(312, 199);
            this.tbLog.TabIndex = 281;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(271, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(312, 20);
            this.textBox1.TabIndex = 280;
            // 
            // cbPostponed
            // 
            this.cbPostponed.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbPostponed.Location = new System.Drawing.Point(0, 7);
            this.cbPostponed.Name = "cbPostponed";
            this.cbPostponed.Size = new System.Drawing.Size(87, 18);
            this.cbPostponed.TabIndex = 270;
            this.cbPostponed.Text = "Posponed";
            // 
            // lblDock
            // 
            this.lblDock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDock.BackColor = System.Drawing.Color.Yellow;
            this.lblDock.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblDock.ForeColor = System.Drawing.Color.Maroon;
            this.lblDock.Location = new System.Drawing.Point(494, 476);
            this.lblDock.Name = "lblDock";
            this.lblDock.Size = new System.Drawing.Size(96, 30);
            this.lblDock.TabIndex = 271;
            this.lblDock.Text = "Remove from dock allowed";
            this.lblDock.Visible = false;
            // 
            // lblStat
            // 
            this.lblStat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblStat.ForeColor = System.Drawing.Color.Maroon;
            this.lblStat.Location = new System.Drawing.Point(5, 480);
            this.lblStat.Name = "lblStat";
            this.lblStat.Size = new System.Drawing.Size(490, 21);
            this.lblStat.TabIndex = 272;
            this.lblStat.Text = "...";
            // 
            // cbGMP_Force
            // 
            this.cbGMP_Force.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbGMP_Force.Location = new System.Drawing.Point(168, 7);
            this.cbGMP_Force.Name = "cbGMP_Force";
            this.cbGMP_Force.Size = new System.Drawing.Size(93, 18);
            this.cbGMP_Force.TabIndex = 262;
            this.cbGMP_Force.Text = "Force GMP3";
            this.cbGMP_Force.CheckStateChanged += new System.EventHandler(this.cbGMP_Force_CheckStateChanged);
            // 
            // cbGMP
            // 
            this.cbGMP.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbGMP.Location = new System.Drawing.Point(87, 7);
            this.cbGMP.Name = "cbGMP";
            this.cbGMP.Size = new System.Drawing.Size(83, 18);
            this.cbGMP.TabIndex = 261;
            this.cbGMP.Text = "Use GMP3";
            this.cbGMP.CheckStateChanged += new System.EventHandler(this.cbGMP_CheckStateChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageFiscal);
            this.tabControl1.Controls.Add(this.tabPagePrint);
            this.tabControl1.Controls.Add(this.tabPageTest);
            this.tabControl1.Controls.Add(this.tabPageDirectCMD);
            this.tabControl1.Controls.Add(this.tabPageReport);
            this.tabControl1.Controls.Add(this.tabPageLCD);
            this.tabControl1.Controls.Add(this.tabPageArticles);
            this.tabControl1.Location = new System.Drawing.Point(3, 292);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(587, 184);
            this.tabControl1.TabIndex = 213;
            // 
            // tabPageFiscal
            // 
            this.tabPageFiscal.Controls.Add(this.butPharmacy);
            this.tabPageFiscal.Controls.Add(this.tbPharmacyAmount);
            this.tabPageFiscal.Controls.Add(this.tbPharmacyNum);
            this.tabPageFiscal.Controls.Add(this.label12);
            this.tabPageFiscal.Controls.Add(this.label3);
            this.tabPageFiscal.Controls.Add(this.butOpenReceiptsForm);
            this.tabPageFiscal.Controls.Add(this.butNonFiscCarParkRcp);
            this.tabPageFiscal.Controls.Add(this.butGenerateNewUnqNum);
            this.tabPageFiscal.Controls.Add(this.butShowGeneratedUnqNums);
            this.tabPageFiscal.Controls.Add(this.butLastRcpDupl);
            this.tabPageFiscal.Controls.Add(this.btnRaPo);
            this.tabPageFiscal.Controls.Add(this.btnPayment);
            this.tabPageFiscal.Location = new System.Drawing.Point(4, 22);
            this.tabPageFiscal.Name = "tabPageFiscal";
            this.tabPageFiscal.Size = new System.Drawing.Size(579, 158);
            this.tabPageFiscal.TabIndex = 0;
            this.tabPageFiscal.Text = "fiscal ";
            // 
            // butPharmacy
            // 
            this.butPharmacy.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butPharmacy.Location = new System.Drawing.Point(131, 93);
            this.butPharmacy.Name = "butPharmacy";
            this.butPharmacy.Size = new System.Drawing.Size(131, 38);
            this.butPharmacy.TabIndex = 245;
            this.butPharmacy.Text = "Pharmacy charge";
            this.butPharmacy.Click += new System.EventHandler(this.butPharmacy_Click);
            // 
            // tbPharmacyAmount
            // 
            this.tbPharmacyAmount.Location = new System.Drawing.Point(44, 110);
            this.tbPharmacyAmount.Name = "tbPharmacyAmount";
            this.tbPharmacyAmount.Size = new System.Drawing.Size(84, 20);
            this.tbPharmacyAmount.TabIndex = 243;
            this.tbPharmacyAmount.Text = "55.33";
            // 
            // tbPharmacyNum
            // 
            this.tbPharmacyNum.Location = new System.Drawing.Point(44, 93);
            this.tbPharmacyNum.Name = "tbPharmacyNum";
            this.tbPharmacyNum.Size = new System.Drawing.Size(84, 20);
            this.tbPharmacyNum.TabIndex = 239;
            this.tbPharmacyNum.Text = "12345678901";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label12.Location = new System.Drawing.Point(1, 115);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 20);
            this.label12.TabIndex = 246;
            this.label12.Text = "Amount";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label3.Location = new System.Drawing.Point(1, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 20);
            this.label3.TabIndex = 247;
            this.label3.Text = "Number";
            // 
            // butOpenReceiptsForm
            // 
            this.butOpenReceiptsForm.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butOpenReceiptsForm.Location = new System.Drawing.Point(1, 70);
            this.butOpenReceiptsForm.Name = "butOpenReceiptsForm";
            this.butOpenReceiptsForm.Size = new System.Drawing.Size(259, 19);
            this.butOpenReceiptsForm.TabIndex = 238;
            this.butOpenReceiptsForm.Text = "Open receipts form";
            this.butOpenReceiptsForm.Click += new System.EventHandler(this.butInvoice_Click);
            // 
            // butNonFiscCarParkRcp
            // 
            this.butNonFiscCarParkRcp.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butNonFiscCarParkRcp.Location = new System.Drawing.Point(131, 25);
            this.butNonFiscCarParkRcp.Name = "butNonFiscCarParkRcp";
            this.butNonFiscCarParkRcp.Size = new System.Drawing.Size(131, 19);
            this.butNonFiscCarParkRcp.TabIndex = 234;
            this.butNonFiscCarParkRcp.Text = "Carpark receipt";
            this.butNonFiscCarParkRcp.Click += new System.EventHandler(this.butNonFiscCarParkRcp_Click);
            // 
            // butGenerateNewUnqNum
            // 
            this.butGenerateNewUnqNum.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butGenerateNewUnqNum.Location = new System.Drawing.Point(0, 47);
            this.butGenerateNewUnqNum.Name = "butGenerateNewUnqNum";
            this.butGenerateNewUnqNum.Size = new System.Drawing.Size(129, 19);
            this.butGenerateNewUnqNum.TabIndex = 233;
            this.butGenerateNewUnqNum.Text = "Generate unique num";
            this.butGenerateNewUnqNum.Click += new System.EventHandler(this.butGenerateNewUnqNum_Click);
            // 
            // butShowGeneratedUnqNums
            // 
            this.butShowGeneratedUnqNums.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butShowGeneratedUnqNums.Location = new System.Drawing.Point(131, 47);
            this.butShowGeneratedUnqNums.Name = "butShowGeneratedUnqNums";
            this.butShowGeneratedUnqNums.Size = new System.Drawing.Size(131, 19);
            this.butShowGeneratedUnqNums.TabIndex = 232;
            this.butShowGeneratedUnqNums.Text = "Show generated nums";
            this.butShowGeneratedUnqNums.Click += new System.EventHandler(this.butShowGeneratedUnqNums_Click);
            // 
            // butLastRcpDupl
            // 
            this.butLastRcpDupl.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butLastRcpDupl.Location = new System.Drawing.Point(2, 25);
            this.butLastRcpDupl.Name = "butLastRcpDupl";
            this.butLastRcpDupl.Size = new System.Drawing.Size(127, 19);
            this.butLastRcpDupl.TabIndex = 231;
            this.butLastRcpDupl.Text = "Last rcp duplicate";
            this.butLastRcpDupl.Click += new System.EventHandler(this.butLastRcpDupl_Click);
            // 
            // btnRaPo
            // 
            this.btnRaPo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnRaPo.Location = new System.Drawing.Point(131, 3);
            this.btnRaPo.Name = "btnRaPo";
            this.btnRaPo.Size = new System.Drawing.Size(131, 19);
            this.btnRaPo.TabIndex = 121;
            this.btnRaPo.Text = "RA/PO";
            this.btnRaPo.Click += new System.EventHandler(this.btnRaPo_Click);
            // 
            // btnPayment
            // 
            this.btnPayment.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnPayment.Location = new System.Drawing.Point(2, 3);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(127, 19);
            this.btnPayment.TabIndex = 119;
            this.btnPayment.Text = "Cash Payment";
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Controls.Add(this.btnFeed);
            this.tabPagePrint.Controls.Add(this.butFreeText);
            this.tabPagePrint.Controls.Add(this.butFTex_Bmp);
            this.tabPagePrint.Controls.Add(this.butBMP);
            this.tabPagePrint.Controls.Add(this.btnPrintLogo);
            this.tabPagePrint.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrint.Name = "tabPagePrint";
            this.tabPagePrint.Size = new System.Drawing.Size(624, 158);
            this.tabPagePrint.TabIndex = 1;
            this.tabPagePrint.Text = "print";
            // 
            // btnFeed
            // 
            this.btnFeed.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnFeed.Location = new System.Drawing.Point(135, 10);
            this.btnFeed.Name = "btnFeed";
            this.btnFeed.Size = new System.Drawing.Size(125, 28);
            this.btnFeed.TabIndex = 242;
            this.btnFeed.Text = "Paper Feed";
            this.btnFeed.Click += new System.EventHandler(this.btnFeed_Click);
            // 
            // butFreeText
            // 
            this.butFreeText.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butFreeText.Location = new System.Drawing.Point(5, 10);
            this.butFreeText.Name = "butFreeText";
            this.butFreeText.Size = new System.Drawing.Size(124, 28);
            this.butFreeText.TabIndex = 241;
            this.butFreeText.Text = "Free Text";
            this.butFreeText.Click += new System.EventHandler(this.butFreeText_Click);
            // 
            // butFTex_Bmp
            // 
            this.butFTex_Bmp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butFTex_Bmp.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butFTex_Bmp.Location = new System.Drawing.Point(5, 43);
            this.butFTex_Bmp.Name = "butFTex_Bmp";
            this.butFTex_Bmp.Size = new System.Drawing.Size(124, 29);
            this.butFTex_Bmp.TabIndex = 166;
            this.butFTex_Bmp.Text = "Font text plus BMP";
            this.butFTex_Bmp.Click += new System.EventHandler(this.butFTex_Bmp_Click);
            // 
            // butBMP
            // 
            this.butBMP.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butBMP.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butBMP.Location = new System.Drawing.Point(6, 78);
            this.butBMP.Name = "butBMP";
            this.butBMP.Size = new System.Drawing.Size(123, 25);
            this.butBMP.TabIndex = 156;
            this.butBMP.Text = "BMP";
            this.butBMP.Click += new System.EventHandler(this.butBMP_Click);
            // 
            // btnPrintLogo
            // 
            this.btnPrintLogo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnPrintLogo.Location = new System.Drawing.Point(6, 109);
            this.btnPrintLogo.Name = "btnPrintLogo";
            this.btnPrintLogo.Size = new System.Drawing.Size(123, 24);
            this.btnPrintLogo.TabIndex = 120;
            this.btnPrintLogo.Text = "Print Logo";
            this.btnPrintLogo.Click += new System.EventHandler(this.btnPrintLogo_Click);
            // 
            // tabPageTest
            // 
            this.tabPageTest.Controls.Add(this.butSendRcps);
            this.tabPageTest.Controls.Add(this.butFakeBankRcps);
            this.tabPageTest.Controls.Add(this.tbKeys);
            this.tabPageTest.Controls.Add(this.butGetKeys);
            this.tabPageTest.Controls.Add(this.butTestFiscRcps);
            this.tabPageTest.Controls.Add(this.btnTestReceipts);
            this.tabPageTest.Controls.Add(this.button5);
            this.tabPageTest.Location = new System.Drawing.Point(4, 22);
            this.tabPageTest.Name = "tabPageTest";
            this.tabPageTest.Size = new System.Drawing.Size(624, 158);
            this.tabPageTest.TabIndex = 2;
            this.tabPageTest.Text = "test";
            // 
            // butSendRcps
            // 
            this.butSendRcps.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butSendRcps.Location = new System.Drawing.Point(6, 114);
            this.butSendRcps.Name = "butSendRcps";
            this.butSendRcps.Size = new System.Drawing.Size(120, 23);
            this.butSendRcps.TabIndex = 255;
            this.butSendRcps.Text = "send fake b.rcps";
            this.butSendRcps.Click += new System.EventHandler(this.butSendRcps_Click);
            // 
            // butFakeBankRcps
            // 
            this.butFakeBankRcps.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butFakeBankRcps.Location = new System.Drawing.Point(6, 85);
            this.butFakeBankRcps.Name = "butFakeBankRcps";
            this.butFakeBankRcps.Size = new System.Drawing.Size(120, 23);
            this.butFakeBankRcps.TabIndex = 254;
            this.butFakeBankRcps.Text = "fake b.rcps in buf";
            this.butFakeBankRcps.Click += new System.EventHandler(this.butFakeBankRcps_Click);
            // 
            // tbKeys
            // 
            this.tbKeys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tbKeys.Location = new System.Drawing.Point(131, 31);
            this.tbKeys.Name = "tbKeys";
            this.tbKeys.ReadOnly = true;
            this.tbKeys.Size = new System.Drawing.Size(127, 20);
            this.tbKeys.TabIndex = 253;
            // 
            // butGetKeys
            // 
            this.butGetKeys.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butGetKeys.Location = new System.Drawing.Point(6, 30);
            this.butGetKeys.Name = "butGetKeys";
            this.butGetKeys.Size = new System.Drawing.Size(120, 22);
            this.butGetKeys.TabIndex = 252;
            this.butGetKeys.Text = "Get keys test";
            this.butGetKeys.Click += new System.EventHandler(this.butGetKeys_Click);
            // 
            // butTestFiscRcps
            // 
            this.butTestFiscRcps.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butTestFiscRcps.Location = new System.Drawing.Point(131, 3);
            this.butTestFiscRcps.Name = "butTestFiscRcps";
            this.butTestFiscRcps.Size = new System.Drawing.Size(127, 22);
            this.butTestFiscRcps.TabIndex = 251;
            this.butTestFiscRcps.Text = "Test fiscal rcpts";
            this.butTestFiscRcps.Click += new System.EventHandler(this.butTestFiscRcps_Click);
            // 
            // btnTestReceipts
            // 
            this.btnTestReceipts.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnTestReceipts.Location = new System.Drawing.Point(6, 3);
            this.btnTestReceipts.Name = "btnTestReceipts";
            this.btnTestReceipts.Size = new System.Drawing.Size(120, 23);
            this.btnTestReceipts.TabIndex = 221;
            this.btnTestReceipts.Text = "Test bank rcpts";
            this.btnTestReceipts.Click += new System.EventHandler(this.btnTestReceipts_Click_1);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.button5.Location = new System.Drawing.Point(7, 57);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(119, 22);
            this.button5.TabIndex = 94;
            this.button5.Text = "Diagnostic";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // tabPageDirectCMD
            // 
            this.tabPageDirectCMD.Controls.Add(this.textBoxResult);
            this.tabPageDirectCMD.Controls.Add(this.buttonDirect);
            this.tabPageDirectCMD.Controls.Add(this.textBoxCmd);
            this.tabPageDirectCMD.Controls.Add(this.label11);
            this.tabPageDirectCMD.Controls.Add(this.label1);
            this.tabPageDirectCMD.Location = new System.Drawing.Point(4, 22);
            this.tabPageDirectCMD.Name = "tabPageDirectCMD";
            this.tabPageDirectCMD.Size = new System.Drawing.Size(624, 158);
            this.tabPageDirectCMD.TabIndex = 3;
            this.tabPageDirectCMD.Text = "direct";
            // 
            // textBoxResult
            // 
            this.textBoxResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textBoxResult.Location = new System.Drawing.Point(70, 72);
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.Size = new System.Drawing.Size(182, 20);
            this.textBoxResult.TabIndex = 15;
            // 
            // tabPageReport
            // 
            this.tabPageReport.Controls.Add(this.butZRepNums);
            this.tabPageReport.Controls.Add(this.btnFMdaily);
            this.tabPageReport.Controls.Add(this.button2);
            this.tabPageReport.Controls.Add(this.button3);
            this.tabPageReport.Controls.Add(this.btnPrGr);
            this.tabPageReport.Controls.Add(this.btnOpRep);
            this.tabPageReport.Location = new System.Drawing.Point(4, 22);
            this.tabPageReport.Name = "tabPageReport";
            this.tabPageReport.Size = new System.Drawing.Size(624, 158);
            this.tabPageReport.TabIndex = 4;
            this.tabPageReport.Text = "report";
            // 
            // butZRepNums
            // 
            this.butZRepNums.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butZRepNums.Location = new System.Drawing.Point(3, 15);
            this.butZRepNums.Name = "butZRepNums";
            this.butZRepNums.Size = new System.Drawing.Size(126, 19);
            this.butZRepNums.TabIndex = 241;
            this.butZRepNums.Text = "Z-rep. DATA";
            this.butZRepNums.Click += new System.EventHandler(this.butZRepNums_Click);
            // 
            // btnFMdaily
            // 
            this.btnFMdaily.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnFMdaily.Location = new System.Drawing.Point(131, 57);
            this.btnFMdaily.Name = "btnFMdaily";
            this.btnFMdaily.Size = new System.Drawing.Size(131, 19);
            this.btnFMdaily.TabIndex = 240;
            this.btnFMdaily.Text = "FM daily rec.";
            this.btnFMdaily.Click += new System.EventHandler(this.btnFMdaily_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.button2.Location = new System.Drawing.Point(131, 78);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(131, 19);
            this.button2.TabIndex = 236;
            this.button2.Text = "Z-report";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.button3.Location = new System.Drawing.Point(131, 99);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(131, 19);
            this.button3.TabIndex = 237;
            this.button3.Text = "X-report";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnPrGr
            // 
            this.btnPrGr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnPrGr.Location = new System.Drawing.Point(131, 15);
            this.btnPrGr.Name = "btnPrGr";
            this.btnPrGr.Size = new System.Drawing.Size(131, 19);
            this.btnPrGr.TabIndex = 239;
            this.btnPrGr.Text = "Product Group Report\r\n";
            this.btnPrGr.Click += new System.EventHandler(this.btnPrGr_Click);
            // 
            // btnOpRep
            // 
            this.btnOpRep.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnOpRep.Location = new System.Drawing.Point(131, 36);
            this.btnOpRep.Name = "btnOpRep";
            this.btnOpRep.Size = new System.Drawing.Size(131, 19);
            this.btnOpRep.TabIndex = 238;
            this.btnOpRep.Text = "Operator  Report";
            this.btnOpRep.Click += new System.EventHandler(this.btnOpRep_Click);
            // 
            // tabPageLCD
            // 
            this.tabPageLCD.Controls.Add(this.tbLCD);
            this.tabPageLCD.Controls.Add(this.butLCD_ON);
            this.tabPageLCD.Controls.Add(this.butLCD_OFF);
            this.tabPageLCD.Controls.Add(this.butLCD_CLEAR);
            this.tabPageLCD.Controls.Add(this.butLCD_WRITE);
            this.tabPageLCD.Location = new System.Drawing.Point(4, 22);
            this.tabPageLCD.Name = "tabPageLCD";
            this.tabPageLCD.Size = new System.Drawing.Size(624, 158);
            this.tabPageLCD.TabIndex = 5;
            this.tabPageLCD.Text = "LCD";
            // 
            // tbLCD
            // 
            this.tbLCD.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tbLCD.Location = new System.Drawing.Point(136, 9);
            this.tbLCD.Name = "tbLCD";
            this.tbLCD.Size = new System.Drawing.Size(123, 24);
            this.tbLCD.TabIndex = 246;
            this.tbLCD.Text = "ABCDEFGHKLMNOP";
            // 
            // butLCD_ON
            // 
            this.butLCD_ON.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butLCD_ON.Location = new System.Drawing.Point(3, 7);
            this.butLCD_ON.Name = "butLCD_ON";
            this.butLCD_ON.Size = new System.Drawing.Size(124, 28);
            this.butLCD_ON.TabIndex = 245;
            this.butLCD_ON.Text = "LCD ON";
            this.butLCD_ON.Click += new System.EventHandler(this.butLCD_ON_Click);
            // 
            // butLCD_OFF
            // 
            this.butLCD_OFF.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butLCD_OFF.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butLCD_OFF.Location = new System.Drawing.Point(3, 40);
            this.butLCD_OFF.Name = "butLCD_OFF";
            this.butLCD_OFF.Size = new System.Drawing.Size(124, 29);
            this.butLCD_OFF.TabIndex = 244;
            this.butLCD_OFF.Text = "LCD OFF";
            this.butLCD_OFF.Click += new System.EventHandler(this.butLCD_OFF_Click);
            // 
            // butLCD_CLEAR
            // 
            this.butLCD_CLEAR.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butLCD_CLEAR.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butLCD_CLEAR.Location = new System.Drawing.Point(4, 75);
            this.butLCD_CLEAR.Name = "butLCD_CLEAR";
            this.butLCD_CLEAR.Size = new System.Drawing.Size(123, 26);
            this.butLCD_CLEAR.TabIndex = 243;
            this.butLCD_CLEAR.Text = "LCD CLEAR";
            this.butLCD_CLEAR.Click += new System.EventHandler(this.butLCD_CLEAR_Click);
            // 
            // butLCD_WRITE
            // 
            this.butLCD_WRITE.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butLCD_WRITE.Location = new System.Drawing.Point(137, 40);
            this.butLCD_WRITE.Name = "butLCD_WRITE";
            this.butLCD_WRITE.Size = new System.Drawing.Size(122, 29);
            this.butLCD_WRITE.TabIndex = 242;
            this.butLCD_WRITE.Text = "LCD WRITE";
            this.butLCD_WRITE.Click += new System.EventHandler(this.butLCD_WRITE_Click);
            // 
            // tabPageArticles
            // 
            this.tabPageArticles.Controls.Add(this.label13);
            this.tabPageArticles.Controls.Add(this.butProgArts);
            this.tabPageArticles.Controls.Add(this.butImportArtsFromFile);
            this.tabPageArticles.Controls.Add(this.butExportArtsToFile);
            this.tabPageArticles.Controls.Add(this.butLoadArticles);
            this.tabPageArticles.Controls.Add(this.tbArticles);
            this.tabPageArticles.Location = new System.Drawing.Point(4, 22);
            this.tabPageArticles.Name = "tabPageArticles";
            this.tabPageArticles.Size = new System.Drawing.Size(624, 158);
            this.tabPageArticles.TabIndex = 6;
            this.tabPageArticles.Text = "Articles";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Font = new System.Drawing.Font("Tahoma", 7F);
            this.label13.Location = new System.Drawing.Point(2, 113);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(784, 22);
            this.label13.TabIndex = 0;
            this.label13.Text = "The first line with column names (ID,NAME...)is omited when programming";
            // 
            // butProgArts
            // 
            this.butProgArts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butProgArts.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butProgArts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.butProgArts.Location = new System.Drawing.Point(168, 135);
            this.butProgArts.Name = "butProgArts";
            this.butProgArts.Size = new System.Drawing.Size(98, 21);
            this.butProgArts.TabIndex = 190;
            this.butProgArts.Text = "Program articles";
            this.butProgArts.Click += new System.EventHandler(this.butProgArts_Click);
            // 
            // butImportArtsFromFile
            // 
            this.butImportArtsFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butImportArtsFromFile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butImportArtsFromFile.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butImportArtsFromFile.Location = new System.Drawing.Point(83, 135);
            this.butImportArtsFromFile.Name = "butImportArtsFromFile";
            this.butImportArtsFromFile.Size = new System.Drawing.Size(84, 21);
            this.butImportArtsFromFile.TabIndex = 189;
            this.butImportArtsFromFile.Text = "Import  file";
            this.butImportArtsFromFile.Click += new System.EventHandler(this.butImportArtsFromFile_Click);
            // 
            // butExportArtsToFile
            // 
            this.butExportArtsToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butExportArtsToFile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butExportArtsToFile.Font = new System.Drawing.Font("Tahoma", 8F);
            this.butExportArtsToFile.Location = new System.Drawing.Point(3, 135);
            this.butExportArtsToFile.Name = "butExportArtsToFile";
            this.butExportArtsToFile.Size = new System.Drawing.Size(79, 21);
            this.butExportArtsToFile.TabIndex = 188;
            this.butExportArtsToFile.Text = "Export to file";
            this.butExportArtsToFile.Click += new System.EventHandler(this.butExportArtsToFile_Click);
            // 
            // butLoadArticles
            // 
            this.butLoadArticles.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butLoadArticles.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.butLoadArticles.Location = new System.Drawing.Point(4, 3);
            this.butLoadArticles.Name = "butLoadArticles";
            this.butLoadArticles.Size = new System.Drawing.Size(256, 21);
            this.butLoadArticles.TabIndex = 187;
            this.butLoadArticles.Text = "Download Articles";
            this.butLoadArticles.Click += new System.EventHandler(this.butLoadArticles_Click);
            // 
            // tbArticles
            // 
            this.tbArticles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArticles.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tbArticles.Location = new System.Drawing.Point(4, 30);
            this.tbArticles.Multiline = true;
            this.tbArticles.Name = "tbArticles";
            this.tbArticles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbArticles.Size = new System.Drawing.Size(782, 83);
            this.tbArticles.TabIndex = 22;
            this.tbArticles.Text = "ID,NAME,PRICE,UnMs,PrGr,ArGr,Bcd,QTYinSTOCK\r\n1,Türk kaveşi,3.25,kg,1111,1,123456,20" +
    "\r\n2,Pizza buyuk,7.49,pcs,1112,2,654321,3\r\n3,Domates,1.20,kg,1113,3,000003,40\r\n5,Pasta,0" +
    ".79,pcs,1115,1,120453,150";
            // 
            // butGoToBankMenu
            // 
            this.butGoToBankMenu.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butGoToBankMenu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.butGoToBankMenu.Location = new System.Drawing.Point(134, 263);
            this.butGoToBankMenu.Name = "butGoToBankMenu";
            this.butGoToBankMenu.Size = new System.Drawing.Size(131, 23);
            this.butGoToBankMenu.TabIndex = 200;
            this.butGoToBankMenu.Text = "Go To Bank Menu";
            this.butGoToBankMenu.Click += new System.EventHandler(this.butGoToBankMenu_Click);
            // 
            // butCloseFRwithBank
            // 
            this.butCloseFRwithBank.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.butCloseFRwithBank.Location = new System.Drawing.Point(135, 210);
            this.butCloseFRwithBank.Name = "butCloseFRwithBank";
            this.butCloseFRwithBank.Size = new System.Drawing.Size(130, 20);
            this.butCloseFRwithBank.TabIndex = 190;
            this.butCloseFRwithBank.Text = "Finish FR with bank";
            this.butCloseFRwithBank.Click += new System.EventHandler(this.butCloseFRwithBank_Click);
            // 
            // butFBBankPay
            // 
            this.butFBBankPay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butFBBankPay.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.butFBBankPay.Location = new System.Drawing.Point(174, 139);
            this.butFBBankPay.Name = "butFBBankPay";
            this.butFBBankPay.Size = new System.Drawing.Size(91, 21);
            this.butFBBankPay.TabIndex = 189;
            this.butFBBankPay.Text = "Pay with bank card";
            this.butFBBankPay.Click += new System.EventHandler(this.butFBBankPay_Click);
            // 
            // butFBPay
            // 
            this.butFBPay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butFBPay.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold);
            this.butFBPay.Location = new System.Drawing.Point(174, 116);
            this.butFBPay.Name = "butFBPay";
            this.butFBPay.Size = new System.Drawing.Size(91, 21);
            this.butFBPay.TabIndex = 188;
            this.butFBPay.Text = "Pay  in cash";
            this.butFBPay.Click += new System.EventHandler(this.butFBPay_Click);
            // 
            // tbPay
            // 
            this.tbPay.Font = new System.Drawing.Font("Tahoma", 23F);
            this.tbPay.Location = new System.Drawing.Point(134, 117);
            this.tbPay.Name = "tbPay";
            this.tbPay.Size = new System.Drawing.Size(41, 45);
            this.tbPay.TabIndex = 187;
            this.tbPay.Text = "3";
            // 
            // butCancelFR
            // 
            this.butCancelFR.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancelFR.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.butCancelFR.Location = new System.Drawing.Point(135, 163);
            this.butCancelFR.Name = "butCancelFR";
            this.butCancelFR.Size = new System.Drawing.Size(130, 21);
            this.butCancelFR.TabIndex = 186;
            this.butCancelFR.Text = "cancel FR";
            this.butCancelFR.Click += new System.EventHandler(this.butCancelFR_Click);
            // 
            // btnLast
            // 
            this.btnLast.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnLast.Location = new System.Drawing.Point(135, 95);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(130, 20);
            this.btnLast.TabIndex = 125;
            this.btnLast.Text = "Void Last ";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // cmbDiscount
            // 
            this.cmbDiscount.Items.AddRange(new object[] {
            "Device Defined",
            "Over Subtotal",
            "Over Transaction"});
            this.cmbDiscount.Location = new System.Drawing.Point(3, 232);
            this.cmbDiscount.Name = "cmbDiscount";
            this.cmbDiscount.Size = new System.Drawing.Size(68, 21);
            this.cmbDiscount.TabIndex = 123;
            // 
            // btnSubtotal
            // 
            this.btnSubtotal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnSubtotal.Location = new System.Drawing.Point(3, 188);
            this.btnSubtotal.Name = "btnSubtotal";
            this.btnSubtotal.Size = new System.Drawing.Size(129, 20);
            this.btnSubtotal.TabIndex = 122;
            this.btnSubtotal.Text = "Subtotal";
            this.btnSubtotal.Click += new System.EventHandler(this.btnSubtotal_Click);
            // 
            // btnServiceChrg
            // 
            this.btnServiceChrg.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnServiceChrg.Location = new System.Drawing.Point(4, 210);
            this.btnServiceChrg.Name = "btnServiceChrg";
            this.btnServiceChrg.Size = new System.Drawing.Size(128, 20);
            this.btnServiceChrg.TabIndex = 118;
            this.btnServiceChrg.Text = "Service Charge";
            this.btnServiceChrg.Click += new System.EventHandler(this.btnServiceChrg_Click);
            // 
            // btnDiscount
            // 
            this.btnDiscount.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnDiscount.Location = new System.Drawing.Point(73, 233);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(59, 22);
            this.btnDiscount.TabIndex = 117;
            this.btnDiscount.Text = "Disc/Add";
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // button7
            // 
            this.button7.Font = new System.Drawing.Font("Tahoma", 8F);
            this.button7.Location = new System.Drawing.Point(135, 233);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(130, 22);
            this.button7.TabIndex = 99;
            this.button7.Text = "Close NFR";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.button4.Location = new System.Drawing.Point(204, 73);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(61, 20);
            this.button4.TabIndex = 93;
            this.button4.Text = "Sell Dep";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // butCloseApp
            // 
            this.butCloseApp.Font = new System.Drawing.Font("Tahoma", 7F);
            this.butCloseApp.Location = new System.Drawing.Point(218, -1);
            this.butCloseApp.Name = "butCloseApp";
            this.butCloseApp.Size = new System.Drawing.Size(61, 18);
            this.butCloseApp.TabIndex = 210;
            this.butCloseApp.Text = "Close app";
            this.butCloseApp.Click += new System.EventHandler(this.butCloseApp_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(30, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(199, 17);
            this.lblTitle.TabIndex = 211;
            this.lblTitle.Text = "                DEMO";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label4.Location = new System.Drawing.Point(1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "5.6";
            // 
            // tmrStart
            // 
            this.tmrStart.Enabled = true;
            this.tmrStart.Interval = 1000;
            this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(641, 516);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.butCloseApp);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "ECR TEST";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageFiscal.ResumeLayout(false);
            this.tabPageFiscal.PerformLayout();
            this.tabPagePrint.ResumeLayout(false);
            this.tabPageTest.ResumeLayout(false);
            this.tabPageTest.PerformLayout();
            this.tabPageDirectCMD.ResumeLayout(false);
            this.tabPageDirectCMD.PerformLayout();
            this.tabPageReport.ResumeLayout(false);
            this.tabPageLCD.ResumeLayout(false);
            this.tabPageLCD.PerformLayout();
            this.tabPageArticles.ResumeLayout(false);
            this.tabPageArticles.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Form Elements Definitions


        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxCmd;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxGroup;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxPLU;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxMeasure;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxQty;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonDirect;
        private System.Windows.Forms.Button buttonCloseReceipt;
        private System.Windows.Forms.Button buttonSell;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxDocType;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TextBox textBoxResult;
        private System.Windows.Forms.Button btnDiscount;
        private System.Windows.Forms.Button btnServiceChrg;
        private System.Windows.Forms.Button btnPrintLogo;
        private System.Windows.Forms.Button btnSubtotal;
        private System.Windows.Forms.ComboBox cmbDiscount;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button butBMP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button butFTex_Bmp;
        private System.Windows.Forms.Button butCancelFR;
        private System.Windows.Forms.Button butFBPay;
        private System.Windows.Forms.TextBox tbPay;
        private System.Windows.Forms.Button butFBBankPay;
        private System.Windows.Forms.Button butCloseFRwithBank;
        private System.Windows.Forms.Button butGoToBankMenu;
        private System.Windows.Forms.Button butCloseApp;
        private System.Windows.Forms.Button btnTestReceipts;
        private System.Windows.Forms.Button butFreeText;
        private System.Windows.Forms.Button butTestFiscRcps;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageTest;
        private System.Windows.Forms.TabPage tabPagePrint;
        private System.Windows.Forms.TabPage tabPageDirectCMD;
        private System.Windows.Forms.CheckBox cbGMP;
        private System.Windows.Forms.CheckBox cbGMP_Force;
        private System.Windows.Forms.TabPage tabPageLCD;
        private System.Windows.Forms.TextBox tbLCD;
        private System.Windows.Forms.Button butLCD_ON;
        private System.Windows.Forms.Button butLCD_OFF;
        private System.Windows.Forms.Button butLCD_CLEAR;
        private System.Windows.Forms.Button butLCD_WRITE;
        private System.Windows.Forms.Button butGetKeys;
        private System.Windows.Forms.TextBox tbKeys;
        private System.Windows.Forms.Label lblStat;
        private System.Windows.Forms.TabPage tabPageFiscal;
        private System.Windows.Forms.Button butNonFiscCarParkRcp;
        private System.Windows.Forms.Button butGenerateNewUnqNum;
        private System.Windows.Forms.Button butShowGeneratedUnqNums;
        private System.Windows.Forms.Button butLastRcpDupl;
        private System.Windows.Forms.Button btnRaPo;
        private System.Windows.Forms.Button btnPayment;
        private System.Windows.Forms.Button butOpenReceiptsForm;
        private System.Windows.Forms.Button butFakeBankRcps;
        private System.Windows.Forms.Button butSendRcps;
        private System.Windows.Forms.TextBox tbPharmacyNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbPharmacyAmount;
        private System.Windows.Forms.TabPage tabPageReport;
        private System.Windows.Forms.Button butZRepNums;
        private System.Windows.Forms.Button btnFMdaily;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnPrGr;
        private System.Windows.Forms.Button btnOpRep;
        private System.Windows.Forms.Button btnFeed;
        private System.Windows.Forms.Button butPharmacy;
        private System.Windows.Forms.TabPage tabPageArticles;
        private System.Windows.Forms.Button butLoadArticles;
        private System.Windows.Forms.TextBox tbArticles;
        private System.Windows.Forms.Button butProgArts;
        private System.Windows.Forms.Button butImportArtsFromFile;
        private System.Windows.Forms.Button butExportArtsToFile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblDock;
        private System.Windows.Forms.CheckBox cbPostponed;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Timer tmrStart;

        #endregion
    }
}
