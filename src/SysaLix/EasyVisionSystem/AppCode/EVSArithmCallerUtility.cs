// STAND-IN: the vision algorithm library that measures the length per pixel on a calibration
// image cannot be had. GetPixelLenAsync uses a plain measurement instead: the calibration mark is
// the largest blob that stands out from the background, and its known width over its width in
// pixels gives the length per pixel.
using SysaLix.EVSCore.Preprocessor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace SysaLix.EasyVisionSystem.AppCode
{
    public static class EVSArithmCallerUtility
    {
        /// <summary>
        /// Width of the calibration mark in mm.
        /// </summary>
        public const double CalibrationMarkWidthInMm = 10.0;
        private const int MinMarkPixels = 20;

        /// <summary>
        /// Measures the length per pixel (mm) on <paramref name="image"/>. It blocks until the result
        /// is there or <paramref name="timeoutMs"/> has passed.
        /// </summary>
        public static (bool sucess, double pixelLength, string message) GetPixelLenAsync(Bitmap image, int timeoutMs)
        {
            if (image == null) return (false, 0, "没有图像");
            var gray = GrayPreprocessor.ToGray8(image);
            var task = Task.Run(() =>
            {
                using (gray) return MeasureMarkWidth(gray);
            });
            if (!task.Wait(timeoutMs <= 0 ? -1 : timeoutMs)) return (false, 0, $"检测超时({timeoutMs}ms)");
            int width = task.Result;
            if (width <= 0) return (false, 0, "未找到标定块");
            return (true, CalibrationMarkWidthInMm / width, string.Empty);
        }

        /// <summary>
        /// Width in pixels of the largest blob whose pixels differ from the image mean by more than
        /// three standard deviations; 0 when there is none or it touches the image border.
        /// </summary>
        private static int MeasureMarkWidth(Bitmap gray)
        {
            int w = gray.Width, h = gray.Height;
            var data = gray.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            var pixels = new byte[w * h];
            for (int y = 0; y < h; y++) Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * w, w);
            gray.UnlockBits(data);

            double sum = 0, sum2 = 0;
            foreach (var v in pixels)
            {
                sum += v;
                sum2 += v * v;
            }
            double mean = sum / pixels.Length;
            double limit = 3 * Math.Sqrt(Math.Max(0, sum2 / pixels.Length - mean * mean));

            var visited = new bool[pixels.Length];
            var stack = new Stack<int>();
            int bestCount = 0, bestWidth = 0;
            for (int start = 0; start < pixels.Length; start++)
            {
                if (visited[start] || Math.Abs(pixels[start] - mean) <= limit) continue;
                int count = 0, minX = w, maxX = -1, minY = h, maxY = -1;
                visited[start] = true;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int i = stack.Pop(), x = i % w, y = i / w;
                    count++;
                    minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                    minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
                    foreach (var n in new[] { x > 0 ? i - 1 : -1, x < w - 1 ? i + 1 : -1, y > 0 ? i - w : -1, y < h - 1 ? i + w : -1 })
                    {
                        if (n < 0 || visited[n] || Math.Abs(pixels[n] - mean) <= limit) continue;
                        visited[n] = true;
                        stack.Push(n);
                    }
                }
                bool touchesBorder = minX == 0 || minY == 0 || maxX == w - 1 || maxY == h - 1;
                if (count > bestCount)
                {
                    bestCount = count;
                    bestWidth = touchesBorder ? 0 : maxX - minX + 1;
                }
            }
            return bestCount >= MinMarkPixels ? bestWidth : 0;
        }
    }
}
