/*
 * Entity mapped to the FIRMDOC table, keyed by LREF, with integer type and reference columns and a
 * binary payload.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TeldeBex
{
    [Table("FIRMDOC")]
    public class Firmdoc
    {
        [Key]
        public int LREF { get; set; }
        public Int16 INFOTYP { get; set; }
        public int INFOREF { get; set; }
        public int DOCTYP { get; set; }
        public int DOCNR { get; set; }
        /// <summary>
        /// LDATA maps to a byte array, so the column holds raw binary content.
        /// </summary>
        public Byte[] LDATA { get; set; }
    }
}
