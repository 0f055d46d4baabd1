/*
 * Carries an operation's outcome as an integer code, message and optional exception, and the
 * generic subclass adds a Data payload. Success is true only when Code is 0, so parameterless and
 * data-only results count as success. The generic type converts implicitly to bool, letting
 * callers test a result directly in a condition.
 */
using System;

namespace SeatBeltAppearanceInspectionSystem.App.Utils
{
    public class ActionResult<T> : ActionResult
    {
        public T Data { get; set; }
        public ActionResult() { }
        /// <summary>
        /// Copies only Code and Message; the base item's Exception is not carried over.
        /// </summary>
        public ActionResult(ActionResult baseItem) : base(baseItem.Code, baseItem.Message) { }
        public ActionResult(int code, string message = "") : base(code, message) { }
        public ActionResult(int code, string message, Exception exception) : this(code, message)
        {
            Exception = exception;
        }
        /// <summary>
        /// The message is read from exception.Message, so exception must not be null.
        /// </summary>
        public ActionResult(int code, Exception exception) : this(code, exception.Message)
        {
            Exception = exception;
        }
        public ActionResult(T data)
        {
            Data = data;
        }
        /// <summary>
        /// A single instance shared by every caller, with Code 0 and default Data.
        /// </summary>
        public static readonly ActionResult<T> OK = new ActionResult<T>();
        public static implicit operator bool(ActionResult<T> d) => d.Success;
    }
}

namespace SeatBeltAppearanceInspectionSystem.App.Utils
{
    /// <summary>
    /// Outcome of an action: code 0 is success, anything else a failure with a message.
    /// </summary>
    public class ActionResult
    {
        public ActionResult() { }

        public ActionResult(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public ActionResult(int code, string message, Exception exception) : this(code, message)
        {
            Exception = exception;
        }

        public int Code { get; protected set; }

        public string Message { get; protected set; }

        public Exception Exception { get; protected set; }

        public bool Success => Code == 0;
    }
}
