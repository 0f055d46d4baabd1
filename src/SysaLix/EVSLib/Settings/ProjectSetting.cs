namespace SysaLix.EVSLib.Settings
{
    /// <summary>
    /// Project-wide settings (ProjectSettingType.Project). Image formats are "jpeg", "bmp" or
    /// "png".
    /// </summary>
    public class ProjectSetting
    {
        public bool SaveRawImage { get; set; }
        public string SaveRawImageFormat { get; set; } = "bmp";
        public string SaveResultImageFormat { get; set; } = "png";
        public bool AllowModifyImageProcessFlowConfigNumber { get; set; } = true;

        // ---- Edited by FrmProject (project information, project configuration tab, global variables) ----
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// IO input port that switches to this project; -1 = none.
        /// </summary>
        public int SwitchPort { get; set; } = -1;
        /// <summary>
        /// 0 = pixels, 1 = physical units.
        /// </summary>
        public int UnitType { get; set; }
        public int PenWidth { get; set; } = 3;
        public int FontSize { get; set; } = 24;
        public bool UsingBarCodeAsImageFileName { get; set; }
        /// <summary>
        /// Scale level: the saved raw image is 1/2^level of the original in width and height.
        /// </summary>
        public int SaveRawImageResolution { get; set; }
        public bool SaveOkImage { get; set; }
        public bool SaveNgImage { get; set; }
        /// <summary>
        /// Scale level of the saved result images, as SaveRawImageResolution.
        /// </summary>
        public int SaveResultImageResolution { get; set; }
        public bool SaveNgRoi { get; set; }
        public bool DisplayNgAlgorithmToolIds { get; set; }
        public int X4NgAlgorithmToolId { get; set; } = 50;
        public int Y4NgAlgorithmToolId { get; set; } = 50;
        /// <summary>
        /// 0 = parts created on the fly, 1 = taken from a pool.
        /// </summary>
        public int DetectFeedMode { get; set; }
        public int DetectionObjectPoolSize { get; set; } = 10;
        public bool AutoResetSequence { get; set; } = true;
        /// <summary>
        /// 0 = manual, 1 = automatic, 2 = turntable.
        /// </summary>
        public int DetectMode { get; set; }
        /// <summary>
        /// 0 = live, 1 = timed (UiRefreshInterval).
        /// </summary>
        public int DetectRefreshMode { get; set; }
        public int UiRefreshInterval { get; set; }
        public bool IsOnlyNGRoi { get; set; }
        public int RenderCameraInterval { get; set; }
        public bool IsEnableRenderCamera { get; set; }
        public int MaxQueueSize4DetectionInProcess { get; set; }
        public System.Collections.Generic.List<GlobalVariable> GlobalVariables { get; set; } = new System.Collections.Generic.List<GlobalVariable>();

        /// <summary>
        /// One row of the project's global inspection variables.
        /// </summary>
        public class GlobalVariable
        {
            public string Name { get; set; }
            public string Code { get; set; }
            public string Value { get; set; }
        }
        // ---- end of FrmProject's fields ----
    }
}
