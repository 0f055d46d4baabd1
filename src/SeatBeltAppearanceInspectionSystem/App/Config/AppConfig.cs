/*
 * Holds the application settings as one lazily loaded shared instance, stored as JSON under the
 * key AppConfig through a JsonFileStorage. The first access to Instance loads the stored copy, or
 * a default one when no file exists, and then raises the static ConfigLoaded event. Save writes
 * the current values back and raises ConfigSaved on that instance.
 */
using System;

namespace SeatBeltAppearanceInspectionSystem.App.Config
{
    public class AppConfig
    {
        /// <summary>
        /// This is the default storage, a Storage folder under the application's base directory.
        /// </summary>
        public static readonly IObjectStorage Storage = new JsonFileStorage();

        private static AppConfig _instance = null;
        private static readonly object LockObject = new object();

        public static event EventHandler ConfigLoaded;

        public event EventHandler ConfigSaved;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once a value exists. The
        /// inner test stops a thread that waited on the lock from loading a second time.
        /// </summary>
        public static AppConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockObject)
                    {
                        if (_instance != null) return _instance;
                        // _instance is assigned before the event is raised, so a handler that
                        // reads Instance gets this object instead of loading again.
                        _instance = Load();
                        OnConfigLoaded();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 离线模式
        /// </summary>
        public bool IsOffline { get; set; }

        /// <summary>
        /// 像素当量
        /// </summary>
        public float PixelSize { get; set; }

        /// <summary>
        /// PLC com口
        /// </summary>
        public string PLCCom { get; set; }

        /// <summary>
        /// 保存日志的天数
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public int LogSaveDays { get; internal set; } = 180;

        /// <summary>
        /// PLC IP
        /// </summary>
        public string PLCIP { get; set; } = "192.168.0.10";

        /// <summary>
        /// PLC 端口
        /// </summary>
        public int PLCPort { get; set; } = 502;

        public int PlcStation { get; set; } = 1;
        public string StyleDefaultName { get; set; } = "Office 2019 Colorful";

        public string PaletteDefaultName { get; set; } = "Fire Brick";

        public string StyleName { get; set; } = "Office 2019 Colorful";

        public string PaletteName { get; set; } = "Fire Brick";

        /// <summary>
        /// 是否保存原图
        /// </summary>
        public bool IsSaveRawImage { get; set; }

        /// <summary>
        /// 当前文件名
        /// </summary>
        public string CurrentFileFullPath { get; set; }

        public void Save()
        {
            // Every instance saves under the same key, so saving any AppConfig object replaces the
            // stored settings.
            Storage.Save(nameof(AppConfig), this);
            OnConfigSaved();
        }

        private static AppConfig Load()
        {
            // When the file is missing, Fetch returns null and this falls back to a new instance
            // with the initializer defaults. Values absent from an existing file also keep those
            // defaults.
            return Storage.Fetch<AppConfig>(nameof(AppConfig)) ?? new AppConfig();
        }

        private static void OnConfigLoaded()
        {
            // The sender is null because the event is static.
            ConfigLoaded?.Invoke(null, EventArgs.Empty);
        }

        protected virtual void OnConfigSaved()
        {
            ConfigSaved?.Invoke(this, EventArgs.Empty);
        }
    }
}
