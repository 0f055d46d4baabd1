using SeatBeltAppearanceInspectionSystem.App.Core;
using SeatBeltAppearanceInspectionSystem.App.Inspect;
using SeatBeltAppearanceInspectionSystem.DataModel;
using SysaLix.EVSCore.Notification;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SeatBeltAppearanceInspectionSystem.Tool
{
    /// <summary>
    /// Waits until each NG frame reaches the stop point (its camera's frame count reaches
    /// ShouldStopIndex), then stops the belt, counts the mark and shows the NG in FlawsView.
    /// </summary>
    public class NgImageProcessor
    {
        public static NgImageProcessor Instance { get; } = new NgImageProcessor();

        /// <summary>
        /// Marks made since the program started.
        /// </summary>
        public long _markCount;

        public ConcurrentQueue<NgImageInfo> NgImages { get; } = new ConcurrentQueue<NgImageInfo>();

        /// <summary>
        /// Results keyed "{camera}-{ShouldStopIndex}-".
        /// </summary>
        public ConcurrentDictionary<string, ResultItemInfo> NgImageResults { get; } = new ConcurrentDictionary<string, ResultItemInfo>();

        private CancellationTokenSource _stop;
        private Task _task;

        protected NgImageProcessor() { }

        public void Start()
        {
            if (_task != null) return;
            _stop = new CancellationTokenSource();
            var token = _stop.Token;
            _task = Task.Run(() => Run(token));
        }

        private void Run(CancellationToken token)
        {
            var pending = new List<NgImageInfo>();
            while (!token.IsCancellationRequested)
            {
                while (NgImages.TryDequeue(out var ng))
                {
                    pending.Add(ng);
                }
                foreach (var ng in pending.ToArray())
                {
                    if (ImageManager.Instance.FetchServices[ng.CameraIndex].MaxImageIndex < ng.ShouldStopIndex) continue;
                    pending.Remove(ng);
                    DeviceManager.Instance.SendStopSignal();
                    Interlocked.Increment(ref _markCount);
                    // InspectContext queues the NG just before it stores the result.
                    var key = $"{ng.CameraIndex}-{ng.ShouldStopIndex}-";
                    SpinWait.SpinUntil(() => NgImageResults.ContainsKey(key), 1000);
                    if (NgImageResults.TryRemove(key, out var result))
                    {
                        // The view draws it later on its own thread; the bitmap is left to the GC.
                        EventNotificationCenter.Publish(new FlawViewRefreshNotificationData { ResultInfo = result });
                    }
                }
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Ends the worker and drops the NGs that did not reach their stop point.
        /// </summary>
        public void Stop()
        {
            if (_task == null) return;
            _stop.Cancel();
            _task.Wait();
            _task = null;
            while (NgImages.TryDequeue(out _))
            {
            }
            foreach (var key in NgImageResults.Keys)
            {
                if (NgImageResults.TryRemove(key, out var result)) result.Dispose();
            }
        }
    }
}
