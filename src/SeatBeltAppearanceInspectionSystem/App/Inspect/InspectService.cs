/*
 * Forwards start, stop and frame additions to one InspectContext, which must be set through the
 * constructor or the property before any call. The service also keeps its own cancellation source
 * and replaces it on each start. The context's workers stop on the context's own token, not on
 * this one.
 */
using SeatBeltAppearanceInspectionSystem.App.Core;
using SeatBeltAppearanceInspectionSystem.App.Trigger;
using System.Threading;

namespace SeatBeltAppearanceInspectionSystem.App.Inspect
{
    /// <summary>
    /// 服务端处理检测服务
    /// </summary>
    public class InspectService
    {
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// 实例化检测服务
        /// </summary>
        public InspectService()
        {

        }

        public InspectService(InspectContext inspect)
        {
            InspectContext = inspect;

        }

        public InspectContext InspectContext { get; set; }

        /// <summary>
        /// 重置检测索引，便于统计
        /// </summary>
        public void ResetImageIndex()
        {
        }

        /// <summary>
        /// 开始检测
        /// </summary>
        public void StartInspect()
        {
            // The previous source is cancelled before the new one replaces it. No code shown here
            // reads this source.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
            InspectContext.Inspect();
        }

        /// <summary>
        /// 停止检测
        /// 停止后不停的移除图片
        /// </summary>
        public void StopInspect()
        {
            //结束匹配
            InspectContext.StopInspect();
        }
        /// <summary>
        /// 添加检测
        /// </summary>
        public void AddInspect(FetchedImageInfo fetchedImageInfo)
        {
            InspectContext.AddImageInfo(fetchedImageInfo);
        }
    }
}
