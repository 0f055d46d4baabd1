/*
 * Saves bitmaps to disk. For JPEG it uses the JPEG encoder with an explicit quality setting; for
 * other formats it uses a plain format save.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace SeatBeltAppearanceInspectionSystem.App.Utils
{
    /// <summary>
    /// 图片辅助类
    /// </summary>
    public class ImageUtil
    {
        /// <summary>
        ///图像的保存
        /// </summary>
        /// <param name="bmp">要保存的图片</param>
        /// <param name="filename">保存路径名称 如：保存c盘1.jpg>>> c:\\1.jpg</param>
        /// <param name="format">图片格式</param>
        /// <param name="quality">图片压缩比，从1-100,数字越小压缩比越高</param>
        public void SaveImage(Bitmap bmp, string filename, ImageFormat format, int quality)
        {
            // Non-JPEG formats are saved directly, and the quality argument is ignored.
            if (format != ImageFormat.Jpeg)
            {
                bmp.Save(filename, format);
                return;
            }

            // Quality is clamped to the range 0 to 100 before it reaches the encoder; for example,
            // 120 becomes 100 and -5 becomes 0.
            quality = quality < 0 ? 0 : quality;
            quality = quality > 100 ? 100 : quality;

            ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
            EncoderParameters myEncoderParameters = new EncoderParameters(1);
            myEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            bmp.Save(filename, myImageCodecInfo, myEncoderParameters);
            myEncoderParameters.Dispose();
        }

        /// <summary>
        /// 图像的保存
        /// </summary>
        /// <param name="bmp">要保存的图片</param>
        /// <param name="filename">保存路径名称 如：保存c盘.jpg>>> c:\\1.jpg</param>
        /// <param name="format">图片格式</param>
        /// <param name="quality">图片压缩比，从1-100,数字越小压缩比越高</param>
        public void SaveImage(Bitmap bmp, string filename, string format, int quality)
        {
            // The format name is compared in lower case. Only "jpeg", "bmp" and "png" are handled,
            // so any other name, such as "jpg", saves no file.
            if (format.ToLower().Equals("jpeg"))
            {
                quality = quality < 0 ? 0 : quality;
                quality = quality > 100 ? 100 : quality;

                ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
                EncoderParameters myEncoderParameters = new EncoderParameters(1);
                myEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                bmp.Save(filename, myImageCodecInfo, myEncoderParameters);
                myEncoderParameters.Dispose();
            }
            else if (format.ToLower().Equals("bmp"))
                bmp.Save(filename, ImageFormat.Bmp);
            else if (format.ToLower().Equals("png"))
                bmp.Save(filename, ImageFormat.Png);
        }

        /// <summary>
        /// 获取图像编码解码器
        /// </summary>
        /// <param name="format">图像格式</param>
        /// <returns>图像编码解码器</returns>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Searches the installed encoders for one whose FormatID matches the format's Guid,
            // and returns null when none matches.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
    }
}
