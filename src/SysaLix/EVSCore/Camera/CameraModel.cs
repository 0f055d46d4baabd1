using SysaLix.EVSCore.Peripheral;

namespace SysaLix.EVSCore.Camera
{
    /// <summary>
    /// Brand and model of a camera; <see cref="Id"/> is the key of its controller.
    /// </summary>
    public class CameraModel : PeripheralModel
    {
        public CameraModel()
        {
        }

        public CameraModel(string brand, string model) : base(brand)
        {
            ModelNumber = model ?? string.Empty;
        }

        public string ModelNumber { get; set; } = string.Empty;
        public bool Is3DCamera { get; set; }

        public override string Id => $"{Brand}|{ModelNumber}";

        public override string ToString() => $"{Brand} {ModelNumber}";
    }
}
