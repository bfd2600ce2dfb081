// Stand-in for the data types and constant sets of the native GMP fiscal device DLL
// (GMPSmartDLL / Json_GMPSmartDLL). Only the members GmpSampleSim uses, plus the few fields the
// simulated device (GmpDevice.cs) fills in for the report and response types. Types that
// 008_TeldeBex/src/GmpSampleSim/GMP3.cs already defines are used from there.
using System;
using System.Runtime.CompilerServices;
using TeldeBex.GmpSampleSim;

// GMP3.cs declares FunctionFlags internal; GmpSampleSim switches on it.
[assembly: InternalsVisibleTo("GmpSampleSim")]

namespace TeldeBex.GmpSampleSim
{
    /// <summary>Info receipts counted in a Z report (GMP3.cs refers to this type).</summary>
    public struct ST_BilgiFisleri
    {
        public ST_BilgiFisi stFatura, stYemekceki, stOtopark, stCariHesap, stAvans, stFaturaTahsilat;
    }
}

namespace GmpSampleSim
{
    #region constant sets
    public enum EReturnCode : uint
    {
        RC_SUCCESS = 0, RC_TIMEOUT = 0xF003, RC_TRX_IN_PROGRESS = 0xF01C,
        RC_TRX_ALREADY_IN_PROGRESS = 0xF01D, RC_TRX_REDIRECTED_TO_FOREGROUND = 0xF01E
    }
    public static class ReturnCodes { public const uint RET_SUCCESS = 0, RET_NEWFWAVAILABLE = 0xF030; }
    public static class GMP3_RET { public const uint GMP3_OK = 0; }
    public static class ErrorCodes { public const uint GMP3_OK = 0; }
    public static class FP4_RET_VAL { public const uint FP4_RET_VAL_SUCCESS = 0; }
    public static class GMPGeneralResponseCodes { public const uint RC_SUCCESS = 0; }
    public static class Global { public const uint DefaultTimeoutForCommands = 10000; }
    public static class CurrencyCodes { public const ushort TRY = 949; }

    /// <summary>Result codes of the ECR application (2000s) the device answers with.</summary>
    public enum ResultCodes : uint
    {
        APP_ERR_GMP3 = 2050, GMP3_CAN_NOT_TOTAL_ERR = 2055, APP_ERR_SCRIT_PAPPER_EMPTY = 2061,
        APP_ERR_GMP3_NO_TICKET_TO_VOID = 2071, APP_ERR_WASBUSY = 2072, APP_ERR_GMP3_SOURCE_HAS_BEEN_CHANGED = 2074,
        APP_ERR_GMP3_UNFINISHED_TRANSACTION = 2080, APP_ERR_GMP3_NO_CONNECTION_FOR_PAIRING = 2090
    }

    public static class TFltResult
    {
        public const uint RESULT_OK = 0, OUT_OF_PAYMENT_INDEX_RANGE = 2062, TRX_PAYMENT_NOT_PERFORMED = 2063,
            TRX_PAYMENT_REFUSED_BY_OPERATOR = 2064, TRX_PRINT_WAS_ALREADY_PRINTED = 2084;
        public const ulong PAYMENT_CASH_TL = 0x1, PAYMENT_CASH_CURRENCY = 0x2, PAYMENT_BANKA_KART = 0x4, PAYMENT_YEMEKCEKI = 0x8,
            PAYMENT_MOBILE = 0x10, PAYMENT_HEDIYE_CEKI = 0x20, PAYMENT_IKRAM = 0x40, PAYMENT_ODEMESIZ = 0x80, PAYMENT_KAPORA = 0x100,
            PAYMENT_PUAN = 0x200, PAYMENT_GIDER_PUSULASI = 0x400, PAYMENT_BANKA_TRANSFERI = 0x800, PAYMENT_CEK = 0x1000,
            PAYMENT_ACIK_HESAP = 0x2000, PAYMENT_DIGER = 0x4000, PAYMENT_HARICI_BANKA = 0x8000, PAYMENT_EPARA_HIZLI_PARA = 0x10000,
            PAYMENT_ULASIM_KARTI = 0x20000, PAYMENT_SANAL_POS = 0x40000, PAYMENT_COMBINED = 0x80000,
            PAYMENT_TR_KAREKOD_KART = 0x10000000000000, PAYMENT_TR_KAREKOD_FAST = 0x20000000000000,
            PAYMENT_TR_KAREKOD_MOBIL = 0x40000000000000, PAYMENT_TR_KAREKOD_DIGER = 0x80000000000000,
            PAYMENT_ALL = 0xFFFFFFFFFFFFFFFF;
        public const uint PAYMENT_SUBTYPE_PROCESS_ON_POS = 0, PAYMENT_SUBTYPE_SALE = 1, PAYMENT_SUBTYPE_INSTALMENT_SALE = 2,
            PAYMENT_SUBTYPE_LOYALTY_PUAN = 3;
    }

