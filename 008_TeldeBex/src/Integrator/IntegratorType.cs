/*
 * Lists three integrator choices, numbered 0, 1 and 2 in declaration order.
 */
namespace TeldeBex.Integrator
{
    public enum IntegratorType
    {
        HizliBilisim,Logo,Pavo
    }
}
