namespace SysaLix.EVSCore.Notification.Data
{
    public enum ObjectDetectionEventNotificationType
    {
        Completed
    }

    /// <summary>
    /// Tells that the detection of one object (sequence) changed state.
    /// </summary>
    public class ObjectDetectionEventNotificationData : INotificationData
    {
        public ObjectDetectionEventNotificationType EventType { get; set; }
        public long Sequence { get; set; }
    }
}
