using System.Drawing;

namespace SysaLix.EasyCanvas
{
    /// <summary>
    /// The mapping from image to screen of a canvas: screen = image × Scale + Offset.
    /// </summary>
    public class ViewPort
    {
        /// <summary>1.0 is 100 %.</summary>
        public float Scale { get; internal set; } = 1f;

        /// <summary>Where the image's top left corner is, in host control pixels.</summary>
        public PointF Offset { get; internal set; }
    }
}
