// Stands in for a digital IO card (one brand): Signal pulses an output channel; the pulses are
// counted per channel and logged.
using SysaLix.EVSCore.IOController;
using SysaLix.Log;
using System;
using System.Collections.Generic;

namespace Devices
{
    public class SimIOControllerFactory : IIOControllerFactory
    {
        public const string Brand = "SimIO";

        private readonly SimIOController _controller = new SimIOController(Brand);

        /// <summary>
        /// The project names its IO card by brand; any other brand is not available.
        /// </summary>
        public IIOController GetController(string id)
        {
            return id == Brand ? _controller : null;
        }
    }

    public class SimIOController : IIOController
    {
        private readonly Dictionary<int, int> _pulses = new Dictionary<int, int>();

        public SimIOController(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public void Signal(int channel)
        {
            if (channel < 0) throw new ArgumentOutOfRangeException(nameof(channel), channel, "IO通道不存在");
            int count;
            lock (_pulses)
            {
                _pulses.TryGetValue(channel, out count);
                _pulses[channel] = ++count;
            }
            LoggerHelper.Debug($"IO {Id} output {channel} pulse #{count}");
        }
    }
}
