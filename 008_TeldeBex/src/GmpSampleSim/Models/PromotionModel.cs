namespace GmpSampleSim.Models
{
    /// <summary>
    /// The promotion chosen in the Promotion dialog, waiting for the next item sale, which
    /// attaches it to the item and clears it.
    /// </summary>
    public class PromotionModel
    {
        public static PromotionModel Instance { get; } = new PromotionModel();

        public decimal Amount { get; set; }
        public string Message { get; set; }
        public PromotionType Type { get; set; }

        public void Clear()
        {
            Amount = 0;
            Message = null;
            Type = 0;
        }
    }
}
