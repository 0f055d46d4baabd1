namespace SeatBeltAppearanceInspectionSystem.DataModel
{
    /// <summary>
    /// One NG frame waiting for its camera to reach the stop index, where the belt is stopped and
    /// marked.
    /// </summary>
    public class NgImageInfo
    {
        public int CameraIndex { get; set; }

        public long NgImageIndex { get; set; }

        /// <summary>
        /// The camera's frame count when the NG was found.
        /// </summary>
        public long MaxImageIndex { get; set; }

        public long ShouldStopIndex { get; set; }
    }
}
