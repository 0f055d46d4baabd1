// Stands in for a motorised zoom lens controller (one brand) on a serial port: Init opens the
// port, going home is written to it as the text command "HOME", and the lens keeps its position
// within MinLength..MaxLength.
using SysaLix.EVSCore.ZoomLens;
using SysaLix.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Devices
{
    public class SimZoomLensControllerFactory : IZoomLensControllerFactory
    {
        public const string Brand = "SimZoom";

        private readonly SimZoomLensController _controller = new SimZoomLensController();

        public string[] SupportedBrandModels => new[] { Brand };

        public IZoomLensController GetController(string brand)
        {
            return brand == Brand ? _controller : null;
        }
    }

    public class SimZoomLensController : IZoomLensController
    {
        private readonly Dictionary<string, SimZoomLens> _lenses = new Dictionary<string, SimZoomLens>();

        /// <summary>
        /// One lens per port, so a lens keeps its position when it is connected again.
        /// </summary>
        public IZoomLens GetPeripheral(string comPort)
        {
            if (string.IsNullOrWhiteSpace(comPort)) return null;
            lock (_lenses)
            {
                if (!_lenses.TryGetValue(comPort, out var lens))
                {
                    lens = new SimZoomLens(comPort);
                    _lenses[comPort] = lens;
                }
                return lens;
            }
        }
    }

    public class SimZoomLens : IZoomLens
    {
        private readonly object _lock = new object();
        private string _port;
        private Stream _stream;
        private int _position;

        public SimZoomLens(string port)
        {
            _port = port;
        }

        public int MinLength => 0;

        public int MaxLength => 5000;

        public void Config(ZoomLensSetting setting)
        {
            if (!string.IsNullOrWhiteSpace(setting?.COMPort)) _port = setting.COMPort;
        }

        /// <summary>
        /// Opens the port as its device file: mono's SerialPort cannot open a pseudo terminal
        /// (it fails setting the DTR line), and the port here is a socat pty.
        /// </summary>
        public bool Init()
        {
            lock (_lock)
            {
                if (_stream != null) return true;
                try
                {
                    _stream = new FileStream(_port, FileMode.Open, FileAccess.ReadWrite);
                    LoggerHelper.Debug($"ZoomLens {_port} opened, position {_position}");
                    return true;
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error($"ZoomLens {_port} open failed", ex);
                    return false;
                }
            }
        }

        public void Uninit()
        {
            lock (_lock)
            {
                _stream?.Dispose();
                _stream = null;
            }
        }

        public void GoHome(bool wait)
        {
            lock (_lock)
            {
                if (_stream == null) throw new InvalidOperationException($"变焦镜头未连接: {_port}");
                var bytes = Encoding.ASCII.GetBytes("HOME\r\n");
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
                _position = MinLength;
            }
            LoggerHelper.Debug($"ZoomLens {_port} HOME, position {MinLength}");
        }

        public int GetPosition()
        {
            lock (_lock)
            {
                return _position;
            }
        }
    }
}
