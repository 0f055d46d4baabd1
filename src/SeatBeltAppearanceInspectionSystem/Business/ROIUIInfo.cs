using System;
using System.Drawing;

namespace SeatBeltAppearanceInspectionSystem.Business
{
    /// <summary>
    /// How ROIs are drawn on an image: colour, and line width and font size scaled so that they
    /// look the same on any image size once the image is fitted to its view.
    /// </summary>
    public class ROIUIInfo
    {
        public Color LineColor { get; set; } = Color.Red;

        public string FontFamily { get; set; } = SystemFonts.DefaultFont.FontFamily.Name;

        public float LineWidth { get; set; }

        public float FontSize { get; set; }

        public static ROIUIInfo GetDrawRoiInfo(Bitmap image)
        {
            // One pixel per 500 image pixels of the longer side, and a font of 1/40 of it.
            var side = Math.Max(image.Width, image.Height);
            return new ROIUIInfo { LineWidth = Math.Max(1f, side / 500f), FontSize = Math.Max(8f, side / 40f) };
        }
    }
}
