using SysaLix.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SysaLix.EVSCore.Notification
{
    /// <summary>
    /// Token of one subscription; UnSubscribe takes it back.
    /// </summary>
    public class EventSubscribeResponse
    {
        internal EventSubscribeResponse(Type dataType, Delegate handler, SynchronizationContext context)
        {
            DataType = dataType;
            Handler = handler;
            Context = context;
        }

        public Type DataType { get; }
        internal Delegate Handler { get; }
        /// <summary>
        /// The UI context the handler is delivered on, or null to deliver on the sender's thread.
        /// </summary>
        internal SynchronizationContext Context { get; }
    }

    /// <summary>
    /// Typed publish/subscribe hub. Handlers of one data type receive every instance of it sent or
    /// published; a handler that throws is logged and does not stop the others.
    /// </summary>
    public static class EventNotificationCenter
    {
        private static readonly object _lock = new object();
        private static List<EventSubscribeResponse> _subscriptions = new List<EventSubscribeResponse>();

        /// <summary>
        /// Registers <paramref name="handler"/> for <typeparamref name="T"/> and adds the token to
        /// <paramref name="subscribes"/>. With <paramref name="invokeOnUiThread"/> the handler runs
        /// on the synchronization context of the subscribing (UI) thread.
        /// </summary>
        public static void Subcribe<T>(Action<T> handler, ref List<EventSubscribeResponse> subscribes, bool invokeOnUiThread = false) where T : INotificationData
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            var context = invokeOnUiThread ? SynchronizationContext.Current : null;
            var response = new EventSubscribeResponse(typeof(T), handler, context);
            lock (_lock)
            {
                // Copy on write, so a delivery in progress keeps its own list.
                _subscriptions = new List<EventSubscribeResponse>(_subscriptions) { response };
            }
            if (subscribes == null) subscribes = new List<EventSubscribeResponse>();
            subscribes.Add(response);
        }

        public static void UnSubscribe(params EventSubscribeResponse[] subscribes)
        {
            if (subscribes == null || subscribes.Length == 0) return;
            lock (_lock)
            {
                _subscriptions = _subscriptions.Where(x => !subscribes.Contains(x)).ToList();
            }
        }

        /// <summary>
        /// Delivers to every subscriber before it returns (UI subscribers through a blocking send).
        /// </summary>
        public static void Send<T>(T data) where T : INotificationData
        {
            Deliver(data, false);
        }

        /// <summary>
        /// Delivers to every subscriber; UI subscribers get it posted to their thread, the others
        /// on the calling thread.
        /// </summary>
        public static void Publish<T>(T data) where T : INotificationData
        {
            Deliver(data, true);
        }

        private static void Deliver(object data, bool post)
        {
            if (data == null) return;
            List<EventSubscribeResponse> subscriptions;
            lock (_lock)
            {
                subscriptions = _subscriptions;
            }
            foreach (var subscription in subscriptions.Where(x => x.DataType.IsInstanceOfType(data)))
            {
                var context = subscription.Context;
                if (context == null || context == SynchronizationContext.Current)
                {
                    Invoke(subscription, data);
                }
                else if (post)
                {
                    context.Post(_ => Invoke(subscription, data), null);
                }
                else
                {
                    context.Send(_ => Invoke(subscription, data), null);
                }
            }
        }

        private static void Invoke(EventSubscribeResponse subscription, object data)
        {
            try
            {
                subscription.Handler.DynamicInvoke(data);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error($"Notification handler for {subscription.DataType.Name} failed", ex.InnerException ?? ex);
            }
        }
    }
}
