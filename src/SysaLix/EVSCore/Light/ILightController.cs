using SysaLix.EVSCore.Peripheral;
using System.Collections.Generic;

namespace SysaLix.EVSCore.Light
{
    /// <summary>
    /// A light controller with numbered channels.
    /// </summary>
    public interface ILightController
    {
        string Id { get; }
        void SetBrightness(int channel, int brightness);
        void TurnOn(int channel);
        void TurnOff(int channel);
    }

    /// <summary>
    /// Plugin factory of light controllers.
    /// </summary>
    public interface ILightControllerFactory
    {
        string[] SupportedBrands { get; }
        /// <summary>
        /// The controller reached at <paramref name="id"/> (its port or address); null when it
        /// cannot be reached.
        /// </summary>
        ILightController GetController(string id);
    }

    /// <summary>
    /// The project's light controller (ProjectSettingType.LightController).
    /// </summary>
    public class LightControllerSetting
    {
        public string Id { get; set; } = string.Empty;
        public PeripheralModel Model { get; set; } = new PeripheralModel(string.Empty);
        public int ChannelCount { get; set; } = 4;
    }

    /// <summary>
    /// One light channel as a camera configuration wants it while grabbing.
    /// </summary>
    public class LightChannelSetting
    {
        public int Channel { get; set; }
        public int Brightness { get; set; }
        public bool IsOn { get; set; }
    }
}
