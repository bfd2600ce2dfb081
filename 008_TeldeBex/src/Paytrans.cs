/*
 * Maps each row of the PAYTRANS table to an object keyed by LOGICALREF, with property names and
 * CLR types matching the table's columns. CARDREF through TOTAL, except DATE_, are non-nullable,
 * so a NULL in any of those columns throws when the row is read. Every later property is a
 * nullable value type or a string and can come back as null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("PAYTRANS")]
    public class Paytrans
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int CARDREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public short MODULENR { get; set; }
        public short SIGN { get; set; }
        public int FICHEREF { get; set; }
        public int FICHELINEREF { get; set; }
        public short TRCODE { get; set; }

        /// <summary>
        /// TOTAL and the other amount and rate fields are double, which holds binary fractions: 0.1
        /// + 0.2 gives 0.30000000000000004, so exact comparisons of summed amounts can fail.
        /// </summary>
        public double TOTAL { get; set; }
        /// <summary>
        /// Unlike TOTAL, PAID is nullable, so an open balance computed as TOTAL - PAID is a lifted
        /// operation: 100 - null yields null, not 100, and a null PAID needs its own handling.
        /// </summary>
        public double? PAID { get; set; }
        public double? EARLYINTRATE { get; set; }
        public double? LATELYINTRATE { get; set; }
        /// <summary>
        /// CROSSREF and the other ...REF properties are plain int references with no navigation
        /// property, so any related row has to be loaded by a separate query.
        /// </summary>
        public int? CROSSREF { get; set; }
        public short? PAIDINCASH { get; set; }
        public short? CANCELLED { get; set; }
        public DateTime? PROCDATE { get; set; }
        public short? TRCURR { get; set; }
        public double? TRRATE { get; set; }
        public double? REPORTRATE { get; set; }
        public short? MODIFIED { get; set; }
        public short? REMINDLEV { get; set; }
        public short? REMINDSENT { get; set; }
        public short? CROSSCURR { get; set; }
        public double? CROSSTOTAL { get; set; }
        public short? DISCFLAG { get; set; }
        public short? SITEID { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public double? CLOSINGRATE { get; set; }
        public DateTime? DISCDUEDATE { get; set; }
        public short? OPSTAT { get; set; }
        public short? RECSTATUS { get; set; }
        public double? INFIDX { get; set; }
        public short? PAYNO { get; set; }
        public double? DELAYTOTAL { get; set; }
        public int? LASTSENDREMLEV { get; set; }
        public short? POINTTRANS { get; set; }
        public DateTime? BANKPAYDATE { get; set; }
        public double? POSCOMSN { get; set; }
        public double? POINTCOMSN { get; set; }
        public int? BANKACCREF { get; set; }
        public short? PAYMENTTYPE { get; set; }
        public int? CASHACCREF { get; set; }
        public double? TRNET { get; set; }
        public int? REPAYPLANREF { get; set; }
        public double? DUEDIFFCOMSN { get; set; }
        public short? CALCTYPE { get; set; }
        public double? NETTOTAL { get; set; }
        public short? REPYPLNAPPLIED { get; set; }
        public short? PAYTRCURR { get; set; }
        public double? PAYTRRATE { get; set; }
        public double? PAYTRNET { get; set; }
        public short? BNTRCREATED { get; set; }
        public int? BNFCHREF { get; set; }
        public int? BNFLNREF { get; set; }
        public short? INSTALTYPE { get; set; }
        public int? INSTALREF { get; set; }
        public int? MAININSTALREF { get; set; }
        /// <summary>
        /// String columns such as ORGLOGOID carry no MaxLength or Required attribute, so the model
        /// sets no length limit or required rule on them, and only the database column's own
        /// definition applies.
        /// </summary>
        public string ORGLOGOID { get; set; }
        public int? STLINEREF { get; set; }
        public string SPECODE { get; set; }
        public string CREDITCARDNUM { get; set; }
        public DateTime? VALBEGDATE { get; set; }
        public string RETREFNO { get; set; }
        public string DOCODE { get; set; }
        public string BATCHNUM { get; set; }
        public string APPROVENUM { get; set; }
        public string POSTERMINALNUM { get; set; }
        public short? CLDIFFINV { get; set; }
        public string LINEEXP { get; set; }
        /// <summary>
        /// DEVIRPROCDATE through DEVIRLINEREF are all nullable, so a row can leave every one of
        /// them empty.
        /// </summary>
        public DateTime? DEVIRPROCDATE { get; set; }
        public short? DEVIR { get; set; }
        public int? DEVIRCARDREF { get; set; }
        public string GLOBALCODE { get; set; }
        public string CLBNACCOUNTNO { get; set; }
        public DateTime? MATCHDATE { get; set; }
        public short? DEVIRBRANCH { get; set; }
        public short? DEVIRDEPARTMENT { get; set; }
        public int? DEVIRFICHEREF { get; set; }
        public int? DEVIRLINEREF { get; set; }



    }
}
