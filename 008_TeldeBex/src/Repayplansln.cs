/*
 * Entity mapped to REPAYPLANSLN; each row has a line number, formula and condition text, and
 * separate date parts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("REPAYPLANSLN")]
    public class Repayplansln
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int REPAYPLANREF { get; set; }
        public Int16 LINENO_ { get; set; }
        public string FORMULA { get; set; }
        public string CONDITION { get; set; }
        /// <summary>
        /// DAY, MONTH and YEAR are strings, not numbers, so this class does no date parsing or
        /// checking.
        /// </summary>
        public string DAY { get; set; }
        public string MONTH { get; set; }
        public string YEAR { get; set; }
    }
}
