namespace SysaLix.EVSLib
{
    /// <summary>
    /// The framework's background image-saving queue. This program saves its images itself
    /// (ImageUtil in the inspection), so nothing is ever queued and there is no thread to stop.
    /// </summary>
    public static class ImageSaveQueue
    {
        /// <summary>
        /// Stops the queue; with nothing queued it does nothing and may run twice.
        /// </summary>
        public static void Uninit()
        {
        }
    }
}
