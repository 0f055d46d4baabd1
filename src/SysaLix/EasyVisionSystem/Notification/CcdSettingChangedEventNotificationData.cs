using SysaLix.EVSCore.Notification;

namespace SysaLix.EasyVisionSystem.Notification
{
    public enum EventNotificationChangeMode
    {
        /// <summary>
        /// The project's CCDs changed; the camera window rebuilds all its pages.
        /// </summary>
        Init,
        /// <summary>
        /// The project's IO, zoom lens or light settings changed; the pages re-bind their lists.
        /// </summary>
        Configure
    }

    /// <summary>
    /// Tells the camera configuration window that the CCD settings of the project changed.
    /// </summary>
    public class CcdSettingChangedEventNotificationData : INotificationData
    {
        public EventNotificationChangeMode ChangeMode { get; set; }
    }
}
