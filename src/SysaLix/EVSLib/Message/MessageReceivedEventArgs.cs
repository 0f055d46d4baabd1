using System;

namespace SysaLix.EVSLib.Message
{
    public enum MessageKind
    {
        Info,
        Success,
        Warn,
        Error,
    }

    /// <summary>
    /// One message of MessageCenter, as the main window lists it.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(MessageKind kind, string message)
        {
            Kind = kind;
            Message = message;
        }

        public MessageKind Kind { get; }

        public string Message { get; }

        public DateTime Time { get; } = DateTime.Now;
    }
}
