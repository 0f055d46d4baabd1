/*
 * Converts any bitmap to an 8-bit indexed gray bitmap. Process hands the source to ToGray8, which
 * first gets a 24-bit RGB view (the source itself, or a redrawn copy from To24), builds a linear
 * gray palette, and then converts row by row through managed buffers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SysaLix.EVSCore.Preprocessor
{
    /// <summary>
    /// Converts an image to 8-bit gray (luma 0.299 R + 0.587 G + 0.114 B).
    /// </summary>
    public class GrayPreprocessor : IPreprocessor
    {
        public string Name { get; set; } = "灰度转换";

        public Bitmap Process(Bitmap source)
        {
            return ToGray8(source);
        }

        /// <summary>
        /// An 8-bit indexed gray copy of any bitmap.
        /// </summary>
        public static Bitmap ToGray8(Bitmap source)
        {
            int width = source.Width, height = source.Height;
            var rect = new Rectangle(0, 0, width, height);
            // Any other format, such as 8-bit indexed or 32-bit ARGB, is first redrawn into a
            // temporary 24-bit copy.
            Bitmap rgb = source.PixelFormat == PixelFormat.Format24bppRgb ? source : To24(source);
            var gray = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            var palette = gray.Palette;
            // Entry i is the gray (i,i,i), so each stored byte is both the palette index and the
            // luma.
            for (int i = 0; i < 256; i++) palette.Entries[i] = Color.FromArgb(i, i, i);
            gray.Palette = palette;
            var src = rgb.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var dst = gray.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            try
            {
                var inRow = new byte[src.Stride];
                var outRow = new byte[dst.Stride];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(src.Scan0 + y * src.Stride, inRow, 0, src.Stride);
                    for (int x = 0; x < width; x++)
                    {
                        // Pixels in 24-bit rows are stored in B, G, R byte order.
                        int b = inRow[x * 3], g = inRow[x * 3 + 1], r = inRow[x * 3 + 2];
                        // The weights are in thousandths, and +500 rounds to nearest: pure red
                        // gives (25500*299/100... ) → (255*299+500)/1000 = 76.
                        outRow[x] = (byte)((r * 299 + g * 587 + b * 114 + 500) / 1000);
                    }
                    Marshal.Copy(outRow, 0, dst.Scan0 + y * dst.Stride, dst.Stride);
                }
            }
            finally
            {
                rgb.UnlockBits(src);
                gray.UnlockBits(dst);
                // Only the temporary copy is disposed; the source stays with the caller.
                if (!ReferenceEquals(rgb, source)) rgb.Dispose();
            }
            return gray;
        }

        /// <summary>
        /// A 24-bit RGB copy of any bitmap.
        /// </summary>
        public static Bitmap To24(Bitmap source)
        {
            var copy = new Bitmap(source.Width, source.Height, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(copy))
            {
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
            }
            return copy;
        }
    }
}
