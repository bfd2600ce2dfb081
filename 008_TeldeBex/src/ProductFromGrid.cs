namespace TeldeBex
{
    /// <summary>
    /// An item as the sale screen lists it, searched by OtherForms.ProductSearchPopup.
    /// </summary>
    public class ProductFromGrid
    {
        public string ITEMCODE { get; set; }
        public string ITEMNAME { get; set; }
        public double STOCK { get; set; }
    }
}
