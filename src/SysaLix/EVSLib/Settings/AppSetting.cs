using Newtonsoft.Json;
using SysaLix.PluginCore.Json;
using System.IO;

namespace SysaLix.EVSLib.Settings
{
    /// <summary>
    /// Application-wide folders and the current project's settings. Stored as AppSetting.json in
    /// the data folder (..\Data of the working directory, which is the program's build folder).
    /// </summary>
    public class AppSetting
    {
        private static readonly object _lock = new object();
        private static AppSetting _instance;
        private static readonly ProjectSetting _defaultProjectSetting = new ProjectSetting();

        public static string DataDir { get; } = Path.GetFullPath(Path.Combine("..", "Data"));
        public static string FilePath => Path.Combine(DataDir, "AppSetting.json");

        public static AppSetting Instance
        {
            get
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = JsonSerializeExtensions.LoadJson<AppSetting>(FilePath) ?? new AppSetting();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Root of Log\{project}\...
        /// </summary>
        public string BaseDir4Log { get; set; } = DataDir;
        /// <summary>
        /// Root of the saved raw and NG images.
        /// </summary>
        public string BaseDir4Image2Save { get; set; } = DataDir;
        /// <summary>
        /// Folder holding one sub-folder per project.
        /// </summary>
        public string ProjectDir { get; set; } = Path.Combine(DataDir, "Projects");
        /// <summary>
        /// Project opened at start.
        /// </summary>
        public string CurrentProjectName { get; set; } = "Default";
        /// <summary>
        /// Folder of the local-file cameras: each sub-folder is one camera.
        /// </summary>
        public string LocalCameraDir { get; set; } = Path.Combine(DataDir, "LocalCameras");

        /// <summary>
        /// The current project's setting (defaults while no project is open).
        /// </summary>
        [JsonIgnore]
        public ProjectSetting ProjectSetting => ProjectManager.CurrentProject?.ProjectSetting ?? _defaultProjectSetting;

        public void Save()
        {
            this.SaveJson(FilePath);
        }
    }
}
