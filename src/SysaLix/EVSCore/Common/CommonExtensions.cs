using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;

namespace SysaLix.EVSCore.Common
{
    /// <summary>
    /// Conversion, bitmap and collection helpers used throughout the vision system.
    /// </summary>
    public static class CommonExtensions
    {
        /// <summary>
        /// Numbers are converted by value and rounded (1.5*10 gives 15); text is parsed. Null or
        /// text that is not a number gives <paramref name="def"/>.
        /// </summary>
        public static int ParseInt(this object value, int def = 0)
        {
            if (value == null) return def;
            if (value is int i) return i;
            if (value is IConvertible && !(value is string) && !(value is bool) && !(value is char))
            {
                try
                {
                    return (int)Math.Round(Convert.ToDouble(value, CultureInfo.InvariantCulture), MidpointRounding.AwayFromZero);
                }
                catch (Exception)
                {
                    return def;
                }
            }
            var text = value.ToString().Trim();
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result)) return result;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) && d >= int.MinValue && d <= int.MaxValue)
            {
                return (int)Math.Round(d, MidpointRounding.AwayFromZero);
            }
            return def;
        }

        public static double ParseDouble(this object value, double def = 0)
        {
            if (value == null) return def;
            if (value is IConvertible && !(value is string) && !(value is bool) && !(value is char))
            {
                try
                {
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return def;
                }
            }
            var text = value.ToString().Trim();
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double d)) return d;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : def;
        }

        public static bool ParseBool(this object value, bool def = false)
        {
            if (value == null) return def;
            if (value is bool b) return b;
            var text = value.ToString().Trim();
            if (bool.TryParse(text, out b)) return b;
            if (int.TryParse(text, out int i)) return i != 0;
            return def;
        }

        /// <summary>
        /// True for 8-bit indexed and 24-bit RGB bitmaps; false for null and any other format.
        /// </summary>
        public static bool Is8Or24Bitmap(this Bitmap bitmap)
        {
            if (bitmap == null) return false;
            return bitmap.PixelFormat == PixelFormat.Format8bppIndexed || bitmap.PixelFormat == PixelFormat.Format24bppRgb;
        }

        /// <summary>
        /// A deep copy with its own pixel buffer and palette, in the same pixel format.
        /// </summary>
        public static Bitmap CloneBitmap(this Bitmap bitmap)
        {
            if (bitmap == null) return null;
            var rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            var copy = new Bitmap(bitmap.Width, bitmap.Height, bitmap.PixelFormat);
            if ((bitmap.PixelFormat & PixelFormat.Indexed) != 0)
            {
                copy.Palette = bitmap.Palette;
            }
            var src = bitmap.LockBits(rect, ImageLockMode.ReadOnly, bitmap.PixelFormat);
            var dst = copy.LockBits(rect, ImageLockMode.WriteOnly, bitmap.PixelFormat);
            try
            {
                int rowBytes = Math.Min(Math.Abs(src.Stride), Math.Abs(dst.Stride));
                var row = new byte[rowBytes];
                for (int y = 0; y < bitmap.Height; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(src.Scan0 + y * src.Stride, row, 0, rowBytes);
                    System.Runtime.InteropServices.Marshal.Copy(row, 0, dst.Scan0 + y * dst.Stride, rowBytes);
                }
            }
            finally
            {
                bitmap.UnlockBits(src);
                copy.UnlockBits(dst);
            }
            // mono reports resolution 0 for bitmaps made in memory, which SetResolution refuses.
            if (bitmap.HorizontalResolution > 0 && bitmap.VerticalResolution > 0)
            {
                copy.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
            }
            return copy;
        }

        /// <summary>
        /// Empties the queue (ConcurrentQueue has no Clear on .NET Framework).
        /// </summary>
        public static void Clear<T>(this ConcurrentQueue<T> queue)
        {
            while (queue.TryDequeue(out _))
            {
            }
        }

        /// <summary>
        /// The item at <paramref name="index"/>; false and default when the index is out of range.
        /// </summary>
        public static bool TryGetValue<T>(this IList<T> list, int index, out T value)
        {
            if (list != null && index >= 0 && index < list.Count)
            {
                value = list[index];
                return true;
            }
            value = default(T);
            return false;
        }
    }
}
