/*
 * Maps one row of the CLCARD table to an object for Entity Framework or another mapper that reads
 * these attributes, with one auto-implemented property per column and no behaviour of its own.
 * Data moves only through the getters and setters: the mapper fills them when reading and reads
 * them back when saving, so there is no shared state or required call order. LOGICALREF is the
 * single key and is generated by the database, and every other value-type column is nullable, so
 * null and zero are different stored values. MaxLength attributes cap the strings, and several
 * groups of columns repeat under numbered names instead of being child collections.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    /// <summary>
    /// Binds the class to the table named CLCARD instead of a name taken from the class, and gives
    /// no schema, so the provider's default schema applies. No property carries a Column attribute,
    /// so each one maps by convention to a column with exactly its own name, and renaming a
    /// property changes which column it targets unless mapping elsewhere overrides it.
    /// </summary>
    [Table("CLCARD")]
    public class Clcard
    {
        
        /// <summary>
        /// The database assigns this key on insert. A new instance should keep the default of 0 and
        /// read the assigned number back after saving. It is the only key, so two instances with
        /// the same LOGICALREF stand for the same row.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Required]
        public Int32 LOGICALREF { get; set; }

        /// <summary>
        /// In C#, a comparison such as ACTIVE == 0 is false when ACTIVE is null, and so is ACTIVE
        /// != 1 == false. Every Int16? check in calling code therefore has to decide what null
        /// means on its own terms.
        /// </summary>
        public Int16? ACTIVE { get; set; }

        public Int16? CARDTYPE { get; set; }

        /// <summary>
        /// MaxLength sets a limit but does not require a value, so CODE may be null or empty. An
        /// 18-character value breaks the 17 limit and fails DataAnnotations validation. The
        /// attribute never shortens text, so callers must trim or reject it.
        /// </summary>
        [MaxLength(17)]
        public String CODE { get; set; }

        /// <summary>
        /// The trailing underscore is part of the property name and so of the column name.
        /// DEFINITION2 further down is a separate column with the same 201-character limit.
        /// </summary>
        [MaxLength(201)]
        public String DEFINITION_ { get; set; }

        [MaxLength(11)]
        public String SPECODE { get; set; }

        [MaxLength(11)]
        public String CYPHCODE { get; set; }

        [MaxLength(201)]
        public String ADDR1 { get; set; }

        [MaxLength(201)]
        public String ADDR2 { get; set; }

        [MaxLength(21)]
        public String CITY { get; set; }

        [MaxLength(21)]
        public String COUNTRY { get; set; }

        [MaxLength(11)]
        public String POSTCODE { get; set; }

        /// <summary>
        /// TELNRS1 and TELNRS2, TELCODES1 and TELCODES2, TELEXTNUMS1 and TELEXTNUMS2, and FAX with
        /// its code and extension are all kept as separate columns. Nothing in the class joins
        /// them, so a caller that needs one combined value must build it from the parts.
        /// </summary>
        [MaxLength(51)]
        public String TELNRS1 { get; set; }

        [MaxLength(51)]
        public String TELNRS2 { get; set; }

        [MaxLength(51)]
        public String FAXNR { get; set; }

        [MaxLength(16)]
        public String TAXNR { get; set; }

        [MaxLength(31)]
        public String TAXOFFICE { get; set; }

        [MaxLength(21)]
        public String INCHARGE { get; set; }

        /// <summary>
        /// Double? holds a binary floating-point value, so a number such as 0.1 is stored
        /// approximately. Equality checks against exact decimal figures should allow a tolerance,
        /// and this applies to every Double? in the class.
        /// </summary>
        public Double? DISCRATE { get; set; }

        /// <summary>
        /// This and the other Int32? properties ending in REF are plain integers. The class
        /// declares no navigation properties, so loading this object does not load any related row.
        /// </summary>
        public Int32? EXTENREF { get; set; }

        public Int32? PAYMENTREF { get; set; }

        [MaxLength(251)]
        public String EMAILADDR { get; set; }

        [MaxLength(101)]
        public String WEBADDR { get; set; }

        public Int16? WARNMETHOD { get; set; }

        [MaxLength(251)]
        public String WARNEMAILADDR { get; set; }

        [MaxLength(16)]
        public String WARNFAXNR { get; set; }

        public Int16? CLANGUAGE { get; set; }

        [MaxLength(33)]
        public String VATNR { get; set; }

        public Int16? BLOCKED { get; set; }

        /// <summary>
        /// This is the first of seven numbered slots. BANKBRANCHS, BANKACCOUNTS, BANKNAMES,
        /// BANKIBANS, BANKBICS, BANKBCURRENCY, BANKCORRPACC and BANKVOEN all run from 1 to 7. The
        /// class keeps no count and no collection, so code over the slots must read each property
        /// by name or by reflection, and an eighth slot would need new properties and new columns.
        /// </summary>
        [MaxLength(17)]
        public String BANKBRANCHS1 { get; set; }

        [MaxLength(17)]
        public String BANKBRANCHS2 { get; set; }

        [MaxLength(17)]
        public String BANKBRANCHS3 { get; set; }

        [MaxLength(17)]
        public String BANKBRANCHS4 { get; set; }

        [MaxLength(17)]
        public String BANKBRANCHS5 { get; set; }

        [MaxLength(17)]
        public String BANKBRANCHS6 { get; set; }

        [MaxLength(17)]
        public String BANKBRANCHS7 { get; set; }

        [MaxLength(51)]
        public String BANKACCOUNTS1 { get; set; }

        [MaxLength(51)]
        public String BANKACCOUNTS2 { get; set; }

        [MaxLength(51)]
        public String BANKACCOUNTS3 { get; set; }

        [MaxLength(51)]
        public String BANKACCOUNTS4 { get; set; }

        [MaxLength(51)]
        public String BANKACCOUNTS5 { get; set; }

        [MaxLength(51)]
        public String BANKACCOUNTS6 { get; set; }

        [MaxLength(51)]
        public String BANKACCOUNTS7 { get; set; }

        [MaxLength(13)]
        public String DELIVERYMETHOD { get; set; }

        [MaxLength(13)]
        public String DELIVERYFIRM { get; set; }

        public Int16? CCURRENCY { get; set; }

        public Int16? TEXTINC { get; set; }

        public Int16? SITEID { get; set; }

        public Int16? RECSTATUS { get; set; }

        public Int32? ORGLOGICREF { get; set; }

        [MaxLength(25)]
        public String EDINO { get; set; }

        [MaxLength(17)]
        public String TRADINGGRP { get; set; }

        public Int16? CAPIBLOCK_CREATEDBY { get; set; }

        /// <summary>
        /// The spelling CAPIBLOCK_CREADEDDATE is the column name, so correcting it would break the
        /// mapping. The creation moment is split across a DateTime? date plus separate Int16? hour,
        /// minute and second values. Nothing merges them, and each part can be null independently
        /// of the others.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }

        public Int16? CAPIBLOCK_CREATEDHOUR { get; set; }

        public Int16? CAPIBLOCK_CREATEDMIN { get; set; }

        public Int16? CAPIBLOCK_CREATEDSEC { get; set; }

        public Int16? CAPIBLOCK_MODIFIEDBY { get; set; }

        /// <summary>
        /// Modifications are split the same way as creation. Ordering records by change time needs
        /// the date combined with MODIFIEDHOUR, MODIFIEDMIN and MODIFIEDSEC, because two rows with
        /// equal dates can differ in those parts alone.
        /// </summary>
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }

        public Int16? CAPIBLOCK_MODIFIEDHOUR { get; set; }

        public Int16? CAPIBLOCK_MODIFIEDMIN { get; set; }

        public Int16? CAPIBLOCK_MODIFIEDSEC { get; set; }

        public Int16? PAYMENTPROC { get; set; }

        public Int16? CRATEDIFFPROC { get; set; }

        public Int32? WFSTATUS { get; set; }

        [MaxLength(17)]
        public String PPGROUPCODE { get; set; }

        public Int32? PPGROUPREF { get; set; }

        [MaxLength(31)]
        public String TAXOFFCODE { get; set; }

        [MaxLength(13)]
        public String TOWNCODE { get; set; }

        [MaxLength(51)]
        public String TOWN { get; set; }

        [MaxLength(13)]
        public String DISTRICTCODE { get; set; }

        [MaxLength(51)]
        public String DISTRICT { get; set; }

        [MaxLength(13)]
        public String CITYCODE { get; set; }

        [MaxLength(13)]
        public String COUNTRYCODE { get; set; }

        /// <summary>
        /// There are eight send groups, ORD, DSP, INV, LTR, OFF, EXT, FBS and FBA. Each has an
        /// Int16? method, an e-mail address of up to 251 characters, a fax number of up to 16
        /// characters and an Int16? format. All are independent nullable columns, and this class
        /// makes no cross-check between a method and the address or fax it would need.
        /// </summary>
        public Int16? ORDSENDMETHOD { get; set; }

        [MaxLength(251)]
        public String ORDSENDEMAILADDR { get; set; }

        [MaxLength(16)]
        public String ORDSENDFAXNR { get; set; }

        public Int16? DSPSENDMETHOD { get; set; }

        [MaxLength(251)]
        public String DSPSENDEMAILADDR { get; set; }

        [MaxLength(16)]
        public String DSPSENDFAXNR { get; set; }

        public Int16? INVSENDMETHOD { get; set; }

        [MaxLength(251)]
        public String INVSENDEMAILADDR { get; set; }

        [MaxLength(16)]
        public String INVSENDFAXNR { get; set; }

        public Int16? SUBSCRIBERSTAT { get; set; }

        [MaxLength(17)]
        public String SUBSCRIBEREXT { get; set; }

        [MaxLength(25)]
        public String AUTOPAIDBANK { get; set; }

        public Int16? PAYMENTTYPE { get; set; }

        public Int32? LASTSENDREMLEV { get; set; }

        public Int32? EXTACCESSFLAGS { get; set; }

        public Int16? ORDSENDFORMAT { get; set; }

        public Int16? DSPSENDFORMAT { get; set; }

        public Int16? INVSENDFORMAT { get; set; }

        public Int16? REMSENDFORMAT { get; set; }

        [MaxLength(17)]
        public String STORECREDITCARDNO { get; set; }

        public Int16? CLORDFREQ { get; set; }

        public Int16? ORDDAY { get; set; }

        [MaxLength(25)]
        public String LOGOID { get; set; }

        public Int16? LIDCONFIRMED { get; set; }

        [MaxLength(25)]
        public String EXPREGNO { get; set; }

        [MaxLength(33)]
        public String EXPDOCNO { get; set; }

        public Int32? EXPBUSTYPREF { get; set; }

        public Int16? INVPRINTCNT { get; set; }

        public Int16? PIECEORDINFLICT { get; set; }

        public Int16? COLLECTINVOICING { get; set; }

        public Int16? EBUSDATASENDTYPE { get; set; }

        public Int32? INISTATUSFLAGS { get; set; }

        public Int16? SLSORDERSTATUS { get; set; }

        public Int16? SLSORDERPRICE { get; set; }

        public Int16? LTRSENDMETHOD { get; set; }

        [MaxLength(251)]
        public String LTRSENDEMAILADDR { get; set; }

        [MaxLength(16)]
        public String LTRSENDFAXNR { get; set; }

        public Int16? LTRSENDFORMAT { get; set; }

        public Int16? IMAGEINC { get; set; }

        [MaxLength(18)]
        public String CELLPHONE { get; set; }

        public Int16? SAMEITEMCODEUSE { get; set; }

        [MaxLength(13)]
        public String STATECODE { get; set; }

        [MaxLength(41)]
        public String STATENAME { get; set; }

        public Int32? WFLOWCRDREF { get; set; }

        public Int32? PARENTCLREF { get; set; }

        /// <summary>
        /// These are ten numbered Int32? columns, LOWLEVELCODES1 to LOWLEVELCODES10. As with the
        /// other numbered groups, there is no array, so each one is addressed by its own name.
        /// </summary>
        public Int32? LOWLEVELCODES1 { get; set; }

        public Int32? LOWLEVELCODES2 { get; set; }

        public Int32? LOWLEVELCODES3 { get; set; }

        public Int32? LOWLEVELCODES4 { get; set; }

        public Int32? LOWLEVELCODES5 { get; set; }

        public Int32? LOWLEVELCODES6 { get; set; }

        public Int32? LOWLEVELCODES7 { get; set; }

        public Int32? LOWLEVELCODES8 { get; set; }

        public Int32? LOWLEVELCODES9 { get; set; }

        public Int32? LOWLEVELCODES10 { get; set; }

        [MaxLength(9)]
        public String TELCODES1 { get; set; }

        [MaxLength(9)]
        public String TELCODES2 { get; set; }

        [MaxLength(9)]
        public String FAXCODE { get; set; }

        public Int16? PURCHBRWS { get; set; }

        public Int16? SALESBRWS { get; set; }

        public Int16? IMPBRWS { get; set; }

        public Int16? EXPBRWS { get; set; }

        public Int16? FINBRWS { get; set; }

        [MaxLength(25)]
        public String ORGLOGOID { get; set; }

        public Int16? ADDTOREFLIST { get; set; }

        public Int16? TEXTREFTR { get; set; }

        public Int16? TEXTREFEN { get; set; }

        public Int16? ARPQUOTEINC { get; set; }

        public Int16? CLCRM { get; set; }

        public Int16? GRPFIRMNR { get; set; }

        public Int32? CONSCODEREF { get; set; }

        /// <summary>
        /// SPECODE2 through SPECODE5 share the 11-character limit of SPECODE, which has no numeric
        /// suffix. Code that iterates them has to treat SPECODE as the first member.
        /// </summary>
        [MaxLength(11)]
        public String SPECODE2 { get; set; }

        [MaxLength(11)]
        public String SPECODE3 { get; set; }

        [MaxLength(11)]
        public String SPECODE4 { get; set; }

        [MaxLength(11)]
        public String SPECODE5 { get; set; }

        public Int16? OFFSENDMETHOD { get; set; }

        [MaxLength(251)]
        public String OFFSENDEMAILADDR { get; set; }

        [MaxLength(16)]
        public String OFFSENDFAXNR { get; set; }

        public Int16? OFFSENDFORMAT { get; set; }

        public Int16? EBANKNO { get; set; }

        public Int16? LOANGRPCTRL { get; set; }

        [MaxLength(51)]
        public String BANKNAMES1 { get; set; }

        [MaxLength(51)]
        public String BANKNAMES2 { get; set; }

        [MaxLength(51)]
        public String BANKNAMES3 { get; set; }

        [MaxLength(51)]
        public String BANKNAMES4 { get; set; }

        [MaxLength(51)]
        public String BANKNAMES5 { get; set; }

        [MaxLength(51)]
        public String BANKNAMES6 { get; set; }

        [MaxLength(51)]
        public String BANKNAMES7 { get; set; }

        public Int16? LDXFIRMNR { get; set; }

        [MaxLength(33)]
        public String MAPID { get; set; }

        /// <summary>
        /// Coordinates are stored as text of up to 41 characters, not as numbers. Parsing them
        /// needs an explicit culture such as CultureInfo.InvariantCulture, because "41,5" and
        /// "41.5" parse differently across cultures. LATITUTE below is spelled that way, and that
        /// spelling is its column name.
        /// </summary>
        [MaxLength(41)]
        public String LONGITUDE { get; set; }

        [MaxLength(41)]
        public String LATITUTE { get; set; }

        [MaxLength(9)]
        public String CITYID { get; set; }

        [MaxLength(18)]
        public String TOWNID { get; set; }

        [MaxLength(51)]
        public String BANKIBANS1 { get; set; }

        [MaxLength(51)]
        public String BANKIBANS2 { get; set; }

        [MaxLength(51)]
        public String BANKIBANS3 { get; set; }

        [MaxLength(51)]
        public String BANKIBANS4 { get; set; }

        [MaxLength(51)]
        public String BANKIBANS5 { get; set; }

        [MaxLength(51)]
        public String BANKIBANS6 { get; set; }

        [MaxLength(51)]
        public String BANKIBANS7 { get; set; }

        [MaxLength(16)]
        public String TCKNO { get; set; }

        public Int16? ISPERSCOMP { get; set; }

        public Int16? EXTSENDMETHOD { get; set; }

        [MaxLength(251)]
        public String EXTSENDEMAILADDR { get; set; }

        [MaxLength(16)]
        public String EXTSENDFAXNR { get; set; }

        public Int16? EXTSENDFORMAT { get; set; }

        [MaxLength(25)]
        public String BANKBICS1 { get; set; }

        [MaxLength(25)]
        public String BANKBICS2 { get; set; }

        [MaxLength(25)]
        public String BANKBICS3 { get; set; }

        [MaxLength(25)]
        public String BANKBICS4 { get; set; }

        [MaxLength(25)]
        public String BANKBICS5 { get; set; }

        [MaxLength(25)]
        public String BANKBICS6 { get; set; }

        [MaxLength(25)]
        public String BANKBICS7 { get; set; }

        public Int32? CASHREF { get; set; }

        public Int16? USEDINPERIODS { get; set; }

        /// <summary>
        /// INCHARGE2 and INCHARGE3 keep the 21-character limit of INCHARGE. EMAILADDR2 and
        /// EMAILADDR3 keep the 251 of EMAILADDR, and EARCEMAILADDR1 to EARCEMAILADDR3 further down
        /// also use 251.
        /// </summary>
        [MaxLength(21)]
        public String INCHARGE2 { get; set; }

        [MaxLength(21)]
        public String INCHARGE3 { get; set; }

        [MaxLength(251)]
        public String EMAILADDR2 { get; set; }

        [MaxLength(251)]
        public String EMAILADDR3 { get; set; }

        public Int16? RSKLIMCR { get; set; }

        public Int16? RSKDUEDATECR { get; set; }

        public Int16? RSKAGINGCR { get; set; }

        public Int16? RSKAGINGDAY { get; set; }

        public Int16? ACCEPTEINV { get; set; }

        [MaxLength(41)]
        public String EINVOICEID { get; set; }

        public Int16? PROFILEID { get; set; }

        [MaxLength(4)]
        public String BANKBCURRENCY1 { get; set; }

        [MaxLength(4)]
        public String BANKBCURRENCY2 { get; set; }

        [MaxLength(4)]
        public String BANKBCURRENCY3 { get; set; }

        [MaxLength(4)]
        public String BANKBCURRENCY4 { get; set; }

        [MaxLength(4)]
        public String BANKBCURRENCY5 { get; set; }

        [MaxLength(4)]
        public String BANKBCURRENCY6 { get; set; }

        [MaxLength(4)]
        public String BANKBCURRENCY7 { get; set; }

        public Int16? PURCORDERSTATUS { get; set; }

        public Int16? PURCORDERPRICE { get; set; }

        public Int16? ISFOREIGN { get; set; }

        /// <summary>
        /// These are three begin and end pairs stored as Int32?. The class gives no unit or
        /// encoding for them, and nothing here checks that a begin value comes before its end.
        /// </summary>
        public Int32? SHIPBEGTIME1 { get; set; }

        public Int32? SHIPBEGTIME2 { get; set; }

        public Int32? SHIPBEGTIME3 { get; set; }

        public Int32? SHIPENDTIME1 { get; set; }

        public Int32? SHIPENDTIME2 { get; set; }

        public Int32? SHIPENDTIME3 { get; set; }

        /// <summary>
        /// The DBS columns form five seven-slot sets, LIMIT, TOTAL, BANKNO, RISKCNTRL and
        /// BANKCURRENCY. Limits and totals are Double?, and the other three are Int16?.
        /// DBSBANKCURRENCY1 to 7 are numbers while BANKBCURRENCY1 to 7 are strings of at most 4
        /// characters, so values from the two sets cannot be compared directly.
        /// </summary>
        public Double? DBSLIMIT1 { get; set; }

        public Double? DBSLIMIT2 { get; set; }

        public Double? DBSLIMIT3 { get; set; }

        public Double? DBSLIMIT4 { get; set; }

        public Double? DBSLIMIT5 { get; set; }

        public Double? DBSLIMIT6 { get; set; }

        public Double? DBSLIMIT7 { get; set; }

        public Double? DBSTOTAL1 { get; set; }

        public Double? DBSTOTAL2 { get; set; }

        public Double? DBSTOTAL3 { get; set; }

        public Double? DBSTOTAL4 { get; set; }

        public Double? DBSTOTAL5 { get; set; }

        public Double? DBSTOTAL6 { get; set; }

        public Double? DBSTOTAL7 { get; set; }

        public Int16? DBSBANKNO1 { get; set; }

        public Int16? DBSBANKNO2 { get; set; }

        public Int16? DBSBANKNO3 { get; set; }

        public Int16? DBSBANKNO4 { get; set; }

        public Int16? DBSBANKNO5 { get; set; }

        public Int16? DBSBANKNO6 { get; set; }

        public Int16? DBSBANKNO7 { get; set; }

        public Int16? DBSRISKCNTRL1 { get; set; }

        public Int16? DBSRISKCNTRL2 { get; set; }

        public Int16? DBSRISKCNTRL3 { get; set; }

        public Int16? DBSRISKCNTRL4 { get; set; }

        public Int16? DBSRISKCNTRL5 { get; set; }

        public Int16? DBSRISKCNTRL6 { get; set; }

        public Int16? DBSRISKCNTRL7 { get; set; }

        public Int16? DBSBANKCURRENCY1 { get; set; }

        public Int16? DBSBANKCURRENCY2 { get; set; }

        public Int16? DBSBANKCURRENCY3 { get; set; }

        public Int16? DBSBANKCURRENCY4 { get; set; }

        public Int16? DBSBANKCURRENCY5 { get; set; }

        public Int16? DBSBANKCURRENCY6 { get; set; }

        public Int16? DBSBANKCURRENCY7 { get; set; }

        [MaxLength(51)]
        public String BANKCORRPACC1 { get; set; }

        [MaxLength(51)]
        public String BANKCORRPACC2 { get; set; }

        [MaxLength(51)]
        public String BANKCORRPACC3 { get; set; }

        [MaxLength(51)]
        public String BANKCORRPACC4 { get; set; }

        [MaxLength(51)]
        public String BANKCORRPACC5 { get; set; }

        [MaxLength(51)]
        public String BANKCORRPACC6 { get; set; }

        [MaxLength(51)]
        public String BANKCORRPACC7 { get; set; }

        [MaxLength(51)]
        public String BANKVOEN1 { get; set; }

        [MaxLength(51)]
        public String BANKVOEN2 { get; set; }

        [MaxLength(51)]
        public String BANKVOEN3 { get; set; }

        [MaxLength(51)]
        public String BANKVOEN4 { get; set; }

        [MaxLength(51)]
        public String BANKVOEN5 { get; set; }

        [MaxLength(51)]
        public String BANKVOEN6 { get; set; }

        [MaxLength(51)]
        public String BANKVOEN7 { get; set; }

        /// <summary>
        /// This is a separate column from EINVOICETYP further down. Both are Int16? and each maps
        /// to its own column by exact name, so setting one leaves the other unchanged.
        /// </summary>
        public Int16? EINVOICETYPE { get; set; }

        [MaxLength(201)]
        public String DEFINITION2 { get; set; }

        [MaxLength(9)]
        public String TELEXTNUMS1 { get; set; }

        [MaxLength(9)]
        public String TELEXTNUMS2 { get; set; }

        [MaxLength(9)]
        public String FAXEXTNUM { get; set; }

        [MaxLength(121)]
        public String FACEBOOKURL { get; set; }

        [MaxLength(121)]
        public String TWITTERURL { get; set; }

        [MaxLength(121)]
        public String APPLEID { get; set; }

        [MaxLength(121)]
        public String SKYPEID { get; set; }

        [MaxLength(51)]
        public String GLOBALID { get; set; }

        /// <summary>
        /// Stored as a string of at most 37 characters rather than as System.Guid, so nothing
        /// converts or validates it. Guid.ToString() in its default format gives 36 characters,
        /// which fits the limit.
        /// </summary>
        [MaxLength(37)]
        public String GUID { get; set; }

        public Int16? DUEDATECOUNT { get; set; }

        public Double? DUEDATELIMIT { get; set; }

        public Int16? DUEDATETRACK { get; set; }

        /// <summary>
        /// There are fifteen numbered Int16? slots, DUEDATECONTROL1 to DUEDATECONTROL15, each
        /// nullable on its own. Adding a sixteenth would need a new property and a new column.
        /// </summary>
        public Int16? DUEDATECONTROL1 { get; set; }

        public Int16? DUEDATECONTROL2 { get; set; }

        public Int16? DUEDATECONTROL3 { get; set; }

        public Int16? DUEDATECONTROL4 { get; set; }

        public Int16? DUEDATECONTROL5 { get; set; }

        public Int16? DUEDATECONTROL6 { get; set; }

        public Int16? DUEDATECONTROL7 { get; set; }

        public Int16? DUEDATECONTROL8 { get; set; }

        public Int16? DUEDATECONTROL9 { get; set; }

        public Int16? DUEDATECONTROL10 { get; set; }

        public Int16? DUEDATECONTROL11 { get; set; }

        public Int16? DUEDATECONTROL12 { get; set; }

        public Int16? DUEDATECONTROL13 { get; set; }

        public Int16? DUEDATECONTROL14 { get; set; }

        public Int16? DUEDATECONTROL15 { get; set; }

        [MaxLength(11)]
        public String ADRESSNO { get; set; }

        [MaxLength(101)]
        public String POSTLABELCODE { get; set; }

        [MaxLength(101)]
        public String SENDERLABELCODE { get; set; }

        public Int16? CLOSEDATECOUNT { get; set; }

        public Int16? CLOSEDATETRACK { get; set; }

        public Int16? DEGACTIVE { get; set; }

        public Int16? DEGCURR { get; set; }

        [MaxLength(31)]
        public String NAME { get; set; }

        [MaxLength(31)]
        public String SURNAME { get; set; }

        public Int16? LABELINFO { get; set; }

        public Int32? DEFBNACCREF { get; set; }

        public Int32? PROJECTREF { get; set; }

        public Int16? DISCTYPE { get; set; }

        public Int16? SENDMOD { get; set; }

        public Int16? ISPERCURR { get; set; }

        public Int16? CURRATETYPE { get; set; }

        public Int16? INSTEADOFDESP { get; set; }

        public Int16? EINVOICETYP { get; set; }

        public Int16? FBSSENDMETHOD { get; set; }

        [MaxLength(251)]
        public String FBSSENDEMAILADDR { get; set; }

        public Int16? FBSSENDFORMAT { get; set; }

        [MaxLength(16)]
        public String FBSSENDFAXNR { get; set; }

        public Int16? FBASENDMETHOD { get; set; }

        [MaxLength(251)]
        public String FBASENDEMAILADDR { get; set; }

        public Int16? FBASENDFORMAT { get; set; }

        [MaxLength(16)]
        public String FBASENDFAXNR { get; set; }

        public Int32? SECTORMAINREF { get; set; }

        public Int32? SECTORSUBREF { get; set; }

        public Int16? PERSONELCOSTS { get; set; }

        [MaxLength(251)]
        public String EARCEMAILADDR1 { get; set; }

        [MaxLength(251)]
        public String EARCEMAILADDR2 { get; set; }

        [MaxLength(251)]
        public String EARCEMAILADDR3 { get; set; }

        public Int16? FACTORYDIVNR { get; set; }

        public Int16? FACTORYNR { get; set; }

        public Int16? ININVENNR { get; set; }

        public Int16? OUTINVENNR { get; set; }

        public Double? QTYDEPDURATION { get; set; }

        public Double? QTYINDEPDURATION { get; set; }

        /// <summary>
        /// OVERLAPTYPE sits beside two Double? values, OVERLAPAMNT and OVERLAPPERC. The class
        /// stores all three as given and computes nothing from them.
        /// </summary>
        public Int16? OVERLAPTYPE { get; set; }

        public Double? OVERLAPAMNT { get; set; }

        public Double? OVERLAPPERC { get; set; }

        public Int16? BROKERCOMP { get; set; }

        public Int16? CREATEWHFICHE { get; set; }

        public Int16? EINVCUSTOM { get; set; }

        public Int16? SUBCONT { get; set; }

        public Int16? ORDPRIORITY { get; set; }

        /// <summary>
        /// ACCEPTEDESP, PROFILEIDDESP, LABELINFODESP, POSTLABELCODEDESP and SENDERLABELCODEDESP use
        /// the same types and limits as ACCEPTEINV, PROFILEID, LABELINFO, POSTLABELCODE and
        /// SENDERLABELCODE. They are separate columns, so writing one set does not carry over to
        /// the other.
        /// </summary>
        public Int16? ACCEPTEDESP { get; set; }

        public Int16? PROFILEIDDESP { get; set; }

        public Int16? LABELINFODESP { get; set; }

        [MaxLength(101)]
        public String POSTLABELCODEDESP { get; set; }

        [MaxLength(101)]
        public String SENDERLABELCODEDESP { get; set; }

        public Int16? ACCEPTEINVPUBLIC { get; set; }

        public Int32? PUBLICBNACCREF { get; set; }

        /// <summary>
        /// This is the last mapped column. A column added to CLCARD is read or written only after a
        /// matching property is added here, and a property with no matching column makes queries on
        /// this entity fail.
        /// </summary>
        public Int16? PAYMENTPROCBRANCH { get; set; }

    }
}
