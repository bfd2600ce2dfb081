/*
 * Declares Entity Framework entity classes, each bound by the Table attribute to a named database
 * table, so queries written against a class reach that table whatever the class is called. The
 * classes hold only scalar properties, with no navigation properties and no logic. Any link
 * between them, such as a shared CARDREF, ACCOUNTREF or MESSAGE_ID, must therefore be written into
 * the query itself.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TeldeBex
{
    [System.ComponentModel.DataAnnotations.Schema.Table("ACCCODES")]
    public class Acccodes
    {
        /// <summary>
        /// EF finds a key by convention only in a property named Id or ClassNameId. LOGICALREF
        /// matches neither, so without [Key] building the model fails for lack of a key, and the
        /// same holds for every other [Key] in this file.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Each property's CLR type, here short, int and double, must match the type of its store
        /// column, or EF throws when it materializes a row.
        /// </summary>
        public short MODNR { get; set; }
        public double VATRATE { get; set; }
        public int ACCOUNTREF { get; set; }
    }


    [System.ComponentModel.DataAnnotations.Schema.Table("CRDACREF")]
    public class Crdacref
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short TRCODE { get; set; }
        public int CARDREF { get; set; }
        public short TYP { get; set; }
        public int ACCOUNTREF { get; set; }
    }


    [System.ComponentModel.DataAnnotations.Schema.Table("L_CAPIPERIOD")]
    public class Capiperiod
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short FIRMNR { get; set; }
        public short NR { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are non-nullable DateTime, so a NULL in either column makes reading
        /// the row fail. The same applies to every DateTime property below.
        /// </summary>
        public DateTime BEGDATE { get; set; }
        public DateTime ENDDATE { get; set; }
    }

    [System.ComponentModel.DataAnnotations.Schema.Table("GNTOTST")]
    public class GntotstView
    {
        /// <summary>
        /// EF requires a key for every entity, so LOGICALREF is declared as one and must be unique
        /// among GNTOTST rows. Rows sharing a value would resolve to a single tracked object.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public int STOCKREF { get; set; }
        public int INVENNO { get; set; }
        public double TRANSFERRED { get; set; }
        public double ONHAND { get; set; }
        public double AVGVALUE { get; set; }
        public double PURAMNT { get; set; }
        public double PURCASH { get; set; }
        public double SALAMNT { get; set; }
        public double SALCASH { get; set; }
        public DateTime LASTTRDATE { get; set; }
        public double TEMPOUT { get; set; }
        public double TEMPIN { get; set; }
        public double RESERVED { get; set; }
    }

    [System.ComponentModel.DataAnnotations.Schema.Table("GNTOTCL")]
    public class GntotclView
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int CARDREF { get; set; }
        public short TOTTYP { get; set; }
        public double DEBIT { get; set; }
        public double CREDIT { get; set; }
        public short BRANCH { get; set; }
        public short DEPARTMENT { get; set; }
    }

    [System.ComponentModel.DataAnnotations.Schema.Table("STINVTOT")]
    public class StinvtotView
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int STOCKREF { get; set; }
        public int INVENNO { get; set; }
        public DateTime DATE_ { get; set; }
        public double TRANSFERRED { get; set; }
        public double AVGVALUE { get; set; }
        public double PURAMNT { get; set; }
        public double PURCASH { get; set; }
        public double SALAMNT { get; set; }
        public double SALCASH { get; set; }
        public DateTime LASTTRDATE { get; set; }
        public double ONHAND { get; set; }
    }


    [System.ComponentModel.DataAnnotations.Schema.Table("BS_TERMINAL_MESSAGES")]
    public class TerminalMessages
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// String properties accept NULL from the database, unlike the int, short, double and
        /// DateTime properties, which need a value in every row.
        /// </summary>
        public string CONTENT { get; set; }
        public string STATUS { get; set; }
        public DateTime DATE_ { get; set; }
        public int RECORDCOUNT { get; set; }
    }

    


    [System.ComponentModel.DataAnnotations.Schema.Table("BS_DEPARTMENT")]
    public class BsDepartment
    {
        [Key]
        public int ID { get; set; }
        public int NR { get; set; }
        public string EXPLAIN { get; set; }
        public double VAT { get; set; }
    }


    [System.ComponentModel.DataAnnotations.Schema.Table("BS_TRANSFER")]
    public class BsTransfer
    {
        [Key]
        public int ID { get; set; }
        public int REFERANSNR { get; set; }
        public string TABLENAME { get; set; }
        public int STATUS { get; set; }
    }



    [System.ComponentModel.DataAnnotations.Schema.Table("BS_DEFINITION")]
    public class BsDefinition
    {
        /// <summary>
        /// MOBILENR is the key here, not an ID column. As a single int key, EF by convention treats
        /// it as store-generated unless configured otherwise, and then it is left out of the
        /// INSERT.
        /// </summary>
        [Key]
        public int MOBILENR { get; set; }
        public string MACADDRS { get; set; }
        public int TABLECREATEDATE { get; set; }
        public short FIRMNR { get; set; }
        public short FIRMDNMNR { get; set; }
        public int WORKINFOID { get; set; }
    }

    [System.ComponentModel.DataAnnotations.Schema.Table("BS_EXPRESS_WORKINFO")]
    public class WelvanixWorkinfo
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// MESSAGE_ID and MESSAGE_NUM also appear on WelvanixMessage, but no navigation property
        /// ties the two classes, so matching their rows needs an explicit join.
        /// </summary>
        public string MESSAGE_ID { get; set; }
        public short MESSAGE_NUM { get; set; }
        public string COMBOORTEXT { get; set; }
        public string EXPLAIN { get; set; }
        public string WORKVALUE { get; set; }
        public string WORKVALUE2 { get; set; }
        public string WORKVALUE3 { get; set; }
    }

    [System.ComponentModel.DataAnnotations.Schema.Table("BS_EXPRESS_MESSAGE")]
    public class WelvanixMessage
    {
        [Key]
        public int ID { get; set; }
        public string MESSAGE_ID { get; set; }
        public short MESSAGE_NUM { get; set; }
        public string MESSAGE_00 { get; set; }
        public string MESSAGE_01 { get; set; }
        public string MESSAGE_02 { get; set; }
        public string MESSAGE_03 { get; set; }
        public string MESSAGE_04 { get; set; }
    }

    [System.ComponentModel.DataAnnotations.Schema.Table("BS_EXPRESS_TEMPLATE")]
    public class WelvanixTemplate
    {
        [Key]
        public int ID { get; set; }
        public short CODE { get; set; }
        public string EXPLANATION { get; set; }
        public string RIGHTS { get; set; }
        public string POSRIGHTS { get; set; }
        public string POSITION_ { get; set; }
    }


    [System.ComponentModel.DataAnnotations.Schema.Table("KSCARD")]
    public class Kscard
    {
        /// <summary>
        /// Identity tells EF that the database assigns LOGICALREF on insert. EF omits it from the
        /// INSERT and writes the generated value back into the object after SaveChanges.
        /// </summary>
        [Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public short ACTIVE { get; set; }
    }
}
