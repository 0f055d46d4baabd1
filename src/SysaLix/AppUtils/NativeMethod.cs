using System;
using System.Runtime.InteropServices;

namespace SysaLix.AppUtils
{
    public static class NativeMethod
    {
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// Copies count bytes from src to dst (the areas must not overlap). Managed, so it runs
        /// anywhere; the bytes pass through a small buffer.
        /// </summary>
        public static void CopyMemory(IntPtr dst, IntPtr src, uint count)
        {
            byte[] buffer = new byte[(int)Math.Min(count, 1 << 20)];
            for (long offset = 0; offset < count;)
            {
                int n = (int)Math.Min(buffer.Length, count - offset);
                Marshal.Copy(new IntPtr(src.ToInt64() + offset), buffer, 0, n);
                Marshal.Copy(buffer, 0, new IntPtr(dst.ToInt64() + offset), n);
                offset += n;
            }
        }

        /// <summary>
        /// Requests a Windows timer resolution of the given milliseconds (winmm). Elsewhere it
        /// does nothing and returns 0 (TIMERR_NOERROR).
        /// </summary>
        public static uint TimeBeginPeriod(uint milliseconds)
        {
            return IsWindows ? timeBeginPeriod(milliseconds) : 0;
        }

        /// <summary>
        /// Ends a TimeBeginPeriod request with the same value. Elsewhere it does nothing.
        /// </summary>
        public static uint TimeEndPeriod(uint milliseconds)
        {
            return IsWindows ? timeEndPeriod(milliseconds) : 0;
        }

        [DllImport("winmm.dll")]
        private static extern uint timeBeginPeriod(uint uPeriod);

        [DllImport("winmm.dll")]
        private static extern uint timeEndPeriod(uint uPeriod);
    }
}
