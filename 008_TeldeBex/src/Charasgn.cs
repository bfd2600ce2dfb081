/*
 * Entity Framework entity mapped to the CHARASGN table: a database-generated key, three integer
 * references and three Int16 columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("CHARASGN")]
    public class Charasgn
    {

        /// <summary>
        /// The database generates this identity value on insert, so code creating a row leaves
        /// LOGICALREF unset.
        /// </summary>
        [Key,DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ITEMREF { get; set; }
        public int CHARCODEREF { get; set; }
        public int CHARVALREF { get; set; }
        public Int16 LINENR { get; set; }
        public Int16 MATRIXLOC { get; set; }
        public Int16 PRIORITY { get; set; }
    }
}
