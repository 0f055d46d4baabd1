using SysaLix.EVSCore.Notification;
using SysaLix.EVSCore.Preprocessor;
using System.Collections.Generic;

namespace SysaLix.EasyVisionSystem.Notification
{
    /// <summary>
    /// Asks the camera configuration window to show the last image run through
    /// <see cref="Preprocessors"/>.
    /// </summary>
    public class PreprocessorPreviewNotification : INotificationData
    {
        public List<IPreprocessor> Preprocessors { get; set; }
    }
}
