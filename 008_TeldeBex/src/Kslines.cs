/*
 * Maps one row of the KSLINES table to a plain entity class through data annotations for Entity
 * Framework. The class has no logic: each property is a column, read and written by whatever
 * context exposes it, and LOGICALREF is its only key. Value-type properties declared without ? are
 * required columns by convention, while the nullable ones and all strings accept database NULL.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    /// <summary>
    /// The table name is fixed here, but each column name comes from its property name exactly as
    /// spelled, because no property carries a Column attribute, so renaming a property changes the
    /// column it binds to.
    /// </summary>
    [Table("KSLINES")]
    public class Kslines
    {
        /// <summary>
        /// A single int key; by Entity Framework convention it is treated as generated by the
        /// database on insert unless configured otherwise, so a new row can leave it at 0.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// CARDREF and TRANSREF are non-nullable int, so a NULL in either column makes loading the
        /// row fail, and an unset value is saved as 0.
        /// </summary>
        public int CARDREF { get; set; }
        public int? VCARDREF { get; set; }
        public int TRANSREF { get; set; }
        public int? ACCREF { get; set; }
        public int? CENTERREF { get; set; }
        public int? CSACCREF { get; set; }
        public int? CSCENTERREF { get; set; }
        /// <summary>
        /// A required date; if never assigned it stays default(DateTime), and that value is what an
        /// insert writes.
        /// </summary>
        public DateTime DATE_ { get; set; }
        /// <summary>
        /// Hour and minute are separate nullable shorts; nothing in this class combines them with
        /// DATE_ or TIME_.
        /// </summary>
        public Int16? HOUR_ { get; set; }
        public Int16? MINUTE_ { get; set; }
        /// <summary>
        /// TRCODE, BRANCH and SIGN are required Int16 values, limited to -32768..32767, and
        /// assigning an int expression to them needs an explicit cast.
        /// </summary>
        public Int16 TRCODE { get; set; }
        public Int16 BRANCH { get; set; }
        public Int16? DEPARTMENT { get; set; }
        public Int16? DESTBRANCH { get; set; }
        public Int16? DESTDEPARTMENT { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public string FICHENO { get; set; }
        public string CUSTTITLE { get; set; }
        public string LINEEXP { get; set; }
        /// <summary>
        /// AMOUNT is a required double, so values are binary floating point: 0.1 + 0.2 gives
        /// 0.30000000000000004, and totals should be compared with a tolerance rather than ==.
        /// </summary>
        public double AMOUNT { get; set; }
        public double? REPORTRATE { get; set; }
        public double? REPORTNET { get; set; }
        public double? TRRATE { get; set; }
        public double? TRNET { get; set; }
        public Int16? TRCURR { get; set; }
        public Int16 SIGN { get; set; }
        public Int16? ACCOUNTED { get; set; }
        public Int16? CANCELLED { get; set; }
        public int? ACCFICHEREF { get; set; }
        public Int16? PRINTCNT { get; set; }
        public Int16? CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// The property name is used as the column name as spelled, so it must match the table
        /// column exactly for this value to load.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public Int16? CAPIBLOCK_CREATEDHOUR { get; set; }
        public Int16? CAPIBLOCK_CREATEDMIN { get; set; }
        public Int16? CAPIBLOCK_CREATEDSEC { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Int16? CANCELLEDACC { get; set; }
        public Int16? GENEXCTYP { get; set; }
        public Int16? LINEEXCTYP { get; set; }
        public string TRADINGGRP { get; set; }
        public Int16? TEXTINC { get; set; }
        public Int16? SITEID { get; set; }
        public Int16? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public Int16? GPOPTYPE { get; set; }
        public double? GPINCOMETACRAT { get; set; }
        public double? GPFUNDSHARERAT { get; set; }
        public string GPPLATE { get; set; }
        public int? GPTAXACC { get; set; }
        public int? GPFUNDACC { get; set; }
        public string GPADDR { get; set; }
        public double? SMMVATRATE { get; set; }
        public int? SMMVATACREF { get; set; }
        public int? SMMVATCENTREF { get; set; }
        public string SMMDOCODE { get; set; }
        public double? INFIDX { get; set; }
        public string TRANGRPNO { get; set; }
        public Int16? TRANGRPLINENO { get; set; }
        public string ORGLOGOID { get; set; }
        public Int16? VATINC { get; set; }
        public double? VATRAT { get; set; }
        public int? VATACCREF { get; set; }
        public double? VATTOT { get; set; }
        public int? PROJECTREF { get; set; }
        public int? CSTRANSREF { get; set; }
        public Int16? STATUS { get; set; }
        public int? WFLOWCRDREF { get; set; }
        public Int16? AFFECTCOLLATRL { get; set; }
        public Int16? GRPFIRMTRANS { get; set; }
        public string TRANNO { get; set; }
        public string DOCODE { get; set; }
        public Int16? AFFECTRISK { get; set; }
        public Int16? REFLECTED { get; set; }
        public int? REFLACCFICHEREF { get; set; }
        public Int16? CANCELLEDREFLACC { get; set; }
        public string TAXNR { get; set; }
        public Int16? APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }
        public string TCKNO { get; set; }
        public Int16? ISPERSCOMP { get; set; }
        public Int16? EXIMTYPE { get; set; }
        public int? EXIMFILEREF { get; set; }
        public Int16? EXIMPROCNR { get; set; }
        public Int16? EIDISTFLNNR { get; set; }
        public Int16? EISRVDSTTYP { get; set; }
        public Int16? EXIMDISTTYP { get; set; }
        /// <summary>
        /// SALESMANREF is a required int, unlike VCARDREF, ACCREF and many other reference columns
        /// here declared as int?, so a NULL in this column fails when rows are loaded.
        /// </summary>
        public int SALESMANREF { get; set; }
        public DateTime? DOCDATE { get; set; }
        /// <summary>
        /// Held as a string rather than System.Guid, so no format check happens when it is
        /// assigned.
        /// </summary>
        public string GUID { get; set; }
        public int? OFFERREF { get; set; }
        public int? EMFLINEREF { get; set; }
        public Int16? CANDEDUCT { get; set; }
        public Int16? DEDUCTIONPART1 { get; set; }
        public Int16? DEDUCTIONPART2 { get; set; }
        public Int16? UNDERDEDUCTLIMIT { get; set; }
        public double? VATDEDUCTRATE { get; set; }
        public int? VATDEDUCTACCREF { get; set; }
        public int? VATDEDUCTOTHACCREF { get; set; }
        public int? VATDEDUCTCENREF { get; set; }
        public int? VATDEDUCTOTHCENREF { get; set; }
        public Int16? CANTCREDEDUCT { get; set; }
        public Int16? CLTRCURR { get; set; }
        public double? CLTRRATE { get; set; }
        public double? CLTRNET { get; set; }
        public double? BRUTAMOUNT { get; set; }
        public double? NETAMOUNT { get; set; }
        public double? BRUTAMOUNTTR { get; set; }
        public double? NETAMOUNTTR { get; set; }
        public double? BRUTAMOUNTREP { get; set; }
        public double? NETAMOUNTREP { get; set; }
        public Int16? CRCARDWZD { get; set; }
        public string SMMSERIALCODE { get; set; }
        public int? CASHACCREF { get; set; }
        public int? CASHCENREF { get; set; }
        public DateTime? PRINTDATE { get; set; }
        public Int16? INCDEDUCTAMNT { get; set; }
        public Int16? AFFECTCOST { get; set; }
        public string CUSTTITLE2 { get; set; }
        /// <summary>
        /// A nullable int, unlike the Int16 HOUR_ and MINUTE_ columns; nothing in this class
        /// relates it to them.
        /// </summary>
        public int? TIME_ { get; set; }
    }
}
