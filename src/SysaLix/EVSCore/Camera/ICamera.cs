using System.Drawing;

namespace SysaLix.EVSCore.Camera
{
    /// <summary>
    /// A camera device. Parameters are applied as soon as they are set; a pixel format change is
    /// made between Stop and Start.
    /// </summary>
    public interface ICamera
    {
        string Id { get; }
        CameraModel Model { get; }
        bool Is3DCamera { get; }
        /// <summary>
        /// The device is present and can be opened.
        /// </summary>
        bool Connected { get; }
        bool IsOpen { get; }
        int Width { get; }
        int Height { get; }
        ICameraConfig Config { get; set; }

        /// <summary>
        /// Opens the device if it is not open yet; throws when it cannot.
        /// </summary>
        void Open();
        void Close();
        void Start();
        void Stop();
        /// <summary>
        /// Grabs one frame; null when none arrives within <paramref name="timeoutInMs"/>.
        /// </summary>
        Bitmap Grab(int timeoutInMs);

        /// <summary>
        /// [0]/[1] gain min/max, [2]/[3] gamma min/max, [4]/[5] trigger delay min/max (µs), in
        /// real units.
        /// </summary>
        double[] GetParamLimit();
        double GetGain();
        double GetGamma();
        int GetExposure();
        int GetTriggerDelay();
        string GetPixelFormat();
        bool IsGainEnabled();
        bool IsGammaEnabled();
        string[] GetSupportedPixelFormats();
        void SetPixelFormat(string pixelFormat);
        void SetExposure(int exposureInUs);
        void SetGain(double gain);
        void SetGamma(double gamma);
        void SetTriggerDelay(int delayInUs);
        void SetTriggerMode(bool isTriggerMode);
        void SetTriggerSource(string source);
    }
}
