using SysaLix.PluginCore.Plugin;
using System.Collections.Generic;
using System.Linq;

namespace SysaLix.EVSCore.Camera
{
    /// <summary>
    /// The camera factory: lists every camera controller found in the SysaLix assembly (the
    /// local-file camera) and in the plugin assemblies.
    /// </summary>
    public class CameraControllerFactory : ICameraControllerFactory
    {
        private static List<ICameraController> Controllers => PluginManager.Instance.GetImplementations<ICameraController>();

        public string[] SupportedBrands => Controllers.Select(x => x.Model.Brand).Distinct().ToArray();

        public string[] GetSupportedModels(string brand)
        {
            return Controllers.Where(x => x.Model.Brand == brand)
                .Select(x => (x.Model as CameraModel)?.ModelNumber ?? string.Empty)
                .Distinct().ToArray();
        }

        public ICameraController GetController(string modelId)
        {
            return Controllers.FirstOrDefault(x => x.Model.Id == modelId);
        }
    }
}
