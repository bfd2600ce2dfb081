/*
 * Enumerates two promotion kinds: discount as 1 and increase as 2.
 */
namespace GmpSampleSim.Models
{
    public enum PromotionType
    {
        DISCOUNT = 1,
        INCREASE =2
    }
}