    /// <summary>Payment types are single bits; reversals sit in bits 20-51.</summary>
    public enum EPaymentMethod : ulong
    {
        PAYMENT_CASH_TL = 0x1, PAYMENT_CASH_CURRENCY = 0x2, PAYMENT_BANK_CARD = 0x4, PAYMENT_YEMEKCEKI = 0x8, PAYMENT_MOBILE = 0x10,
        PAYMENT_HEDIYE_CEKI = 0x20, PAYMENT_IKRAM = 0x40, PAYMENT_ODEMESIZ = 0x80, PAYMENT_KAPORA = 0x100, PAYMENT_PUAN = 0x200,
        PAYMENT_GIDER_PUSULASI = 0x400, PAYMENT_BANKA_TRANSFERI = 0x800, PAYMENT_CEK = 0x1000, PAYMENT_ACIK_HESAP = 0x2000,
        PAYMENT_DIGER = 0x4000, PAYMENT_EPARA_HIZLI_PARA = 0x10000, PAYMENT_ULASIM_KARTI = 0x20000, PAYMENT_SANAL_POS = 0x40000,
        PAYMENT_TR_KAREKOD_CARD = 0x10000000000000, PAYMENT_TR_KAREKOD_FAST = 0x20000000000000,
        REVERSE_PAYMENT_CASH = 0x100000, REVERSE_PAYMENT_BANK_CARD_VOID = 0x200000, REVERSE_PAYMENT_BANK_CARD_REFUND = 0x400000,
        REVERSE_PAYMENT_YEMEKCEKI = 0x800000, REVERSE_PAYMENT_MOBILE = 0x1000000, REVERSE_PAYMENT_HEDIYE_CEKI = 0x2000000,
        REVERSE_PAYMENT_PUAN = 0x4000000, REVERSE_PAYMENT_ACIK_HESAP = 0x10000000, REVERSE_PAYMENT_KAPORA = 0x20000000,
        REVERSE_PAYMENT_GIDER_PUSULASI = 0x40000000, REVERSE_PAYMENT_BANKA_TRANSFERI = 0x80000000
    }
    public enum EPaymentSubtypes : uint
    {
        PAYMENT_SUBTYPE_PROCESS_ON_POS = 0, PAYMENT_SUBTYPE_SALE = 1, PAYMENT_SUBTYPE_INSTALMENT_SALE = 2, PAYMENT_SUBTYPE_LOYALTY_PUAN = 3,
        PAYMENT_SUBTYPE_ADVANCE_REFUND = 4, PAYMENT_SUBTYPE_INSTALLMENT_REFUND = 5, PAYMENT_SUBTYPE_REFERENCED_REFUND = 6,
        PAYMENT_SUBTYPE_REFERENCED_REFUND_WITH_CARD = 7, PAYMENT_SUBTYPE_REFERENCED_REFUND_WITHOUT_CARD = 8
    }
    /// <summary>The code only makes a default one; the payment kinds are those of EPaymentMethod.</summary>
    public enum EPaymentTypes : ulong { }
    public enum EPaymentErrorCode : uint { NO_ERROR = 0, INVALID_INPUT = 2301, SALE_NOT_FOUND = 2302, UNKNOWN_PAYMENT_ERROR = 2303, DEVICE_BUSY = 2304 }
    public enum EPaymentReadCardInputType : byte { ICC = 1, MAG_STRIPE = 2, RF = 4 }
    public enum FinancialAppTransactoinFlag : uint { ALLOW_USER_TO_SELECT_MANUAL_ENTRY_YOURSELF = 0x10000000 }
    public enum Element : ulong { TYPE_PAYMENT_APP_FIN_TERMINAL = 0x4 }

