using SysaLix.EasyVisionSystem.Notification;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using System.Collections.Generic;

namespace SysaLix.EasyVisionSystem.AppCode
{
    /// <summary>
    /// The windows' access to the current project, and the handling of the CCD add/delete
    /// notifications they send.
    /// </summary>
    public static class UiInteractionMgr
    {
        private static List<EventSubscribeResponse> _eventSubcribes = new List<EventSubscribeResponse>();

        static UiInteractionMgr()
        {
            // The camera window reads CurrentProject before it sends the notification, so this
            // subscription is in place by then.
            EventNotificationCenter.Subcribe<CCDOperationNotificationData>(OnCcdOperationHandler, ref _eventSubcribes);
        }

        public static EVSProject CurrentProject => ProjectManager.CurrentProject;

        /// <summary>
        /// The current project's flows, in CCD order.
        /// </summary>
        public static IEnumerable<ImageProcessFlowConfig> GetImageProcessFlows => CurrentProject.ImageProcessFlows;

        public static ImageProcessFlowConfig GetImageProcessFlow(int index)
        {
            return CurrentProject.GetImageProcessFlow(index);
        }

        /// <summary>
        /// The sender has already added the CCD to the project or deleted it: the project is saved
        /// and the camera window rebuilds its pages from the project's flows.
        /// </summary>
        private static void OnCcdOperationHandler(CCDOperationNotificationData e)
        {
            var project = CurrentProject;
            project.SaveProcessFlows();
            EventNotificationCenter.Send(new CcdSettingChangedEventNotificationData { ChangeMode = EventNotificationChangeMode.Init });
        }
    }
}
