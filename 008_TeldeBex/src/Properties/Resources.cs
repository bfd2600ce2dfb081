using System.Drawing;

namespace TeldeBex.Properties
{
    /// <summary>
    /// The program's image resources. The images themselves are not in the repository: checkfalse24, the
    /// picture on FormVarians' next-code button inside the code box, is a placeholder drawn here, an
    /// empty 24x24 check box.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap checkfalse24
        {
            get
            {
                Bitmap image = new Bitmap(24, 24);
                using (Graphics g = Graphics.FromImage(image))
                    g.DrawRectangle(Pens.Gray, 4, 4, 15, 15);
                return image;
            }
        }
    }
}
