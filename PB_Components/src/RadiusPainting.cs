using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PB_Components
{
    /// <summary>
    /// Rounds the corners of a control: its Paint handler covers the corners outside the rounded
    /// outline with the parent's background.
    /// </summary>
    public static class RadiusPainting
    {
        private const int Radius = 6;

        public static void RadiusPaint(object sender, PaintEventArgs e)
        {
            if (sender is not Control control || control.Width <= 2 * Radius || control.Height <= 2 * Radius)
            {
                return;
            }

            var bounds = control.ClientRectangle;
            using (var outline = GetRoundedRectangle(bounds, Radius))
            using (var corners = new Region(bounds))
            using (var brush = new SolidBrush(control.Parent?.BackColor ?? SystemColors.Control))
            {
                corners.Exclude(outline);
                e.Graphics.FillRegion(brush, corners);
            }
        }

        /// <summary>
        /// The outline of the rectangle with its corners rounded by the radius.
        /// </summary>
        internal static GraphicsPath GetRoundedRectangle(Rectangle bounds, int radius)
        {
            var diameter = radius * 2;
            var path = new GraphicsPath();
            path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }

        internal static int CornerRadius => Radius;
    }

    /// <summary>
    /// Draws a control's rounded border in the given colour.
    /// </summary>
    internal static class BorderPainting
    {
        public static void PaintBorder(Control control, PaintEventArgs e, Color color)
        {
            if (control.Width <= 2 * RadiusPainting.CornerRadius || control.Height <= 2 * RadiusPainting.CornerRadius)
            {
                return;
            }

            var bounds = new Rectangle(0, 0, control.Width - 1, control.Height - 1);
            using (var outline = RadiusPainting.GetRoundedRectangle(bounds, RadiusPainting.CornerRadius))
            using (var pen = new Pen(color))
            {
                var smoothing = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawPath(pen, outline);
                e.Graphics.SmoothingMode = smoothing;
            }
        }
    }
}
