using System.Drawing;

namespace SeatBeltAppearanceInspectionSystem.Business
{
    /// <summary>
    /// How ROIs are drawn on an image: the colour and the font family of their labels.
    /// </summary>
    public class ROIUIInfo
    {
        public Color LineColor { get; set; } = Color.Red;

        public string FontFamily { get; set; } = SystemFonts.DefaultFont.FontFamily.Name;

        /// <summary>
        /// The same for every image: FlawsView sizes its pen and font itself.
        /// </summary>
        public static ROIUIInfo GetDrawRoiInfo(Bitmap image)
        {
            return new ROIUIInfo();
        }
    }
}
