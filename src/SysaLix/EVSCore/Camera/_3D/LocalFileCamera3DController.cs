using SysaLix.EVSCore.Peripheral;
using SysaLix.EVSLib.Settings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SysaLix.EVSCore.Camera._3D
{
    /// <summary>
    /// The built-in camera that reads image files: each sub-folder of AppSetting.LocalCameraDir is
    /// a camera named after the folder (an absolute folder path is accepted as an id too).
    /// </summary>
    public class LocalFileCamera3DController : ICameraController
    {
        public const string Brand = "LocalFile";
        public const string ModelNumber = "ImageFolder";

        private static readonly ConcurrentDictionary<string, LocalFileCamera> _cameras = new ConcurrentDictionary<string, LocalFileCamera>(StringComparer.OrdinalIgnoreCase);

        public PeripheralModel Model { get; } = NewModel();

        public static CameraModel NewModel()
        {
            return new CameraModel(Brand, ModelNumber) { Is3DCamera = true };
        }

        public IEnumerable<CameraInfo> GetConnectedCameras()
        {
            var root = AppSetting.Instance.LocalCameraDir;
            if (!Directory.Exists(root)) return new CameraInfo[0];
            return Directory.GetDirectories(root)
                .Select(Path.GetFileName)
                .OrderBy(x => x, StringComparer.OrdinalIgnoreCase)
                .Select(x => new CameraInfo(x))
                .ToList();
        }

        public ICamera GetCamera(string id)
        {
            if (string.IsNullOrWhiteSpace(id)) return null;
            return _cameras.GetOrAdd(id, x => new LocalFileCamera(x));
        }

        /// <summary>
        /// The camera for CCD <paramref name="ccdIndex"/> of a new project: the folder at that
        /// position, or "CCD{n}" when there are fewer folders.
        /// </summary>
        public static ICamera GetDefaultCamera(int ccdIndex)
        {
            var controller = new LocalFileCamera3DController();
            var ids = controller.GetConnectedCameras().Select(x => x.Id).ToList();
            return controller.GetCamera(ccdIndex < ids.Count ? ids[ccdIndex] : $"CCD{ccdIndex + 1}");
        }
    }
}