    /// <summary>Values are the header menu codes (ticketHeader_001 ... _019).</summary>
    public enum TTicketType
    {
        TProcessSale = 1, TInvoice = 2, TRefund = 3, TAvans = 4, TPayment = 5, TKasaAvans = 7, TOtopark = 8, TYemekceki = 9,
        TCariHesap = 10, TTaxFree = 13, TGiderPusulasi = 15, TSerbestMeslekMakbuzu = 19, T_E_BiletBilgi = 20, T_E_IrsaliyeBilgi = 21
    }
    public enum TTicketOptions_new : uint { EticketUploadAndQr = 0x100 }
    public static class TTransactionFlag
    {
        public const uint IS_MANUAL_PAN_ENTRY_NOT_ALLOWED = 0x80000000, IS_LOYALTY_POINT_NOT_SUPPORTED = 0x20000000,
            IS_ALL_INPUT_FROM_ECR = 0x08000000, IS_DO_NOT_ASK_FOR_MISSING_LOYALTY_POINT = 0x04000000,
            IS_AUTHORISATION_FOR_INVOICE = 0x02000000, IS_SALE_WITHOUT_CAMPAIGN = 0x01000000;
    }
    public static class OPTION_FLAGS_STRUCT
    {
        public const uint DEFAULT_OPT_NO_MANUAL_PAN_ENTRY = 0x80000000, DEFAULT_OPT_ASK_FOR_MISSING_INPUTS = 0x40000000,
            DEFAULT_OPT_LOYALTY_NOT_SUPPORTED = 0x20000000, DEFAULT_OPT_FORCED_SALE = 0x10000000, DEFAULT_OPT_ALL_INPUT_FROM_ECR = 0x08000000,
            DEFAULT_OPT_LOYALTY_DONT_ASK_FOR_MISSING = 0x04000000, DEFAULT_OPT_CHECK_AUTHORIZATION_IN_INVOICE_PAYMENT = 0x02000000,
            DEFAULT_OPT_DO_NOT_USE_CAMPAIGN = 0x01000000, TAX_FREE_SALE_JUMP_TO_ECR_REQ = 0x00800000;
    }
    /// <summary>The interface handles of the device are these flag values.</summary>
    public static class INTERFACE_FLAGS_STRUCT
    {
        public const uint DEFAULT_INT_WAIT_WIN = 0x1, DEFAULT_INT_WAIT_NO_WIN = 0x2, DEFAULT_INT_NO_WAIT_NO_WIN = 0x4, DEFAULT_INT_BACKGROUND_STATE = 0x8;
    }
    public static class INPUT_TYPE_STRUCT { public const uint DEFAULT_INPUT_CUSTOMER_ID = 1; }
    /// <summary>FC_FP3_GET_TICKET is the option bit that makes every answer carry the whole ticket.</summary>
    public enum EFunctionCodes : uint { FC_FP3_GET_TICKET = 0x40, FC_FP3_VOID_ALL = 0xFF8A89 }
    public enum Commands : uint { CMD_FUNCTION_BATCH = 0xFF8B89 }
    public enum MessageTagType : uint { PARAMETER_TLV_DATA = 0xFF8A89 }
    public enum ETrxFlags : uint { FLAG_ISSUANCE_OF_REBATE = 0x10000 }
    public enum EItemFlag : uint { ITEM_TAX_FREE_ACTIVE = 0x1000, ITEM_PLU_EXTEND_ATTRIBUTE_1 = 0x8000 }
    public enum EItemType : byte { ITEM_TYPE_DEPARTMENT = 1, ITEM_TYPE_PLU = 2, ITEM_TYPE_TICKET = 3, ITEM_TYPE_INVOICE = 4 }
    public enum TItemType : byte { TDepartmentSale = 1, TPLUSale = 2 }
    public static class ST_Vas_Payment { public const int MaxAppNumCnt = 24; }
    #endregion

