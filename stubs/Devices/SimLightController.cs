// Stands in for a serial light controller (one brand): keeps each channel's brightness and
// on/off state as the program sets them and logs each change.
using SysaLix.EVSCore.Light;
using SysaLix.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Devices
{
    public class SimLightControllerFactory : ILightControllerFactory
    {
        public const string Brand = "SimLight";

        private readonly Dictionary<string, SimLightController> _controllers = new Dictionary<string, SimLightController>();

        public string[] SupportedBrands => new[] { Brand };

        /// <summary>
        /// One controller per id (its port), so the states it keeps are the same for every caller.
        /// </summary>
        public ILightController GetController(string id)
        {
            if (string.IsNullOrWhiteSpace(id)) return null;
            lock (_controllers)
            {
                if (!_controllers.TryGetValue(id, out var controller))
                {
                    controller = new SimLightController(id);
                    _controllers[id] = controller;
                }
                return controller;
            }
        }
    }

    public class SimLightController : ILightController
    {
        public const int MaxBrightness = 255;

        private readonly Dictionary<int, int> _brightness = new Dictionary<int, int>();
        private readonly HashSet<int> _on = new HashSet<int>();

        public SimLightController(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public void SetBrightness(int channel, int brightness)
        {
            CheckChannel(channel);
            brightness = Math.Max(0, Math.Min(MaxBrightness, brightness));
            lock (_on)
            {
                _brightness[channel] = brightness;
            }
            LoggerHelper.Debug($"Light {Id} channel {channel} brightness {brightness}");
        }

        public int GetBrightness(int channel)
        {
            lock (_on)
            {
                return _brightness.TryGetValue(channel, out var value) ? value : 0;
            }
        }

        public void TurnOn(int channel)
        {
            CheckChannel(channel);
            lock (_on)
            {
                _on.Add(channel);
            }
            LoggerHelper.Debug($"Light {Id} channel {channel} on");
        }

        public void TurnOff(int channel)
        {
            CheckChannel(channel);
            lock (_on)
            {
                _on.Remove(channel);
            }
            LoggerHelper.Debug($"Light {Id} channel {channel} off");
        }

        public bool IsOn(int channel)
        {
            lock (_on)
            {
                return _on.Contains(channel);
            }
        }

        private static void CheckChannel(int channel)
        {
            if (channel < 0) throw new ArgumentOutOfRangeException(nameof(channel), channel, "光源通道不存在");
        }
    }
}
