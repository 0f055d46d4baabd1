/*
 * Captures one frame for a camera configuration: FetchSingleImage checks its inputs, opens the
 * camera if needed, applies sensor and trigger values through ApplyConfig, can drive lights
 * through SetLights, then grabs and can preprocess the frame. Every exception becomes a failed
 * result. Each success takes the next number from a counter shared by all callers.
 */
using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.Light;
using SysaLix.EVSLib.Settings;
using SysaLix.PluginCore.Plugin;
using System;
using System.Drawing;
using System.Threading;

namespace SysaLix.EVSLib.Cameras
{
    /// <summary>
    /// Grabs single frames with a camera configuration.
    /// </summary>
    public static class CameraCaptureImageMgr
    {
        /// <summary>
        /// Interlocked.Increment gives concurrent captures distinct, rising numbers starting at 1.
        /// </summary>
        private static long _sequence;

        /// <summary>
        /// Opens the camera when needed, applies the configuration's sensor and trigger settings
        /// (and its lights when asked), grabs one frame and, when asked, runs the configuration's
        /// preprocessors. Failures come back as Success = false with a message.
        /// </summary>
        public static OperationResult<ICapturedImage> FetchSingleImage(FetchSingleImageParam param, ICamera camera, ICameraConfig config)
        {
            if (param == null) return OperationResult<ICapturedImage>.Fail("缺少取图参数");
            // CcdIndex is zero-based, so index 0 is reported as CCD1.
            if (camera == null) return OperationResult<ICapturedImage>.Fail($"CCD{param.CcdIndex + 1}未配置相机");
            if (config == null) return OperationResult<ICapturedImage>.Fail($"CCD{param.CcdIndex + 1}未配置相机参数");
            // Declared outside the try so the catch can dispose a frame already grabbed.
            Bitmap frame = null;
            try
            {
                if (!camera.IsOpen) camera.Open();
                ApplyConfig(camera, config);
                if (param.UseLightController) SetLights(config);
                frame = camera.Grab(config.TriggerInfo.FetchTimeoutInMs);
                // A null frame means nothing arrived within FetchTimeoutInMs; it becomes a failed
                // result rather than an exception.
                if (frame == null)
                {
                    return OperationResult<ICapturedImage>.Fail($"相机{camera.Id}取图超时({config.TriggerInfo.FetchTimeoutInMs}ms)");
                }
                if (param.RunPreprocessors && config.Preprocessors != null && config.Preprocessors.Processors.Count > 0)
                {
                    var processed = config.Preprocessors.Run(frame, null);
                    // The raw frame is disposed once preprocessing returns. It is nulled so the
                    // catch cannot dispose it again, and only processed.Data is kept.
                    frame.Dispose();
                    frame = null;
                    if (!processed.Success) return OperationResult<ICapturedImage>.Fail("预处理出错: " + processed.Message);
                    frame = processed.Data;
                }
                var image = new CapturedImage(camera.Id, param.CcdIndex, param.CameraConfigIndex, frame, Interlocked.Increment(ref _sequence));
                return OperationResult<ICapturedImage>.Ok(image, $"相机{camera.Id}取图成功");
            }
            catch (Exception ex)
            {
                frame?.Dispose();
                return OperationResult<ICapturedImage>.Fail($"相机{camera.Id}取图失败: {ex.Message}");
            }
        }

        private static void ApplyConfig(ICamera camera, ICameraConfig config)
        {
            var p = config.CameraParamInfo;
            // Pixel format changes are wrapped in Stop and Start. An empty format keeps the
            // camera's current one.
            if (!string.IsNullOrEmpty(p.PixelFormat) && p.PixelFormat != camera.GetPixelFormat())
            {
                camera.Stop();
                camera.SetPixelFormat(p.PixelFormat);
                camera.Start();
            }
            // Values are written only when they differ from what the camera reports. An exposure
            // of 0 or less keeps the current exposure.
            if (p.ExposureInUs > 0 && p.ExposureInUs != camera.GetExposure()) camera.SetExposure(p.ExposureInUs);
            if (camera.IsGainEnabled() && p.Gain != camera.GetGain()) camera.SetGain(p.Gain);
            // Only the first Gamma entry is used; a null or empty array skips gamma.
            if (camera.IsGammaEnabled() && p.Gamma != null && p.Gamma.Length > 0 && p.Gamma[0] != camera.GetGamma()) camera.SetGamma(p.Gamma[0]);
            var t = config.TriggerInfo;
            if (t.TriggerDelayInUs != camera.GetTriggerDelay()) camera.SetTriggerDelay(t.TriggerDelayInUs);
            // Trigger mode and source are written on every call, without comparing.
            camera.SetTriggerMode(t.IsTriggerMode);
            camera.SetTriggerSource(t.TriggerSource);
        }

        private static void SetLights(ICameraConfig config)
        {
            if (config.LightSettings == null || config.LightSettings.Count == 0) return;
            var project = ProjectManager.CurrentProject;
            var id = project?.LoadSetting<LightControllerSetting>(ProjectSettingType.LightController).Id;
            // A missing controller id skips lights silently. An id with no controller throws,
            // which FetchSingleImage reports as a failed capture.
            if (string.IsNullOrWhiteSpace(id)) return;
            var controller = PluginManager.Instance.GetFactory<ILightControllerFactory>()?.GetController(id);
            if (controller == null) throw new InvalidOperationException($"光源控制器连接失败: {id}");
            foreach (var light in config.LightSettings)
            {
                // Brightness is set before each channel is switched on or off.
                controller.SetBrightness(light.Channel, light.Brightness);
                if (light.IsOn) controller.TurnOn(light.Channel);
                else controller.TurnOff(light.Channel);
            }
        }
    }
}