    #region ticket
    public class ST_SALEINFO
    {
        public string Name = "", Barcode = "";
        public int ItemPrice, DecAmount, IncAmount, ItemCount;
        public uint OrigialItemAmount;
        public ushort ItemCurrencyType, OriginalItemAmountCurrency;
        public byte ItemCountPrecision, ItemUnitType, DeptIndex, ItemType;
        public ushort TaxRate;
    }
    public class ST_CARD { public string pan = "", holderName = ""; }
    public class ST_PAYMENT_ERR_MESSAGE { public string ErrorCode = "", ErrorMsg = "", AppErrorCode = "", AppErrorMsg = ""; }
    public class ST_BANK_SUB_PAYMENT_INFO { public string name = ""; public byte type; public uint amount; }
    public class ST_BANK_PAYMENT
    {
        public string bankName = "", authorizeCode = "", merchantId = "", terminalId = "", rrn = "";
        public ushort bankBkmId, numberOfInstallments, numberOfsubPayment;
        public uint batchNo, stanNo;
        public ST_BANK_SUB_PAYMENT_INFO[] stBankSubPaymentInfo = new ST_BANK_SUB_PAYMENT_INFO[4];
        public ST_CARD stCard = new ST_CARD();
        public ST_PAYMENT_ERR_MESSAGE stPaymentErrMessage = new ST_PAYMENT_ERR_MESSAGE();
    }
    /// <summary>One payment of a ticket.</summary>
    public class ST_PAYMENT_INFO
    {
        public ulong typeOfPayment;
        public uint subtypeOfPayment, payAmount, payAmountBonus, orgAmount;
        public ushort payAmountCurrencyCode;
        public string paymentName = "", paymentInfo = "", BankPaymentUniqueId = "";
        public bool isReverse;
        public ST_BANK_PAYMENT stBankPayment = new ST_BANK_PAYMENT();
    }
    public class ST_PRINTER_COPY { public string line = ""; }
    public class ST_LOYALTY_SERVICE_INFO
    {
        public string CustomerId = "";
        public ushort CustomerIdType, ServiceId, u16AppId;
        public byte[] name = new byte[32];
        public uint TotalDiscountAmount;
    }
    public class ST_TICKET
    {
        public const int MaxItems = 512, MaxPayments = 24, MaxLines = 1024, MaxLoyalty = 8;
        public byte ticketType, CurrencyProfileIndex = 0xFF;
        public uint ZNo, FNo, EJNo, TransactionFlags;
        public ulong OptionFlags;
        public string szTicketDate = "000000", szTicketTime = "000000", LastPaymentErrorCode = "", LastPaymentErrorMsg = "";
        public byte[] uniqueId = new byte[24];
        public uint TotalReceiptAmount, TotalReceiptTax, TotalReceiptDiscount, TotalReceiptIncrement, TotalReceiptItemCancel,
            TotalReceiptPayment, TotalReceiptReversedPayment, KatkiPayiAmount, KasaAvansAmount, KasaPaymentAmount, CashBackAmount,
            invoiceAmount, TaxFreeCalculated, TaxFreeRefund;
        public ushort totalNumberOfItems, numberOfItemsInThis, totalNumberOfPayments, numberOfPaymentsInThis,
            totalNumberOfPrinterLines, numberOfPrinterLinesInThis, numberOfLoyaltyInThis;
        public ST_SALEINFO[] SaleInfo = new ST_SALEINFO[MaxItems];
        public ST_PAYMENT_INFO[] stPayment = new ST_PAYMENT_INFO[MaxPayments];
        public ST_PRINTER_COPY[] stPrinterCopy = new ST_PRINTER_COPY[MaxLines];
        public ST_LOYALTY_SERVICE_INFO[] stLoyaltyService = new ST_LOYALTY_SERVICE_INFO[MaxLoyalty];
    }
    public struct ST_PROMOTION { public int amount; public string ticketMsg; public byte type; }
    public class ST_ITEM
    {
        public byte type, subType, deptIndex, unitType, pluPriceIndex, countPrecition;
        public uint amount, count, flag;
        public ushort currency, OnlineInvoiceItemExceptionCode;
        public string name = "", barcode = "", tckno = "", firm = "", invoiceNo = "", subscriberId = "";
        public byte[] Date;
        public ST_PROMOTION promotion;
    }
    public class ST_USER_MESSAGE { public uint flag; public ushort len; public string message = ""; }
    #endregion

