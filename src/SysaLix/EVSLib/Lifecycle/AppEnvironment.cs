using NLog;

namespace SysaLix.EVSLib
{
    /// <summary>
    /// Process-wide clean-up, the last step of Program.OnApplicationExit.
    /// </summary>
    public static class AppEnvironment
    {
        /// <summary>
        /// Writes out the log messages NLog still holds. Safe to call twice.
        /// </summary>
        public static void Clean()
        {
            LogManager.Flush();
        }
    }
}
