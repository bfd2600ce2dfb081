/*
 * Clips a button to a rounded rectangle by tracing four corner arcs and using that path as its
 * Region. Each arc's bounding square is radius wide, so radius 15 gives corners of about 7.5px.
 * The clip uses the button's size at the time of the call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TeldeBex.Models
{
    public static class ButtonExtensions
    {
        public static void MakeRounded(this Button btn, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(new Rectangle(0, 0, radius, radius), 180, 90);
            path.AddArc(new Rectangle(btn.Width - radius, 0, radius, radius), 270, 90);
            path.AddArc(new Rectangle(btn.Width - radius, btn.Height - radius, radius, radius), 0, 90);
            path.AddArc(new Rectangle(0, btn.Height - radius, radius, radius), 90, 90);
            path.CloseFigure();
            btn.Region = new Region(path);
        }
    }
}
