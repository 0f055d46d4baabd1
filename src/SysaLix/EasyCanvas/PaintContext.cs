using System.Drawing;

namespace SysaLix.EasyCanvas
{
    /// <summary>
    /// What a canvas object paints with: the host's graphics (screen pixels), the current
    /// viewport, and the mouse position in image coordinates (null when the mouse is outside).
    /// </summary>
    public class PaintContext
    {
        public PaintContext(Graphics graphics, ViewPort viewPort, PointF? mouseLocation = null)
        {
            Graphics = graphics;
            ViewPort = viewPort;
            MouseLocation = mouseLocation;
        }

        public Graphics Graphics { get; }

        public ViewPort ViewPort { get; }

        public PointF? MouseLocation { get; }
    }
}