    #region payment requests and answers
    public class ST_ORG_TRANS_DATA
    {
        public byte TransactionType;
        public uint TransactionAmount, LoyaltyAmount;
        public ushort NumberOfinstallments;
        public byte[] TransactionDate, rrn, MerchantId, AuthorizationCode, referenceCodeOfTransaction;
    }
    public class ST_PAYMENT_REQUEST
    {
        public ulong typeOfPayment;
        public uint subtypeOfPayment, payAmount, payAmountBonus, transactionFlag, batchNo, stanNo;
        public ushort payAmountCurrencyCode, bankBkmId, numberOfinstallments, rawDataLen, LoyaltyServiceId;
        public byte AllowedInput;
        public string paymentName = "", paymentInfo = "", BankPaymentUniqueId = "", PaymentProvisionId = "", LoyaltyCustomerId = "";
        public byte[] rawData = new byte[256], terminalId;
        public ST_ORG_TRANS_DATA OrgTransData = new ST_ORG_TRANS_DATA();
    }
    /// <summary>Answer of a bank function run outside a ticket (refund, payment check).</summary>
    public class ST_PAYMENT_RESPONSE
    {
        public uint retcode, payAmount, batchNo, stanNo;
        public ulong typeOfPayment;
        public ushort bankBkmId, numberOfInstallments;
        public string BankPaymentUniqueId = "", bankName = "", authorizeCode = "", pan = "", rrn = "", terminalId = "", merchantId = "",
            ErrorCode = "", ErrorMsg = "", szDateTime = "";
    }
    public class ST_MULTIPLE_BANK_RESPONSE
    {
        public ushort bankBkmId, numberOfSale, numberOfRefund;
        public string bankName = "", terminalId = "";
        public uint batchNo, retcode, totalSaleAmount, totalRefundAmount;
    }
    public class ST_PAYMENT_APPLICATION_INFO
    {
        public ushort u16BKMId, u16AppId;
        public byte AppType, maxInstallments;
        public ulong SupportedPayments;
        public byte[] name = new byte[32];
    }
    public class ST_VAS_PAYMENT_TYPE { public ulong PaymentType; public string name = ""; }
    public class ST_VAS_PAYMENT_SERVICE_INFO { public ushort u16AppId; public ST_VAS_PAYMENT_TYPE[] List = new ST_VAS_PAYMENT_TYPE[0]; }
    public class ST_LOYALTY_SERVICE_REQ
    {
        public string CustomerId = "";
        public byte CustomerIdType;
        public ushort ServiceId, u16AppId, rawDataLen;
        public uint Amount;
        public byte[] rawData = new byte[128];
    }
    public class ST_TRANS_INQUIRY
    {
        public ushort BankBkmId, AuthorisedBank;
        public uint Batch, Stan, AuthorisedAmount, MessageResponseCode;
        public string szTerminalId = "", szResponseCode = "", szPAN = "", szAdditionalResponseDescriptionForDisplay = "";
    }
    public class ST_CARD_INFO { public string pan = "", holderName = ""; public byte inputType; public byte[] type = new byte[2]; }
    #endregion

