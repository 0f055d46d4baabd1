using SysaLix.EVSCore.Notification;
using SeatBeltAppearanceInspectionSystem.App.Inspect;

namespace SeatBeltAppearanceInspectionSystem.App.Core
{
    /// <summary>
    /// AOI检测UI刷新
    /// </summary>
    public class FlawViewRefreshNotificationData : INotificationData
    {
        /// <summary>
        /// 检测结果
        /// </summary>
        public ResultItemInfo ResultInfo { get; set; }
    }
}
