using System;
using System.Drawing;
using System.Windows.Forms;

namespace SysaLix.AppUtils
{
    public static class WinFormUtil
    {
        /// <summary>
        /// Call from a MouseDown handler with the handle of a borderless form: while the left
        /// button stays down the form follows the cursor. It polls the cursor on the UI thread
        /// instead of sending window messages, so it also works under mono.
        /// </summary>
        public static Action<IntPtr, MouseEventArgs> DragMoveEventHandler { get; } = DragMove;

        private static void DragMove(IntPtr handle, MouseEventArgs args)
        {
            if (args.Button != MouseButtons.Left) return;
            Form form = Control.FromHandle(handle) as Form;
            if (form == null || form.WindowState != FormWindowState.Normal) return;
            Point start = Cursor.Position;
            Point location = form.Location;
            var timer = new Timer { Interval = 15 };
            timer.Tick += (s, e) =>
            {
                if (form.IsDisposed || Control.MouseButtons != MouseButtons.Left)
                {
                    timer.Dispose();
                    return;
                }
                Point now = Cursor.Position;
                form.Location = new Point(location.X + now.X - start.X, location.Y + now.Y - start.Y);
            };
            timer.Start();
        }
    }
}
