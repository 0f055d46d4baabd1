namespace SysaLix.EVSCore.Notification
{
    /// <summary>
    /// Marker of the data types that EventNotificationCenter delivers.
    /// </summary>
    public interface INotificationData
    {
    }
}