    #region documents
    public class ST_INVIOCE_INFO
    {
        public byte source;
        public ulong amount;
        public ushort currency;
        public uint flag;
        public byte[] no, tck_no, vk_no, date;
    }
    public class ST_ONLINE_INVIOCE_INFO
    {
        public string CustomerName = "", VKN = "", HomeAddress = "", District = "", City = "", Country = "", Mail = "", WebSite = "",
            Phone = "", TaxOffice = "", DespatchNo = "", Identifier = "", OrderNo = "", SellerIdentifier_OnlineInvoice = "",
            SellerIdentifier_OnlineArchive = "";
        public byte[] OrderDate, DespatchDate, Type;
    }
    public class ST_TAXFREE_INFO
    {
        public string BuyerName = "", BuyerSurname = "", City = "", Country = "", CountryCode = "", Ettn = "", Identifier = "", VKN = "";
        public byte[] IDDate;
    }
    public class ST_E_BILET
    {
        public string BelgeNo = "", ETTN = "", FilmAdi = "", Belediye = "", SinemaAdi = "", SalonAdi = "", KoltukNo = "";
        public byte Tip;
        public uint SeansTarihSaat;
    }
    public class ST_E_IRSALIYE_BILGI
    {
        public string IrsaliyeNo = "", ETTN = "", CustomerTCKN_VKN = "", CustomerName = "", CustomerAdress = "", DriverTCKN_VKN = "",
            DriverName = "", VehiclePlate = "";
        public uint TransferDate;
    }
    #endregion

