namespace GmpSampleSim
{
    partial class GMPForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lblProcTime = new System.Windows.Forms.Label();
            this.m_lblVersion = new System.Windows.Forms.Label();
            this.m_lblProcDate = new System.Windows.Forms.Label();
            this.m_lblProcOrderNo = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.m_settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_langOptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_langOpt_trTR = new System.Windows.Forms.ToolStripMenuItem();
            this.m_langOpt_enGB = new System.Windows.Forms.ToolStripMenuItem();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.m_pingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_echoTestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnNOk_015 = new System.Windows.Forms.Button();
            this.m_btnN_001 = new System.Windows.Forms.Button();
            this.m_btnNPoint_011 = new System.Windows.Forms.Button();
            this.m_btnN_002 = new System.Windows.Forms.Button();
            this.buttonN_000 = new System.Windows.Forms.Button();
            this.m_btnN_003 = new System.Windows.Forms.Button();
            this.m_btnLineFeed_012 = new System.Windows.Forms.Button();
            this.m_btnNF_016 = new System.Windows.Forms.Button();
            this.m_btnNBack_014 = new System.Windows.Forms.Button();
            this.m_btnN_004 = new System.Windows.Forms.Button();
            this.m_btnN_009 = new System.Windows.Forms.Button();
            this.m_btnN_005 = new System.Windows.Forms.Button();
            this.m_btnN_008 = new System.Windows.Forms.Button();
            this.m_btnN_006 = new System.Windows.Forms.Button();
            this.m_btnN_007 = new System.Windows.Forms.Button();
            this.m_btnNCancel_013 = new System.Windows.Forms.Button();
            this.m_btnK_024 = new System.Windows.Forms.Button();
            this.m_btnK_023 = new System.Windows.Forms.Button();
            this.m_btnK_022 = new System.Windows.Forms.Button();
            this.m_btnK_021 = new System.Windows.Forms.Button();
            this.m_btnK_020 = new System.Windows.Forms.Button();
            this.m_btnK_019 = new System.Windows.Forms.Button();
            this.m_btnK_018 = new System.Windows.Forms.Button();
            this.m_btnK_017 = new System.Windows.Forms.Button();
            this.m_btn_043 = new System.Windows.Forms.Button();
            this.m_btnPaymentCash = new System.Windows.Forms.Button();
            this.m_btnReloadTransaction = new System.Windows.Forms.Button();
            this.m_btn_031 = new System.Windows.Forms.Button();
            this.handleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_openHandleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_closeHandleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_printTicketHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_printTotalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_printBeforeMfMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_printMfMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_051 = new System.Windows.Forms.Button();
            this.m_btn_047 = new System.Windows.Forms.Button();
            this.m_btn_046 = new System.Windows.Forms.Button();
            this.m_btn_032 = new System.Windows.Forms.Button();
            this.m_listPayment = new System.Windows.Forms.ListBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.m_txtInputData = new System.Windows.Forms.TextBox();
            this.m_comboBoxCurrency = new System.Windows.Forms.ComboBox();
            this.m_btn_048 = new System.Windows.Forms.Button();
            this.m_btn_049 = new System.Windows.Forms.Button();
            this.m_btn_052 = new System.Windows.Forms.Button();
            this.m_btn_055 = new System.Windows.Forms.Button();
            this.m_btn_053 = new System.Windows.Forms.Button();
            this.m_btn_054 = new System.Windows.Forms.Button();
            this.m_btnVoidAllTicket_059 = new System.Windows.Forms.Button();
            this.m_TaxAndDeptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_functionMessageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_userMessageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uniqueIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_setUniqueIDMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_getUniqueIDMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_currencyTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cashierTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SalePluToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pluReadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_readCardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_transactionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cashAdvantageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cashPaymentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_matrahsizMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_functionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_lblErrorCode = new System.Windows.Forms.Label();
            this.m_pbBaseInfo = new System.Windows.Forms.PictureBox();
            this.m_btnOtherPayment_034 = new System.Windows.Forms.Button();
            this.m_btnReversePayment_033 = new System.Windows.Forms.Button();
            this.m_OptionFlagsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pLUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pluDataBaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_getTSMUniqueIDMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ParkingEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_getSetTicketHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_jumpToECRSinglePaymentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_taxFreeTicketMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CustomerAdvantageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnCashPaymentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_rbSingleMode = new System.Windows.Forms.RadioButton();
            this.m_rbBatchMode = new System.Windows.Forms.RadioButton();
            this.m_chcTaxFreeActive = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.m_ekuInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_setTaxRefundMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_getApplicationInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketHeader_001 = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketHeader_013 = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketHeader_015 = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketHeader_019 = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketHeader_008 = new System.Windows.Forms.ToolStripMenuItem();
            this.ticketHeader_009 = new System.Windows.Forms.ToolStripMenuItem();
            this.promosyonKullanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_lstBankErrorMessage = new System.Windows.Forms.ListBox();
            this.m_listTransaction = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtServiceBranchCode = new System.Windows.Forms.TextBox();
            this.m_txtServiceFirmCode = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.m_txtServicePassword = new System.Windows.Forms.TextBox();
            this.m_txtServiceUserName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_btnServiceComplete = new System.Windows.Forms.Button();
            this.m_lstUniqueID = new System.Windows.Forms.ListBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.radioButton39 = new System.Windows.Forms.RadioButton();
            this.radioButton48 = new System.Windows.Forms.RadioButton();
            this.radioButton47 = new System.Windows.Forms.RadioButton();
            this.m_rbMatrahsizOption = new System.Windows.Forms.RadioButton();
            this.m_lblMatrahsizOptionSum = new System.Windows.Forms.Label();
            this.m_btnCompleteMatrahsiz = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.m_chcIrsaliye = new System.Windows.Forms.CheckBox();
            this.m_btnSendInvoice = new System.Windows.Forms.Button();
            this.m_dateInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.m_txtInvoiceAmount = new System.Windows.Forms.TextBox();
            this.m_txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.m_txtVKN = new System.Windows.Forms.TextBox();
            this.m_txtTCK_No = new System.Windows.Forms.TextBox();
            this.m_cmbInvoiceType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.m_btnJustOneItem = new System.Windows.Forms.Button();
            this.m_btnAllTicket = new System.Windows.Forms.Button();
            this.m_txtItemOrderNo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.m_btn_TicketSale = new System.Windows.Forms.Button();
            this.m_cmbSectionType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_cmbTicketType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_cmbMovieType = new System.Windows.Forms.ComboBox();
            this.label100 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.m_ListBitmapFiles = new System.Windows.Forms.ListBox();
            this.m_btnRemoveBitmapFiles = new System.Windows.Forms.Button();
            this.m_btnDownloadBitmapFiles = new System.Windows.Forms.Button();
            this.m_btnGetBitmapFiles = new System.Windows.Forms.Button();
            this.m_btnCompleteUserMessage = new System.Windows.Forms.Button();
            this.m_lstUserMessage = new System.Windows.Forms.ListBox();
            this.m_btnAddUserMessage = new System.Windows.Forms.Button();
            this.m_txtUserMessage = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.m_btnSendFunctionMessage = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_Date_Finish = new System.Windows.Forms.DateTimePicker();
            this.m_Date_Start = new System.Windows.Forms.DateTimePicker();
            this.m_EkuNo = new System.Windows.Forms.TextBox();
            this.m_FNo_Finish = new System.Windows.Forms.TextBox();
            this.m_FNo_Start = new System.Windows.Forms.TextBox();
            this.m_ZNo_Finish = new System.Windows.Forms.TextBox();
            this.m_ZNo_Start = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButton019 = new System.Windows.Forms.RadioButton();
            this.radioButton020 = new System.Windows.Forms.RadioButton();
            this.radioButton022 = new System.Windows.Forms.RadioButton();
            this.radioButton017 = new System.Windows.Forms.RadioButton();
            this.radioButton028 = new System.Windows.Forms.RadioButton();
            this.radioButton06 = new System.Windows.Forms.RadioButton();
            this.radioButton07 = new System.Windows.Forms.RadioButton();
            this.radioButton_12 = new System.Windows.Forms.RadioButton();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.radioButton025 = new System.Windows.Forms.RadioButton();
            this.radioButton04 = new System.Windows.Forms.RadioButton();
            this.radioButton03 = new System.Windows.Forms.RadioButton();
            this.radioButton02 = new System.Windows.Forms.RadioButton();
            this.radioButton01 = new System.Windows.Forms.RadioButton();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.m_btnTaxAndDeptComplete = new System.Windows.Forms.Button();
            this.m_listTax = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_btnStartPairing = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.radioButton36 = new System.Windows.Forms.RadioButton();
            this.radioButton40 = new System.Windows.Forms.RadioButton();
            this.radioButton41 = new System.Windows.Forms.RadioButton();
            this.radioButton42 = new System.Windows.Forms.RadioButton();
            this.radioButton34 = new System.Windows.Forms.RadioButton();
            this.radioButton35 = new System.Windows.Forms.RadioButton();
            this.radioButton33 = new System.Windows.Forms.RadioButton();
            this.radioButton49 = new System.Windows.Forms.RadioButton();
            this.m_btnCompleteOtherPayment = new System.Windows.Forms.Button();
            this.radioButton32 = new System.Windows.Forms.RadioButton();
            this.radioButton26 = new System.Windows.Forms.RadioButton();
            this.radioButton27 = new System.Windows.Forms.RadioButton();
            this.radioButton28 = new System.Windows.Forms.RadioButton();
            this.radioButton30 = new System.Windows.Forms.RadioButton();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.m_btnCompleteReversePayment = new System.Windows.Forms.Button();
            this.radioButton25 = new System.Windows.Forms.RadioButton();
            this.radioButton24 = new System.Windows.Forms.RadioButton();
            this.radioButton23 = new System.Windows.Forms.RadioButton();
            this.radioButton22 = new System.Windows.Forms.RadioButton();
            this.radioButton21 = new System.Windows.Forms.RadioButton();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.m_btnClearList = new System.Windows.Forms.Button();
            this.m_btnSendOnCable = new System.Windows.Forms.Button();
            this.m_listBatchCommand = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.Result = new System.Windows.Forms.ColumnHeader();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.m_lblOptionSum = new System.Windows.Forms.Label();
            this.m_btnCompleteJumpToEcr = new System.Windows.Forms.Button();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.m_chcJumpToEcrOptions = new System.Windows.Forms.CheckBox();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.m_chcAskForMissingInputs = new System.Windows.Forms.CheckBox();
            this.m_chcForcedSale = new System.Windows.Forms.CheckBox();
            this.m_chcLoyaltyPointNotSupported = new System.Windows.Forms.CheckBox();
            this.m_chcManualPanEntryNotAllowed = new System.Windows.Forms.CheckBox();
            this.m_chcDoNotAskForMissingLoyaltyPoint = new System.Windows.Forms.CheckBox();
            this.m_chcAllInputFromEcr = new System.Windows.Forms.CheckBox();
            this.m_startPairingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flightModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkConnStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setTicketLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_chcTaxFreeActive2 = new System.Windows.Forms.CheckBox();
            this.m_chcSaleWithoutCampaign = new System.Windows.Forms.CheckBox();
            this.m_chcAuthorisationForInvoicePayment = new System.Windows.Forms.CheckBox();
            this.setStandbyTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCommScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_rbInterface4 = new System.Windows.Forms.RadioButton();
            this.m_rbInterface3 = new System.Windows.Forms.RadioButton();
            this.m_rbInterface2 = new System.Windows.Forms.RadioButton();
            this.m_tvEcho = new System.Windows.Forms.TreeView();
            this.m_InterfaceSelectGroup = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.m_chcIsBackground = new System.Windows.Forms.CheckBox();
            this.m_CurrentInterfaceGroup = new System.Windows.Forms.GroupBox();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.m_lstHandle = new System.Windows.Forms.ListBox();
            this.m_btnCreateUniqueID = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeHandleList = new System.Windows.Forms.TreeView();
            this.m_CurrentHandleDisplay = new System.Windows.Forms.TextBox();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.m_checkDespatchDate = new System.Windows.Forms.CheckBox();
            this.m_checkOrderDate = new System.Windows.Forms.CheckBox();
            this.m_btnGetOnlineInvoice = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.m_btnSendOnlineInvoice = new System.Windows.Forms.Button();
            this.m_txtID = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.m_txtDespatchNo = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.m_dateDespatchDate = new System.Windows.Forms.DateTimePicker();
            this.label44 = new System.Windows.Forms.Label();
            this.m_txtOrderNo = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.m_dateOrderDate = new System.Windows.Forms.DateTimePicker();
            this.label43 = new System.Windows.Forms.Label();
            this.m_txtTaxOffice = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.m_txtPhone = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.m_txtWeb = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.m_txtEmail = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.m_txtCountry = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.m_txtCity = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.m_txtDistrict = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.m_txtAddress = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.m_txtIDNo = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.m_txtCustName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.m_cmbTaxFreeCountryCode = new System.Windows.Forms.ComboBox();
            this.m_txtTaxFreeEtiket = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.m_txtTaxFreeETTN = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.m_btnSendTaxFree = new System.Windows.Forms.Button();
            this.m_dateTaxFreeIDDate = new System.Windows.Forms.DateTimePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.m_txtTaxFreeCity = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.m_txtTaxFreeCustSurname = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.m_txtTaxFreeCountry = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.m_txtTaxFreeVKN = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.m_txtTaxFreeCustName = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.onlineInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setOnlineTaxFreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_checkTaxFreeID = new System.Windows.Forms.CheckBox();
            this.radioButton023 = new System.Windows.Forms.RadioButton();
            this.m_btnLoyalty = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnMusteriSorgu = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnLoyaltyIslem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioButton44 = new System.Windows.Forms.RadioButton();
            this.radioButton43 = new System.Windows.Forms.RadioButton();
            this.radioButton31 = new System.Windows.Forms.RadioButton();
            this.radioButton29 = new System.Windows.Forms.RadioButton();
            this.radioButton45 = new System.Windows.Forms.RadioButton();
            this.radioButton036 = new System.Windows.Forms.RadioButton();
            this.checkInterfacePairingStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnTest = new System.Windows.Forms.Button();
            this.masterOKCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getHandlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnStatus01 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnStatus02 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnStatus03 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnStatus04 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnStatus05 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_btnSendCariHesap = new System.Windows.Forms.Button();
            this.m_dateCariHesapDate = new System.Windows.Forms.DateTimePicker();
            this.label55 = new System.Windows.Forms.Label();
            this.m_txtCariHesapDokumanNo = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.m_txtCariHesapVKN = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.m_txtCariHesapTCKN = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.m_txtCariHesapCustName = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.cariHesapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_lblCurrentTransactionHandle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.label26 = new System.Windows.Forms.Label();
            this.m_txtPluBarcode = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.transInquiryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_txtSupplierID = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.m_txtSupplierID2 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.radioButton38 = new System.Windows.Forms.RadioButton();
            this.radioButton37 = new System.Windows.Forms.RadioButton();
            this.label48 = new System.Windows.Forms.Label();
            this.comboBoxUniquId = new System.Windows.Forms.ComboBox();
            this.eKUKullanımBilgileriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fISCALKullanımBilgileriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCurrencyProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printerFrontStationTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wincorFrontStationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.starFrontStationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.epsonFrontStationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.buttonTestSale = new System.Windows.Forms.Button();
            this.textBoxNumberOfItems = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.textBoxRepetition = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.buttonSaveLog = new System.Windows.Forms.Button();
            this.tabPageOtherFiles = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxSMMAd = new System.Windows.Forms.TextBox();
            this.textBoxSMMAdres = new System.Windows.Forms.TextBox();
            this.textBoxSMMVergiDairesi = new System.Windows.Forms.TextBox();
            this.textBoxSMMTCKN_VKN = new System.Windows.Forms.TextBox();
            this.textBoxSMMUnvan = new System.Windows.Forms.TextBox();
            this.textBoxSMMStopajOrani = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.buttonSMMSend = new System.Windows.Forms.Button();
            this.groupBoxSMM = new System.Windows.Forms.GroupBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxGPAliciAdSoyad = new System.Windows.Forms.TextBox();
            this.textBoxGPAdres = new System.Windows.Forms.TextBox();
            this.textBoxGPSaticiAdSoyad = new System.Windows.Forms.TextBox();
            this.textBoxGPFaturaSeri = new System.Windows.Forms.TextBox();
            this.textBoxGPUnvan = new System.Windows.Forms.TextBox();
            this.textBoxGPFaturaSira = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.buttonGPSend = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.textBoxGPStopajOrani = new System.Windows.Forms.TextBox();
            this.checkBoxGPKDVDahil = new System.Windows.Forms.CheckBox();
            this.dateTimePickerGPFaturaTarih = new System.Windows.Forms.DateTimePicker();
            this.radioButton_26 = new System.Windows.Forms.RadioButton();
            this.comboBoxSMMTevkifat = new System.Windows.Forms.ComboBox();
            this.odemeFişiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slipYazmaAyarıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kullanıcıDatasıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.testUserMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vASÖdemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageEBiletBilgi = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label86 = new System.Windows.Forms.Label();
            this.textBoxEBiletKoltuk = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.textBoxEBiletSalonAdi = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.textBoxEBiletSinemaAdi = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.textBoxEBiletBelediye = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.textBoxEBiletFilmAdi = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.textBoxEBiletInfoETTN = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.textBoxETBiletBelgeNo = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.buttonEBiletGönder = new System.Windows.Forms.Button();
            this.label87 = new System.Windows.Forms.Label();
            this.dateTimePickerEBiletTarih = new System.Windows.Forms.DateTimePicker();
            this.comboBoxEBiletMinutes = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.comboBoxEBiletHour = new System.Windows.Forms.ComboBox();
            this.textBoxEBiletTutar = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.comboBoxEBiletDepartment = new System.Windows.Forms.ComboBox();
            this.comboBoxEBiletTip = new System.Windows.Forms.ComboBox();
            this.tabPageIrsaliyeBilgi = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.comboBoxEIrsaliyeMinutes = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.comboBoxEIrsaliyeHour = new System.Windows.Forms.ComboBox();
            this.buttonEIrsaliyeSend = new System.Windows.Forms.Button();
            this.dateTimePickerEIrsaliye = new System.Windows.Forms.DateTimePicker();
            this.label93 = new System.Windows.Forms.Label();
            this.textBoxEIrsaliyeETTN = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.textBoxEIrsaliyeVehiclePlate = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.textBoxEIrsaliyeDriverName = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.textBoxEIrsaliyeDriverTCKN = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.textBoxEIrsaliyeCustomerName = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.textBoxEIrsaliyeCustomerTCKN = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.textBoxEIrsaliyeNo = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.textBoxEIrsaliyeCustomerAddress = new System.Windows.Forms.TextBox();
            this.userMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioButtonPaperEject_40 = new System.Windows.Forms.RadioButton();
            this.radioButtonNTP_Check_39 = new System.Windows.Forms.RadioButton();
            this.set24PCIResetTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioButton46 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.transactionRestrictionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PaymentInfo = new System.Windows.Forms.TextBox();
            this.m_PaymentName = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.m_InterfaceSelectGroup.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.m_CurrentInterfaceGroup.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPageOtherFiles.SuspendLayout();
            this.groupBoxSMM.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabPageEBiletBilgi.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tabPageIrsaliyeBilgi.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbBaseInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_settingsMenuItem,
            this.handleToolStripMenuItem,
            this.m_functionsMenuItem,
            this.m_functionMessageMenuItem,
            this.m_userMessageMenuItem,
            this.uniqueIDToolStripMenuItem,
            this.pLUToolStripMenuItem,
            this.m_btnLoyalty});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(780, 24);
            // 
            // m_settingsMenuItem
            // 
            this.m_settingsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_langOptMenuItem,
            this.m_startPairingMenuItem,
            this.checkInterfacePairingStatusToolStripMenuItem,
            this.m_echoTestMenuItem,
            this.m_pingMenuItem,
            this.m_getSetTicketHeaderMenuItem,
            this.m_OptionFlagsMenuItem,
            this.m_currencyTableMenuItem,
            this.setCurrencyProfileToolStripMenuItem,
            this.m_cashierTableMenuItem,
            this.m_TaxAndDeptMenuItem,
            this.flightModeToolStripMenuItem,
            this.checkConnStatusToolStripMenuItem,
            this.setTicketLimitToolStripMenuItem,
            this.setStandbyTimeToolStripMenuItem,
            this.setCommScenarioToolStripMenuItem,
            this.set24PCIResetTimeToolStripMenuItem,
            this.transactionRestrictionToolStripMenuItem,
            this.userDataToolStripMenuItem});
            this.m_settingsMenuItem.Name = "m_settingsMenuItem";
            this.m_settingsMenuItem.Text = "Settings";
            // 
            // m_langOptMenuItem
            // 
            this.m_langOptMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_langOpt_trTR,
            this.m_langOpt_enGB});
            this.m_langOptMenuItem.Name = "m_langOptMenuItem";
            this.m_langOptMenuItem.Text = "Language";
            // 
            // m_langOpt_trTR
            // 
            this.m_langOpt_trTR.Name = "m_langOpt_trTR";
            this.m_langOpt_trTR.Text = "Türkçe";
            this.m_langOpt_trTR.Click += new System.EventHandler(this.m_langOpt_trTR_Click);
            // 
            // m_langOpt_enGB
            // 
            this.m_langOpt_enGB.Name = "m_langOpt_enGB";
            this.m_langOpt_enGB.Text = "English";
            this.m_langOpt_enGB.Click += new System.EventHandler(this.m_langOpt_enGB_Click);
            // 
            // m_startPairingMenuItem
            // 
            this.m_startPairingMenuItem.Name = "m_startPairingMenuItem";
            this.m_startPairingMenuItem.Text = "Eşleşme Başlat";
            this.m_startPairingMenuItem.Click += new System.EventHandler(this.eşleşmeBaslatToolStripMenuItem_Click);
            // 
            // checkInterfacePairingStatusToolStripMenuItem
            // 
            this.checkInterfacePairingStatusToolStripMenuItem.Name = "checkInterfacePairingStatusToolStripMenuItem";
            this.checkInterfacePairingStatusToolStripMenuItem.Text = "Check Interface Pairing Status";
            this.checkInterfacePairingStatusToolStripMenuItem.Click += new System.EventHandler(this.checkInterfacePairingStatusToolStripMenuItem_Click);
            // 
            // m_echoTestMenuItem
            // 
            this.m_echoTestMenuItem.Name = "m_echoTestMenuItem";
            this.m_echoTestMenuItem.Text = "Echo Test";
            this.m_echoTestMenuItem.Click += new System.EventHandler(this.m_echoTestMenuItem_Click);
            // 
            // m_pingMenuItem
            // 
            this.m_pingMenuItem.Name = "m_pingMenuItem";
            this.m_pingMenuItem.Text = "Ping";
            this.m_pingMenuItem.Click += new System.EventHandler(this.m_pingMenuItem_Click);
            // 
            // m_getSetTicketHeaderMenuItem
            // 
            this.m_getSetTicketHeaderMenuItem.Name = "m_getSetTicketHeaderMenuItem";
            this.m_getSetTicketHeaderMenuItem.Text = "Get/Set Ticket Header";
            this.m_getSetTicketHeaderMenuItem.Click += new System.EventHandler(this.m_getSetTicketHeaderMenuItem_Click);
            // 
            // m_OptionFlagsMenuItem
            // 
            this.m_OptionFlagsMenuItem.Name = "m_OptionFlagsMenuItem";
            this.m_OptionFlagsMenuItem.Text = "Option Flags";
            this.m_OptionFlagsMenuItem.Click += new System.EventHandler(this.m_OptionFlagsMenuItem_Click);
            // 
            // m_currencyTableMenuItem
            // 
            this.m_currencyTableMenuItem.Name = "m_currencyTableMenuItem";
            this.m_currencyTableMenuItem.Text = "Currency Table";
            this.m_currencyTableMenuItem.Click += new System.EventHandler(this.m_currencyTableMenuItem_Click);
            // 
            // setCurrencyProfileToolStripMenuItem
            // 
            this.setCurrencyProfileToolStripMenuItem.Name = "setCurrencyProfileToolStripMenuItem";
            this.setCurrencyProfileToolStripMenuItem.Text = "Set Currency Profile";
            this.setCurrencyProfileToolStripMenuItem.Click += new System.EventHandler(this.setExchangeProfileToolStripMenuItem_Click);
            // 
            // m_cashierTableMenuItem
            // 
            this.m_cashierTableMenuItem.Name = "m_cashierTableMenuItem";
            this.m_cashierTableMenuItem.Text = "Cashier Table";
            this.m_cashierTableMenuItem.Click += new System.EventHandler(this.m_cashierTableMenuItem_Click);
            // 
            // m_TaxAndDeptMenuItem
            // 
            this.m_TaxAndDeptMenuItem.Enabled = false;
            this.m_TaxAndDeptMenuItem.Name = "m_TaxAndDeptMenuItem";
            this.m_TaxAndDeptMenuItem.Text = "Tax && Department";
            // 
            // flightModeToolStripMenuItem
            // 
            this.flightModeToolStripMenuItem.Name = "flightModeToolStripMenuItem";
            this.flightModeToolStripMenuItem.Text = "Flight Mode";
            this.flightModeToolStripMenuItem.Click += new System.EventHandler(this.flightModeToolStripMenuItem_Click);
            // 
            // checkConnStatusToolStripMenuItem
            // 
            this.checkConnStatusToolStripMenuItem.Name = "checkConnStatusToolStripMenuItem";
            this.checkConnStatusToolStripMenuItem.Text = "Check Conn Status";
            this.checkConnStatusToolStripMenuItem.Click += new System.EventHandler(this.checkConnStatusToolStripMenuItem_Click);
            // 
            // setTicketLimitToolStripMenuItem
            // 
            this.setTicketLimitToolStripMenuItem.Name = "setTicketLimitToolStripMenuItem";
            this.setTicketLimitToolStripMenuItem.Text = "Set Ticket Limit";
            this.setTicketLimitToolStripMenuItem.Click += new System.EventHandler(this.setTicketLimitToolStripMenuItem_Click);
            // 
            // setStandbyTimeToolStripMenuItem
            // 
            this.setStandbyTimeToolStripMenuItem.Name = "setStandbyTimeToolStripMenuItem";
            this.setStandbyTimeToolStripMenuItem.Text = "Set Standby Time";
            this.setStandbyTimeToolStripMenuItem.Click += new System.EventHandler(this.setStandbyTimeToolStripMenuItem_Click);
            // 
            // setCommScenarioToolStripMenuItem
            // 
            this.setCommScenarioToolStripMenuItem.Name = "setCommScenarioToolStripMenuItem";
            this.setCommScenarioToolStripMenuItem.Text = "Set Comm Scenario";
            this.setCommScenarioToolStripMenuItem.Click += new System.EventHandler(this.setCommScenarioToolStripMenuItem_Click);
            // 
            // set24PCIResetTimeToolStripMenuItem
            // 
            this.set24PCIResetTimeToolStripMenuItem.Name = "set24PCIResetTimeToolStripMenuItem";
            this.set24PCIResetTimeToolStripMenuItem.Text = "Set 24H PCI Reset Time";
            this.set24PCIResetTimeToolStripMenuItem.Click += new System.EventHandler(this.set24PCIResetTimeToolStripMenuItem_Click);
            // 
            // transactionRestrictionToolStripMenuItem
            // 
            this.transactionRestrictionToolStripMenuItem.Name = "transactionRestrictionToolStripMenuItem";
            this.transactionRestrictionToolStripMenuItem.Text = "Transaction Restriction";
            this.transactionRestrictionToolStripMenuItem.Click += new System.EventHandler(this.transactionRestrictionToolStripMenuItem_Click);
            // 
            // userDataToolStripMenuItem
            // 
            this.userDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.odemeFişiToolStripMenuItem,
            this.slipYazmaAyarıToolStripMenuItem,
            this.kullanıcıDatasıToolStripMenuItem,
            this.toolStripMenuItem1});
            this.userDataToolStripMenuItem.Name = "userDataToolStripMenuItem";
            this.userDataToolStripMenuItem.Text = "User Data";
            // 
            // odemeFişiToolStripMenuItem
            // 
            this.odemeFişiToolStripMenuItem.Name = "odemeFişiToolStripMenuItem";
            this.odemeFişiToolStripMenuItem.Text = "Ödeme Fişi";
            this.odemeFişiToolStripMenuItem.Click += new System.EventHandler(this.odemeFişiToolStripMenuItem_Click);
            // 
            // slipYazmaAyarıToolStripMenuItem
            // 
            this.slipYazmaAyarıToolStripMenuItem.Name = "slipYazmaAyarıToolStripMenuItem";
            this.slipYazmaAyarıToolStripMenuItem.Text = "Slip Yazma Ayarı";
            this.slipYazmaAyarıToolStripMenuItem.Click += new System.EventHandler(this.slipYazmaAyarıToolStripMenuItem_Click);
            // 
            // kullanıcıDatasıToolStripMenuItem
            // 
            this.kullanıcıDatasıToolStripMenuItem.Name = "kullanıcıDatasıToolStripMenuItem";
            this.kullanıcıDatasıToolStripMenuItem.Text = "Kullanıcı Datası";
            this.kullanıcıDatasıToolStripMenuItem.Click += new System.EventHandler(this.kullanıcıDatasıToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Çekmece Durumu";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // handleToolStripMenuItem
            // 
            this.handleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_openHandleMenuItem,
            this.m_closeHandleMenuItem,
            this.m_printTicketHeaderMenuItem,
            this.m_printTotalMenuItem,
            this.m_printBeforeMfMenuItem,
            this.m_printMfMenuItem,
            this.masterOKCToolStripMenuItem});
            this.handleToolStripMenuItem.Name = "handleToolStripMenuItem";
            this.handleToolStripMenuItem.Text = "Handle";
            // 
            // m_openHandleMenuItem
            // 
            this.m_openHandleMenuItem.Name = "m_openHandleMenuItem";
            this.m_openHandleMenuItem.Text = "Open Handle";
            this.m_openHandleMenuItem.Click += new System.EventHandler(this.m_openHandleMenuItem_Click);
            // 
            // m_closeHandleMenuItem
            // 
            this.m_closeHandleMenuItem.Name = "m_closeHandleMenuItem";
            this.m_closeHandleMenuItem.Text = "Close Handle";
            this.m_closeHandleMenuItem.Click += new System.EventHandler(this.m_closeHandleMenuItem_Click);
            // 
            // m_printTicketHeaderMenuItem
            // 
            this.m_printTicketHeaderMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ticketHeader_001,
            this.ticketHeader_008,
            this.ticketHeader_009,
            this.ticketHeader_013,
            this.ticketHeader_015,
            this.ticketHeader_019});
            this.m_printTicketHeaderMenuItem.Name = "m_printTicketHeaderMenuItem";
            this.m_printTicketHeaderMenuItem.Text = "Ticket Header";
            // 
            // ticketHeader_001
            // 
            this.ticketHeader_001.Name = "ticketHeader_001";
            this.ticketHeader_001.Text = "Satış Fişi";
            this.ticketHeader_001.Click += new System.EventHandler(this.m_ticketHeaderOptions);
            // 
            // ticketHeader_008
            // 
            this.ticketHeader_008.Name = "ticketHeader_008";
            this.ticketHeader_008.Text = "Otopark";
            this.ticketHeader_008.Click += new System.EventHandler(this.m_ticketHeaderOptions);
            // 
            // ticketHeader_009
            // 
            this.ticketHeader_009.Name = "ticketHeader_009";
            this.ticketHeader_009.Text = "Yemek Çeki";
            this.ticketHeader_009.Click += new System.EventHandler(this.m_ticketHeaderOptions);
            // 
            // ticketHeader_013
            // 
            this.ticketHeader_013.Name = "ticketHeader_013";
            this.ticketHeader_013.Text = "Tax Free";
            this.ticketHeader_013.Click += new System.EventHandler(this.m_ticketHeaderOptions);
            // 
            // ticketHeader_015
            // 
            this.ticketHeader_015.Name = "ticketHeader_015";
            this.ticketHeader_015.Text = "Gider Pusulası";
            this.ticketHeader_015.Click += new System.EventHandler(this.m_ticketHeaderOptions);
            // 
            // ticketHeader_019
            // 
            this.ticketHeader_019.Name = "ticketHeader_019";
            this.ticketHeader_019.Text = "Serbest Meslek Makbuzu";
            this.ticketHeader_019.Click += new System.EventHandler(this.m_ticketHeaderOptions);
            // 
            // m_printTotalMenuItem
            // 
            this.m_printTotalMenuItem.Name = "m_printTotalMenuItem";
            this.m_printTotalMenuItem.Text = "Print Total";
            this.m_printTotalMenuItem.Click += new System.EventHandler(this.m_printTotalMenuItem_Click);
            // 
            // m_printBeforeMfMenuItem
            // 
            this.m_printBeforeMfMenuItem.Name = "m_printBeforeMfMenuItem";
            this.m_printBeforeMfMenuItem.Text = "Print Before MF";
            this.m_printBeforeMfMenuItem.Click += new System.EventHandler(this.m_printBeforeMfMenuItem_Click);
            // 
            // m_printMfMenuItem
            // 
            this.m_printMfMenuItem.Name = "m_printMfMenuItem";
            this.m_printMfMenuItem.Text = "Print MF";
            this.m_printMfMenuItem.Click += new System.EventHandler(this.m_printMfMenuItem_Click);
            // 
            // masterOKCToolStripMenuItem
            // 
            this.masterOKCToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getHandlesToolStripMenuItem});
            this.masterOKCToolStripMenuItem.Name = "masterOKCToolStripMenuItem";
            this.masterOKCToolStripMenuItem.Text = "Master ÖKC";
            // 
            // getHandlesToolStripMenuItem
            // 
            this.getHandlesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnStatus01,
            this.m_btnStatus02,
            this.m_btnStatus03,
            this.m_btnStatus04,
            this.m_btnStatus05});
            this.getHandlesToolStripMenuItem.Name = "getHandlesToolStripMenuItem";
            this.getHandlesToolStripMenuItem.Text = "Get Handles";
            // 
            // m_btnStatus01
            // 
            this.m_btnStatus01.Name = "m_btnStatus01";
            this.m_btnStatus01.Text = "All";
            this.m_btnStatus01.Click += new System.EventHandler(this.m_btnStatus_Click);
            // 
            // m_btnStatus02
            // 
            this.m_btnStatus02.Name = "m_btnStatus02";
            this.m_btnStatus02.Text = "Foreground";
            this.m_btnStatus02.Click += new System.EventHandler(this.m_btnStatus_Click);
            // 
            // m_btnStatus03
            // 
            this.m_btnStatus03.Name = "m_btnStatus03";
            this.m_btnStatus03.Text = "Background";
            this.m_btnStatus03.Click += new System.EventHandler(this.m_btnStatus_Click);
            // 
            // m_btnStatus04
            // 
            this.m_btnStatus04.Name = "m_btnStatus04";
            this.m_btnStatus04.Text = "Open";
            this.m_btnStatus04.Click += new System.EventHandler(this.m_btnStatus_Click);
            // 
            // m_btnStatus05
            // 
            this.m_btnStatus05.Name = "m_btnStatus05";
            this.m_btnStatus05.Text = "Completed";
            this.m_btnStatus05.Click += new System.EventHandler(this.m_btnStatus_Click);
            // 
            // m_functionsMenuItem
            // 
            this.m_functionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cashAdvantageMenuItem,
            this.m_cashPaymentMenuItem,
            this.m_CustomerAdvantageMenuItem,
            this.cariHesapToolStripMenuItem,
            this.m_matrahsizMenuItem,
            this.m_ParkingEntryMenuItem,
            this.onlineInvoiceToolStripMenuItem,
            this.m_taxFreeTicketMenuItem,
            this.setOnlineTaxFreeToolStripMenuItem,
            this.m_setTaxRefundMenuItem,
            this.m_btnCashPaymentMenuItem,
            this.m_jumpToECRSinglePaymentMenuItem,
            this.m_getApplicationInfoToolStripMenuItem,
            this.vASÖdemeToolStripMenuItem,
            this.promosyonKullanToolStripMenuItem,
            this.m_readCardMenuItem,
            this.transInquiryToolStripMenuItem,
            this.m_transactionsMenuItem});
            this.m_functionsMenuItem.Name = "m_functionsMenuItem";
            this.m_functionsMenuItem.Text = "Functions";
            // 
            // m_cashAdvantageMenuItem
            // 
            this.m_cashAdvantageMenuItem.Name = "m_cashAdvantageMenuItem";
            this.m_cashAdvantageMenuItem.Text = "Kasa Avans";
            this.m_cashAdvantageMenuItem.Click += new System.EventHandler(this.m_cashAdvantageMenuItem_Click);
            // 
            // m_cashPaymentMenuItem
            // 
            this.m_cashPaymentMenuItem.Name = "m_cashPaymentMenuItem";
            this.m_cashPaymentMenuItem.Text = "Kasa Ödeme";
            this.m_cashPaymentMenuItem.Click += new System.EventHandler(this.m_cashPaymentMenuItem_Click);
            // 
            // m_CustomerAdvantageMenuItem
            // 
            this.m_CustomerAdvantageMenuItem.Name = "m_CustomerAdvantageMenuItem";
            this.m_CustomerAdvantageMenuItem.Text = "Müşteri Avans";
            this.m_CustomerAdvantageMenuItem.Click += new System.EventHandler(this.m_CustomerAdvantageMenuItem_Click);
            // 
            // cariHesapToolStripMenuItem
            // 
            this.cariHesapToolStripMenuItem.Name = "cariHesapToolStripMenuItem";
            this.cariHesapToolStripMenuItem.Text = "Cari Hesap";
            this.cariHesapToolStripMenuItem.Click += new System.EventHandler(this.cariHesapToolStripMenuItem_Click);
            // 
            // m_matrahsizMenuItem
            // 
            this.m_matrahsizMenuItem.Name = "m_matrahsizMenuItem";
            this.m_matrahsizMenuItem.Text = "Matrahsız";
            this.m_matrahsizMenuItem.Click += new System.EventHandler(this.m_matrahsizMenuItem_Click);
            // 
            // m_ParkingEntryMenuItem
            // 
            this.m_ParkingEntryMenuItem.Name = "m_ParkingEntryMenuItem";
            this.m_ParkingEntryMenuItem.Text = "Parking Entry";
            this.m_ParkingEntryMenuItem.Click += new System.EventHandler(this.m_ParkingEntryMenuItem_Click);
            // 
            // onlineInvoiceToolStripMenuItem
            // 
            this.onlineInvoiceToolStripMenuItem.Name = "onlineInvoiceToolStripMenuItem";
            this.onlineInvoiceToolStripMenuItem.Text = "Online Invoice";
            this.onlineInvoiceToolStripMenuItem.Click += new System.EventHandler(this.onlineInvoiceToolStripMenuItem_Click);
            // 
            // m_taxFreeTicketMenuItem
            // 
            this.m_taxFreeTicketMenuItem.Name = "m_taxFreeTicketMenuItem";
            this.m_taxFreeTicketMenuItem.Text = "Tax Free Ticket";
            this.m_taxFreeTicketMenuItem.Click += new System.EventHandler(this.m_taxFreeTicketMenuItem_Click);
            // 
            // setOnlineTaxFreeToolStripMenuItem
            // 
            this.setOnlineTaxFreeToolStripMenuItem.Name = "setOnlineTaxFreeToolStripMenuItem";
            this.setOnlineTaxFreeToolStripMenuItem.Text = "Set Online Tax Free";
            this.setOnlineTaxFreeToolStripMenuItem.Click += new System.EventHandler(this.setOnlineTaxFreeToolStripMenuItem_Click);
            // 
            // m_setTaxRefundMenuItem
            // 
            this.m_setTaxRefundMenuItem.Name = "m_setTaxRefundMenuItem";
            this.m_setTaxRefundMenuItem.Text = "Set Tax Refund";
            this.m_setTaxRefundMenuItem.Click += new System.EventHandler(this.m_setTaxRefundMenuItem_Click);
            // 
            // m_btnCashPaymentMenuItem
            // 
            this.m_btnCashPaymentMenuItem.Name = "m_btnCashPaymentMenuItem";
            this.m_btnCashPaymentMenuItem.Text = "Cash Payment";
            this.m_btnCashPaymentMenuItem.Click += new System.EventHandler(this.m_btnCashPaymentMenuItem_Click);
            // 
            // m_jumpToECRSinglePaymentMenuItem
            // 
            this.m_jumpToECRSinglePaymentMenuItem.Name = "m_jumpToECRSinglePaymentMenuItem";
            this.m_jumpToECRSinglePaymentMenuItem.Text = "Jump To ECR (Single Payment)";
            this.m_jumpToECRSinglePaymentMenuItem.Click += new System.EventHandler(this.m_jumpToECRSinglePaymentMenuItem_Click);
            // 
            // m_getApplicationInfoToolStripMenuItem
            // 
            this.m_getApplicationInfoToolStripMenuItem.Name = "m_getApplicationInfoToolStripMenuItem";
            this.m_getApplicationInfoToolStripMenuItem.Text = "Payment Application";
            this.m_getApplicationInfoToolStripMenuItem.Click += new System.EventHandler(this.m_getApplicationInfoToolStripMenuItem_Click);
            // 
            // vASÖdemeToolStripMenuItem
            // 
            this.vASÖdemeToolStripMenuItem.Name = "vASÖdemeToolStripMenuItem";
            this.vASÖdemeToolStripMenuItem.Text = "VAS Ödeme";
            this.vASÖdemeToolStripMenuItem.Click += new System.EventHandler(this.vASÖdemeToolStripMenuItem_Click);
            // 
            // promosyonKullanToolStripMenuItem
            // 
            this.promosyonKullanToolStripMenuItem.Name = "promosyonKullanToolStripMenuItem";
            this.promosyonKullanToolStripMenuItem.Text = "Promosyon Kullan";
            this.promosyonKullanToolStripMenuItem.Click += new System.EventHandler(this.promosyonKullanToolStripMenuItem_Click);
            // 
            // m_readCardMenuItem
            // 
            this.m_readCardMenuItem.Name = "m_readCardMenuItem";
            this.m_readCardMenuItem.Text = "Read Card";
            this.m_readCardMenuItem.Click += new System.EventHandler(this.m_readCardMenuItem_Click);
            // 
            // transInquiryToolStripMenuItem
            // 
            this.transInquiryToolStripMenuItem.Name = "transInquiryToolStripMenuItem";
            this.transInquiryToolStripMenuItem.Text = "Trans Inquiry";
            this.transInquiryToolStripMenuItem.Click += new System.EventHandler(this.transInquiryToolStripMenuItem_Click);
            // 
            // m_transactionsMenuItem
            // 
            this.m_transactionsMenuItem.Name = "m_transactionsMenuItem";
            this.m_transactionsMenuItem.Text = "Transactions";
            this.m_transactionsMenuItem.Click += new System.EventHandler(this.m_transactionsMenuItem_Click);
            // 
            // m_functionMessageMenuItem
            // 
            this.m_functionMessageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ekuInfoMenuItem,
            this.eKUKullanımBilgileriToolStripMenuItem,
            this.fISCALKullanımBilgileriToolStripMenuItem});
            this.m_functionMessageMenuItem.Name = "m_functionMessageMenuItem";
            this.m_functionMessageMenuItem.Text = "Function Message";
            // 
            // m_ekuInfoMenuItem
            // 
            this.m_ekuInfoMenuItem.Name = "m_ekuInfoMenuItem";
            this.m_ekuInfoMenuItem.Text = "EKU Info";
            this.m_ekuInfoMenuItem.Click += new System.EventHandler(this.m_ekuInfoMenuItem_Click);
            // 
            // eKUKullanımBilgileriToolStripMenuItem
            // 
            this.eKUKullanımBilgileriToolStripMenuItem.Name = "eKUKullanımBilgileriToolStripMenuItem";
            this.eKUKullanımBilgileriToolStripMenuItem.Text = "EKU Kullanım Bilgileri";
            this.eKUKullanımBilgileriToolStripMenuItem.Click += new System.EventHandler(this.eKUKullanımBilgileriToolStripMenuItem_Click);
            // 
            // fISCALKullanımBilgileriToolStripMenuItem
            // 
            this.fISCALKullanımBilgileriToolStripMenuItem.Name = "fISCALKullanımBilgileriToolStripMenuItem";
            this.fISCALKullanımBilgileriToolStripMenuItem.Text = "FISCAL Kullanım Bilgileri";
            this.fISCALKullanımBilgileriToolStripMenuItem.Click += new System.EventHandler(this.fISCALKullanımBilgileriToolStripMenuItem_Click);
            // 
            // m_userMessageMenuItem
            // 
            this.m_userMessageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userMessageToolStripMenuItem,
            this.testUserMessageToolStripMenuItem,
            this.printerFrontStationTestToolStripMenuItem});
            this.m_userMessageMenuItem.Name = "m_userMessageMenuItem";
            this.m_userMessageMenuItem.Text = "User Message";
            // 
            // userMessageToolStripMenuItem
            // 
            this.userMessageToolStripMenuItem.Name = "userMessageToolStripMenuItem";
            this.userMessageToolStripMenuItem.Text = "User Message Box";
            this.userMessageToolStripMenuItem.Click += new System.EventHandler(this.userMessageToolStripMenuItem_Click);
            // 
            // testUserMessageToolStripMenuItem
            // 
            this.testUserMessageToolStripMenuItem.Name = "testUserMessageToolStripMenuItem";
            this.testUserMessageToolStripMenuItem.Text = "Test User Message";
            this.testUserMessageToolStripMenuItem.Click += new System.EventHandler(this.testUserMessageToolStripMenuItem_Click);
            // 
            // printerFrontStationTestToolStripMenuItem
            // 
            this.printerFrontStationTestToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wincorFrontStationToolStripMenuItem,
            this.starFrontStationToolStripMenuItem,
            this.epsonFrontStationToolStripMenuItem});
            this.printerFrontStationTestToolStripMenuItem.Name = "printerFrontStationTestToolStripMenuItem";
            this.printerFrontStationTestToolStripMenuItem.Text = "Printer Front Station Test";
            // 
            // wincorFrontStationToolStripMenuItem
            // 
            this.wincorFrontStationToolStripMenuItem.Name = "wincorFrontStationToolStripMenuItem";
            this.wincorFrontStationToolStripMenuItem.Text = "Wincor Front Station";
            this.wincorFrontStationToolStripMenuItem.Click += new System.EventHandler(this.wincorFrontStationToolStripMenuItem_Click);
            // 
            // starFrontStationToolStripMenuItem
            // 
            this.starFrontStationToolStripMenuItem.Name = "starFrontStationToolStripMenuItem";
            this.starFrontStationToolStripMenuItem.Text = "Star Front Station";
            this.starFrontStationToolStripMenuItem.Click += new System.EventHandler(this.starFrontStationToolStripMenuItem_Click);
            // 
            // epsonFrontStationToolStripMenuItem
            // 
            this.epsonFrontStationToolStripMenuItem.Name = "epsonFrontStationToolStripMenuItem";
            this.epsonFrontStationToolStripMenuItem.Text = "Epson Front Station";
            this.epsonFrontStationToolStripMenuItem.Click += new System.EventHandler(this.epsonFrontStationToolStripMenuItem_Click);
            // 
            // uniqueIDToolStripMenuItem
            // 
            this.uniqueIDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_getUniqueIDMenuItem,
            this.m_btnCreateUniqueID,
            this.m_setUniqueIDMenuItem});
            this.uniqueIDToolStripMenuItem.Name = "uniqueIDToolStripMenuItem";
            this.uniqueIDToolStripMenuItem.Text = "Unique ID";
            // 
            // m_getUniqueIDMenuItem
            // 
            this.m_getUniqueIDMenuItem.Name = "m_getUniqueIDMenuItem";
            this.m_getUniqueIDMenuItem.Text = "Get Unique ID";
            this.m_getUniqueIDMenuItem.Click += new System.EventHandler(this.m_getUniqueIDMenuItem_Click);
            // 
            // m_btnCreateUniqueID
            // 
            this.m_btnCreateUniqueID.Name = "m_btnCreateUniqueID";
            this.m_btnCreateUniqueID.Text = "Create Unique ID";
            this.m_btnCreateUniqueID.Click += new System.EventHandler(this.m_btnCreateUniqueID_Click);
            // 
            // m_setUniqueIDMenuItem
            // 
            this.m_setUniqueIDMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_getTSMUniqueIDMenuItem});
            this.m_setUniqueIDMenuItem.Name = "m_setUniqueIDMenuItem";
            this.m_setUniqueIDMenuItem.Text = "Set Unique ID";
            // 
            // m_getTSMUniqueIDMenuItem
            // 
            this.m_getTSMUniqueIDMenuItem.Name = "m_getTSMUniqueIDMenuItem";
            this.m_getTSMUniqueIDMenuItem.Text = "TSM Unique ID";
            this.m_getTSMUniqueIDMenuItem.Click += new System.EventHandler(this.m_getTSMUniqueIDMenuItem_Click);
            // 
            // pLUToolStripMenuItem
            // 
            this.pLUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_SalePluToolStripMenuItem,
            this.m_pluReadMenuItem,
            this.m_pluDataBaseMenuItem});
            this.pLUToolStripMenuItem.Name = "pLUToolStripMenuItem";
            this.pLUToolStripMenuItem.Text = "PLU";
            // 
            // m_SalePluToolStripMenuItem
            // 
            this.m_SalePluToolStripMenuItem.Name = "m_SalePluToolStripMenuItem";
            this.m_SalePluToolStripMenuItem.Text = "Sale PLU";
            this.m_SalePluToolStripMenuItem.Click += new System.EventHandler(this.m_SalePluToolStripMenuItem_Click);
            // 
            // m_pluReadMenuItem
            // 
            this.m_pluReadMenuItem.Name = "m_pluReadMenuItem";
            this.m_pluReadMenuItem.Text = "Read PLU";
            this.m_pluReadMenuItem.Click += new System.EventHandler(this.m_pluReadMenuItem_Click);
            // 
            // m_pluDataBaseMenuItem
            // 
            this.m_pluDataBaseMenuItem.Name = "m_pluDataBaseMenuItem";
            this.m_pluDataBaseMenuItem.Text = "PLU Database";
            this.m_pluDataBaseMenuItem.Click += new System.EventHandler(this.m_pluDataBaseMenuItem_Click);
            // 
            // m_btnLoyalty
            // 
            this.m_btnLoyalty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnMusteriSorgu,
            this.m_btnLoyaltyIslem});
            this.m_btnLoyalty.Name = "m_btnLoyalty";
            this.m_btnLoyalty.Text = "Loyalty";
            // 
            // m_btnMusteriSorgu
            // 
            this.m_btnMusteriSorgu.Name = "m_btnMusteriSorgu";
            this.m_btnMusteriSorgu.Text = "Müşteri Sorgu";
            this.m_btnMusteriSorgu.Click += new System.EventHandler(this.m_btnMusteriSorgu_Click);
            // 
            // m_btnLoyaltyIslem
            // 
            this.m_btnLoyaltyIslem.Name = "m_btnLoyaltyIslem";
            this.m_btnLoyaltyIslem.Text = "Loyalty İşlem";
            this.m_btnLoyaltyIslem.Click += new System.EventHandler(this.m_btnLoyaltyIslem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.m_lblProcDate);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.m_lblProcTime);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.m_lblProcOrderNo);
            this.groupBox2.Controls.Add(this.m_lblVersion);
            this.groupBox2.Location = new System.Drawing.Point(8, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(372, 44);
            this.groupBox2.Text = "İşlem Bilgisi";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 19);
            this.label6.Name = "label6";
            this.label6.Text = "Tarih :";
            // 
            // m_lblProcDate
            // 
            this.m_lblProcDate.AutoSize = true;
            this.m_lblProcDate.Location = new System.Drawing.Point(48, 19);
            this.m_lblProcDate.Name = "m_lblProcDate";
            this.toolTip2.SetToolTip(this.m_lblProcDate, "Çift tıklayarak uygulama saatini değiştirin");
            this.m_lblProcDate.DoubleClick += new System.EventHandler(this.changeTimeToolStripMenuItem_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(110, 19);
            this.label9.Name = "label9";
            this.label9.Text = "Saat :";
            // 
            // m_lblProcTime
            // 
            this.m_lblProcTime.AutoSize = true;
            this.m_lblProcTime.Location = new System.Drawing.Point(148, 19);
            this.m_lblProcTime.Name = "m_lblProcTime";
            this.toolTip2.SetToolTip(this.m_lblProcTime, "Çift tıklayarak uygulama saatini değiştirin");
            this.m_lblProcTime.DoubleClick += new System.EventHandler(this.changeTimeToolStripMenuItem_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(212, 19);
            this.label7.Name = "label7";
            this.label7.Text = "Sıra No :";
            // 
            // m_lblProcOrderNo
            // 
            this.m_lblProcOrderNo.AutoSize = true;
            this.m_lblProcOrderNo.Location = new System.Drawing.Point(264, 19);
            this.m_lblProcOrderNo.Name = "m_lblProcOrderNo";
            this.m_lblProcOrderNo.Text = "000001";
            // 
            // m_lblVersion
            // 
            this.m_lblVersion.AutoSize = true;
            this.m_lblVersion.Location = new System.Drawing.Point(318, 19);
            this.m_lblVersion.Name = "m_lblVersion";
            // 
            // m_btnStartPairing
            // 
            this.m_btnStartPairing.Location = new System.Drawing.Point(8, 77);
            this.m_btnStartPairing.Name = "m_btnStartPairing";
            this.m_btnStartPairing.Size = new System.Drawing.Size(110, 30);
            this.m_btnStartPairing.Text = "Eşleşme Başlat";
            this.m_btnStartPairing.Click += new System.EventHandler(this.m_btnStartPairing_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label1);
            this.groupBox14.Controls.Add(this.m_lblCurrentTransactionHandle);
            this.groupBox14.Location = new System.Drawing.Point(124, 71);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(256, 36);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Aktif Handle :";
            // 
            // m_lblCurrentTransactionHandle
            // 
            this.m_lblCurrentTransactionHandle.AutoSize = true;
            this.m_lblCurrentTransactionHandle.Location = new System.Drawing.Point(96, 14);
            this.m_lblCurrentTransactionHandle.Name = "m_lblCurrentTransactionHandle";
            this.m_lblCurrentTransactionHandle.Text = "00";
            this.m_lblCurrentTransactionHandle.DoubleClick += new System.EventHandler(this.m_lblCurrentTransactionHandle_DoubleClick);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Black;
            this.textBox1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBox1.ForeColor = System.Drawing.Color.Lime;
            this.textBox1.Location = new System.Drawing.Point(8, 112);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(372, 66);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 188);
            this.label14.Name = "label14";
            this.label14.Text = "Giriş";
            // 
            // m_txtInputData
            // 
            this.m_txtInputData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_txtInputData.Location = new System.Drawing.Point(50, 183);
            this.m_txtInputData.Name = "m_txtInputData";
            this.m_txtInputData.Size = new System.Drawing.Size(180, 26);
            this.m_txtInputData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_comboBoxCurrency
            // 
            this.m_comboBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCurrency.Location = new System.Drawing.Point(236, 186);
            this.m_comboBoxCurrency.Name = "m_comboBoxCurrency";
            this.m_comboBoxCurrency.Size = new System.Drawing.Size(144, 21);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 217);
            this.label26.Name = "label26";
            this.label26.Text = "Barkod";
            // 
            // m_txtPluBarcode
            // 
            this.m_txtPluBarcode.Location = new System.Drawing.Point(50, 214);
            this.m_txtPluBarcode.Name = "m_txtPluBarcode";
            this.m_txtPluBarcode.Size = new System.Drawing.Size(180, 20);
            this.m_txtPluBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtPluBarcode_KeyPress);
            // 
            // m_chcTaxFreeActive
            // 
            this.m_chcTaxFreeActive.Location = new System.Drawing.Point(240, 216);
            this.m_chcTaxFreeActive.Name = "m_chcTaxFreeActive";
            this.m_chcTaxFreeActive.Size = new System.Drawing.Size(80, 20);
            this.m_chcTaxFreeActive.Text = "Tax Free";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.m_rbSingleMode);
            this.groupBox10.Controls.Add(this.m_rbBatchMode);
            this.groupBox10.Location = new System.Drawing.Point(8, 238);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(372, 40);
            this.groupBox10.Text = "Mod";
            // 
            // m_rbSingleMode
            // 
            this.m_rbSingleMode.Location = new System.Drawing.Point(10, 16);
            this.m_rbSingleMode.Name = "m_rbSingleMode";
            this.m_rbSingleMode.Size = new System.Drawing.Size(59, 20);
            this.m_rbSingleMode.Text = "Tekli";
            this.m_rbSingleMode.CheckedChanged += new System.EventHandler(this.m_rbSingleMode_CheckedChanged);
            // 
            // m_rbBatchMode
            // 
            this.m_rbBatchMode.Location = new System.Drawing.Point(100, 16);
            this.m_rbBatchMode.Name = "m_rbBatchMode";
            this.m_rbBatchMode.Size = new System.Drawing.Size(115, 20);
            this.m_rbBatchMode.Text = "Toplu (Batch)";
            this.m_rbBatchMode.CheckedChanged += new System.EventHandler(this.m_rbBatchMode_CheckedChanged);
            // 
            // m_btnN_007
            // 
            this.m_btnN_007.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_007.Location = new System.Drawing.Point(8, 284);
            this.m_btnN_007.Name = "m_btnN_007";
            this.m_btnN_007.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_007.Text = "7";
            this.m_btnN_007.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnN_008
            // 
            this.m_btnN_008.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_008.Location = new System.Drawing.Point(60, 284);
            this.m_btnN_008.Name = "m_btnN_008";
            this.m_btnN_008.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_008.Text = "8";
            this.m_btnN_008.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnN_009
            // 
            this.m_btnN_009.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_009.Location = new System.Drawing.Point(112, 284);
            this.m_btnN_009.Name = "m_btnN_009";
            this.m_btnN_009.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_009.Text = "9";
            this.m_btnN_009.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnNCancel_013
            // 
            this.m_btnNCancel_013.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnNCancel_013.Location = new System.Drawing.Point(164, 284);
            this.m_btnNCancel_013.Name = "m_btnNCancel_013";
            this.m_btnNCancel_013.Size = new System.Drawing.Size(48, 40);
            this.m_btnNCancel_013.Text = "C";
            this.m_btnNCancel_013.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnN_004
            // 
            this.m_btnN_004.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_004.Location = new System.Drawing.Point(8, 328);
            this.m_btnN_004.Name = "m_btnN_004";
            this.m_btnN_004.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_004.Text = "4";
            this.m_btnN_004.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnN_005
            // 
            this.m_btnN_005.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_005.Location = new System.Drawing.Point(60, 328);
            this.m_btnN_005.Name = "m_btnN_005";
            this.m_btnN_005.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_005.Text = "5";
            this.m_btnN_005.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnN_006
            // 
            this.m_btnN_006.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_006.Location = new System.Drawing.Point(112, 328);
            this.m_btnN_006.Name = "m_btnN_006";
            this.m_btnN_006.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_006.Text = "6";
            this.m_btnN_006.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnNBack_014
            // 
            this.m_btnNBack_014.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnNBack_014.Location = new System.Drawing.Point(164, 328);
            this.m_btnNBack_014.Name = "m_btnNBack_014";
            this.m_btnNBack_014.Size = new System.Drawing.Size(48, 40);
            this.m_btnNBack_014.Text = "<";
            this.m_btnNBack_014.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnN_001
            // 
            this.m_btnN_001.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_001.Location = new System.Drawing.Point(8, 372);
            this.m_btnN_001.Name = "m_btnN_001";
            this.m_btnN_001.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_001.Text = "1";
            this.m_btnN_001.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnN_002
            // 
            this.m_btnN_002.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_002.Location = new System.Drawing.Point(60, 372);
            this.m_btnN_002.Name = "m_btnN_002";
            this.m_btnN_002.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_002.Text = "2";
            this.m_btnN_002.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnN_003
            // 
            this.m_btnN_003.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnN_003.Location = new System.Drawing.Point(112, 372);
            this.m_btnN_003.Name = "m_btnN_003";
            this.m_btnN_003.Size = new System.Drawing.Size(48, 40);
            this.m_btnN_003.Text = "3";
            this.m_btnN_003.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnLineFeed_012
            // 
            this.m_btnLineFeed_012.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnLineFeed_012.Location = new System.Drawing.Point(164, 372);
            this.m_btnLineFeed_012.Name = "m_btnLineFeed_012";
            this.m_btnLineFeed_012.Size = new System.Drawing.Size(48, 40);
            this.m_btnLineFeed_012.Text = "X";
            this.m_btnLineFeed_012.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // buttonN_000
            // 
            this.buttonN_000.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonN_000.Location = new System.Drawing.Point(8, 416);
            this.buttonN_000.Name = "buttonN_000";
            this.buttonN_000.Size = new System.Drawing.Size(48, 40);
            this.buttonN_000.Text = "0";
            this.buttonN_000.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnNPoint_011
            // 
            this.m_btnNPoint_011.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnNPoint_011.Location = new System.Drawing.Point(60, 416);
            this.m_btnNPoint_011.Name = "m_btnNPoint_011";
            this.m_btnNPoint_011.Size = new System.Drawing.Size(48, 40);
            this.m_btnNPoint_011.Text = ".";
            this.m_btnNPoint_011.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnNOk_015
            // 
            this.m_btnNOk_015.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnNOk_015.Location = new System.Drawing.Point(112, 416);
            this.m_btnNOk_015.Name = "m_btnNOk_015";
            this.m_btnNOk_015.Size = new System.Drawing.Size(48, 40);
            this.m_btnNOk_015.Text = "OK";
            this.m_btnNOk_015.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnNF_016
            // 
            this.m_btnNF_016.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_btnNF_016.Location = new System.Drawing.Point(164, 416);
            this.m_btnNF_016.Name = "m_btnNF_016";
            this.m_btnNF_016.Size = new System.Drawing.Size(48, 40);
            this.m_btnNF_016.Text = "F";
            this.m_btnNF_016.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnK_017
            // 
            this.m_btnK_017.Location = new System.Drawing.Point(218, 284);
            this.m_btnK_017.Name = "m_btnK_017";
            this.m_btnK_017.Size = new System.Drawing.Size(78, 40);
            this.m_btnK_017.Text = "Departman 1";
            this.m_btnK_017.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnK_018
            // 
            this.m_btnK_018.Location = new System.Drawing.Point(300, 284);
            this.m_btnK_018.Name = "m_btnK_018";
            this.m_btnK_018.Size = new System.Drawing.Size(78, 40);
            this.m_btnK_018.Text = "Departman 2";
            this.m_btnK_018.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnK_019
            // 
            this.m_btnK_019.Location = new System.Drawing.Point(218, 328);
            this.m_btnK_019.Name = "m_btnK_019";
            this.m_btnK_019.Size = new System.Drawing.Size(78, 40);
            this.m_btnK_019.Text = "Departman 3";
            this.m_btnK_019.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnK_020
            // 
            this.m_btnK_020.Location = new System.Drawing.Point(300, 328);
            this.m_btnK_020.Name = "m_btnK_020";
            this.m_btnK_020.Size = new System.Drawing.Size(78, 40);
            this.m_btnK_020.Text = "Departman 4";
            this.m_btnK_020.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnK_021
            // 
            this.m_btnK_021.Location = new System.Drawing.Point(218, 372);
            this.m_btnK_021.Name = "m_btnK_021";
            this.m_btnK_021.Size = new System.Drawing.Size(78, 40);
            this.m_btnK_021.Text = "Departman 5";
            this.m_btnK_021.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnK_022
            // 
            this.m_btnK_022.Location = new System.Drawing.Point(300, 372);
            this.m_btnK_022.Name = "m_btnK_022";
            this.m_btnK_022.Size = new System.Drawing.Size(78, 40);
            this.m_btnK_022.Text = "Departman 6";
            this.m_btnK_022.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnK_023
            // 
            this.m_btnK_023.Location = new System.Drawing.Point(218, 416);
            this.m_btnK_023.Name = "m_btnK_023";
            this.m_btnK_023.Size = new System.Drawing.Size(78, 40);
            this.m_btnK_023.Text = "Departman 7";
            this.m_btnK_023.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnK_024
            // 
            this.m_btnK_024.Location = new System.Drawing.Point(300, 416);
            this.m_btnK_024.Name = "m_btnK_024";
            this.m_btnK_024.Size = new System.Drawing.Size(78, 40);
            this.m_btnK_024.Text = "Departman 8";
            this.m_btnK_024.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_032
            // 
            this.m_btn_032.Location = new System.Drawing.Point(8, 462);
            this.m_btn_032.Name = "m_btn_032";
            this.m_btn_032.Size = new System.Drawing.Size(90, 34);
            this.m_btn_032.Text = "Ara Toplam";
            this.m_btn_032.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_031
            // 
            this.m_btn_031.Location = new System.Drawing.Point(102, 462);
            this.m_btn_031.Name = "m_btn_031";
            this.m_btn_031.Size = new System.Drawing.Size(90, 34);
            this.m_btn_031.Text = "Toplam";
            this.m_btn_031.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnVoidAllTicket_059
            // 
            this.m_btnVoidAllTicket_059.Location = new System.Drawing.Point(196, 462);
            this.m_btnVoidAllTicket_059.Name = "m_btnVoidAllTicket_059";
            this.m_btnVoidAllTicket_059.Size = new System.Drawing.Size(90, 34);
            this.m_btnVoidAllTicket_059.Text = "Fiş İptal";
            this.m_btnVoidAllTicket_059.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnReloadTransaction
            // 
            this.m_btnReloadTransaction.Location = new System.Drawing.Point(290, 462);
            this.m_btnReloadTransaction.Name = "m_btnReloadTransaction";
            this.m_btnReloadTransaction.Size = new System.Drawing.Size(90, 34);
            this.m_btnReloadTransaction.Text = "Yenile";
            this.m_btnReloadTransaction.Click += new System.EventHandler(this.m_btnReloadTransaction_Click);
            // 
            // m_btn_047
            // 
            this.m_btn_047.Location = new System.Drawing.Point(8, 500);
            this.m_btn_047.Name = "m_btn_047";
            this.m_btn_047.Size = new System.Drawing.Size(90, 34);
            this.m_btn_047.Text = "Ürün İptal";
            this.m_btn_047.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_046
            // 
            this.m_btn_046.Location = new System.Drawing.Point(102, 500);
            this.m_btn_046.Name = "m_btn_046";
            this.m_btn_046.Size = new System.Drawing.Size(90, 34);
            this.m_btn_046.Text = "Ödeme İptal";
            this.m_btn_046.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_048
            // 
            this.m_btn_048.Location = new System.Drawing.Point(196, 500);
            this.m_btn_048.Name = "m_btn_048";
            this.m_btn_048.Size = new System.Drawing.Size(90, 34);
            this.m_btn_048.Text = "İade";
            this.m_btn_048.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_049
            // 
            this.m_btn_049.Location = new System.Drawing.Point(290, 500);
            this.m_btn_049.Name = "m_btn_049";
            this.m_btn_049.Size = new System.Drawing.Size(90, 34);
            this.m_btn_049.Text = "Fatura";
            this.m_btn_049.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_052
            // 
            this.m_btn_052.Location = new System.Drawing.Point(8, 538);
            this.m_btn_052.Name = "m_btn_052";
            this.m_btn_052.Size = new System.Drawing.Size(90, 34);
            this.m_btn_052.Text = "Artırım";
            this.m_btn_052.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_053
            // 
            this.m_btn_053.Location = new System.Drawing.Point(102, 538);
            this.m_btn_053.Name = "m_btn_053";
            this.m_btn_053.Size = new System.Drawing.Size(90, 34);
            this.m_btn_053.Text = "İndirim";
            this.m_btn_053.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_054
            // 
            this.m_btn_054.Location = new System.Drawing.Point(196, 538);
            this.m_btn_054.Name = "m_btn_054";
            this.m_btn_054.Size = new System.Drawing.Size(90, 34);
            this.m_btn_054.Text = "% Artırım";
            this.m_btn_054.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_055
            // 
            this.m_btn_055.Location = new System.Drawing.Point(290, 538);
            this.m_btn_055.Name = "m_btn_055";
            this.m_btn_055.Size = new System.Drawing.Size(90, 34);
            this.m_btn_055.Text = "% İndirim";
            this.m_btn_055.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnPaymentCash
            // 
            this.m_btnPaymentCash.Location = new System.Drawing.Point(8, 576);
            this.m_btnPaymentCash.Name = "m_btnPaymentCash";
            this.m_btnPaymentCash.Size = new System.Drawing.Size(90, 34);
            this.m_btnPaymentCash.Text = "Nakit";
            this.m_btnPaymentCash.Click += new System.EventHandler(this.m_btnPaymentCash_Click);
            // 
            // m_btn_043
            // 
            this.m_btn_043.Location = new System.Drawing.Point(102, 576);
            this.m_btn_043.Name = "m_btn_043";
            this.m_btn_043.Size = new System.Drawing.Size(90, 34);
            this.m_btn_043.Text = "Kredi Kartı";
            this.m_btn_043.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnOtherPayment_034
            // 
            this.m_btnOtherPayment_034.Location = new System.Drawing.Point(196, 576);
            this.m_btnOtherPayment_034.Name = "m_btnOtherPayment_034";
            this.m_btnOtherPayment_034.Size = new System.Drawing.Size(90, 34);
            this.m_btnOtherPayment_034.Text = "Diğer Ödeme";
            this.m_btnOtherPayment_034.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btnReversePayment_033
            // 
            this.m_btnReversePayment_033.Location = new System.Drawing.Point(290, 576);
            this.m_btnReversePayment_033.Name = "m_btnReversePayment_033";
            this.m_btnReversePayment_033.Size = new System.Drawing.Size(90, 34);
            this.m_btnReversePayment_033.Text = "Ödeme İadesi";
            this.m_btnReversePayment_033.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // m_btn_051
            // 
            this.m_btn_051.Location = new System.Drawing.Point(8, 614);
            this.m_btn_051.Name = "m_btn_051";
            this.m_btn_051.Size = new System.Drawing.Size(90, 34);
            this.m_btn_051.Text = "Bilet";
            this.m_btn_051.Click += new System.EventHandler(this.m_btn_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightBlue;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button1.Location = new System.Drawing.Point(102, 614);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(37, 37);
            this.button1.Text = "Yemek Çeki Başlat";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // m_pbBaseInfo
            // 
            this.m_pbBaseInfo.Location = new System.Drawing.Point(196, 614);
            this.m_pbBaseInfo.Name = "m_pbBaseInfo";
            this.m_pbBaseInfo.Size = new System.Drawing.Size(90, 34);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(290, 614);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 34);
            this.button3.Text = "->";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // m_lblErrorCode
            // 
            this.m_lblErrorCode.AutoSize = false;
            this.m_lblErrorCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_lblErrorCode.ForeColor = System.Drawing.Color.DarkRed;
            this.m_lblErrorCode.Location = new System.Drawing.Point(8, 656);
            this.m_lblErrorCode.Name = "m_lblErrorCode";
            this.m_lblErrorCode.Size = new System.Drawing.Size(372, 88);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage14);
            this.tabControl1.Controls.Add(this.tabPage15);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPageOtherFiles);
            this.tabControl1.Controls.Add(this.tabPageEBiletBilgi);
            this.tabControl1.Controls.Add(this.tabPageIrsaliyeBilgi);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Location = new System.Drawing.Point(386, 27);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(390, 720);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.m_listTransaction);
            this.tabPage1.Controls.Add(this.m_lstBankErrorMessage);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "İşlem";
            // 
            // m_listTransaction
            // 
            this.m_listTransaction.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_listTransaction.HorizontalScrollbar = true;
            this.m_listTransaction.Location = new System.Drawing.Point(3, 3);
            this.m_listTransaction.Name = "m_listTransaction";
            this.m_listTransaction.Size = new System.Drawing.Size(376, 496);
            // 
            // m_lstBankErrorMessage
            // 
            this.m_lstBankErrorMessage.Location = new System.Drawing.Point(3, 503);
            this.m_lstBankErrorMessage.Name = "m_lstBankErrorMessage";
            this.m_lstBankErrorMessage.Size = new System.Drawing.Size(376, 108);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.m_InterfaceSelectGroup);
            this.tabPage11.Controls.Add(this.groupBox13);
            this.tabPage11.Controls.Add(this.m_treeHandleList);
            this.tabPage11.Controls.Add(this.pictureBox2);
            this.tabPage11.Controls.Add(this.m_CurrentInterfaceGroup);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Text = "Arayüz";
            // 
            // m_InterfaceSelectGroup
            // 
            this.m_InterfaceSelectGroup.Controls.Add(this.m_rbInterface4);
            this.m_InterfaceSelectGroup.Controls.Add(this.m_rbInterface3);
            this.m_InterfaceSelectGroup.Controls.Add(this.m_rbInterface2);
            this.m_InterfaceSelectGroup.Location = new System.Drawing.Point(6, 6);
            this.m_InterfaceSelectGroup.Name = "m_InterfaceSelectGroup";
            this.m_InterfaceSelectGroup.Size = new System.Drawing.Size(240, 92);
            this.m_InterfaceSelectGroup.Text = "Arayüz Seçimi";
            // 
            // m_rbInterface4
            // 
            this.m_rbInterface4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_rbInterface4.Location = new System.Drawing.Point(10, 20);
            this.m_rbInterface4.Name = "m_rbInterface4";
            this.m_rbInterface4.Size = new System.Drawing.Size(120, 20);
            this.m_rbInterface4.Tag = ((uint)(1u));
            this.m_rbInterface4.Text = "WAIT_WIN (1)";
            this.m_rbInterface4.CheckedChanged += new System.EventHandler(this.InterfaceRadioButonChanged);
            // 
            // m_rbInterface3
            // 
            this.m_rbInterface3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_rbInterface3.Location = new System.Drawing.Point(10, 42);
            this.m_rbInterface3.Name = "m_rbInterface3";
            this.m_rbInterface3.Size = new System.Drawing.Size(144, 20);
            this.m_rbInterface3.Tag = ((uint)(2u));
            this.m_rbInterface3.Text = "WAIT_NO_WIN (2)";
            this.m_rbInterface3.CheckedChanged += new System.EventHandler(this.InterfaceRadioButonChanged);
            // 
            // m_rbInterface2
            // 
            this.m_rbInterface2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_rbInterface2.Location = new System.Drawing.Point(10, 64);
            this.m_rbInterface2.Name = "m_rbInterface2";
            this.m_rbInterface2.Size = new System.Drawing.Size(168, 20);
            this.m_rbInterface2.Tag = ((uint)(4u));
            this.m_rbInterface2.Text = "NO_WAIT_NO_WIN (4)";
            this.m_rbInterface2.CheckedChanged += new System.EventHandler(this.InterfaceRadioButonChanged);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.m_chcIsBackground);
            this.groupBox13.Location = new System.Drawing.Point(252, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(124, 92);
            this.groupBox13.Text = "Arka Plan";
            // 
            // m_chcIsBackground
            // 
            this.m_chcIsBackground.Location = new System.Drawing.Point(10, 20);
            this.m_chcIsBackground.Name = "m_chcIsBackground";
            this.m_chcIsBackground.Size = new System.Drawing.Size(94, 20);
            this.m_chcIsBackground.Text = "Background";
            this.m_chcIsBackground.CheckedChanged += new System.EventHandler(this.m_chcIsBackground_CheckedChanged);
            // 
            // m_treeHandleList
            // 
            this.m_treeHandleList.Location = new System.Drawing.Point(6, 104);
            this.m_treeHandleList.Name = "m_treeHandleList";
            this.m_treeHandleList.Size = new System.Drawing.Size(240, 260);
            this.m_treeHandleList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeHandleList_AfterSelect);
            this.m_treeHandleList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeHandleList_NodeMouseClick);
            this.m_treeHandleList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeHandleList_NodeMouseDoubleClick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(252, 104);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(124, 124);
            // 
            // m_CurrentInterfaceGroup
            // 
            this.m_CurrentInterfaceGroup.Controls.Add(this.m_CurrentHandleDisplay);
            this.m_CurrentInterfaceGroup.Location = new System.Drawing.Point(6, 370);
            this.m_CurrentInterfaceGroup.Name = "m_CurrentInterfaceGroup";
            this.m_CurrentInterfaceGroup.Size = new System.Drawing.Size(370, 240);
            this.m_CurrentInterfaceGroup.Text = "Aktif Arayüz";
            // 
            // m_CurrentHandleDisplay
            // 
            this.m_CurrentHandleDisplay.Location = new System.Drawing.Point(6, 18);
            this.m_CurrentHandleDisplay.Multiline = true;
            this.m_CurrentHandleDisplay.Name = "m_CurrentHandleDisplay";
            this.m_CurrentHandleDisplay.ReadOnly = true;
            this.m_CurrentHandleDisplay.Size = new System.Drawing.Size(358, 214);
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.m_tvEcho);
            this.tabPage13.Controls.Add(this.m_lstHandle);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Text = "Echo";
            // 
            // m_tvEcho
            // 
            this.m_tvEcho.Location = new System.Drawing.Point(6, 6);
            this.m_tvEcho.Name = "m_tvEcho";
            this.m_tvEcho.Size = new System.Drawing.Size(370, 400);
            // 
            // m_lstHandle
            // 
            this.m_lstHandle.Location = new System.Drawing.Point(6, 412);
            this.m_lstHandle.Name = "m_lstHandle";
            this.m_lstHandle.Size = new System.Drawing.Size(370, 199);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label90);
            this.tabPage3.Controls.Add(this.m_PaymentName);
            this.tabPage3.Controls.Add(this.label92);
            this.tabPage3.Controls.Add(this.m_PaymentInfo);
            this.tabPage3.Controls.Add(this.groupBox16);
            this.tabPage3.Controls.Add(this.groupBox17);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Text = "Ödeme";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(6, 9);
            this.label90.Name = "label90";
            this.label90.Text = "Ödeme Adı";
            // 
            // m_PaymentName
            // 
            this.m_PaymentName.Location = new System.Drawing.Point(90, 6);
            this.m_PaymentName.Name = "m_PaymentName";
            this.m_PaymentName.Size = new System.Drawing.Size(286, 20);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(6, 35);
            this.label92.Name = "label92";
            this.label92.Text = "Ödeme Bilgisi";
            // 
            // m_PaymentInfo
            // 
            this.m_PaymentInfo.Location = new System.Drawing.Point(90, 32);
            this.m_PaymentInfo.Name = "m_PaymentInfo";
            this.m_PaymentInfo.Size = new System.Drawing.Size(286, 20);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.radioButton25);
            this.groupBox16.Controls.Add(this.radioButton24);
            this.groupBox16.Controls.Add(this.radioButton23);
            this.groupBox16.Controls.Add(this.radioButton22);
            this.groupBox16.Controls.Add(this.radioButton21);
            this.groupBox16.Controls.Add(this.radioButton20);
            this.groupBox16.Controls.Add(this.radioButton45);
            this.groupBox16.Controls.Add(this.m_btnCompleteReversePayment);
            this.groupBox16.Location = new System.Drawing.Point(6, 60);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(370, 196);
            this.groupBox16.Text = "Ödeme İadesi (Reverse Payment)";
            // 
            // radioButton25
            // 
            this.radioButton25.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton25.Location = new System.Drawing.Point(10, 18);
            this.radioButton25.Name = "radioButton25";
            this.radioButton25.Size = new System.Drawing.Size(184, 20);
            this.radioButton25.Text = "REVERSE_PAYMENT_CASH";
            this.radioButton25.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton24
            // 
            this.radioButton24.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton24.Location = new System.Drawing.Point(10, 38);
            this.radioButton24.Name = "radioButton24";
            this.radioButton24.Size = new System.Drawing.Size(264, 20);
            this.radioButton24.Text = "REVERSE_PAYMENT_BANK_CARD_VOID";
            this.radioButton24.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton23
            // 
            this.radioButton23.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton23.Location = new System.Drawing.Point(10, 58);
            this.radioButton23.Name = "radioButton23";
            this.radioButton23.Size = new System.Drawing.Size(280, 20);
            this.radioButton23.Text = "REVERSE_PAYMENT_BANK_CARD_REFUND";
            this.radioButton23.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton22
            // 
            this.radioButton22.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton22.Location = new System.Drawing.Point(10, 78);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(224, 20);
            this.radioButton22.Text = "REVERSE_PAYMENT_YEMEKCEKI";
            this.radioButton22.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton21
            // 
            this.radioButton21.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton21.Location = new System.Drawing.Point(10, 98);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(200, 20);
            this.radioButton21.Text = "REVERSE_PAYMENT_MOBILE";
            this.radioButton21.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton20
            // 
            this.radioButton20.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton20.Location = new System.Drawing.Point(10, 118);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(240, 20);
            this.radioButton20.Text = "REVERSE_PAYMENT_HEDIYE_CEKI";
            this.radioButton20.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton45
            // 
            this.radioButton45.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton45.Location = new System.Drawing.Point(10, 138);
            this.radioButton45.Name = "radioButton45";
            this.radioButton45.Size = new System.Drawing.Size(184, 20);
            this.radioButton45.Text = "REVERSE_PAYMENT_PUAN";
            this.radioButton45.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // m_btnCompleteReversePayment
            // 
            this.m_btnCompleteReversePayment.Location = new System.Drawing.Point(264, 160);
            this.m_btnCompleteReversePayment.Name = "m_btnCompleteReversePayment";
            this.m_btnCompleteReversePayment.Size = new System.Drawing.Size(100, 28);
            this.m_btnCompleteReversePayment.Text = "Tamamla";
            this.m_btnCompleteReversePayment.Click += new System.EventHandler(this.m_btnCompleteReversePayment_Click);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.radioButton36);
            this.groupBox17.Controls.Add(this.radioButton40);
            this.groupBox17.Controls.Add(this.radioButton41);
            this.groupBox17.Controls.Add(this.radioButton42);
            this.groupBox17.Controls.Add(this.radioButton34);
            this.groupBox17.Controls.Add(this.radioButton35);
            this.groupBox17.Controls.Add(this.radioButton33);
            this.groupBox17.Controls.Add(this.radioButton49);
            this.groupBox17.Controls.Add(this.radioButton32);
            this.groupBox17.Controls.Add(this.radioButton26);
            this.groupBox17.Controls.Add(this.radioButton27);
            this.groupBox17.Controls.Add(this.radioButton28);
            this.groupBox17.Controls.Add(this.radioButton30);
            this.groupBox17.Controls.Add(this.radioButton44);
            this.groupBox17.Controls.Add(this.radioButton43);
            this.groupBox17.Controls.Add(this.radioButton31);
            this.groupBox17.Controls.Add(this.radioButton29);
            this.groupBox17.Controls.Add(this.radioButton46);
            this.groupBox17.Controls.Add(this.radioButton14);
            this.groupBox17.Controls.Add(this.m_btnCompleteOtherPayment);
            this.groupBox17.Location = new System.Drawing.Point(6, 60);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(370, 430);
            this.groupBox17.Text = "Diğer Ödeme";
            // 
            // radioButton36
            // 
            this.radioButton36.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton36.Location = new System.Drawing.Point(10, 18);
            this.radioButton36.Name = "radioButton36";
            this.radioButton36.Size = new System.Drawing.Size(144, 20);
            this.radioButton36.Text = "PAYMENT_CASH_TL";
            this.radioButton36.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton40
            // 
            this.radioButton40.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton40.Location = new System.Drawing.Point(10, 38);
            this.radioButton40.Name = "radioButton40";
            this.radioButton40.Size = new System.Drawing.Size(192, 20);
            this.radioButton40.Text = "PAYMENT_CASH_CURRENCY";
            this.radioButton40.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton41
            // 
            this.radioButton41.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton41.Location = new System.Drawing.Point(10, 58);
            this.radioButton41.Name = "radioButton41";
            this.radioButton41.Size = new System.Drawing.Size(160, 20);
            this.radioButton41.Text = "PAYMENT_BANK_CARD";
            this.radioButton41.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton42
            // 
            this.radioButton42.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton42.Location = new System.Drawing.Point(10, 78);
            this.radioButton42.Name = "radioButton42";
            this.radioButton42.Size = new System.Drawing.Size(160, 20);
            this.radioButton42.Text = "PAYMENT_YEMEKCEKI";
            this.radioButton42.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton34
            // 
            this.radioButton34.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton34.Location = new System.Drawing.Point(10, 98);
            this.radioButton34.Name = "radioButton34";
            this.radioButton34.Size = new System.Drawing.Size(136, 20);
            this.radioButton34.Text = "PAYMENT_MOBILE";
            this.radioButton34.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton35
            // 
            this.radioButton35.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton35.Location = new System.Drawing.Point(10, 118);
            this.radioButton35.Name = "radioButton35";
            this.radioButton35.Size = new System.Drawing.Size(176, 20);
            this.radioButton35.Text = "PAYMENT_HEDIYE_CEKI";
            this.radioButton35.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton33
            // 
            this.radioButton33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton33.Location = new System.Drawing.Point(10, 138);
            this.radioButton33.Name = "radioButton33";
            this.radioButton33.Size = new System.Drawing.Size(128, 20);
            this.radioButton33.Text = "PAYMENT_IKRAM";
            this.radioButton33.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton49
            // 
            this.radioButton49.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton49.Location = new System.Drawing.Point(10, 158);
            this.radioButton49.Name = "radioButton49";
            this.radioButton49.Size = new System.Drawing.Size(152, 20);
            this.radioButton49.Text = "PAYMENT_ODEMESIZ";
            this.radioButton49.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton32
            // 
            this.radioButton32.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton32.Location = new System.Drawing.Point(10, 178);
            this.radioButton32.Name = "radioButton32";
            this.radioButton32.Size = new System.Drawing.Size(136, 20);
            this.radioButton32.Text = "PAYMENT_KAPORA";
            this.radioButton32.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton26
            // 
            this.radioButton26.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton26.Location = new System.Drawing.Point(10, 198);
            this.radioButton26.Name = "radioButton26";
            this.radioButton26.Size = new System.Drawing.Size(120, 20);
            this.radioButton26.Text = "PAYMENT_PUAN";
            this.radioButton26.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton27
            // 
            this.radioButton27.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton27.Location = new System.Drawing.Point(10, 218);
            this.radioButton27.Name = "radioButton27";
            this.radioButton27.Size = new System.Drawing.Size(200, 20);
            this.radioButton27.Text = "PAYMENT_GIDER_PUSULASI";
            this.radioButton27.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton28
            // 
            this.radioButton28.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton28.Location = new System.Drawing.Point(10, 238);
            this.radioButton28.Name = "radioButton28";
            this.radioButton28.Size = new System.Drawing.Size(208, 20);
            this.radioButton28.Text = "PAYMENT_BANKA_TRANSFERI";
            this.radioButton28.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton30
            // 
            this.radioButton30.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton30.Location = new System.Drawing.Point(10, 258);
            this.radioButton30.Name = "radioButton30";
            this.radioButton30.Size = new System.Drawing.Size(112, 20);
            this.radioButton30.Text = "PAYMENT_CEK";
            this.radioButton30.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton44
            // 
            this.radioButton44.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton44.Location = new System.Drawing.Point(10, 278);
            this.radioButton44.Name = "radioButton44";
            this.radioButton44.Size = new System.Drawing.Size(168, 20);
            this.radioButton44.Text = "PAYMENT_ACIK_HESAP";
            this.radioButton44.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton43
            // 
            this.radioButton43.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton43.Location = new System.Drawing.Point(10, 298);
            this.radioButton43.Name = "radioButton43";
            this.radioButton43.Size = new System.Drawing.Size(216, 20);
            this.radioButton43.Text = "PAYMENT_EPARA_HIZLI_PARA";
            this.radioButton43.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton31
            // 
            this.radioButton31.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton31.Location = new System.Drawing.Point(10, 318);
            this.radioButton31.Name = "radioButton31";
            this.radioButton31.Size = new System.Drawing.Size(184, 20);
            this.radioButton31.Text = "PAYMENT_ULASIM_KARTI";
            this.radioButton31.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton29
            // 
            this.radioButton29.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton29.Location = new System.Drawing.Point(10, 338);
            this.radioButton29.Name = "radioButton29";
            this.radioButton29.Size = new System.Drawing.Size(160, 20);
            this.radioButton29.Text = "PAYMENT_SANAL_POS";
            this.radioButton29.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton46
            // 
            this.radioButton46.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton46.Location = new System.Drawing.Point(10, 358);
            this.radioButton46.Name = "radioButton46";
            this.radioButton46.Size = new System.Drawing.Size(208, 20);
            this.radioButton46.Text = "PAYMENT_TR_KAREKOD_CARD";
            this.radioButton46.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // radioButton14
            // 
            this.radioButton14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton14.Location = new System.Drawing.Point(10, 378);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(208, 20);
            this.radioButton14.Text = "PAYMENT_TR_KAREKOD_FAST";
            this.radioButton14.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // m_btnCompleteOtherPayment
            // 
            this.m_btnCompleteOtherPayment.Location = new System.Drawing.Point(264, 394);
            this.m_btnCompleteOtherPayment.Name = "m_btnCompleteOtherPayment";
            this.m_btnCompleteOtherPayment.Size = new System.Drawing.Size(100, 28);
            this.m_btnCompleteOtherPayment.Text = "Tamamla";
            this.m_btnCompleteOtherPayment.Click += new System.EventHandler(this.m_btnCompleteOtherPayment_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox15);
            this.tabPage5.Controls.Add(this.groupBox12);
            this.tabPage5.Controls.Add(this.groupBox11);
            this.tabPage5.Controls.Add(this.groupBox9);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Text = "Belge";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label10);
            this.groupBox15.Controls.Add(this.m_cmbInvoiceType);
            this.groupBox15.Controls.Add(this.label8);
            this.groupBox15.Controls.Add(this.m_txtTCK_No);
            this.groupBox15.Controls.Add(this.label5);
            this.groupBox15.Controls.Add(this.m_txtVKN);
            this.groupBox15.Controls.Add(this.label4);
            this.groupBox15.Controls.Add(this.m_txtInvoiceNo);
            this.groupBox15.Controls.Add(this.label3);
            this.groupBox15.Controls.Add(this.m_dateInvoiceDate);
            this.groupBox15.Controls.Add(this.m_txtInvoiceAmount);
            this.groupBox15.Controls.Add(this.m_chcIrsaliye);
            this.groupBox15.Controls.Add(this.m_btnSendInvoice);
            this.groupBox15.Location = new System.Drawing.Point(6, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(370, 188);
            this.groupBox15.Text = "Fatura";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 21);
            this.label10.Name = "label10";
            this.label10.Text = "Fatura Tipi";
            // 
            // m_cmbInvoiceType
            // 
            this.m_cmbInvoiceType.Items.AddRange(new object[] {
            "Kağıt Fatura",
            "E-Fatura",
            "E-Arşiv Fatura"});
            this.m_cmbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbInvoiceType.Location = new System.Drawing.Point(110, 18);
            this.m_cmbInvoiceType.Name = "m_cmbInvoiceType";
            this.m_cmbInvoiceType.Size = new System.Drawing.Size(254, 20);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 47);
            this.label8.Name = "label8";
            this.label8.Text = "TCKN";
            // 
            // m_txtTCK_No
            // 
            this.m_txtTCK_No.Location = new System.Drawing.Point(110, 44);
            this.m_txtTCK_No.Name = "m_txtTCK_No";
            this.m_txtTCK_No.Size = new System.Drawing.Size(254, 20);
            this.m_txtTCK_No.TextChanged += new System.EventHandler(this.m_txtTCK_No_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 73);
            this.label5.Name = "label5";
            this.label5.Text = "VKN";
            // 
            // m_txtVKN
            // 
            this.m_txtVKN.Location = new System.Drawing.Point(110, 70);
            this.m_txtVKN.Name = "m_txtVKN";
            this.m_txtVKN.Size = new System.Drawing.Size(254, 20);
            this.m_txtVKN.TextChanged += new System.EventHandler(this.m_txtVKN_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 99);
            this.label4.Name = "label4";
            this.label4.Text = "Fatura No";
            // 
            // m_txtInvoiceNo
            // 
            this.m_txtInvoiceNo.Location = new System.Drawing.Point(110, 96);
            this.m_txtInvoiceNo.Name = "m_txtInvoiceNo";
            this.m_txtInvoiceNo.Size = new System.Drawing.Size(254, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 125);
            this.label3.Name = "label3";
            this.label3.Text = "Tarih / Tutar";
            // 
            // m_dateInvoiceDate
            // 
            this.m_dateInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dateInvoiceDate.Location = new System.Drawing.Point(110, 122);
            this.m_dateInvoiceDate.Name = "m_dateInvoiceDate";
            this.m_dateInvoiceDate.Size = new System.Drawing.Size(150, 20);
            // 
            // m_txtInvoiceAmount
            // 
            this.m_txtInvoiceAmount.Location = new System.Drawing.Point(264, 122);
            this.m_txtInvoiceAmount.Name = "m_txtInvoiceAmount";
            this.m_txtInvoiceAmount.Size = new System.Drawing.Size(100, 20);
            // 
            // m_chcIrsaliye
            // 
            this.m_chcIrsaliye.Location = new System.Drawing.Point(110, 156);
            this.m_chcIrsaliye.Name = "m_chcIrsaliye";
            this.m_chcIrsaliye.Size = new System.Drawing.Size(94, 20);
            this.m_chcIrsaliye.Text = "İrsaliyeli";
            // 
            // m_btnSendInvoice
            // 
            this.m_btnSendInvoice.Location = new System.Drawing.Point(264, 150);
            this.m_btnSendInvoice.Name = "m_btnSendInvoice";
            this.m_btnSendInvoice.Size = new System.Drawing.Size(100, 28);
            this.m_btnSendInvoice.Text = "Gönder";
            this.m_btnSendInvoice.Click += new System.EventHandler(this.m_btnSendInvoice_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label11);
            this.groupBox12.Controls.Add(this.m_txtItemOrderNo);
            this.groupBox12.Controls.Add(this.m_btnJustOneItem);
            this.groupBox12.Controls.Add(this.m_btnAllTicket);
            this.groupBox12.Location = new System.Drawing.Point(6, 198);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(370, 54);
            this.groupBox12.Text = "Artırım / İndirim";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 24);
            this.label11.Name = "label11";
            this.label11.Text = "Ürün Sıra No";
            // 
            // m_txtItemOrderNo
            // 
            this.m_txtItemOrderNo.Location = new System.Drawing.Point(90, 21);
            this.m_txtItemOrderNo.Name = "m_txtItemOrderNo";
            this.m_txtItemOrderNo.Size = new System.Drawing.Size(60, 20);
            // 
            // m_btnJustOneItem
            // 
            this.m_btnJustOneItem.Location = new System.Drawing.Point(156, 17);
            this.m_btnJustOneItem.Name = "m_btnJustOneItem";
            this.m_btnJustOneItem.Size = new System.Drawing.Size(100, 28);
            this.m_btnJustOneItem.Text = "Ürüne Uygula";
            this.m_btnJustOneItem.Click += new System.EventHandler(this.m_btnJustOneItem_Click);
            // 
            // m_btnAllTicket
            // 
            this.m_btnAllTicket.Location = new System.Drawing.Point(264, 17);
            this.m_btnAllTicket.Name = "m_btnAllTicket";
            this.m_btnAllTicket.Size = new System.Drawing.Size(100, 28);
            this.m_btnAllTicket.Text = "Fişe Uygula";
            this.m_btnAllTicket.Click += new System.EventHandler(this.m_btnAllTicket_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label13);
            this.groupBox11.Controls.Add(this.m_cmbSectionType);
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Controls.Add(this.m_cmbTicketType);
            this.groupBox11.Controls.Add(this.label100);
            this.groupBox11.Controls.Add(this.m_cmbMovieType);
            this.groupBox11.Controls.Add(this.m_btn_TicketSale);
            this.groupBox11.Location = new System.Drawing.Point(6, 256);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(370, 106);
            this.groupBox11.Text = "Bilet Satışı";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 21);
            this.label13.Name = "label13";
            this.label13.Text = "Bölüm";
            // 
            // m_cmbSectionType
            // 
            this.m_cmbSectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbSectionType.Location = new System.Drawing.Point(110, 18);
            this.m_cmbSectionType.Name = "m_cmbSectionType";
            this.m_cmbSectionType.Size = new System.Drawing.Size(254, 21);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 47);
            this.label12.Name = "label12";
            this.label12.Text = "Bilet Tipi";
            // 
            // m_cmbTicketType
            // 
            this.m_cmbTicketType.Items.AddRange(new object[] {
            "Tam",
            "Öğrenci",
            "İndirimli",
            "Davetiye"});
            this.m_cmbTicketType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbTicketType.Location = new System.Drawing.Point(110, 44);
            this.m_cmbTicketType.Name = "m_cmbTicketType";
            this.m_cmbTicketType.Size = new System.Drawing.Size(148, 21);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(6, 73);
            this.label100.Name = "label100";
            this.label100.Text = "Film Tipi";
            // 
            // m_cmbMovieType
            // 
            this.m_cmbMovieType.Items.AddRange(new object[] {
            "2D",
            "3D"});
            this.m_cmbMovieType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbMovieType.Location = new System.Drawing.Point(110, 70);
            this.m_cmbMovieType.Name = "m_cmbMovieType";
            this.m_cmbMovieType.Size = new System.Drawing.Size(148, 21);
            // 
            // m_btn_TicketSale
            // 
            this.m_btn_TicketSale.Location = new System.Drawing.Point(264, 68);
            this.m_btn_TicketSale.Name = "m_btn_TicketSale";
            this.m_btn_TicketSale.Size = new System.Drawing.Size(100, 28);
            this.m_btn_TicketSale.Text = "Sat";
            this.m_btn_TicketSale.Click += new System.EventHandler(this.m_btn_TicketSale_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.radioButton39);
            this.groupBox9.Controls.Add(this.radioButton48);
            this.groupBox9.Controls.Add(this.radioButton47);
            this.groupBox9.Controls.Add(this.m_rbMatrahsizOption);
            this.groupBox9.Controls.Add(this.m_lblMatrahsizOptionSum);
            this.groupBox9.Controls.Add(this.m_btnCompleteMatrahsiz);
            this.groupBox9.Location = new System.Drawing.Point(6, 366);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(370, 132);
            this.groupBox9.Text = "Matrahsız";
            // 
            // radioButton39
            // 
            this.radioButton39.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton39.Location = new System.Drawing.Point(10, 18);
            this.radioButton39.Name = "radioButton39";
            this.radioButton39.Size = new System.Drawing.Size(176, 20);
            this.radioButton39.Text = "MATRAHSIZ_TYPE_ILAC";
            this.radioButton39.CheckedChanged += new System.EventHandler(this.m_rbMatrahsizOption_CheckedChanged);
            // 
            // radioButton48
            // 
            this.radioButton48.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton48.Location = new System.Drawing.Point(10, 40);
            this.radioButton48.Name = "radioButton48";
            this.radioButton48.Size = new System.Drawing.Size(200, 20);
            this.radioButton48.Text = "MATRAHSIZ_TYPE_MUAYANE";
            this.radioButton48.CheckedChanged += new System.EventHandler(this.m_rbMatrahsizOption_CheckedChanged);
            // 
            // radioButton47
            // 
            this.radioButton47.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButton47.Location = new System.Drawing.Point(10, 62);
            this.radioButton47.Name = "radioButton47";
            this.radioButton47.Size = new System.Drawing.Size(256, 20);
            this.radioButton47.Text = "MATRAHSIZ_TYPE_MUAYANE_RECETE";
            this.radioButton47.CheckedChanged += new System.EventHandler(this.m_rbMatrahsizOption_CheckedChanged);
            // 
            // m_rbMatrahsizOption
            // 
            this.m_rbMatrahsizOption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_rbMatrahsizOption.Location = new System.Drawing.Point(10, 84);
            this.m_rbMatrahsizOption.Name = "m_rbMatrahsizOption";
            this.m_rbMatrahsizOption.Size = new System.Drawing.Size(288, 20);
            this.m_rbMatrahsizOption.Text = "MATRAHSIZ_TYPE_INVOICE_COLLECTION";
            this.m_rbMatrahsizOption.CheckedChanged += new System.EventHandler(this.m_rbMatrahsizOption_CheckedChanged);
            // 
            // m_lblMatrahsizOptionSum
            // 
            this.m_lblMatrahsizOptionSum.AutoSize = true;
            this.m_lblMatrahsizOptionSum.Location = new System.Drawing.Point(340, 20);
            this.m_lblMatrahsizOptionSum.Name = "m_lblMatrahsizOptionSum";
            this.m_lblMatrahsizOptionSum.Text = "0";
            // 
            // m_btnCompleteMatrahsiz
            // 
            this.m_btnCompleteMatrahsiz.Location = new System.Drawing.Point(264, 98);
            this.m_btnCompleteMatrahsiz.Name = "m_btnCompleteMatrahsiz";
            this.m_btnCompleteMatrahsiz.Size = new System.Drawing.Size(100, 28);
            this.m_btnCompleteMatrahsiz.Text = "Tamamla";
            this.m_btnCompleteMatrahsiz.Click += new System.EventHandler(this.m_btnCompleteMatrahsiz_Click);
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.label27);
            this.tabPage14.Controls.Add(this.m_txtCustName);
            this.tabPage14.Controls.Add(this.label30);
            this.tabPage14.Controls.Add(this.m_txtIDNo);
            this.tabPage14.Controls.Add(this.label40);
            this.tabPage14.Controls.Add(this.m_txtTaxOffice);
            this.tabPage14.Controls.Add(this.label32);
            this.tabPage14.Controls.Add(this.m_txtAddress);
            this.tabPage14.Controls.Add(this.label33);
            this.tabPage14.Controls.Add(this.m_txtDistrict);
            this.tabPage14.Controls.Add(this.label34);
            this.tabPage14.Controls.Add(this.m_txtCity);
            this.tabPage14.Controls.Add(this.label35);
            this.tabPage14.Controls.Add(this.m_txtCountry);
            this.tabPage14.Controls.Add(this.label37);
            this.tabPage14.Controls.Add(this.m_txtEmail);
            this.tabPage14.Controls.Add(this.label38);
            this.tabPage14.Controls.Add(this.m_txtWeb);
            this.tabPage14.Controls.Add(this.label39);
            this.tabPage14.Controls.Add(this.m_txtPhone);
            this.tabPage14.Controls.Add(this.label47);
            this.tabPage14.Controls.Add(this.m_txtID);
            this.tabPage14.Controls.Add(this.label41);
            this.tabPage14.Controls.Add(this.m_txtSupplierID);
            this.tabPage14.Controls.Add(this.label42);
            this.tabPage14.Controls.Add(this.m_txtSupplierID2);
            this.tabPage14.Controls.Add(this.label43);
            this.tabPage14.Controls.Add(this.m_checkOrderDate);
            this.tabPage14.Controls.Add(this.m_dateOrderDate);
            this.tabPage14.Controls.Add(this.label45);
            this.tabPage14.Controls.Add(this.m_txtOrderNo);
            this.tabPage14.Controls.Add(this.label44);
            this.tabPage14.Controls.Add(this.m_checkDespatchDate);
            this.tabPage14.Controls.Add(this.m_dateDespatchDate);
            this.tabPage14.Controls.Add(this.label46);
            this.tabPage14.Controls.Add(this.m_txtDespatchNo);
            this.tabPage14.Controls.Add(this.label49);
            this.tabPage14.Controls.Add(this.m_btnGetOnlineInvoice);
            this.tabPage14.Controls.Add(this.m_btnSendOnlineInvoice);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Text = "Online Fatura";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 9);
            this.label27.Name = "label27";
            this.label27.Text = "Müşteri Adı";
            // 
            // m_txtCustName
            // 
            this.m_txtCustName.Location = new System.Drawing.Point(136, 6);
            this.m_txtCustName.Name = "m_txtCustName";
            this.m_txtCustName.Size = new System.Drawing.Size(240, 20);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 34);
            this.label30.Name = "label30";
            this.label30.Text = "VKN / TCKN";
            // 
            // m_txtIDNo
            // 
            this.m_txtIDNo.Location = new System.Drawing.Point(136, 31);
            this.m_txtIDNo.Name = "m_txtIDNo";
            this.m_txtIDNo.Size = new System.Drawing.Size(240, 20);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 59);
            this.label40.Name = "label40";
            this.label40.Text = "Vergi Dairesi";
            // 
            // m_txtTaxOffice
            // 
            this.m_txtTaxOffice.Location = new System.Drawing.Point(136, 56);
            this.m_txtTaxOffice.Name = "m_txtTaxOffice";
            this.m_txtTaxOffice.Size = new System.Drawing.Size(240, 20);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 84);
            this.label32.Name = "label32";
            this.label32.Text = "Adres";
            // 
            // m_txtAddress
            // 
            this.m_txtAddress.Location = new System.Drawing.Point(136, 81);
            this.m_txtAddress.Name = "m_txtAddress";
            this.m_txtAddress.Size = new System.Drawing.Size(240, 20);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 109);
            this.label33.Name = "label33";
            this.label33.Text = "İlçe";
            // 
            // m_txtDistrict
            // 
            this.m_txtDistrict.Location = new System.Drawing.Point(136, 106);
            this.m_txtDistrict.Name = "m_txtDistrict";
            this.m_txtDistrict.Size = new System.Drawing.Size(240, 20);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 134);
            this.label34.Name = "label34";
            this.label34.Text = "Şehir";
            // 
            // m_txtCity
            // 
            this.m_txtCity.Location = new System.Drawing.Point(136, 131);
            this.m_txtCity.Name = "m_txtCity";
            this.m_txtCity.Size = new System.Drawing.Size(240, 20);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 159);
            this.label35.Name = "label35";
            this.label35.Text = "Ülke";
            // 
            // m_txtCountry
            // 
            this.m_txtCountry.Location = new System.Drawing.Point(136, 156);
            this.m_txtCountry.Name = "m_txtCountry";
            this.m_txtCountry.Size = new System.Drawing.Size(240, 20);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 184);
            this.label37.Name = "label37";
            this.label37.Text = "E-Posta";
            // 
            // m_txtEmail
            // 
            this.m_txtEmail.Location = new System.Drawing.Point(136, 181);
            this.m_txtEmail.Name = "m_txtEmail";
            this.m_txtEmail.Size = new System.Drawing.Size(240, 20);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 209);
            this.label38.Name = "label38";
            this.label38.Text = "Web";
            // 
            // m_txtWeb
            // 
            this.m_txtWeb.Location = new System.Drawing.Point(136, 206);
            this.m_txtWeb.Name = "m_txtWeb";
            this.m_txtWeb.Size = new System.Drawing.Size(240, 20);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 234);
            this.label39.Name = "label39";
            this.label39.Text = "Telefon";
            // 
            // m_txtPhone
            // 
            this.m_txtPhone.Location = new System.Drawing.Point(136, 231);
            this.m_txtPhone.Name = "m_txtPhone";
            this.m_txtPhone.Size = new System.Drawing.Size(240, 20);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 259);
            this.label47.Name = "label47";
            this.label47.Text = "Etiket";
            // 
            // m_txtID
            // 
            this.m_txtID.Location = new System.Drawing.Point(136, 256);
            this.m_txtID.Name = "m_txtID";
            this.m_txtID.Size = new System.Drawing.Size(240, 20);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 284);
            this.label41.Name = "label41";
            this.label41.Text = "Satıcı Etiketi (Fatura)";
            // 
            // m_txtSupplierID
            // 
            this.m_txtSupplierID.Location = new System.Drawing.Point(136, 281);
            this.m_txtSupplierID.Name = "m_txtSupplierID";
            this.m_txtSupplierID.Size = new System.Drawing.Size(240, 20);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 309);
            this.label42.Name = "label42";
            this.label42.Text = "Satıcı Etiketi (Arşiv)";
            // 
            // m_txtSupplierID2
            // 
            this.m_txtSupplierID2.Location = new System.Drawing.Point(136, 306);
            this.m_txtSupplierID2.Name = "m_txtSupplierID2";
            this.m_txtSupplierID2.Size = new System.Drawing.Size(240, 20);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 334);
            this.label43.Name = "label43";
            this.label43.Text = "Sipariş Tarihi";
            // 
            // m_checkOrderDate
            // 
            this.m_checkOrderDate.Location = new System.Drawing.Point(114, 334);
            this.m_checkOrderDate.Name = "m_checkOrderDate";
            this.m_checkOrderDate.Size = new System.Drawing.Size(16, 20);
            this.m_checkOrderDate.CheckedChanged += new System.EventHandler(this.m_checkOrderDate_CheckedChanged);
            // 
            // m_dateOrderDate
            // 
            this.m_dateOrderDate.Enabled = false;
            this.m_dateOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dateOrderDate.Location = new System.Drawing.Point(136, 331);
            this.m_dateOrderDate.Name = "m_dateOrderDate";
            this.m_dateOrderDate.Size = new System.Drawing.Size(240, 20);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 359);
            this.label45.Name = "label45";
            this.label45.Text = "Sipariş No";
            // 
            // m_txtOrderNo
            // 
            this.m_txtOrderNo.Enabled = false;
            this.m_txtOrderNo.Location = new System.Drawing.Point(136, 356);
            this.m_txtOrderNo.Name = "m_txtOrderNo";
            this.m_txtOrderNo.Size = new System.Drawing.Size(240, 20);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 384);
            this.label44.Name = "label44";
            this.label44.Text = "İrsaliye Tarihi";
            // 
            // m_checkDespatchDate
            // 
            this.m_checkDespatchDate.Location = new System.Drawing.Point(114, 384);
            this.m_checkDespatchDate.Name = "m_checkDespatchDate";
            this.m_checkDespatchDate.Size = new System.Drawing.Size(16, 20);
            this.m_checkDespatchDate.CheckedChanged += new System.EventHandler(this.m_checkDespatchDate_CheckedChanged);
            // 
            // m_dateDespatchDate
            // 
            this.m_dateDespatchDate.Enabled = false;
            this.m_dateDespatchDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dateDespatchDate.Location = new System.Drawing.Point(136, 381);
            this.m_dateDespatchDate.Name = "m_dateDespatchDate";
            this.m_dateDespatchDate.Size = new System.Drawing.Size(240, 20);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 409);
            this.label46.Name = "label46";
            this.label46.Text = "İrsaliye No";
            // 
            // m_txtDespatchNo
            // 
            this.m_txtDespatchNo.Enabled = false;
            this.m_txtDespatchNo.Location = new System.Drawing.Point(136, 406);
            this.m_txtDespatchNo.Name = "m_txtDespatchNo";
            this.m_txtDespatchNo.Size = new System.Drawing.Size(240, 20);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 441);
            this.label49.Name = "label49";
            this.label49.Text = "VKN ile sorgula";
            // 
            // m_btnGetOnlineInvoice
            // 
            this.m_btnGetOnlineInvoice.Location = new System.Drawing.Point(136, 434);
            this.m_btnGetOnlineInvoice.Name = "m_btnGetOnlineInvoice";
            this.m_btnGetOnlineInvoice.Size = new System.Drawing.Size(100, 28);
            this.m_btnGetOnlineInvoice.Text = "Sorgula";
            this.m_btnGetOnlineInvoice.Click += new System.EventHandler(this.m_btnGetOnlineInvoice_Click);
            // 
            // m_btnSendOnlineInvoice
            // 
            this.m_btnSendOnlineInvoice.Location = new System.Drawing.Point(276, 434);
            this.m_btnSendOnlineInvoice.Name = "m_btnSendOnlineInvoice";
            this.m_btnSendOnlineInvoice.Size = new System.Drawing.Size(100, 28);
            this.m_btnSendOnlineInvoice.Text = "Gönder";
            this.m_btnSendOnlineInvoice.Click += new System.EventHandler(this.m_btnSendOnlineInvoice_Click);
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.label36);
            this.tabPage15.Controls.Add(this.m_txtTaxFreeCustName);
            this.tabPage15.Controls.Add(this.label50);
            this.tabPage15.Controls.Add(this.m_txtTaxFreeCustSurname);
            this.tabPage15.Controls.Add(this.label31);
            this.tabPage15.Controls.Add(this.m_txtTaxFreeVKN);
            this.tabPage15.Controls.Add(this.label28);
            this.tabPage15.Controls.Add(this.m_txtTaxFreeCountry);
            this.tabPage15.Controls.Add(this.label51);
            this.tabPage15.Controls.Add(this.m_txtTaxFreeCity);
            this.tabPage15.Controls.Add(this.label52);
            this.tabPage15.Controls.Add(this.m_cmbTaxFreeCountryCode);
            this.tabPage15.Controls.Add(this.label29);
            this.tabPage15.Controls.Add(this.m_checkTaxFreeID);
            this.tabPage15.Controls.Add(this.m_dateTaxFreeIDDate);
            this.tabPage15.Controls.Add(this.label53);
            this.tabPage15.Controls.Add(this.m_txtTaxFreeETTN);
            this.tabPage15.Controls.Add(this.label54);
            this.tabPage15.Controls.Add(this.m_txtTaxFreeEtiket);
            this.tabPage15.Controls.Add(this.m_btnSendTaxFree);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Text = "Tax Free";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 9);
            this.label36.Name = "label36";
            this.label36.Text = "Adı";
            // 
            // m_txtTaxFreeCustName
            // 
            this.m_txtTaxFreeCustName.Location = new System.Drawing.Point(136, 6);
            this.m_txtTaxFreeCustName.Name = "m_txtTaxFreeCustName";
            this.m_txtTaxFreeCustName.Size = new System.Drawing.Size(240, 20);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(6, 34);
            this.label50.Name = "label50";
            this.label50.Text = "Soyadı";
            // 
            // m_txtTaxFreeCustSurname
            // 
            this.m_txtTaxFreeCustSurname.Location = new System.Drawing.Point(136, 31);
            this.m_txtTaxFreeCustSurname.Name = "m_txtTaxFreeCustSurname";
            this.m_txtTaxFreeCustSurname.Size = new System.Drawing.Size(240, 20);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 59);
            this.label31.Name = "label31";
            this.label31.Text = "VKN / Pasaport No";
            // 
            // m_txtTaxFreeVKN
            // 
            this.m_txtTaxFreeVKN.Location = new System.Drawing.Point(136, 56);
            this.m_txtTaxFreeVKN.Name = "m_txtTaxFreeVKN";
            this.m_txtTaxFreeVKN.Size = new System.Drawing.Size(240, 20);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 84);
            this.label28.Name = "label28";
            this.label28.Text = "Ülke";
            // 
            // m_txtTaxFreeCountry
            // 
            this.m_txtTaxFreeCountry.Location = new System.Drawing.Point(136, 81);
            this.m_txtTaxFreeCountry.Name = "m_txtTaxFreeCountry";
            this.m_txtTaxFreeCountry.Size = new System.Drawing.Size(240, 20);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 109);
            this.label51.Name = "label51";
            this.label51.Text = "Şehir";
            // 
            // m_txtTaxFreeCity
            // 
            this.m_txtTaxFreeCity.Location = new System.Drawing.Point(136, 106);
            this.m_txtTaxFreeCity.Name = "m_txtTaxFreeCity";
            this.m_txtTaxFreeCity.Size = new System.Drawing.Size(240, 20);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(6, 134);
            this.label52.Name = "label52";
            this.label52.Text = "Ülke Kodu";
            // 
            // m_cmbTaxFreeCountryCode
            // 
            this.m_cmbTaxFreeCountryCode.Items.AddRange(new object[] {
            "DE - Almanya",
            "FR - Fransa",
            "GB - Birleşik Krallık",
            "IR - İran",
            "IQ - Irak",
            "RU - Rusya",
            "SA - Suudi Arabistan",
            "US - ABD"});
            this.m_cmbTaxFreeCountryCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbTaxFreeCountryCode.Location = new System.Drawing.Point(136, 131);
            this.m_cmbTaxFreeCountryCode.Name = "m_cmbTaxFreeCountryCode";
            this.m_cmbTaxFreeCountryCode.Size = new System.Drawing.Size(240, 21);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 159);
            this.label29.Name = "label29";
            this.label29.Text = "Kimlik Tarihi";
            // 
            // m_checkTaxFreeID
            // 
            this.m_checkTaxFreeID.Location = new System.Drawing.Point(114, 159);
            this.m_checkTaxFreeID.Name = "m_checkTaxFreeID";
            this.m_checkTaxFreeID.Size = new System.Drawing.Size(16, 20);
            this.m_checkTaxFreeID.CheckedChanged += new System.EventHandler(this.m_checkTaxFreeID_CheckedChanged);
            // 
            // m_dateTaxFreeIDDate
            // 
            this.m_dateTaxFreeIDDate.Enabled = false;
            this.m_dateTaxFreeIDDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dateTaxFreeIDDate.Location = new System.Drawing.Point(136, 156);
            this.m_dateTaxFreeIDDate.Name = "m_dateTaxFreeIDDate";
            this.m_dateTaxFreeIDDate.Size = new System.Drawing.Size(240, 20);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 184);
            this.label53.Name = "label53";
            this.label53.Text = "ETTN";
            // 
            // m_txtTaxFreeETTN
            // 
            this.m_txtTaxFreeETTN.Location = new System.Drawing.Point(136, 181);
            this.m_txtTaxFreeETTN.Name = "m_txtTaxFreeETTN";
            this.m_txtTaxFreeETTN.Size = new System.Drawing.Size(240, 20);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(6, 209);
            this.label54.Name = "label54";
            this.label54.Text = "Etiket";
            // 
            // m_txtTaxFreeEtiket
            // 
            this.m_txtTaxFreeEtiket.Location = new System.Drawing.Point(136, 206);
            this.m_txtTaxFreeEtiket.Name = "m_txtTaxFreeEtiket";
            this.m_txtTaxFreeEtiket.Size = new System.Drawing.Size(240, 20);
            // 
            // m_btnSendTaxFree
            // 
            this.m_btnSendTaxFree.Location = new System.Drawing.Point(276, 236);
            this.m_btnSendTaxFree.Name = "m_btnSendTaxFree";
            this.m_btnSendTaxFree.Size = new System.Drawing.Size(100, 28);
            this.m_btnSendTaxFree.Text = "Gönder";
            this.m_btnSendTaxFree.Click += new System.EventHandler(this.m_btnSendTaxFree_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label60);
            this.tabPage2.Controls.Add(this.m_txtCariHesapCustName);
            this.tabPage2.Controls.Add(this.label59);
            this.tabPage2.Controls.Add(this.m_txtCariHesapTCKN);
            this.tabPage2.Controls.Add(this.label57);
            this.tabPage2.Controls.Add(this.m_txtCariHesapVKN);
            this.tabPage2.Controls.Add(this.label56);
            this.tabPage2.Controls.Add(this.m_txtCariHesapDokumanNo);
            this.tabPage2.Controls.Add(this.label55);
            this.tabPage2.Controls.Add(this.m_dateCariHesapDate);
            this.tabPage2.Controls.Add(this.m_btnSendCariHesap);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "Cari Hesap";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(6, 9);
            this.label60.Name = "label60";
            this.label60.Text = "Müşteri Adı";
            // 
            // m_txtCariHesapCustName
            // 
            this.m_txtCariHesapCustName.Location = new System.Drawing.Point(136, 6);
            this.m_txtCariHesapCustName.Name = "m_txtCariHesapCustName";
            this.m_txtCariHesapCustName.Size = new System.Drawing.Size(240, 20);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(6, 34);
            this.label59.Name = "label59";
            this.label59.Text = "TCKN";
            // 
            // m_txtCariHesapTCKN
            // 
            this.m_txtCariHesapTCKN.Location = new System.Drawing.Point(136, 31);
            this.m_txtCariHesapTCKN.Name = "m_txtCariHesapTCKN";
            this.m_txtCariHesapTCKN.Size = new System.Drawing.Size(240, 20);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 59);
            this.label57.Name = "label57";
            this.label57.Text = "VKN";
            // 
            // m_txtCariHesapVKN
            // 
            this.m_txtCariHesapVKN.Location = new System.Drawing.Point(136, 56);
            this.m_txtCariHesapVKN.Name = "m_txtCariHesapVKN";
            this.m_txtCariHesapVKN.Size = new System.Drawing.Size(240, 20);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 84);
            this.label56.Name = "label56";
            this.label56.Text = "Doküman No";
            // 
            // m_txtCariHesapDokumanNo
            // 
            this.m_txtCariHesapDokumanNo.Location = new System.Drawing.Point(136, 81);
            this.m_txtCariHesapDokumanNo.Name = "m_txtCariHesapDokumanNo";
            this.m_txtCariHesapDokumanNo.Size = new System.Drawing.Size(240, 20);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(6, 109);
            this.label55.Name = "label55";
            this.label55.Text = "Doküman Tarihi";
            // 
            // m_dateCariHesapDate
            // 
            this.m_dateCariHesapDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dateCariHesapDate.Location = new System.Drawing.Point(136, 106);
            this.m_dateCariHesapDate.Name = "m_dateCariHesapDate";
            this.m_dateCariHesapDate.Size = new System.Drawing.Size(240, 20);
            // 
            // m_btnSendCariHesap
            // 
            this.m_btnSendCariHesap.Location = new System.Drawing.Point(276, 136);
            this.m_btnSendCariHesap.Name = "m_btnSendCariHesap";
            this.m_btnSendCariHesap.Size = new System.Drawing.Size(100, 28);
            this.m_btnSendCariHesap.Text = "Gönder";
            this.m_btnSendCariHesap.Click += new System.EventHandler(this.m_btnSendCariHesap_Click);
            // 
            // tabPageOtherFiles
            // 
            this.tabPageOtherFiles.Controls.Add(this.groupBoxSMM);
            this.tabPageOtherFiles.Controls.Add(this.groupBox18);
            this.tabPageOtherFiles.Name = "tabPageOtherFiles";
            this.tabPageOtherFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOtherFiles.Text = "SMM / GP";
            // 
            // groupBoxSMM
            // 
            this.groupBoxSMM.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxSMM.Controls.Add(this.buttonSMMSend);
            this.groupBoxSMM.Location = new System.Drawing.Point(6, 6);
            this.groupBoxSMM.Name = "groupBoxSMM";
            this.groupBoxSMM.Size = new System.Drawing.Size(370, 250);
            this.groupBoxSMM.Text = "Serbest Meslek Makbuzu";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label62, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSMMAd, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label63, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSMMAdres, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label64, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSMMVergiDairesi, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label65, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSMMTCKN_VKN, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label66, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSMMUnvan, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label67, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSMMStopajOrani, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label68, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSMMTevkifat, 1, 6);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(358, 186);
            // 
            // label62
            // 
            this.label62.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label62.AutoSize = true;
            this.label62.Name = "label62";
            this.label62.Text = "Adı Soyadı";
            // 
            // textBoxSMMAd
            // 
            this.textBoxSMMAd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSMMAd.Name = "textBoxSMMAd";
            // 
            // label63
            // 
            this.label63.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label63.AutoSize = true;
            this.label63.Name = "label63";
            this.label63.Text = "Adres";
            // 
            // textBoxSMMAdres
            // 
            this.textBoxSMMAdres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSMMAdres.Name = "textBoxSMMAdres";
            // 
            // label64
            // 
            this.label64.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label64.AutoSize = true;
            this.label64.Name = "label64";
            this.label64.Text = "Vergi Dairesi";
            // 
            // textBoxSMMVergiDairesi
            // 
            this.textBoxSMMVergiDairesi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSMMVergiDairesi.Name = "textBoxSMMVergiDairesi";
            // 
            // label65
            // 
            this.label65.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label65.AutoSize = true;
            this.label65.Name = "label65";
            this.label65.Text = "TCKN / VKN";
            // 
            // textBoxSMMTCKN_VKN
            // 
            this.textBoxSMMTCKN_VKN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSMMTCKN_VKN.Name = "textBoxSMMTCKN_VKN";
            // 
            // label66
            // 
            this.label66.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label66.AutoSize = true;
            this.label66.Name = "label66";
            this.label66.Text = "Ünvan";
            // 
            // textBoxSMMUnvan
            // 
            this.textBoxSMMUnvan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSMMUnvan.Name = "textBoxSMMUnvan";
            // 
            // label67
            // 
            this.label67.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label67.AutoSize = true;
            this.label67.Name = "label67";
            this.label67.Text = "Stopaj Oranı (%)";
            // 
            // textBoxSMMStopajOrani
            // 
            this.textBoxSMMStopajOrani.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSMMStopajOrani.Name = "textBoxSMMStopajOrani";
            // 
            // label68
            // 
            this.label68.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label68.AutoSize = true;
            this.label68.Name = "label68";
            this.label68.Text = "Tevkifat Oranı";
            // 
            // comboBoxSMMTevkifat
            // 
            this.comboBoxSMMTevkifat.Items.AddRange(new object[] {
            "Yok",
            "1/10",
            "2/10",
            "3/10",
            "4/10",
            "5/10",
            "6/10",
            "7/10",
            "8/10",
            "9/10",
            "10/10"});
            this.comboBoxSMMTevkifat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSMMTevkifat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSMMTevkifat.Name = "comboBoxSMMTevkifat";
            // 
            // buttonSMMSend
            // 
            this.buttonSMMSend.Location = new System.Drawing.Point(264, 212);
            this.buttonSMMSend.Name = "buttonSMMSend";
            this.buttonSMMSend.Size = new System.Drawing.Size(100, 28);
            this.buttonSMMSend.Text = "Gönder";
            this.buttonSMMSend.Click += new System.EventHandler(this.buttonSMMSend_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.tableLayoutPanel2);
            this.groupBox18.Controls.Add(this.label77);
            this.groupBox18.Controls.Add(this.textBoxGPStopajOrani);
            this.groupBox18.Controls.Add(this.label76);
            this.groupBox18.Controls.Add(this.checkBoxGPKDVDahil);
            this.groupBox18.Controls.Add(this.buttonGPSend);
            this.groupBox18.Location = new System.Drawing.Point(6, 262);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(370, 282);
            this.groupBox18.Text = "Gider Pusulası";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label69, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxGPAliciAdSoyad, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label70, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxGPUnvan, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label71, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxGPAdres, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label72, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBoxGPSaticiAdSoyad, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label73, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.textBoxGPFaturaSeri, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.label74, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.textBoxGPFaturaSira, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.label75, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.dateTimePickerGPFaturaTarih, 1, 6);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(358, 186);
            // 
            // label69
            // 
            this.label69.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label69.AutoSize = true;
            this.label69.Name = "label69";
            this.label69.Text = "Alıcı Adı Soyadı";
            // 
            // textBoxGPAliciAdSoyad
            // 
            this.textBoxGPAliciAdSoyad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGPAliciAdSoyad.Name = "textBoxGPAliciAdSoyad";
            // 
            // label70
            // 
            this.label70.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label70.AutoSize = true;
            this.label70.Name = "label70";
            this.label70.Text = "Alıcı Ünvanı";
            // 
            // textBoxGPUnvan
            // 
            this.textBoxGPUnvan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGPUnvan.Name = "textBoxGPUnvan";
            // 
            // label71
            // 
            this.label71.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label71.AutoSize = true;
            this.label71.Name = "label71";
            this.label71.Text = "Alıcı Adresi";
            // 
            // textBoxGPAdres
            // 
            this.textBoxGPAdres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGPAdres.Name = "textBoxGPAdres";
            // 
            // label72
            // 
            this.label72.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label72.AutoSize = true;
            this.label72.Name = "label72";
            this.label72.Text = "Satıcı Adı Soyadı";
            // 
            // textBoxGPSaticiAdSoyad
            // 
            this.textBoxGPSaticiAdSoyad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGPSaticiAdSoyad.Name = "textBoxGPSaticiAdSoyad";
            // 
            // label73
            // 
            this.label73.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label73.AutoSize = true;
            this.label73.Name = "label73";
            this.label73.Text = "Fatura Seri";
            // 
            // textBoxGPFaturaSeri
            // 
            this.textBoxGPFaturaSeri.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGPFaturaSeri.Name = "textBoxGPFaturaSeri";
            // 
            // label74
            // 
            this.label74.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label74.AutoSize = true;
            this.label74.Name = "label74";
            this.label74.Text = "Fatura Sıra";
            // 
            // textBoxGPFaturaSira
            // 
            this.textBoxGPFaturaSira.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGPFaturaSira.Name = "textBoxGPFaturaSira";
            // 
            // label75
            // 
            this.label75.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label75.AutoSize = true;
            this.label75.Name = "label75";
            this.label75.Text = "Fatura Tarihi";
            // 
            // dateTimePickerGPFaturaTarih
            // 
            this.dateTimePickerGPFaturaTarih.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerGPFaturaTarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerGPFaturaTarih.Name = "dateTimePickerGPFaturaTarih";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(10, 215);
            this.label77.Name = "label77";
            this.label77.Text = "Stopaj Oranı";
            // 
            // textBoxGPStopajOrani
            // 
            this.textBoxGPStopajOrani.Location = new System.Drawing.Point(116, 212);
            this.textBoxGPStopajOrani.Name = "textBoxGPStopajOrani";
            this.textBoxGPStopajOrani.Size = new System.Drawing.Size(50, 20);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(170, 215);
            this.label76.Name = "label76";
            this.label76.Text = "%";
            // 
            // checkBoxGPKDVDahil
            // 
            this.checkBoxGPKDVDahil.Location = new System.Drawing.Point(200, 214);
            this.checkBoxGPKDVDahil.Name = "checkBoxGPKDVDahil";
            this.checkBoxGPKDVDahil.Size = new System.Drawing.Size(87, 20);
            this.checkBoxGPKDVDahil.Text = "KDV Dahil";
            // 
            // buttonGPSend
            // 
            this.buttonGPSend.Location = new System.Drawing.Point(264, 244);
            this.buttonGPSend.Name = "buttonGPSend";
            this.buttonGPSend.Size = new System.Drawing.Size(100, 28);
            this.buttonGPSend.Text = "Gönder";
            this.buttonGPSend.Click += new System.EventHandler(this.buttonGPSend_Click);
            // 
            // tabPageEBiletBilgi
            // 
            this.tabPageEBiletBilgi.Controls.Add(this.groupBox19);
            this.tabPageEBiletBilgi.Name = "tabPageEBiletBilgi";
            this.tabPageEBiletBilgi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEBiletBilgi.Text = "E-Bilet";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label79);
            this.groupBox19.Controls.Add(this.textBoxETBiletBelgeNo);
            this.groupBox19.Controls.Add(this.label80);
            this.groupBox19.Controls.Add(this.textBoxEBiletInfoETTN);
            this.groupBox19.Controls.Add(this.label78);
            this.groupBox19.Controls.Add(this.comboBoxEBiletTip);
            this.groupBox19.Controls.Add(this.label81);
            this.groupBox19.Controls.Add(this.textBoxEBiletFilmAdi);
            this.groupBox19.Controls.Add(this.label82);
            this.groupBox19.Controls.Add(this.comboBoxEBiletDepartment);
            this.groupBox19.Controls.Add(this.label83);
            this.groupBox19.Controls.Add(this.textBoxEBiletBelediye);
            this.groupBox19.Controls.Add(this.label84);
            this.groupBox19.Controls.Add(this.textBoxEBiletSinemaAdi);
            this.groupBox19.Controls.Add(this.label85);
            this.groupBox19.Controls.Add(this.textBoxEBiletSalonAdi);
            this.groupBox19.Controls.Add(this.label86);
            this.groupBox19.Controls.Add(this.textBoxEBiletKoltuk);
            this.groupBox19.Controls.Add(this.label87);
            this.groupBox19.Controls.Add(this.dateTimePickerEBiletTarih);
            this.groupBox19.Controls.Add(this.comboBoxEBiletHour);
            this.groupBox19.Controls.Add(this.label88);
            this.groupBox19.Controls.Add(this.comboBoxEBiletMinutes);
            this.groupBox19.Controls.Add(this.label89);
            this.groupBox19.Controls.Add(this.textBoxEBiletTutar);
            this.groupBox19.Controls.Add(this.buttonEBiletGönder);
            this.groupBox19.Location = new System.Drawing.Point(6, 6);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(370, 340);
            this.groupBox19.Text = "E-Bilet Bilgileri";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(6, 21);
            this.label79.Name = "label79";
            this.label79.Text = "Belge No";
            // 
            // textBoxETBiletBelgeNo
            // 
            this.textBoxETBiletBelgeNo.Location = new System.Drawing.Point(110, 18);
            this.textBoxETBiletBelgeNo.Name = "textBoxETBiletBelgeNo";
            this.textBoxETBiletBelgeNo.Size = new System.Drawing.Size(254, 20);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(6, 47);
            this.label80.Name = "label80";
            this.label80.Text = "ETTN";
            // 
            // textBoxEBiletInfoETTN
            // 
            this.textBoxEBiletInfoETTN.Location = new System.Drawing.Point(110, 44);
            this.textBoxEBiletInfoETTN.Name = "textBoxEBiletInfoETTN";
            this.textBoxEBiletInfoETTN.Size = new System.Drawing.Size(254, 20);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(6, 73);
            this.label78.Name = "label78";
            this.label78.Text = "Tip";
            // 
            // comboBoxEBiletTip
            // 
            this.comboBoxEBiletTip.Items.AddRange(new object[] {
            "Sinema",
            "Tiyatro",
            "Konser",
            "Müze"});
            this.comboBoxEBiletTip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEBiletTip.Location = new System.Drawing.Point(110, 70);
            this.comboBoxEBiletTip.Name = "comboBoxEBiletTip";
            this.comboBoxEBiletTip.Size = new System.Drawing.Size(254, 20);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(6, 99);
            this.label81.Name = "label81";
            this.label81.Text = "Film Adı";
            // 
            // textBoxEBiletFilmAdi
            // 
            this.textBoxEBiletFilmAdi.Location = new System.Drawing.Point(110, 96);
            this.textBoxEBiletFilmAdi.Name = "textBoxEBiletFilmAdi";
            this.textBoxEBiletFilmAdi.Size = new System.Drawing.Size(254, 20);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(6, 125);
            this.label82.Name = "label82";
            this.label82.Text = "Departman";
            // 
            // comboBoxEBiletDepartment
            // 
            this.comboBoxEBiletDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEBiletDepartment.Location = new System.Drawing.Point(110, 122);
            this.comboBoxEBiletDepartment.Name = "comboBoxEBiletDepartment";
            this.comboBoxEBiletDepartment.Size = new System.Drawing.Size(254, 20);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(6, 151);
            this.label83.Name = "label83";
            this.label83.Text = "Belediye";
            // 
            // textBoxEBiletBelediye
            // 
            this.textBoxEBiletBelediye.Location = new System.Drawing.Point(110, 148);
            this.textBoxEBiletBelediye.Name = "textBoxEBiletBelediye";
            this.textBoxEBiletBelediye.Size = new System.Drawing.Size(254, 20);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(6, 177);
            this.label84.Name = "label84";
            this.label84.Text = "Sinema Adı";
            // 
            // textBoxEBiletSinemaAdi
            // 
            this.textBoxEBiletSinemaAdi.Location = new System.Drawing.Point(110, 174);
            this.textBoxEBiletSinemaAdi.Name = "textBoxEBiletSinemaAdi";
            this.textBoxEBiletSinemaAdi.Size = new System.Drawing.Size(254, 20);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(6, 203);
            this.label85.Name = "label85";
            this.label85.Text = "Salon Adı";
            // 
            // textBoxEBiletSalonAdi
            // 
            this.textBoxEBiletSalonAdi.Location = new System.Drawing.Point(110, 200);
            this.textBoxEBiletSalonAdi.Name = "textBoxEBiletSalonAdi";
            this.textBoxEBiletSalonAdi.Size = new System.Drawing.Size(254, 20);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(6, 229);
            this.label86.Name = "label86";
            this.label86.Text = "Koltuk No";
            // 
            // textBoxEBiletKoltuk
            // 
            this.textBoxEBiletKoltuk.Location = new System.Drawing.Point(110, 226);
            this.textBoxEBiletKoltuk.Name = "textBoxEBiletKoltuk";
            this.textBoxEBiletKoltuk.Size = new System.Drawing.Size(254, 20);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(6, 255);
            this.label87.Name = "label87";
            this.label87.Text = "Seans";
            // 
            // dateTimePickerEBiletTarih
            // 
            this.dateTimePickerEBiletTarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEBiletTarih.Location = new System.Drawing.Point(110, 252);
            this.dateTimePickerEBiletTarih.Name = "dateTimePickerEBiletTarih";
            this.dateTimePickerEBiletTarih.Size = new System.Drawing.Size(130, 20);
            // 
            // comboBoxEBiletHour
            // 
            this.comboBoxEBiletHour.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBoxEBiletHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEBiletHour.Location = new System.Drawing.Point(246, 252);
            this.comboBoxEBiletHour.Name = "comboBoxEBiletHour";
            this.comboBoxEBiletHour.Size = new System.Drawing.Size(50, 21);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(298, 255);
            this.label88.Name = "label88";
            this.label88.Text = ":";
            // 
            // comboBoxEBiletMinutes
            // 
            this.comboBoxEBiletMinutes.Items.AddRange(new object[] {
            "00",
            "05",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55"});
            this.comboBoxEBiletMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEBiletMinutes.Location = new System.Drawing.Point(312, 252);
            this.comboBoxEBiletMinutes.Name = "comboBoxEBiletMinutes";
            this.comboBoxEBiletMinutes.Size = new System.Drawing.Size(52, 21);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(6, 281);
            this.label89.Name = "label89";
            this.label89.Text = "Tutar";
            // 
            // textBoxEBiletTutar
            // 
            this.textBoxEBiletTutar.Location = new System.Drawing.Point(110, 278);
            this.textBoxEBiletTutar.Name = "textBoxEBiletTutar";
            this.textBoxEBiletTutar.Size = new System.Drawing.Size(100, 20);
            // 
            // buttonEBiletGönder
            // 
            this.buttonEBiletGönder.Location = new System.Drawing.Point(264, 308);
            this.buttonEBiletGönder.Name = "buttonEBiletGönder";
            this.buttonEBiletGönder.Size = new System.Drawing.Size(100, 28);
            this.buttonEBiletGönder.Text = "Gönder";
            this.buttonEBiletGönder.Click += new System.EventHandler(this.buttonEBiletGönder_Click);
            // 
            // tabPageIrsaliyeBilgi
            // 
            this.tabPageIrsaliyeBilgi.Controls.Add(this.groupBox20);
            this.tabPageIrsaliyeBilgi.Name = "tabPageIrsaliyeBilgi";
            this.tabPageIrsaliyeBilgi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIrsaliyeBilgi.Text = "E-İrsaliye";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.label101);
            this.groupBox20.Controls.Add(this.textBoxEIrsaliyeNo);
            this.groupBox20.Controls.Add(this.label94);
            this.groupBox20.Controls.Add(this.textBoxEIrsaliyeETTN);
            this.groupBox20.Controls.Add(this.label98);
            this.groupBox20.Controls.Add(this.textBoxEIrsaliyeCustomerName);
            this.groupBox20.Controls.Add(this.label99);
            this.groupBox20.Controls.Add(this.textBoxEIrsaliyeCustomerTCKN);
            this.groupBox20.Controls.Add(this.label102);
            this.groupBox20.Controls.Add(this.textBoxEIrsaliyeCustomerAddress);
            this.groupBox20.Controls.Add(this.label96);
            this.groupBox20.Controls.Add(this.textBoxEIrsaliyeDriverName);
            this.groupBox20.Controls.Add(this.label97);
            this.groupBox20.Controls.Add(this.textBoxEIrsaliyeDriverTCKN);
            this.groupBox20.Controls.Add(this.label95);
            this.groupBox20.Controls.Add(this.textBoxEIrsaliyeVehiclePlate);
            this.groupBox20.Controls.Add(this.label93);
            this.groupBox20.Controls.Add(this.dateTimePickerEIrsaliye);
            this.groupBox20.Controls.Add(this.comboBoxEIrsaliyeHour);
            this.groupBox20.Controls.Add(this.label91);
            this.groupBox20.Controls.Add(this.comboBoxEIrsaliyeMinutes);
            this.groupBox20.Controls.Add(this.buttonEIrsaliyeSend);
            this.groupBox20.Location = new System.Drawing.Point(6, 6);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(370, 300);
            this.groupBox20.Text = "E-İrsaliye Bilgileri";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(6, 21);
            this.label101.Name = "label101";
            this.label101.Text = "İrsaliye No";
            // 
            // textBoxEIrsaliyeNo
            // 
            this.textBoxEIrsaliyeNo.Location = new System.Drawing.Point(120, 18);
            this.textBoxEIrsaliyeNo.Name = "textBoxEIrsaliyeNo";
            this.textBoxEIrsaliyeNo.Size = new System.Drawing.Size(244, 20);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(6, 47);
            this.label94.Name = "label94";
            this.label94.Text = "ETTN";
            // 
            // textBoxEIrsaliyeETTN
            // 
            this.textBoxEIrsaliyeETTN.Location = new System.Drawing.Point(120, 44);
            this.textBoxEIrsaliyeETTN.Name = "textBoxEIrsaliyeETTN";
            this.textBoxEIrsaliyeETTN.Size = new System.Drawing.Size(244, 20);
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(6, 73);
            this.label98.Name = "label98";
            this.label98.Text = "Müşteri Adı";
            // 
            // textBoxEIrsaliyeCustomerName
            // 
            this.textBoxEIrsaliyeCustomerName.Location = new System.Drawing.Point(120, 70);
            this.textBoxEIrsaliyeCustomerName.Name = "textBoxEIrsaliyeCustomerName";
            this.textBoxEIrsaliyeCustomerName.Size = new System.Drawing.Size(244, 20);
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(6, 99);
            this.label99.Name = "label99";
            this.label99.Text = "Müşteri TCKN / VKN";
            // 
            // textBoxEIrsaliyeCustomerTCKN
            // 
            this.textBoxEIrsaliyeCustomerTCKN.Location = new System.Drawing.Point(120, 96);
            this.textBoxEIrsaliyeCustomerTCKN.Name = "textBoxEIrsaliyeCustomerTCKN";
            this.textBoxEIrsaliyeCustomerTCKN.Size = new System.Drawing.Size(244, 20);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(6, 125);
            this.label102.Name = "label102";
            this.label102.Text = "Müşteri Adresi";
            // 
            // textBoxEIrsaliyeCustomerAddress
            // 
            this.textBoxEIrsaliyeCustomerAddress.Location = new System.Drawing.Point(120, 122);
            this.textBoxEIrsaliyeCustomerAddress.Name = "textBoxEIrsaliyeCustomerAddress";
            this.textBoxEIrsaliyeCustomerAddress.Size = new System.Drawing.Size(244, 20);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(6, 151);
            this.label96.Name = "label96";
            this.label96.Text = "Şoför Adı";
            // 
            // textBoxEIrsaliyeDriverName
            // 
            this.textBoxEIrsaliyeDriverName.Location = new System.Drawing.Point(120, 148);
            this.textBoxEIrsaliyeDriverName.Name = "textBoxEIrsaliyeDriverName";
            this.textBoxEIrsaliyeDriverName.Size = new System.Drawing.Size(244, 20);
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(6, 177);
            this.label97.Name = "label97";
            this.label97.Text = "Şoför TCKN";
            // 
            // textBoxEIrsaliyeDriverTCKN
            // 
            this.textBoxEIrsaliyeDriverTCKN.Location = new System.Drawing.Point(120, 174);
            this.textBoxEIrsaliyeDriverTCKN.Name = "textBoxEIrsaliyeDriverTCKN";
            this.textBoxEIrsaliyeDriverTCKN.Size = new System.Drawing.Size(244, 20);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(6, 203);
            this.label95.Name = "label95";
            this.label95.Text = "Araç Plakası";
            // 
            // textBoxEIrsaliyeVehiclePlate
            // 
            this.textBoxEIrsaliyeVehiclePlate.Location = new System.Drawing.Point(120, 200);
            this.textBoxEIrsaliyeVehiclePlate.Name = "textBoxEIrsaliyeVehiclePlate";
            this.textBoxEIrsaliyeVehiclePlate.Size = new System.Drawing.Size(244, 20);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(6, 229);
            this.label93.Name = "label93";
            this.label93.Text = "Sevk Tarihi";
            // 
            // dateTimePickerEIrsaliye
            // 
            this.dateTimePickerEIrsaliye.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEIrsaliye.Location = new System.Drawing.Point(120, 226);
            this.dateTimePickerEIrsaliye.Name = "dateTimePickerEIrsaliye";
            this.dateTimePickerEIrsaliye.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxEIrsaliyeHour
            // 
            this.comboBoxEIrsaliyeHour.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboBoxEIrsaliyeHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEIrsaliyeHour.Location = new System.Drawing.Point(246, 226);
            this.comboBoxEIrsaliyeHour.Name = "comboBoxEIrsaliyeHour";
            this.comboBoxEIrsaliyeHour.Size = new System.Drawing.Size(50, 21);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(298, 229);
            this.label91.Name = "label91";
            this.label91.Text = ":";
            // 
            // comboBoxEIrsaliyeMinutes
            // 
            this.comboBoxEIrsaliyeMinutes.Items.AddRange(new object[] {
            "00",
            "05",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55"});
            this.comboBoxEIrsaliyeMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEIrsaliyeMinutes.Location = new System.Drawing.Point(312, 226);
            this.comboBoxEIrsaliyeMinutes.Name = "comboBoxEIrsaliyeMinutes";
            this.comboBoxEIrsaliyeMinutes.Size = new System.Drawing.Size(52, 21);
            // 
            // buttonEIrsaliyeSend
            // 
            this.buttonEIrsaliyeSend.Location = new System.Drawing.Point(264, 258);
            this.buttonEIrsaliyeSend.Name = "buttonEIrsaliyeSend";
            this.buttonEIrsaliyeSend.Size = new System.Drawing.Size(100, 28);
            this.buttonEIrsaliyeSend.Text = "Gönder";
            this.buttonEIrsaliyeSend.Click += new System.EventHandler(this.buttonEIrsaliyeSend_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox8);
            this.tabPage9.Controls.Add(this.groupBox7);
            this.tabPage9.Controls.Add(this.m_btnSendFunctionMessage);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Text = "Fonksiyon";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButton01);
            this.groupBox8.Controls.Add(this.radioButton02);
            this.groupBox8.Controls.Add(this.radioButton03);
            this.groupBox8.Controls.Add(this.radioButton04);
            this.groupBox8.Controls.Add(this.radioButton06);
            this.groupBox8.Controls.Add(this.radioButton07);
            this.groupBox8.Controls.Add(this.radioButton38);
            this.groupBox8.Controls.Add(this.radioButton_12);
            this.groupBox8.Controls.Add(this.radioButtonNTP_Check_39);
            this.groupBox8.Controls.Add(this.radioButtonPaperEject_40);
            this.groupBox8.Controls.Add(this.radioButton37);
            this.groupBox8.Controls.Add(this.radioButton15);
            this.groupBox8.Controls.Add(this.radioButton16);
            this.groupBox8.Controls.Add(this.radioButton017);
            this.groupBox8.Controls.Add(this.radioButton028);
            this.groupBox8.Controls.Add(this.radioButton036);
            this.groupBox8.Controls.Add(this.radioButton019);
            this.groupBox8.Controls.Add(this.radioButton020);
            this.groupBox8.Controls.Add(this.radioButton022);
            this.groupBox8.Controls.Add(this.radioButton023);
            this.groupBox8.Controls.Add(this.radioButton025);
            this.groupBox8.Controls.Add(this.radioButton_26);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(370, 264);
            this.groupBox8.Text = "Fonksiyon";
            // 
            // radioButton01
            // 
            this.radioButton01.Location = new System.Drawing.Point(10, 18);
            this.radioButton01.Name = "radioButton01";
            this.radioButton01.Size = new System.Drawing.Size(129, 20);
            this.radioButton01.Text = "Parametre Yükle";
            // 
            // radioButton02
            // 
            this.radioButton02.Location = new System.Drawing.Point(10, 40);
            this.radioButton02.Name = "radioButton02";
            this.radioButton02.Size = new System.Drawing.Size(80, 20);
            this.radioButton02.Text = "Z Raporu";
            // 
            // radioButton03
            // 
            this.radioButton03.Location = new System.Drawing.Point(10, 62);
            this.radioButton03.Name = "radioButton03";
            this.radioButton03.Size = new System.Drawing.Size(80, 20);
            this.radioButton03.Text = "X Raporu";
            // 
            // radioButton04
            // 
            this.radioButton04.Location = new System.Drawing.Point(10, 84);
            this.radioButton04.Name = "radioButton04";
            this.radioButton04.Size = new System.Drawing.Size(94, 20);
            this.radioButton04.Text = "Mali Rapor";
            // 
            // radioButton06
            // 
            this.radioButton06.Location = new System.Drawing.Point(10, 106);
            this.radioButton06.Name = "radioButton06";
            this.radioButton06.Size = new System.Drawing.Size(122, 20);
            this.radioButton06.Text = "Mali Kümülatif";
            // 
            // radioButton07
            // 
            this.radioButton07.Location = new System.Drawing.Point(10, 128);
            this.radioButton07.Name = "radioButton07";
            this.radioButton07.Size = new System.Drawing.Size(129, 20);
            this.radioButton07.Text = "Z Raporu Gönder";
            // 
            // radioButton38
            // 
            this.radioButton38.Location = new System.Drawing.Point(10, 150);
            this.radioButton38.Name = "radioButton38";
            this.radioButton38.Size = new System.Drawing.Size(150, 20);
            this.radioButton38.Text = "Aylık Rapor Gönder";
            // 
            // radioButton_12
            // 
            this.radioButton_12.Location = new System.Drawing.Point(10, 172);
            this.radioButton_12.Name = "radioButton_12";
            this.radioButton_12.Size = new System.Drawing.Size(94, 20);
            this.radioButton_12.Text = "Çekmece Aç";
            // 
            // radioButtonNTP_Check_39
            // 
            this.radioButtonNTP_Check_39.Location = new System.Drawing.Point(10, 194);
            this.radioButtonNTP_Check_39.Name = "radioButtonNTP_Check_39";
            this.radioButtonNTP_Check_39.Size = new System.Drawing.Size(101, 20);
            this.radioButtonNTP_Check_39.Text = "NTP Kontrol";
            // 
            // radioButtonPaperEject_40
            // 
            this.radioButtonPaperEject_40.Location = new System.Drawing.Point(10, 216);
            this.radioButtonPaperEject_40.Name = "radioButtonPaperEject_40";
            this.radioButtonPaperEject_40.Size = new System.Drawing.Size(101, 20);
            this.radioButtonPaperEject_40.Text = "Kağıt Çıkar";
            // 
            // radioButton37
            // 
            this.radioButton37.Location = new System.Drawing.Point(10, 238);
            this.radioButton37.Name = "radioButton37";
            this.radioButton37.Size = new System.Drawing.Size(164, 20);
            this.radioButton37.Text = "Ödeme Durumu Sorgula";
            // 
            // radioButton15
            // 
            this.radioButton15.Location = new System.Drawing.Point(190, 18);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(122, 20);
            this.radioButton15.Text = "Banka Gün Sonu";
            // 
            // radioButton16
            // 
            this.radioButton16.Location = new System.Drawing.Point(190, 40);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(171, 20);
            this.radioButton16.Text = "Banka Parametre Yükle";
            // 
            // radioButton017
            // 
            this.radioButton017.Location = new System.Drawing.Point(190, 62);
            this.radioButton017.Name = "radioButton017";
            this.radioButton017.Size = new System.Drawing.Size(94, 20);
            this.radioButton017.Text = "Banka İade";
            // 
            // radioButton028
            // 
            this.radioButton028.Location = new System.Drawing.Point(190, 84);
            this.radioButton028.Name = "radioButton028";
            this.radioButton028.Size = new System.Drawing.Size(101, 20);
            this.radioButton028.Text = "Banka İptal";
            // 
            // radioButton036
            // 
            this.radioButton036.Location = new System.Drawing.Point(190, 106);
            this.radioButton036.Name = "radioButton036";
            this.radioButton036.Size = new System.Drawing.Size(122, 20);
            this.radioButton036.Text = "VAS Ödeme İade";
            // 
            // radioButton019
            // 
            this.radioButton019.Location = new System.Drawing.Point(190, 128);
            this.radioButton019.Name = "radioButton019";
            this.radioButton019.Size = new System.Drawing.Size(157, 20);
            this.radioButton019.Text = "EKU Son Fiş Kopyası";
            // 
            // radioButton020
            // 
            this.radioButton020.Location = new System.Drawing.Point(190, 150);
            this.radioButton020.Name = "radioButton020";
            this.radioButton020.Size = new System.Drawing.Size(115, 20);
            this.radioButton020.Text = "EKU Son Kopya";
            // 
            // radioButton022
            // 
            this.radioButton022.Location = new System.Drawing.Point(190, 172);
            this.radioButton022.Name = "radioButton022";
            this.radioButton022.Size = new System.Drawing.Size(157, 20);
            this.radioButton022.Text = "EKU İki Tarih Arası";
            // 
            // radioButton023
            // 
            this.radioButton023.Location = new System.Drawing.Point(190, 194);
            this.radioButton023.Name = "radioButton023";
            this.radioButton023.Size = new System.Drawing.Size(129, 20);
            this.radioButton023.Text = "EKU Fişten Fişe";
            // 
            // radioButton025
            // 
            this.radioButton025.Location = new System.Drawing.Point(190, 216);
            this.radioButton025.Name = "radioButton025";
            this.radioButton025.Size = new System.Drawing.Size(87, 20);
            this.radioButton025.Text = "EKU Detay";
            // 
            // radioButton_26
            // 
            this.radioButton_26.Location = new System.Drawing.Point(190, 238);
            this.radioButton_26.Name = "radioButton_26";
            this.radioButton_26.Size = new System.Drawing.Size(80, 20);
            this.radioButton_26.Text = "EKU Özet";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.m_ZNo_Start);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.m_ZNo_Finish);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.m_FNo_Start);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.m_FNo_Finish);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.m_EkuNo);
            this.groupBox7.Controls.Add(this.checkBox1);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.m_Date_Start);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.m_Date_Finish);
            this.groupBox7.Controls.Add(this.label48);
            this.groupBox7.Controls.Add(this.comboBoxUniquId);
            this.groupBox7.Location = new System.Drawing.Point(6, 274);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(370, 230);
            this.groupBox7.Text = "Parametreler";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 21);
            this.label15.Name = "label15";
            this.label15.Text = "Z No Başlangıç";
            // 
            // m_ZNo_Start
            // 
            this.m_ZNo_Start.Location = new System.Drawing.Point(110, 18);
            this.m_ZNo_Start.Name = "m_ZNo_Start";
            this.m_ZNo_Start.Size = new System.Drawing.Size(60, 20);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(200, 21);
            this.label16.Name = "label16";
            this.label16.Text = "Bitiş";
            // 
            // m_ZNo_Finish
            // 
            this.m_ZNo_Finish.Location = new System.Drawing.Point(264, 18);
            this.m_ZNo_Finish.Name = "m_ZNo_Finish";
            this.m_ZNo_Finish.Size = new System.Drawing.Size(60, 20);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 47);
            this.label17.Name = "label17";
            this.label17.Text = "F No Başlangıç";
            // 
            // m_FNo_Start
            // 
            this.m_FNo_Start.Location = new System.Drawing.Point(110, 44);
            this.m_FNo_Start.Name = "m_FNo_Start";
            this.m_FNo_Start.Size = new System.Drawing.Size(60, 20);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(200, 47);
            this.label18.Name = "label18";
            this.label18.Text = "Bitiş";
            // 
            // m_FNo_Finish
            // 
            this.m_FNo_Finish.Location = new System.Drawing.Point(264, 44);
            this.m_FNo_Finish.Name = "m_FNo_Finish";
            this.m_FNo_Finish.Size = new System.Drawing.Size(60, 20);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 73);
            this.label19.Name = "label19";
            this.label19.Text = "EKU No";
            // 
            // m_EkuNo
            // 
            this.m_EkuNo.Location = new System.Drawing.Point(110, 70);
            this.m_EkuNo.Name = "m_EkuNo";
            this.m_EkuNo.Size = new System.Drawing.Size(60, 20);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(110, 98);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(115, 20);
            this.checkBox1.Text = "Tarih aralığı";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 125);
            this.label20.Name = "label20";
            this.label20.Text = "Başlangıç Tarihi";
            // 
            // m_Date_Start
            // 
            this.m_Date_Start.Enabled = false;
            this.m_Date_Start.Location = new System.Drawing.Point(110, 122);
            this.m_Date_Start.Name = "m_Date_Start";
            this.m_Date_Start.Size = new System.Drawing.Size(254, 20);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 151);
            this.label21.Name = "label21";
            this.label21.Text = "Bitiş Tarihi";
            // 
            // m_Date_Finish
            // 
            this.m_Date_Finish.Enabled = false;
            this.m_Date_Finish.Location = new System.Drawing.Point(110, 148);
            this.m_Date_Finish.Name = "m_Date_Finish";
            this.m_Date_Finish.Size = new System.Drawing.Size(254, 20);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 187);
            this.label48.Name = "label48";
            this.label48.Text = "Unique ID";
            // 
            // comboBoxUniquId
            // 
            this.comboBoxUniquId.Location = new System.Drawing.Point(110, 184);
            this.comboBoxUniquId.Name = "comboBoxUniquId";
            this.comboBoxUniquId.Size = new System.Drawing.Size(254, 21);
            this.comboBoxUniquId.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxUniquId_MouseClick);
            // 
            // m_btnSendFunctionMessage
            // 
            this.m_btnSendFunctionMessage.Location = new System.Drawing.Point(276, 510);
            this.m_btnSendFunctionMessage.Name = "m_btnSendFunctionMessage";
            this.m_btnSendFunctionMessage.Size = new System.Drawing.Size(100, 30);
            this.m_btnSendFunctionMessage.Text = "Gönder";
            this.m_btnSendFunctionMessage.Click += new System.EventHandler(this.m_btnFunctionMessage_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.m_txtUserMessage);
            this.tabPage8.Controls.Add(this.m_btnAddUserMessage);
            this.tabPage8.Controls.Add(this.groupBox3);
            this.tabPage8.Controls.Add(this.groupBox4);
            this.tabPage8.Controls.Add(this.groupBox6);
            this.tabPage8.Controls.Add(this.groupBox5);
            this.tabPage8.Controls.Add(this.m_lstUserMessage);
            this.tabPage8.Controls.Add(this.m_btnCompleteUserMessage);
            this.tabPage8.Controls.Add(this.m_ListBitmapFiles);
            this.tabPage8.Controls.Add(this.m_btnGetBitmapFiles);
            this.tabPage8.Controls.Add(this.m_btnDownloadBitmapFiles);
            this.tabPage8.Controls.Add(this.m_btnRemoveBitmapFiles);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Text = "Kullanıcı Mesajı";
            // 
            // m_txtUserMessage
            // 
            this.m_txtUserMessage.Location = new System.Drawing.Point(6, 8);
            this.m_txtUserMessage.Name = "m_txtUserMessage";
            this.m_txtUserMessage.Size = new System.Drawing.Size(290, 20);
            // 
            // m_btnAddUserMessage
            // 
            this.m_btnAddUserMessage.Location = new System.Drawing.Point(302, 6);
            this.m_btnAddUserMessage.Name = "m_btnAddUserMessage";
            this.m_btnAddUserMessage.Size = new System.Drawing.Size(74, 24);
            this.m_btnAddUserMessage.Text = "Ekle";
            this.m_btnAddUserMessage.Click += new System.EventHandler(this.m_btnAddUserMessage_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this.radioButton3);
            this.groupBox3.Controls.Add(this.radioButton2);
            this.groupBox3.Controls.Add(this.radioButton17);
            this.groupBox3.Location = new System.Drawing.Point(6, 34);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(180, 106);
            this.groupBox3.Text = "Tip";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(59, 20);
            this.radioButton1.Text = "Metin";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(10, 39);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(87, 20);
            this.radioButton3.Text = "Link (QR)";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(10, 60);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(66, 20);
            this.radioButton2.Text = "Barkod";
            // 
            // radioButton17
            // 
            this.radioButton17.Location = new System.Drawing.Point(10, 81);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(66, 20);
            this.radioButton17.Text = "Bitmap";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton5);
            this.groupBox4.Controls.Add(this.radioButton6);
            this.groupBox4.Controls.Add(this.radioButton4);
            this.groupBox4.Controls.Add(this.radioButton7);
            this.groupBox4.Controls.Add(this.radioButton18);
            this.groupBox4.Controls.Add(this.radioButton19);
            this.groupBox4.Location = new System.Drawing.Point(192, 34);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(184, 148);
            this.groupBox4.Text = "Yazı";
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(10, 18);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(94, 20);
            this.radioButton5.Text = "Varsayılan";
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(10, 39);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(129, 20);
            this.radioButton6.Text = "Milimetre (0x1)";
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(10, 60);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(45, 20);
            this.radioButton4.Text = "0x2";
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(10, 81);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(87, 20);
            this.radioButton7.Text = "TLV (0x4)";
            // 
            // radioButton18
            // 
            this.radioButton18.Location = new System.Drawing.Point(10, 102);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(66, 20);
            this.radioButton18.Text = "0x1000";
            // 
            // radioButton19
            // 
            this.radioButton19.Location = new System.Drawing.Point(10, 123);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(129, 20);
            this.radioButton19.Text = "Ortala (0x2000)";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButton10);
            this.groupBox6.Controls.Add(this.radioButton9);
            this.groupBox6.Controls.Add(this.radioButton8);
            this.groupBox6.Location = new System.Drawing.Point(6, 144);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(180, 84);
            this.groupBox6.Text = "Yükseklik";
            // 
            // radioButton10
            // 
            this.radioButton10.Location = new System.Drawing.Point(10, 18);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(66, 20);
            this.radioButton10.Text = "Normal";
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(10, 39);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(164, 20);
            this.radioButton9.Text = "Çift Yükseklik (0x8)";
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(10, 60);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(52, 20);
            this.radioButton8.Text = "0x40";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButton13);
            this.groupBox5.Controls.Add(this.radioButton12);
            this.groupBox5.Controls.Add(this.radioButton11);
            this.groupBox5.Location = new System.Drawing.Point(192, 186);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(184, 84);
            this.groupBox5.Text = "Stil";
            // 
            // radioButton13
            // 
            this.radioButton13.Location = new System.Drawing.Point(10, 18);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(66, 20);
            this.radioButton13.Text = "Normal";
            // 
            // radioButton12
            // 
            this.radioButton12.Location = new System.Drawing.Point(10, 39);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(108, 20);
            this.radioButton12.Text = "Kalın (0x10)";
            // 
            // radioButton11
            // 
            this.radioButton11.Location = new System.Drawing.Point(10, 60);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(101, 20);
            this.radioButton11.Text = "Ters (0x20)";
            // 
            // m_lstUserMessage
            // 
            this.m_lstUserMessage.Location = new System.Drawing.Point(6, 276);
            this.m_lstUserMessage.Name = "m_lstUserMessage";
            this.m_lstUserMessage.Size = new System.Drawing.Size(370, 121);
            this.m_lstUserMessage.SelectedIndexChanged += new System.EventHandler(this.m_lstUserMessage_SelectedIndexChanged);
            // 
            // m_btnCompleteUserMessage
            // 
            this.m_btnCompleteUserMessage.Location = new System.Drawing.Point(276, 402);
            this.m_btnCompleteUserMessage.Name = "m_btnCompleteUserMessage";
            this.m_btnCompleteUserMessage.Size = new System.Drawing.Size(100, 28);
            this.m_btnCompleteUserMessage.Text = "Yazdır";
            this.m_btnCompleteUserMessage.Click += new System.EventHandler(this.m_btnCompleteUserMessage_Click);
            // 
            // m_ListBitmapFiles
            // 
            this.m_ListBitmapFiles.Location = new System.Drawing.Point(6, 440);
            this.m_ListBitmapFiles.Name = "m_ListBitmapFiles";
            this.m_ListBitmapFiles.Size = new System.Drawing.Size(262, 160);
            // 
            // m_btnGetBitmapFiles
            // 
            this.m_btnGetBitmapFiles.Location = new System.Drawing.Point(276, 440);
            this.m_btnGetBitmapFiles.Name = "m_btnGetBitmapFiles";
            this.m_btnGetBitmapFiles.Size = new System.Drawing.Size(100, 28);
            this.m_btnGetBitmapFiles.Text = "/HOST";
            this.m_btnGetBitmapFiles.Click += new System.EventHandler(this.m_btnGetBitmapFiles_Click);
            // 
            // m_btnDownloadBitmapFiles
            // 
            this.m_btnDownloadBitmapFiles.Location = new System.Drawing.Point(276, 474);
            this.m_btnDownloadBitmapFiles.Name = "m_btnDownloadBitmapFiles";
            this.m_btnDownloadBitmapFiles.Size = new System.Drawing.Size(100, 28);
            this.m_btnDownloadBitmapFiles.Text = "Yükle";
            this.m_btnDownloadBitmapFiles.Click += new System.EventHandler(this.m_btnDownloadBitmapFiles_Click);
            // 
            // m_btnRemoveBitmapFiles
            // 
            this.m_btnRemoveBitmapFiles.Location = new System.Drawing.Point(276, 508);
            this.m_btnRemoveBitmapFiles.Name = "m_btnRemoveBitmapFiles";
            this.m_btnRemoveBitmapFiles.Size = new System.Drawing.Size(100, 28);
            this.m_btnRemoveBitmapFiles.Text = "Sil";
            this.m_btnRemoveBitmapFiles.Click += new System.EventHandler(this.m_btnRemoveBitmapFiles_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.m_listBatchCommand);
            this.tabPage6.Controls.Add(this.m_btnClearList);
            this.tabPage6.Controls.Add(this.m_btnSendOnCable);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Text = "Batch";
            // 
            // m_listBatchCommand
            // 
            this.m_listBatchCommand.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.Result});
            this.m_listBatchCommand.FullRowSelect = true;
            this.m_listBatchCommand.GridLines = true;
            this.m_listBatchCommand.Location = new System.Drawing.Point(6, 6);
            this.m_listBatchCommand.Name = "m_listBatchCommand";
            this.m_listBatchCommand.Size = new System.Drawing.Size(370, 560);
            this.m_listBatchCommand.View = System.Windows.Forms.View.Details;
            // 
            // m_btnClearList
            // 
            this.m_btnClearList.Location = new System.Drawing.Point(170, 572);
            this.m_btnClearList.Name = "m_btnClearList";
            this.m_btnClearList.Size = new System.Drawing.Size(100, 30);
            this.m_btnClearList.Text = "Temizle";
            this.m_btnClearList.Click += new System.EventHandler(this.m_btnClearList_Click);
            // 
            // m_btnSendOnCable
            // 
            this.m_btnSendOnCable.Location = new System.Drawing.Point(276, 572);
            this.m_btnSendOnCable.Name = "m_btnSendOnCable";
            this.m_btnSendOnCable.Size = new System.Drawing.Size(100, 30);
            this.m_btnSendOnCable.Text = "Gönder";
            this.m_btnSendOnCable.Click += new System.EventHandler(this.m_btnSendOnCable_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.m_chcJumpToEcrOptions);
            this.tabPage7.Controls.Add(this.checkBox4);
            this.tabPage7.Controls.Add(this.checkBox5);
            this.tabPage7.Controls.Add(this.checkBox6);
            this.tabPage7.Controls.Add(this.checkBox7);
            this.tabPage7.Controls.Add(this.checkBox8);
            this.tabPage7.Controls.Add(this.checkBox9);
            this.tabPage7.Controls.Add(this.checkBox10);
            this.tabPage7.Controls.Add(this.checkBox11);
            this.tabPage7.Controls.Add(this.checkBox12);
            this.tabPage7.Controls.Add(this.checkBox13);
            this.tabPage7.Controls.Add(this.checkBox14);
            this.tabPage7.Controls.Add(this.checkBox15);
            this.tabPage7.Controls.Add(this.checkBox16);
            this.tabPage7.Controls.Add(this.checkBox17);
            this.tabPage7.Controls.Add(this.checkBox18);
            this.tabPage7.Controls.Add(this.checkBox19);
            this.tabPage7.Controls.Add(this.checkBox20);
            this.tabPage7.Controls.Add(this.m_lblOptionSum);
            this.tabPage7.Controls.Add(this.m_btnCompleteJumpToEcr);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Text = "Jump To ECR";
            // 
            // m_chcJumpToEcrOptions
            // 
            this.m_chcJumpToEcrOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_chcJumpToEcrOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_chcJumpToEcrOptions.Location = new System.Drawing.Point(6, 6);
            this.m_chcJumpToEcrOptions.Name = "m_chcJumpToEcrOptions";
            this.m_chcJumpToEcrOptions.Size = new System.Drawing.Size(336, 20);
            this.m_chcJumpToEcrOptions.Text = "GMP3_OPTION_RETURN_AFTER_SINGLE_PAYMENT";
            this.m_chcJumpToEcrOptions.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox4.Location = new System.Drawing.Point(6, 27);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(352, 20);
            this.checkBox4.Text = "GMP3_OPTION_RETURN_AFTER_COMPLETE_PAYMENT";
            this.checkBox4.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox5.Location = new System.Drawing.Point(6, 48);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(272, 20);
            this.checkBox5.Text = "GMP3_OPTION_DONT_ALLOW_NEW_ITEM";
            this.checkBox5.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox6.Location = new System.Drawing.Point(6, 69);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(280, 20);
            this.checkBox6.Text = "GMP3_OPTION_DONT_ALLOW_VOID_ITEM";
            this.checkBox6.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox7.Location = new System.Drawing.Point(6, 90);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(304, 20);
            this.checkBox7.Text = "GMP3_OPTION_DONT_ALLOW_VOID_PAYMENT";
            this.checkBox7.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox8.Location = new System.Drawing.Point(6, 111);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(312, 20);
            this.checkBox8.Text = "GMP3_OPTION_CONTINUE_IN_OFFLINE_MODE";
            this.checkBox8.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox9
            // 
            this.checkBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox9.Location = new System.Drawing.Point(6, 132);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(344, 20);
            this.checkBox9.Text = "GMP3_OPTION_DONT_SEND_TRANSACTION_RESULT";
            this.checkBox9.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox10.Location = new System.Drawing.Point(6, 153);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(296, 20);
            this.checkBox10.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT";
            this.checkBox10.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox11
            // 
            this.checkBox11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox11.Location = new System.Drawing.Point(6, 174);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(360, 20);
            this.checkBox11.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_CASH_TL";
            this.checkBox11.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox12
            // 
            this.checkBox12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox12.Location = new System.Drawing.Point(6, 195);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(360, 20);
            this.checkBox12.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_CASH_EXCHANGE";
            this.checkBox12.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox13
            // 
            this.checkBox13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox13.Location = new System.Drawing.Point(6, 216);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(360, 20);
            this.checkBox13.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_BANKCARD";
            this.checkBox13.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox14
            // 
            this.checkBox14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox14.Location = new System.Drawing.Point(6, 237);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(360, 20);
            this.checkBox14.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_YEMEKCEKI";
            this.checkBox14.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox15
            // 
            this.checkBox15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox15.Location = new System.Drawing.Point(6, 258);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(352, 20);
            this.checkBox15.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_MOBILE";
            this.checkBox15.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox16
            // 
            this.checkBox16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox16.Location = new System.Drawing.Point(6, 279);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(360, 20);
            this.checkBox16.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_HEDIYECEKI";
            this.checkBox16.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox17
            // 
            this.checkBox17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox17.Location = new System.Drawing.Point(6, 300);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(344, 20);
            this.checkBox17.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_IKRAM";
            this.checkBox17.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox18
            // 
            this.checkBox18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox18.Location = new System.Drawing.Point(6, 321);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(360, 20);
            this.checkBox18.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_ODEMESIZ";
            this.checkBox18.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox19
            // 
            this.checkBox19.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox19.Location = new System.Drawing.Point(6, 342);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(352, 20);
            this.checkBox19.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_KAPORA";
            this.checkBox19.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // checkBox20
            // 
            this.checkBox20.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox20.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox20.Location = new System.Drawing.Point(6, 363);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(336, 20);
            this.checkBox20.Text = "GMP3_OPTION_DONT_ALLOW_NEW_PAYMENT_PUAN";
            this.checkBox20.CheckedChanged += new System.EventHandler(this.m_chcJumpToEcrOptions_CheckedChanged);
            // 
            // m_lblOptionSum
            // 
            this.m_lblOptionSum.AutoSize = true;
            this.m_lblOptionSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_lblOptionSum.Location = new System.Drawing.Point(6, 400);
            this.m_lblOptionSum.Name = "m_lblOptionSum";
            this.m_lblOptionSum.Text = "0";
            // 
            // m_btnCompleteJumpToEcr
            // 
            this.m_btnCompleteJumpToEcr.Location = new System.Drawing.Point(276, 394);
            this.m_btnCompleteJumpToEcr.Name = "m_btnCompleteJumpToEcr";
            this.m_btnCompleteJumpToEcr.Size = new System.Drawing.Size(100, 30);
            this.m_btnCompleteJumpToEcr.Text = "Gönder";
            this.m_btnCompleteJumpToEcr.Click += new System.EventHandler(this.m_btnCompleteJumpToEcr_Click);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.m_chcAskForMissingInputs);
            this.tabPage12.Controls.Add(this.m_chcForcedSale);
            this.tabPage12.Controls.Add(this.m_chcLoyaltyPointNotSupported);
            this.tabPage12.Controls.Add(this.m_chcManualPanEntryNotAllowed);
            this.tabPage12.Controls.Add(this.m_chcDoNotAskForMissingLoyaltyPoint);
            this.tabPage12.Controls.Add(this.m_chcAllInputFromEcr);
            this.tabPage12.Controls.Add(this.m_chcSaleWithoutCampaign);
            this.tabPage12.Controls.Add(this.m_chcAuthorisationForInvoicePayment);
            this.tabPage12.Controls.Add(this.m_chcTaxFreeActive2);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Text = "Opsiyonlar";
            // 
            // m_chcAskForMissingInputs
            // 
            this.m_chcAskForMissingInputs.Location = new System.Drawing.Point(6, 6);
            this.m_chcAskForMissingInputs.Name = "m_chcAskForMissingInputs";
            this.m_chcAskForMissingInputs.Size = new System.Drawing.Size(178, 20);
            this.m_chcAskForMissingInputs.Text = "Ask For Missing Inputs";
            // 
            // m_chcForcedSale
            // 
            this.m_chcForcedSale.Location = new System.Drawing.Point(6, 30);
            this.m_chcForcedSale.Name = "m_chcForcedSale";
            this.m_chcForcedSale.Size = new System.Drawing.Size(101, 20);
            this.m_chcForcedSale.Text = "Forced Sale";
            // 
            // m_chcLoyaltyPointNotSupported
            // 
            this.m_chcLoyaltyPointNotSupported.Location = new System.Drawing.Point(6, 54);
            this.m_chcLoyaltyPointNotSupported.Name = "m_chcLoyaltyPointNotSupported";
            this.m_chcLoyaltyPointNotSupported.Size = new System.Drawing.Size(213, 20);
            this.m_chcLoyaltyPointNotSupported.Text = "Loyalty Point Not Supported";
            // 
            // m_chcManualPanEntryNotAllowed
            // 
            this.m_chcManualPanEntryNotAllowed.Location = new System.Drawing.Point(6, 78);
            this.m_chcManualPanEntryNotAllowed.Name = "m_chcManualPanEntryNotAllowed";
            this.m_chcManualPanEntryNotAllowed.Size = new System.Drawing.Size(220, 20);
            this.m_chcManualPanEntryNotAllowed.Text = "Manual PAN Entry Not Allowed";
            // 
            // m_chcDoNotAskForMissingLoyaltyPoint
            // 
            this.m_chcDoNotAskForMissingLoyaltyPoint.Location = new System.Drawing.Point(6, 102);
            this.m_chcDoNotAskForMissingLoyaltyPoint.Name = "m_chcDoNotAskForMissingLoyaltyPoint";
            this.m_chcDoNotAskForMissingLoyaltyPoint.Size = new System.Drawing.Size(276, 20);
            this.m_chcDoNotAskForMissingLoyaltyPoint.Text = "Do Not Ask For Missing Loyalty Point";
            // 
            // m_chcAllInputFromEcr
            // 
            this.m_chcAllInputFromEcr.Location = new System.Drawing.Point(6, 126);
            this.m_chcAllInputFromEcr.Name = "m_chcAllInputFromEcr";
            this.m_chcAllInputFromEcr.Size = new System.Drawing.Size(150, 20);
            this.m_chcAllInputFromEcr.Text = "All Input From ECR";
            // 
            // m_chcSaleWithoutCampaign
            // 
            this.m_chcSaleWithoutCampaign.Location = new System.Drawing.Point(6, 150);
            this.m_chcSaleWithoutCampaign.Name = "m_chcSaleWithoutCampaign";
            this.m_chcSaleWithoutCampaign.Size = new System.Drawing.Size(171, 20);
            this.m_chcSaleWithoutCampaign.Text = "Sale Without Campaign";
            // 
            // m_chcAuthorisationForInvoicePayment
            // 
            this.m_chcAuthorisationForInvoicePayment.Location = new System.Drawing.Point(6, 174);
            this.m_chcAuthorisationForInvoicePayment.Name = "m_chcAuthorisationForInvoicePayment";
            this.m_chcAuthorisationForInvoicePayment.Size = new System.Drawing.Size(255, 20);
            this.m_chcAuthorisationForInvoicePayment.Text = "Authorisation For Invoice Payment";
            // 
            // m_chcTaxFreeActive2
            // 
            this.m_chcTaxFreeActive2.Location = new System.Drawing.Point(6, 198);
            this.m_chcTaxFreeActive2.Name = "m_chcTaxFreeActive2";
            this.m_chcTaxFreeActive2.Size = new System.Drawing.Size(213, 20);
            this.m_chcTaxFreeActive2.Text = "Tax Free Sale (Jump To ECR)";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.m_listTax);
            this.tabPage10.Controls.Add(this.dataGridView1);
            this.tabPage10.Controls.Add(this.m_btnTaxAndDeptComplete);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Text = "Vergi / Departman";
            // 
            // m_listTax
            // 
            this.m_listTax.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13});
            this.m_listTax.GridLines = true;
            this.m_listTax.Location = new System.Drawing.Point(6, 6);
            this.m_listTax.Name = "m_listTax";
            this.m_listTax.Size = new System.Drawing.Size(370, 160);
            this.m_listTax.View = System.Windows.Forms.View.Details;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(6, 172);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(370, 390);
            // 
            // m_btnTaxAndDeptComplete
            // 
            this.m_btnTaxAndDeptComplete.Enabled = false;
            this.m_btnTaxAndDeptComplete.Location = new System.Drawing.Point(276, 568);
            this.m_btnTaxAndDeptComplete.Name = "m_btnTaxAndDeptComplete";
            this.m_btnTaxAndDeptComplete.Size = new System.Drawing.Size(100, 30);
            this.m_btnTaxAndDeptComplete.Text = "Tamamla";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox1);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.m_btnServiceComplete);
            this.tabPage4.Controls.Add(this.m_lstUniqueID);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Text = "TSM";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.m_txtServiceUserName);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.m_txtServicePassword);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.m_txtServiceFirmCode);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.m_txtServiceBranchCode);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 130);
            this.groupBox1.Text = "TSM Servis";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 21);
            this.label22.Name = "label22";
            this.label22.Text = "Kullanıcı Adı";
            // 
            // m_txtServiceUserName
            // 
            this.m_txtServiceUserName.Location = new System.Drawing.Point(110, 18);
            this.m_txtServiceUserName.Name = "m_txtServiceUserName";
            this.m_txtServiceUserName.Size = new System.Drawing.Size(254, 20);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 47);
            this.label23.Name = "label23";
            this.label23.Text = "Şifre";
            // 
            // m_txtServicePassword
            // 
            this.m_txtServicePassword.Location = new System.Drawing.Point(110, 44);
            this.m_txtServicePassword.Name = "m_txtServicePassword";
            this.m_txtServicePassword.PasswordChar = '*';
            this.m_txtServicePassword.Size = new System.Drawing.Size(254, 20);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 73);
            this.label24.Name = "label24";
            this.label24.Text = "Firma Kodu";
            // 
            // m_txtServiceFirmCode
            // 
            this.m_txtServiceFirmCode.Location = new System.Drawing.Point(110, 70);
            this.m_txtServiceFirmCode.Name = "m_txtServiceFirmCode";
            this.m_txtServiceFirmCode.Size = new System.Drawing.Size(254, 20);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 99);
            this.label25.Name = "label25";
            this.label25.Text = "Şube Kodu";
            // 
            // m_txtServiceBranchCode
            // 
            this.m_txtServiceBranchCode.Location = new System.Drawing.Point(110, 96);
            this.m_txtServiceBranchCode.Name = "m_txtServiceBranchCode";
            this.m_txtServiceBranchCode.Size = new System.Drawing.Size(254, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 148);
            this.label2.Name = "label2";
            // 
            // m_btnServiceComplete
            // 
            this.m_btnServiceComplete.Location = new System.Drawing.Point(276, 142);
            this.m_btnServiceComplete.Name = "m_btnServiceComplete";
            this.m_btnServiceComplete.Size = new System.Drawing.Size(100, 28);
            this.m_btnServiceComplete.Text = "Unique ID Al";
            this.m_btnServiceComplete.Click += new System.EventHandler(this.m_btnServiceComplete_Click);
            // 
            // m_lstUniqueID
            // 
            this.m_lstUniqueID.Location = new System.Drawing.Point(6, 176);
            this.m_lstUniqueID.Name = "m_lstUniqueID";
            this.m_lstUniqueID.Size = new System.Drawing.Size(370, 264);
            this.m_lstUniqueID.SelectedIndexChanged += new System.EventHandler(this.m_lstUniqueID_SelectedIndexChanged);
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.label58);
            this.tabPage16.Controls.Add(this.textBoxNumberOfItems);
            this.tabPage16.Controls.Add(this.label61);
            this.tabPage16.Controls.Add(this.textBoxRepetition);
            this.tabPage16.Controls.Add(this.buttonTestSale);
            this.tabPage16.Controls.Add(this.textBoxLog);
            this.tabPage16.Controls.Add(this.buttonClearLog);
            this.tabPage16.Controls.Add(this.buttonSaveLog);
            this.tabPage16.Controls.Add(this.m_btnTest);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Text = "Test";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(6, 9);
            this.label58.Name = "label58";
            this.label58.Text = "Ürün Adedi";
            // 
            // textBoxNumberOfItems
            // 
            this.textBoxNumberOfItems.Location = new System.Drawing.Point(100, 6);
            this.textBoxNumberOfItems.Name = "textBoxNumberOfItems";
            this.textBoxNumberOfItems.Size = new System.Drawing.Size(60, 20);
            this.textBoxNumberOfItems.Text = "1";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 35);
            this.label61.Name = "label61";
            this.label61.Text = "Tekrar Sayısı";
            // 
            // textBoxRepetition
            // 
            this.textBoxRepetition.Location = new System.Drawing.Point(100, 32);
            this.textBoxRepetition.Name = "textBoxRepetition";
            this.textBoxRepetition.Size = new System.Drawing.Size(60, 20);
            this.textBoxRepetition.Text = "1";
            // 
            // buttonTestSale
            // 
            this.buttonTestSale.Location = new System.Drawing.Point(276, 6);
            this.buttonTestSale.Name = "buttonTestSale";
            this.buttonTestSale.Size = new System.Drawing.Size(100, 46);
            this.buttonTestSale.Text = "Test Satış";
            this.buttonTestSale.Click += new System.EventHandler(this.buttonTestSale_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Location = new System.Drawing.Point(6, 60);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(370, 500);
            // 
            // buttonClearLog
            // 
            this.buttonClearLog.Location = new System.Drawing.Point(6, 566);
            this.buttonClearLog.Name = "buttonClearLog";
            this.buttonClearLog.Size = new System.Drawing.Size(37, 37);
            this.buttonClearLog.Text = "Sil";
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // buttonSaveLog
            // 
            this.buttonSaveLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonSaveLog.Location = new System.Drawing.Point(49, 566);
            this.buttonSaveLog.Name = "buttonSaveLog";
            this.buttonSaveLog.Size = new System.Drawing.Size(37, 37);
            this.buttonSaveLog.Text = "Kaydet";
            this.buttonSaveLog.Click += new System.EventHandler(this.buttonSaveLog_Click);
            // 
            // m_btnTest
            // 
            this.m_btnTest.Location = new System.Drawing.Point(276, 566);
            this.m_btnTest.Name = "m_btnTest";
            this.m_btnTest.Size = new System.Drawing.Size(100, 30);
            this.m_btnTest.Text = "Test";
            this.m_btnTest.Click += new System.EventHandler(this.button2_Click);
            // 
            // m_listPayment
            // 
            this.m_listPayment.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_listPayment.Location = new System.Drawing.Point(786, 27);
            this.m_listPayment.Name = "m_listPayment";
            this.m_listPayment.Size = new System.Drawing.Size(482, 720);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "No";
            this.columnHeader5.Width = 36;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Komut";
            this.columnHeader6.Width = 140;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Veri";
            this.columnHeader7.Width = 200;
            // 
            // Result
            // 
            this.Result.Text = "Sonuç";
            this.Result.Width = 160;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Vergi Grubu";
            this.columnHeader12.Width = 120;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Oran";
            this.columnHeader13.Width = 120;
            // 
            // GMPForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(780, 751);
            this.Controls.Add(this.m_listPayment);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.m_lblErrorCode);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.m_pbBaseInfo);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.m_btn_051);
            this.Controls.Add(this.m_btnReversePayment_033);
            this.Controls.Add(this.m_btnOtherPayment_034);
            this.Controls.Add(this.m_btn_043);
            this.Controls.Add(this.m_btnPaymentCash);
            this.Controls.Add(this.m_btn_055);
            this.Controls.Add(this.m_btn_054);
            this.Controls.Add(this.m_btn_053);
            this.Controls.Add(this.m_btn_052);
            this.Controls.Add(this.m_btn_049);
            this.Controls.Add(this.m_btn_048);
            this.Controls.Add(this.m_btn_046);
            this.Controls.Add(this.m_btn_047);
            this.Controls.Add(this.m_btnReloadTransaction);
            this.Controls.Add(this.m_btnVoidAllTicket_059);
            this.Controls.Add(this.m_btn_031);
            this.Controls.Add(this.m_btn_032);
            this.Controls.Add(this.m_btnK_024);
            this.Controls.Add(this.m_btnK_023);
            this.Controls.Add(this.m_btnK_022);
            this.Controls.Add(this.m_btnK_021);
            this.Controls.Add(this.m_btnK_020);
            this.Controls.Add(this.m_btnK_019);
            this.Controls.Add(this.m_btnK_018);
            this.Controls.Add(this.m_btnK_017);
            this.Controls.Add(this.m_btnNF_016);
            this.Controls.Add(this.m_btnNOk_015);
            this.Controls.Add(this.m_btnNPoint_011);
            this.Controls.Add(this.buttonN_000);
            this.Controls.Add(this.m_btnLineFeed_012);
            this.Controls.Add(this.m_btnN_003);
            this.Controls.Add(this.m_btnN_002);
            this.Controls.Add(this.m_btnN_001);
            this.Controls.Add(this.m_btnNBack_014);
            this.Controls.Add(this.m_btnN_006);
            this.Controls.Add(this.m_btnN_005);
            this.Controls.Add(this.m_btnN_004);
            this.Controls.Add(this.m_btnNCancel_013);
            this.Controls.Add(this.m_btnN_009);
            this.Controls.Add(this.m_btnN_008);
            this.Controls.Add(this.m_btnN_007);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.m_chcTaxFreeActive);
            this.Controls.Add(this.m_txtPluBarcode);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.m_comboBoxCurrency);
            this.Controls.Add(this.m_txtInputData);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.m_btnStartPairing);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GMPForm";
            this.Text = "GMP Sample Simulator";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.GMPForm_Shown);
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.tabPageIrsaliyeBilgi.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.tabPageEBiletBilgi.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxSMM.ResumeLayout(false);
            this.tabPageOtherFiles.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.m_CurrentInterfaceGroup.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.m_InterfaceSelectGroup.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbBaseInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
