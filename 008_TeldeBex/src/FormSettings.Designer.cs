namespace TeldeBex
{
    partial class FormSettings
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGenel = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.tvServerIp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbWorkType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbBranchApplication = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbApplicationSystem = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbKasaKodu = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbPayCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCarrierCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbProjectCode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbTradgrpCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbSalesmanCyphcode = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tvBankAccCyphCode = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDefaultCustomerCode = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbClcardNewPrefix = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbSecurityCode = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbConfirmationCode = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbWhoNumber = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbScreenSaver = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbWindowsToolBar = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbKeyboardView = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbSoundPlay = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbgetchange = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbExtAccessFlags = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cbWhereToGetRates = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbDovizZorunlu = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbBelgeSatirSilmedeOnayKodZorunlu = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cbUpdateThePriceOnTheServer = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cbProductSystem = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbProductCalculate = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cbTarimSistem = new System.Windows.Forms.ComboBox();
            this.tpSatis = new System.Windows.Forms.TabPage();
            this.label32 = new System.Windows.Forms.Label();
            this.tbPriority = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tbDiscounts = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tbMaxDiscper = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tbPriceTwoFilter = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tbWeightedProductFlags = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tbAmountedProductFlags = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tbScaleProductFlags = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cbDigitsForScales = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cbPennyDigits = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cbViewName = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cbItemTwoNameView = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cbZeroUnitPrice = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cbDynamicCost = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cbFicheCancelAfterClear = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.cbEntryAmountForm = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cbSuspendExplainActive = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tbSuspendDocumentNumbers = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cbCardBalance = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.cbCampaignSystem = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cbAutoCampaign = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cbAutoCustomerDiscountApply = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cbGiftVoucher = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cbDesksOpenAfterLogin = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.tbBranchForSalons = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.tbRestaorantForTransfer = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cbOrderPrintAfterOption = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.tbRezervationSetting = new System.Windows.Forms.TextBox();
            this.tpBelge = new System.Windows.Forms.TabPage();
            this.label59 = new System.Windows.Forms.Label();
            this.tbHead = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.tbHeadLine1 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tbHeadLine2 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.tbHeadLine3 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.tbFooterMessage = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.cbReceiptPrint = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cbReceipSelect = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.cbReceiptPrintSelect = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.tbReceipPrintCount = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.cbDocType = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.cbDocPrint = new System.Windows.Forms.ComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this.cbDotMatrix = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.cbPreview = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.cbTotalView = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cbBelgeTuru = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.cbInvoiceType = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.tvEFaturaNo = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.tvEArsivno = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.EIrsaliyeNo = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.tbGondericiBirimEtiketi = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.cbSatinAlmaFaturaGiris = new System.Windows.Forms.ComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.tbCustomerPicture = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.tbDealerPicture = new System.Windows.Forms.TextBox();
            this.tpCihaz = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.cbScaleType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbScaleComPort = new System.Windows.Forms.ComboBox();
            this.label82 = new System.Windows.Forms.Label();
            this.cbScaleActive = new System.Windows.Forms.ComboBox();
            this.label83 = new System.Windows.Forms.Label();
            this.cbScaleReadType = new System.Windows.Forms.ComboBox();
            this.label84 = new System.Windows.Forms.Label();
            this.cbBaundRate = new System.Windows.Forms.ComboBox();
            this.label85 = new System.Windows.Forms.Label();
            this.cbKantar = new System.Windows.Forms.ComboBox();
            this.label86 = new System.Windows.Forms.Label();
            this.cbScaleAutoSending = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.cbAutoTare = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.cbOfflineBalance = new System.Windows.Forms.ComboBox();
            this.label89 = new System.Windows.Forms.Label();
            this.cbCashOtoOpen = new System.Windows.Forms.ComboBox();
            this.label90 = new System.Windows.Forms.Label();
            this.cbDisplayAktif = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.cbDisplayPortName = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.cbDisplayMarka = new System.Windows.Forms.ComboBox();
            this.label93 = new System.Windows.Forms.Label();
            this.cbDisplayTipi = new System.Windows.Forms.ComboBox();
            this.label94 = new System.Windows.Forms.Label();
            this.tbDisplayKarakter = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.cbSecondSecreen = new System.Windows.Forms.ComboBox();
            this.tpYnk = new System.Windows.Forms.TabPage();
            this.label96 = new System.Windows.Forms.Label();
            this.cbYnkActive = new System.Windows.Forms.ComboBox();
            this.label97 = new System.Windows.Forms.Label();
            this.cbCashRegisterName = new System.Windows.Forms.ComboBox();
            this.label98 = new System.Windows.Forms.Label();
            this.cbYnkVersion = new System.Windows.Forms.ComboBox();
            this.label99 = new System.Windows.Forms.Label();
            this.tbYnkPath = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.tbynklimit = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.tbTimeOutValue = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.cbynkreturn = new System.Windows.Forms.ComboBox();
            this.label103 = new System.Windows.Forms.Label();
            this.cbynkopensale = new System.Windows.Forms.ComboBox();
            this.label104 = new System.Windows.Forms.Label();
            this.cbynkticketsale = new System.Windows.Forms.ComboBox();
            this.label105 = new System.Windows.Forms.Label();
            this.cbynkbankeftsale = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.cbynkfreesale = new System.Windows.Forms.ComboBox();
            this.label107 = new System.Windows.Forms.Label();
            this.cbYnkYazdirKullaniciUyarilacak = new System.Windows.Forms.ComboBox();
            this.label108 = new System.Windows.Forms.Label();
            this.tbPavoRestUrl = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.tbPavoSerialNumber = new System.Windows.Forms.TextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.tbPavoRestUrl2 = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.tbPavoSerialNumber2 = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.cbPavoReceiptWidth = new System.Windows.Forms.ComboBox();
            this.label113 = new System.Windows.Forms.Label();
            this.cbPrintMerchantReceipt = new System.Windows.Forms.ComboBox();
            this.label114 = new System.Windows.Forms.Label();
            this.cbPavoEdocUse = new System.Windows.Forms.ComboBox();
            this.label115 = new System.Windows.Forms.Label();
            this.cbPavoLogWrite = new System.Windows.Forms.ComboBox();
            this.label116 = new System.Windows.Forms.Label();
            this.cbCachDocNumberWriteLogo = new System.Windows.Forms.ComboBox();
            this.label117 = new System.Windows.Forms.Label();
            this.tbPavoMessage = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.tbhuginurl = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.tbhuginserialno = new System.Windows.Forms.TextBox();
            this.tpOdeme = new System.Windows.Forms.TabPage();
            this.label120 = new System.Windows.Forms.Label();
            this.cbPaymentEntryRequired = new System.Windows.Forms.ComboBox();
            this.label121 = new System.Windows.Forms.Label();
            this.cbFreePayment = new System.Windows.Forms.ComboBox();
            this.label122 = new System.Windows.Forms.Label();
            this.cbKartCekimSorun = new System.Windows.Forms.ComboBox();
            this.label123 = new System.Windows.Forms.Label();
            this.cbExraSystemPayment = new System.Windows.Forms.ComboBox();
            this.cbExraSystemPaymentAction = new System.Windows.Forms.ComboBox();
            this.label124 = new System.Windows.Forms.Label();
            this.cbBankEft = new System.Windows.Forms.ComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.tbBankEFTExempt = new System.Windows.Forms.TextBox();
            this.label126 = new System.Windows.Forms.Label();
            this.tbExemptSpecialCode = new System.Windows.Forms.TextBox();
            this.label127 = new System.Windows.Forms.Label();
            this.cbWithPaytrans = new System.Windows.Forms.ComboBox();
            this.label128 = new System.Windows.Forms.Label();
            this.tbPayeeFinancialAccount = new System.Windows.Forms.TextBox();
            this.gbPavoBanka = new System.Windows.Forms.GroupBox();
            this.label129 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.tblogobankakodu1 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu1 = new System.Windows.Forms.TextBox();
            this.label132 = new System.Windows.Forms.Label();
            this.tblogobankakodu2 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu2 = new System.Windows.Forms.TextBox();
            this.label133 = new System.Windows.Forms.Label();
            this.tblogobankakodu3 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu3 = new System.Windows.Forms.TextBox();
            this.label134 = new System.Windows.Forms.Label();
            this.tblogobankakodu4 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu4 = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.tblogobankakodu5 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu5 = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.tblogobankakodu6 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu6 = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.tblogobankakodu7 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu7 = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.tblogobankakodu8 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu8 = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.tblogobankakodu9 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu9 = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.tblogobankakodu10 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu10 = new System.Windows.Forms.TextBox();
            this.label141 = new System.Windows.Forms.Label();
            this.tblogobankakodu11 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu11 = new System.Windows.Forms.TextBox();
            this.label142 = new System.Windows.Forms.Label();
            this.tblogobankakodu12 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu12 = new System.Windows.Forms.TextBox();
            this.label143 = new System.Windows.Forms.Label();
            this.tblogobankakodu13 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu13 = new System.Windows.Forms.TextBox();
            this.label144 = new System.Windows.Forms.Label();
            this.tblogobankakodu14 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu14 = new System.Windows.Forms.TextBox();
            this.label145 = new System.Windows.Forms.Label();
            this.tblogobankakodu15 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu15 = new System.Windows.Forms.TextBox();
            this.label146 = new System.Windows.Forms.Label();
            this.tblogobankakodu16 = new System.Windows.Forms.TextBox();
            this.tbpavobankakodu16 = new System.Windows.Forms.TextBox();
            this.tpEntegrasyon = new System.Windows.Forms.TabPage();
            this.cbMukellefAktif = new System.Windows.Forms.CheckBox();
            this.label147 = new System.Windows.Forms.Label();
            this.cbMukellefAppName = new System.Windows.Forms.ComboBox();
            this.label148 = new System.Windows.Forms.Label();
            this.tbMukellefRestApiUrl = new System.Windows.Forms.TextBox();
            this.label149 = new System.Windows.Forms.Label();
            this.tbMukellefUsername = new System.Windows.Forms.TextBox();
            this.label150 = new System.Windows.Forms.Label();
            this.tbMukellefPassword = new System.Windows.Forms.TextBox();
            this.label151 = new System.Windows.Forms.Label();
            this.tbMukellefToken = new System.Windows.Forms.TextBox();
            this.label152 = new System.Windows.Forms.Label();
            this.tbKimlikNumarasi = new System.Windows.Forms.TextBox();
            this.label153 = new System.Windows.Forms.Label();
            this.cbMukellefEtiketBilgileriSorgula = new System.Windows.Forms.ComboBox();
            this.label154 = new System.Windows.Forms.Label();
            this.cbCloudActive = new System.Windows.Forms.ComboBox();
            this.label155 = new System.Windows.Forms.Label();
            this.tbCloudUsername = new System.Windows.Forms.TextBox();
            this.label156 = new System.Windows.Forms.Label();
            this.tbCloudBagliKurum = new System.Windows.Forms.TextBox();
            this.label157 = new System.Windows.Forms.Label();
            this.tbCloudIsyeri = new System.Windows.Forms.TextBox();
            this.label158 = new System.Windows.Forms.Label();
            this.tbCloudOrganizasyonelBirim = new System.Windows.Forms.TextBox();
            this.label159 = new System.Windows.Forms.Label();
            this.tbCloudAltBirim = new System.Windows.Forms.TextBox();
            this.label160 = new System.Windows.Forms.Label();
            this.tbCloudAmbar = new System.Windows.Forms.TextBox();
            this.label161 = new System.Windows.Forms.Label();
            this.tbCloudBolum = new System.Windows.Forms.TextBox();
            this.label162 = new System.Windows.Forms.Label();
            this.tbCloudCashPointCode = new System.Windows.Forms.TextBox();
            this.label163 = new System.Windows.Forms.Label();
            this.cbLogoLogWrite = new System.Windows.Forms.ComboBox();
            this.cbActiveFromFtp = new System.Windows.Forms.CheckBox();
            this.label164 = new System.Windows.Forms.Label();
            this.tblServerFormFtp = new System.Windows.Forms.TextBox();
            this.label165 = new System.Windows.Forms.Label();
            this.tbDrectoryFromFtp = new System.Windows.Forms.TextBox();
            this.label166 = new System.Windows.Forms.Label();
            this.tbUserFromFtp = new System.Windows.Forms.TextBox();
            this.label167 = new System.Windows.Forms.Label();
            this.tbPasswordFromFtp = new System.Windows.Forms.TextBox();
            this.label168 = new System.Windows.Forms.Label();
            this.tbGeniusItemsPath = new System.Windows.Forms.TextBox();
            this.gbGenius = new System.Windows.Forms.GroupBox();
            this.label169 = new System.Windows.Forms.Label();
            this.label170 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.tbVat1 = new System.Windows.Forms.TextBox();
            this.tbGeniusDept1 = new System.Windows.Forms.TextBox();
            this.label172 = new System.Windows.Forms.Label();
            this.tbVat2 = new System.Windows.Forms.TextBox();
            this.tbGeniusDept2 = new System.Windows.Forms.TextBox();
            this.label173 = new System.Windows.Forms.Label();
            this.tbVat3 = new System.Windows.Forms.TextBox();
            this.tbGeniusDept3 = new System.Windows.Forms.TextBox();
            this.label174 = new System.Windows.Forms.Label();
            this.tbVat4 = new System.Windows.Forms.TextBox();
            this.tbGeniusDept4 = new System.Windows.Forms.TextBox();
            this.tpGorunum = new System.Windows.Forms.TabPage();
            this.label175 = new System.Windows.Forms.Label();
            this.tbBackColor = new System.Windows.Forms.TextBox();
            this.label176 = new System.Windows.Forms.Label();
            this.tbAltPanel = new System.Windows.Forms.TextBox();
            this.label177 = new System.Windows.Forms.Label();
            this.tbSagPanel = new System.Windows.Forms.TextBox();
            this.rdFrontColor = new System.Windows.Forms.RadioButton();
            this.rdBackColor = new System.Windows.Forms.RadioButton();
            this.label178 = new System.Windows.Forms.Label();
            this.cbStyle = new System.Windows.Forms.ComboBox();
            this.label179 = new System.Windows.Forms.Label();
            this.cbDefaultIconMenu = new System.Windows.Forms.ComboBox();
            this.label180 = new System.Windows.Forms.Label();
            this.cbUseIconName = new System.Windows.Forms.ComboBox();
            this.label181 = new System.Windows.Forms.Label();
            this.tbIconMenuItemListCount = new System.Windows.Forms.TextBox();
            this.label182 = new System.Windows.Forms.Label();
            this.cbPriceView = new System.Windows.Forms.ComboBox();
            this.tpVardiya = new System.Windows.Forms.TabPage();
            this.label183 = new System.Windows.Forms.Label();
            this.cbVardiyaSistemTuru = new System.Windows.Forms.ComboBox();
            this.gbVardiyaKlasik = new System.Windows.Forms.GroupBox();
            this.label184 = new System.Windows.Forms.Label();
            this.cbVardiya = new System.Windows.Forms.ComboBox();
            this.label185 = new System.Windows.Forms.Label();
            this.tbVardiyaNo = new System.Windows.Forms.TextBox();
            this.gbVardiyaYeni = new System.Windows.Forms.GroupBox();
            this.label186 = new System.Windows.Forms.Label();
            this.label187 = new System.Windows.Forms.Label();
            this.label188 = new System.Windows.Forms.Label();
            this.label189 = new System.Windows.Forms.Label();
            this.label190 = new System.Windows.Forms.Label();
            this.label191 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.label193 = new System.Windows.Forms.Label();
            this.tbvardiyaAdi_01 = new System.Windows.Forms.TextBox();
            this.tbvardiyaTip_01 = new System.Windows.Forms.ComboBox();
            this.dtpvardiyaBaslangic_01 = new System.Windows.Forms.DateTimePicker();
            this.dtpvardiyaBitis_01 = new System.Windows.Forms.DateTimePicker();
            this.dtpvardiyaSureSaat_01 = new System.Windows.Forms.NumericUpDown();
            this.dtpvardiyaUyariDakika_01 = new System.Windows.Forms.NumericUpDown();
            this.dtpvardiyaUzatmaDakika_01 = new System.Windows.Forms.NumericUpDown();
            this.cbvardiyaAktif_01 = new System.Windows.Forms.CheckBox();
            this.tbvardiyaAdi_02 = new System.Windows.Forms.TextBox();
            this.tbvardiyaTip_02 = new System.Windows.Forms.ComboBox();
            this.dtpvardiyaBaslangic_02 = new System.Windows.Forms.DateTimePicker();
            this.dtpvardiyaBitis_02 = new System.Windows.Forms.DateTimePicker();
            this.dtpvardiyaSureSaat_02 = new System.Windows.Forms.NumericUpDown();
            this.dtpvardiyaUyariDakika_02 = new System.Windows.Forms.NumericUpDown();
            this.dtpvardiyaUzatmaDakika_02 = new System.Windows.Forms.NumericUpDown();
            this.cbvardiyaAktif_02 = new System.Windows.Forms.CheckBox();
            this.tbvardiyaAdi_03 = new System.Windows.Forms.TextBox();
            this.tbvardiyaTip_03 = new System.Windows.Forms.ComboBox();
            this.dtpvardiyaBaslangic_03 = new System.Windows.Forms.DateTimePicker();
            this.dtpvardiyaBitis_03 = new System.Windows.Forms.DateTimePicker();
            this.dtpvardiyaSureSaat_03 = new System.Windows.Forms.NumericUpDown();
            this.dtpvardiyaUyariDakika_03 = new System.Windows.Forms.NumericUpDown();
            this.dtpvardiyaUzatmaDakika_03 = new System.Windows.Forms.NumericUpDown();
            this.cbvardiyaAktif_03 = new System.Windows.Forms.CheckBox();
            this.tbvardiyaAdi_04 = new System.Windows.Forms.TextBox();
            this.tbvardiyaTip_04 = new System.Windows.Forms.ComboBox();
            this.dtpvardiyaBaslangic_04 = new System.Windows.Forms.DateTimePicker();
            this.dtpvardiyaBitis_04 = new System.Windows.Forms.DateTimePicker();
            this.dtpvardiyaSureSaat_04 = new System.Windows.Forms.NumericUpDown();
            this.dtpvardiyaUyariDakika_04 = new System.Windows.Forms.NumericUpDown();
            this.dtpvardiyaUzatmaDakika_04 = new System.Windows.Forms.NumericUpDown();
            this.cbvardiyaAktif_04 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpGenel.SuspendLayout();
            this.tpSatis.SuspendLayout();
            this.tpBelge.SuspendLayout();
            this.tpCihaz.SuspendLayout();
            this.tpYnk.SuspendLayout();
            this.tpOdeme.SuspendLayout();
            this.gbPavoBanka.SuspendLayout();
            this.tpEntegrasyon.SuspendLayout();
            this.gbGenius.SuspendLayout();
            this.tpGorunum.SuspendLayout();
            this.tpVardiya.SuspendLayout();
            this.gbVardiyaKlasik.SuspendLayout();
            this.gbVardiyaYeni.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaSureSaat_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUyariDakika_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUzatmaDakika_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaSureSaat_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUyariDakika_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUzatmaDakika_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaSureSaat_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUyariDakika_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUzatmaDakika_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaSureSaat_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUyariDakika_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUzatmaDakika_04)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpGenel);
            this.tabControl1.Controls.Add(this.tpSatis);
            this.tabControl1.Controls.Add(this.tpBelge);
            this.tabControl1.Controls.Add(this.tpCihaz);
            this.tabControl1.Controls.Add(this.tpYnk);
            this.tabControl1.Controls.Add(this.tpOdeme);
            this.tabControl1.Controls.Add(this.tpEntegrasyon);
            this.tabControl1.Controls.Add(this.tpGorunum);
            this.tabControl1.Controls.Add(this.tpVardiya);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(900, 552);
            this.tabControl1.TabIndex = 0;
            // 
            // tpGenel
            // 
            this.tpGenel.Controls.Add(this.label3);
            this.tpGenel.Controls.Add(this.tvServerIp);
            this.tpGenel.Controls.Add(this.label4);
            this.tpGenel.Controls.Add(this.cbWorkType);
            this.tpGenel.Controls.Add(this.label5);
            this.tpGenel.Controls.Add(this.cbBranchApplication);
            this.tpGenel.Controls.Add(this.label6);
            this.tpGenel.Controls.Add(this.cbApplicationSystem);
            this.tpGenel.Controls.Add(this.label7);
            this.tpGenel.Controls.Add(this.tbKasaKodu);
            this.tpGenel.Controls.Add(this.label8);
            this.tpGenel.Controls.Add(this.tbPayCode);
            this.tpGenel.Controls.Add(this.label9);
            this.tpGenel.Controls.Add(this.tbCarrierCode);
            this.tpGenel.Controls.Add(this.label10);
            this.tpGenel.Controls.Add(this.tbProjectCode);
            this.tpGenel.Controls.Add(this.label11);
            this.tpGenel.Controls.Add(this.tbTradgrpCode);
            this.tpGenel.Controls.Add(this.label12);
            this.tpGenel.Controls.Add(this.tbSalesmanCyphcode);
            this.tpGenel.Controls.Add(this.label13);
            this.tpGenel.Controls.Add(this.tvBankAccCyphCode);
            this.tpGenel.Controls.Add(this.label14);
            this.tpGenel.Controls.Add(this.tbDefaultCustomerCode);
            this.tpGenel.Controls.Add(this.label15);
            this.tpGenel.Controls.Add(this.tbClcardNewPrefix);
            this.tpGenel.Controls.Add(this.label16);
            this.tpGenel.Controls.Add(this.tbSecurityCode);
            this.tpGenel.Controls.Add(this.label17);
            this.tpGenel.Controls.Add(this.tbConfirmationCode);
            this.tpGenel.Controls.Add(this.label18);
            this.tpGenel.Controls.Add(this.tbWhoNumber);
            this.tpGenel.Controls.Add(this.label19);
            this.tpGenel.Controls.Add(this.tbScreenSaver);
            this.tpGenel.Controls.Add(this.label20);
            this.tpGenel.Controls.Add(this.cbWindowsToolBar);
            this.tpGenel.Controls.Add(this.label21);
            this.tpGenel.Controls.Add(this.cbKeyboardView);
            this.tpGenel.Controls.Add(this.label22);
            this.tpGenel.Controls.Add(this.cbSoundPlay);
            this.tpGenel.Controls.Add(this.label23);
            this.tpGenel.Controls.Add(this.cbgetchange);
            this.tpGenel.Controls.Add(this.label24);
            this.tpGenel.Controls.Add(this.cbExtAccessFlags);
            this.tpGenel.Controls.Add(this.label25);
            this.tpGenel.Controls.Add(this.cbWhereToGetRates);
            this.tpGenel.Controls.Add(this.label26);
            this.tpGenel.Controls.Add(this.cbDovizZorunlu);
            this.tpGenel.Controls.Add(this.label27);
            this.tpGenel.Controls.Add(this.cbBelgeSatirSilmedeOnayKodZorunlu);
            this.tpGenel.Controls.Add(this.label28);
            this.tpGenel.Controls.Add(this.cbUpdateThePriceOnTheServer);
            this.tpGenel.Controls.Add(this.label29);
            this.tpGenel.Controls.Add(this.cbProductSystem);
            this.tpGenel.Controls.Add(this.label30);
            this.tpGenel.Controls.Add(this.cbProductCalculate);
            this.tpGenel.Controls.Add(this.label31);
            this.tpGenel.Controls.Add(this.cbTarimSistem);
            this.tpGenel.AutoScroll = true;
            this.tpGenel.Location = new System.Drawing.Point(4, 22);
            this.tpGenel.Name = "tpGenel";
            this.tpGenel.Padding = new System.Windows.Forms.Padding(3);
            this.tpGenel.Size = new System.Drawing.Size(892, 526);
            this.tpGenel.TabIndex = 0;
            this.tpGenel.Text = "Genel";
            this.tpGenel.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Text = "Transfer sunucusu (IP:port)";
            // 
            // tvServerIp
            // 
            this.tvServerIp.Location = new System.Drawing.Point(215, 12);
            this.tvServerIp.Name = "tvServerIp";
            this.tvServerIp.Size = new System.Drawing.Size(210, 21);
            this.tvServerIp.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 43);
            this.label4.Name = "label4";
            this.label4.Text = "Çalışma şekli";
            // 
            // cbWorkType
            // 
            this.cbWorkType.Items.AddRange(new object[] {
            "Çevrimiçi",
            "Çevrimdışı"});
            this.cbWorkType.Location = new System.Drawing.Point(215, 40);
            this.cbWorkType.Name = "cbWorkType";
            this.cbWorkType.Size = new System.Drawing.Size(210, 21);
            this.cbWorkType.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 71);
            this.label5.Name = "label5";
            this.label5.Text = "Şube uygulaması";
            // 
            // cbBranchApplication
            // 
            this.cbBranchApplication.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbBranchApplication.Location = new System.Drawing.Point(215, 68);
            this.cbBranchApplication.Name = "cbBranchApplication";
            this.cbBranchApplication.Size = new System.Drawing.Size(210, 21);
            this.cbBranchApplication.TabIndex = 2;
            this.cbBranchApplication.Text = "HAYIR";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 99);
            this.label6.Name = "label6";
            this.label6.Text = "Uygulama sistemi";
            // 
            // cbApplicationSystem
            // 
            this.cbApplicationSystem.Items.AddRange(new object[] {
            "SHOP"});
            this.cbApplicationSystem.Location = new System.Drawing.Point(215, 96);
            this.cbApplicationSystem.Name = "cbApplicationSystem";
            this.cbApplicationSystem.Size = new System.Drawing.Size(210, 21);
            this.cbApplicationSystem.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 127);
            this.label7.Name = "label7";
            this.label7.Text = "Kasa kodu";
            // 
            // tbKasaKodu
            // 
            this.tbKasaKodu.Location = new System.Drawing.Point(215, 124);
            this.tbKasaKodu.Name = "tbKasaKodu";
            this.tbKasaKodu.Size = new System.Drawing.Size(210, 21);
            this.tbKasaKodu.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 155);
            this.label8.Name = "label8";
            this.label8.Text = "Ödeme kodu";
            // 
            // tbPayCode
            // 
            this.tbPayCode.Location = new System.Drawing.Point(215, 152);
            this.tbPayCode.Name = "tbPayCode";
            this.tbPayCode.Size = new System.Drawing.Size(210, 21);
            this.tbPayCode.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 183);
            this.label9.Name = "label9";
            this.label9.Text = "Taşıyıcı kodu";
            // 
            // tbCarrierCode
            // 
            this.tbCarrierCode.Location = new System.Drawing.Point(215, 180);
            this.tbCarrierCode.Name = "tbCarrierCode";
            this.tbCarrierCode.Size = new System.Drawing.Size(210, 21);
            this.tbCarrierCode.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 211);
            this.label10.Name = "label10";
            this.label10.Text = "Proje kodu";
            // 
            // tbProjectCode
            // 
            this.tbProjectCode.Location = new System.Drawing.Point(215, 208);
            this.tbProjectCode.Name = "tbProjectCode";
            this.tbProjectCode.Size = new System.Drawing.Size(210, 21);
            this.tbProjectCode.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 239);
            this.label11.Name = "label11";
            this.label11.Text = "Ticari işlem grubu";
            // 
            // tbTradgrpCode
            // 
            this.tbTradgrpCode.Location = new System.Drawing.Point(215, 236);
            this.tbTradgrpCode.Name = "tbTradgrpCode";
            this.tbTradgrpCode.Size = new System.Drawing.Size(210, 21);
            this.tbTradgrpCode.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 267);
            this.label12.Name = "label12";
            this.label12.Text = "Satış elemanı yetki kodu";
            // 
            // tbSalesmanCyphcode
            // 
            this.tbSalesmanCyphcode.Location = new System.Drawing.Point(215, 264);
            this.tbSalesmanCyphcode.Name = "tbSalesmanCyphcode";
            this.tbSalesmanCyphcode.Size = new System.Drawing.Size(210, 21);
            this.tbSalesmanCyphcode.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 295);
            this.label13.Name = "label13";
            this.label13.Text = "Banka hesabı yetki kodu";
            // 
            // tvBankAccCyphCode
            // 
            this.tvBankAccCyphCode.Location = new System.Drawing.Point(215, 292);
            this.tvBankAccCyphCode.Name = "tvBankAccCyphCode";
            this.tvBankAccCyphCode.Size = new System.Drawing.Size(210, 21);
            this.tvBankAccCyphCode.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 323);
            this.label14.Name = "label14";
            this.label14.Text = "Varsayılan cari kodu";
            // 
            // tbDefaultCustomerCode
            // 
            this.tbDefaultCustomerCode.Location = new System.Drawing.Point(215, 320);
            this.tbDefaultCustomerCode.Name = "tbDefaultCustomerCode";
            this.tbDefaultCustomerCode.Size = new System.Drawing.Size(210, 21);
            this.tbDefaultCustomerCode.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 351);
            this.label15.Name = "label15";
            this.label15.Text = "Yeni cari kodu ön eki";
            // 
            // tbClcardNewPrefix
            // 
            this.tbClcardNewPrefix.Location = new System.Drawing.Point(215, 348);
            this.tbClcardNewPrefix.Name = "tbClcardNewPrefix";
            this.tbClcardNewPrefix.Size = new System.Drawing.Size(210, 21);
            this.tbClcardNewPrefix.TabIndex = 12;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 379);
            this.label16.Name = "label16";
            this.label16.Text = "Güvenlik kodu";
            // 
            // tbSecurityCode
            // 
            this.tbSecurityCode.Location = new System.Drawing.Point(215, 376);
            this.tbSecurityCode.Name = "tbSecurityCode";
            this.tbSecurityCode.Size = new System.Drawing.Size(210, 21);
            this.tbSecurityCode.TabIndex = 13;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 407);
            this.label17.Name = "label17";
            this.label17.Text = "Onay kodu";
            // 
            // tbConfirmationCode
            // 
            this.tbConfirmationCode.Location = new System.Drawing.Point(215, 404);
            this.tbConfirmationCode.Name = "tbConfirmationCode";
            this.tbConfirmationCode.Size = new System.Drawing.Size(210, 21);
            this.tbConfirmationCode.TabIndex = 14;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 435);
            this.label18.Name = "label18";
            this.label18.Text = "Who numarası";
            // 
            // tbWhoNumber
            // 
            this.tbWhoNumber.Location = new System.Drawing.Point(215, 432);
            this.tbWhoNumber.Name = "tbWhoNumber";
            this.tbWhoNumber.Size = new System.Drawing.Size(210, 21);
            this.tbWhoNumber.TabIndex = 15;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 463);
            this.label19.Name = "label19";
            this.label19.Text = "Ekran koruyucu (dk)";
            // 
            // tbScreenSaver
            // 
            this.tbScreenSaver.Location = new System.Drawing.Point(215, 460);
            this.tbScreenSaver.Name = "tbScreenSaver";
            this.tbScreenSaver.Size = new System.Drawing.Size(210, 21);
            this.tbScreenSaver.TabIndex = 16;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(445, 15);
            this.label20.Name = "label20";
            this.label20.Text = "Windows görev çubuğu";
            // 
            // cbWindowsToolBar
            // 
            this.cbWindowsToolBar.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbWindowsToolBar.Location = new System.Drawing.Point(648, 12);
            this.cbWindowsToolBar.Name = "cbWindowsToolBar";
            this.cbWindowsToolBar.Size = new System.Drawing.Size(210, 21);
            this.cbWindowsToolBar.TabIndex = 17;
            this.cbWindowsToolBar.Text = "HAYIR";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(445, 43);
            this.label21.Name = "label21";
            this.label21.Text = "Ekran klavyesi";
            // 
            // cbKeyboardView
            // 
            this.cbKeyboardView.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbKeyboardView.Location = new System.Drawing.Point(648, 40);
            this.cbKeyboardView.Name = "cbKeyboardView";
            this.cbKeyboardView.Size = new System.Drawing.Size(210, 21);
            this.cbKeyboardView.TabIndex = 18;
            this.cbKeyboardView.Text = "HAYIR";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(445, 71);
            this.label22.Name = "label22";
            this.label22.Text = "Sesli uyarı";
            // 
            // cbSoundPlay
            // 
            this.cbSoundPlay.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbSoundPlay.Location = new System.Drawing.Point(648, 68);
            this.cbSoundPlay.Name = "cbSoundPlay";
            this.cbSoundPlay.Size = new System.Drawing.Size(210, 21);
            this.cbSoundPlay.TabIndex = 19;
            this.cbSoundPlay.Text = "HAYIR";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(445, 99);
            this.label23.Name = "label23";
            this.label23.Text = "Anlık kontrol";
            // 
            // cbgetchange
            // 
            this.cbgetchange.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbgetchange.Location = new System.Drawing.Point(648, 96);
            this.cbgetchange.Name = "cbgetchange";
            this.cbgetchange.Size = new System.Drawing.Size(210, 21);
            this.cbgetchange.TabIndex = 20;
            this.cbgetchange.Text = "HAYIR";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(445, 127);
            this.label24.Name = "label24";
            this.label24.Text = "Ek erişim yetkileri";
            // 
            // cbExtAccessFlags
            // 
            this.cbExtAccessFlags.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbExtAccessFlags.Location = new System.Drawing.Point(648, 124);
            this.cbExtAccessFlags.Name = "cbExtAccessFlags";
            this.cbExtAccessFlags.Size = new System.Drawing.Size(210, 21);
            this.cbExtAccessFlags.TabIndex = 21;
            this.cbExtAccessFlags.Text = "HAYIR";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(445, 155);
            this.label25.Name = "label25";
            this.label25.Text = "Kurların alınacağı yer";
            // 
            // cbWhereToGetRates
            // 
            this.cbWhereToGetRates.Items.AddRange(new object[] {
            "Merkez Bankası"});
            this.cbWhereToGetRates.Location = new System.Drawing.Point(648, 152);
            this.cbWhereToGetRates.Name = "cbWhereToGetRates";
            this.cbWhereToGetRates.Size = new System.Drawing.Size(210, 21);
            this.cbWhereToGetRates.TabIndex = 22;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(445, 183);
            this.label26.Name = "label26";
            this.label26.Text = "Döviz zorunlu";
            // 
            // cbDovizZorunlu
            // 
            this.cbDovizZorunlu.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbDovizZorunlu.Location = new System.Drawing.Point(648, 180);
            this.cbDovizZorunlu.Name = "cbDovizZorunlu";
            this.cbDovizZorunlu.Size = new System.Drawing.Size(210, 21);
            this.cbDovizZorunlu.TabIndex = 23;
            this.cbDovizZorunlu.Text = "HAYIR";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(445, 211);
            this.label27.Name = "label27";
            this.label27.Text = "Satır silmede onay kodu";
            // 
            // cbBelgeSatirSilmedeOnayKodZorunlu
            // 
            this.cbBelgeSatirSilmedeOnayKodZorunlu.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbBelgeSatirSilmedeOnayKodZorunlu.Location = new System.Drawing.Point(648, 208);
            this.cbBelgeSatirSilmedeOnayKodZorunlu.Name = "cbBelgeSatirSilmedeOnayKodZorunlu";
            this.cbBelgeSatirSilmedeOnayKodZorunlu.Size = new System.Drawing.Size(210, 21);
            this.cbBelgeSatirSilmedeOnayKodZorunlu.TabIndex = 24;
            this.cbBelgeSatirSilmedeOnayKodZorunlu.Text = "HAYIR";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(445, 239);
            this.label28.Name = "label28";
            this.label28.Text = "Fiyatı sunucuda güncelle";
            // 
            // cbUpdateThePriceOnTheServer
            // 
            this.cbUpdateThePriceOnTheServer.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbUpdateThePriceOnTheServer.Location = new System.Drawing.Point(648, 236);
            this.cbUpdateThePriceOnTheServer.Name = "cbUpdateThePriceOnTheServer";
            this.cbUpdateThePriceOnTheServer.Size = new System.Drawing.Size(210, 21);
            this.cbUpdateThePriceOnTheServer.TabIndex = 25;
            this.cbUpdateThePriceOnTheServer.Text = "HAYIR";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(445, 267);
            this.label29.Name = "label29";
            this.label29.Text = "Üretim sistemi";
            // 
            // cbProductSystem
            // 
            this.cbProductSystem.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbProductSystem.Location = new System.Drawing.Point(648, 264);
            this.cbProductSystem.Name = "cbProductSystem";
            this.cbProductSystem.Size = new System.Drawing.Size(210, 21);
            this.cbProductSystem.TabIndex = 26;
            this.cbProductSystem.Text = "HAYIR";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(445, 295);
            this.label30.Name = "label30";
            this.label30.Text = "Üretim maliyeti";
            // 
            // cbProductCalculate
            // 
            this.cbProductCalculate.Items.AddRange(new object[] {
            "Son Alış Fiyatı"});
            this.cbProductCalculate.Location = new System.Drawing.Point(648, 292);
            this.cbProductCalculate.Name = "cbProductCalculate";
            this.cbProductCalculate.Size = new System.Drawing.Size(210, 21);
            this.cbProductCalculate.TabIndex = 27;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(445, 323);
            this.label31.Name = "label31";
            this.label31.Text = "Tarım sistemi";
            // 
            // cbTarimSistem
            // 
            this.cbTarimSistem.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbTarimSistem.Location = new System.Drawing.Point(648, 320);
            this.cbTarimSistem.Name = "cbTarimSistem";
            this.cbTarimSistem.Size = new System.Drawing.Size(210, 21);
            this.cbTarimSistem.TabIndex = 28;
            this.cbTarimSistem.Text = "HAYIR";
            // 
            // tpSatis
            // 
            this.tpSatis.Controls.Add(this.label32);
            this.tpSatis.Controls.Add(this.tbPriority);
            this.tpSatis.Controls.Add(this.label33);
            this.tpSatis.Controls.Add(this.tbDiscounts);
            this.tpSatis.Controls.Add(this.label34);
            this.tpSatis.Controls.Add(this.tbMaxDiscper);
            this.tpSatis.Controls.Add(this.label35);
            this.tpSatis.Controls.Add(this.tbPriceTwoFilter);
            this.tpSatis.Controls.Add(this.label36);
            this.tpSatis.Controls.Add(this.tbWeightedProductFlags);
            this.tpSatis.Controls.Add(this.label37);
            this.tpSatis.Controls.Add(this.tbAmountedProductFlags);
            this.tpSatis.Controls.Add(this.label38);
            this.tpSatis.Controls.Add(this.tbScaleProductFlags);
            this.tpSatis.Controls.Add(this.label39);
            this.tpSatis.Controls.Add(this.cbDigitsForScales);
            this.tpSatis.Controls.Add(this.label40);
            this.tpSatis.Controls.Add(this.cbPennyDigits);
            this.tpSatis.Controls.Add(this.label41);
            this.tpSatis.Controls.Add(this.cbViewName);
            this.tpSatis.Controls.Add(this.label42);
            this.tpSatis.Controls.Add(this.cbItemTwoNameView);
            this.tpSatis.Controls.Add(this.label43);
            this.tpSatis.Controls.Add(this.cbZeroUnitPrice);
            this.tpSatis.Controls.Add(this.label44);
            this.tpSatis.Controls.Add(this.cbDynamicCost);
            this.tpSatis.Controls.Add(this.label45);
            this.tpSatis.Controls.Add(this.cbFicheCancelAfterClear);
            this.tpSatis.Controls.Add(this.label46);
            this.tpSatis.Controls.Add(this.cbEntryAmountForm);
            this.tpSatis.Controls.Add(this.label47);
            this.tpSatis.Controls.Add(this.cbSuspendExplainActive);
            this.tpSatis.Controls.Add(this.label48);
            this.tpSatis.Controls.Add(this.tbSuspendDocumentNumbers);
            this.tpSatis.Controls.Add(this.label49);
            this.tpSatis.Controls.Add(this.cbCardBalance);
            this.tpSatis.Controls.Add(this.label50);
            this.tpSatis.Controls.Add(this.cbCampaignSystem);
            this.tpSatis.Controls.Add(this.label51);
            this.tpSatis.Controls.Add(this.cbAutoCampaign);
            this.tpSatis.Controls.Add(this.label52);
            this.tpSatis.Controls.Add(this.cbAutoCustomerDiscountApply);
            this.tpSatis.Controls.Add(this.label53);
            this.tpSatis.Controls.Add(this.cbGiftVoucher);
            this.tpSatis.Controls.Add(this.label54);
            this.tpSatis.Controls.Add(this.cbDesksOpenAfterLogin);
            this.tpSatis.Controls.Add(this.label55);
            this.tpSatis.Controls.Add(this.tbBranchForSalons);
            this.tpSatis.Controls.Add(this.label56);
            this.tpSatis.Controls.Add(this.tbRestaorantForTransfer);
            this.tpSatis.Controls.Add(this.label57);
            this.tpSatis.Controls.Add(this.cbOrderPrintAfterOption);
            this.tpSatis.Controls.Add(this.label58);
            this.tpSatis.Controls.Add(this.tbRezervationSetting);
            this.tpSatis.AutoScroll = true;
            this.tpSatis.Location = new System.Drawing.Point(4, 22);
            this.tpSatis.Name = "tpSatis";
            this.tpSatis.Padding = new System.Windows.Forms.Padding(3);
            this.tpSatis.Size = new System.Drawing.Size(892, 526);
            this.tpSatis.TabIndex = 1;
            this.tpSatis.Text = "Satış";
            this.tpSatis.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 15);
            this.label32.Name = "label32";
            this.label32.Text = "Fiyat önceliği";
            // 
            // tbPriority
            // 
            this.tbPriority.Location = new System.Drawing.Point(215, 12);
            this.tbPriority.Name = "tbPriority";
            this.tbPriority.Size = new System.Drawing.Size(210, 21);
            this.tbPriority.TabIndex = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 43);
            this.label33.Name = "label33";
            this.label33.Text = "İndirimler";
            // 
            // tbDiscounts
            // 
            this.tbDiscounts.Location = new System.Drawing.Point(215, 40);
            this.tbDiscounts.Name = "tbDiscounts";
            this.tbDiscounts.Size = new System.Drawing.Size(210, 21);
            this.tbDiscounts.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(12, 71);
            this.label34.Name = "label34";
            this.label34.Text = "Azami indirim (%)";
            // 
            // tbMaxDiscper
            // 
            this.tbMaxDiscper.Location = new System.Drawing.Point(215, 68);
            this.tbMaxDiscper.Name = "tbMaxDiscper";
            this.tbMaxDiscper.Size = new System.Drawing.Size(210, 21);
            this.tbMaxDiscper.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 99);
            this.label35.Name = "label35";
            this.label35.Text = "İkinci fiyat filtresi";
            // 
            // tbPriceTwoFilter
            // 
            this.tbPriceTwoFilter.Location = new System.Drawing.Point(215, 96);
            this.tbPriceTwoFilter.Name = "tbPriceTwoFilter";
            this.tbPriceTwoFilter.Size = new System.Drawing.Size(210, 21);
            this.tbPriceTwoFilter.TabIndex = 3;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 127);
            this.label36.Name = "label36";
            this.label36.Text = "Tartılı ürün ön ekleri";
            // 
            // tbWeightedProductFlags
            // 
            this.tbWeightedProductFlags.Location = new System.Drawing.Point(215, 124);
            this.tbWeightedProductFlags.Name = "tbWeightedProductFlags";
            this.tbWeightedProductFlags.Size = new System.Drawing.Size(210, 21);
            this.tbWeightedProductFlags.TabIndex = 4;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(12, 155);
            this.label37.Name = "label37";
            this.label37.Text = "Tutarlı ürün ön ekleri";
            // 
            // tbAmountedProductFlags
            // 
            this.tbAmountedProductFlags.Location = new System.Drawing.Point(215, 152);
            this.tbAmountedProductFlags.Name = "tbAmountedProductFlags";
            this.tbAmountedProductFlags.Size = new System.Drawing.Size(210, 21);
            this.tbAmountedProductFlags.TabIndex = 5;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 183);
            this.label38.Name = "label38";
            this.label38.Text = "Tartılı adetli ürün ön ekleri";
            // 
            // tbScaleProductFlags
            // 
            this.tbScaleProductFlags.Location = new System.Drawing.Point(215, 180);
            this.tbScaleProductFlags.Name = "tbScaleProductFlags";
            this.tbScaleProductFlags.Size = new System.Drawing.Size(210, 21);
            this.tbScaleProductFlags.TabIndex = 6;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(12, 211);
            this.label39.Name = "label39";
            this.label39.Text = "Terazi barkodu hanesi";
            // 
            // cbDigitsForScales
            // 
            this.cbDigitsForScales.Items.AddRange(new object[] {
            "2",
            "3"});
            this.cbDigitsForScales.Location = new System.Drawing.Point(215, 208);
            this.cbDigitsForScales.Name = "cbDigitsForScales";
            this.cbDigitsForScales.Size = new System.Drawing.Size(210, 21);
            this.cbDigitsForScales.TabIndex = 7;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(12, 239);
            this.label40.Name = "label40";
            this.label40.Text = "Kuruş hanesi";
            // 
            // cbPennyDigits
            // 
            this.cbPennyDigits.Items.AddRange(new object[] {
            "2",
            "3"});
            this.cbPennyDigits.Location = new System.Drawing.Point(215, 236);
            this.cbPennyDigits.Name = "cbPennyDigits";
            this.cbPennyDigits.Size = new System.Drawing.Size(210, 21);
            this.cbPennyDigits.TabIndex = 8;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(12, 267);
            this.label41.Name = "label41";
            this.label41.Text = "Görünen malzeme adı";
            // 
            // cbViewName
            // 
            this.cbViewName.Items.AddRange(new object[] {
            "NAME",
            "NAME2",
            "NAME3",
            "NAME4"});
            this.cbViewName.Location = new System.Drawing.Point(215, 264);
            this.cbViewName.Name = "cbViewName";
            this.cbViewName.Size = new System.Drawing.Size(210, 21);
            this.cbViewName.TabIndex = 9;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 295);
            this.label42.Name = "label42";
            this.label42.Text = "Malzeme ikinci adı";
            // 
            // cbItemTwoNameView
            // 
            this.cbItemTwoNameView.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbItemTwoNameView.Location = new System.Drawing.Point(215, 292);
            this.cbItemTwoNameView.Name = "cbItemTwoNameView";
            this.cbItemTwoNameView.Size = new System.Drawing.Size(210, 21);
            this.cbItemTwoNameView.TabIndex = 10;
            this.cbItemTwoNameView.Text = "HAYIR";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(12, 323);
            this.label43.Name = "label43";
            this.label43.Text = "Sıfır fiyatlı satır eklensin";
            // 
            // cbZeroUnitPrice
            // 
            this.cbZeroUnitPrice.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbZeroUnitPrice.Location = new System.Drawing.Point(215, 320);
            this.cbZeroUnitPrice.Name = "cbZeroUnitPrice";
            this.cbZeroUnitPrice.Size = new System.Drawing.Size(210, 21);
            this.cbZeroUnitPrice.TabIndex = 11;
            this.cbZeroUnitPrice.Text = "HAYIR";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(12, 351);
            this.label44.Name = "label44";
            this.label44.Text = "Dinamik maliyet";
            // 
            // cbDynamicCost
            // 
            this.cbDynamicCost.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbDynamicCost.Location = new System.Drawing.Point(215, 348);
            this.cbDynamicCost.Name = "cbDynamicCost";
            this.cbDynamicCost.Size = new System.Drawing.Size(210, 21);
            this.cbDynamicCost.TabIndex = 12;
            this.cbDynamicCost.Text = "HAYIR";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(12, 379);
            this.label45.Name = "label45";
            this.label45.Text = "İptalden sonra fişi temizle";
            // 
            // cbFicheCancelAfterClear
            // 
            this.cbFicheCancelAfterClear.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbFicheCancelAfterClear.Location = new System.Drawing.Point(215, 376);
            this.cbFicheCancelAfterClear.Name = "cbFicheCancelAfterClear";
            this.cbFicheCancelAfterClear.Size = new System.Drawing.Size(210, 21);
            this.cbFicheCancelAfterClear.TabIndex = 13;
            this.cbFicheCancelAfterClear.Text = "HAYIR";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(12, 407);
            this.label46.Name = "label46";
            this.label46.Text = "Miktar giriş ekranı";
            // 
            // cbEntryAmountForm
            // 
            this.cbEntryAmountForm.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbEntryAmountForm.Location = new System.Drawing.Point(215, 404);
            this.cbEntryAmountForm.Name = "cbEntryAmountForm";
            this.cbEntryAmountForm.Size = new System.Drawing.Size(210, 21);
            this.cbEntryAmountForm.TabIndex = 14;
            this.cbEntryAmountForm.Text = "HAYIR";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(12, 435);
            this.label47.Name = "label47";
            this.label47.Text = "Askı açıklaması";
            // 
            // cbSuspendExplainActive
            // 
            this.cbSuspendExplainActive.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbSuspendExplainActive.Location = new System.Drawing.Point(215, 432);
            this.cbSuspendExplainActive.Name = "cbSuspendExplainActive";
            this.cbSuspendExplainActive.Size = new System.Drawing.Size(210, 21);
            this.cbSuspendExplainActive.TabIndex = 15;
            this.cbSuspendExplainActive.Text = "HAYIR";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(12, 463);
            this.label48.Name = "label48";
            this.label48.Text = "Askı yetki belge türleri";
            // 
            // tbSuspendDocumentNumbers
            // 
            this.tbSuspendDocumentNumbers.Location = new System.Drawing.Point(215, 460);
            this.tbSuspendDocumentNumbers.Name = "tbSuspendDocumentNumbers";
            this.tbSuspendDocumentNumbers.Size = new System.Drawing.Size(210, 21);
            this.tbSuspendDocumentNumbers.TabIndex = 16;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(445, 15);
            this.label49.Name = "label49";
            this.label49.Text = "Kart bakiyesi";
            // 
            // cbCardBalance
            // 
            this.cbCardBalance.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbCardBalance.Location = new System.Drawing.Point(648, 12);
            this.cbCardBalance.Name = "cbCardBalance";
            this.cbCardBalance.Size = new System.Drawing.Size(210, 21);
            this.cbCardBalance.TabIndex = 17;
            this.cbCardBalance.Text = "HAYIR";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(445, 43);
            this.label50.Name = "label50";
            this.label50.Text = "Kampanya sistemi";
            // 
            // cbCampaignSystem
            // 
            this.cbCampaignSystem.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbCampaignSystem.Location = new System.Drawing.Point(648, 40);
            this.cbCampaignSystem.Name = "cbCampaignSystem";
            this.cbCampaignSystem.Size = new System.Drawing.Size(210, 21);
            this.cbCampaignSystem.TabIndex = 18;
            this.cbCampaignSystem.Text = "HAYIR";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(445, 71);
            this.label51.Name = "label51";
            this.label51.Text = "Kampanyalar otomatik";
            // 
            // cbAutoCampaign
            // 
            this.cbAutoCampaign.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbAutoCampaign.Location = new System.Drawing.Point(648, 68);
            this.cbAutoCampaign.Name = "cbAutoCampaign";
            this.cbAutoCampaign.Size = new System.Drawing.Size(210, 21);
            this.cbAutoCampaign.TabIndex = 19;
            this.cbAutoCampaign.Text = "HAYIR";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(445, 99);
            this.label52.Name = "label52";
            this.label52.Text = "Cari indirimi otomatik";
            // 
            // cbAutoCustomerDiscountApply
            // 
            this.cbAutoCustomerDiscountApply.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbAutoCustomerDiscountApply.Location = new System.Drawing.Point(648, 96);
            this.cbAutoCustomerDiscountApply.Name = "cbAutoCustomerDiscountApply";
            this.cbAutoCustomerDiscountApply.Size = new System.Drawing.Size(210, 21);
            this.cbAutoCustomerDiscountApply.TabIndex = 20;
            this.cbAutoCustomerDiscountApply.Text = "HAYIR";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(445, 127);
            this.label53.Name = "label53";
            this.label53.Text = "Hediye çeki sistemi";
            // 
            // cbGiftVoucher
            // 
            this.cbGiftVoucher.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbGiftVoucher.Location = new System.Drawing.Point(648, 124);
            this.cbGiftVoucher.Name = "cbGiftVoucher";
            this.cbGiftVoucher.Size = new System.Drawing.Size(210, 21);
            this.cbGiftVoucher.TabIndex = 21;
            this.cbGiftVoucher.Text = "HAYIR";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(445, 155);
            this.label54.Name = "label54";
            this.label54.Text = "Girişte masalar açılsın";
            // 
            // cbDesksOpenAfterLogin
            // 
            this.cbDesksOpenAfterLogin.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbDesksOpenAfterLogin.Location = new System.Drawing.Point(648, 152);
            this.cbDesksOpenAfterLogin.Name = "cbDesksOpenAfterLogin";
            this.cbDesksOpenAfterLogin.Size = new System.Drawing.Size(210, 21);
            this.cbDesksOpenAfterLogin.TabIndex = 22;
            this.cbDesksOpenAfterLogin.Text = "HAYIR";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(445, 183);
            this.label55.Name = "label55";
            this.label55.Text = "Salon şubesi";
            // 
            // tbBranchForSalons
            // 
            this.tbBranchForSalons.Location = new System.Drawing.Point(648, 180);
            this.tbBranchForSalons.Name = "tbBranchForSalons";
            this.tbBranchForSalons.Size = new System.Drawing.Size(210, 21);
            this.tbBranchForSalons.TabIndex = 23;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(445, 211);
            this.label56.Name = "label56";
            this.label56.Text = "Transfer restoranı";
            // 
            // tbRestaorantForTransfer
            // 
            this.tbRestaorantForTransfer.Location = new System.Drawing.Point(648, 208);
            this.tbRestaorantForTransfer.Name = "tbRestaorantForTransfer";
            this.tbRestaorantForTransfer.Size = new System.Drawing.Size(210, 21);
            this.tbRestaorantForTransfer.TabIndex = 24;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(445, 239);
            this.label57.Name = "label57";
            this.label57.Text = "Sipariş sonrası yazdırma";
            // 
            // cbOrderPrintAfterOption
            // 
            this.cbOrderPrintAfterOption.Location = new System.Drawing.Point(648, 236);
            this.cbOrderPrintAfterOption.Name = "cbOrderPrintAfterOption";
            this.cbOrderPrintAfterOption.Size = new System.Drawing.Size(210, 21);
            this.cbOrderPrintAfterOption.TabIndex = 25;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(445, 267);
            this.label58.Name = "label58";
            this.label58.Text = "Rezervasyon ayarı";
            // 
            // tbRezervationSetting
            // 
            this.tbRezervationSetting.Location = new System.Drawing.Point(648, 264);
            this.tbRezervationSetting.Name = "tbRezervationSetting";
            this.tbRezervationSetting.Size = new System.Drawing.Size(210, 21);
            this.tbRezervationSetting.TabIndex = 26;
            // 
            // tpBelge
            // 
            this.tpBelge.Controls.Add(this.label59);
            this.tpBelge.Controls.Add(this.tbHead);
            this.tpBelge.Controls.Add(this.label60);
            this.tpBelge.Controls.Add(this.tbHeadLine1);
            this.tpBelge.Controls.Add(this.label61);
            this.tpBelge.Controls.Add(this.tbHeadLine2);
            this.tpBelge.Controls.Add(this.label62);
            this.tpBelge.Controls.Add(this.tbHeadLine3);
            this.tpBelge.Controls.Add(this.label63);
            this.tpBelge.Controls.Add(this.tbFooterMessage);
            this.tpBelge.Controls.Add(this.label64);
            this.tpBelge.Controls.Add(this.cbReceiptPrint);
            this.tpBelge.Controls.Add(this.label65);
            this.tpBelge.Controls.Add(this.cbReceipSelect);
            this.tpBelge.Controls.Add(this.label66);
            this.tpBelge.Controls.Add(this.cbReceiptPrintSelect);
            this.tpBelge.Controls.Add(this.label67);
            this.tpBelge.Controls.Add(this.tbReceipPrintCount);
            this.tpBelge.Controls.Add(this.label68);
            this.tpBelge.Controls.Add(this.cbDocType);
            this.tpBelge.Controls.Add(this.label69);
            this.tpBelge.Controls.Add(this.cbDocPrint);
            this.tpBelge.Controls.Add(this.label70);
            this.tpBelge.Controls.Add(this.cbDotMatrix);
            this.tpBelge.Controls.Add(this.label71);
            this.tpBelge.Controls.Add(this.cbPreview);
            this.tpBelge.Controls.Add(this.label72);
            this.tpBelge.Controls.Add(this.cbTotalView);
            this.tpBelge.Controls.Add(this.label73);
            this.tpBelge.Controls.Add(this.cbBelgeTuru);
            this.tpBelge.Controls.Add(this.label74);
            this.tpBelge.Controls.Add(this.cbInvoiceType);
            this.tpBelge.Controls.Add(this.label75);
            this.tpBelge.Controls.Add(this.tvEFaturaNo);
            this.tpBelge.Controls.Add(this.label76);
            this.tpBelge.Controls.Add(this.tvEArsivno);
            this.tpBelge.Controls.Add(this.label77);
            this.tpBelge.Controls.Add(this.EIrsaliyeNo);
            this.tpBelge.Controls.Add(this.label78);
            this.tpBelge.Controls.Add(this.tbGondericiBirimEtiketi);
            this.tpBelge.Controls.Add(this.label79);
            this.tpBelge.Controls.Add(this.cbSatinAlmaFaturaGiris);
            this.tpBelge.Controls.Add(this.label80);
            this.tpBelge.Controls.Add(this.tbCustomerPicture);
            this.tpBelge.Controls.Add(this.label81);
            this.tpBelge.Controls.Add(this.tbDealerPicture);
            this.tpBelge.AutoScroll = true;
            this.tpBelge.Location = new System.Drawing.Point(4, 22);
            this.tpBelge.Name = "tpBelge";
            this.tpBelge.Padding = new System.Windows.Forms.Padding(3);
            this.tpBelge.Size = new System.Drawing.Size(892, 526);
            this.tpBelge.TabIndex = 2;
            this.tpBelge.Text = "Fiş / Belge";
            this.tpBelge.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(12, 15);
            this.label59.Name = "label59";
            this.label59.Text = "Fiş başlığı";
            // 
            // tbHead
            // 
            this.tbHead.Location = new System.Drawing.Point(215, 12);
            this.tbHead.Name = "tbHead";
            this.tbHead.Size = new System.Drawing.Size(210, 21);
            this.tbHead.TabIndex = 0;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(12, 43);
            this.label60.Name = "label60";
            this.label60.Text = "Mesaj satırı 1";
            // 
            // tbHeadLine1
            // 
            this.tbHeadLine1.Location = new System.Drawing.Point(215, 40);
            this.tbHeadLine1.Name = "tbHeadLine1";
            this.tbHeadLine1.Size = new System.Drawing.Size(210, 21);
            this.tbHeadLine1.TabIndex = 1;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(12, 71);
            this.label61.Name = "label61";
            this.label61.Text = "Mesaj satırı 2";
            // 
            // tbHeadLine2
            // 
            this.tbHeadLine2.Location = new System.Drawing.Point(215, 68);
            this.tbHeadLine2.Name = "tbHeadLine2";
            this.tbHeadLine2.Size = new System.Drawing.Size(210, 21);
            this.tbHeadLine2.TabIndex = 2;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(12, 99);
            this.label62.Name = "label62";
            this.label62.Text = "Mesaj satırı 3";
            // 
            // tbHeadLine3
            // 
            this.tbHeadLine3.Location = new System.Drawing.Point(215, 96);
            this.tbHeadLine3.Name = "tbHeadLine3";
            this.tbHeadLine3.Size = new System.Drawing.Size(210, 21);
            this.tbHeadLine3.TabIndex = 3;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(12, 127);
            this.label63.Name = "label63";
            this.label63.Text = "Alt mesaj";
            // 
            // tbFooterMessage
            // 
            this.tbFooterMessage.Location = new System.Drawing.Point(215, 124);
            this.tbFooterMessage.Name = "tbFooterMessage";
            this.tbFooterMessage.Size = new System.Drawing.Size(210, 21);
            this.tbFooterMessage.TabIndex = 4;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(12, 155);
            this.label64.Name = "label64";
            this.label64.Text = "Fiş yazdır";
            // 
            // cbReceiptPrint
            // 
            this.cbReceiptPrint.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbReceiptPrint.Location = new System.Drawing.Point(215, 152);
            this.cbReceiptPrint.Name = "cbReceiptPrint";
            this.cbReceiptPrint.Size = new System.Drawing.Size(210, 21);
            this.cbReceiptPrint.TabIndex = 5;
            this.cbReceiptPrint.Text = "HAYIR";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(12, 183);
            this.label65.Name = "label65";
            this.label65.Text = "Fiş seçimi";
            // 
            // cbReceipSelect
            // 
            this.cbReceipSelect.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbReceipSelect.Location = new System.Drawing.Point(215, 180);
            this.cbReceipSelect.Name = "cbReceipSelect";
            this.cbReceipSelect.Size = new System.Drawing.Size(210, 21);
            this.cbReceipSelect.TabIndex = 6;
            this.cbReceipSelect.Text = "HAYIR";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(12, 211);
            this.label66.Name = "label66";
            this.label66.Text = "Yazdırma sorulsun";
            // 
            // cbReceiptPrintSelect
            // 
            this.cbReceiptPrintSelect.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbReceiptPrintSelect.Location = new System.Drawing.Point(215, 208);
            this.cbReceiptPrintSelect.Name = "cbReceiptPrintSelect";
            this.cbReceiptPrintSelect.Size = new System.Drawing.Size(210, 21);
            this.cbReceiptPrintSelect.TabIndex = 7;
            this.cbReceiptPrintSelect.Text = "HAYIR";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(12, 239);
            this.label67.Name = "label67";
            this.label67.Text = "Fiş yazdırma adedi";
            // 
            // tbReceipPrintCount
            // 
            this.tbReceipPrintCount.Location = new System.Drawing.Point(215, 236);
            this.tbReceipPrintCount.Name = "tbReceipPrintCount";
            this.tbReceipPrintCount.Size = new System.Drawing.Size(210, 21);
            this.tbReceipPrintCount.TabIndex = 8;
            this.tbReceipPrintCount.Text = "1";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(12, 267);
            this.label68.Name = "label68";
            this.label68.Text = "Belge tipi";
            // 
            // cbDocType
            // 
            this.cbDocType.Location = new System.Drawing.Point(215, 264);
            this.cbDocType.Name = "cbDocType";
            this.cbDocType.Size = new System.Drawing.Size(210, 21);
            this.cbDocType.TabIndex = 9;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(12, 295);
            this.label69.Name = "label69";
            this.label69.Text = "Belge yazdır";
            // 
            // cbDocPrint
            // 
            this.cbDocPrint.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbDocPrint.Location = new System.Drawing.Point(215, 292);
            this.cbDocPrint.Name = "cbDocPrint";
            this.cbDocPrint.Size = new System.Drawing.Size(210, 21);
            this.cbDocPrint.TabIndex = 10;
            this.cbDocPrint.Text = "HAYIR";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(12, 323);
            this.label70.Name = "label70";
            this.label70.Text = "Nokta vuruşlu yazıcı";
            // 
            // cbDotMatrix
            // 
            this.cbDotMatrix.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbDotMatrix.Location = new System.Drawing.Point(215, 320);
            this.cbDotMatrix.Name = "cbDotMatrix";
            this.cbDotMatrix.Size = new System.Drawing.Size(210, 21);
            this.cbDotMatrix.TabIndex = 11;
            this.cbDotMatrix.Text = "HAYIR";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(12, 351);
            this.label71.Name = "label71";
            this.label71.Text = "Baskı önizleme";
            // 
            // cbPreview
            // 
            this.cbPreview.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbPreview.Location = new System.Drawing.Point(215, 348);
            this.cbPreview.Name = "cbPreview";
            this.cbPreview.Size = new System.Drawing.Size(210, 21);
            this.cbPreview.TabIndex = 12;
            this.cbPreview.Text = "HAYIR";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(12, 379);
            this.label72.Name = "label72";
            this.label72.Text = "KDV matrahı göster";
            // 
            // cbTotalView
            // 
            this.cbTotalView.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbTotalView.Location = new System.Drawing.Point(215, 376);
            this.cbTotalView.Name = "cbTotalView";
            this.cbTotalView.Size = new System.Drawing.Size(210, 21);
            this.cbTotalView.TabIndex = 13;
            this.cbTotalView.Text = "HAYIR";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(12, 407);
            this.label73.Name = "label73";
            this.label73.Text = "Varsayılan belge";
            // 
            // cbBelgeTuru
            // 
            this.cbBelgeTuru.Items.AddRange(new object[] {
            "FİŞ",
            "FATURA"});
            this.cbBelgeTuru.Location = new System.Drawing.Point(215, 404);
            this.cbBelgeTuru.Name = "cbBelgeTuru";
            this.cbBelgeTuru.Size = new System.Drawing.Size(210, 21);
            this.cbBelgeTuru.TabIndex = 14;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(12, 435);
            this.label74.Name = "label74";
            this.label74.Text = "Fatura tipi";
            // 
            // cbInvoiceType
            // 
            this.cbInvoiceType.Items.AddRange(new object[] {
            "e-Arşiv Faturası",
            "e-Fatura"});
            this.cbInvoiceType.Location = new System.Drawing.Point(215, 432);
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.Size = new System.Drawing.Size(210, 21);
            this.cbInvoiceType.TabIndex = 15;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(12, 463);
            this.label75.Name = "label75";
            this.label75.Text = "e-Fatura numarası";
            // 
            // tvEFaturaNo
            // 
            this.tvEFaturaNo.Location = new System.Drawing.Point(215, 460);
            this.tvEFaturaNo.Name = "tvEFaturaNo";
            this.tvEFaturaNo.Size = new System.Drawing.Size(210, 21);
            this.tvEFaturaNo.TabIndex = 16;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(445, 15);
            this.label76.Name = "label76";
            this.label76.Text = "e-Arşiv numarası";
            // 
            // tvEArsivno
            // 
            this.tvEArsivno.Location = new System.Drawing.Point(648, 12);
            this.tvEArsivno.Name = "tvEArsivno";
            this.tvEArsivno.Size = new System.Drawing.Size(210, 21);
            this.tvEArsivno.TabIndex = 17;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(445, 43);
            this.label77.Name = "label77";
            this.label77.Text = "e-İrsaliye numarası";
            // 
            // EIrsaliyeNo
            // 
            this.EIrsaliyeNo.Location = new System.Drawing.Point(648, 40);
            this.EIrsaliyeNo.Name = "EIrsaliyeNo";
            this.EIrsaliyeNo.Size = new System.Drawing.Size(210, 21);
            this.EIrsaliyeNo.TabIndex = 18;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(445, 71);
            this.label78.Name = "label78";
            this.label78.Text = "Gönderici birim etiketi";
            // 
            // tbGondericiBirimEtiketi
            // 
            this.tbGondericiBirimEtiketi.Location = new System.Drawing.Point(648, 68);
            this.tbGondericiBirimEtiketi.Name = "tbGondericiBirimEtiketi";
            this.tbGondericiBirimEtiketi.Size = new System.Drawing.Size(210, 21);
            this.tbGondericiBirimEtiketi.TabIndex = 19;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(445, 99);
            this.label79.Name = "label79";
            this.label79.Text = "Satın alma faturası girişi";
            // 
            // cbSatinAlmaFaturaGiris
            // 
            this.cbSatinAlmaFaturaGiris.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbSatinAlmaFaturaGiris.Location = new System.Drawing.Point(648, 96);
            this.cbSatinAlmaFaturaGiris.Name = "cbSatinAlmaFaturaGiris";
            this.cbSatinAlmaFaturaGiris.Size = new System.Drawing.Size(210, 21);
            this.cbSatinAlmaFaturaGiris.TabIndex = 20;
            this.cbSatinAlmaFaturaGiris.Text = "HAYIR";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(445, 127);
            this.label80.Name = "label80";
            this.label80.Text = "Müşteri resmi";
            // 
            // tbCustomerPicture
            // 
            this.tbCustomerPicture.Location = new System.Drawing.Point(648, 124);
            this.tbCustomerPicture.Name = "tbCustomerPicture";
            this.tbCustomerPicture.Size = new System.Drawing.Size(210, 21);
            this.tbCustomerPicture.TabIndex = 21;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(445, 155);
            this.label81.Name = "label81";
            this.label81.Text = "Bayi resmi";
            // 
            // tbDealerPicture
            // 
            this.tbDealerPicture.Location = new System.Drawing.Point(648, 152);
            this.tbDealerPicture.Name = "tbDealerPicture";
            this.tbDealerPicture.Size = new System.Drawing.Size(210, 21);
            this.tbDealerPicture.TabIndex = 22;
            // 
            // tpCihaz
            // 
            this.tpCihaz.Controls.Add(this.label2);
            this.tpCihaz.Controls.Add(this.cbScaleType);
            this.tpCihaz.Controls.Add(this.label1);
            this.tpCihaz.Controls.Add(this.cbScaleComPort);
            this.tpCihaz.Controls.Add(this.label82);
            this.tpCihaz.Controls.Add(this.cbScaleActive);
            this.tpCihaz.Controls.Add(this.label83);
            this.tpCihaz.Controls.Add(this.cbScaleReadType);
            this.tpCihaz.Controls.Add(this.label84);
            this.tpCihaz.Controls.Add(this.cbBaundRate);
            this.tpCihaz.Controls.Add(this.label85);
            this.tpCihaz.Controls.Add(this.cbKantar);
            this.tpCihaz.Controls.Add(this.label86);
            this.tpCihaz.Controls.Add(this.cbScaleAutoSending);
            this.tpCihaz.Controls.Add(this.label87);
            this.tpCihaz.Controls.Add(this.cbAutoTare);
            this.tpCihaz.Controls.Add(this.label88);
            this.tpCihaz.Controls.Add(this.cbOfflineBalance);
            this.tpCihaz.Controls.Add(this.label89);
            this.tpCihaz.Controls.Add(this.cbCashOtoOpen);
            this.tpCihaz.Controls.Add(this.label90);
            this.tpCihaz.Controls.Add(this.cbDisplayAktif);
            this.tpCihaz.Controls.Add(this.label91);
            this.tpCihaz.Controls.Add(this.cbDisplayPortName);
            this.tpCihaz.Controls.Add(this.label92);
            this.tpCihaz.Controls.Add(this.cbDisplayMarka);
            this.tpCihaz.Controls.Add(this.label93);
            this.tpCihaz.Controls.Add(this.cbDisplayTipi);
            this.tpCihaz.Controls.Add(this.label94);
            this.tpCihaz.Controls.Add(this.tbDisplayKarakter);
            this.tpCihaz.Controls.Add(this.label95);
            this.tpCihaz.Controls.Add(this.cbSecondSecreen);
            this.tpCihaz.AutoScroll = true;
            this.tpCihaz.Location = new System.Drawing.Point(4, 22);
            this.tpCihaz.Name = "tpCihaz";
            this.tpCihaz.Padding = new System.Windows.Forms.Padding(3);
            this.tpCihaz.Size = new System.Drawing.Size(892, 526);
            this.tpCihaz.TabIndex = 3;
            this.tpCihaz.Text = "Terazi / Ekran";
            this.tpCihaz.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Terazi tipi";
            // 
            // cbScaleType
            // 
            this.cbScaleType.Location = new System.Drawing.Point(215, 12);
            this.cbScaleType.Name = "cbScaleType";
            this.cbScaleType.Size = new System.Drawing.Size(210, 21);
            this.cbScaleType.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Text = "Terazi portu";
            // 
            // cbScaleComPort
            // 
            this.cbScaleComPort.Location = new System.Drawing.Point(215, 40);
            this.cbScaleComPort.Name = "cbScaleComPort";
            this.cbScaleComPort.Size = new System.Drawing.Size(210, 21);
            this.cbScaleComPort.TabIndex = 1;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(12, 71);
            this.label82.Name = "label82";
            this.label82.Text = "Terazi aktif";
            // 
            // cbScaleActive
            // 
            this.cbScaleActive.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbScaleActive.Location = new System.Drawing.Point(215, 68);
            this.cbScaleActive.Name = "cbScaleActive";
            this.cbScaleActive.Size = new System.Drawing.Size(210, 21);
            this.cbScaleActive.TabIndex = 2;
            this.cbScaleActive.Text = "HAYIR";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(12, 99);
            this.label83.Name = "label83";
            this.label83.Text = "Okuma şekli";
            // 
            // cbScaleReadType
            // 
            this.cbScaleReadType.Items.AddRange(new object[] {
            "ReadExisting",
            "ReadLine"});
            this.cbScaleReadType.Location = new System.Drawing.Point(215, 96);
            this.cbScaleReadType.Name = "cbScaleReadType";
            this.cbScaleReadType.Size = new System.Drawing.Size(210, 21);
            this.cbScaleReadType.TabIndex = 3;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(12, 127);
            this.label84.Name = "label84";
            this.label84.Text = "Baud hızı";
            // 
            // cbBaundRate
            // 
            this.cbBaundRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbBaundRate.Location = new System.Drawing.Point(215, 124);
            this.cbBaundRate.Name = "cbBaundRate";
            this.cbBaundRate.Size = new System.Drawing.Size(210, 21);
            this.cbBaundRate.TabIndex = 4;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(12, 155);
            this.label85.Name = "label85";
            this.label85.Text = "Kantar";
            // 
            // cbKantar
            // 
            this.cbKantar.Items.AddRange(new object[] {
            "AKTİF",
            "PASİF"});
            this.cbKantar.Location = new System.Drawing.Point(215, 152);
            this.cbKantar.Name = "cbKantar";
            this.cbKantar.Size = new System.Drawing.Size(210, 21);
            this.cbKantar.TabIndex = 5;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(12, 183);
            this.label86.Name = "label86";
            this.label86.Text = "Teraziye otomatik gönder";
            // 
            // cbScaleAutoSending
            // 
            this.cbScaleAutoSending.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbScaleAutoSending.Location = new System.Drawing.Point(215, 180);
            this.cbScaleAutoSending.Name = "cbScaleAutoSending";
            this.cbScaleAutoSending.Size = new System.Drawing.Size(210, 21);
            this.cbScaleAutoSending.TabIndex = 6;
            this.cbScaleAutoSending.Text = "HAYIR";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(12, 211);
            this.label87.Name = "label87";
            this.label87.Text = "Otomatik dara";
            // 
            // cbAutoTare
            // 
            this.cbAutoTare.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbAutoTare.Location = new System.Drawing.Point(215, 208);
            this.cbAutoTare.Name = "cbAutoTare";
            this.cbAutoTare.Size = new System.Drawing.Size(210, 21);
            this.cbAutoTare.TabIndex = 7;
            this.cbAutoTare.Text = "HAYIR";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(12, 239);
            this.label88.Name = "label88";
            this.label88.Text = "Çevrimdışı bakiye";
            // 
            // cbOfflineBalance
            // 
            this.cbOfflineBalance.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbOfflineBalance.Location = new System.Drawing.Point(215, 236);
            this.cbOfflineBalance.Name = "cbOfflineBalance";
            this.cbOfflineBalance.Size = new System.Drawing.Size(210, 21);
            this.cbOfflineBalance.TabIndex = 8;
            this.cbOfflineBalance.Text = "HAYIR";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(12, 267);
            this.label89.Name = "label89";
            this.label89.Text = "Çekmece otomatik açılsın";
            // 
            // cbCashOtoOpen
            // 
            this.cbCashOtoOpen.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbCashOtoOpen.Location = new System.Drawing.Point(215, 264);
            this.cbCashOtoOpen.Name = "cbCashOtoOpen";
            this.cbCashOtoOpen.Size = new System.Drawing.Size(210, 21);
            this.cbCashOtoOpen.TabIndex = 9;
            this.cbCashOtoOpen.Text = "HAYIR";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(12, 295);
            this.label90.Name = "label90";
            this.label90.Text = "Müşteri ekranı aktif";
            // 
            // cbDisplayAktif
            // 
            this.cbDisplayAktif.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbDisplayAktif.Location = new System.Drawing.Point(215, 292);
            this.cbDisplayAktif.Name = "cbDisplayAktif";
            this.cbDisplayAktif.Size = new System.Drawing.Size(210, 21);
            this.cbDisplayAktif.TabIndex = 10;
            this.cbDisplayAktif.Text = "HAYIR";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(12, 323);
            this.label91.Name = "label91";
            this.label91.Text = "Ekran portu";
            // 
            // cbDisplayPortName
            // 
            this.cbDisplayPortName.Location = new System.Drawing.Point(215, 320);
            this.cbDisplayPortName.Name = "cbDisplayPortName";
            this.cbDisplayPortName.Size = new System.Drawing.Size(210, 21);
            this.cbDisplayPortName.TabIndex = 11;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(12, 351);
            this.label92.Name = "label92";
            this.label92.Text = "Ekran markası";
            // 
            // cbDisplayMarka
            // 
            this.cbDisplayMarka.Location = new System.Drawing.Point(215, 348);
            this.cbDisplayMarka.Name = "cbDisplayMarka";
            this.cbDisplayMarka.Size = new System.Drawing.Size(210, 21);
            this.cbDisplayMarka.TabIndex = 12;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(12, 379);
            this.label93.Name = "label93";
            this.label93.Text = "Ekran tipi";
            // 
            // cbDisplayTipi
            // 
            this.cbDisplayTipi.Location = new System.Drawing.Point(215, 376);
            this.cbDisplayTipi.Name = "cbDisplayTipi";
            this.cbDisplayTipi.Size = new System.Drawing.Size(210, 21);
            this.cbDisplayTipi.TabIndex = 13;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(12, 407);
            this.label94.Name = "label94";
            this.label94.Text = "Ekran karakter sayısı";
            // 
            // tbDisplayKarakter
            // 
            this.tbDisplayKarakter.Location = new System.Drawing.Point(215, 404);
            this.tbDisplayKarakter.Name = "tbDisplayKarakter";
            this.tbDisplayKarakter.Size = new System.Drawing.Size(210, 21);
            this.tbDisplayKarakter.TabIndex = 14;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(12, 435);
            this.label95.Name = "label95";
            this.label95.Text = "İkinci ekran";
            // 
            // cbSecondSecreen
            // 
            this.cbSecondSecreen.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbSecondSecreen.Location = new System.Drawing.Point(215, 432);
            this.cbSecondSecreen.Name = "cbSecondSecreen";
            this.cbSecondSecreen.Size = new System.Drawing.Size(210, 21);
            this.cbSecondSecreen.TabIndex = 15;
            this.cbSecondSecreen.Text = "HAYIR";
            // 
            // tpYnk
            // 
            this.tpYnk.Controls.Add(this.label96);
            this.tpYnk.Controls.Add(this.cbYnkActive);
            this.tpYnk.Controls.Add(this.label97);
            this.tpYnk.Controls.Add(this.cbCashRegisterName);
            this.tpYnk.Controls.Add(this.label98);
            this.tpYnk.Controls.Add(this.cbYnkVersion);
            this.tpYnk.Controls.Add(this.label99);
            this.tpYnk.Controls.Add(this.tbYnkPath);
            this.tpYnk.Controls.Add(this.label100);
            this.tpYnk.Controls.Add(this.tbynklimit);
            this.tpYnk.Controls.Add(this.label101);
            this.tpYnk.Controls.Add(this.tbTimeOutValue);
            this.tpYnk.Controls.Add(this.label102);
            this.tpYnk.Controls.Add(this.cbynkreturn);
            this.tpYnk.Controls.Add(this.label103);
            this.tpYnk.Controls.Add(this.cbynkopensale);
            this.tpYnk.Controls.Add(this.label104);
            this.tpYnk.Controls.Add(this.cbynkticketsale);
            this.tpYnk.Controls.Add(this.label105);
            this.tpYnk.Controls.Add(this.cbynkbankeftsale);
            this.tpYnk.Controls.Add(this.label106);
            this.tpYnk.Controls.Add(this.cbynkfreesale);
            this.tpYnk.Controls.Add(this.label107);
            this.tpYnk.Controls.Add(this.cbYnkYazdirKullaniciUyarilacak);
            this.tpYnk.Controls.Add(this.label108);
            this.tpYnk.Controls.Add(this.tbPavoRestUrl);
            this.tpYnk.Controls.Add(this.label109);
            this.tpYnk.Controls.Add(this.tbPavoSerialNumber);
            this.tpYnk.Controls.Add(this.label110);
            this.tpYnk.Controls.Add(this.tbPavoRestUrl2);
            this.tpYnk.Controls.Add(this.label111);
            this.tpYnk.Controls.Add(this.tbPavoSerialNumber2);
            this.tpYnk.Controls.Add(this.label112);
            this.tpYnk.Controls.Add(this.cbPavoReceiptWidth);
            this.tpYnk.Controls.Add(this.label113);
            this.tpYnk.Controls.Add(this.cbPrintMerchantReceipt);
            this.tpYnk.Controls.Add(this.label114);
            this.tpYnk.Controls.Add(this.cbPavoEdocUse);
            this.tpYnk.Controls.Add(this.label115);
            this.tpYnk.Controls.Add(this.cbPavoLogWrite);
            this.tpYnk.Controls.Add(this.label116);
            this.tpYnk.Controls.Add(this.cbCachDocNumberWriteLogo);
            this.tpYnk.Controls.Add(this.label117);
            this.tpYnk.Controls.Add(this.tbPavoMessage);
            this.tpYnk.Controls.Add(this.label118);
            this.tpYnk.Controls.Add(this.tbhuginurl);
            this.tpYnk.Controls.Add(this.label119);
            this.tpYnk.Controls.Add(this.tbhuginserialno);
            this.tpYnk.AutoScroll = true;
            this.tpYnk.Location = new System.Drawing.Point(4, 22);
            this.tpYnk.Name = "tpYnk";
            this.tpYnk.Padding = new System.Windows.Forms.Padding(3);
            this.tpYnk.Size = new System.Drawing.Size(892, 526);
            this.tpYnk.TabIndex = 4;
            this.tpYnk.Text = "Yeni Nesil Kasa";
            this.tpYnk.UseVisualStyleBackColor = true;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(12, 15);
            this.label96.Name = "label96";
            this.label96.Text = "Yeni nesil kasa aktif";
            // 
            // cbYnkActive
            // 
            this.cbYnkActive.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbYnkActive.Location = new System.Drawing.Point(215, 12);
            this.cbYnkActive.Name = "cbYnkActive";
            this.cbYnkActive.Size = new System.Drawing.Size(210, 21);
            this.cbYnkActive.TabIndex = 0;
            this.cbYnkActive.Text = "HAYIR";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(12, 43);
            this.label97.Name = "label97";
            this.label97.Text = "Kasa adı";
            // 
            // cbCashRegisterName
            // 
            this.cbCashRegisterName.Location = new System.Drawing.Point(215, 40);
            this.cbCashRegisterName.Name = "cbCashRegisterName";
            this.cbCashRegisterName.Size = new System.Drawing.Size(210, 21);
            this.cbCashRegisterName.TabIndex = 1;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(12, 71);
            this.label98.Name = "label98";
            this.label98.Text = "Kasa sürümü";
            // 
            // cbYnkVersion
            // 
            this.cbYnkVersion.Location = new System.Drawing.Point(215, 68);
            this.cbYnkVersion.Name = "cbYnkVersion";
            this.cbYnkVersion.Size = new System.Drawing.Size(210, 21);
            this.cbYnkVersion.TabIndex = 2;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(12, 99);
            this.label99.Name = "label99";
            this.label99.Text = "Kasa dosyası";
            // 
            // tbYnkPath
            // 
            this.tbYnkPath.Location = new System.Drawing.Point(215, 96);
            this.tbYnkPath.Name = "tbYnkPath";
            this.tbYnkPath.Size = new System.Drawing.Size(210, 21);
            this.tbYnkPath.TabIndex = 3;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(12, 127);
            this.label100.Name = "label100";
            this.label100.Text = "Kasa limiti";
            // 
            // tbynklimit
            // 
            this.tbynklimit.Location = new System.Drawing.Point(215, 124);
            this.tbynklimit.Name = "tbynklimit";
            this.tbynklimit.Size = new System.Drawing.Size(210, 21);
            this.tbynklimit.TabIndex = 4;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(12, 155);
            this.label101.Name = "label101";
            this.label101.Text = "Zaman aşımı (sn)";
            // 
            // tbTimeOutValue
            // 
            this.tbTimeOutValue.Location = new System.Drawing.Point(215, 152);
            this.tbTimeOutValue.Name = "tbTimeOutValue";
            this.tbTimeOutValue.Size = new System.Drawing.Size(210, 21);
            this.tbTimeOutValue.TabIndex = 5;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(12, 183);
            this.label102.Name = "label102";
            this.label102.Text = "İade";
            // 
            // cbynkreturn
            // 
            this.cbynkreturn.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbynkreturn.Location = new System.Drawing.Point(215, 180);
            this.cbynkreturn.Name = "cbynkreturn";
            this.cbynkreturn.Size = new System.Drawing.Size(210, 21);
            this.cbynkreturn.TabIndex = 6;
            this.cbynkreturn.Text = "HAYIR";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(12, 211);
            this.label103.Name = "label103";
            this.label103.Text = "Açık satış";
            // 
            // cbynkopensale
            // 
            this.cbynkopensale.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbynkopensale.Location = new System.Drawing.Point(215, 208);
            this.cbynkopensale.Name = "cbynkopensale";
            this.cbynkopensale.Size = new System.Drawing.Size(210, 21);
            this.cbynkopensale.TabIndex = 7;
            this.cbynkopensale.Text = "HAYIR";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(12, 239);
            this.label104.Name = "label104";
            this.label104.Text = "Bilet satışı";
            // 
            // cbynkticketsale
            // 
            this.cbynkticketsale.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbynkticketsale.Location = new System.Drawing.Point(215, 236);
            this.cbynkticketsale.Name = "cbynkticketsale";
            this.cbynkticketsale.Size = new System.Drawing.Size(210, 21);
            this.cbynkticketsale.TabIndex = 8;
            this.cbynkticketsale.Text = "HAYIR";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(12, 267);
            this.label105.Name = "label105";
            this.label105.Text = "Banka/EFT satışı";
            // 
            // cbynkbankeftsale
            // 
            this.cbynkbankeftsale.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbynkbankeftsale.Location = new System.Drawing.Point(215, 264);
            this.cbynkbankeftsale.Name = "cbynkbankeftsale";
            this.cbynkbankeftsale.Size = new System.Drawing.Size(210, 21);
            this.cbynkbankeftsale.TabIndex = 9;
            this.cbynkbankeftsale.Text = "HAYIR";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(12, 295);
            this.label106.Name = "label106";
            this.label106.Text = "Serbest satış";
            // 
            // cbynkfreesale
            // 
            this.cbynkfreesale.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbynkfreesale.Location = new System.Drawing.Point(215, 292);
            this.cbynkfreesale.Name = "cbynkfreesale";
            this.cbynkfreesale.Size = new System.Drawing.Size(210, 21);
            this.cbynkfreesale.TabIndex = 10;
            this.cbynkfreesale.Text = "HAYIR";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(12, 323);
            this.label107.Name = "label107";
            this.label107.Text = "Yazdırmada kullanıcı uyarılsın";
            // 
            // cbYnkYazdirKullaniciUyarilacak
            // 
            this.cbYnkYazdirKullaniciUyarilacak.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbYnkYazdirKullaniciUyarilacak.Location = new System.Drawing.Point(215, 320);
            this.cbYnkYazdirKullaniciUyarilacak.Name = "cbYnkYazdirKullaniciUyarilacak";
            this.cbYnkYazdirKullaniciUyarilacak.Size = new System.Drawing.Size(210, 21);
            this.cbYnkYazdirKullaniciUyarilacak.TabIndex = 11;
            this.cbYnkYazdirKullaniciUyarilacak.Text = "HAYIR";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(12, 351);
            this.label108.Name = "label108";
            this.label108.Text = "Pavo adresi";
            // 
            // tbPavoRestUrl
            // 
            this.tbPavoRestUrl.Location = new System.Drawing.Point(215, 348);
            this.tbPavoRestUrl.Name = "tbPavoRestUrl";
            this.tbPavoRestUrl.Size = new System.Drawing.Size(210, 21);
            this.tbPavoRestUrl.TabIndex = 12;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(12, 379);
            this.label109.Name = "label109";
            this.label109.Text = "Pavo seri numarası";
            // 
            // tbPavoSerialNumber
            // 
            this.tbPavoSerialNumber.Location = new System.Drawing.Point(215, 376);
            this.tbPavoSerialNumber.Name = "tbPavoSerialNumber";
            this.tbPavoSerialNumber.Size = new System.Drawing.Size(210, 21);
            this.tbPavoSerialNumber.TabIndex = 13;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(12, 407);
            this.label110.Name = "label110";
            this.label110.Text = "Pavo adresi 2";
            // 
            // tbPavoRestUrl2
            // 
            this.tbPavoRestUrl2.Location = new System.Drawing.Point(215, 404);
            this.tbPavoRestUrl2.Name = "tbPavoRestUrl2";
            this.tbPavoRestUrl2.Size = new System.Drawing.Size(210, 21);
            this.tbPavoRestUrl2.TabIndex = 14;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(12, 435);
            this.label111.Name = "label111";
            this.label111.Text = "Pavo seri numarası 2";
            // 
            // tbPavoSerialNumber2
            // 
            this.tbPavoSerialNumber2.Location = new System.Drawing.Point(215, 432);
            this.tbPavoSerialNumber2.Name = "tbPavoSerialNumber2";
            this.tbPavoSerialNumber2.Size = new System.Drawing.Size(210, 21);
            this.tbPavoSerialNumber2.TabIndex = 15;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(12, 463);
            this.label112.Name = "label112";
            this.label112.Text = "Pavo fiş genişliği";
            // 
            // cbPavoReceiptWidth
            // 
            this.cbPavoReceiptWidth.Items.AddRange(new object[] {
            "55mm",
            "80mm"});
            this.cbPavoReceiptWidth.Location = new System.Drawing.Point(215, 460);
            this.cbPavoReceiptWidth.Name = "cbPavoReceiptWidth";
            this.cbPavoReceiptWidth.Size = new System.Drawing.Size(210, 21);
            this.cbPavoReceiptWidth.TabIndex = 16;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(445, 15);
            this.label113.Name = "label113";
            this.label113.Text = "İşyeri slibi yazdır";
            // 
            // cbPrintMerchantReceipt
            // 
            this.cbPrintMerchantReceipt.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbPrintMerchantReceipt.Location = new System.Drawing.Point(648, 12);
            this.cbPrintMerchantReceipt.Name = "cbPrintMerchantReceipt";
            this.cbPrintMerchantReceipt.Size = new System.Drawing.Size(210, 21);
            this.cbPrintMerchantReceipt.TabIndex = 17;
            this.cbPrintMerchantReceipt.Text = "HAYIR";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(445, 43);
            this.label114.Name = "label114";
            this.label114.Text = "Pavo e-belge";
            // 
            // cbPavoEdocUse
            // 
            this.cbPavoEdocUse.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbPavoEdocUse.Location = new System.Drawing.Point(648, 40);
            this.cbPavoEdocUse.Name = "cbPavoEdocUse";
            this.cbPavoEdocUse.Size = new System.Drawing.Size(210, 21);
            this.cbPavoEdocUse.TabIndex = 18;
            this.cbPavoEdocUse.Text = "HAYIR";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(445, 71);
            this.label115.Name = "label115";
            this.label115.Text = "Pavo log yaz";
            // 
            // cbPavoLogWrite
            // 
            this.cbPavoLogWrite.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbPavoLogWrite.Location = new System.Drawing.Point(648, 68);
            this.cbPavoLogWrite.Name = "cbPavoLogWrite";
            this.cbPavoLogWrite.Size = new System.Drawing.Size(210, 21);
            this.cbPavoLogWrite.TabIndex = 19;
            this.cbPavoLogWrite.Text = "HAYIR";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(445, 99);
            this.label116.Name = "label116";
            this.label116.Text = "Belge no Logo'ya yazılsın";
            // 
            // cbCachDocNumberWriteLogo
            // 
            this.cbCachDocNumberWriteLogo.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbCachDocNumberWriteLogo.Location = new System.Drawing.Point(648, 96);
            this.cbCachDocNumberWriteLogo.Name = "cbCachDocNumberWriteLogo";
            this.cbCachDocNumberWriteLogo.Size = new System.Drawing.Size(210, 21);
            this.cbCachDocNumberWriteLogo.TabIndex = 20;
            this.cbCachDocNumberWriteLogo.Text = "HAYIR";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(445, 127);
            this.label117.Name = "label117";
            this.label117.Text = "Pavo mesajı";
            // 
            // tbPavoMessage
            // 
            this.tbPavoMessage.Location = new System.Drawing.Point(648, 124);
            this.tbPavoMessage.Name = "tbPavoMessage";
            this.tbPavoMessage.Size = new System.Drawing.Size(210, 21);
            this.tbPavoMessage.TabIndex = 21;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(445, 155);
            this.label118.Name = "label118";
            this.label118.Text = "Ixsazo adresi";
            // 
            // tbhuginurl
            // 
            this.tbhuginurl.Location = new System.Drawing.Point(648, 152);
            this.tbhuginurl.Name = "tbhuginurl";
            this.tbhuginurl.Size = new System.Drawing.Size(210, 21);
            this.tbhuginurl.TabIndex = 22;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(445, 183);
            this.label119.Name = "label119";
            this.label119.Text = "Ixsazo seri numarası";
            // 
            // tbhuginserialno
            // 
            this.tbhuginserialno.Location = new System.Drawing.Point(648, 180);
            this.tbhuginserialno.Name = "tbhuginserialno";
            this.tbhuginserialno.Size = new System.Drawing.Size(210, 21);
            this.tbhuginserialno.TabIndex = 23;
            // 
            // tpOdeme
            // 
            this.tpOdeme.Controls.Add(this.label120);
            this.tpOdeme.Controls.Add(this.cbPaymentEntryRequired);
            this.tpOdeme.Controls.Add(this.label121);
            this.tpOdeme.Controls.Add(this.cbFreePayment);
            this.tpOdeme.Controls.Add(this.label122);
            this.tpOdeme.Controls.Add(this.cbKartCekimSorun);
            this.tpOdeme.Controls.Add(this.label123);
            this.tpOdeme.Controls.Add(this.cbExraSystemPayment);
            this.tpOdeme.Controls.Add(this.cbExraSystemPaymentAction);
            this.tpOdeme.Controls.Add(this.label124);
            this.tpOdeme.Controls.Add(this.cbBankEft);
            this.tpOdeme.Controls.Add(this.label125);
            this.tpOdeme.Controls.Add(this.tbBankEFTExempt);
            this.tpOdeme.Controls.Add(this.label126);
            this.tpOdeme.Controls.Add(this.tbExemptSpecialCode);
            this.tpOdeme.Controls.Add(this.label127);
            this.tpOdeme.Controls.Add(this.cbWithPaytrans);
            this.tpOdeme.Controls.Add(this.label128);
            this.tpOdeme.Controls.Add(this.tbPayeeFinancialAccount);
            this.tpOdeme.Controls.Add(this.gbPavoBanka);
            this.tpOdeme.AutoScroll = true;
            this.tpOdeme.Location = new System.Drawing.Point(4, 22);
            this.tpOdeme.Name = "tpOdeme";
            this.tpOdeme.Padding = new System.Windows.Forms.Padding(3);
            this.tpOdeme.Size = new System.Drawing.Size(892, 526);
            this.tpOdeme.TabIndex = 5;
            this.tpOdeme.Text = "Ödeme";
            this.tpOdeme.UseVisualStyleBackColor = true;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(12, 15);
            this.label120.Name = "label120";
            this.label120.Text = "Ödeme girişi zorunlu";
            // 
            // cbPaymentEntryRequired
            // 
            this.cbPaymentEntryRequired.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbPaymentEntryRequired.Location = new System.Drawing.Point(215, 12);
            this.cbPaymentEntryRequired.Name = "cbPaymentEntryRequired";
            this.cbPaymentEntryRequired.Size = new System.Drawing.Size(210, 21);
            this.cbPaymentEntryRequired.TabIndex = 0;
            this.cbPaymentEntryRequired.Text = "HAYIR";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(12, 43);
            this.label121.Name = "label121";
            this.label121.Text = "Serbest ödeme";
            // 
            // cbFreePayment
            // 
            this.cbFreePayment.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbFreePayment.Location = new System.Drawing.Point(215, 40);
            this.cbFreePayment.Name = "cbFreePayment";
            this.cbFreePayment.Size = new System.Drawing.Size(210, 21);
            this.cbFreePayment.TabIndex = 1;
            this.cbFreePayment.Text = "HAYIR";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(12, 71);
            this.label122.Name = "label122";
            this.label122.Text = "Çekim sorununda başka kart";
            // 
            // cbKartCekimSorun
            // 
            this.cbKartCekimSorun.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbKartCekimSorun.Location = new System.Drawing.Point(215, 68);
            this.cbKartCekimSorun.Name = "cbKartCekimSorun";
            this.cbKartCekimSorun.Size = new System.Drawing.Size(210, 21);
            this.cbKartCekimSorun.TabIndex = 2;
            this.cbKartCekimSorun.Text = "HAYIR";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(12, 99);
            this.label123.Name = "label123";
            this.label123.Text = "Ek ödeme sistemi";
            // 
            // cbExraSystemPayment
            // 
            this.cbExraSystemPayment.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbExraSystemPayment.Location = new System.Drawing.Point(215, 96);
            this.cbExraSystemPayment.Name = "cbExraSystemPayment";
            this.cbExraSystemPayment.Size = new System.Drawing.Size(100, 21);
            this.cbExraSystemPayment.TabIndex = 3;
            this.cbExraSystemPayment.Text = "HAYIR";
            // 
            // cbExraSystemPaymentAction
            // 
            this.cbExraSystemPaymentAction.Items.AddRange(new object[] {
            "GEREKLİ"});
            this.cbExraSystemPaymentAction.Location = new System.Drawing.Point(325, 96);
            this.cbExraSystemPaymentAction.Name = "cbExraSystemPaymentAction";
            this.cbExraSystemPaymentAction.Size = new System.Drawing.Size(100, 21);
            this.cbExraSystemPaymentAction.TabIndex = 4;
            this.cbExraSystemPaymentAction.Visible = false;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(12, 155);
            this.label124.Name = "label124";
            this.label124.Text = "Banka/EFT ödemesi";
            // 
            // cbBankEft
            // 
            this.cbBankEft.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbBankEft.Location = new System.Drawing.Point(215, 152);
            this.cbBankEft.Name = "cbBankEft";
            this.cbBankEft.Size = new System.Drawing.Size(210, 21);
            this.cbBankEft.TabIndex = 5;
            this.cbBankEft.Text = "HAYIR";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(12, 183);
            this.label125.Name = "label125";
            this.label125.Text = "Banka/EFT muafiyeti";
            // 
            // tbBankEFTExempt
            // 
            this.tbBankEFTExempt.Location = new System.Drawing.Point(215, 180);
            this.tbBankEFTExempt.Name = "tbBankEFTExempt";
            this.tbBankEFTExempt.Size = new System.Drawing.Size(210, 21);
            this.tbBankEFTExempt.TabIndex = 6;
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(12, 211);
            this.label126.Name = "label126";
            this.label126.Text = "Muafiyet özel kodu";
            // 
            // tbExemptSpecialCode
            // 
            this.tbExemptSpecialCode.Location = new System.Drawing.Point(215, 208);
            this.tbExemptSpecialCode.Name = "tbExemptSpecialCode";
            this.tbExemptSpecialCode.Size = new System.Drawing.Size(210, 21);
            this.tbExemptSpecialCode.TabIndex = 7;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(12, 239);
            this.label127.Name = "label127";
            this.label127.Text = "Ödeme hareketleriyle";
            // 
            // cbWithPaytrans
            // 
            this.cbWithPaytrans.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbWithPaytrans.Location = new System.Drawing.Point(215, 236);
            this.cbWithPaytrans.Name = "cbWithPaytrans";
            this.cbWithPaytrans.Size = new System.Drawing.Size(210, 21);
            this.cbWithPaytrans.TabIndex = 8;
            this.cbWithPaytrans.Text = "HAYIR";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(12, 267);
            this.label128.Name = "label128";
            this.label128.Text = "Alacaklı mali hesap";
            // 
            // tbPayeeFinancialAccount
            // 
            this.tbPayeeFinancialAccount.Location = new System.Drawing.Point(215, 264);
            this.tbPayeeFinancialAccount.Name = "tbPayeeFinancialAccount";
            this.tbPayeeFinancialAccount.Size = new System.Drawing.Size(210, 21);
            this.tbPayeeFinancialAccount.TabIndex = 9;
            // 
            // gbPavoBanka
            // 
            this.gbPavoBanka.Controls.Add(this.label129);
            this.gbPavoBanka.Controls.Add(this.label130);
            this.gbPavoBanka.Controls.Add(this.label131);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu1);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu1);
            this.gbPavoBanka.Controls.Add(this.label132);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu2);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu2);
            this.gbPavoBanka.Controls.Add(this.label133);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu3);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu3);
            this.gbPavoBanka.Controls.Add(this.label134);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu4);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu4);
            this.gbPavoBanka.Controls.Add(this.label135);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu5);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu5);
            this.gbPavoBanka.Controls.Add(this.label136);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu6);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu6);
            this.gbPavoBanka.Controls.Add(this.label137);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu7);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu7);
            this.gbPavoBanka.Controls.Add(this.label138);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu8);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu8);
            this.gbPavoBanka.Controls.Add(this.label139);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu9);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu9);
            this.gbPavoBanka.Controls.Add(this.label140);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu10);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu10);
            this.gbPavoBanka.Controls.Add(this.label141);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu11);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu11);
            this.gbPavoBanka.Controls.Add(this.label142);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu12);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu12);
            this.gbPavoBanka.Controls.Add(this.label143);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu13);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu13);
            this.gbPavoBanka.Controls.Add(this.label144);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu14);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu14);
            this.gbPavoBanka.Controls.Add(this.label145);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu15);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu15);
            this.gbPavoBanka.Controls.Add(this.label146);
            this.gbPavoBanka.Controls.Add(this.tblogobankakodu16);
            this.gbPavoBanka.Controls.Add(this.tbpavobankakodu16);
            this.gbPavoBanka.Location = new System.Drawing.Point(445, 6);
            this.gbPavoBanka.Name = "gbPavoBanka";
            this.gbPavoBanka.Size = new System.Drawing.Size(430, 480);
            this.gbPavoBanka.TabIndex = 10;
            this.gbPavoBanka.TabStop = false;
            this.gbPavoBanka.Text = "Pavo banka eşleştirme";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(60, 20);
            this.label129.Name = "label129";
            this.label129.Text = "Logo banka hesap kodu";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(250, 20);
            this.label130.Name = "label130";
            this.label130.Text = "Pavo banka kodu";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(16, 43);
            this.label131.Name = "label131";
            this.label131.Text = "1";
            // 
            // tblogobankakodu1
            // 
            this.tblogobankakodu1.Location = new System.Drawing.Point(60, 40);
            this.tblogobankakodu1.Name = "tblogobankakodu1";
            this.tblogobankakodu1.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu1.TabIndex = 0;
            // 
            // tbpavobankakodu1
            // 
            this.tbpavobankakodu1.Location = new System.Drawing.Point(250, 40);
            this.tbpavobankakodu1.Name = "tbpavobankakodu1";
            this.tbpavobankakodu1.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu1.TabIndex = 1;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(16, 70);
            this.label132.Name = "label132";
            this.label132.Text = "2";
            // 
            // tblogobankakodu2
            // 
            this.tblogobankakodu2.Location = new System.Drawing.Point(60, 67);
            this.tblogobankakodu2.Name = "tblogobankakodu2";
            this.tblogobankakodu2.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu2.TabIndex = 2;
            // 
            // tbpavobankakodu2
            // 
            this.tbpavobankakodu2.Location = new System.Drawing.Point(250, 67);
            this.tbpavobankakodu2.Name = "tbpavobankakodu2";
            this.tbpavobankakodu2.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu2.TabIndex = 3;
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(16, 97);
            this.label133.Name = "label133";
            this.label133.Text = "3";
            // 
            // tblogobankakodu3
            // 
            this.tblogobankakodu3.Location = new System.Drawing.Point(60, 94);
            this.tblogobankakodu3.Name = "tblogobankakodu3";
            this.tblogobankakodu3.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu3.TabIndex = 4;
            // 
            // tbpavobankakodu3
            // 
            this.tbpavobankakodu3.Location = new System.Drawing.Point(250, 94);
            this.tbpavobankakodu3.Name = "tbpavobankakodu3";
            this.tbpavobankakodu3.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu3.TabIndex = 5;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(16, 124);
            this.label134.Name = "label134";
            this.label134.Text = "4";
            // 
            // tblogobankakodu4
            // 
            this.tblogobankakodu4.Location = new System.Drawing.Point(60, 121);
            this.tblogobankakodu4.Name = "tblogobankakodu4";
            this.tblogobankakodu4.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu4.TabIndex = 6;
            // 
            // tbpavobankakodu4
            // 
            this.tbpavobankakodu4.Location = new System.Drawing.Point(250, 121);
            this.tbpavobankakodu4.Name = "tbpavobankakodu4";
            this.tbpavobankakodu4.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu4.TabIndex = 7;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(16, 151);
            this.label135.Name = "label135";
            this.label135.Text = "5";
            // 
            // tblogobankakodu5
            // 
            this.tblogobankakodu5.Location = new System.Drawing.Point(60, 148);
            this.tblogobankakodu5.Name = "tblogobankakodu5";
            this.tblogobankakodu5.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu5.TabIndex = 8;
            // 
            // tbpavobankakodu5
            // 
            this.tbpavobankakodu5.Location = new System.Drawing.Point(250, 148);
            this.tbpavobankakodu5.Name = "tbpavobankakodu5";
            this.tbpavobankakodu5.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu5.TabIndex = 9;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(16, 178);
            this.label136.Name = "label136";
            this.label136.Text = "6";
            // 
            // tblogobankakodu6
            // 
            this.tblogobankakodu6.Location = new System.Drawing.Point(60, 175);
            this.tblogobankakodu6.Name = "tblogobankakodu6";
            this.tblogobankakodu6.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu6.TabIndex = 10;
            // 
            // tbpavobankakodu6
            // 
            this.tbpavobankakodu6.Location = new System.Drawing.Point(250, 175);
            this.tbpavobankakodu6.Name = "tbpavobankakodu6";
            this.tbpavobankakodu6.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu6.TabIndex = 11;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(16, 205);
            this.label137.Name = "label137";
            this.label137.Text = "7";
            // 
            // tblogobankakodu7
            // 
            this.tblogobankakodu7.Location = new System.Drawing.Point(60, 202);
            this.tblogobankakodu7.Name = "tblogobankakodu7";
            this.tblogobankakodu7.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu7.TabIndex = 12;
            // 
            // tbpavobankakodu7
            // 
            this.tbpavobankakodu7.Location = new System.Drawing.Point(250, 202);
            this.tbpavobankakodu7.Name = "tbpavobankakodu7";
            this.tbpavobankakodu7.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu7.TabIndex = 13;
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(16, 232);
            this.label138.Name = "label138";
            this.label138.Text = "8";
            // 
            // tblogobankakodu8
            // 
            this.tblogobankakodu8.Location = new System.Drawing.Point(60, 229);
            this.tblogobankakodu8.Name = "tblogobankakodu8";
            this.tblogobankakodu8.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu8.TabIndex = 14;
            // 
            // tbpavobankakodu8
            // 
            this.tbpavobankakodu8.Location = new System.Drawing.Point(250, 229);
            this.tbpavobankakodu8.Name = "tbpavobankakodu8";
            this.tbpavobankakodu8.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu8.TabIndex = 15;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(16, 259);
            this.label139.Name = "label139";
            this.label139.Text = "9";
            // 
            // tblogobankakodu9
            // 
            this.tblogobankakodu9.Location = new System.Drawing.Point(60, 256);
            this.tblogobankakodu9.Name = "tblogobankakodu9";
            this.tblogobankakodu9.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu9.TabIndex = 16;
            // 
            // tbpavobankakodu9
            // 
            this.tbpavobankakodu9.Location = new System.Drawing.Point(250, 256);
            this.tbpavobankakodu9.Name = "tbpavobankakodu9";
            this.tbpavobankakodu9.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu9.TabIndex = 17;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(16, 286);
            this.label140.Name = "label140";
            this.label140.Text = "10";
            // 
            // tblogobankakodu10
            // 
            this.tblogobankakodu10.Location = new System.Drawing.Point(60, 283);
            this.tblogobankakodu10.Name = "tblogobankakodu10";
            this.tblogobankakodu10.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu10.TabIndex = 18;
            // 
            // tbpavobankakodu10
            // 
            this.tbpavobankakodu10.Location = new System.Drawing.Point(250, 283);
            this.tbpavobankakodu10.Name = "tbpavobankakodu10";
            this.tbpavobankakodu10.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu10.TabIndex = 19;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(16, 313);
            this.label141.Name = "label141";
            this.label141.Text = "11";
            // 
            // tblogobankakodu11
            // 
            this.tblogobankakodu11.Location = new System.Drawing.Point(60, 310);
            this.tblogobankakodu11.Name = "tblogobankakodu11";
            this.tblogobankakodu11.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu11.TabIndex = 20;
            // 
            // tbpavobankakodu11
            // 
            this.tbpavobankakodu11.Location = new System.Drawing.Point(250, 310);
            this.tbpavobankakodu11.Name = "tbpavobankakodu11";
            this.tbpavobankakodu11.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu11.TabIndex = 21;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(16, 340);
            this.label142.Name = "label142";
            this.label142.Text = "12";
            // 
            // tblogobankakodu12
            // 
            this.tblogobankakodu12.Location = new System.Drawing.Point(60, 337);
            this.tblogobankakodu12.Name = "tblogobankakodu12";
            this.tblogobankakodu12.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu12.TabIndex = 22;
            // 
            // tbpavobankakodu12
            // 
            this.tbpavobankakodu12.Location = new System.Drawing.Point(250, 337);
            this.tbpavobankakodu12.Name = "tbpavobankakodu12";
            this.tbpavobankakodu12.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu12.TabIndex = 23;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(16, 367);
            this.label143.Name = "label143";
            this.label143.Text = "13";
            // 
            // tblogobankakodu13
            // 
            this.tblogobankakodu13.Location = new System.Drawing.Point(60, 364);
            this.tblogobankakodu13.Name = "tblogobankakodu13";
            this.tblogobankakodu13.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu13.TabIndex = 24;
            // 
            // tbpavobankakodu13
            // 
            this.tbpavobankakodu13.Location = new System.Drawing.Point(250, 364);
            this.tbpavobankakodu13.Name = "tbpavobankakodu13";
            this.tbpavobankakodu13.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu13.TabIndex = 25;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(16, 394);
            this.label144.Name = "label144";
            this.label144.Text = "14";
            // 
            // tblogobankakodu14
            // 
            this.tblogobankakodu14.Location = new System.Drawing.Point(60, 391);
            this.tblogobankakodu14.Name = "tblogobankakodu14";
            this.tblogobankakodu14.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu14.TabIndex = 26;
            // 
            // tbpavobankakodu14
            // 
            this.tbpavobankakodu14.Location = new System.Drawing.Point(250, 391);
            this.tbpavobankakodu14.Name = "tbpavobankakodu14";
            this.tbpavobankakodu14.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu14.TabIndex = 27;
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(16, 421);
            this.label145.Name = "label145";
            this.label145.Text = "15";
            // 
            // tblogobankakodu15
            // 
            this.tblogobankakodu15.Location = new System.Drawing.Point(60, 418);
            this.tblogobankakodu15.Name = "tblogobankakodu15";
            this.tblogobankakodu15.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu15.TabIndex = 28;
            // 
            // tbpavobankakodu15
            // 
            this.tbpavobankakodu15.Location = new System.Drawing.Point(250, 418);
            this.tbpavobankakodu15.Name = "tbpavobankakodu15";
            this.tbpavobankakodu15.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu15.TabIndex = 29;
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(16, 448);
            this.label146.Name = "label146";
            this.label146.Text = "16";
            // 
            // tblogobankakodu16
            // 
            this.tblogobankakodu16.Location = new System.Drawing.Point(60, 445);
            this.tblogobankakodu16.Name = "tblogobankakodu16";
            this.tblogobankakodu16.Size = new System.Drawing.Size(180, 21);
            this.tblogobankakodu16.TabIndex = 30;
            // 
            // tbpavobankakodu16
            // 
            this.tbpavobankakodu16.Location = new System.Drawing.Point(250, 445);
            this.tbpavobankakodu16.Name = "tbpavobankakodu16";
            this.tbpavobankakodu16.Size = new System.Drawing.Size(160, 21);
            this.tbpavobankakodu16.TabIndex = 31;
            // 
            // tpEntegrasyon
            // 
            this.tpEntegrasyon.Controls.Add(this.cbMukellefAktif);
            this.tpEntegrasyon.Controls.Add(this.label147);
            this.tpEntegrasyon.Controls.Add(this.cbMukellefAppName);
            this.tpEntegrasyon.Controls.Add(this.label148);
            this.tpEntegrasyon.Controls.Add(this.tbMukellefRestApiUrl);
            this.tpEntegrasyon.Controls.Add(this.label149);
            this.tpEntegrasyon.Controls.Add(this.tbMukellefUsername);
            this.tpEntegrasyon.Controls.Add(this.label150);
            this.tpEntegrasyon.Controls.Add(this.tbMukellefPassword);
            this.tpEntegrasyon.Controls.Add(this.label151);
            this.tpEntegrasyon.Controls.Add(this.tbMukellefToken);
            this.tpEntegrasyon.Controls.Add(this.label152);
            this.tpEntegrasyon.Controls.Add(this.tbKimlikNumarasi);
            this.tpEntegrasyon.Controls.Add(this.label153);
            this.tpEntegrasyon.Controls.Add(this.cbMukellefEtiketBilgileriSorgula);
            this.tpEntegrasyon.Controls.Add(this.label154);
            this.tpEntegrasyon.Controls.Add(this.cbCloudActive);
            this.tpEntegrasyon.Controls.Add(this.label155);
            this.tpEntegrasyon.Controls.Add(this.tbCloudUsername);
            this.tpEntegrasyon.Controls.Add(this.label156);
            this.tpEntegrasyon.Controls.Add(this.tbCloudBagliKurum);
            this.tpEntegrasyon.Controls.Add(this.label157);
            this.tpEntegrasyon.Controls.Add(this.tbCloudIsyeri);
            this.tpEntegrasyon.Controls.Add(this.label158);
            this.tpEntegrasyon.Controls.Add(this.tbCloudOrganizasyonelBirim);
            this.tpEntegrasyon.Controls.Add(this.label159);
            this.tpEntegrasyon.Controls.Add(this.tbCloudAltBirim);
            this.tpEntegrasyon.Controls.Add(this.label160);
            this.tpEntegrasyon.Controls.Add(this.tbCloudAmbar);
            this.tpEntegrasyon.Controls.Add(this.label161);
            this.tpEntegrasyon.Controls.Add(this.tbCloudBolum);
            this.tpEntegrasyon.Controls.Add(this.label162);
            this.tpEntegrasyon.Controls.Add(this.tbCloudCashPointCode);
            this.tpEntegrasyon.Controls.Add(this.label163);
            this.tpEntegrasyon.Controls.Add(this.cbLogoLogWrite);
            this.tpEntegrasyon.Controls.Add(this.cbActiveFromFtp);
            this.tpEntegrasyon.Controls.Add(this.label164);
            this.tpEntegrasyon.Controls.Add(this.tblServerFormFtp);
            this.tpEntegrasyon.Controls.Add(this.label165);
            this.tpEntegrasyon.Controls.Add(this.tbDrectoryFromFtp);
            this.tpEntegrasyon.Controls.Add(this.label166);
            this.tpEntegrasyon.Controls.Add(this.tbUserFromFtp);
            this.tpEntegrasyon.Controls.Add(this.label167);
            this.tpEntegrasyon.Controls.Add(this.tbPasswordFromFtp);
            this.tpEntegrasyon.Controls.Add(this.label168);
            this.tpEntegrasyon.Controls.Add(this.tbGeniusItemsPath);
            this.tpEntegrasyon.Controls.Add(this.gbGenius);
            this.tpEntegrasyon.AutoScroll = true;
            this.tpEntegrasyon.Location = new System.Drawing.Point(4, 22);
            this.tpEntegrasyon.Name = "tpEntegrasyon";
            this.tpEntegrasyon.Padding = new System.Windows.Forms.Padding(3);
            this.tpEntegrasyon.Size = new System.Drawing.Size(892, 526);
            this.tpEntegrasyon.TabIndex = 6;
            this.tpEntegrasyon.Text = "Entegrasyon";
            this.tpEntegrasyon.UseVisualStyleBackColor = true;
            // 
            // cbMukellefAktif
            // 
            this.cbMukellefAktif.Location = new System.Drawing.Point(15, 14);
            this.cbMukellefAktif.Name = "cbMukellefAktif";
            this.cbMukellefAktif.Size = new System.Drawing.Size(300, 17);
            this.cbMukellefAktif.TabIndex = 0;
            this.cbMukellefAktif.Text = "Mükellef sorgulama";
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(12, 43);
            this.label147.Name = "label147";
            this.label147.Text = "Uygulama";
            // 
            // cbMukellefAppName
            // 
            this.cbMukellefAppName.Items.AddRange(new object[] {
            "Logo"});
            this.cbMukellefAppName.Location = new System.Drawing.Point(215, 40);
            this.cbMukellefAppName.Name = "cbMukellefAppName";
            this.cbMukellefAppName.Size = new System.Drawing.Size(210, 21);
            this.cbMukellefAppName.TabIndex = 1;
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(12, 71);
            this.label148.Name = "label148";
            this.label148.Text = "Rest API adresi";
            // 
            // tbMukellefRestApiUrl
            // 
            this.tbMukellefRestApiUrl.Location = new System.Drawing.Point(215, 68);
            this.tbMukellefRestApiUrl.Name = "tbMukellefRestApiUrl";
            this.tbMukellefRestApiUrl.Size = new System.Drawing.Size(210, 21);
            this.tbMukellefRestApiUrl.TabIndex = 2;
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(12, 99);
            this.label149.Name = "label149";
            this.label149.Text = "Kullanıcı adı";
            // 
            // tbMukellefUsername
            // 
            this.tbMukellefUsername.Location = new System.Drawing.Point(215, 96);
            this.tbMukellefUsername.Name = "tbMukellefUsername";
            this.tbMukellefUsername.Size = new System.Drawing.Size(210, 21);
            this.tbMukellefUsername.TabIndex = 3;
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(12, 127);
            this.label150.Name = "label150";
            this.label150.Text = "Şifre";
            // 
            // tbMukellefPassword
            // 
            this.tbMukellefPassword.Location = new System.Drawing.Point(215, 124);
            this.tbMukellefPassword.Name = "tbMukellefPassword";
            this.tbMukellefPassword.Size = new System.Drawing.Size(210, 21);
            this.tbMukellefPassword.TabIndex = 4;
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(12, 155);
            this.label151.Name = "label151";
            this.label151.Text = "Meslek mensubu anahtarı";
            // 
            // tbMukellefToken
            // 
            this.tbMukellefToken.Location = new System.Drawing.Point(215, 152);
            this.tbMukellefToken.Name = "tbMukellefToken";
            this.tbMukellefToken.Size = new System.Drawing.Size(210, 21);
            this.tbMukellefToken.TabIndex = 5;
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(12, 183);
            this.label152.Name = "label152";
            this.label152.Text = "Kimlik numarası";
            // 
            // tbKimlikNumarasi
            // 
            this.tbKimlikNumarasi.Location = new System.Drawing.Point(215, 180);
            this.tbKimlikNumarasi.Name = "tbKimlikNumarasi";
            this.tbKimlikNumarasi.Size = new System.Drawing.Size(210, 21);
            this.tbKimlikNumarasi.TabIndex = 6;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(12, 211);
            this.label153.Name = "label153";
            this.label153.Text = "Etiket bilgileri sorgulansın";
            // 
            // cbMukellefEtiketBilgileriSorgula
            // 
            this.cbMukellefEtiketBilgileriSorgula.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbMukellefEtiketBilgileriSorgula.Location = new System.Drawing.Point(215, 208);
            this.cbMukellefEtiketBilgileriSorgula.Name = "cbMukellefEtiketBilgileriSorgula";
            this.cbMukellefEtiketBilgileriSorgula.Size = new System.Drawing.Size(210, 21);
            this.cbMukellefEtiketBilgileriSorgula.TabIndex = 7;
            this.cbMukellefEtiketBilgileriSorgula.Text = "HAYIR";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(12, 239);
            this.label154.Name = "label154";
            this.label154.Text = "Logo bulut aktif";
            // 
            // cbCloudActive
            // 
            this.cbCloudActive.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbCloudActive.Location = new System.Drawing.Point(215, 236);
            this.cbCloudActive.Name = "cbCloudActive";
            this.cbCloudActive.Size = new System.Drawing.Size(210, 21);
            this.cbCloudActive.TabIndex = 8;
            this.cbCloudActive.Text = "HAYIR";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(12, 267);
            this.label155.Name = "label155";
            this.label155.Text = "Bulut kullanıcı adı";
            // 
            // tbCloudUsername
            // 
            this.tbCloudUsername.Location = new System.Drawing.Point(215, 264);
            this.tbCloudUsername.Name = "tbCloudUsername";
            this.tbCloudUsername.Size = new System.Drawing.Size(210, 21);
            this.tbCloudUsername.TabIndex = 9;
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(12, 295);
            this.label156.Name = "label156";
            this.label156.Text = "Bağlı kurum";
            // 
            // tbCloudBagliKurum
            // 
            this.tbCloudBagliKurum.Location = new System.Drawing.Point(215, 292);
            this.tbCloudBagliKurum.Name = "tbCloudBagliKurum";
            this.tbCloudBagliKurum.Size = new System.Drawing.Size(210, 21);
            this.tbCloudBagliKurum.TabIndex = 10;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(12, 323);
            this.label157.Name = "label157";
            this.label157.Text = "İşyeri";
            // 
            // tbCloudIsyeri
            // 
            this.tbCloudIsyeri.Location = new System.Drawing.Point(215, 320);
            this.tbCloudIsyeri.Name = "tbCloudIsyeri";
            this.tbCloudIsyeri.Size = new System.Drawing.Size(210, 21);
            this.tbCloudIsyeri.TabIndex = 11;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(12, 351);
            this.label158.Name = "label158";
            this.label158.Text = "Organizasyonel birim";
            // 
            // tbCloudOrganizasyonelBirim
            // 
            this.tbCloudOrganizasyonelBirim.Location = new System.Drawing.Point(215, 348);
            this.tbCloudOrganizasyonelBirim.Name = "tbCloudOrganizasyonelBirim";
            this.tbCloudOrganizasyonelBirim.Size = new System.Drawing.Size(210, 21);
            this.tbCloudOrganizasyonelBirim.TabIndex = 12;
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(12, 379);
            this.label159.Name = "label159";
            this.label159.Text = "Alt birim";
            // 
            // tbCloudAltBirim
            // 
            this.tbCloudAltBirim.Location = new System.Drawing.Point(215, 376);
            this.tbCloudAltBirim.Name = "tbCloudAltBirim";
            this.tbCloudAltBirim.Size = new System.Drawing.Size(210, 21);
            this.tbCloudAltBirim.TabIndex = 13;
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(12, 407);
            this.label160.Name = "label160";
            this.label160.Text = "Ambar";
            // 
            // tbCloudAmbar
            // 
            this.tbCloudAmbar.Location = new System.Drawing.Point(215, 404);
            this.tbCloudAmbar.Name = "tbCloudAmbar";
            this.tbCloudAmbar.Size = new System.Drawing.Size(210, 21);
            this.tbCloudAmbar.TabIndex = 14;
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(12, 435);
            this.label161.Name = "label161";
            this.label161.Text = "Bölüm";
            // 
            // tbCloudBolum
            // 
            this.tbCloudBolum.Location = new System.Drawing.Point(215, 432);
            this.tbCloudBolum.Name = "tbCloudBolum";
            this.tbCloudBolum.Size = new System.Drawing.Size(210, 21);
            this.tbCloudBolum.TabIndex = 15;
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(12, 463);
            this.label162.Name = "label162";
            this.label162.Text = "Tahsilat noktası";
            // 
            // tbCloudCashPointCode
            // 
            this.tbCloudCashPointCode.Location = new System.Drawing.Point(215, 460);
            this.tbCloudCashPointCode.Name = "tbCloudCashPointCode";
            this.tbCloudCashPointCode.Size = new System.Drawing.Size(210, 21);
            this.tbCloudCashPointCode.TabIndex = 16;
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(445, 15);
            this.label163.Name = "label163";
            this.label163.Text = "Logo log yaz";
            // 
            // cbLogoLogWrite
            // 
            this.cbLogoLogWrite.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbLogoLogWrite.Location = new System.Drawing.Point(648, 12);
            this.cbLogoLogWrite.Name = "cbLogoLogWrite";
            this.cbLogoLogWrite.Size = new System.Drawing.Size(210, 21);
            this.cbLogoLogWrite.TabIndex = 17;
            this.cbLogoLogWrite.Text = "HAYIR";
            // 
            // cbActiveFromFtp
            // 
            this.cbActiveFromFtp.Location = new System.Drawing.Point(448, 42);
            this.cbActiveFromFtp.Name = "cbActiveFromFtp";
            this.cbActiveFromFtp.Size = new System.Drawing.Size(300, 17);
            this.cbActiveFromFtp.TabIndex = 18;
            this.cbActiveFromFtp.Text = "Askı bilgisi FTP'den";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(445, 71);
            this.label164.Name = "label164";
            this.label164.Text = "FTP sunucusu";
            // 
            // tblServerFormFtp
            // 
            this.tblServerFormFtp.Location = new System.Drawing.Point(648, 68);
            this.tblServerFormFtp.Name = "tblServerFormFtp";
            this.tblServerFormFtp.Size = new System.Drawing.Size(210, 21);
            this.tblServerFormFtp.TabIndex = 19;
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(445, 99);
            this.label165.Name = "label165";
            this.label165.Text = "FTP klasörü";
            // 
            // tbDrectoryFromFtp
            // 
            this.tbDrectoryFromFtp.Location = new System.Drawing.Point(648, 96);
            this.tbDrectoryFromFtp.Name = "tbDrectoryFromFtp";
            this.tbDrectoryFromFtp.Size = new System.Drawing.Size(210, 21);
            this.tbDrectoryFromFtp.TabIndex = 20;
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(445, 127);
            this.label166.Name = "label166";
            this.label166.Text = "FTP kullanıcısı";
            // 
            // tbUserFromFtp
            // 
            this.tbUserFromFtp.Location = new System.Drawing.Point(648, 124);
            this.tbUserFromFtp.Name = "tbUserFromFtp";
            this.tbUserFromFtp.Size = new System.Drawing.Size(210, 21);
            this.tbUserFromFtp.TabIndex = 21;
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(445, 155);
            this.label167.Name = "label167";
            this.label167.Text = "FTP şifresi";
            // 
            // tbPasswordFromFtp
            // 
            this.tbPasswordFromFtp.Location = new System.Drawing.Point(648, 152);
            this.tbPasswordFromFtp.Name = "tbPasswordFromFtp";
            this.tbPasswordFromFtp.Size = new System.Drawing.Size(210, 21);
            this.tbPasswordFromFtp.TabIndex = 22;
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(445, 183);
            this.label168.Name = "label168";
            this.label168.Text = "Genius malzeme klasörü";
            // 
            // tbGeniusItemsPath
            // 
            this.tbGeniusItemsPath.Location = new System.Drawing.Point(648, 180);
            this.tbGeniusItemsPath.Name = "tbGeniusItemsPath";
            this.tbGeniusItemsPath.Size = new System.Drawing.Size(210, 21);
            this.tbGeniusItemsPath.TabIndex = 23;
            // 
            // gbGenius
            // 
            this.gbGenius.Controls.Add(this.label169);
            this.gbGenius.Controls.Add(this.label170);
            this.gbGenius.Controls.Add(this.label171);
            this.gbGenius.Controls.Add(this.tbVat1);
            this.gbGenius.Controls.Add(this.tbGeniusDept1);
            this.gbGenius.Controls.Add(this.label172);
            this.gbGenius.Controls.Add(this.tbVat2);
            this.gbGenius.Controls.Add(this.tbGeniusDept2);
            this.gbGenius.Controls.Add(this.label173);
            this.gbGenius.Controls.Add(this.tbVat3);
            this.gbGenius.Controls.Add(this.tbGeniusDept3);
            this.gbGenius.Controls.Add(this.label174);
            this.gbGenius.Controls.Add(this.tbVat4);
            this.gbGenius.Controls.Add(this.tbGeniusDept4);
            this.gbGenius.Location = new System.Drawing.Point(445, 214);
            this.gbGenius.Name = "gbGenius";
            this.gbGenius.Size = new System.Drawing.Size(430, 160);
            this.gbGenius.TabIndex = 24;
            this.gbGenius.TabStop = false;
            this.gbGenius.Text = "Genius KDV / departman eşleştirme";
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Location = new System.Drawing.Point(60, 20);
            this.label169.Name = "label169";
            this.label169.Text = "KDV oranı";
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point(200, 20);
            this.label170.Name = "label170";
            this.label170.Text = "Genius departmanı";
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(16, 43);
            this.label171.Name = "label171";
            this.label171.Text = "1";
            // 
            // tbVat1
            // 
            this.tbVat1.Location = new System.Drawing.Point(60, 40);
            this.tbVat1.Name = "tbVat1";
            this.tbVat1.Size = new System.Drawing.Size(120, 21);
            this.tbVat1.TabIndex = 0;
            // 
            // tbGeniusDept1
            // 
            this.tbGeniusDept1.Location = new System.Drawing.Point(200, 40);
            this.tbGeniusDept1.Name = "tbGeniusDept1";
            this.tbGeniusDept1.Size = new System.Drawing.Size(120, 21);
            this.tbGeniusDept1.TabIndex = 1;
            // 
            // label172
            // 
            this.label172.AutoSize = true;
            this.label172.Location = new System.Drawing.Point(16, 70);
            this.label172.Name = "label172";
            this.label172.Text = "2";
            // 
            // tbVat2
            // 
            this.tbVat2.Location = new System.Drawing.Point(60, 67);
            this.tbVat2.Name = "tbVat2";
            this.tbVat2.Size = new System.Drawing.Size(120, 21);
            this.tbVat2.TabIndex = 2;
            // 
            // tbGeniusDept2
            // 
            this.tbGeniusDept2.Location = new System.Drawing.Point(200, 67);
            this.tbGeniusDept2.Name = "tbGeniusDept2";
            this.tbGeniusDept2.Size = new System.Drawing.Size(120, 21);
            this.tbGeniusDept2.TabIndex = 3;
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(16, 97);
            this.label173.Name = "label173";
            this.label173.Text = "3";
            // 
            // tbVat3
            // 
            this.tbVat3.Location = new System.Drawing.Point(60, 94);
            this.tbVat3.Name = "tbVat3";
            this.tbVat3.Size = new System.Drawing.Size(120, 21);
            this.tbVat3.TabIndex = 4;
            // 
            // tbGeniusDept3
            // 
            this.tbGeniusDept3.Location = new System.Drawing.Point(200, 94);
            this.tbGeniusDept3.Name = "tbGeniusDept3";
            this.tbGeniusDept3.Size = new System.Drawing.Size(120, 21);
            this.tbGeniusDept3.TabIndex = 5;
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(16, 124);
            this.label174.Name = "label174";
            this.label174.Text = "4";
            // 
            // tbVat4
            // 
            this.tbVat4.Location = new System.Drawing.Point(60, 121);
            this.tbVat4.Name = "tbVat4";
            this.tbVat4.Size = new System.Drawing.Size(120, 21);
            this.tbVat4.TabIndex = 6;
            // 
            // tbGeniusDept4
            // 
            this.tbGeniusDept4.Location = new System.Drawing.Point(200, 121);
            this.tbGeniusDept4.Name = "tbGeniusDept4";
            this.tbGeniusDept4.Size = new System.Drawing.Size(120, 21);
            this.tbGeniusDept4.TabIndex = 7;
            // 
            // tpGorunum
            // 
            this.tpGorunum.Controls.Add(this.label175);
            this.tpGorunum.Controls.Add(this.tbBackColor);
            this.tpGorunum.Controls.Add(this.label176);
            this.tpGorunum.Controls.Add(this.tbAltPanel);
            this.tpGorunum.Controls.Add(this.label177);
            this.tpGorunum.Controls.Add(this.tbSagPanel);
            this.tpGorunum.Controls.Add(this.rdFrontColor);
            this.tpGorunum.Controls.Add(this.rdBackColor);
            this.tpGorunum.Controls.Add(this.label178);
            this.tpGorunum.Controls.Add(this.cbStyle);
            this.tpGorunum.Controls.Add(this.label179);
            this.tpGorunum.Controls.Add(this.cbDefaultIconMenu);
            this.tpGorunum.Controls.Add(this.label180);
            this.tpGorunum.Controls.Add(this.cbUseIconName);
            this.tpGorunum.Controls.Add(this.label181);
            this.tpGorunum.Controls.Add(this.tbIconMenuItemListCount);
            this.tpGorunum.Controls.Add(this.label182);
            this.tpGorunum.Controls.Add(this.cbPriceView);
            this.tpGorunum.AutoScroll = true;
            this.tpGorunum.Location = new System.Drawing.Point(4, 22);
            this.tpGorunum.Name = "tpGorunum";
            this.tpGorunum.Padding = new System.Windows.Forms.Padding(3);
            this.tpGorunum.Size = new System.Drawing.Size(892, 526);
            this.tpGorunum.TabIndex = 7;
            this.tpGorunum.Text = "Görünüm";
            this.tpGorunum.UseVisualStyleBackColor = true;
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(12, 15);
            this.label175.Name = "label175";
            this.label175.Text = "Form arka rengi";
            // 
            // tbBackColor
            // 
            this.tbBackColor.Location = new System.Drawing.Point(215, 12);
            this.tbBackColor.Name = "tbBackColor";
            this.tbBackColor.Size = new System.Drawing.Size(210, 21);
            this.tbBackColor.TabIndex = 0;
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(12, 43);
            this.label176.Name = "label176";
            this.label176.Text = "Alt panel rengi";
            // 
            // tbAltPanel
            // 
            this.tbAltPanel.Location = new System.Drawing.Point(215, 40);
            this.tbAltPanel.Name = "tbAltPanel";
            this.tbAltPanel.Size = new System.Drawing.Size(210, 21);
            this.tbAltPanel.TabIndex = 1;
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Location = new System.Drawing.Point(12, 71);
            this.label177.Name = "label177";
            this.label177.Text = "Sağ panel rengi";
            // 
            // tbSagPanel
            // 
            this.tbSagPanel.Location = new System.Drawing.Point(215, 68);
            this.tbSagPanel.Name = "tbSagPanel";
            this.tbSagPanel.Size = new System.Drawing.Size(210, 21);
            this.tbSagPanel.TabIndex = 2;
            // 
            // rdFrontColor
            // 
            this.rdFrontColor.Location = new System.Drawing.Point(15, 98);
            this.rdFrontColor.Name = "rdFrontColor";
            this.rdFrontColor.Size = new System.Drawing.Size(300, 17);
            this.rdFrontColor.TabIndex = 3;
            this.rdFrontColor.Text = "Rakam ön rengi";
            this.rdFrontColor.UseVisualStyleBackColor = true;
            // 
            // rdBackColor
            // 
            this.rdBackColor.Location = new System.Drawing.Point(15, 126);
            this.rdBackColor.Name = "rdBackColor";
            this.rdBackColor.Size = new System.Drawing.Size(300, 17);
            this.rdBackColor.TabIndex = 4;
            this.rdBackColor.Text = "Rakam arka rengi";
            this.rdBackColor.UseVisualStyleBackColor = true;
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(12, 155);
            this.label178.Name = "label178";
            this.label178.Text = "Rakam stili";
            // 
            // cbStyle
            // 
            this.cbStyle.Location = new System.Drawing.Point(215, 152);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Size = new System.Drawing.Size(210, 21);
            this.cbStyle.TabIndex = 5;
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(12, 183);
            this.label179.Name = "label179";
            this.label179.Text = "Varsayılan ikon menü";
            // 
            // cbDefaultIconMenu
            // 
            this.cbDefaultIconMenu.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbDefaultIconMenu.Location = new System.Drawing.Point(215, 180);
            this.cbDefaultIconMenu.Name = "cbDefaultIconMenu";
            this.cbDefaultIconMenu.Size = new System.Drawing.Size(210, 21);
            this.cbDefaultIconMenu.TabIndex = 6;
            this.cbDefaultIconMenu.Text = "HAYIR";
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(12, 211);
            this.label180.Name = "label180";
            this.label180.Text = "İkon adları";
            // 
            // cbUseIconName
            // 
            this.cbUseIconName.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbUseIconName.Location = new System.Drawing.Point(215, 208);
            this.cbUseIconName.Name = "cbUseIconName";
            this.cbUseIconName.Size = new System.Drawing.Size(210, 21);
            this.cbUseIconName.TabIndex = 7;
            this.cbUseIconName.Text = "HAYIR";
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(12, 239);
            this.label181.Name = "label181";
            this.label181.Text = "İkon menü satır sayısı";
            // 
            // tbIconMenuItemListCount
            // 
            this.tbIconMenuItemListCount.Location = new System.Drawing.Point(215, 236);
            this.tbIconMenuItemListCount.Name = "tbIconMenuItemListCount";
            this.tbIconMenuItemListCount.Size = new System.Drawing.Size(210, 21);
            this.tbIconMenuItemListCount.TabIndex = 8;
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(12, 267);
            this.label182.Name = "label182";
            this.label182.Text = "İkon menüde fiyat";
            // 
            // cbPriceView
            // 
            this.cbPriceView.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbPriceView.Location = new System.Drawing.Point(215, 264);
            this.cbPriceView.Name = "cbPriceView";
            this.cbPriceView.Size = new System.Drawing.Size(210, 21);
            this.cbPriceView.TabIndex = 9;
            this.cbPriceView.Text = "HAYIR";
            // 
            // tpVardiya
            // 
            this.tpVardiya.Controls.Add(this.label183);
            this.tpVardiya.Controls.Add(this.cbVardiyaSistemTuru);
            this.tpVardiya.Controls.Add(this.gbVardiyaKlasik);
            this.tpVardiya.Controls.Add(this.gbVardiyaYeni);
            this.tpVardiya.AutoScroll = true;
            this.tpVardiya.Location = new System.Drawing.Point(4, 22);
            this.tpVardiya.Name = "tpVardiya";
            this.tpVardiya.Padding = new System.Windows.Forms.Padding(3);
            this.tpVardiya.Size = new System.Drawing.Size(892, 526);
            this.tpVardiya.TabIndex = 8;
            this.tpVardiya.Text = "Vardiya";
            this.tpVardiya.UseVisualStyleBackColor = true;
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(12, 15);
            this.label183.Name = "label183";
            this.label183.Text = "Vardiya sistemi";
            // 
            // cbVardiyaSistemTuru
            // 
            this.cbVardiyaSistemTuru.Items.AddRange(new object[] {
            "KLASİK",
            "YENİ"});
            this.cbVardiyaSistemTuru.Location = new System.Drawing.Point(215, 12);
            this.cbVardiyaSistemTuru.Name = "cbVardiyaSistemTuru";
            this.cbVardiyaSistemTuru.Size = new System.Drawing.Size(210, 21);
            this.cbVardiyaSistemTuru.TabIndex = 0;
            // 
            // gbVardiyaKlasik
            // 
            this.gbVardiyaKlasik.Controls.Add(this.label184);
            this.gbVardiyaKlasik.Controls.Add(this.cbVardiya);
            this.gbVardiyaKlasik.Controls.Add(this.label185);
            this.gbVardiyaKlasik.Controls.Add(this.tbVardiyaNo);
            this.gbVardiyaKlasik.Location = new System.Drawing.Point(12, 48);
            this.gbVardiyaKlasik.Name = "gbVardiyaKlasik";
            this.gbVardiyaKlasik.Size = new System.Drawing.Size(430, 90);
            this.gbVardiyaKlasik.TabIndex = 1;
            this.gbVardiyaKlasik.TabStop = false;
            this.gbVardiyaKlasik.Text = "Klasik vardiya";
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(12, 27);
            this.label184.Name = "label184";
            this.label184.Text = "Vardiya";
            // 
            // cbVardiya
            // 
            this.cbVardiya.Items.AddRange(new object[] {
            "EVET",
            "HAYIR"});
            this.cbVardiya.Location = new System.Drawing.Point(150, 24);
            this.cbVardiya.Name = "cbVardiya";
            this.cbVardiya.Size = new System.Drawing.Size(200, 21);
            this.cbVardiya.TabIndex = 0;
            this.cbVardiya.Text = "HAYIR";
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(12, 55);
            this.label185.Name = "label185";
            this.label185.Text = "Vardiya kodu";
            // 
            // tbVardiyaNo
            // 
            this.tbVardiyaNo.Location = new System.Drawing.Point(150, 52);
            this.tbVardiyaNo.Name = "tbVardiyaNo";
            this.tbVardiyaNo.Size = new System.Drawing.Size(200, 21);
            this.tbVardiyaNo.TabIndex = 1;
            // 
            // gbVardiyaYeni
            // 
            this.gbVardiyaYeni.Controls.Add(this.label186);
            this.gbVardiyaYeni.Controls.Add(this.label187);
            this.gbVardiyaYeni.Controls.Add(this.label188);
            this.gbVardiyaYeni.Controls.Add(this.label189);
            this.gbVardiyaYeni.Controls.Add(this.label190);
            this.gbVardiyaYeni.Controls.Add(this.label191);
            this.gbVardiyaYeni.Controls.Add(this.label192);
            this.gbVardiyaYeni.Controls.Add(this.label193);
            this.gbVardiyaYeni.Controls.Add(this.tbvardiyaAdi_01);
            this.gbVardiyaYeni.Controls.Add(this.tbvardiyaTip_01);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaBaslangic_01);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaBitis_01);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaSureSaat_01);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaUyariDakika_01);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaUzatmaDakika_01);
            this.gbVardiyaYeni.Controls.Add(this.cbvardiyaAktif_01);
            this.gbVardiyaYeni.Controls.Add(this.tbvardiyaAdi_02);
            this.gbVardiyaYeni.Controls.Add(this.tbvardiyaTip_02);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaBaslangic_02);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaBitis_02);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaSureSaat_02);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaUyariDakika_02);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaUzatmaDakika_02);
            this.gbVardiyaYeni.Controls.Add(this.cbvardiyaAktif_02);
            this.gbVardiyaYeni.Controls.Add(this.tbvardiyaAdi_03);
            this.gbVardiyaYeni.Controls.Add(this.tbvardiyaTip_03);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaBaslangic_03);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaBitis_03);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaSureSaat_03);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaUyariDakika_03);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaUzatmaDakika_03);
            this.gbVardiyaYeni.Controls.Add(this.cbvardiyaAktif_03);
            this.gbVardiyaYeni.Controls.Add(this.tbvardiyaAdi_04);
            this.gbVardiyaYeni.Controls.Add(this.tbvardiyaTip_04);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaBaslangic_04);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaBitis_04);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaSureSaat_04);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaUyariDakika_04);
            this.gbVardiyaYeni.Controls.Add(this.dtpvardiyaUzatmaDakika_04);
            this.gbVardiyaYeni.Controls.Add(this.cbvardiyaAktif_04);
            this.gbVardiyaYeni.Location = new System.Drawing.Point(12, 48);
            this.gbVardiyaYeni.Name = "gbVardiyaYeni";
            this.gbVardiyaYeni.Size = new System.Drawing.Size(730, 160);
            this.gbVardiyaYeni.TabIndex = 2;
            this.gbVardiyaYeni.TabStop = false;
            this.gbVardiyaYeni.Text = "Vardiya tanımları";
            this.gbVardiyaYeni.Visible = false;
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(12, 20);
            this.label186.Name = "label186";
            this.label186.Text = "Adı";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(170, 20);
            this.label187.Name = "label187";
            this.label187.Text = "Tipi";
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(268, 20);
            this.label188.Name = "label188";
            this.label188.Text = "Başlangıç";
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Location = new System.Drawing.Point(356, 20);
            this.label189.Name = "label189";
            this.label189.Text = "Bitiş";
            // 
            // label190
            // 
            this.label190.AutoSize = true;
            this.label190.Location = new System.Drawing.Point(444, 20);
            this.label190.Name = "label190";
            this.label190.Text = "Süre (saat)";
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Location = new System.Drawing.Point(522, 20);
            this.label191.Name = "label191";
            this.label191.Text = "Uyarı (dk)";
            // 
            // label192
            // 
            this.label192.AutoSize = true;
            this.label192.Location = new System.Drawing.Point(600, 20);
            this.label192.Name = "label192";
            this.label192.Text = "Uzatma (dk)";
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Location = new System.Drawing.Point(678, 20);
            this.label193.Name = "label193";
            this.label193.Text = "Aktif";
            // 
            // tbvardiyaAdi_01
            // 
            this.tbvardiyaAdi_01.Location = new System.Drawing.Point(12, 40);
            this.tbvardiyaAdi_01.Name = "tbvardiyaAdi_01";
            this.tbvardiyaAdi_01.Size = new System.Drawing.Size(150, 21);
            this.tbvardiyaAdi_01.TabIndex = 0;
            // 
            // tbvardiyaTip_01
            // 
            this.tbvardiyaTip_01.Items.AddRange(new object[] {
            "Sabit",
            "Esnek"});
            this.tbvardiyaTip_01.Location = new System.Drawing.Point(170, 40);
            this.tbvardiyaTip_01.Name = "tbvardiyaTip_01";
            this.tbvardiyaTip_01.Size = new System.Drawing.Size(90, 21);
            this.tbvardiyaTip_01.TabIndex = 1;
            // 
            // dtpvardiyaBaslangic_01
            // 
            this.dtpvardiyaBaslangic_01.Location = new System.Drawing.Point(268, 40);
            this.dtpvardiyaBaslangic_01.Name = "dtpvardiyaBaslangic_01";
            this.dtpvardiyaBaslangic_01.Size = new System.Drawing.Size(80, 21);
            this.dtpvardiyaBaslangic_01.TabIndex = 2;
            this.dtpvardiyaBaslangic_01.CustomFormat = "HH:mm";
            this.dtpvardiyaBaslangic_01.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvardiyaBaslangic_01.ShowUpDown = true;
            // 
            // dtpvardiyaBitis_01
            // 
            this.dtpvardiyaBitis_01.Location = new System.Drawing.Point(356, 40);
            this.dtpvardiyaBitis_01.Name = "dtpvardiyaBitis_01";
            this.dtpvardiyaBitis_01.Size = new System.Drawing.Size(80, 21);
            this.dtpvardiyaBitis_01.TabIndex = 3;
            this.dtpvardiyaBitis_01.CustomFormat = "HH:mm";
            this.dtpvardiyaBitis_01.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvardiyaBitis_01.ShowUpDown = true;
            // 
            // dtpvardiyaSureSaat_01
            // 
            this.dtpvardiyaSureSaat_01.Location = new System.Drawing.Point(444, 40);
            this.dtpvardiyaSureSaat_01.Name = "dtpvardiyaSureSaat_01";
            this.dtpvardiyaSureSaat_01.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaSureSaat_01.TabIndex = 4;
            this.dtpvardiyaSureSaat_01.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // dtpvardiyaUyariDakika_01
            // 
            this.dtpvardiyaUyariDakika_01.Location = new System.Drawing.Point(522, 40);
            this.dtpvardiyaUyariDakika_01.Name = "dtpvardiyaUyariDakika_01";
            this.dtpvardiyaUyariDakika_01.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaUyariDakika_01.TabIndex = 5;
            this.dtpvardiyaUyariDakika_01.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // dtpvardiyaUzatmaDakika_01
            // 
            this.dtpvardiyaUzatmaDakika_01.Location = new System.Drawing.Point(600, 40);
            this.dtpvardiyaUzatmaDakika_01.Name = "dtpvardiyaUzatmaDakika_01";
            this.dtpvardiyaUzatmaDakika_01.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaUzatmaDakika_01.TabIndex = 6;
            this.dtpvardiyaUzatmaDakika_01.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // cbvardiyaAktif_01
            // 
            this.cbvardiyaAktif_01.Location = new System.Drawing.Point(684, 42);
            this.cbvardiyaAktif_01.Name = "cbvardiyaAktif_01";
            this.cbvardiyaAktif_01.Size = new System.Drawing.Size(20, 17);
            this.cbvardiyaAktif_01.TabIndex = 7;
            this.cbvardiyaAktif_01.UseVisualStyleBackColor = true;
            // 
            // tbvardiyaAdi_02
            // 
            this.tbvardiyaAdi_02.Location = new System.Drawing.Point(12, 68);
            this.tbvardiyaAdi_02.Name = "tbvardiyaAdi_02";
            this.tbvardiyaAdi_02.Size = new System.Drawing.Size(150, 21);
            this.tbvardiyaAdi_02.TabIndex = 8;
            // 
            // tbvardiyaTip_02
            // 
            this.tbvardiyaTip_02.Items.AddRange(new object[] {
            "Sabit",
            "Esnek"});
            this.tbvardiyaTip_02.Location = new System.Drawing.Point(170, 68);
            this.tbvardiyaTip_02.Name = "tbvardiyaTip_02";
            this.tbvardiyaTip_02.Size = new System.Drawing.Size(90, 21);
            this.tbvardiyaTip_02.TabIndex = 9;
            // 
            // dtpvardiyaBaslangic_02
            // 
            this.dtpvardiyaBaslangic_02.Location = new System.Drawing.Point(268, 68);
            this.dtpvardiyaBaslangic_02.Name = "dtpvardiyaBaslangic_02";
            this.dtpvardiyaBaslangic_02.Size = new System.Drawing.Size(80, 21);
            this.dtpvardiyaBaslangic_02.TabIndex = 10;
            this.dtpvardiyaBaslangic_02.CustomFormat = "HH:mm";
            this.dtpvardiyaBaslangic_02.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvardiyaBaslangic_02.ShowUpDown = true;
            // 
            // dtpvardiyaBitis_02
            // 
            this.dtpvardiyaBitis_02.Location = new System.Drawing.Point(356, 68);
            this.dtpvardiyaBitis_02.Name = "dtpvardiyaBitis_02";
            this.dtpvardiyaBitis_02.Size = new System.Drawing.Size(80, 21);
            this.dtpvardiyaBitis_02.TabIndex = 11;
            this.dtpvardiyaBitis_02.CustomFormat = "HH:mm";
            this.dtpvardiyaBitis_02.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvardiyaBitis_02.ShowUpDown = true;
            // 
            // dtpvardiyaSureSaat_02
            // 
            this.dtpvardiyaSureSaat_02.Location = new System.Drawing.Point(444, 68);
            this.dtpvardiyaSureSaat_02.Name = "dtpvardiyaSureSaat_02";
            this.dtpvardiyaSureSaat_02.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaSureSaat_02.TabIndex = 12;
            this.dtpvardiyaSureSaat_02.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // dtpvardiyaUyariDakika_02
            // 
            this.dtpvardiyaUyariDakika_02.Location = new System.Drawing.Point(522, 68);
            this.dtpvardiyaUyariDakika_02.Name = "dtpvardiyaUyariDakika_02";
            this.dtpvardiyaUyariDakika_02.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaUyariDakika_02.TabIndex = 13;
            this.dtpvardiyaUyariDakika_02.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // dtpvardiyaUzatmaDakika_02
            // 
            this.dtpvardiyaUzatmaDakika_02.Location = new System.Drawing.Point(600, 68);
            this.dtpvardiyaUzatmaDakika_02.Name = "dtpvardiyaUzatmaDakika_02";
            this.dtpvardiyaUzatmaDakika_02.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaUzatmaDakika_02.TabIndex = 14;
            this.dtpvardiyaUzatmaDakika_02.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // cbvardiyaAktif_02
            // 
            this.cbvardiyaAktif_02.Location = new System.Drawing.Point(684, 70);
            this.cbvardiyaAktif_02.Name = "cbvardiyaAktif_02";
            this.cbvardiyaAktif_02.Size = new System.Drawing.Size(20, 17);
            this.cbvardiyaAktif_02.TabIndex = 15;
            this.cbvardiyaAktif_02.UseVisualStyleBackColor = true;
            // 
            // tbvardiyaAdi_03
            // 
            this.tbvardiyaAdi_03.Location = new System.Drawing.Point(12, 96);
            this.tbvardiyaAdi_03.Name = "tbvardiyaAdi_03";
            this.tbvardiyaAdi_03.Size = new System.Drawing.Size(150, 21);
            this.tbvardiyaAdi_03.TabIndex = 16;
            // 
            // tbvardiyaTip_03
            // 
            this.tbvardiyaTip_03.Items.AddRange(new object[] {
            "Sabit",
            "Esnek"});
            this.tbvardiyaTip_03.Location = new System.Drawing.Point(170, 96);
            this.tbvardiyaTip_03.Name = "tbvardiyaTip_03";
            this.tbvardiyaTip_03.Size = new System.Drawing.Size(90, 21);
            this.tbvardiyaTip_03.TabIndex = 17;
            // 
            // dtpvardiyaBaslangic_03
            // 
            this.dtpvardiyaBaslangic_03.Location = new System.Drawing.Point(268, 96);
            this.dtpvardiyaBaslangic_03.Name = "dtpvardiyaBaslangic_03";
            this.dtpvardiyaBaslangic_03.Size = new System.Drawing.Size(80, 21);
            this.dtpvardiyaBaslangic_03.TabIndex = 18;
            this.dtpvardiyaBaslangic_03.CustomFormat = "HH:mm";
            this.dtpvardiyaBaslangic_03.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvardiyaBaslangic_03.ShowUpDown = true;
            // 
            // dtpvardiyaBitis_03
            // 
            this.dtpvardiyaBitis_03.Location = new System.Drawing.Point(356, 96);
            this.dtpvardiyaBitis_03.Name = "dtpvardiyaBitis_03";
            this.dtpvardiyaBitis_03.Size = new System.Drawing.Size(80, 21);
            this.dtpvardiyaBitis_03.TabIndex = 19;
            this.dtpvardiyaBitis_03.CustomFormat = "HH:mm";
            this.dtpvardiyaBitis_03.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvardiyaBitis_03.ShowUpDown = true;
            // 
            // dtpvardiyaSureSaat_03
            // 
            this.dtpvardiyaSureSaat_03.Location = new System.Drawing.Point(444, 96);
            this.dtpvardiyaSureSaat_03.Name = "dtpvardiyaSureSaat_03";
            this.dtpvardiyaSureSaat_03.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaSureSaat_03.TabIndex = 20;
            this.dtpvardiyaSureSaat_03.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // dtpvardiyaUyariDakika_03
            // 
            this.dtpvardiyaUyariDakika_03.Location = new System.Drawing.Point(522, 96);
            this.dtpvardiyaUyariDakika_03.Name = "dtpvardiyaUyariDakika_03";
            this.dtpvardiyaUyariDakika_03.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaUyariDakika_03.TabIndex = 21;
            this.dtpvardiyaUyariDakika_03.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // dtpvardiyaUzatmaDakika_03
            // 
            this.dtpvardiyaUzatmaDakika_03.Location = new System.Drawing.Point(600, 96);
            this.dtpvardiyaUzatmaDakika_03.Name = "dtpvardiyaUzatmaDakika_03";
            this.dtpvardiyaUzatmaDakika_03.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaUzatmaDakika_03.TabIndex = 22;
            this.dtpvardiyaUzatmaDakika_03.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // cbvardiyaAktif_03
            // 
            this.cbvardiyaAktif_03.Location = new System.Drawing.Point(684, 98);
            this.cbvardiyaAktif_03.Name = "cbvardiyaAktif_03";
            this.cbvardiyaAktif_03.Size = new System.Drawing.Size(20, 17);
            this.cbvardiyaAktif_03.TabIndex = 23;
            this.cbvardiyaAktif_03.UseVisualStyleBackColor = true;
            // 
            // tbvardiyaAdi_04
            // 
            this.tbvardiyaAdi_04.Location = new System.Drawing.Point(12, 124);
            this.tbvardiyaAdi_04.Name = "tbvardiyaAdi_04";
            this.tbvardiyaAdi_04.Size = new System.Drawing.Size(150, 21);
            this.tbvardiyaAdi_04.TabIndex = 24;
            // 
            // tbvardiyaTip_04
            // 
            this.tbvardiyaTip_04.Items.AddRange(new object[] {
            "Sabit",
            "Esnek"});
            this.tbvardiyaTip_04.Location = new System.Drawing.Point(170, 124);
            this.tbvardiyaTip_04.Name = "tbvardiyaTip_04";
            this.tbvardiyaTip_04.Size = new System.Drawing.Size(90, 21);
            this.tbvardiyaTip_04.TabIndex = 25;
            // 
            // dtpvardiyaBaslangic_04
            // 
            this.dtpvardiyaBaslangic_04.Location = new System.Drawing.Point(268, 124);
            this.dtpvardiyaBaslangic_04.Name = "dtpvardiyaBaslangic_04";
            this.dtpvardiyaBaslangic_04.Size = new System.Drawing.Size(80, 21);
            this.dtpvardiyaBaslangic_04.TabIndex = 26;
            this.dtpvardiyaBaslangic_04.CustomFormat = "HH:mm";
            this.dtpvardiyaBaslangic_04.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvardiyaBaslangic_04.ShowUpDown = true;
            // 
            // dtpvardiyaBitis_04
            // 
            this.dtpvardiyaBitis_04.Location = new System.Drawing.Point(356, 124);
            this.dtpvardiyaBitis_04.Name = "dtpvardiyaBitis_04";
            this.dtpvardiyaBitis_04.Size = new System.Drawing.Size(80, 21);
            this.dtpvardiyaBitis_04.TabIndex = 27;
            this.dtpvardiyaBitis_04.CustomFormat = "HH:mm";
            this.dtpvardiyaBitis_04.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpvardiyaBitis_04.ShowUpDown = true;
            // 
            // dtpvardiyaSureSaat_04
            // 
            this.dtpvardiyaSureSaat_04.Location = new System.Drawing.Point(444, 124);
            this.dtpvardiyaSureSaat_04.Name = "dtpvardiyaSureSaat_04";
            this.dtpvardiyaSureSaat_04.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaSureSaat_04.TabIndex = 28;
            this.dtpvardiyaSureSaat_04.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // dtpvardiyaUyariDakika_04
            // 
            this.dtpvardiyaUyariDakika_04.Location = new System.Drawing.Point(522, 124);
            this.dtpvardiyaUyariDakika_04.Name = "dtpvardiyaUyariDakika_04";
            this.dtpvardiyaUyariDakika_04.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaUyariDakika_04.TabIndex = 29;
            this.dtpvardiyaUyariDakika_04.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // dtpvardiyaUzatmaDakika_04
            // 
            this.dtpvardiyaUzatmaDakika_04.Location = new System.Drawing.Point(600, 124);
            this.dtpvardiyaUzatmaDakika_04.Name = "dtpvardiyaUzatmaDakika_04";
            this.dtpvardiyaUzatmaDakika_04.Size = new System.Drawing.Size(70, 21);
            this.dtpvardiyaUzatmaDakika_04.TabIndex = 30;
            this.dtpvardiyaUzatmaDakika_04.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // cbvardiyaAktif_04
            // 
            this.cbvardiyaAktif_04.Location = new System.Drawing.Point(684, 126);
            this.cbvardiyaAktif_04.Name = "cbvardiyaAktif_04";
            this.cbvardiyaAktif_04.Size = new System.Drawing.Size(20, 17);
            this.cbvardiyaAktif_04.TabIndex = 31;
            this.cbvardiyaAktif_04.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 552);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 48);
            this.panel1.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(688, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Kaydet";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(790, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Kapat";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayarlar";
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaSureSaat_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUyariDakika_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUzatmaDakika_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaSureSaat_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUyariDakika_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUzatmaDakika_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaSureSaat_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUyariDakika_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUzatmaDakika_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaSureSaat_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUyariDakika_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpvardiyaUzatmaDakika_04)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpGenel.ResumeLayout(false);
            this.tpGenel.PerformLayout();
            this.tpSatis.ResumeLayout(false);
            this.tpSatis.PerformLayout();
            this.tpBelge.ResumeLayout(false);
            this.tpBelge.PerformLayout();
            this.tpCihaz.ResumeLayout(false);
            this.tpCihaz.PerformLayout();
            this.tpYnk.ResumeLayout(false);
            this.tpYnk.PerformLayout();
            this.tpOdeme.ResumeLayout(false);
            this.tpOdeme.PerformLayout();
            this.gbPavoBanka.ResumeLayout(false);
            this.gbPavoBanka.PerformLayout();
            this.tpEntegrasyon.ResumeLayout(false);
            this.tpEntegrasyon.PerformLayout();
            this.gbGenius.ResumeLayout(false);
            this.gbGenius.PerformLayout();
            this.tpGorunum.ResumeLayout(false);
            this.tpGorunum.PerformLayout();
            this.tpVardiya.ResumeLayout(false);
            this.tpVardiya.PerformLayout();
            this.gbVardiyaKlasik.ResumeLayout(false);
            this.gbVardiyaKlasik.PerformLayout();
            this.gbVardiyaYeni.ResumeLayout(false);
            this.gbVardiyaYeni.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpGenel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tvServerIp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbWorkType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbBranchApplication;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbApplicationSystem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbKasaKodu;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbPayCode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbCarrierCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbProjectCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbTradgrpCode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbSalesmanCyphcode;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tvBankAccCyphCode;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbDefaultCustomerCode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbClcardNewPrefix;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbSecurityCode;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbConfirmationCode;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbWhoNumber;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbScreenSaver;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbWindowsToolBar;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbKeyboardView;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbSoundPlay;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cbgetchange;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbExtAccessFlags;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cbWhereToGetRates;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cbDovizZorunlu;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cbBelgeSatirSilmedeOnayKodZorunlu;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cbUpdateThePriceOnTheServer;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cbProductSystem;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cbProductCalculate;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cbTarimSistem;
        private System.Windows.Forms.TabPage tpSatis;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbPriority;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox tbDiscounts;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tbMaxDiscper;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tbPriceTwoFilter;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox tbWeightedProductFlags;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox tbAmountedProductFlags;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tbScaleProductFlags;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cbDigitsForScales;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox cbPennyDigits;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox cbViewName;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cbItemTwoNameView;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cbZeroUnitPrice;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cbDynamicCost;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cbFicheCancelAfterClear;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox cbEntryAmountForm;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox cbSuspendExplainActive;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox tbSuspendDocumentNumbers;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox cbCardBalance;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox cbCampaignSystem;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox cbAutoCampaign;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox cbAutoCustomerDiscountApply;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox cbGiftVoucher;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox cbDesksOpenAfterLogin;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox tbBranchForSalons;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox tbRestaorantForTransfer;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ComboBox cbOrderPrintAfterOption;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox tbRezervationSetting;
        private System.Windows.Forms.TabPage tpBelge;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox tbHead;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox tbHeadLine1;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox tbHeadLine2;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox tbHeadLine3;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox tbFooterMessage;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.ComboBox cbReceiptPrint;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ComboBox cbReceipSelect;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.ComboBox cbReceiptPrintSelect;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox tbReceipPrintCount;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.ComboBox cbDocType;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.ComboBox cbDocPrint;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.ComboBox cbDotMatrix;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox cbPreview;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.ComboBox cbTotalView;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox cbBelgeTuru;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ComboBox cbInvoiceType;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox tvEFaturaNo;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox tvEArsivno;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox EIrsaliyeNo;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox tbGondericiBirimEtiketi;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.ComboBox cbSatinAlmaFaturaGiris;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox tbCustomerPicture;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox tbDealerPicture;
        private System.Windows.Forms.TabPage tpCihaz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbScaleType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbScaleComPort;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.ComboBox cbScaleActive;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.ComboBox cbScaleReadType;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.ComboBox cbBaundRate;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.ComboBox cbKantar;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.ComboBox cbScaleAutoSending;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.ComboBox cbAutoTare;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.ComboBox cbOfflineBalance;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.ComboBox cbCashOtoOpen;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.ComboBox cbDisplayAktif;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.ComboBox cbDisplayPortName;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.ComboBox cbDisplayMarka;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.ComboBox cbDisplayTipi;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TextBox tbDisplayKarakter;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.ComboBox cbSecondSecreen;
        private System.Windows.Forms.TabPage tpYnk;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.ComboBox cbYnkActive;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.ComboBox cbCashRegisterName;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.ComboBox cbYnkVersion;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox tbYnkPath;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox tbynklimit;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox tbTimeOutValue;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.ComboBox cbynkreturn;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox cbynkopensale;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox cbynkticketsale;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.ComboBox cbynkbankeftsale;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.ComboBox cbynkfreesale;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.ComboBox cbYnkYazdirKullaniciUyarilacak;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox tbPavoRestUrl;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.TextBox tbPavoSerialNumber;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox tbPavoRestUrl2;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.TextBox tbPavoSerialNumber2;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.ComboBox cbPavoReceiptWidth;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.ComboBox cbPrintMerchantReceipt;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox cbPavoEdocUse;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.ComboBox cbPavoLogWrite;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.ComboBox cbCachDocNumberWriteLogo;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox tbPavoMessage;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox tbhuginurl;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.TextBox tbhuginserialno;
        private System.Windows.Forms.TabPage tpOdeme;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.ComboBox cbPaymentEntryRequired;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.ComboBox cbFreePayment;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.ComboBox cbKartCekimSorun;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.ComboBox cbExraSystemPayment;
        private System.Windows.Forms.ComboBox cbExraSystemPaymentAction;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.ComboBox cbBankEft;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.TextBox tbBankEFTExempt;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.TextBox tbExemptSpecialCode;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.ComboBox cbWithPaytrans;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox tbPayeeFinancialAccount;
        private System.Windows.Forms.GroupBox gbPavoBanka;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.TextBox tblogobankakodu1;
        private System.Windows.Forms.TextBox tbpavobankakodu1;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox tblogobankakodu2;
        private System.Windows.Forms.TextBox tbpavobankakodu2;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox tblogobankakodu3;
        private System.Windows.Forms.TextBox tbpavobankakodu3;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.TextBox tblogobankakodu4;
        private System.Windows.Forms.TextBox tbpavobankakodu4;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox tblogobankakodu5;
        private System.Windows.Forms.TextBox tbpavobankakodu5;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox tblogobankakodu6;
        private System.Windows.Forms.TextBox tbpavobankakodu6;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox tblogobankakodu7;
        private System.Windows.Forms.TextBox tbpavobankakodu7;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox tblogobankakodu8;
        private System.Windows.Forms.TextBox tbpavobankakodu8;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox tblogobankakodu9;
        private System.Windows.Forms.TextBox tbpavobankakodu9;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox tblogobankakodu10;
        private System.Windows.Forms.TextBox tbpavobankakodu10;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.TextBox tblogobankakodu11;
        private System.Windows.Forms.TextBox tbpavobankakodu11;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox tblogobankakodu12;
        private System.Windows.Forms.TextBox tbpavobankakodu12;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.TextBox tblogobankakodu13;
        private System.Windows.Forms.TextBox tbpavobankakodu13;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.TextBox tblogobankakodu14;
        private System.Windows.Forms.TextBox tbpavobankakodu14;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.TextBox tblogobankakodu15;
        private System.Windows.Forms.TextBox tbpavobankakodu15;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.TextBox tblogobankakodu16;
        private System.Windows.Forms.TextBox tbpavobankakodu16;
        private System.Windows.Forms.TabPage tpEntegrasyon;
        private System.Windows.Forms.CheckBox cbMukellefAktif;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.ComboBox cbMukellefAppName;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.TextBox tbMukellefRestApiUrl;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.TextBox tbMukellefUsername;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.TextBox tbMukellefPassword;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.TextBox tbMukellefToken;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.TextBox tbKimlikNumarasi;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.ComboBox cbMukellefEtiketBilgileriSorgula;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.ComboBox cbCloudActive;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.TextBox tbCloudUsername;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.TextBox tbCloudBagliKurum;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.TextBox tbCloudIsyeri;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.TextBox tbCloudOrganizasyonelBirim;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.TextBox tbCloudAltBirim;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.TextBox tbCloudAmbar;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox tbCloudBolum;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.TextBox tbCloudCashPointCode;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.ComboBox cbLogoLogWrite;
        private System.Windows.Forms.CheckBox cbActiveFromFtp;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.TextBox tblServerFormFtp;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.TextBox tbDrectoryFromFtp;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.TextBox tbUserFromFtp;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.TextBox tbPasswordFromFtp;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.TextBox tbGeniusItemsPath;
        private System.Windows.Forms.GroupBox gbGenius;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.TextBox tbVat1;
        private System.Windows.Forms.TextBox tbGeniusDept1;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox tbVat2;
        private System.Windows.Forms.TextBox tbGeniusDept2;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.TextBox tbVat3;
        private System.Windows.Forms.TextBox tbGeniusDept3;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.TextBox tbVat4;
        private System.Windows.Forms.TextBox tbGeniusDept4;
        private System.Windows.Forms.TabPage tpGorunum;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TextBox tbBackColor;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.TextBox tbAltPanel;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.TextBox tbSagPanel;
        private System.Windows.Forms.RadioButton rdFrontColor;
        private System.Windows.Forms.RadioButton rdBackColor;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.ComboBox cbStyle;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.ComboBox cbDefaultIconMenu;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.ComboBox cbUseIconName;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.TextBox tbIconMenuItemListCount;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.ComboBox cbPriceView;
        private System.Windows.Forms.TabPage tpVardiya;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.ComboBox cbVardiyaSistemTuru;
        private System.Windows.Forms.GroupBox gbVardiyaKlasik;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.ComboBox cbVardiya;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.TextBox tbVardiyaNo;
        private System.Windows.Forms.GroupBox gbVardiyaYeni;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.TextBox tbvardiyaAdi_01;
        private System.Windows.Forms.ComboBox tbvardiyaTip_01;
        private System.Windows.Forms.DateTimePicker dtpvardiyaBaslangic_01;
        private System.Windows.Forms.DateTimePicker dtpvardiyaBitis_01;
        private System.Windows.Forms.NumericUpDown dtpvardiyaSureSaat_01;
        private System.Windows.Forms.NumericUpDown dtpvardiyaUyariDakika_01;
        private System.Windows.Forms.NumericUpDown dtpvardiyaUzatmaDakika_01;
        private System.Windows.Forms.CheckBox cbvardiyaAktif_01;
        private System.Windows.Forms.TextBox tbvardiyaAdi_02;
        private System.Windows.Forms.ComboBox tbvardiyaTip_02;
        private System.Windows.Forms.DateTimePicker dtpvardiyaBaslangic_02;
        private System.Windows.Forms.DateTimePicker dtpvardiyaBitis_02;
        private System.Windows.Forms.NumericUpDown dtpvardiyaSureSaat_02;
        private System.Windows.Forms.NumericUpDown dtpvardiyaUyariDakika_02;
        private System.Windows.Forms.NumericUpDown dtpvardiyaUzatmaDakika_02;
        private System.Windows.Forms.CheckBox cbvardiyaAktif_02;
        private System.Windows.Forms.TextBox tbvardiyaAdi_03;
        private System.Windows.Forms.ComboBox tbvardiyaTip_03;
        private System.Windows.Forms.DateTimePicker dtpvardiyaBaslangic_03;
        private System.Windows.Forms.DateTimePicker dtpvardiyaBitis_03;
        private System.Windows.Forms.NumericUpDown dtpvardiyaSureSaat_03;
        private System.Windows.Forms.NumericUpDown dtpvardiyaUyariDakika_03;
        private System.Windows.Forms.NumericUpDown dtpvardiyaUzatmaDakika_03;
        private System.Windows.Forms.CheckBox cbvardiyaAktif_03;
        private System.Windows.Forms.TextBox tbvardiyaAdi_04;
        private System.Windows.Forms.ComboBox tbvardiyaTip_04;
        private System.Windows.Forms.DateTimePicker dtpvardiyaBaslangic_04;
        private System.Windows.Forms.DateTimePicker dtpvardiyaBitis_04;
        private System.Windows.Forms.NumericUpDown dtpvardiyaSureSaat_04;
        private System.Windows.Forms.NumericUpDown dtpvardiyaUyariDakika_04;
        private System.Windows.Forms.NumericUpDown dtpvardiyaUzatmaDakika_04;
        private System.Windows.Forms.CheckBox cbvardiyaAktif_04;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
