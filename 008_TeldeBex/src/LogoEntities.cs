/*
 * Maps Logo database tables to plain classes for a mapper that reads the DataAnnotations
 * attributes: [Table] gives each class its table, [Key] marks LOGICALREF as the primary key, and
 * every other property reads the column of the same name. No class has behavior or navigation
 * properties; rows relate only through integer reference columns such as ITEMREF, VARIANTREF or
 * UNITSETREF, and any join on them is written in the query. Nullable value types mark the columns
 * whose NULLs a reader has to expect.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    /// <summary>
    /// Logo's firm tables (LG_fff_X on the server), period tables (LG_fff_pp_X) and system tables
    /// (L_X), each with the columns the screens and EntiretyObjects read; property names are the
    /// column names.
    /// </summary>
    [Table("ITEMS")]
    public class Items
    {
        /// <summary>
        /// Every class in this file keys on LOGICALREF, an int.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public short CARDTYPE { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string NAME2 { get; set; }
        public string NAME3 { get; set; }
        public string NAME4 { get; set; }
        /// <summary>
        /// Nullable, unlike the plain int Variant.UNITSETREF, so a NULL in this column reads back
        /// as null and needs a HasValue check before use.
        /// </summary>
        public int? UNITSETREF { get; set; }
        /// <summary>
        /// VAT may be null, while SELLVAT, RETURNVAT, SELLPRVAT and RETURNPRVAT are plain doubles,
        /// so code reading VAT handles null on its own.
        /// </summary>
        public double? VAT { get; set; }
        public double SELLVAT { get; set; }
        public double RETURNVAT { get; set; }
        public double SELLPRVAT { get; set; }
        public double RETURNPRVAT { get; set; }
        /// <summary>
        /// RECSTATUS is nullable here but a plain short in every other class that maps it.
        /// </summary>
        public short? RECSTATUS { get; set; }
        /// <summary>
        /// Names such as CAPIBLOCK_CREADEDDATE must stay exactly as written, because with no
        /// [Column] attribute the property name is what selects the column; the same holds in
        /// Variant and Charcode.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
    }

    [Table("ITEMSUBS")]
    public class Itemsubs
    {
        /// <summary>
        /// Only the key is mapped here, and likewise in the other key-only classes below; reading
        /// any other column means adding a property named exactly after it.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("ITMUNITA")]
    public class Itmunita
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int ITEMREF { get; set; }
        public short LINENR { get; set; }
        /// <summary>
        /// UNITLINEREF is the only nullable column in this class; every other column is read as a
        /// non-null value.
        /// </summary>
        public int? UNITLINEREF { get; set; }
        public int VARIANTREF { get; set; }
        /// <summary>
        /// BARCODE, BARCODE2 and BARCODE3 sit on the unit row itself, while UnitBarcode below holds
        /// barcodes as separate rows, each with its own LINENR.
        /// </summary>
        public string BARCODE { get; set; }
        public string BARCODE2 { get; set; }
        public string BARCODE3 { get; set; }
        public short MTRLCLAS { get; set; }
        public short PURCHCLAS { get; set; }
        public short SALESCLAS { get; set; }
        public short MTRLPRIORITY { get; set; }
        public short PURCHPRIORTY { get; set; }
        public short SALESPRIORITY { get; set; }
        /// <summary>
        /// The dimension values and their ...REF columns come in pairs, such as WIDTH with
        /// WIDTHREF, and both members of each pair are non-nullable.
        /// </summary>
        public double WIDTH { get; set; }
        public double LENGTH { get; set; }
        public double HEIGHT { get; set; }
        public double AREA { get; set; }
        /// <summary>
        /// VOLUME_ keeps its trailing underscore because that is the column name; DEFINITION_,
        /// LEVEL_ and DATE_ elsewhere follow the same rule.
        /// </summary>
        public double VOLUME_ { get; set; }
        public double WEIGHT { get; set; }
        public int WIDTHREF { get; set; }
        public int LENGTHREF { get; set; }
        public int HEIGHTREF { get; set; }
        public int AREAREF { get; set; }
        public int VOLUMEREF { get; set; }
        public int WEIGHTREF { get; set; }
        public double GROSSVOLUME { get; set; }
        public double GROSSWEIGHT { get; set; }
        public int GROSSVOLREF { get; set; }
        public int GROSSWGHTREF { get; set; }
        public double CONVFACT1 { get; set; }
        public double CONVFACT2 { get; set; }
        public short EXTACCESSFLAGS { get; set; }
        public short SITEID { get; set; }
        public short RECSTATUS { get; set; }
        public int ORGLOGICREF { get; set; }
        public string WBARCODE { get; set; }
        public short WBARCODESHIFT { get; set; }
        public string GLOBALID { get; set; }
    }

    [Table("UNITBARCODE")]
    public class UnitBarcode
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int ITEMREF { get; set; }
        /// <summary>
        /// UNITLINEREF is a plain int here, unlike the nullable Itmunita.UNITLINEREF, so comparing
        /// the two needs null handling on the Itmunita side.
        /// </summary>
        public int UNITLINEREF { get; set; }
        public int ITMUNITAREF { get; set; }
        public int VARIANTREF { get; set; }
        public short LINENR { get; set; }
        public string BARCODE { get; set; }
        public short TYP { get; set; }
        public short SITEID { get; set; }
        public short RECSTATUS { get; set; }
        public int ORGLOGICREF { get; set; }
        /// <summary>
        /// WBARCODESHIFT is also mapped on Itmunita, with the same short type.
        /// </summary>
        public short WBARCODESHIFT { get; set; }
        public string GLOBALID { get; set; }
    }

    [Table("UNITSETF")]
    public class Unitsetf
    {
        [Key]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
    }

    [Table("PRCLIST")]
    public class Prclist
    {
        [Key]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public short ACTIVE { get; set; }
        /// <summary>
        /// CARDREF is a plain int, and nothing in this class says which table it refers to.
        /// </summary>
        public int CARDREF { get; set; }
        public double PRICE { get; set; }
        public short INCVAT { get; set; }
        public short CURRENCY { get; set; }
        public int UOMREF { get; set; }
        public short PTYPE { get; set; }
        /// <summary>
        /// CLIENTCODE, CLSPECODE, CYPHCODE and GRPCODE are strings that may be null, so a filter
        /// comparing them must allow for that.
        /// </summary>
        public string CLIENTCODE { get; set; }
        public string CLSPECODE { get; set; }
        public short PRIORITY { get; set; }
        public short ORDERNR { get; set; }
        public string CYPHCODE { get; set; }
        public string GRPCODE { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are nullable, so a price row missing either date reads null there,
        /// and any date-range filter has to treat null explicitly.
        /// </summary>
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        public int PAYPLANREF { get; set; }
    }

    [Table("PRCLSTDIV")]
    public class Prclstdiv
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int PARENTPRCREF { get; set; }
        public string DIVCODES { get; set; }
    }

    /// <summary>
    /// The item card's definable fields: 50 text and 50 number fields per card.
    /// </summary>
    [Table("DEFNFLDSCARDV")]
    public class Defnfldscardv
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short MODULENR { get; set; }
        public short LEVEL_ { get; set; }
        public int PARENTREF { get; set; }
        public int OWNERREF { get; set; }
        /// <summary>
        /// Each field is its own property named after its column, so choosing one by number means
        /// building the name, for example "TEXTFLDS" + 7, since no array is mapped.
        /// </summary>
        public string TEXTFLDS1 { get; set; }
        public string TEXTFLDS2 { get; set; }
        public string TEXTFLDS3 { get; set; }
        public string TEXTFLDS4 { get; set; }
        public string TEXTFLDS5 { get; set; }
        public string TEXTFLDS6 { get; set; }
        public string TEXTFLDS7 { get; set; }
        public string TEXTFLDS8 { get; set; }
        public string TEXTFLDS9 { get; set; }
        public string TEXTFLDS10 { get; set; }
        public string TEXTFLDS11 { get; set; }
        public string TEXTFLDS12 { get; set; }
        public string TEXTFLDS13 { get; set; }
        public string TEXTFLDS14 { get; set; }
        public string TEXTFLDS15 { get; set; }
        public string TEXTFLDS16 { get; set; }
        public string TEXTFLDS17 { get; set; }
        public string TEXTFLDS18 { get; set; }
        public string TEXTFLDS19 { get; set; }
        public string TEXTFLDS20 { get; set; }
        public string TEXTFLDS21 { get; set; }
        public string TEXTFLDS22 { get; set; }
        public string TEXTFLDS23 { get; set; }
        public string TEXTFLDS24 { get; set; }
        public string TEXTFLDS25 { get; set; }
        public string TEXTFLDS26 { get; set; }
        public string TEXTFLDS27 { get; set; }
        public string TEXTFLDS28 { get; set; }
        public string TEXTFLDS29 { get; set; }
        public string TEXTFLDS30 { get; set; }
        public string TEXTFLDS31 { get; set; }
        public string TEXTFLDS32 { get; set; }
        public string TEXTFLDS33 { get; set; }
        public string TEXTFLDS34 { get; set; }
        public string TEXTFLDS35 { get; set; }
        public string TEXTFLDS36 { get; set; }
        public string TEXTFLDS37 { get; set; }
        public string TEXTFLDS38 { get; set; }
        public string TEXTFLDS39 { get; set; }
        public string TEXTFLDS40 { get; set; }
        public string TEXTFLDS41 { get; set; }
        public string TEXTFLDS42 { get; set; }
        public string TEXTFLDS43 { get; set; }
        public string TEXTFLDS44 { get; set; }
        public string TEXTFLDS45 { get; set; }
        public string TEXTFLDS46 { get; set; }
        public string TEXTFLDS47 { get; set; }
        public string TEXTFLDS48 { get; set; }
        public string TEXTFLDS49 { get; set; }
        public string TEXTFLDS50 { get; set; }
        /// <summary>
        /// NUMFLDSn are non-nullable doubles, while TEXTFLDSn are strings that may be null.
        /// </summary>
        public double NUMFLDS1 { get; set; }
        public double NUMFLDS2 { get; set; }
        public double NUMFLDS3 { get; set; }
        public double NUMFLDS4 { get; set; }
        public double NUMFLDS5 { get; set; }
        public double NUMFLDS6 { get; set; }
        public double NUMFLDS7 { get; set; }
        public double NUMFLDS8 { get; set; }
        public double NUMFLDS9 { get; set; }
        public double NUMFLDS10 { get; set; }
        public double NUMFLDS11 { get; set; }
        public double NUMFLDS12 { get; set; }
        public double NUMFLDS13 { get; set; }
        public double NUMFLDS14 { get; set; }
        public double NUMFLDS15 { get; set; }
        public double NUMFLDS16 { get; set; }
        public double NUMFLDS17 { get; set; }
        public double NUMFLDS18 { get; set; }
        public double NUMFLDS19 { get; set; }
        public double NUMFLDS20 { get; set; }
        public double NUMFLDS21 { get; set; }
        public double NUMFLDS22 { get; set; }
        public double NUMFLDS23 { get; set; }
        public double NUMFLDS24 { get; set; }
        public double NUMFLDS25 { get; set; }
        public double NUMFLDS26 { get; set; }
        public double NUMFLDS27 { get; set; }
        public double NUMFLDS28 { get; set; }
        public double NUMFLDS29 { get; set; }
        public double NUMFLDS30 { get; set; }
        public double NUMFLDS31 { get; set; }
        public double NUMFLDS32 { get; set; }
        public double NUMFLDS33 { get; set; }
        public double NUMFLDS34 { get; set; }
        public double NUMFLDS35 { get; set; }
        public double NUMFLDS36 { get; set; }
        public double NUMFLDS37 { get; set; }
        public double NUMFLDS38 { get; set; }
        public double NUMFLDS39 { get; set; }
        public double NUMFLDS40 { get; set; }
        public double NUMFLDS41 { get; set; }
        public double NUMFLDS42 { get; set; }
        public double NUMFLDS43 { get; set; }
        public double NUMFLDS44 { get; set; }
        public double NUMFLDS45 { get; set; }
        public double NUMFLDS46 { get; set; }
        public double NUMFLDS47 { get; set; }
        public double NUMFLDS48 { get; set; }
        public double NUMFLDS49 { get; set; }
        public double NUMFLDS50 { get; set; }
        public short SITEID { get; set; }
        public short RECSTATUS { get; set; }
        public int ORGLOGICREF { get; set; }
    }

    /// <summary>
    /// The [Table] name keeps the L_ prefix, as do the system classes at the end of the file.
    /// </summary>
    [Table("L_DEFNFLDSD")]
    public class LDefnfldsd
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("VARIANT")]
    public class Variant
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int ITEMREF { get; set; }
        public short CARDTYPE { get; set; }
        public int UNITSETREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string NAME2 { get; set; }
        public short ACTIVE { get; set; }
        public string SPECODE { get; set; }
        public string SPECODE2 { get; set; }
        public string SPECODE3 { get; set; }
        public string SPECODE4 { get; set; }
        public string SPECODE5 { get; set; }
        public string CYPHCODE { get; set; }
        public int QCCSETREF { get; set; }
        public short TEXTINC { get; set; }
        public short SITEID { get; set; }
        public short RECSTATUS { get; set; }
        public int ORGLOGICREF { get; set; }
        public short USEDINPERIODS { get; set; }
        public string ORGLOGOID { get; set; }
        public short CREATEDIN { get; set; }
        /// <summary>
        /// GUID is mapped as a string, not System.Guid, so comparisons on it are string
        /// comparisons; Invoice.GUID is a string as well.
        /// </summary>
        public string GUID { get; set; }
        public string STGRPCODE { get; set; }
        public string PRODUCERCODE { get; set; }
        public short IMAGEINC { get; set; }
        public string GTIPCODE { get; set; }
        public double PORDAMNTTOLERANCE { get; set; }
        public double SORDAMNTTOLERANCE { get; set; }
        /// <summary>
        /// The CAPIBLOCK_ columns come as a nullable date plus separate hour, minute and second
        /// shorts that are never null; Charcode carries the same set.
        /// </summary>
        public short CAPIBLOCK_CREATEDBY { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        public short CAPIBLOCK_CREATEDSEC { get; set; }
        public short CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short CAPIBLOCK_MODIFIEDSEC { get; set; }
    }

    [Table("VRNTCHARASGN")]
    public class Vrntcharasgn
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int ITEMREF { get; set; }
        public int VARIANTREF { get; set; }
        public int CHARCODEREF { get; set; }
        public int CHARVALREF { get; set; }
        public short LINENR { get; set; }
        public short RECSTATUS { get; set; }
    }

    [Table("CHARSET")]
    public class Charset
    {
        [Key]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
    }

    [Table("CHARSETASGN")]
    public class Charsetasgn
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int CHARSETREF { get; set; }
        public int CHARCODEREF { get; set; }
        public short LINENR { get; set; }
    }

    [Table("CHARCODE")]
    public class Charcode
    {
        [Key]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public short ACTIVE { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public short TEXTINC { get; set; }
        public short SITEID { get; set; }
        public short RECSTATUS { get; set; }
        public int ORGLOGICREF { get; set; }
        public short CAPIBLOCK_CREATEDBY { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        public short CAPIBLOCK_CREATEDSEC { get; set; }
        public short CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short CAPIBLOCK_MODIFIEDSEC { get; set; }
    }

    [Table("CHARVAL")]
    public class Charval
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int CHARCODEREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public short VALNO { get; set; }
    }

    [Table("SRVCARD")]
    public class Srvcard
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short ACTIVE { get; set; }
        public short CARDTYPE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// Srvcard has no NAME property; its text column is DEFINITION_, which Bankacc also uses.
        /// </summary>
        public string DEFINITION_ { get; set; }
        public int? UNITSETREF { get; set; }
    }

    [Table("BANKACC")]
    public class Bankacc
    {
        [Key]
        public int LOGICALREF { get; set; }
        public string DEFINITION_ { get; set; }
    }

    [Table("STCOMPLN")]
    public class Stcompln
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("INVDEF")]
    public class Invdef
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("SPECODES")]
    public class Specodes
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("PROJECT")]
    public class Project
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("PAYPLANS")]
    public class Payplans
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("ASCOND")]
    public class Ascond
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("DECARDS")]
    public class Decards
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("SHIPINFO")]
    public class Shipinfo
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("CAMPAIGN")]
    public class Campaign
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("CMPGNLINE")]
    public class Cmpgnline
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("INVOICE")]
    public class Invoice
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// TRCODE is a short whose values are not interpreted in this file; Stfiche, Stline,
        /// Clfiche and Bnfiche carry the same column.
        /// </summary>
        public short TRCODE { get; set; }
        public string FICHENO { get; set; }
        public string DOCODE { get; set; }
        /// <summary>
        /// DATE_ is a non-nullable DateTime here, whereas Stfiche, Stline, Clfiche and Bnfiche map
        /// DATE_ as DateTime?.
        /// </summary>
        public DateTime DATE_ { get; set; }
        public int CLIENTREF { get; set; }
        public int SALESMANREF { get; set; }
        public string SPECODE { get; set; }
        public string GENEXP3 { get; set; }
        public string GENEXP5 { get; set; }
        public string GUID { get; set; }
        public short CANCELLED { get; set; }
        public short OKCFICHE { get; set; }
        /// <summary>
        /// EINVOICE and DISTADJPRICEUFRS are the only nullable value-type columns of Invoice.
        /// </summary>
        public short? EINVOICE { get; set; }
        public short PROFILEID { get; set; }
        /// <summary>
        /// NETTOTAL is a double, so sums over many invoices carry binary floating-point rounding.
        /// </summary>
        public double NETTOTAL { get; set; }
        public double? DISTADJPRICEUFRS { get; set; }
    }

    [Table("STFICHE")]
    public class Stfiche
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short TRCODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public int SALESMANREF { get; set; }
        public short BILLED { get; set; }
        public string SPECODE { get; set; }
        public string GENEXP3 { get; set; }
        public double NETTOTAL { get; set; }
        // warehouse transfers (FormRegisteredDocuments): from SOURCEINDEX to DESTINDEX; STATUS and DESTSTATUS 0 actual,
        // 1 proposal, on the way out and in; DISPSTATUS 1 shipped
        public string FICHENO { get; set; }
        public short SOURCEINDEX { get; set; }
        public short DESTINDEX { get; set; }
        public short STATUS { get; set; }
        public short DESTSTATUS { get; set; }
        public short DISPSTATUS { get; set; }
    }

    [Table("STLINE")]
    public class Stline
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int STOCKREF { get; set; }
        public int VARIANTREF { get; set; }
        public short LINETYPE { get; set; }
        public short TRCODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public int INVOICEREF { get; set; }
        public int INVOICELNNO { get; set; }
        public int PARENTLNREF { get; set; }
        public short GLOBTRANS { get; set; }
        /// <summary>
        /// AMOUNT, PRICE, TOTAL and VAT are plain doubles, and only DISCPER is nullable, so a
        /// line's discount needs a null check before use.
        /// </summary>
        public double AMOUNT { get; set; }
        public double PRICE { get; set; }
        public double TOTAL { get; set; }
        public double VAT { get; set; }
        public double? DISCPER { get; set; }
        public string SPECODE { get; set; }
    }

    [Table("CLFICHE")]
    public class Clfiche
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short TRCODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public int SALESMANREF { get; set; }
        public short CANCELLED { get; set; }
        public double CREDIT { get; set; }
        /// <summary>
        /// This class maps SPECCODE, while Invoice, Stfiche, Stline and Bnfiche map SPECODE, so
        /// code reading that column from several of these classes has to handle Clfiche separately.
        /// </summary>
        public string SPECCODE { get; set; }
        public double DEBIT { get; set; }
        public int BANKACCREF { get; set; }
    }

    [Table("BNFICHE")]
    public class Bnfiche
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short TRCODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public int SALESMANREF { get; set; }
        public double DEBITTOT { get; set; }
        public double CREDITTOT { get; set; }
        public string SPECODE { get; set; }
    }

    [Table("CLFLINE")]
    public class Clfline
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("EARCHIVEDET")]
    public class EArchivedet
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("ORFICHE")]
    public class Orfiche
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("ORFLINE")]
    public class Orfline
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("QPRODUCT")]
    public class Qproduct
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("QPRODLINE")]
    public class Qprodline
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("DEMANDFICHE")]
    public class Demandfiche
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("DEMANDLINE")]
    public class Demandline
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("BNFLINE")]
    public class Bnfline
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("SLTRANS")]
    public class Sltrans
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("HISTORY")]
    public class History
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("L_CAPIFIRM")]
    public class L_Capifirm
    {
        [Key]
        public int LOGICALREF { get; set; }
    }

    [Table("L_CAPIUSER")]
    public class L_Capiuser
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// NR is a short column separate from the int LOGICALREF key, so the two must not be mixed
        /// up in a lookup.
        /// </summary>
        public short NR { get; set; }
        public string NAME { get; set; }
    }

    [Table("L_CAPIWHOUSE")]
    public class L_Capiwhouse
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// As an L_ table it is not split per firm, so its rows carry FIRMNR; this is a short,
        /// while GlobalParameters.Firmnr is an int, so comparing the two needs a cast.
        /// </summary>
        public short FIRMNR { get; set; }
        public short NR { get; set; }
        public string NAME { get; set; }
    }

    [Table("L_LDOCNUM")]
    public class Ldocnum
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
