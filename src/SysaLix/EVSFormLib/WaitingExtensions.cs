using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SysaLix.EVSFormLib
{
    public static class WaitingExtensions
    {
        /// <summary>
        /// Runs work on a pool thread while a modal wait dialog with the caption is shown over
        /// owner, and returns when the work ends or after timeoutMs (-1: no time limit; the work
        /// then keeps running). An exception of the work is rethrown here.
        /// </summary>
        public static void ShowWaiting(this Control control, Action work, Form owner, string caption, int timeoutMs)
        {
            Exception error = null;
            using (var dialog = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ControlBox = false,
                ShowInTaskbar = false,
                StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent,
                ClientSize = new Size(300, 70),
                Text = caption,
            })
            {
                dialog.Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                dialog.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 20 });
                dialog.Shown += (s, e) =>
                {
                    Task task = Task.Run(work);
                    Task.WhenAny(task, Task.Delay(timeoutMs)).ContinueWith(t =>
                    {
                        error = task.IsFaulted ? task.Exception.InnerException : null;
                        dialog.BeginInvoke(new Action(dialog.Close));
                    });
                };
                dialog.ShowDialog(owner);
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
