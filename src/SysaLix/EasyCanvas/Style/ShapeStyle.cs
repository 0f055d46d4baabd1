using System.Drawing;

namespace SysaLix.EasyCanvas.Style
{
    public enum FillType
    {
        None,
        Solid,
    }

    /// <summary>
    /// How a canvas shape is filled and outlined.
    /// </summary>
    public class ShapeStyle
    {
        public ShapeStyle(Color lineColor)
        {
            Stroke.Color = lineColor;
        }

        public FillStyle Fill { get; } = new FillStyle();

        public StrokeStyle Stroke { get; } = new StrokeStyle();
    }

    public class FillStyle
    {
        public FillType FillType { get; set; } = FillType.None;

        public Color Color { get; set; } = Color.Transparent;
    }

    public class StrokeStyle
    {
        public Color Color { get; set; }

        /// <summary>Line width in screen pixels, whatever the zoom.</summary>
        public float Width { get; set; } = 1f;
    }
}
