/*
 * Maps rows of the LG_SLSMAN table to objects keyed by LOGICALREF, with an ACTIVE value, text
 * fields and a firm number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("LG_SLSMAN")]
    public class Lg_slsman
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short ACTIVE { get; set; }
        public string CODE { get; set; }
        public string DEFINITION_ { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public string POSITION_ { get; set; }
        /// <summary>
        /// USERID is the only nullable number here, so a row may have no user linked, while ACTIVE
        /// and FIRMNR always need a value.
        /// </summary>
        public short? USERID { get; set; }
        public short FIRMNR { get; set; }

      
    }
}
