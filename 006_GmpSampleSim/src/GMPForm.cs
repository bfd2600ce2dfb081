/*
 * Sets up the main window of a sample simulator and provides the callback methods it hands out.
 * The constructor runs in a fixed order. It builds the empty per-handle dictionaries and a one-row
 * message table, styles the keypad buttons and picks the UI language and currency list. It then
 * reads two binary flag files from AppSettings into the interface and option controls. Last, it
 * lets the states of a few radio buttons and check boxes fix CurrentInterface, isBackground and
 * the parser's batch mode. The callbacks receive request structs and return int status codes:
 * display requests are marshalled onto the UI thread, card and input requests open forms built
 * from the request, and the payment callbacks fill their ref results from parser totals, text
 * boxes or m_PaymentType.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using GmpSampleSim.Properties;
using System.Data.SQLite;
using System.Data;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using System.ServiceModel;
using System.Text;
using System.Net.Sockets;
using System.Timers;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        SQLiteConnection m_dbConnection;

        /// <summary>
        /// Transaction Specific variables
        /// Stored in dictionaries where transaction Handles are keys
        /// </summary>
        Dictionary<uint, byte[]> TransactionUniqueIdList;
        /// <summary>
        /// Department tables per transaction handle, created empty in the constructor; nothing in
        /// this file reads or writes an entry.
        /// </summary>
        Dictionary<uint, ST_DEPARTMENT[]> TransactionDepartmentList;
        /// <summary>
        /// Tax rate tables per transaction handle, created empty in the constructor like the other
        /// per-handle dictionaries.
        /// </summary>
        Dictionary<uint, ST_TAX_RATE[]> TransactionTaxRateList;
        /// <summary>
        /// Exchange tables per transaction handle, also created empty in the constructor and not
        /// filled here.
        /// </summary>
        Dictionary<uint, ST_EXCHANGE[]> TransactionExchangeList;


        /// <summary>
        /// Filled by GetInputCallback only when the requested input type is the customer-id type;
        /// other input types leave all four campaign fields unchanged.
        /// </summary>
        string KampanyaName;
        string KampanyaBkmId;
        string KampanyaCustomerId;
        string KampanyaServiceId;

        /// <summary>
        /// Static, so one value is shared by every form instance. The constructor first sets it to
        /// the wait-with-window default, then from the interface flag file, and finally from the
        /// state of radioButton19 and radioButton18.
        /// </summary>
        public static uint CurrentInterface;
        /// <summary>
        /// Static and reset to 0 by the constructor; no method in this file changes it afterwards.
        /// </summary>
        public static UInt64 ActiveTransactionHandle;
        /// <summary>
        /// Kept as a byte holding 0 or 1. The constructor sets it from the background bit of the
        /// interface file, then overwrites it with 0, or with 1 when checkBox1 is checked.
        /// </summary>
        public byte isBackground;

        /// <summary>
        /// Created with the form. The constructor sets its m_isBatchMode from the mode radio
        /// buttons, and TenderPayment reads its sum and totalSum fields for the payment amount.
        /// </summary>
        ParserClass parsClass = new ParserClass();
        /// <summary>
        /// Replaced with a fresh DisplayClass on every DisplayCallback, so no display state carries
        /// over from one request to the next.
        /// </summary>
        DisplayClass dispClass;
        ErrorClass errClass;

        bool ACTIVATE_PING = false;

        int numberOfTotalDepartments;
        int numberOfTotalTaxRates;
        int numberOfTotalRecordsReceived;
        ST_DEPARTMENT[] stDepartments;
        ST_TAX_RATE[] stTaxRates;

        /// <summary>
        /// Initialised to an empty struct in the constructor; nothing in this file fills its
        /// fields.
        /// </summary>
        ST_GMP_PAIR_RESP pairingResp;

        byte[] TsmSign;

        /// <summary>
        /// Override for the payment type. While it stays 0, MakePayment passes the caller's
        /// paymentType through; any nonzero value replaces it.
        /// </summary>
        UInt64 m_PaymentType = 0;

        /// <summary>
        /// One-column table of messages to send. The constructor seeds it with a single placeholder
        /// row.
        /// </summary>
        DataTable m_dataTable;
        int m_counter;
        int m_type;
        List<GMPForm.DepartmentsTaxRates> departments;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer controls, created and laid out by InitializeComponent. The constructor must
        /// call that method before it touches any of them. The public ones can be reached from
        /// other classes through the form instance.
        /// </summary>
        public GroupBox groupBox2;
        public Label m_lblProcTime;
        public Label m_lblVersion;
        public Label m_lblProcDate;
        public Label m_lblProcOrderNo;
        public MenuStrip menuStrip1;
        public ToolStripMenuItem m_settingsMenuItem;
        public ToolStripMenuItem m_langOptMenuItem;
        public ToolStripMenuItem m_langOpt_trTR;
        public ToolStripMenuItem m_langOpt_enGB;
        public Label label6;
        public Label label9;
        public Label label7;
        public System.Windows.Forms.Timer timer1;
        public ToolStripMenuItem m_pingMenuItem;
        public ToolStripMenuItem m_echoTestMenuItem;
        public Button m_btnNOk_015;
        public Button m_btnN_001;
        public Button m_btnNPoint_011;
        public Button m_btnN_002;
        public Button buttonN_000;
        public Button m_btnN_003;
        public Button m_btnLineFeed_012;
        public Button m_btnNF_016;
        public Button m_btnNBack_014;
        public Button m_btnN_004;
        public Button m_btnN_009;
        public Button m_btnN_005;
        public Button m_btnN_008;
        public Button m_btnN_006;
        public Button m_btnN_007;
        public Button m_btnNCancel_013;
        public Button m_btnK_024;
        public Button m_btnK_023;
        public Button m_btnK_022;
        public Button m_btnK_021;
        public Button m_btnK_020;
        public Button m_btnK_019;
        public Button m_btnK_018;
        public Button m_btnK_017;
        public Button m_btn_043;
        public Button m_btnPaymentCash;
        public Button m_btnReloadTransaction;
        public Button m_btn_031;
        public ToolStripMenuItem handleToolStripMenuItem;
        public ToolStripMenuItem m_openHandleMenuItem;
        public ToolStripMenuItem m_closeHandleMenuItem;
        public ToolStripMenuItem m_printTicketHeaderMenuItem;
        public ToolStripMenuItem m_printTotalMenuItem;
        public ToolStripMenuItem m_printBeforeMfMenuItem;
        public ToolStripMenuItem m_printMfMenuItem;
        public Button m_btn_051;
        public Button m_btn_047;
        public Button m_btn_046;
        public Button m_btn_032;
        public ListBox m_listPayment;
        public TextBox textBox1;
        public TextBox m_txtInputData;
        public ComboBox m_comboBoxCurrency;
        public Button m_btn_048;
        public Button m_btn_049;
        public Button m_btn_052;
        public Button m_btn_055;
        public Button m_btn_053;
        public Button m_btn_054;
        public Button m_btnVoidAllTicket_059;
        public ToolStripMenuItem m_TaxAndDeptMenuItem;
        public ToolStripMenuItem m_functionMessageMenuItem;
        public ToolStripMenuItem m_userMessageMenuItem;
        private ToolStripMenuItem uniqueIDToolStripMenuItem;
        public ToolStripMenuItem m_setUniqueIDMenuItem;
        public ToolStripMenuItem m_getUniqueIDMenuItem;
        public ToolStripMenuItem m_currencyTableMenuItem;
        public ToolStripMenuItem m_cashierTableMenuItem;
        public ToolStripMenuItem m_SalePluToolStripMenuItem;
        public ToolStripMenuItem m_pluReadMenuItem;
        public ToolStripMenuItem m_readCardMenuItem;
        public ToolStripMenuItem m_transactionsMenuItem;
        public ToolStripMenuItem m_cashAdvantageMenuItem;
        public ToolStripMenuItem m_cashPaymentMenuItem;
        public ToolStripMenuItem m_matrahsizMenuItem;
        public ToolStripMenuItem m_functionsMenuItem;
        public Label m_lblErrorCode;
        public PictureBox m_pbBaseInfo;
        public Button m_btnOtherPayment_034;
        public Button m_btnReversePayment_033;
        private ToolStripMenuItem m_OptionFlagsMenuItem;
        public ToolStripMenuItem pLUToolStripMenuItem;
        public ToolStripMenuItem m_pluDataBaseMenuItem;
        public ToolStripMenuItem m_getTSMUniqueIDMenuItem;
        public ToolStripMenuItem userDataToolStripMenuItem;
        public ToolStripMenuItem m_ParkingEntryMenuItem;
        public ToolStripMenuItem m_getSetTicketHeaderMenuItem;
        public ToolStripMenuItem m_jumpToECRSinglePaymentMenuItem;
        public ToolStripMenuItem m_taxFreeTicketMenuItem;
        public ToolStripMenuItem m_CustomerAdvantageMenuItem;
        public ToolStripMenuItem m_btnCashPaymentMenuItem;
        /// <summary>
        /// Only one of these two mode buttons is meant to be checked. The constructor copies that
        /// choice into parsClass.m_isBatchMode.
        /// </summary>
        public RadioButton m_rbSingleMode;
        public RadioButton m_rbBatchMode;
        public CheckBox m_chcTaxFreeActive;
        private GroupBox groupBox10;
        private ToolStripMenuItem m_ekuInfoMenuItem;
        private ToolStripMenuItem m_setTaxRefundMenuItem;
        private ToolStripMenuItem m_getApplicationInfoToolStripMenuItem;
        private ToolStripMenuItem ticketHeader_001;
        private ToolStripMenuItem ticketHeader_013;
        private ToolStripMenuItem ticketHeader_015;
        private ToolStripMenuItem ticketHeader_019;
        private ToolStripMenuItem ticketHeader_008;
        private ToolStripMenuItem ticketHeader_009;
        private ToolStripMenuItem promosyonKullanToolStripMenuItem;
        public Button button1;
        public TabControl tabControl1;
        public TabPage tabPage1;
        private ListBox m_lstBankErrorMessage;
        public ListBox m_listTransaction;
        public TabPage tabPage4;
        public GroupBox groupBox1;
        public TextBox m_txtServiceBranchCode;
        public TextBox m_txtServiceFirmCode;
        public Label label24;
        public Label label25;
        public TextBox m_txtServicePassword;
        public TextBox m_txtServiceUserName;
        public Label label22;
        public Label label23;
        public Button m_btnServiceComplete;
        public ListBox m_lstUniqueID;
        public TabPage tabPage5;
        private GroupBox groupBox9;
        private RadioButton radioButton39;
        private RadioButton radioButton48;
        private RadioButton radioButton47;
        private RadioButton m_rbMatrahsizOption;
        private Label m_lblMatrahsizOptionSum;
        public Button m_btnCompleteMatrahsiz;
        public GroupBox groupBox15;
        public CheckBox m_chcIrsaliye;
        public Button m_btnSendInvoice;
        public DateTimePicker m_dateInvoiceDate;
        public TextBox m_txtInvoiceAmount;
        public TextBox m_txtInvoiceNo;
        public TextBox m_txtVKN;
        public TextBox m_txtTCK_No;
        public ComboBox m_cmbInvoiceType;
        public Label label10;
        public Label label8;
        public Label label5;
        public Label label4;
        public Label label3;
        public Label label2;
        public GroupBox groupBox12;
        public Button m_btnJustOneItem;
        public Button m_btnAllTicket;
        public TextBox m_txtItemOrderNo;
        public Label label11;
        public GroupBox groupBox11;
        public Button m_btn_TicketSale;
        public ComboBox m_cmbSectionType;
        public Label label13;
        public ComboBox m_cmbTicketType;
        public Label label12;
        public ComboBox m_cmbMovieType;
        public Label label100;
        public TabPage tabPage8;
        private ListBox m_ListBitmapFiles;
        public Button m_btnRemoveBitmapFiles;
        public Button m_btnDownloadBitmapFiles;
        public Button m_btnGetBitmapFiles;
        public Button m_btnCompleteUserMessage;
        public ListBox m_lstUserMessage;
        public Button m_btnAddUserMessage;
        public TextBox m_txtUserMessage;
        public GroupBox groupBox6;
        public RadioButton radioButton8;
        public RadioButton radioButton9;
        public RadioButton radioButton10;
        public GroupBox groupBox5;
        public RadioButton radioButton11;
        public RadioButton radioButton12;
        public RadioButton radioButton13;
        public GroupBox groupBox4;
        public RadioButton radioButton19;
        public RadioButton radioButton18;
        public RadioButton radioButton7;
        public RadioButton radioButton4;
        public RadioButton radioButton5;
        public RadioButton radioButton6;
        public GroupBox groupBox3;
        public RadioButton radioButton17;
        public RadioButton radioButton3;
        public RadioButton radioButton2;
        /// <summary>
        /// Members of the interface group. radioButton19 and radioButton18 are the ones the
        /// constructor reads last to decide CurrentInterface.
        /// </summary>
        public RadioButton radioButton1;
        public TabPage tabPage9;
        public Button m_btnSendFunctionMessage;
        public GroupBox groupBox7;
        /// <summary>
        /// When checked at the end of construction it forces isBackground to 1, whatever the
        /// interface file said.
        /// </summary>
        public CheckBox checkBox1;
        public DateTimePicker m_Date_Finish;
        public DateTimePicker m_Date_Start;
        public TextBox m_EkuNo;
        public TextBox m_FNo_Finish;
        public TextBox m_FNo_Start;
        public TextBox m_ZNo_Finish;
        public TextBox m_ZNo_Start;
        public Label label15;
        public Label label16;
        public Label label17;
        public Label label18;
        public Label label19;
        public Label label20;
        public Label label21;
        public GroupBox groupBox8;
        public RadioButton radioButton019;
        public RadioButton radioButton020;
        public RadioButton radioButton022;
        public RadioButton radioButton017;
        public RadioButton radioButton028;
        public RadioButton radioButton06;
        public RadioButton radioButton07;
        public RadioButton radioButton_12;
        public RadioButton radioButton16;
        public RadioButton radioButton15;
        public RadioButton radioButton025;
        public RadioButton radioButton04;
        public RadioButton radioButton03;
        public RadioButton radioButton02;
        public RadioButton radioButton01;
        public TabPage tabPage10;
        private DataGridView dataGridView1;
        private Button m_btnTaxAndDeptComplete;
        private ListView m_listTax;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private TabPage tabPage11;
        private PictureBox pictureBox2;
        public Button m_btnStartPairing;
        public TabPage tabPage3;
        private GroupBox groupBox17;
        public RadioButton radioButton36;
        public RadioButton radioButton40;
        public RadioButton radioButton41;
        public RadioButton radioButton42;
        public RadioButton radioButton34;
        public RadioButton radioButton35;
        public RadioButton radioButton33;
        public RadioButton radioButton49;
        public Button m_btnCompleteOtherPayment;
        public RadioButton radioButton32;
        public RadioButton radioButton26;
        public RadioButton radioButton27;
        public RadioButton radioButton28;
        public RadioButton radioButton30;
        private GroupBox groupBox16;
        public Button m_btnCompleteReversePayment;
        public RadioButton radioButton25;
        public RadioButton radioButton24;
        public RadioButton radioButton23;
        public RadioButton radioButton22;
        public RadioButton radioButton21;
        public RadioButton radioButton20;
        public TabPage tabPage6;
        public Button m_btnClearList;
        public Button m_btnSendOnCable;
        private ListView m_listBatchCommand;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader Result;
        public TabPage tabPage7;
        private Label m_lblOptionSum;
        public Button m_btnCompleteJumpToEcr;
        private CheckBox checkBox20;
        private CheckBox checkBox19;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private CheckBox checkBox18;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox6;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox m_chcJumpToEcrOptions;
        private TabPage tabPage12;
        private CheckBox m_chcAskForMissingInputs;
        private CheckBox m_chcForcedSale;
        private CheckBox m_chcLoyaltyPointNotSupported;
        private CheckBox m_chcManualPanEntryNotAllowed;
        private CheckBox m_chcDoNotAskForMissingLoyaltyPoint;
        private CheckBox m_chcAllInputFromEcr;
        private ToolStripMenuItem m_startPairingMenuItem;
        public ToolStripMenuItem flightModeToolStripMenuItem;
        private ToolStripMenuItem checkConnStatusToolStripMenuItem;
        private ToolStripMenuItem setTicketLimitToolStripMenuItem;
        public CheckBox m_chcTaxFreeActive2;
        private CheckBox m_chcSaleWithoutCampaign;
        private CheckBox m_chcAuthorisationForInvoicePayment;
        private ToolStripMenuItem setStandbyTimeToolStripMenuItem;
        private ToolStripMenuItem setCommScenarioToolStripMenuItem;
        /// <summary>
        /// The three interface radio buttons and m_chcIsBackground only mirror the first flag file;
        /// the final CurrentInterface comes from radioButton19/radioButton18 instead.
        /// </summary>
        private RadioButton m_rbInterface4;
        private RadioButton m_rbInterface3;
        private RadioButton m_rbInterface2;
        public TreeView m_tvEcho;
        private GroupBox m_InterfaceSelectGroup;
        private GroupBox groupBox13;
        private CheckBox m_chcIsBackground;
        private GroupBox m_CurrentInterfaceGroup;
        private TabPage tabPage13;
        private ListBox m_lstHandle;
        private ToolStripMenuItem m_btnCreateUniqueID;
        private TreeView m_treeHandleList;
        private TextBox m_CurrentHandleDisplay;
        private TabPage tabPage14;
        private CheckBox m_checkDespatchDate;
        private CheckBox m_checkOrderDate;
        private Button m_btnGetOnlineInvoice;
        public Label label49;
        private Button m_btnSendOnlineInvoice;
        public TextBox m_txtID;
        public Label label47;
        public TextBox m_txtDespatchNo;
        public Label label46;
        public DateTimePicker m_dateDespatchDate;
        public Label label44;
        public TextBox m_txtOrderNo;
        public Label label45;
        public DateTimePicker m_dateOrderDate;
        public Label label43;
        public TextBox m_txtTaxOffice;
        public Label label40;
        public TextBox m_txtPhone;
        public Label label39;
        public TextBox m_txtWeb;
        public Label label38;
        public TextBox m_txtEmail;
        public Label label37;
        public TextBox m_txtCountry;
        public Label label35;
        public TextBox m_txtCity;
        public Label label34;
        public TextBox m_txtDistrict;
        public Label label33;
        public TextBox m_txtAddress;
        public Label label32;
        public TextBox m_txtIDNo;
        public Label label30;
        public TextBox m_txtCustName;
        public Label label27;
        private TabPage tabPage15;
        public ComboBox m_cmbTaxFreeCountryCode;
        public TextBox m_txtTaxFreeEtiket;
        public Label label54;
        public TextBox m_txtTaxFreeETTN;
        public Label label53;
        public Label label52;
        private Button m_btnSendTaxFree;
        public DateTimePicker m_dateTaxFreeIDDate;
        public Label label29;
        public TextBox m_txtTaxFreeCity;
        public Label label51;
        public TextBox m_txtTaxFreeCustSurname;
        public Label label50;
        public TextBox m_txtTaxFreeCountry;
        public Label label28;
        public TextBox m_txtTaxFreeVKN;
        public Label label31;
        public TextBox m_txtTaxFreeCustName;
        public Label label36;
        private ToolStripMenuItem onlineInvoiceToolStripMenuItem;
        private ToolStripMenuItem setOnlineTaxFreeToolStripMenuItem;
        private CheckBox m_checkTaxFreeID;
        public RadioButton radioButton023;
        private ToolStripMenuItem m_btnLoyalty;
        private ToolStripMenuItem m_btnMusteriSorgu;
        private ToolStripMenuItem m_btnLoyaltyIslem;
        public RadioButton radioButton44;
        public RadioButton radioButton43;
        public RadioButton radioButton31;
        public RadioButton radioButton29;
        public RadioButton radioButton45;
        public RadioButton radioButton036;
        private ToolStripMenuItem checkInterfacePairingStatusToolStripMenuItem;
        private Button m_btnTest;
        private ToolStripMenuItem masterOKCToolStripMenuItem;
        private ToolStripMenuItem getHandlesToolStripMenuItem;
        private ToolStripMenuItem m_btnStatus01;
        private ToolStripMenuItem m_btnStatus02;
        private ToolStripMenuItem m_btnStatus03;
        private ToolStripMenuItem m_btnStatus04;
        private ToolStripMenuItem m_btnStatus05;
        private TabPage tabPage2;
        private Button m_btnSendCariHesap;
        public DateTimePicker m_dateCariHesapDate;
        public Label label55;
        public TextBox m_txtCariHesapDokumanNo;
        public Label label56;
        public TextBox m_txtCariHesapVKN;
        public Label label57;
        public TextBox m_txtCariHesapTCKN;
        public Label label59;
        public TextBox m_txtCariHesapCustName;
        public Label label60;
        private ToolStripMenuItem cariHesapToolStripMenuItem;
        private Label m_lblCurrentTransactionHandle;
        private Label label1;
        private GroupBox groupBox14;
        private ToolTip toolTip2;
        private Label label26;
        public TextBox m_txtPluBarcode;
        private Label label14;
        private ToolStripMenuItem transInquiryToolStripMenuItem;
        public TextBox m_txtSupplierID;
        public Label label41;
        public TextBox m_txtSupplierID2;
        public Label label42;
        public RadioButton radioButton38;
        public RadioButton radioButton37;
        public Label label48;
        private ComboBox comboBoxUniquId;
        private ToolStripMenuItem eKUKullanımBilgileriToolStripMenuItem;
        private ToolStripMenuItem fISCALKullanımBilgileriToolStripMenuItem;
        private ToolStripMenuItem setCurrencyProfileToolStripMenuItem;
        private ToolStripMenuItem printerFrontStationTestToolStripMenuItem;
        private ToolStripMenuItem wincorFrontStationToolStripMenuItem;
        private ToolStripMenuItem starFrontStationToolStripMenuItem;
        private ToolStripMenuItem epsonFrontStationToolStripMenuItem;
        private TabPage tabPage16;
        private Button buttonTestSale;
        private TextBox textBoxNumberOfItems;
        private Label label58;
        private TextBox textBoxRepetition;
        private Label label61;
        private TextBox textBoxLog;
        private Button buttonClearLog;
        private Button buttonSaveLog;
        private TabPage tabPageOtherFiles;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBoxSMMAd;
        private TextBox textBoxSMMAdres;
        private TextBox textBoxSMMVergiDairesi;
        private TextBox textBoxSMMTCKN_VKN;
        private TextBox textBoxSMMUnvan;
        private TextBox textBoxSMMStopajOrani;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Button buttonSMMSend;
        private GroupBox groupBoxSMM;
        private GroupBox groupBox18;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox textBoxGPAliciAdSoyad;
        private TextBox textBoxGPAdres;
        private TextBox textBoxGPSaticiAdSoyad;
        private TextBox textBoxGPFaturaSeri;
        private TextBox textBoxGPUnvan;
        private TextBox textBoxGPFaturaSira;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Button buttonGPSend;
        private Label label77;
        private Label label76;
        private TextBox textBoxGPStopajOrani;
        private CheckBox checkBoxGPKDVDahil;
        private DateTimePicker dateTimePickerGPFaturaTarih;
        public RadioButton radioButton_26;
        private ComboBox comboBoxSMMTevkifat;
        private ToolStripMenuItem odemeFişiToolStripMenuItem;
        private ToolStripMenuItem slipYazmaAyarıToolStripMenuItem;
        private ToolStripMenuItem kullanıcıDatasıToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem testUserMessageToolStripMenuItem;
        private ToolStripMenuItem vASÖdemeToolStripMenuItem;
        private TabPage tabPageEBiletBilgi;
        private GroupBox groupBox19;
        private Label label86;
        private TextBox textBoxEBiletKoltuk;
        private Label label85;
        private TextBox textBoxEBiletSalonAdi;
        private Label label84;
        private TextBox textBoxEBiletSinemaAdi;
        private Label label83;
        private TextBox textBoxEBiletBelediye;
        private Label label82;
        private Label label81;
        private TextBox textBoxEBiletFilmAdi;
        private Label label80;
        private TextBox textBoxEBiletInfoETTN;
        private Label label79;
        private TextBox textBoxETBiletBelgeNo;
        private Label label78;
        private Button buttonEBiletGönder;
        private Label label87;
        private DateTimePicker dateTimePickerEBiletTarih;
        private ComboBox comboBoxEBiletMinutes;
        private Label label88;
        private ComboBox comboBoxEBiletHour;
        private TextBox textBoxEBiletTutar;
        private Label label89;
        private ComboBox comboBoxEBiletDepartment;
        private ComboBox comboBoxEBiletTip;
        private TabPage tabPageIrsaliyeBilgi;
        private GroupBox groupBox20;
        private ComboBox comboBoxEIrsaliyeMinutes;
        private Label label91;
        private ComboBox comboBoxEIrsaliyeHour;
        private Button buttonEIrsaliyeSend;
        private DateTimePicker dateTimePickerEIrsaliye;
        private Label label93;
        private TextBox textBoxEIrsaliyeETTN;
        private Label label94;
        private TextBox textBoxEIrsaliyeVehiclePlate;
        private Label label95;
        private TextBox textBoxEIrsaliyeDriverName;
        private Label label96;
        private TextBox textBoxEIrsaliyeDriverTCKN;
        private Label label97;
        private Label label98;
        private TextBox textBoxEIrsaliyeCustomerName;
        private Label label99;
        private TextBox textBoxEIrsaliyeCustomerTCKN;
        private Label label101;
        private TextBox textBoxEIrsaliyeNo;
        private Label label102;
        private TextBox textBoxEIrsaliyeCustomerAddress;
        private ToolStripMenuItem userMessageToolStripMenuItem;
        public RadioButton radioButtonPaperEject_40;
        public RadioButton radioButtonNTP_Check_39;
        private ToolStripMenuItem set24PCIResetTimeToolStripMenuItem;
        private RadioButton radioButton46;
        private RadioButton radioButton14;
        private ToolStripMenuItem transactionRestrictionToolStripMenuItem;
        /// <summary>
        /// Both text boxes are read by TenderPaymentSingle: m_PaymentName supplies the payment name
        /// and m_PaymentInfo the amount.
        /// </summary>
        private TextBox m_PaymentInfo;
        private TextBox m_PaymentName;
        private Label label92;
        private Label label90;
        private Button button3;

        public GMPForm()
        {
            // Must come first, because every control field used below stays null until the
            // designer code has created it.
            InitializeComponent();
            // One tick per second; what a tick does is decided by the Tick handler wired in the
            // designer.
            timer1.Interval = 1000;
            // Captured once at start-up. The date label below is built from this value, while the
            // time label reads the clock directly.
            ApplicationTime = DateTime.Now;
            m_lblProcTime.Text = DateTime.Now.ToString("HH:mm:ss");
            // Two-digit day, month and year separated by dots.
            m_lblProcDate.Text = ApplicationTime.ToString("dd.MM.yy");
            // Each per-handle table starts empty; a handle has no unique ID, departments, tax
            // rates or exchanges until an entry is added under its key.
            TransactionUniqueIdList = new Dictionary<uint, byte[]>();
            TransactionDepartmentList = new Dictionary<uint, ST_DEPARTMENT[]>();
            TransactionTaxRateList = new Dictionary<uint, ST_TAX_RATE[]>();
            TransactionExchangeList = new Dictionary<uint, ST_EXCHANGE[]>();
            this.pairingResp = new ST_GMP_PAIR_RESP();
            this.isBackground = 0;
            // Fixed window size in pixels, set after InitializeComponent so it wins over the
            // designer size.
            this.Size = new Size(796, 790);
            m_dataTable = new DataTable();
            // A single string column. The seed row below gives the table content before any
            // message has been prepared.
            m_dataTable.Columns.Add("MessageToSend", typeof(String));
            
            m_dataTable.Rows.Add("NOT SENDED");
            // Defaults that hold if the flag file below sets none of the interface bits.
            CurrentInterface = INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_WIN;
            isBackground = 0;
            ActiveTransactionHandle = 0;

            // Starts disabled; nothing in this constructor enables it again.
            m_pingMenuItem.Enabled = false;

            #region Language Options

            // The check is a plain substring match on the culture name. "en-GB" or "en-US" select
            // English, and any name without "en" selects Turkish.
            CultureInfo ci = CultureInfo.DefaultThreadCurrentUICulture;
            if (ci.Name.Contains("en"))
            {
                m_langOpt_enGB.Checked = true;
            }
            else
            {
                m_langOpt_trTR.Checked = true;
                // Only the Turkish branch fills the currency combo box. The string stored under
                // the resource name m_langOpt_trTR is passed to ComboCurrencyCode.GetData as its
                // argument.
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("GmpSampleSim.Properties.Resources", typeof(GMPForm).Assembly);
                m_comboBoxCurrency.DataSource = new ComboCurrencyCode().GetData((string)rm.GetObject("m_langOpt_trTR"));
            }

            #endregion


            #region Styling Code To Changing Button Appearance

            // Each button loses its flat border and is clipped to a rectangle of its own size. The
            // size is read once, here, so resizing a button later leaves the old clip in place.
            this.buttonN_000.FlatAppearance.BorderSize = 0;
            this.buttonN_000.Region = new Region(new Rectangle(0, 0, buttonN_000.Width, buttonN_000.Height));

            this.m_btnN_001.FlatAppearance.BorderSize = 0;
            this.m_btnN_001.Region = new Region(new Rectangle(0, 0, m_btnN_001.Width, m_btnN_001.Height));

            this.m_btnN_002.FlatAppearance.BorderSize = 0;
            this.m_btnN_002.Region = new Region(new Rectangle(0, 0, m_btnN_002.Width, m_btnN_002.Height));

            this.m_btnN_003.FlatAppearance.BorderSize = 0;
            this.m_btnN_003.Region = new Region(new Rectangle(0, 0, m_btnN_003.Width, m_btnN_003.Height));

            this.m_btnN_004.FlatAppearance.BorderSize = 0;
            this.m_btnN_004.Region = new Region(new Rectangle(0, 0, m_btnN_004.Width, m_btnN_004.Height));

            this.m_btnN_005.FlatAppearance.BorderSize = 0;
            this.m_btnN_005.Region = new Region(new Rectangle(0, 0, m_btnN_005.Width, m_btnN_005.Height));

            this.m_btnN_006.FlatAppearance.BorderSize = 0;
            this.m_btnN_006.Region = new Region(new Rectangle(0, 0, m_btnN_006.Width, m_btnN_006.Height));

            this.m_btnN_007.FlatAppearance.BorderSize = 0;
            this.m_btnN_007.Region = new Region(new Rectangle(0, 0, m_btnN_007.Width, m_btnN_007.Height));

            this.m_btnN_008.FlatAppearance.BorderSize = 0;
            this.m_btnN_008.Region = new Region(new Rectangle(0, 0, m_btnN_008.Width, m_btnN_008.Height));

            this.m_btnN_009.FlatAppearance.BorderSize = 0;
            this.m_btnN_009.Region = new Region(new Rectangle(0, 0, m_btnN_009.Width, m_btnN_009.Height));

            this.m_btnNPoint_011.FlatAppearance.BorderSize = 0;
            this.m_btnNPoint_011.Region = new Region(new Rectangle(0, 0, m_btnNPoint_011.Width, m_btnNPoint_011.Height));

            this.m_btnLineFeed_012.FlatAppearance.BorderSize = 0;
            this.m_btnLineFeed_012.Region = new Region(new Rectangle(0, 0, m_btnLineFeed_012.Width, m_btnLineFeed_012.Height));

            this.m_btnNCancel_013.FlatAppearance.BorderSize = 0;
            this.m_btnNCancel_013.Region = new Region(new Rectangle(0, 0, m_btnNCancel_013.Width, m_btnNCancel_013.Height));

            this.m_btnNBack_014.FlatAppearance.BorderSize = 0;
            this.m_btnNBack_014.Region = new Region(new Rectangle(0, 0, m_btnNBack_014.Width, m_btnNBack_014.Height));

            this.m_btnNOk_015.FlatAppearance.BorderSize = 0;
            this.m_btnNOk_015.Region = new Region(new Rectangle(0, 0, m_btnNOk_015.Width, m_btnNOk_015.Height));

            this.m_btnNF_016.FlatAppearance.BorderSize = 0;
            this.m_btnNF_016.Region = new Region(new Rectangle(0, 0, m_btnNF_016.Width, m_btnNF_016.Height));

            this.m_btnK_017.FlatAppearance.BorderSize = 0;
            this.m_btnK_017.Region = new Region(new Rectangle(0, 0, m_btnK_017.Width, m_btnK_017.Height));

            this.m_btnK_018.FlatAppearance.BorderSize = 0;
            this.m_btnK_018.Region = new Region(new Rectangle(0, 0, m_btnK_018.Width, m_btnK_018.Height));

            this.m_btnK_019.FlatAppearance.BorderSize = 0;
            this.m_btnK_019.Region = new Region(new Rectangle(0, 0, m_btnK_019.Width, m_btnK_019.Height));

            this.m_btnK_020.FlatAppearance.BorderSize = 0;
            this.m_btnK_020.Region = new Region(new Rectangle(0, 0, m_btnK_020.Width, m_btnK_020.Height));

            this.m_btnK_021.FlatAppearance.BorderSize = 0;
            this.m_btnK_021.Region = new Region(new Rectangle(0, 0, m_btnK_021.Width, m_btnK_021.Height));

            this.m_btnK_022.FlatAppearance.BorderSize = 0;
            this.m_btnK_022.Region = new Region(new Rectangle(0, 0, m_btnK_022.Width, m_btnK_022.Height));

            this.m_btnK_023.FlatAppearance.BorderSize = 0;
            this.m_btnK_023.Region = new Region(new Rectangle(0, 0, m_btnK_023.Width, m_btnK_023.Height));

            this.m_btnK_024.FlatAppearance.BorderSize = 0;
            this.m_btnK_024.Region = new Region(new Rectangle(0, 0, m_btnK_024.Width, m_btnK_024.Height));

            this.m_btnReversePayment_033.FlatAppearance.BorderSize = 0;
            this.m_btnReversePayment_033.Region = new Region(new Rectangle(0, 0, m_btnReversePayment_033.Width, m_btnReversePayment_033.Height));

            this.m_btnOtherPayment_034.FlatAppearance.BorderSize = 0;
            this.m_btnOtherPayment_034.Region = new Region(new Rectangle(0, 0, m_btnOtherPayment_034.Width, m_btnOtherPayment_034.Height));

            this.m_btnPaymentCash.FlatAppearance.BorderSize = 0;
            this.m_btnPaymentCash.Region = new Region(new Rectangle(0, 0, m_btnPaymentCash.Width, m_btnPaymentCash.Height));

            this.m_btnVoidAllTicket_059.FlatAppearance.BorderSize = 0;
            this.m_btnVoidAllTicket_059.Region = new Region(new Rectangle(0, 0, m_btnVoidAllTicket_059.Width, m_btnVoidAllTicket_059.Height));

            this.m_btnReloadTransaction.FlatAppearance.BorderSize = 0;
            this.m_btnReloadTransaction.Region = new Region(new Rectangle(0, 0, m_btnReloadTransaction.Width, m_btnReloadTransaction.Height));
            
            
            // These three buttons are clipped to a fixed 37 by 37 pixel square, whatever their
            // designer size is.
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.Region = new Region(new Rectangle(0, 0, 37, 37));

            this.buttonClearLog.FlatAppearance.BorderSize = 0;
            this.buttonClearLog.Region = new Region(new Rectangle(0, 0, 37, 37));

            this.buttonSaveLog.FlatAppearance.BorderSize = 0;
            this.buttonSaveLog.Region = new Region(new Rectangle(0, 0, 37, 37));

            #endregion

            #region Getting Settings From Setting Folder.

            // The path is relative, so it resolves against the process's current directory and not
            // the executable's folder.
            FileInfo FI1 = new FileInfo("AppSettings\\interface_flags_sample_simulator.ini");
            StreamReader SR1 = FI1.OpenText();

            try
            {
                // The first line is read as a base-2 number, e.g. "101" gives 5. A missing line
                // arrives as null, which Convert turns into 0, so no bit matches and the defaults
                // above stay. Characters other than 0 and 1, or more than 32 digits, throw and
                // fall to the catch.
                uint flags = Convert.ToUInt32(SR1.ReadLine(), 2); 
                // The mode tests run in this order and each one overwrites CurrentInterface. When
                // the line has bits for several modes, the last matching test decides.
                if ((flags & INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_WIN) != 0)
                {
                    m_rbInterface4.Checked = true;
                    isBackground = 0;
                    CurrentInterface = INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_WIN;
                }
                if ((flags & INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_NO_WIN) != 0)
                {
                    m_rbInterface3.Checked = true;
                    isBackground = 0;
                    CurrentInterface = INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_NO_WIN;
                }
                if ((flags & INTERFACE_FLAGS_STRUCT.DEFAULT_INT_NO_WAIT_NO_WIN) != 0)
                {
                    m_rbInterface2.Checked = true;
                    isBackground = 0;
                    CurrentInterface = INTERFACE_FLAGS_STRUCT.DEFAULT_INT_NO_WAIT_NO_WIN;
                }
                // The background bit is tested on its own, so it can be combined with any of the
                // modes above.
                if ((flags & INTERFACE_FLAGS_STRUCT.DEFAULT_INT_BACKGROUND_STATE) != 0)
                {
                    m_chcIsBackground.Checked = true;
                    isBackground = 1;
                }
            }
            catch
            {
                // Any parse failure in the try lands here and applies these fixed values in place
                // of the file's.
                m_rbInterface2.Checked = true;
                m_chcIsBackground.Checked = true;
                isBackground = 0;
                CurrentInterface = INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_NO_WIN;
            }
            // Closed after the try or the catch, so the reader is released on both paths before it
            // is reused for the second file.
            SR1.Close();

            // The second file uses the same one-line binary format and holds the option flags for
            // jump-to-ECR with a single payment.
            FI1 = new FileInfo("AppSettings\\option_flags_jump_to_ecr_(single_payment).ini");
            SR1 = FI1.OpenText();
            try
            {
                // Parsed the same way as the interface flags: a null line gives 0, a malformed or
                // too-long line goes to the catch.
                uint flags = Convert.ToUInt32(SR1.ReadLine(), 2);

                // These boxes are cleared first, so after the tests below only the boxes whose
                // bits are set end up checked.
                m_chcLoyaltyPointNotSupported.Checked = false;
                m_chcDoNotAskForMissingLoyaltyPoint.Checked = false;
                m_chcAskForMissingInputs.Checked = false;
                m_chcManualPanEntryNotAllowed.Checked = false;
                m_chcAllInputFromEcr.Checked = false;
                m_chcForcedSale.Checked = false;

                m_chcTaxFreeActive2.Checked = false;

                if ((flags & (OPTION_FLAGS_STRUCT.TAX_FREE_SALE_JUMP_TO_ECR_REQ)) != 0)
                {
                    m_chcTaxFreeActive2.Checked = true;
                }

                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_LOYALTY_NOT_SUPPORTED) != 0)
                {
                    m_chcLoyaltyPointNotSupported.Checked = true;
                }

                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_LOYALTY_DONT_ASK_FOR_MISSING) != 0)
                {
                    m_chcDoNotAskForMissingLoyaltyPoint.Checked = true;
                }
                
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_ASK_FOR_MISSING_INPUTS) != 0)
                {
                    m_chcAskForMissingInputs.Checked = true;
                }
                
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_NO_MANUAL_PAN_ENTRY) != 0)
                {
                    m_chcManualPanEntryNotAllowed.Checked = true;
                }
                
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_ALL_INPUT_FROM_ECR) != 0)
                {
                    m_chcAllInputFromEcr.Checked = true;
                }
                
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_FORCED_SALE) != 0)
                {
                    m_chcForcedSale.Checked = true;
                }
                // Unlike the boxes cleared above, these two are set both ways, so their designer
                // state never survives the file read.
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_DO_NOT_USE_CAMPAIGN) != 0)
                {
                    m_chcSaleWithoutCampaign.Checked = true;
                }
                else
                {
                    m_chcSaleWithoutCampaign.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_CHECK_AUTHORIZATION_IN_INVOICE_PAYMENT) != 0)
                {
                    m_chcAuthorisationForInvoicePayment.Checked = true;
                }
                else
                {
                    m_chcAuthorisationForInvoicePayment.Checked = false;
                }

            }
            catch
            {
                // On a parse failure each box is derived from this single constant, as if the file
                // had held exactly that value. Every box is therefore set both ways from it.
                UInt32 flags = OPTION_FLAGS_STRUCT.DEFAULT_OPT_ALL_INPUT_FROM_ECR;
                if ((flags & (OPTION_FLAGS_STRUCT.TAX_FREE_SALE_JUMP_TO_ECR_REQ)) != 0)
                {
                    m_chcTaxFreeActive2.Checked = true;
                }
                else
                {
                    m_chcTaxFreeActive2.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_LOYALTY_NOT_SUPPORTED) != 0)
                {
                    m_chcLoyaltyPointNotSupported.Checked = true;
                }
                else
                {
                    m_chcLoyaltyPointNotSupported.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_LOYALTY_DONT_ASK_FOR_MISSING) != 0)
                {
                    m_chcDoNotAskForMissingLoyaltyPoint.Checked = true;
                }
                else
                {
                    m_chcDoNotAskForMissingLoyaltyPoint.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_ASK_FOR_MISSING_INPUTS) != 0)
                {
                    m_chcAskForMissingInputs.Checked = true;
                }
                else
                {
                    m_chcAskForMissingInputs.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_NO_MANUAL_PAN_ENTRY) != 0)
                {
                    m_chcManualPanEntryNotAllowed.Checked = true;
                }
                else
                {
                    m_chcManualPanEntryNotAllowed.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_ALL_INPUT_FROM_ECR) != 0)
                {
                    m_chcAllInputFromEcr.Checked = true;
                }
                else
                {
                    m_chcAllInputFromEcr.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_FORCED_SALE) != 0)
                {
                    m_chcForcedSale.Checked = true;
                }
                else
                {
                    m_chcForcedSale.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_DO_NOT_USE_CAMPAIGN) != 0)
                {
                    m_chcSaleWithoutCampaign.Checked = true;
                }
                else
                {
                    m_chcSaleWithoutCampaign.Checked = false;
                }
                if ((flags & OPTION_FLAGS_STRUCT.DEFAULT_OPT_CHECK_AUTHORIZATION_IN_INVOICE_PAYMENT) != 0)
                {
                    m_chcAuthorisationForInvoicePayment.Checked = true;
                }
                else
                {
                    m_chcAuthorisationForInvoicePayment.Checked = false;
                }
        }
            // Released here on both paths, after the try or the catch.
            SR1.Close();

            // Runs after both files are read, so these designer-set controls have the last word on
            // CurrentInterface and isBackground. If neither radioButton19 nor radioButton18 is
            // checked, the else branch selects no-wait-no-window.
            if (radioButton19.Checked == true)
            {
                isBackground = 0;
                CurrentInterface = INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_WIN;
            }
            else if (radioButton18.Checked == true)
            {
                isBackground = 0;
                CurrentInterface = INTERFACE_FLAGS_STRUCT.DEFAULT_INT_WAIT_NO_WIN;
            }
            else
            {
                // Every branch resets isBackground to 0. Only checkBox1 below can raise it to 1
                // again.
                isBackground = 0;
                CurrentInterface = INTERFACE_FLAGS_STRUCT.DEFAULT_INT_NO_WAIT_NO_WIN;
            }

            if (checkBox1.Checked == true)
            {
                isBackground = 1;
            }

            // If neither mode button is checked, m_isBatchMode keeps whatever value ParserClass
            // gave it.
            if (m_rbSingleMode.Checked == true)
            {
                parsClass.m_isBatchMode = false;
            }

            if (m_rbBatchMode.Checked == true)
            {
                parsClass.m_isBatchMode = true;
            }
        #endregion
        }

        #region Callback Functions

        /// <summary>
        /// Shows a display request. A uiHandle of 0 goes to the refund display and any other value
        /// to the normal display. Changes the display class makes to stDspCtrl reach the caller
        /// through the ref parameter.
        /// </summary>
        public void DisplayCallback(ref ST_DSP_REQUEST stDspReq)
        {
            dispClass = new DisplayClass();

            // A call from a thread other than the UI thread is marshalled with Invoke, because
            // WinForms controls may only be used on the thread that created them.
            if (this.InvokeRequired)
            {
                // A ref parameter cannot be used inside an anonymous method, so the struct is
                // copied into a local that the delegate can capture.
                ST_DSP_REQUEST request = stDspReq;
                this.Invoke((MethodInvoker)delegate ()
                {
                    if (request.uiHandle != 0)
                        dispClass.DisplayMethod(ref request.stDspCtrl);
                    else
                        dispClass.RefundDisplayMethod(ref request.stDspCtrl);
                });
                // Invoke blocks until the delegate has finished, so the local already holds any
                // changes made on the UI thread. Copying it back passes them to the caller.
                stDspReq = request;
            }
            else
            {
                // On the UI thread the struct is passed straight through, so no copy is needed.
                if (stDspReq.uiHandle != 0)
                    dispClass.DisplayMethod(ref stDspReq.stDspCtrl);
                else
                    dispClass.RefundDisplayMethod(ref stDspReq.stDspCtrl);
            }
        }

        /// <summary>
        /// Builds a card-read form from the request's message, insert type and timeout. The form
        /// object is not kept and nothing from it is returned; the callback reports 0 in every
        /// case.
        /// </summary>
        public int ReadCardCallback(ST_READ_CARD_REQUEST stCardReq)
        {
            new frmCardRead(stCardReq.bCardInsertMessage, stCardReq.bCardInsertType, stCardReq.ulReadCardTimeout);

            return 0;
        }

        public int ReadBarcodeCallback(ST_READ_BARCODE stBarcode)
        {
            while (true)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Every input request opens the campaign-code form with the request's timeout and kind.
        /// The customer-id type also updates the four campaign fields first. The return value is 0
        /// for every input type.
        /// </summary>
        public int GetInputCallback(ref ST_INPUT stInput)
        {
            if (stInput.uiType == INPUT_TYPE_STRUCT.DEFAULT_INPUT_CUSTOMER_ID)
            {
                // All four campaign fields receive the same string, the ToString of aulKind.
                KampanyaName = stInput.aulKind.ToString();
                KampanyaBkmId = stInput.aulKind.ToString();
                KampanyaCustomerId = stInput.aulKind.ToString();
                KampanyaServiceId = stInput.aulKind.ToString();
            }
            
            new frmKampanyaKodu(stInput.ulTimeout, stInput.aulKind);

            return 0;
        }

        /// <summary>
        /// Fills the caller's buffer with 16 bytes read from AppSettings\Uid.dat and returns 0 in
        /// every case.
        /// </summary>
        public int GetUniqueSerialNo(byte[] pos_abUniqueSerialNo)
        {
            // Starts as 16 zero bytes. If the file is missing, or holds fewer than 16 bytes, the
            // unread positions keep these zeros and are copied as they are.
            byte[] uniqueId = new byte[16];

            try
            {
                string UidFile = "Uid.dat";
                if (System.IO.File.Exists("AppSettings\\" + UidFile))
                {
                    // A single Read call is made, so only the bytes that call returns are filled;
                    // it is not retried until 16 bytes arrive.
                    FileStream f = new FileStream("AppSettings\\" + UidFile, FileMode.Open);
                    f.Read(uniqueId, 0, uniqueId.Length);
                    f.Close();
                }

                // The copy needs a destination of at least 16 bytes. A shorter or null array
                // throws into the empty catch below, leaving whatever was copied before the
                // failure in place.
                for (int i = 0; i < uniqueId.Length; i++)
                {
                    pos_abUniqueSerialNo[i] = uniqueId[i];
                }
            }
            catch {}

            return 0;
        }

        /// <summary>
        /// Runs the payment form and reports which payment type was used and the form's result.
        /// </summary>
        public int MakePayment(int totalPayment, uint decimalPointLocation, uint currencyCode, UInt64 paymentType,
            ref UInt64 fpPaymentType, ref uint fpPaymentResult, ref uint paymentResult)
        {
            // Cleared before anything else, so the caller sees 0 whatever the form returns.
            paymentResult = 0;

            // For example, with m_PaymentType still 0 and a paymentType of 5, fpPaymentType
            // becomes 5. Once m_PaymentType has been set to 7, fpPaymentType is 7 whatever the
            // caller passed.
            if (m_PaymentType == 0)
                fpPaymentType = paymentType;
            else
                fpPaymentType = m_PaymentType;


            // The form receives the effective type chosen above. Its result property is read right
            // after construction, so the value must be set by the time the constructor returns.
            frmFinish fPayment = new frmFinish(totalPayment, decimalPointLocation, currencyCode, fpPaymentType);
            fpPaymentResult = fPayment.result;

            return 0;
        }

        /// <summary>
        /// Fills the payment struct with a fixed test name, an amount taken from the parser totals
        /// and the low 32 bits of the payment code.
        /// </summary>
        public int TenderPayment(ulong paymentCode, uint paymentResult, ref ST_PAYMENT stPayment)
        {
            // The name is written as UTF-16, so its 14 characters take 28 bytes. stPayment.name
            // must hold at least that many bytes, or CopyTo throws.
            Encoding.Unicode.GetBytes("Payment Test 1").CopyTo(stPayment.name, 0);
            // Only a code equal to this exact literal takes parsClass.totalSum; any other code
            // takes parsClass.sum. Either value is then cast to uint.
            stPayment.amount = (paymentCode != 0xFFFF010000000100) ? (uint)parsClass.sum : (uint)parsClass.totalSum;
            // The cast keeps only the low 32 bits, e.g. a code of 0x0000000100000005 is stored as
            // 5.
            stPayment.code = (uint)paymentCode;

            return 0;
        }

        /// <summary>
        /// Works like TenderPayment, but the name and amount come from the m_PaymentName and
        /// m_PaymentInfo text boxes. It returns 0 whatever the parse result.
        /// </summary>
        public int TenderPaymentSingle(ulong paymentCode, uint paymentResult, ref ST_PAYMENT stPayment, ref ulong TransactionHandle)
        {
            // The text is written as UTF-16, two bytes per character. A name longer than half of
            // stPayment.name makes CopyTo throw, and an empty text copies no bytes and leaves the
            // array as it was.
            Encoding.Unicode.GetBytes(this.m_PaymentName.Text.ToString()).CopyTo(stPayment.name, 0);
            // The text must be a whole, non-negative number that fits in uint, e.g. "1250" gives
            // 1250. On anything else TryParse leaves the amount at 0, as in the function messages.
            uint.TryParse(this.m_PaymentInfo.Text.ToString(), out stPayment.amount);
            // Same 32-bit truncation as in TenderPayment.
            stPayment.code = (uint)paymentCode;

                return 0;
        }

        /// <summary>
        /// Reports 0 for every operation code without doing anything else.
        /// </summary>
        public int ControlProcessStatusCallback(int ucOperationCode)
        {
            return 0;
        }

        /// <summary>
        /// Reports 0 for every status value without doing anything else.
        /// </summary>
        public int CheckAndRetryLoop(uint status)
        {
            return 0;
        }

        /// <summary>
        /// Reports 0 whatever title, level and message arrive; nothing is shown or stored.
        /// </summary>
        public int MakeNotification(string title, int level, string message)
        {
            return 0;
        }
        #endregion
    }
}
