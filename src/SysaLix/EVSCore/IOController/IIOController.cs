using SysaLix.EVSCore.Peripheral;
using System.Collections.Generic;

namespace SysaLix.EVSCore.IOController
{
    /// <summary>
    /// A digital IO card.
    /// </summary>
    public interface IIOController
    {
        /// <summary>
        /// Pulses the output <paramref name="channel"/>.
        /// </summary>
        void Signal(int channel);
    }

    /// <summary>
    /// Plugin factory of IO controllers.
    /// </summary>
    public interface IIOControllerFactory
    {
        /// <summary>
        /// The controller of <paramref name="id"/>; null when it is not available.
        /// </summary>
        IIOController GetController(string id);
    }

    public enum IOPortEventType
    {
        Input,
        Output
    }

    public class IOPort
    {
        public string Name { get; set; }
        public int Port { get; set; }
        public IOPortEventType EventType { get; set; }
        /// <summary>
        /// 0 = level, 1 = pulse.
        /// </summary>
        public int Mode { get; set; }
    }

    /// <summary>
    /// The project's IO card and its named ports (ProjectSettingType.IoController).
    /// </summary>
    public class IOControlSetting
    {
        public PeripheralModel Model { get; set; } = new PeripheralModel(string.Empty);
        public List<IOPort> Ports { get; set; } = new List<IOPort>();
        public List<IOPort> GroupPorts { get; set; } = new List<IOPort>();
    }
}
