/*
 * Notification payload for an NG frame: camera index, frame index and finish time, with two string
 * lists for tool IDs and names.
 */
using SysaLix.EVSCore.Notification;
using System;
using System.Collections.Generic;

namespace SeatBeltAppearanceInspectionSystem.DataModel
{
    /// <summary>
    /// Published once for each NG frame.
    /// </summary>
    public class DetectionInfo : INotificationData
    {
        public DateTime FinishTime { get; set; }

        public int CameraIndex { get; set; }

        public long NgImageIndex { get; set; }

        /// <summary>
        /// Both lists start empty, not null.
        /// </summary>
        public List<string> AlgorithmToolsID { get; set; } = new List<string>();

        public List<string> AlgorithmToolsName { get; set; } = new List<string>();
    }
}
