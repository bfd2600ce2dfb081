/*
 * Maps rows of the L_USERSDEF table to objects keyed by LOGICALREF, tying each USERNR to FIRMNR,
 * DIVNR, DEPTNR, WHNR and LINENR values, all stored as short.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("L_USERSDEF")]
    public class L_Usersdef
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short USERNR { get; set; }
        public short FIRMNR { get; set; }
        public short DIVNR { get; set; }
        public short DEPTNR { get; set; }
        public short WHNR { get; set; }
        public short LINENR { get; set; }


    }
}
