/*
 * Logging goes two ways: file logging through one lazily created NLog logger, and the Message
 * event for listeners. OnMessage(MessageEventArgs) passes the message to the event and, when
 * IsInFile is set, also writes it to the log. When an exception is present, that write takes the
 * exception path. The string and ActionResult overloads of OnMessage only raise the event.
 * OnMessageInFile writes only to the log, mapping Info and Error to their own levels and every
 * other level to Debug.
 */
using NLog;
using SeatBeltAppearanceInspectionSystem.App.Utils;
using System;

namespace SeatBeltAppearanceInspectionSystem.App.Log
{
    /// <summary>
    /// 全局日志类
    /// </summary>
    public class LoggerHelper
    {
        /// <summary>
        /// The logger is created once, on the first read of Default, and is shared by every caller.
        /// </summary>
        private static readonly Lazy<ILogger> LazyLogger = new Lazy<ILogger>(LogManager.GetCurrentClassLogger);
        public static NLog.ILogger Default => LazyLogger.Value;
        /// <summary>
        /// 单例模式
        /// </summary>
        public static LoggerHelper Instance { get; } = new LoggerHelper();

        /// <summary>
        /// The constructor is protected, so outside code reaches the logger through Instance or a
        /// subclass.
        /// </summary>
        protected LoggerHelper()
        {
        }

        /// <summary>
        /// 记录消息日志。
        /// </summary>
        /// <param name="message">消息内容。</param>
        public void Info(string message)
        {
            // A null or empty message is dropped instead of being written as a blank entry.
            if (string.IsNullOrEmpty(message)) return;
            Default.Info(message);
        }

        /// <summary>
        /// 记录警告日志。
        /// </summary>
        /// <param name="message">警告内容。</param>
        public void Warn(string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            Default.Warn(message);
        }

        /// <summary>
        /// 记录调试日志。
        /// </summary>
        /// <param name="message">调试内容。</param>
        public void Debug(string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            Default.Debug(message);
        }

        /// <summary>
        /// 记录异常错误日志。
        /// </summary>
        /// <param name="message">错误内容。</param>
        /// <param name="exception">异常信息。</param>
        public void Error(string message, Exception exception = default)
        {
            // The call is skipped only when both the message and the exception are missing, so an
            // exception with no message is still logged.
            if (string.IsNullOrEmpty(message) && exception == null) return;
            if (exception == default) Default.Error(message);
            else Default.Error(exception, message);
        }

        /// <summary>
        /// 消息写入事件
        /// </summary>
        public event EventHandler<MessageEventArgs> Message;

        /// <summary>
        /// 写入文件日志
        /// </summary>
        /// <param name="result"></param>
        /// <param name="level"></param>
        public void OnMessageInFile(ActionResult result, MessageLevel level = MessageLevel.Info)
        {
            switch (level)
            {
                case MessageLevel.Info:
                    Info(result.Message);
                    break;
                case MessageLevel.Error:
                    Error(result.Message, result.Exception);
                    break;
                default:
                    Debug(result.Message);
                    break;
            }
            // After writing, the event is raised only for Error-level results that have a message
            // and have Success set.
            if (result.Message != default(string) && level == MessageLevel.Error && result.Success)
            {
                Message?.Invoke(this, new MessageEventArgs() { Level = level, Message = result.Message, DateTime = DateTime.Now, Exception = result.Exception });
            }
        }
        /// <summary>
        /// 写入文件日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="level"></param>
        public void OnMessageInFile(string message, MessageLevel level = MessageLevel.Info)
        {
            switch (level)
            {
                case MessageLevel.Info:
                    Info(message);
                    break;
                case MessageLevel.Error:
                    Error(message);
                    break;
                default:
                    Debug(message);
                    break;
            }
        }

        /// <summary>
        /// 触发消息写入事件
        /// </summary>
        /// <param name="obj"></param>
        public void OnMessage(MessageEventArgs obj)
        {
            // The event falls back to the exception text when there is no message. The file write
            // below still uses the original message.
            var message = obj.Message ?? obj.Exception?.Message;
            OnMessage(message, obj.Level);
            if (obj.IsInFile)
            {
                if (obj.Exception != null)
                {
                    // The message and exception are wrapped in an ActionResult so that Error logs
                    // them through the NLog overload that takes an exception.
                    OnMessageInFile(new ActionResult(-1, obj.Message, obj.Exception), obj.Level);
                }
                else
                    OnMessageInFile(obj.Message, obj.Level);
            }
        }

        /// <summary>
        /// 触发消息写入事件
        /// </summary>
        /// <param name="result">消息内容。</param>
        /// <param name="level">等级类型</param>
        public void OnMessage(ActionResult result, MessageLevel level = MessageLevel.Info)
        {
            Message?.Invoke(this, new MessageEventArgs() { Level = level, Message = result.Message, DateTime = DateTime.Now, Exception = result.Exception });
        }

        /// <summary>
        /// 触发消息写入事件
        /// </summary>
        /// <param name="message">消息内容。</param>
        /// <param name="level">等级类型</param>
        public void OnMessage(string message, MessageLevel level = MessageLevel.Info)
        {
            Message?.Invoke(this, new MessageEventArgs() { Level = level, Message = message, DateTime = DateTime.Now });
        }
    }

    public class MessageEventArgs
    {
        public MessageEventArgs()
        {
        }

        public MessageEventArgs(string msg, MessageLevel l = MessageLevel.Info)
        {
            Message = msg;
            Level = l;
        }
        public MessageEventArgs(string msg, bool isInFile, MessageLevel l = MessageLevel.Info)
        {
            Message = msg;
            Level = l;
            IsInFile = isInFile;
        }

        public MessageEventArgs(Exception exception, bool isInFile, MessageLevel l = MessageLevel.Info)
        {
            Exception = exception;
            Level = l;
            IsInFile = isInFile;
        }

        public string Message { get; set; }

        public MessageLevel Level { get; set; }

        /// <summary>
        /// Defaults to the creation time. The OnMessage overloads set their own time when they
        /// raise the event.
        /// </summary>
        public DateTime DateTime { get; set; } = System.DateTime.Now;

        /// <summary>
        /// Defaults to true, so OnMessage(MessageEventArgs) writes to the log unless a constructor
        /// or a caller clears the flag.
        /// </summary>
        public bool IsInFile { get; set; } = true;

        public Exception Exception { get; set; }
    }
}
