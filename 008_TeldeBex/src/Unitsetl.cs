/*
 * Entity mapped to the UNITSETL table, one row per unit with code, name, line number and
 * conversion factors.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("UNITSETL")]
    public class Unitsetl
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int UNITSETREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public Int16 LINENR { get; set; }
        public Int16 MAINUNIT { get; set; }
        /// <summary>
        /// Both conversion factors are doubles, and the class applies no rule relating them or
        /// guarding against zero.
        /// </summary>
        public double CONVFACT1 { get; set; }
        public double CONVFACT2 { get; set; }
        public Int16 DIVUNIT { get; set; }
    }
}
