using System;
using System.Drawing;

namespace SysaLix.EasyVisionSystem
{
    /// <summary>
    /// A grab of the camera configuration window: before it (no image yet) and after it.
    /// </summary>
    public class FetchImageEventArgs : EventArgs
    {
        public FetchImageEventArgs(int ccdIndex, int cameraConfigIndex)
        {
            CcdIndex = ccdIndex;
            CameraConfigIndex = cameraConfigIndex;
        }

        public FetchImageEventArgs(int ccdIndex, int cameraConfigIndex, Bitmap image) : this(ccdIndex, cameraConfigIndex)
        {
            Image = image;
        }

        public int CcdIndex { get; }
        public int CameraConfigIndex { get; }
        public Bitmap Image { get; }
        /// <summary>
        /// Set by a subscriber to show this image instead of <see cref="Image"/>.
        /// </summary>
        public Bitmap ProcessedImage { get; set; }
    }
}
