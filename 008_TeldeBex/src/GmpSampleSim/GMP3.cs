using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace TeldeBex.GmpSampleSim
{
    /// <summary>
    /// There is no member with value 0, so default(DiscountSubtypes) has no name.
    /// </summary>
    public enum DiscountSubtypes : int 
    {
        DICOUNT_SUBTYPE_BANKING_INDIRIM = 1,       /* banka indirimi */
        DICOUNT_SUBTYPE_RECEIPT_INDIRIM = 2,       /* fiş indirimi */
        DICOUNT_SUBTYPE_BANKING_INDIRIM_MATRAHSIZ = 3, /* banka indirimi matrahsız */
        DICOUNT_SUBTYPE_VAS_INDIRIM = 4        /* VAS indirimi */
    };
    public enum EConditionIds
    {
        GMP3_CONTITION_ID_PAYMENT_TOTAL_AMOUNT = 0x0001,
        GMP3_CONTITION_ID_IS_TICKET_PAYMENT_COMPLETED = 0x0002,
    };

    /// <summary>
    /// The "!=" test is made with EIsEqual and IfTrue_GOTO and IfFalse_GOTO swapped in
    /// ST_CONDITIONAL_IF.
    /// </summary>
    public enum EConditionTest
    {
        EIsEqual = 0,/* ==  */
        EIsBigger = 1,  /*  >  */
        EIsEqualOrBigger = 2,/*  >= */
        EIsSmaller = 3,  /*  <  */
        EIsEqualOrSmaller = 4,/*  <= */
        //EIsDifferent This detection can be done by reversing the results of the "==" detect

    };
    /// <summary>
    /// Values are ISO 4217 numeric codes. CURRENCY_NONE is 0, so an unset field reads as no
    /// currency.
    /// </summary>
    public enum ECurrency : int
    {
        CURRENCY_NONE = 0,   /* No currency definition */
        CURRENCY_TL = 949,    /* Turkish TL > TRY (ISO 4217) */
        CURRENCY_DOLAR = 840,   /* US Dollar (ISO 4217) */
        CURRENCY_EU = 978,   /* Euro (ISO 4217) */
        CURRENCY_GPR = 826,   /* Great Britain Pound (ISO 4217) */
    };


    /* Device Info Types */
    public enum EInfo
    {
        /// <summary>
        /// Codes run consecutively from 61200 to 61206.
        /// </summary>
        TLV_FUNC_INFO_DEVICE = 61200, /*!< Device information */
        TLV_FUNC_INFO_FISCAL = 61201, /*!< Fiscal information */
        TLV_FUNC_INFO_FRAM = 61202, /*!< Fram information */
        TLV_FUNC_INFO_DB = 61203, /*!< Hot memory information */
        TLV_FUNC_INFO_DAILY = 61204, /*!< Current Z related information */
        TLV_FUNC_INFO_EVENT = 61205, /*!< Config change information */
        TLV_FUNC_INFO_EKU = 61206, /*!< EKU status information */
    };
    public enum EInvoiceFlags : int
    {
        INVOICE_FLAG_IRSALIYE = 0x0001,
    };
    public enum EItemOptions : int
    {
        /// <summary>
        /// This and the next name share 0x1000, so a stored value cannot tell them apart and
        /// ToString may return either name.
        /// </summary>
        ITEM_OPTION_TAX_EXCEPTION_TAXLESS = 0x1000,
        ITEM_TAX_EXCEPTION_VAT_INCLUDED_TO_PRICE = 0X1000,
        /// <summary>
        /// Options are single bits and combine with |; 0x1000 | 0x8000 = 0x9000.
        /// </summary>
        ITEM_TAX_EXCEPTION_VAT_NOT_INCLUDED_TO_PRICE = 0X8000  /* @return Vergi Uygulanmamış Malın tutarını matrahsız işaretleyen flag  */
    };

    public enum EItemPromotionType : int
    {
        ITEM_PROMOTION_DISCOUNT = 0x0001, /* generates a discount */
        ITEM_PROMOTION_INCREASE = 0x0002      /* generates a increase */
    };


    /// <summary>
    /// Codes are sparse and grouped (0x01-0x04, 0x0B-0x0E, 0x1F-0x25 ...). Casting an unlisted
    /// number gives an unnamed value, so check it with Enum.IsDefined.
    /// </summary>
    public enum EItemUnitTypes
    {
        ITEM_NONE = 0x0000,
        ITEM_NUMBER = 0x0001, /*!< numeric piece : ADET */
        ITEM_KILOGRAM = 0x0002, /*!< kilogram : KG */
        ITEM_GRAM = 0x0003, /*!< gram : GR */
        ITEM_LITRE = 0x0004,  /*!< litre : LT */
        ITEM_DUZINE = 0x000B,  /*!< duzine : DZN */
        /// <summary>
        /// The DMT label is also given to ITEM_DESIMETRE, so map units by code, not by label.
        /// </summary>
        ITEM_DEMET = 0x000C,  /*!< demet : DMT */
        ITEM_KASA = 0x000D,  /*!< kasa : KSA */
        ITEM_BAG = 0x000E,  /*!< bag : BAG */
        ITEM_MILIGRAM = 0x001F, /*!< miligram : MG */
        ITEM_TON = 0x0020, /*!< ton : TNE */
        ITEM_ONS = 0x0021, /*!< ons : ONS */
        ITEM_DESIGRAM = 0x0022, /*!< desigram : D_G */
        ITEM_SANTIGRAM = 0x0023, /*!< santigram : C_GR */
        ITEM_POUND = 0x0024, /*!< pound : PFD */
        ITEM_KENTAL = 0x0025,  /*!< kental : KTL */
        ITEM_METRE = 0x0033,  /*!< metre : MTR */
        ITEM_SANTIMETRE = 0x0034, /*!< santimetre : CMT */
        ITEM_MILIMETRE = 0x0035, /*!< milimetre : MMT */
        ITEM_DEKAMETRE = 0x0036, /*!< dekametre : DAM */
        ITEM_HEKTAMETRE = 0x0037, /*!< hektametre : HMT */
        ITEM_KILOMETRE = 0x0038, /*!< kilometre : KMT */
        ITEM_DESIMETRE = 0x0039, /*!< desimetre : DMT */
        ITEM_MIKRON = 0x003A, /*!< mikron : MC */
        ITEM_INC = 0x003B, /*!< inc : INH */
        ITEM_FOOT = 0x003C, /*!< foot : FOT */
        ITEM_YARD = 0x003D, /*!< yard : YAR */
        ITEM_MIL = 0x003E, /*!< mil : MLD */
        ITEM_METREKUP = 0x0047, /*!< metrekup : MTQ */
        ITEM_DESIMETREKUP = 0x0048, /*!< desimetrekup : DMQ */
        ITEM_SANTIMETREKUP = 0x0049, /*!< santimetrekup : CMQ */
        ITEM_MILIMETREKUP = 0x004A, /*!< milimetrekup : MMQ */
        ITEM_DEKALITRE = 0x004B, /*!< dekalitre : DAL */
        ITEM_HEKTOLITRE = 0x004C, /*!< hektolitre : HLT */
        ITEM_KILOLITRE = 0x004D, /*!< kilolitre : KLT */
        ITEM_DESILITRE = 0x004E, /*!< desilitre : DLT */
        ITEM_SANTILITRE = 0x004F, /*!< santilitre : CLT */
        ITEM_MILILITRE = 0x0050, /*!< mililitre : MLT */
        ITEM_INCKUP = 0x0051, /*!< inckup : INQ */
        ITEM_GALLON = 0x0052, /*!< gallon : GLL */
        ITEM_BUSHEL = 0x0053, /*!< bushel : BUI */
        ITEM_METREKARE = 0x005B, /*!< metrekare : MTK */
        ITEM_DEKAMETREKARE = 0x005C, /*!< dekametrekare : DAA */
        ITEM_AR = 0x005D, /*!< AR : AR */
        ITEM_KILOMETREKARE = 0x005E, /*!< kilometrekare : KMK */
        ITEM_DESIMETREKARE = 0x005F, /*!< desimetrekare : DMK */
        ITEM_SANTIMETREKARE = 0x0060, /*!< santimetrekare : CMK */
        ITEM_MILIMETREKARE = 0x0061, /*!< milimetrekare : MMK */
        ITEM_DONUM = 0x0062, /*!< donum : DJ */
        ITEM_HEKTAR = 0x0063, /*!< hektar : HAR */
        ITEM_INCKARE = 0x0064, /*!< inckare : INK */
    };

    /// <summary>
    /// ZNo and FNo are ushort, so they hold 0-65535.
    /// </summary>
    public struct EKU_INI_CLS_t
    {
        public uint DateTime;		/*ReceiptTimeInSec()*/
        public ushort ZNo;
        public ushort FNo;
    }

    /// <summary>
    /// EKU_STATUS_VIRGIN is 0, so a zeroed status reads as virgin, not undefined.
    /// </summary>
    public enum EKU_STATUS_t
    {
        EKU_STATUS_VIRGIN = 0x00,
        EKU_STATUS_ACTIVE = 0x01,
        EKU_STATUS_CLOSED = 0x02,
        EKU_STATUS_UNDEFINED = 0x03
    };



    /// <summary>
    /// SALE is 0, so an unset fiscal type reads as a sale.
    /// </summary>
    public enum ETransactionFiscalType : int
    {
        TRANSACTION_FISCAL_TYPE_SALE = 0,       /* Sale > SLS */
        TRANSACTION_FISCAL_TYPE_REFUND = 1,       /* Refund > RFN */
        TRANSACTION_FISCAL_TYPE_VOID = 2,       /* Void  > VOD */
        TRANSACTION_FISCAL_TYPE_NON_FISCAL_SALE = 3,       /* Gift type of non-fiscal receipt > NFS */
        TRANSACTION_FISCAL_TYPE_INFO = 4        /* Info Receipt > INF */
    };
    /// <summary>
    /// Single-bit flags tested with &amp;; header and totals printed gives 0x20000 | 0x40000 =
    /// 0x60000. Several values need more than 16 bits, so keep the int base.
    /// </summary>
    public enum ETransactionFlags : int
    {
        FLG_XTRANS_GMP3 = 0x0002,
        FLG_XTRANS_FROM_FILE = 0x0004,
        FLG_XTRANS_TAXFREE_PARAMETERS_SET = 0x0100,
        FLG_XTRANS_TICKETTING_EXISTS = 0x0200,
        FLG_XTRANS_FULL_RCPT_CANCEL = 0x1000,
        FLG_XTRANS_NONEY_COLLECTION_EXISTS = 0x2000,
        FLG_XTRANS_TAXLESS_ITEM_EXISTS = 0x4000,
        FLG_XTRANS_INVOICE_PARAMETERS_SET = 0x8000,
        FLG_XTRANS_TICKET_HEADER_PRINTED = 0x20000,
        FLG_XTRANS_TICKET_TOTALS_AND_PAYMENTS_PRINTED = 0x40000,
        FLG_XTRANS_TICKET_FOOTER_BEFORE_MF_PRINTED = 0x80000,
        FLG_XTRANS_TICKET_FOOTER_MF_PRINTED = 0x100000,
        FLG_XTRANS_ONLINE_INVOICE_PARAMETERS_SET = 0x200000,
    };
    public enum ETypeOfMatrahsiz : int
    {
        MATRAHSIZ_TYPE_ILAC = 0x0001,       /* ilac */
        MATRAHSIZ_TYPE_MUAYANE = 0x0002,       /* av. hakki */
        MATRAHSIZ_TYPE_MUAYANE_RECETE = 0x0003,        /* muayene & recete */
        MATRAHSIZ_TYPE_INVOICE_COLLECTION = 0x0004         /* Invoice Collection */
    };
    public struct FISCAL_INTEGRITY_t
    {
        public byte Fiscal;
        public byte Event;
        public byte Daily;
        public byte RFU;
    };

    /// <summary>
    /// Despite "BIT" in some names, these are sequential codes 0x01-0x28, not masks: 0x0003 equals
    /// 0x0001 | 0x0002, so never OR them together.
    /// </summary>
    internal enum FunctionFlags
    {
        GMP_EXT_DEVICE_FUNC_BIT_PARAM_YUKLE = 0x0001,  //0
        GMP_EXT_DEVICE_FUNC_BIT_Z_RAPOR = 0x0002,
        GMP_EXT_DEVICE_FUNC_BIT_X_RAPOR = 0x0003,
        GMP_EXT_DEVICE_FUNC_BIT_MALI_RAPOR = 0x0004,
        GMP_EXT_DEVICE_FUNC_BIT_EKU_RAPOR = 0x0005,
        GMP_EXT_DEVICE_FUNC_BIT_MALI_KUMULATIF = 0x0006,
        GMP_EXT_DEVICE_FUNC_BIT_Z_RAPOR_GONDER = 0x0007,
        GMP_EXT_DEVICE_FUNC_BIT_KASIYER_SEC = 0x0008,
        GMP_EXT_DEVICE_FUNC_BIT_KASIYER_LOGOUT = 0x0009,
        GMP_EXT_DEVICE_FUNC_BIT_AVANS = 0x000A,
        GMP_EXT_DEVICE_FUNC_BIT_ODEME = 0x000B,
        GMP_EXT_DEVICE_FUNC_BIT_CEKMECE_ACMA = 0x000C,
        GMP_EXT_DEVICE_FUNC_READ_CARD = 0x000D,
        GMP_EXT_DEVICE_FUNC_GET_CARD_PUAN = 0x000E,
        GMP_EXT_DEVICE_FUNC_BIT_BANKA_GUN_SONU = 0x000F,
        GMP_EXT_DEVICE_FUNC_BIT_BANKA_PARAM_YUKLE = 0x0010,
        GMP_EXT_DEVICE_FUNC_BANKA_IADE = 0x0011,
        GMP_EXT_DEVICE_FUNC_GET_UNIQUE_ID_LIST = 0x0012,
        GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SON_FIS_KOPYA = 0x0013,
        GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SON_KOPYA = 0x0014,
        GMP_EXT_DEVICE_FUNC_EKU_RAPOR_IKI_Z_ARASI = 0x0015,
        GMP_EXT_DEVICE_FUNC_EKU_RAPOR_IKI_TARIH_ARASI = 0x0016,
        GMP_EXT_DEVICE_FUNC_EKU_RAPOR_FISTEN_FISE = 0x0017,
        GMP_EXT_DEVICE_FUNC_EKU_RAPOR_Z_KOPYA = 0x0018,
        GMP_EXT_DEVICE_FUNC_EKU_RAPOR_DETAIL = 0x0019,
        GMP_EXT_DEVICE_FUNC_EKU_RAPOR_SUMMARY = 0x001A,
        GMP_EXT_DEVICE_FUNC_CHANGE_RECEIPT_HEADER = 0x001B,
        GMP_EXT_DEVICE_FUNC_BANKA_IPTAL = 0x001C,
        GMP_EXT_DEVICE_FUNC_KASIYER_TANIMLA = 0x001D,
        GMP_EXT_DEVICE_FUNC_TRANS_INQUERY = 0x001E,
        GMP_EXT_DEVICE_FUNC_TRANS_STATUS = 0x001F,
        GMP_EXT_DEVICE_FUNC_CREATE_UNIQUE_ID = 0x0020,
        GMP_EXT_DEVICE_FUNC_LOAD_BACKGROUND_TO_FRONT = 0x0021,
        GMP_EXT_DEVICE_FUNC_LOYALTY_IDENTIFICATION = 0x0022,
        GMP_EXT_DEVICE_FUNC_GET_INVOICE_INFO = 0x0023,
        GMP_EXT_DEVICE_FUNC_PAYMENT_VAS_IPTAL = 0x0024,
        GMP_EXT_DEVICE_FUNC_CHECK_PAYMENT_STATUS = 0x0025,
        GMP_EXT_DEVICE_FUNC_BIT_AYLIK_RAPOR_GONDER = 0x0026,
        GMP_EXT_DEVICE_FUNC_NTP_CHECK = 0x0027,
        GMP_EXT_DEVICE_FUNC_PAPER_EJECT = 0x0028
    };

    /// <summary>
    /// The struct does not size ID. It is null by default, and copying the struct shares the same
    /// array.
    /// </summary>
    public struct MEMORY_INFO_t
    {
        public byte[] ID; /* 16-bytes Unique ID */
        public ushort Size; /* 2-byte free space size info */
    };
    public struct ST_BilgiFisi //BilgiFisi
    {
        public string Adedi;
        public string ToplamTutari;



    }
    /// <summary>
    /// The value chosen by id is compared with ui64TestValue using eTestFormule, and the result
    /// picks which jump id runs next.
    /// </summary>
    public struct ST_CONDITIONAL_IF
    {
        public EConditionIds id;				/* condition id */
        public EConditionTest eTestFormule;	/* condition check formula type */
        public ulong ui64TestValue;	/* condition check value AMOUNT_SIZEFF_STR (15 bytes) */
        public ushort IfTrue_GOTO;		/* if test is true, this will be JMP id */
        public ushort IfFalse_GOTO;		/* if test is false, this will be JMP id */

    };
    /// <summary>
    /// In a default ST_DATE, day and month are 0, outside 1-31 and 1-12, so an unset date is not a
    /// valid date.
    /// </summary>
    public struct ST_DATE
    {
        public byte day;/* 1-31 */
        public byte month;/* 1-12 */
        public ushort year;/* 0-65535 */

    };
    public struct ST_DATE_TIME
    {
        public ushort year;/* 0-65535 */
        public byte month;/* 1-12 */
        public byte day;/* 1-31 */
        public byte hour;/* 00-23 */
        public byte minute;/* 00-59 */
        public byte second;/* 00-59 */

    };
    public struct ST_Diger
    {
        public ST_OKC_BelgeTipi stFatura;
        public ST_OKC_BelgeTipi stSMM;
        public ST_OKC_BelgeTipi stGiderPusulasi;
        public ST_OKC_BelgeTipi stMM;
        public ST_OKC_BelgeTipi stBilet;


    }
    public struct ST_FILE
    {
        public string fileName;
        public int fileSize;

    }
    /// <summary>
    /// start and finish bound the requested report range, and each function reads only the fields
    /// it needs.
    /// </summary>
    public struct ST_FUNCTION_PARAMETERS
    {
        /*
        Used by GMP_EXT_DEVICE_FUNC_EKU_RAPOR_IKI_Z_ARASI
        ... GMP_EXT_DEVICE_FUNC_EKU_RAPOR_IKI_TARIH_ARASI
        ... GMP_EXT_DEVICE_FUNC_EKU_RAPOR_FISTEN_FISE
        */
        public uint EKUNo;
        public ST_FUNCTION_PARAMETERS_PASSWORD Password;
        public ST_FUNCTION_PARAMETERS_POINT start;
        public ST_FUNCTION_PARAMETERS_POINT finish;

    }
    public struct ST_FUNCTION_PARAMETERS_PASSWORD
    {
        public string supervisor;
        public string cashier;

    }
    public struct ST_FUNCTION_PARAMETERS_POINT
    {
        public uint ZNo;
        public uint FNo;
        public ST_DATE date;
        public ST_TIME time;

    }
    public struct ST_KDV_Grubu //KDV_Grubu
    {
        public string VergiToplamTutari;
        public string VergiOrani;
        public string VergiToplamKDV;


    }
    public struct ST_OKC_Belge
    {
        public ST_OKC_BelgeTipi stOKCFisi;
        public ST_BilgiFisleri stBilgiFisleri;
        public ST_Diger stDiger;

    }
    public struct ST_OKC_BelgeTipi
    {
        public string ToplamAdedi;
        public string KDV_Toplami;
        public string SatisTutariToplami;

    }
    public struct ST_PLU_GROUP_RECORD
    {
        public uint groupId;
        public uint groupFlag;
        public string name;

    }
    /// <summary>
    /// taxRate is in tenths of a percent, so 180 means %18.0 and 499 means %49.9.
    /// </summary>
    [Serializable]
    public struct ST_TAX_RATE /* 0-499 ( 0-%49.9 ) */
    {
        /// <summary>
        /// Marshalled as a 2-byte unsigned value.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort taxRate;
    };
    public struct ST_TIME
    {
        public byte hour;
        public byte minute;
        public byte second;

    }
    public struct Z_invoice
    {
        public long TotalAmount;
        public long classicTotalAmount;
        public long e_invoiceTotalAmount;
        public long e_archiveTotalAmount;
        public long creditTotalAmount;
        public long cashTotalAmount;

    }

    /// <summary>
    /// Z_invoiceSale, Z_refund and Z_sale share one field layout. Keep reserved in place so the
    /// totals stay at the same offsets.
    /// </summary>
    public struct Z_invoiceSale
    {
        public ushort KoltukSayisi;
        public ushort reserved;
        public long totalAmount;
        public long totalTax;

    };

    public struct Z_refund
    {
        public ushort KoltukSayisi;
        public ushort reserved;
        public long totalAmount;
        public long totalTax;

    };

    public struct Z_sale
    {
        public ushort KoltukSayisi;
        public ushort reserved;
        public long totalAmount;
        public long totalTax;

    };
}
