namespace SysaLix.EVSCore.Camera
{
    /// <summary>
    /// What CameraCaptureImageMgr.FetchSingleImage does around one grab.
    /// </summary>
    public class FetchSingleImageParam
    {
        /// <param name="useLightController">set the configuration's lights before grabbing</param>
        /// <param name="runPreprocessors">run the configuration's preprocessors on the frame</param>
        public FetchSingleImageParam(int ccdIndex, int cameraConfigIndex, bool useLightController, bool runPreprocessors = false)
        {
            CcdIndex = ccdIndex;
            CameraConfigIndex = cameraConfigIndex;
            UseLightController = useLightController;
            RunPreprocessors = runPreprocessors;
        }

        public int CcdIndex { get; }
        public int CameraConfigIndex { get; }
        public bool UseLightController { get; }
        public bool RunPreprocessors { get; }
    }
}
