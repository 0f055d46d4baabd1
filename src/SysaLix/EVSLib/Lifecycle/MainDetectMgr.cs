namespace SysaLix.EVSLib
{
    /// <summary>
    /// Keeper of the running project detections. In this program every ImageProcessFlowDetection
    /// is created, run and dropped by its inspection thread and none is registered here, so there
    /// is nothing to look up and nothing to release.
    /// </summary>
    public static class MainDetectMgr
    {
        /// <summary>
        /// The detection of the given image sequence, or null when none is kept (always, here).
        /// </summary>
        public static object GetProjectDetection(long sequence)
        {
            return null;
        }

        /// <summary>
        /// Releases the kept detections; none are kept, so this does nothing and may run twice.
        /// </summary>
        public static void Uninit()
        {
        }
    }
}
