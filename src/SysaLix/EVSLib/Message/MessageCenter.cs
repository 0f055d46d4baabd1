using NLog;
using SysaLix.Log;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SysaLix.EVSLib.Message
{
    /// <summary>
    /// User-facing messages. Each message is logged and raised through MessageReceived, which the
    /// main window shows in its message list; with a MessageMode it is also shown as a message box
    /// or as a popup notice. The event is raised on the caller's thread, which may be a worker.
    /// </summary>
    public class MessageCenter : IDisposable
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(MessageCenter).FullName);
        private bool _disposed;

        public static MessageCenter Instance { get; } = new MessageCenter();

        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public void Info(string message, MessageMode? mode = null) => Send(MessageKind.Info, message, mode);

        public void Success(string message, MessageMode? mode = null) => Send(MessageKind.Success, message, mode);

        public void Warn(string message, MessageMode? mode = null) => Send(MessageKind.Warn, message, mode);

        public void Error(string message, MessageMode? mode = null) => Send(MessageKind.Error, message, mode);

        /// <summary>
        /// Drops the subscribers; later messages are only logged. Calling it again does nothing.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
            MessageReceived = null;
        }

        private void Send(MessageKind kind, string message, MessageMode? mode)
        {
            switch (kind)
            {
                case MessageKind.Error:
                    LoggerHelper.Error(message);
                    break;
                case MessageKind.Warn:
                    Logger.Warn(message);
                    break;
                default:
                    Logger.Info(message);
                    break;
            }
            if (_disposed) return;
            MessageReceived?.Invoke(this, new MessageReceivedEventArgs(kind, message));

            // Windows are shown on the UI thread of the first open form.
            Form owner = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed);
            if (mode == MessageMode.MessageBox)
            {
                Action show = () => MessageBox.Show(owner, message, Captions[(int)kind], MessageBoxButtons.OK, Icons[(int)kind]);
                if (owner != null && owner.InvokeRequired) owner.Invoke(show);
                else show();
            }
            else if (mode == MessageMode.Popup && owner != null)
            {
                // Without an open window there is no UI thread to show the notice on.
                owner.BeginInvoke(new Action(() => ShowPopup(owner, kind, message)));
            }
        }

        private static readonly string[] Captions = { "提示", "成功", "警告", "错误" };
        private static readonly MessageBoxIcon[] Icons = { MessageBoxIcon.Information, MessageBoxIcon.Information, MessageBoxIcon.Warning, MessageBoxIcon.Error };
        private static readonly Color[] Colors = { Color.SteelBlue, Color.SeaGreen, Color.DarkOrange, Color.Firebrick };

        /// <summary>
        /// A borderless notice at the bottom right of the owner's screen that closes after three
        /// seconds or when clicked.
        /// </summary>
        private static void ShowPopup(Form owner, MessageKind kind, string message)
        {
            var popup = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                TopMost = true,
                Size = new Size(320, 80),
                BackColor = Colors[(int)kind],
            };
            var label = new Label { Dock = DockStyle.Fill, Text = message, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter };
            popup.Controls.Add(label);
            Rectangle area = Screen.FromControl(owner).WorkingArea;
            popup.Location = new Point(area.Right - popup.Width - 10, area.Bottom - popup.Height - 10);
            var timer = new Timer { Interval = 3000 };
            timer.Tick += (s, e) => popup.Close();
            label.Click += (s, e) => popup.Close();
            popup.FormClosed += (s, e) => { timer.Dispose(); popup.Dispose(); };
            popup.Show(owner);
            timer.Start();
        }
    }
}
