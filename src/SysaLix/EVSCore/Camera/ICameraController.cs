using SysaLix.EVSCore.Peripheral;
using System.Collections.Generic;

namespace SysaLix.EVSCore.Camera
{
    /// <summary>
    /// One camera seen by a controller.
    /// </summary>
    public class CameraInfo
    {
        public CameraInfo(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    /// <summary>
    /// Driver of one camera brand and model. Implementations found in the SysaLix assembly and in
    /// the plugin assemblies are listed by the camera factory.
    /// </summary>
    public interface ICameraController
    {
        PeripheralModel Model { get; }
        IEnumerable<CameraInfo> GetConnectedCameras();
        /// <summary>
        /// The camera of <paramref name="id"/> (the same object for the same id).
        /// </summary>
        ICamera GetCamera(string id);
    }

    /// <summary>
    /// Finds camera controllers by brand and model.
    /// </summary>
    public interface ICameraControllerFactory
    {
        string[] SupportedBrands { get; }
        string[] GetSupportedModels(string brand);
        /// <summary>
        /// The controller of a <see cref="CameraModel.Id"/>; null when none matches.
        /// </summary>
        ICameraController GetController(string modelId);
    }
}
