/*
 * Entity mapped to REPAYPLANS, with a LOGICALREF key, text code and definition, and an integer
 * bank account reference.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("REPAYPLANS")]
    public class Repayplans
    {
        [Key]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string DEFINITION_ { get; set; }
        public int BANKACCREF { get; set; }
    }
}
