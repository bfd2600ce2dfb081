/*
 * Plain field holder for one product record; integer fields start at zero, strings empty, and
 * Price at 0.00.
 */
namespace FP300Service.UserControls
{
    public class Product
    {
        public int PluNo = 0;
        public string Barcode = "";
        public string Name = "";
        public decimal Price = 0.00M;
        public int Department = 0;
        public int Weighable = 0;
        public int SubCategory = 0;
    }
}
