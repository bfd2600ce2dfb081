/*
 * Declares small option enums. Only Matching sets explicit values and Description attributes.
 */
using System.ComponentModel;

namespace TeldeBex.Models
{
    public enum Matching
    {
        /// <summary>
        /// The values skip 1 and 3, so casting those integers gives no named member.
        /// </summary>
        [Description("Malzeme")]Malzeme = 0,[Description("Hizmet")] Hizmet = 2, [Description("Birim")]Birim = 4, [Description("Cari")]Cari = 5
    }

    public enum OperationType
    {
        Purchasing, Selling
    }

    public enum outType
    {
        report, analysis
    }

    public enum ThemeMode
    {
        Light, Dark
    }
}
