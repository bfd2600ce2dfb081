/*
 * Entity mapped to BS_EXPRESS_INTEGRATION_INVOICES, holding one invoice per row: identifiers,
 * party details, the invoice body as XML and JSON text, a gross total, binary data, and status
 * fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("BS_EXPRESS_INTEGRATION_INVOICES")]
    public class WelvanixInvoices
    {
        /// <summary>
        /// ID is database-generated; INVOICEID is a separate plain integer with no key role.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public int INVOICEID { get; set; }
        public string UUID { get; set; }
        public string ALIAS { get; set; }
        public string INVOICENO { get; set; }
        public string TAXNO { get; set; }
        public string PARTYCODE { get; set; }
        public string PARTYNAME { get; set; }
        /// <summary>
        /// INVOICEDATE is a non-nullable DateTime, so an instance created without setting it holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime INVOICEDATE { get; set; }
        public string INVOICEDATAXML { get; set; }
        public string INVOICEDATAJSON { get; set; }
        public decimal GROSSTOTAL { get; set; }

        public string STATUS { get; set; }
        public string ERROR { get; set; }
        /// <summary>
        /// ARCHIVE and PROCESSED are non-nullable bools that start as false on a new instance.
        /// </summary>
        public bool ARCHIVE { get; set; }
        public bool PROCESSED { get; set; }
        public Byte[] DATA { get; set; }
    }
}
