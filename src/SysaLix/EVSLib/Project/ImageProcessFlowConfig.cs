using SysaLix.EVSCore.AlgorithmTools;
using SysaLix.EVSCore.Camera;
using SysaLix.PluginCore.Json;
using System.Collections.Generic;

namespace SysaLix.EVSLib.Project
{
    /// <summary>
    /// A reference image registered for one capture of a CCD.
    /// </summary>
    public class ReferenceImageInfo
    {
        public string Code { get; set; }
        public int CameraIndex { get; set; }
        public int CameraConfigIndex { get; set; }
    }

    /// <summary>
    /// The image process flow of one CCD: its camera, one configuration per repeat capture and
    /// the algorithm tools run on each object.
    /// </summary>
    public class ImageProcessFlowConfig
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public bool AllowModifyCameraConfigNumber { get; set; } = true;
        public ICamera Camera { get; set; }
        public List<ICameraConfig> CameraConfigs { get; set; } = new List<ICameraConfig>();
        /// <summary>
        /// Keyed by code.
        /// </summary>
        public Dictionary<string, ReferenceImageInfo> ReferenceImages { get; set; } = new Dictionary<string, ReferenceImageInfo>();
        /// <summary>
        /// IO input port that signals a new object; -1 = none.
        /// </summary>
        public int MonitorPort { get; set; } = -1;
        public int DetectThreadCount { get; set; } = 1;
        public int SingalNeglectCount { get; set; }
        public List<IAlgorithmTool> AlgorithmTools { get; set; } = new List<IAlgorithmTool>();

        /// <summary>
        /// An independent deep copy of the tools, one per worker thread.
        /// </summary>
        public List<IAlgorithmTool> CloneAlgorithmTools()
        {
            return AlgorithmTools.SerializingClone() ?? new List<IAlgorithmTool>();
        }
    }
}
