/*
 * Moves camera settings between the editors of this control, CameraConfig, the live camera and the
 * zoom lens. SetCameraTrigger, SetCameraLight and SetZoomLens fill editors from CameraConfig; the
 * Update methods read editors back into CameraConfig, and UpdateCameraConfig runs all four before
 * giving the camera a clone. Camera editors form a chain: brand fills models, model fills ids, id
 * takes the camera and fills pixel formats, and once _initialized is true each step selects its
 * first entry and so fires the next. UpdateCameraConfig and the four Update methods it calls all
 * return at once while _initialized is false, so filling editors writes nothing back. Only a page
 * with IsFirstConfig picks cameras and raises CameraBaseInfoChangedHandler; other pages copy its
 * camera and values through UpdateCameraUi.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SysaLix.EasyVisionSystem.Notification;
using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Camera._3D;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.Peripheral;
using SysaLix.EVSCore.ZoomLens;
using SysaLix.EVSFormLib;
using SysaLix.EVSLib.Cameras;
using SysaLix.EVSLib.Message;
using SysaLix.EVSLib;
using SysaLix.Log;
using SysaLix.PluginCore.Plugin;
using SysaLix.PluginCore.Json;
using SysaLix.EasyVisionSystem.AppCode;
using DevExpress.XtraEditors.ColorWheel;
using DevExpress.XtraEditors.Mask;

namespace SysaLix.EasyVisionSystem.UserControls
{
    public partial class CameraSettingView : XtraUserControl
    {
        #region 设置Camera界面参数

        /// <summary>
        /// 设置Trigger界面参数
        /// </summary>
        private void SetCameraTrigger()
        {
            // Each handler measures its run time as a TickCount difference in milliseconds and
            // logs it with the CCD and camera index.
            int time1 = Environment.TickCount;
            var ctrl = xtraTabPageTrigger.Controls[0];
            ctrl.Enabled = true;
            var trigger = CameraConfig.TriggerInfo;
            radioTriggerMode.EditValue = trigger.IsTriggerMode;
            cmbTriggerSource.Text = trigger.TriggerSource;
            lookUpInputChannel.EditValue = trigger.InputChannel;
            lookUpOutputChannel.EditValue = trigger.OutputChannelAfterFetchingImage;
            txtFetchTimeoutInMs.EditValue = trigger.FetchTimeoutInMs;
            lookUpOutputChannelBeforeFetchingImage.EditValue = trigger.OutputChannelBeforeFetchingImage;
            lookUpOutputChannelAfterCameraReady.EditValue = trigger.OutputChannelAfterCameraReady;
            spnedtSingalNeglectCount.EditValue = CameraConfig.TriggerInfo.IgnoreSingalCount;

            // The page is left editable only when IsFirstConfig is set; other pages show trigger
            // values copied from the first page.
            ctrl.Enabled = IsFirstConfig;
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} SetTrigger Trigger Finished {Environment.TickCount - time1}ms");
        }

        /// <summary>
        /// 设置Light界面参数
        /// </summary>
        private void SetCameraLight()
        {
            int time1 = Environment.TickCount;
            //绑定Light
            _lightingControl.InitFormData(CameraConfig.LightSettings);
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} SetLight Trigger Finished {Environment.TickCount - time1}ms");
        }

        /// <summary>
        /// 设置变焦镜头界面参数
        /// </summary>
        private void SetZoomLens()
        {
            int time1 = Environment.TickCount;
            var zoomLensSetting = CameraConfig.ZoomLensSetting;
            //缩放镜头模型
            var brandIndex = cmbZoomLensControllerBrand.Properties.Items.IndexOf(zoomLensSetting.Model.Id);
            if (brandIndex >= 0) cmbZoomLensControllerBrand.SelectedIndex = brandIndex;
            //缩放镜头端口
            var portIndex = cmbZoomLensControllerPort.Properties.Items.IndexOf(zoomLensSetting.COMPort);
            if (portIndex >= 0) cmbZoomLensControllerPort.SelectedIndex = portIndex;
            spinZoomLensTimeoutMs.EditValue = zoomLensSetting.TimeoutInMs;
            spnZoomLensPosition.EditValue = zoomLensSetting.Position;
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} SetZoomLens Trigger Finished {Environment.TickCount - time1}ms");
        }
        #endregion

        #region 控件事件
        private void cmbBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list and the index first keeps a model of the previous brand from
            // staying selected.
            cmbModel.Properties.Items.Clear();
            cmbModel.SelectedIndex = -1;
            var supportedModels = PluginManager.Instance.GetFactory<ICameraControllerFactory>()
                .GetSupportedModels(cmbBrand.Text);
            cmbModel.Properties.Items.AddRange(supportedModels);
            //没有加载模型信息前，不要触发Model控件事件
            if (_initialized) cmbModel.SelectedIndex = cmbModel.Properties.Items.Count > 0 ? 0 : -1;
        }

        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int time1 = Environment.TickCount;
            var cameraController = PluginManager.Instance.GetFactory<ICameraControllerFactory>().GetController(
                new CameraModel(cmbBrand.Text, cmbModel.Text).Id);
            // Cameras of the LocalFileCamera3DController brand count as 2D here, so they keep the
            // 2D fields and the ID list.
            bool is3D = ((CameraModel)cameraController.Model).Is3DCamera &&
                        cameraController.Model.Brand != LocalFileCamera3DController.Brand;
            // controlVisibility shows the 3D fields (IP and connect) and mono3dVisibility shows
            // the 2D fields, always opposite to each other.
            var controlVisibility = is3D
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            var mono3dVisibility = is3D
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            //2D参数
            ctrlItemId.Visibility = mono3dVisibility;
            ctrlItemPixelFormat.Visibility = mono3dVisibility;
            ctrlItemImageSize.Visibility = mono3dVisibility;
            ctrlItemWidth.Visibility = mono3dVisibility;
            ctrlItemHeight.Visibility = mono3dVisibility;
            ctrlItemExposure.Visibility = mono3dVisibility;
            ctrlItemExposureDigital.Visibility = mono3dVisibility;
            spcItemGain.Visibility = mono3dVisibility;
            ctrlItemGain.Visibility = mono3dVisibility;
            ctrlItemGainDigital.Visibility = mono3dVisibility;
            spcItemGain.Visibility = mono3dVisibility;
            ctrlItemGamma.Visibility = mono3dVisibility;
            ctrlItemGammaDigital.Visibility = mono3dVisibility;
            spcItemGamma.Visibility = mono3dVisibility;
            ctrlItemDelay.Visibility = mono3dVisibility;
            ctrlItemDelayDigital.Visibility = mono3dVisibility;

            spcItemDelay.Visibility = mono3dVisibility;
            //3D参数
            ctrlItemIp.Visibility = controlVisibility;
            ctrlItemConnect.Visibility = controlVisibility;
            cmbID.Properties.Items.Clear();
            // A 2D camera is chosen from the ids the controller reports as connected; a 3D camera
            // is reached by the IP typed into txtId.
            if (!is3D)
            {
                var ids = cameraController.GetConnectedCameras();
                foreach (var id in ids)
                {
                    cmbID.Properties.Items.Add(id.Id);
                }
            }
            else
            {
                // With txtId cleared, UpdateCameraBase finds an empty id and takes no camera until
                // an IP is entered.
                txtId.Text = string.Empty;
                UpdateCameraBase();
            }
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} cmbModel_SelectedIndexChanged Trigger To GetConnectedCameras Finished,{Environment.TickCount - time1}ms");
            //没有加载模型信息前，不要触发Model控件事件
            if (_initialized) cmbID.SelectedIndex = cmbID.Properties.Items.Count > 0 ? 0 : -1;
        }

        private void cmbID_SelectedIndexChanged(object sender, EventArgs e)
        {
            int time1 = Environment.TickCount;
            // UpdateCameraBase runs first so that Camera is the camera of the chosen id before its
            // pixel formats are read.
            if (cmbID.SelectedIndex >= 0) UpdateCameraBase();
            cmbPixelFormat.Properties.Items.Clear();
            cmbPixelFormat.SelectedIndex = -1;
            // The pixel format list comes from the camera just taken, so it changes with each id.
            cmbPixelFormat.Properties.Items.AddRange(Camera.GetSupportedPixelFormats());
            //没有加载模型信息前，不要触发Model控件事件
            if (_initialized) cmbPixelFormat.SelectedIndex = cmbPixelFormat.Properties.Items.Count > 0 ? 0 : -1;
            // The other pages take the camera and its reset pixel format together.
            if (cmbID.SelectedIndex >= 0) OnCameraBaseInfoChangedHandler();
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} cmbID_SelectedIndexChanged Trigger To InitCamera And GetSupportedPixelFormat Finished,{Environment.TickCount - time1}ms");
            UpdateCameraParams(CameraConfig);
        }

        private void cmbPixelFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            int time1 = Environment.TickCount;
            // UpdateCameraBase stores the chosen format in CameraParamInfo.PixelFormat, which is
            // then sent to the camera.
            UpdateCameraBase();
            // The camera is stopped around the change and started again afterwards.
            Camera.Stop();
            Camera.SetPixelFormat(CameraConfig.CameraParamInfo.PixelFormat);
            Camera.Start();
            OnCameraBaseInfoChangedHandler();
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} cmbPixelFormat_SelectedIndexChanged Trigger To SetPixelFormat Finished,{Environment.TickCount - time1}ms");
        }

        private void cmbExposure_SelectedIndexChanged(object sender, EventArgs e)
        {
            int time1 = Environment.TickCount;
            // Entries are fractions of a second such as "1/500"; text without exactly one slash is
            // ignored.
            var arr = cmbExposure.Text.Split('/');
            if (arr.Length == 2)
            {
                // The fraction becomes microseconds: "1/500" gives 1 * 1000000 / 500 = 2000, which
                // fires spnedtExposure_EditValueChanged.
                var exposure = Convert.ToInt32(arr[0]) * 1000000 / Convert.ToInt32(arr[1]);
                spnedtExposure.Value = exposure;
                LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} cmbExposure_SelectedIndexChanged Trigger Finished,{Environment.TickCount - time1}ms");
            }
        }

        private void spnedtExposure_EditValueChanged(object sender, EventArgs e)
        {
            int time1 = Environment.TickCount;
            // UpdateCameraBase copies the spin value into ExposureInUs, so the camera gets the
            // stored value.
            UpdateCameraBase();
            Camera.SetExposure(CameraConfig.CameraParamInfo.ExposureInUs);
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} spnedtExposure_EditValueChanged Trigger To SetExposure Finished,{Environment.TickCount - time1}ms");
        }

        private void trackBarGain_EditValueChanged(object sender, EventArgs e)
        {
            // The number keeps a typed fraction: it is written only when its whole part differs.
            if ((int)spnedtGain.Value != trackBarGain.Value) spnedtGain.Value = trackBarGain.Value;
        }

        private void spnedtGain_EditValueChanged(object sender, EventArgs e)
        {
            int time1 = Environment.TickCount;
            UpdateCameraBase();
            // The slider is kept in step with the value that UpdateCameraBase stored in the
            // configuration. It shows only the whole part of the gain.
            trackBarGain.Value = (int)CameraConfig.CameraParamInfo.Gain;
            Camera.SetGain(CameraConfig.CameraParamInfo.Gain);
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} spnedtGain_EditValueChanged Trigger To SetGain Finished,{Environment.TickCount - time1}ms");
        }

        private void trackBarGamma_EditValueChanged(object sender, EventArgs e)
        {
            // The gamma slider works in tenths, so a slider position of 15 means a gamma of 1.5.
            // The number keeps a typed 1.25: it is written only when it rounds to another position.
            if (((double)spnedtGamma.Value * 10).ParseInt() != trackBarGamma.Value) spnedtGamma.Value = ((decimal)trackBarGamma.Value / 10);
        }

        private void spnedtGamma_EditValueChanged(object sender, EventArgs e)
        {
            int time1 = Environment.TickCount;
            UpdateCameraBase();
            trackBarGamma.Value = (CameraConfig.CameraParamInfo.Gamma[0] * 10).ParseInt();
            Camera.SetGamma(CameraConfig.CameraParamInfo.Gamma[0]);
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} spnedtGamma_EditValueChanged Trigger To SetGamma Finished,{Environment.TickCount - time1}ms");
        }

        private void trackBarDelay_EditValueChanged(object sender, EventArgs e)
        {
            // The spin handler then stores the delay and writes the slider back from
            // CameraConfig.TriggerInfo.TriggerDelayInUs.
            spnedtDelay.Value = trackBarDelay.Value;
        }

        private void spnedtDelay_EditValueChanged(object sender, EventArgs e)
        {
            int time1 = Environment.TickCount;
            UpdateCameraBase();
            // Slider and number stay in step through the stored delay in microseconds before it is
            // sent to the camera.
            trackBarDelay.Value = CameraConfig.TriggerInfo.TriggerDelayInUs;
            Camera.SetTriggerDelay(CameraConfig.TriggerInfo.TriggerDelayInUs);
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} spnedtDelay_EditValueChanged Trigger To SetTriggerDelay Finished,{Environment.TickCount - time1}ms");
        }
        /// <summary>
        /// The monitor port and thread count are not stored here; the first page only tells the
        /// other pages to copy them.
        /// </summary>
        private void LookupMonitorFeedPort_EditValueChanged(object sender, EventArgs e)
        {
            OnCameraBaseInfoChangedHandler();
        }

        private void SpinDetectThreadCount_EditValueChanged(object sender, EventArgs e)
        {
            OnCameraBaseInfoChangedHandler();
        }

        /// <summary>
        /// 单位像素长度检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLengthPerPixelDetection_Click(object sender, EventArgs e)
        {
            // One image is fetched from this page's camera with its CameraConfig to measure the
            // length of a pixel.
            var result = CameraCaptureImageMgr.FetchSingleImage(new FetchSingleImageParam(CcdIndex, CameraConfig.Index, true, true), Camera, CameraConfig);
            // A failed fetch, or an image that is neither 8 nor 24 bit, shows the fetch message
            // and stops here.
            if (!result.Success || !result.Data.BitmapImage.Is8Or24Bitmap())
            {
                XtraMessageBox.Show(result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // TopMost is turned off while the waiting form is shown and turned on again
            // afterwards.
            ParentForm.TopMost = false;
            btnLengthPerPixelDetection.Enabled = false;
            this.ShowWaiting(() =>
            {
                int time1 = Environment.TickCount;
                // The timeout for the pixel length detection is read from spinDetectLegthTimeout
                // in milliseconds.
                var timeout = spinDetectLegthTimeout.EditValue.ParseInt(1000);
                var lengthResult = EVSArithmCallerUtility.GetPixelLenAsync(result.Data.BitmapImage, timeout);
                if (lengthResult.sucess)
                {
                    var lengthPerPixel = lengthResult.pixelLength;
                    // SetLengthPerPixel marshals to the UI thread when needed, so it may be called
                    // from inside this action.
                    SetLengthPerPixel(lengthPerPixel);
                    LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index}  LengthPerPixelDetection Trigger Sucess,LengthPerPixel:{lengthPerPixel}");
                    MessageCenter.Instance.Success($"检测完成，单位像素长度:{lengthPerPixel}", MessageMode.Popup);
                }
                else
                {
                    LoggerHelper.Error($"CCD{CcdIndex}-{CameraConfig.Index}  LengthPerPixelDetection Trigger Error:{lengthResult.message}");
                    MessageCenter.Instance.Error("检测出错:" + lengthResult.message, MessageMode.Popup);
                }
                LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index}  LengthPerPixelDetection Trigger Finised, 耗时:{Environment.TickCount - time1} ms");
            },
            this.ParentForm,
            "检测中，请稍后",
            -1);
            btnLengthPerPixelDetection.Enabled = true;
            ParentForm.TopMost = true;
        }

        private void xtraTabControlCamera_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The preprocessor tab acts as a button: choosing it opens a popup over the tab and
            // then returns to the tab shown before.
            if (xtraTabControlCamera.SelectedTabPage == tbpgPreProcessors)
            {
                // The popup is placed at the tab page's screen position and given its width and
                // height.
                Point parentPoint = tbpgPreProcessors.PointToScreen(Point.Empty);
                Size controlSize = tbpgPreProcessors.Size;
                var frm = new FrmPopupPreprocessor(tbpgPreProcessors);
                frm.Preprocessors = CameraConfig.Preprocessors.Processors;
                frm.TopMost = true;
                frm.ShowPopup(parentPoint, controlSize.Width, controlSize.Height);
                // On OK the whole preprocessor list is replaced by the popup's list; any other
                // result leaves it as it was.
                if (frm.DialogResult == DialogResult.OK)
                {
                    CameraConfig.Preprocessors.Clear();
                    CameraConfig.Preprocessors.AddPreprocessors(frm.Preprocessors);
                }
                // Going back fires this handler again, whose else branch then stores the same
                // index.
                xtraTabControlCamera.SelectedTabPageIndex = _lastSelectedTabIndex;
            }
            else
            {
                // Only tabs other than the preprocessor tab are remembered, so the popup always
                // returns to a real page.
                _lastSelectedTabIndex = xtraTabControlCamera.SelectedTabPageIndex;
            }
        }

        private void CameraZoomLensProperty_EditValueChanged(object sender, EventArgs e)
        {
            var ctrl = sender as BaseEdit;
            System.Diagnostics.Debug.WriteLine($"CCD{CcdIndex}-{CameraConfig.Index} {ctrl?.Name} CameraZoomLensProperty_EditValueChanged Trigger,Value:{ctrl?.EditValue}");
            // UpdateZoomLens writes the lens editors into CameraConfig.ZoomLensSetting; it does
            // nothing before initialization.
            UpdateZoomLens();
        }

        private void btnZoomLensGoHome_Click(object sender, EventArgs e)
        {
            // After going home the slider is set from the position the lens reports.
            _zoomLens.GoHome(false);
            trkbZoomLensPosition.EditValue = _zoomLens.GetPosition();
        }
        #endregion

        #region 更新相机参数

        /// <summary>
        /// 更新相机配置
        /// </summary>
        public void UpdateCameraConfig()
        {
            if (!_initialized) return;
            int time1 = Environment.TickCount;
            //更新相机配置(基础、触发、照明、变焦镜头)
            UpdateCameraBase();
            UpdateCameraTrigger();
            UpdateCameraLight();
            UpdateZoomLens();
            // The camera gets the result of SerializingClone with "-Clone" appended to its Id, so
            // an Id "Cam1" becomes "Cam1-Clone".
            var clone = CameraConfig.SerializingClone();
            clone.Id = clone.Id + "-Clone";
            Camera.Config = clone;
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} UpdateCameraConfig Trigger Finished,{Environment.TickCount - time1}ms");
        }

        /// <summary>
        /// Writes the camera page into CameraConfig. On the first configuration a change of
        /// brand, model or id also takes the camera of that id from the camera factory.
        /// </summary>
        private void UpdateCameraBase()
        {
            if (!_initialized) return;
            if (IsFirstConfig)
            {
                var modelId = new CameraModel(cmbBrand.Text, cmbModel.Text).Id;
                // 3D cameras are reached through the IP field, 2D cameras through the chosen ID.
                var id = ctrlItemIp.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always ? txtId.Text : cmbID.Text;
                var controller = PluginManager.Instance.GetFactory<ICameraControllerFactory>().GetController(modelId);
                // A camera is taken only when brand, model and id name one and it differs from
                // Camera; with Camera null, Camera?.Id is null and differs from any non-empty id,
                // so Camera.Model is not read.
                if (controller != null && !string.IsNullOrEmpty(id) && (Camera?.Id != id || Camera.Model.Id != modelId))
                {
                    var camera = controller.GetCamera(id);
                    if (camera != null)
                    {
                        try
                        {
                            // An Open failure is logged and the camera is still assigned, so the
                            // page keeps the chosen id.
                            camera.Open();
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Error($"CCD{CcdIndex}-{CameraConfig.Index} InitCamera {id} Error", ex);
                        }
                        Camera = camera;
                    }
                }
            }
            var param = CameraConfig.CameraParamInfo;
            // The pixel format is written only when one is selected; an empty list keeps the
            // stored format.
            if (cmbPixelFormat.SelectedIndex >= 0) param.PixelFormat = cmbPixelFormat.Text;
            param.ExposureInUs = spnedtExposure.EditValue.ParseInt();
            param.Gain = spnedtGain.EditValue.ParseDouble();
            param.Gamma[0] = spnedtGamma.EditValue.ParseDouble();
            // Only width and height come from the editors; the ROI's X and Y are kept.
            param.ROI = new Rectangle(param.ROI.X, param.ROI.Y, txtImageWidth.EditValue.ParseInt(), txtImageHeight.EditValue.ParseInt());
            CameraConfig.TriggerInfo.TriggerDelayInUs = spnedtDelay.EditValue.ParseInt();
            // LengthPerPixel is read from the control's property, not from the text box that
            // SetLengthPerPixel fills.
            CameraConfig.LengthPerPixel = LengthPerPixel;
        }

        private void UpdateCameraTrigger()
        {
            if (!_initialized) return;
            CameraConfig.TriggerInfo.IsTriggerMode = radioTriggerMode.EditValue.ParseBool();
            CameraConfig.TriggerInfo.TriggerSource = cmbTriggerSource.EditValue.ToString();
            CameraConfig.TriggerInfo.InputChannel = lookUpInputChannel.EditValue.ParseInt();
            CameraConfig.TriggerInfo.OutputChannelAfterFetchingImage = lookUpOutputChannel.EditValue.ParseInt();
            CameraConfig.TriggerInfo.FetchTimeoutInMs = txtFetchTimeoutInMs.EditValue.ParseInt(300);
            CameraConfig.TriggerInfo.OutputChannelBeforeFetchingImage = lookUpOutputChannelBeforeFetchingImage.EditValue.ParseInt();
            CameraConfig.TriggerInfo.OutputChannelAfterCameraReady = lookUpOutputChannelAfterCameraReady.EditValue.ParseInt();
            CameraConfig.TriggerInfo.IgnoreSingalCount = spnedtSingalNeglectCount.EditValue.ParseInt();
            //相机触发模式设定
            Camera.SetTriggerMode(CameraConfig.TriggerInfo.IsTriggerMode);
            Camera.SetTriggerSource(CameraConfig.TriggerInfo.TriggerSource);
        }

        private void UpdateCameraLight()
        {
            if (!_initialized) return;
            // The light settings are replaced as a whole by the data of the lighting control.
            CameraConfig.LightSettings = _lightingControl.GetConfigData();
        }

        private void UpdateZoomLens()
        {
            if (!_initialized) return;
            CameraConfig.ZoomLensSetting.Model = new PeripheralModel(cmbZoomLensControllerBrand.Text);
            CameraConfig.ZoomLensSetting.COMPort = cmbZoomLensControllerPort.EditValue?.ToString();
            // The lens Id is always the COM port; a null port value leaves both COMPort and Id
            // null.
            CameraConfig.ZoomLensSetting.Id = CameraConfig.ZoomLensSetting.COMPort;
            CameraConfig.ZoomLensSetting.Position = spnZoomLensPosition.EditValue.ParseInt();
            CameraConfig.ZoomLensSetting.TimeoutInMs = spinZoomLensTimeoutMs.EditValue.ParseInt();
        }
        #endregion

        #region 公共方法

        public void SetLengthPerPixel(double length)
        {
            // Invoke is used only when the handle exists and another thread calls; otherwise the
            // text is set directly.
            if (txtLengthPerPixel.IsHandleCreated && txtLengthPerPixel.InvokeRequired)
            {
                txtLengthPerPixel.Invoke(new Action<double>(SetLengthPerPixel), length);
            }
            else
            {
                txtLengthPerPixel.Enabled = true;
                // G6 keeps six significant digits, so 0.0123456789 shows as "0.0123457".
                txtLengthPerPixel.Text = string.Format("{0:G6}", length);
            }
        }

        /// <summary>
        /// Makes this page share the camera of <paramref name="source"/>, the first page of the
        /// same CCD, and show its camera, monitor port, thread count and trigger values.
        /// </summary>
        public void UpdateCameraUi(CameraSettingView source)
        {
            // While copying, _initialized is false, so nothing is written back into CameraConfig
            // and this page raises no CameraBaseInfoChangedHandler of its own.
            var initialized = _initialized;
            _initialized = false;
            try
            {
                // Camera is shared before the lists are set, so cmbID_SelectedIndexChanged reads
                // pixel formats from the shared camera.
                Camera = source.Camera;
                // UpdateCameraBase does nothing while copying, so the pixel format is copied into
                // CameraConfig directly.
                CameraConfig.CameraParamInfo.PixelFormat = source.CameraConfig.CameraParamInfo.PixelFormat;
                // Brand, model, id and pixel format are set in the chain's order, because each
                // selection refills the list of the next before it is looked up.
                cmbBrand.SelectedIndex = cmbBrand.Properties.Items.IndexOf(source.cmbBrand.Text);
                cmbModel.SelectedIndex = cmbModel.Properties.Items.IndexOf(source.cmbModel.Text);
                cmbID.SelectedIndex = cmbID.Properties.Items.IndexOf(source.cmbID.Text);
                txtId.Text = source.txtId.Text;
                cmbPixelFormat.SelectedIndex = cmbPixelFormat.Properties.Items.IndexOf(source.cmbPixelFormat.Text);
                lookupMonitorFeedPort.EditValue = source.lookupMonitorFeedPort.EditValue;
                spinDetectThreadCount.EditValue = source.spinDetectThreadCount.EditValue;
                radioTriggerMode.EditValue = source.radioTriggerMode.EditValue;
                cmbTriggerSource.Text = source.cmbTriggerSource.Text;
                lookUpInputChannel.EditValue = source.lookUpInputChannel.EditValue;
                lookUpOutputChannel.EditValue = source.lookUpOutputChannel.EditValue;
                txtFetchTimeoutInMs.EditValue = source.txtFetchTimeoutInMs.EditValue;
                lookUpOutputChannelBeforeFetchingImage.EditValue = source.lookUpOutputChannelBeforeFetchingImage.EditValue;
                lookUpOutputChannelAfterCameraReady.EditValue = source.lookUpOutputChannelAfterCameraReady.EditValue;
                spnedtSingalNeglectCount.EditValue = source.spnedtSingalNeglectCount.EditValue;
            }
            finally
            {
                _initialized = initialized;
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 获取快门index
        /// </summary>
        /// <param name="exposure"></param>
        /// <returns></returns>
        private int GetExposureIndex(int exposure)
        {
            // With no matching entry the last entry is chosen; an empty list gives -1.
            var defaultIndex = cmbExposure.Properties.Items.Count - 1;
            for (int i = 0; i < cmbExposure.Properties.Items.Count; i++)
            {
                string s = cmbExposure.Properties.Items[i].ToString();
                string[] arr = s.Split('/');
                if (arr.Length == 2)
                {
                    // Each entry is turned into microseconds the same way as in
                    // cmbExposure_SelectedIndexChanged, so "1/1000" matches an exposure of 1000.
                    int exp = Convert.ToInt32(arr[0]) * 1000000 / Convert.ToInt32(arr[1]);
                    if (exp == exposure)
                    {
                        defaultIndex = i;
                        break;
                    }
                }
            }
            return defaultIndex;
        }

        /// <summary>
        /// Going home and setting the position need a connected lens.
        /// </summary>
        private void SetZoomLensOperationEnabled(bool enabled)
        {
            btnZoomLensGoHome.Enabled = enabled;
            trkbZoomLensPosition.Enabled = enabled;
            spnZoomLensPosition.Enabled = enabled;
        }
        #endregion

        /// <summary>
        /// The timeout is stored with the whole trigger set, and trigger mode and source are sent
        /// to the camera again.
        /// </summary>
        private void txtFetchTimeoutInMs_EditValueChanged(object sender, EventArgs e)
        {
            UpdateCameraTrigger();
        }

        private void CameraTriggerProperty_EditValueChanged(object sender, EventArgs e)
        {
            var ctrl = sender as BaseEdit;
            System.Diagnostics.Debug.WriteLine($"CCD{CcdIndex}-{CameraConfig.Index} {ctrl?.Name} CameraTriggerProperty_EditValueChanged Trigger,Value:{ctrl?.EditValue}");
            // After storing, the first page tells the other pages, which copy trigger values in
            // UpdateCameraUi.
            UpdateCameraTrigger();
            OnCameraBaseInfoChangedHandler();
        }

        #region 内部事件处理

        /// <summary>
        /// 处理触发信号设置修改事件
        /// </summary>
        /// <param name="e"></param>
        private void OnCcdSettingChangedHandler(CcdSettingChangedEventNotificationData e)
        {
            // Only changes of the Configure mode rebind IO, zoom lens and light, and only after
            // initialization.
            if (!_initialized || e.ChangeMode != EventNotificationChangeMode.Configure) return;
            int time1 = Environment.TickCount;
            BindIOSetting();
            BindZoomLens();
            SetCameraLight();
            LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} OnCcdSettingChangedHandler Trigger Finished,{Environment.TickCount - time1}ms");
        }

        protected virtual void OnCameraBaseInfoChangedHandler()
        {
            // Only the first page of a CCD raises the event, so copying into other pages starts no
            // further round.
            if (!_initialized || !IsFirstConfig) return;
            CameraBaseInfoChangedHandler?.Invoke(this, EventArgs.Empty);
        }

        private void cmbZoomLensControllerBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the port releases the current lens and disables its operations through the
            // port handler when a port was selected.
            cmbZoomLensControllerPort.SelectedIndex = -1;
        }

        private void cmbZoomLensControllerPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            //释放原有连接
            _zoomLens?.Uninit();
            SetZoomLensOperationEnabled(false);

            var brand = cmbZoomLensControllerBrand.Text;
            var port = cmbZoomLensControllerPort.Text;
            if (!string.IsNullOrEmpty(brand) && !string.IsNullOrEmpty(port))
            {
                // A lens is taken only when both brand and port are set and the factory has a
                // controller for the brand.
                _zoomLens = PluginManager.Instance.GetFactory<IZoomLensControllerFactory>().GetController(brand)?.GetPeripheral(port);
                if (_zoomLens != null)
                {
                    // A clone of the stored setting is configured with the chosen brand and port,
                    // so CameraConfig changes only through UpdateZoomLens.
                    var zoomLensSetting = CameraConfig.ZoomLensSetting.SerializingClone();
                    zoomLensSetting.Model = new PeripheralModel(brand);
                    zoomLensSetting.COMPort = cmbZoomLensControllerPort.Text;
                    zoomLensSetting.Id = cmbZoomLensControllerPort.Text;
                    _zoomLens.Config(zoomLensSetting);
                    // When Init fails the lens stays assigned but its operations stay disabled.
                    if (_zoomLens.Init())
                    {
                        //如果连接成功，则设置位置值
                        trkbZoomLensPosition.Properties.Minimum = _zoomLens.MinLength;
                        trkbZoomLensPosition.Properties.Maximum = _zoomLens.MaxLength;
                        // SmallChange is a hundredth of the range top in integer steps, so a
                        // Maximum of 5000 gives 50.
                        trkbZoomLensPosition.Properties.SmallChange = trkbZoomLensPosition.Properties.Maximum / 100;
                        trkbZoomLensPosition.Properties.Labels.Clear();
                        trkbZoomLensPosition.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel("0", 0));
                        trkbZoomLensPosition.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel(trkbZoomLensPosition.Properties.Maximum.ToString(), trkbZoomLensPosition.Properties.Maximum));
                        // A label at the minimum is added only below zero, next to the labels at 0
                        // and at the maximum.
                        if (trkbZoomLensPosition.Properties.Minimum < 0)
                        {
                            trkbZoomLensPosition.Properties.Labels.Add(new DevExpress.XtraEditors.Repository.TrackBarLabel(trkbZoomLensPosition.Properties.Minimum.ToString(), trkbZoomLensPosition.Properties.Minimum));
                        }
                        spnZoomLensPosition.EditValue = _zoomLens.GetPosition();
                        SetZoomLensOperationEnabled(true);
                    }
                }
            }
        }
        #endregion
    }
}
