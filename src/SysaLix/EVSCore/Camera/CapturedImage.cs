using System.Drawing;

namespace SysaLix.EVSCore.Camera
{
    /// <summary>
    /// The picture of a 3D capture.
    /// </summary>
    public class Image3DInfo
    {
        public Image3DInfo(Bitmap image)
        {
            Image = image;
        }

        public Bitmap Image { get; }
    }

    public interface ICapturedImage
    {
        string Id { get; }
        int CcdIndex { get; }
        int CameraConfigIndex { get; }
        long Sequence { get; }
        Bitmap BitmapImage { get; }
        Image3DInfo Image3D { get; }
    }

    /// <summary>
    /// One grabbed frame. A 2D frame is also offered as the 3D picture, so 3D callers of a
    /// 2D source get the same bitmap.
    /// </summary>
    public class CapturedImage : ICapturedImage
    {
        public CapturedImage(string id, int ccdIndex, int cameraConfigIndex, Bitmap bitmap, long sequence)
        {
            Id = id;
            CcdIndex = ccdIndex;
            CameraConfigIndex = cameraConfigIndex;
            BitmapImage = bitmap;
            Sequence = sequence;
            Image3D = new Image3DInfo(bitmap);
        }

        public string Id { get; }
        public int CcdIndex { get; }
        public int CameraConfigIndex { get; }
        public long Sequence { get; }
        public Bitmap BitmapImage { get; }
        public Image3DInfo Image3D { get; }
    }
}
