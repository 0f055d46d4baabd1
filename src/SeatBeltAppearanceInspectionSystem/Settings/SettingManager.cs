using SeatBeltAppearanceInspectionSystem.App.Config;

namespace SeatBeltAppearanceInspectionSystem.Settings
{
    /// <summary>
    /// Line settings of the cameras and the stop point, kept in Storage/DeviceSetting.json.
    /// </summary>
    public class DeviceSetting
    {
        public int CameraCount { get; set; } = 2;

        /// <summary>
        /// Frames between each camera and the stop (mark) point.
        /// </summary>
        public int[] ShouldStopIndex { get; set; } = { 3, 3 };

        /// <summary>
        /// Frames subtracted from every stop index, for the belt's run-on after the stop signal.
        /// </summary>
        public int StopCompensation { get; set; }

        /// <summary>
        /// PLC coil the stop signal switches on.
        /// </summary>
        public int StopCoil { get; set; }
    }

    public static class SettingManager
    {
        private static readonly IObjectStorage Storage = new JsonFileStorage();

        /// <summary>
        /// Loaded once; with no file the defaults are written, so there is a file to edit.
        /// </summary>
        public static DeviceSetting DeviceSetting { get; } = Load();

        private static DeviceSetting Load()
        {
            var setting = Storage.Fetch<DeviceSetting>(nameof(DeviceSetting));
            if (setting != null) return setting;
            setting = new DeviceSetting();
            Storage.Save(nameof(DeviceSetting), setting);
            return setting;
        }
    }
}
