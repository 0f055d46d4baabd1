using SysaLix.EVSCore.Notification;

namespace SysaLix.EasyVisionSystem.Notification
{
    /// <summary>
    /// Sent after a CCD was added to or deleted from the current project.
    /// </summary>
    public class CCDOperationNotificationData : INotificationData
    {
        public enum OperationType
        {
            Add,
            Delete
        }

        public int CcdIndex { get; set; }
        public OperationType Type { get; set; }
    }
}
