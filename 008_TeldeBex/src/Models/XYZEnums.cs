/*
 * Xyz's second member starts with a dotted 'İ', not an ASCII 'I', so lookups by name differ.
 */
namespace TeldeBex.Models
{
    public enum Xyz
    {
        fis, İnvoice
    }
    public enum workType
    {
        SERVER,LOCAL
    }
}
