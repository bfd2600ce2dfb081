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
            ((System.ComponentModel.ISupportInitialize)(this.m_pbBaseInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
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
            this.tabControl1.Location = new System.Drawing.Point(386, 27);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(390, 720);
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
            // m_listPayment
            // 
            this.m_listPayment.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.m_listPayment.Location = new System.Drawing.Point(786, 27);
            this.m_listPayment.Name = "m_listPayment";
            this.m_listPayment.Size = new System.Drawing.Size(482, 720);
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
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbBaseInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
