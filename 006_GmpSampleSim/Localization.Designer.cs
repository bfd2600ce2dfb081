// Strongly typed access to Localization.resx (Turkish) and Localization.en.resx (English), in the
// shape the resx generator gives.
namespace GmpSampleSim
{
    using System.Globalization;
    using System.Resources;

    internal class Localization
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("GmpSampleSim.Localization", typeof(Localization).Assembly));

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AllTicket => ResourceManager.GetString("AllTicket", resourceCulture);
        internal static string Amount => ResourceManager.GetString("Amount", resourceCulture);
        internal static string AmountIncrease => ResourceManager.GetString("AmountIncrease", resourceCulture);
        internal static string Barcode => ResourceManager.GetString("Barcode", resourceCulture);
        internal static string Changing => ResourceManager.GetString("Changing", resourceCulture);
        internal static string Count => ResourceManager.GetString("Count", resourceCulture);
        internal static string DepartmentIndex => ResourceManager.GetString("DepartmentIndex", resourceCulture);
        internal static string Discount => ResourceManager.GetString("Discount", resourceCulture);
        internal static string Error => ResourceManager.GetString("Error", resourceCulture);
        internal static string FlightMode => ResourceManager.GetString("FlightMode", resourceCulture);
        internal static string IncompleteTransaction => ResourceManager.GetString("IncompleteTransaction", resourceCulture);
        internal static string IncompleteTransactionDesc => ResourceManager.GetString("IncompleteTransactionDesc", resourceCulture);
        internal static string InstalmentCount => ResourceManager.GetString("InstalmentCount", resourceCulture);
        internal static string Item => ResourceManager.GetString("Item", resourceCulture);
        internal static string ItemTable => ResourceManager.GetString("ItemTable", resourceCulture);
        internal static string LoyaltyAmountToRefund => ResourceManager.GetString("LoyaltyAmountToRefund", resourceCulture);
        internal static string MessageField => ResourceManager.GetString("MessageField", resourceCulture);
        internal static string Name => ResourceManager.GetString("Name", resourceCulture);
        internal static string OriginalAmount => ResourceManager.GetString("OriginalAmount", resourceCulture);
        internal static string PaymentAppNotFound => ResourceManager.GetString("PaymentAppNotFound", resourceCulture);
        internal static string PaymentTable => ResourceManager.GetString("PaymentTable", resourceCulture);
        internal static string PluItemSearch => ResourceManager.GetString("PluItemSearch", resourceCulture);
        internal static string ProcDate => ResourceManager.GetString("ProcDate", resourceCulture);
        internal static string ProcTime => ResourceManager.GetString("ProcTime", resourceCulture);
        internal static string Save => ResourceManager.GetString("Save", resourceCulture);
        internal static string SubTotal => ResourceManager.GetString("SubTotal", resourceCulture);
        internal static string ThankYou => ResourceManager.GetString("ThankYou", resourceCulture);
        internal static string Total => ResourceManager.GetString("Total", resourceCulture);
        internal static string TotalTax => ResourceManager.GetString("TotalTax", resourceCulture);
        internal static string UnitType => ResourceManager.GetString("UnitType", resourceCulture);
        internal static string VoidCompleted => ResourceManager.GetString("VoidCompleted", resourceCulture);
    }
}
