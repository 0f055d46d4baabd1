namespace SysaLix.EVSLib.Settings
{
    /// <summary>
    /// The settings files of a project.
    /// </summary>
    public enum ProjectSettingType
    {
        Project,
        LightController,
        IoController
    }
}
