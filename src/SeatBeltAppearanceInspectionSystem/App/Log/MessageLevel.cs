namespace SeatBeltAppearanceInspectionSystem.App.Log
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum MessageLevel
    {
        /// <summary>
        /// 信息
        /// </summary>
        Info = 0,
        
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,

        /// <summary>
        /// 警告
        /// </summary>
        Warning = 2,

        /// <summary>
        /// 错误
        /// </summary>
        Error = 3,
    }
}
