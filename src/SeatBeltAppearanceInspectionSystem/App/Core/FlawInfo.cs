/*
 * Carries one detected flaw: its name, type and position, its cropped and original bitmaps, the
 * algorithm output regions, and the camera and image it came from.
 */
using SysaLix.EVSCore.AlgorithmTools;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SeatBeltAppearanceInspectionSystem.App.Core
{
    public class FlawInfo : IDisposable
    {
        public string Name { get; set; }

        public PointF Location { get; set; }

        /// <summary>
        /// Gives position text, for example (12.5,40), formatted with the current culture.
        /// </summary>
        public string Description => $"({Location.X},{Location.Y})";

        public string Type { get; set; }

        public Bitmap FlawImage { get; set; }

        public Bitmap OriginalBitmap { get; set; }

        public List<IOutputRoiData> OutputRoiDatas { get; set; }

        /// <summary>
        /// NG图所在ccd索引
        /// </summary>
        public long CameraIndex { get; set; }

        /// <summary>
        /// NG图像序列
        /// </summary>
        public long ImageIndex { get; set; }


        /// <summary>
        /// Disposes both bitmaps and clears the references, so a second call finds nothing to
        /// dispose. OutputRoiDatas is left as it is.
        /// </summary>
        public void Dispose()
        {
            FlawImage?.Dispose();
            FlawImage = null;
            OriginalBitmap?.Dispose();
            OriginalBitmap = null;
        }
    }
}
