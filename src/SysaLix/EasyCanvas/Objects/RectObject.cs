/*
 * Draws a rotated rectangle over the image and hit-tests the mouse against it. Paint maps the
 * centre from image to screen through the viewport, turns the graphics about that point and scales
 * only the size, so the outline width stays in screen pixels. Contains undoes the rotation to test
 * the point in the rectangle's own frame, and its result chooses StyleHover or Style.
 */
using SysaLix.EasyCanvas.Style;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SysaLix.EasyCanvas.Objects
{
    /// <summary>
    /// A rectangle in image coordinates, centred on Location and rotated by Angle degrees
    /// (clockwise) about its centre, painted in Style, or in StyleHover while the mouse is over it.
    /// </summary>
    public class RectObject
    {
        public virtual PointF Location { get; set; }

        public virtual float Width { get; set; }

        public virtual float Height { get; set; }

        public virtual float Angle { get; set; }

        public ShapeStyle Style { get; } = new ShapeStyle(Color.Red);

        public ShapeStyle StyleHover { get; } = new ShapeStyle(Color.Yellow);

        public virtual void Paint(PaintContext e)
        {
            ShapeStyle style = Contains(e.MouseLocation) ? StyleHover : Style;
            float scale = e.ViewPort.Scale;
            Graphics g = e.Graphics;
            // The saved state is restored in finally, so the translate and rotate never leak into
            // shapes painted later, even if drawing throws.
            GraphicsState state = g.Save();
            try
            {
                // The origin moves to the centre's screen position, offset + Location × scale, so
                // the rotation below turns the shape about its centre.
                g.TranslateTransform(e.ViewPort.Offset.X + Location.X * scale, e.ViewPort.Offset.Y + Location.Y * scale);
                g.RotateTransform(Angle);
                // Only the size is scaled; the pen width is not, so the outline stays the same
                // thickness at any zoom.
                var rect = new RectangleF(-Width * scale / 2, -Height * scale / 2, Width * scale, Height * scale);
                if (style.Fill.FillType == FillType.Solid)
                {
                    using (var brush = new SolidBrush(style.Fill.Color)) g.FillRectangle(brush, rect);
                }
                using (var pen = new Pen(style.Stroke.Color, style.Stroke.Width)) g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            }
            finally
            {
                g.Restore(state);
            }
        }

        /// <summary>
        /// Whether an image point lies inside the rotated rectangle.
        /// </summary>
        private bool Contains(PointF? point)
        {
            if (point == null) return false;
            // Turning by −Angle undoes the shape's rotation. For example, Angle 90, Location
            // (0,0), Width 10, Height 2 and point (0,4) give x = 4 and y = 0, which is inside
            // because 4 ≤ 5 and 0 ≤ 1.
            double radians = -Angle * Math.PI / 180;
            double dx = point.Value.X - Location.X, dy = point.Value.Y - Location.Y;
            double x = dx * Math.Cos(radians) - dy * Math.Sin(radians);
            double y = dx * Math.Sin(radians) + dy * Math.Cos(radians);
            // Points on the edges count as inside.
            return Math.Abs(x) <= Width / 2 && Math.Abs(y) <= Height / 2;
        }
    }
}
