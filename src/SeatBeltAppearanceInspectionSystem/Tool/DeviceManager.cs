using SeatBeltAppearanceInspectionSystem.App.Config;
using SeatBeltAppearanceInspectionSystem.App.Log;
using SeatBeltAppearanceInspectionSystem.App.Trigger;
using SeatBeltAppearanceInspectionSystem.Settings;
using SysaLix.EVSCore.Camera;
using SysaLix.EVSLib.Settings;
using System;
using System.Collections.Generic;
using System.IO;

namespace SeatBeltAppearanceInspectionSystem.Tool
{
    /// <summary>
    /// Holds the devices the inspection uses: the cameras of the current project's flows and,
    /// unless the program runs offline, the PLC that stops the belt (Modbus TCP).
    /// </summary>
    public class DeviceManager
    {
        public static DeviceManager Instance { get; } = new DeviceManager();

        private readonly List<ICamera> _cameras = new List<ICamera>();
        private ModbusTcpClient _plc;

        protected DeviceManager() { }

        public void Init()
        {
            Uninit();
            for (var i = 0; i < SettingManager.DeviceSetting.CameraCount; i++)
            {
                var camera = ProjectManager.CurrentProject?.GetImageProcessFlow(i)?.Camera;
                if (camera == null) continue;
                _cameras.Add(camera);
                try
                {
                    if (!camera.IsOpen) camera.Open();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Instance.OnMessage(new MessageEventArgs(new Exception($"相机{i + 1}打开失败: {ex.Message}", ex), true, MessageLevel.Error));
                }
            }
            var config = AppConfig.Instance;
            if (config.IsOffline) return;
            _plc = new ModbusTcpClient(config.PLCIP, config.PLCPort, config.PlcStation);
            try
            {
                _plc.Connect();
                LoggerHelper.Instance.OnMessage(new MessageEventArgs($"PLC {config.PLCIP}:{config.PLCPort} 已连接"));
            }
            catch (IOException ex)
            {
                // The link is tried again at the first stop signal.
                LoggerHelper.Instance.OnMessage(new MessageEventArgs(ex, true, MessageLevel.Error));
            }
        }

        /// <summary>
        /// Switches on the stop coil of DeviceSetting; false when offline or the PLC failed.
        /// </summary>
        public bool SendStopSignal()
        {
            var plc = _plc;
            if (plc == null) return false;
            try
            {
                plc.WriteSingleCoil(SettingManager.DeviceSetting.StopCoil, true);
                return true;
            }
            catch (IOException ex)
            {
                LoggerHelper.Instance.OnMessage(new MessageEventArgs(ex, true, MessageLevel.Error));
                return false;
            }
        }

        /// <summary>
        /// Releases the devices; a second call finds nothing to release.
        /// </summary>
        public void Uninit()
        {
            foreach (var camera in _cameras)
            {
                camera.Close();
            }
            _cameras.Clear();
            _plc?.Dispose();
            _plc = null;
        }
    }
}
