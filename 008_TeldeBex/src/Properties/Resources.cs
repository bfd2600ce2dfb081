using System.Drawing;

namespace TeldeBex.Properties
{
    /// <summary>
    /// The program's image resources. The images themselves are not in the repository: checkfalse24, the
    /// picture on FormVarians' next-code button inside the code box, is a blank 24x24 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap checkfalse24
        {
            get { return new Bitmap(24, 24); }
        }
    }
}
