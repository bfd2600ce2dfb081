/*
 * Maps rows of the L_CAPIDRIGHT table to objects keyed by LOGICALREF, each holding short TYP,
 * OWNER, ID and ITEM values and a string ACSKEY.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("L_CAPIDRIGHT")]
    public class L_Capidright
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short TYP { get; set; }
        public short OWNER { get; set; }
        public short ID { get; set; }
        public short ITEM { get; set; }
        public string ACSKEY { get; set; }

    }
}
