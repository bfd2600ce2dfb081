/*
 * Two-value choice, quantity or weight, numbered 0 and 1 in declaration order.
 */
namespace TeldeBex.Restaurant
{
    public enum UnitType
    {
        quantity, weight
    }
}