    #region device tables and information
    public class ST_TICKET_HEADER
    {
        public ushort index;
        public string szMerchName1 = "", szMerchName2 = "", szMerchAddr1 = "", szMerchAddr2 = "", szMerchAddr3 = "", VATOffice = "",
            VATNumber = "", MersisNo = "", TicariSicilNo = "", WebAddress = "";
    }
    public class ST_CASHIER { public byte index; public string name = ""; public bool isActive; }
    public class ST_DEPARTMENT { public string szDeptName = ""; public byte u8TaxIndex; public uint u32MaxPrice; }
    public struct ST_EXCHANGE { public ushort code; public string prefix, sign; public uint rate; public byte numberOfCentDigit; }
    public class ST_EXCHANGE_PROFILE { public string ProfileName = ""; public ST_EXCHANGE[] ExchangeRecords = new ST_EXCHANGE[0]; }
    public class ST_PLU_RECORD
    {
        public string barcode = "", name = "";
        public byte deptIndex, unitType;
        public uint lastModified, flag;
        public ushort[] currency = new ushort[3];
        public uint[] amount = new uint[3];
    }
    public class ST_HANDLE_LIST
    {
        public ulong Handle;
        public uint ReceiptAmount;
        public byte Status;
        public string szMasterOkcSicilNo = "", szUserDefinedTranGroup = "", szUserDefinedTranSubGroup = "";
    }
    public class ST_MULTIPLE_RETURN_CODE { public ushort indexOfSubCommand; public uint subCommand, retcode; }
    public class ST_ECHO
    {
        public uint ecrStatus, ZNo, FNo, EJNo;
        public byte ecrMode, activeCashierIndex;
        public string activeCashier = "", szDate = "", szTime = "", szEcrSerialNumber = "";
    }
    public class ST_GMP_PAIR
    {
        public string szProcOrderNumber = "", szProcDate = "", szProcTime = "", szExternalDeviceBrand = "", szExternalDeviceModel = "",
            szExternalDeviceSerialNumber = "", szEcrSerialNumber = "";
    }
    public class ST_GMP_PAIR_RESP { public string szEcrBrand = "", szEcrModel = "", szEcrSerialNumber = "", szNewVersionNumber = "", szVersionNumber = ""; }
    public class ST_INTERFACE_XML_DATA
    {
        public byte IsTcpConnection, ByteSize, fParity, Parity, StopBit, RetryCounter, IpRetryCount;
        public string PortName = "", IP = "";
        public uint BaudRate, AckTimeOut, CommTimeOut, InterCharacterTimeOut;
        public ushort Port;
    }
    public class ST_EKU_DEVICE_INFO
    {
        public string szSoftVersion = "", szHardVersion = "", szCompileDate = "", szDescription = "", szHardwareReference = "",
            szHardwareSerial = "", szCpuID = "";
    }
    public struct ST_EKU_RECORD { public uint ZNo, FNo, DateTime; public byte Type, Status; }
    public class ST_EKU_INFO { public ST_EKU_RECORD LastRecord; public uint DataUsedArea, DataFreeArea; public ushort HeaderUsed, HeaderTotal; }
    public class ST_EKU_MODULE_INFO { public ST_EKU_DEVICE_INFO Device = new ST_EKU_DEVICE_INFO(); public ST_EKU_INFO Eku = new ST_EKU_INFO(); }
    public class ST_MODULE_USAGE_INFO { public string szHardwareReference = "", szHardwareSerial = ""; public uint DataUsedArea, DataFreeArea, MapUsedArea, MapFreeArea; }
    public struct ST_Z_PAYMENT { public ulong type; public string name; public uint count, amount; }
    /// <summary>A Z report as the fiscal memory keeps it.</summary>
    public class ST_Z_REPORT
    {
        public ushort ZNo, FNo;
        public uint EJNo, cancelledCount, cancelledAmount, itemCancelAmount, discountAmount, incrementAmount, kasaAvansAmount,
            kasaPaymentAmount, katkiPayiAmount;
        public string szDate = "", szTime = "";
        public Z_sale stSale;
        public Z_refund stRefund;
        public Z_invoiceSale stInvoiceSale;
        public Z_invoice stInvoice;
        public ST_KDV_Grubu[] stKDV = new ST_KDV_Grubu[8];
        public ST_OKC_Belge stBelge;
        public ST_Z_PAYMENT[] stPayments = new ST_Z_PAYMENT[0];
        public long cumulativeAmount, cumulativeTax;
    }
    /// <summary>The totals of the Z reports of one period (the monthly report).</summary>
    public class ST_DM_REPORT
    {
        public string szStartDate = "", szEndDate = "";
        public ushort firstZNo, lastZNo, numberOfZ;
        public long totalAmount, totalTax;
        public ST_KDV_Grubu[] stKDV = new ST_KDV_Grubu[8];
        public ST_OKC_Belge stBelge;
        public Z_invoice stInvoice;
    }
    #endregion

    #region callback records (the DLL calls the host with these)
    public class ST_PAYMENT { public byte[] name = new byte[64]; public uint amount, code; }
    public struct ST_DSP_CTRL { public string line1, line2; public uint amount; }
    public struct ST_DSP_REQUEST { public uint uiHandle; public ST_DSP_CTRL stDspCtrl; }
    public struct ST_READ_CARD_REQUEST { public string bCardInsertMessage; public byte bCardInsertType; public uint ulReadCardTimeout; }
    public struct ST_READ_BARCODE { public string barcode; public uint ulTimeout; }
    public struct ST_INPUT { public uint uiType, aulKind, ulTimeout; }
    #endregion
}
