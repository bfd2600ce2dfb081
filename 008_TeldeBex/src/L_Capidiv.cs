/*
 * Maps rows of the L_CAPIDIV table to objects through data annotation attributes, keyed by
 * LOGICALREF, with a firm number, a number and a name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("L_CAPIDIV")]
    public class L_Capidiv
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short FIRMNR { get; set; }
        public short NR { get; set; }
        public string NAME { get; set; }
        
    }
}
