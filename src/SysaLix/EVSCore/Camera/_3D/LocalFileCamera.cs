using Newtonsoft.Json;
using SysaLix.EVSCore.Preprocessor;
using SysaLix.EVSLib.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace SysaLix.EVSCore.Camera._3D
{
    /// <summary>
    /// A camera whose frames are the image files of a folder, returned in name order and starting
    /// again after the last. It keeps and reports its parameters like a device; frames are
    /// delivered in its pixel format (Mono8 = 8-bit gray, RGB8 = 24-bit colour).
    /// </summary>
    public class LocalFileCamera : ICamera
    {
        private static readonly string[] _extensions = { ".bmp", ".png", ".jpg", ".jpeg", ".tif", ".tiff" };
        private static readonly string[] _pixelFormats = { "Mono8", "RGB8" };
        private static readonly double[] _limits = { 0, 24, 0.1, 4.0, 0, 100000 };
        private readonly object _lock = new object();
        private List<string> _files = new List<string>();
        private int _next;
        private bool _started;
        private Size _size;

        public LocalFileCamera()
        {
        }

        public LocalFileCamera(string id)
        {
            Id = id;
        }

        public string Id { get; set; }
        public CameraModel Model { get; set; } = LocalFileCamera3DController.NewModel();
        public ICameraConfig Config { get; set; }
        public string PixelFormat { get; set; } = "Mono8";
        public int ExposureInUs { get; set; } = 10000;
        public double Gain { get; set; }
        public double Gamma { get; set; } = 1.0;
        public int TriggerDelayInUs { get; set; }
        public bool IsTriggerMode { get; set; }
        public string TriggerSource { get; set; } = TriggerInfo.SoftwareSource;

        [JsonIgnore]
        public bool Is3DCamera => Model?.Is3DCamera ?? false;

        /// <summary>
        /// The image folder.
        /// </summary>
        [JsonIgnore]
        public string FolderPath => Path.IsPathRooted(Id ?? string.Empty) ? Id : Path.Combine(AppSetting.Instance.LocalCameraDir, Id ?? string.Empty);

        [JsonIgnore]
        public bool Connected => !string.IsNullOrWhiteSpace(Id) && Directory.Exists(FolderPath);

        [JsonIgnore]
        public bool IsOpen { get; private set; }

        [JsonIgnore]
        public int Width => FrameSize.Width;

        [JsonIgnore]
        public int Height => FrameSize.Height;

        private Size FrameSize
        {
            get
            {
                lock (_lock)
                {
                    if (_size.IsEmpty && Connected)
                    {
                        var first = ListFiles().FirstOrDefault();
                        if (first != null)
                        {
                            using (var stream = File.OpenRead(first))
                            using (var image = Image.FromStream(stream, false, false))
                            {
                                _size = image.Size;
                            }
                        }
                    }
                    return _size;
                }
            }
        }

        public void Open()
        {
            lock (_lock)
            {
                if (IsOpen) return;
                if (!Connected) throw new DirectoryNotFoundException($"相机{Id}的图像文件夹不存在: {FolderPath}");
                _files = ListFiles();
                _next = 0;
                IsOpen = true;
                _started = true;
            }
        }

        public void Close()
        {
            lock (_lock)
            {
                IsOpen = false;
                _started = false;
            }
        }

        public void Start()
        {
            lock (_lock) _started = IsOpen;
        }

        public void Stop()
        {
            lock (_lock) _started = false;
        }

        /// <summary>
        /// The next image of the folder; null while the camera is not open or stopped. An empty
        /// folder throws.
        /// </summary>
        public Bitmap Grab(int timeoutInMs)
        {
            string file;
            string pixelFormat;
            lock (_lock)
            {
                if (!IsOpen || !_started) return null;
                if (_files.Count == 0) _files = ListFiles();
                if (_files.Count == 0) throw new FileNotFoundException($"相机{Id}的图像文件夹中没有图像: {FolderPath}");
                file = _files[_next % _files.Count];
                _next = (_next + 1) % _files.Count;
                pixelFormat = PixelFormat;
            }
            Bitmap frame;
            // Read through memory, so the file is not kept locked by the bitmap.
            using (var stream = new MemoryStream(File.ReadAllBytes(file)))
            using (var image = new Bitmap(stream))
            {
                frame = pixelFormat == "RGB8" ? GrayPreprocessor.To24(image) : GrayPreprocessor.ToGray8(image);
            }
            lock (_lock) _size = frame.Size;
            return frame;
        }

        private List<string> ListFiles()
        {
            if (!Directory.Exists(FolderPath)) return new List<string>();
            return Directory.GetFiles(FolderPath)
                .Where(x => _extensions.Contains(Path.GetExtension(x).ToLowerInvariant()))
                .OrderBy(x => Path.GetFileName(x), StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        public double[] GetParamLimit() => (double[])_limits.Clone();
        public double GetGain() => Gain;
        public double GetGamma() => Gamma;
        public int GetExposure() => ExposureInUs;
        public int GetTriggerDelay() => TriggerDelayInUs;
        public string GetPixelFormat() => PixelFormat;
        public bool IsGainEnabled() => true;
        public bool IsGammaEnabled() => true;
        public string[] GetSupportedPixelFormats() => (string[])_pixelFormats.Clone();

        public void SetPixelFormat(string pixelFormat)
        {
            if (!_pixelFormats.Contains(pixelFormat)) throw new ArgumentException($"不支持的像素格式: {pixelFormat}");
            PixelFormat = pixelFormat;
        }

        public void SetExposure(int exposureInUs)
        {
            ExposureInUs = Math.Max(1, exposureInUs);
        }

        public void SetGain(double gain)
        {
            Gain = Math.Min(_limits[1], Math.Max(_limits[0], gain));
        }

        public void SetGamma(double gamma)
        {
            Gamma = Math.Min(_limits[3], Math.Max(_limits[2], gamma));
        }

        public void SetTriggerDelay(int delayInUs)
        {
            TriggerDelayInUs = (int)Math.Min(_limits[5], Math.Max(_limits[4], delayInUs));
        }

        public void SetTriggerMode(bool isTriggerMode)
        {
            IsTriggerMode = isTriggerMode;
        }

        public void SetTriggerSource(string source)
        {
            TriggerSource = string.IsNullOrEmpty(source) ? TriggerInfo.SoftwareSource : source;
        }
    }
}
