using SysaLix.EVSCore.Notification;

namespace SysaLix.EasyVisionSystem.Notification
{
    /// <summary>
    /// Published after the camera configuration window saved the CCD configurations into the
    /// project.
    /// </summary>
    public class CcdConfigFinishedEventNotificationData : INotificationData
    {
        public object Sender { get; set; }
    }
}
