/*
 * Holds the running shift's id and its concrete start and end moments.
 */
using System;

namespace TeldeBex
{
    public class AktifVardiya
    {
        public int VardiyaId { get; set; }
        public DateTime Baslangic { get; set; }
        public DateTime Bitis { get; set; }
    }
}
