using SysaLix.EVSCore.Notification;

namespace SeatBeltAppearanceInspectionSystem.ViewModel
{
    /// <summary>
    /// Inspection counters, published after every inspected frame.
    /// </summary>
    public class Statistics : INotificationData
    {
        public long Total { get; set; }

        public long NgCount { get; set; }

        public long MarkCount { get; set; }

        public long MaxImageIndex { get; set; }
    }
}
