using Newtonsoft.Json;
using SysaLix.EVSCore.Light;
using SysaLix.EVSCore.Preprocessor;
using SysaLix.EVSCore.ZoomLens;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SysaLix.EVSCore.Camera
{
    /// <summary>
    /// The settings of one (repeat) capture of a CCD: trigger, sensor parameters, lights, zoom
    /// lens and preprocessors.
    /// </summary>
    public interface ICameraConfig
    {
        string Id { get; set; }
        /// <summary>
        /// Repeat-capture index; 0 is the CCD's default configuration.
        /// </summary>
        int Index { get; set; }
        double LengthPerPixel { get; set; }
        TriggerInfo TriggerInfo { get; }
        CameraParamInfo CameraParamInfo { get; }
        PreprocessorList Preprocessors { get; }
        List<LightChannelSetting> LightSettings { get; set; }
        ZoomLensSetting ZoomLensSetting { get; }
        ICameraConfig Clone();
    }

    public class TriggerInfo
    {
        public const string SoftwareSource = "Software";

        public bool IsTriggerMode { get; set; }
        public string TriggerSource { get; set; } = SoftwareSource;
        /// <summary>
        /// Triggered by a line rather than by software.
        /// </summary>
        [JsonIgnore]
        public bool IsHardTrigger => IsTriggerMode && !string.IsNullOrEmpty(TriggerSource)
            && !string.Equals(TriggerSource, SoftwareSource, StringComparison.OrdinalIgnoreCase);
        public int InputChannel { get; set; } = -1;
        public int OutputChannelAfterFetchingImage { get; set; } = -1;
        /// <summary>
        /// Negative = none.
        /// </summary>
        public int OutputChannelBeforeFetchingImage { get; set; } = -1;
        public int OutputChannelAfterCameraReady { get; set; } = -1;
        public int FetchTimeoutInMs { get; set; } = 1000;
        public int IgnoreSingalCount { get; set; }
        public int TriggerDelayInUs { get; set; }
    }

    public class CameraParamInfo
    {
        public string PixelFormat { get; set; } = "Mono8";
        /// <summary>
        /// Width/height 0 = the full sensor.
        /// </summary>
        public Rectangle ROI { get; set; }
        public int ExposureInUs { get; set; } = 10000;
        public double Gain { get; set; }
        public double[] Gamma { get; set; } = { 1.0 };
    }
}
