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
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_settingsMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(780, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // m_settingsMenuItem
            // 
            this.m_settingsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_langOptMenuItem});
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
            // m_btnStartPairing
            // 
            this.m_btnStartPairing.Location = new System.Drawing.Point(12, 32);
            this.m_btnStartPairing.Name = "m_btnStartPairing";
            this.m_btnStartPairing.Size = new System.Drawing.Size(120, 30);
            this.m_btnStartPairing.TabIndex = 1;
            this.m_btnStartPairing.Text = "Eşleşme Başlat";
            this.m_btnStartPairing.UseVisualStyleBackColor = true;
            this.m_btnStartPairing.Click += new System.EventHandler(this.m_btnStartPairing_Click);
            // 
            // m_lblProcDate
            // 
            this.m_lblProcDate.AutoSize = true;
            this.m_lblProcDate.Location = new System.Drawing.Point(150, 40);
            this.m_lblProcDate.Name = "m_lblProcDate";
            // 
            // m_lblProcTime
            // 
            this.m_lblProcTime.AutoSize = true;
            this.m_lblProcTime.Location = new System.Drawing.Point(230, 40);
            this.m_lblProcTime.Name = "m_lblProcTime";
            // 
            // m_lblVersion
            // 
            this.m_lblVersion.AutoSize = true;
            this.m_lblVersion.Location = new System.Drawing.Point(310, 40);
            this.m_lblVersion.Name = "m_lblVersion";
            // 
            // m_lblErrorCode
            // 
            this.m_lblErrorCode.AutoSize = true;
            this.m_lblErrorCode.Location = new System.Drawing.Point(12, 70);
            this.m_lblErrorCode.Name = "m_lblErrorCode";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Location = new System.Drawing.Point(12, 95);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(756, 640);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.m_listTransaction);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "İşlem";
            // 
            // m_listTransaction
            // 
            this.m_listTransaction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listTransaction.Font = new System.Drawing.Font("Courier New", 9F);
            this.m_listTransaction.Name = "m_listTransaction";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.m_treeHandleList);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "Handles";
            // 
            // m_treeHandleList
            // 
            this.m_treeHandleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeHandleList.Name = "m_treeHandleList";
            // 
            // m_cmbInvoiceType
            // 
            this.m_cmbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbInvoiceType.Items.AddRange(new object[] {
            "Kağıt Fatura",
            "E-Fatura",
            "E-Arşiv Fatura"});
            this.m_cmbInvoiceType.Name = "m_cmbInvoiceType";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GMPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 751);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.m_lblErrorCode);
            this.Controls.Add(this.m_lblVersion);
            this.Controls.Add(this.m_lblProcTime);
            this.Controls.Add(this.m_lblProcDate);
            this.Controls.Add(this.m_btnStartPairing);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GMPForm";
            this.Text = "GMP Sample Simulator";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.GMPForm_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
