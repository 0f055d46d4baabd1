using SysaLix.EVSCore.Peripheral;

namespace SysaLix.EVSCore.ZoomLens
{
    /// <summary>
    /// A motorised zoom lens on a serial port.
    /// </summary>
    public interface IZoomLens
    {
        int MinLength { get; }
        int MaxLength { get; }
        void Config(ZoomLensSetting setting);
        /// <summary>
        /// Opens the port; false when that fails.
        /// </summary>
        bool Init();
        void Uninit();
        void GoHome(bool wait);
        int GetPosition();
    }

    /// <summary>
    /// The controller of one zoom lens brand.
    /// </summary>
    public interface IZoomLensController
    {
        IZoomLens GetPeripheral(string comPort);
    }

    /// <summary>
    /// Plugin factory of zoom lens controllers.
    /// </summary>
    public interface IZoomLensControllerFactory
    {
        string[] SupportedBrandModels { get; }
        /// <summary>
        /// Null for an unknown brand.
        /// </summary>
        IZoomLensController GetController(string brand);
    }

    public class ZoomLensSetting
    {
        public PeripheralModel Model { get; set; } = new PeripheralModel(string.Empty);
        public string COMPort { get; set; } = string.Empty;
        public string Id { get; set; } = string.Empty;
        public int Position { get; set; }
        public int TimeoutInMs { get; set; } = 3000;
    }
}
