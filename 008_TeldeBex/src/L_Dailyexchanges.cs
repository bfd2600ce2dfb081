/*
 * Maps rows of the L_DAILYEXCHANGES table to objects keyed by LREF, each holding a CRTYPE, a
 * RATES1 value, an int DATE_ and a DateTime EDATE.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("L_DAILYEXCHANGES")]
    public class L_Dailyexchanges
    {
        [Key]
        public int LREF { get; set; }
        public int DATE_ { get; set; }
        public short CRTYPE { get; set; }
        public double RATES1 { get; set; }  
        public DateTime EDATE { get; set; }
    }
}
