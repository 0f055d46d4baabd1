using SysaLix.EVSCore.Light;
using SysaLix.EVSCore.Preprocessor;
using SysaLix.EVSCore.ZoomLens;
using SysaLix.PluginCore.Json;
using System;
using System.Collections.Generic;

namespace SysaLix.EVSCore.Camera
{
    /// <summary>
    /// The JSON-serialisable camera configuration.
    /// </summary>
    public class CameraConfig : ICameraConfig
    {
        public string Id { get; set; } = Guid.NewGuid().ToString("N");
        public int Index { get; set; }
        public double LengthPerPixel { get; set; } = 1;
        public TriggerInfo TriggerInfo { get; set; } = new TriggerInfo();
        public CameraParamInfo CameraParamInfo { get; set; } = new CameraParamInfo();
        public PreprocessorList Preprocessors { get; set; } = new PreprocessorList();
        public List<LightChannelSetting> LightSettings { get; set; } = new List<LightChannelSetting>();
        public ZoomLensSetting ZoomLensSetting { get; set; } = new ZoomLensSetting();

        /// <summary>
        /// A deep copy with a new Id.
        /// </summary>
        public ICameraConfig Clone()
        {
            var clone = this.SerializingClone();
            clone.Id = Guid.NewGuid().ToString("N");
            return clone;
        }
    }
}
