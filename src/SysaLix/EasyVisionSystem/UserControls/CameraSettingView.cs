using DevExpress.XtraEditors;
using SysaLix.EasyVisionSystem.Dtos;
using SysaLix.EasyVisionSystem.Notification;
using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.IOController;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSCore.Peripheral;
using SysaLix.EVSCore.ZoomLens;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using SysaLix.Log;
using SysaLix.PluginCore.Plugin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SysaLix.EasyVisionSystem.UserControls
{
    public partial class CameraSettingView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 是否是第一次配置，此CCD第一次配置才需要更改相机的Brand，Modle等。
        /// </summary>
        public bool IsFirstConfig { get; private set; }
        /// <summary>
        /// CCD Index.
        /// </summary>
        public int CcdIndex { get; private set; }
        public ICamera Camera { get; private set; }
        public ICameraConfig CameraConfig { get; private set; }
        public double LengthPerPixel
        {
            get => txtLengthPerPixel.Text.ParseDouble();
        }

        public int MonitorPort { get => lookupMonitorFeedPort.EditValue.ParseInt(); }
        public int DetectThreadCount { get => spinDetectThreadCount.EditValue.ParseInt(); }
        public int SingalNeglectCount { get => spnedtSingalNeglectCount.EditValue.ParseInt(); }

        private bool _initialized = false;
        private List<EventSubscribeResponse> _eventSubcribes = new List<EventSubscribeResponse>();
        private LightingControl _lightingControl;
        private IZoomLens _zoomLens;
        private int _lastSelectedTabIndex = 0;
        public event EventHandler CameraBaseInfoChangedHandler;

        public CameraSettingView()
        {
            InitializeComponent();
            InitializeMyComponent();
        }

        private void InitializeMyComponent()
        {
            EventNotificationCenter.Subcribe<CcdSettingChangedEventNotificationData>(OnCcdSettingChangedHandler, ref _eventSubcribes, true);

            InitLightControl();
            BindIOSetting();
            BindZoomLens();

            spinDetectThreadCount.Properties.MaxValue = Environment.ProcessorCount * 2;
        }

        private void InitLightControl()
        {
            lightingConfigContaner.SuspendLayout();
            lightingConfigContaner.Controls.Clear();
            _lightingControl = new LightingControl();
            _lightingControl.Dock = DockStyle.Fill;
            _lightingControl.LightConfigChangedHandler += (sender, args) =>
            {
                UpdateCameraLight();
            };
            lightingConfigContaner.Controls.Add(_lightingControl);
            lightingConfigContaner.ResumeLayout(false);
        }

        private void BindIOSetting()
        {
            var ioSetting = ProjectManager.CurrentProject.LoadSetting<IOControlSetting>();
            var objInputIos = from x in ioSetting.Ports
                              where x.EventType == IOPortEventType.Input
                              select new NameValueDto(x.Name, (int)x.Port);
            var objInputGroupIos = from x in ioSetting.GroupPorts
                                   where x.EventType == IOPortEventType.Input
                                   select new NameValueDto(x.Name, (int)x.Port);
            var objInputIosTemp = objInputIos.Concat(objInputGroupIos).ToList();
            objInputIosTemp.Insert(0, new NameValueDto("无", -1));

            lookupMonitorFeedPort.Properties.DataSource = objInputIosTemp;
            lookupMonitorFeedPort.Properties.DisplayMember = nameof(NameValueDto.Value);
            lookupMonitorFeedPort.Properties.ValueMember = nameof(NameValueDto.Value);
            lookupMonitorFeedPort.Refresh();

            var objOutputIos = from x in ioSetting.Ports
                               where x.EventType == IOPortEventType.Output
                               select new NameValueDto(x.Name, (int)x.Port);
            var objOutputGroupIos = from x in ioSetting.GroupPorts
                                    where x.EventType == IOPortEventType.Output
                                    select new NameValueDto(x.Name, (int)x.Port);
            var objIOPortAndGroupPortSource = objOutputIos.Concat(objOutputGroupIos).ToList();
            objIOPortAndGroupPortSource.Insert(0, new NameValueDto("无", -1));
            lookUpInputChannel.Properties.DataSource = objIOPortAndGroupPortSource;
            lookUpInputChannel.Properties.DisplayMember = nameof(NameValueDto.Value);
            lookUpInputChannel.Properties.ValueMember = nameof(NameValueDto.Value);
            lookUpInputChannel.Refresh();

            //筛选输出的Port
            var objOutputIosFiltered = from x in ioSetting.Ports
                                       where x.EventType == IOPortEventType.Output && x.Mode == 1
                                       select new NameValueDto(x.Name, (int)x.Port);

            var objIosTemp = objOutputIosFiltered.ToList();
            objIosTemp.Insert(0, new NameValueDto("无", -1));
            lookUpOutputChannel.Properties.DataSource = objIosTemp;
            lookUpOutputChannel.Properties.DisplayMember = nameof(NameValueDto.Value);
            lookUpOutputChannel.Properties.ValueMember = nameof(NameValueDto.Value);
            lookUpOutputChannel.Refresh();

            lookUpOutputChannelBeforeFetchingImage.Properties.DataSource = objIosTemp;
            lookUpOutputChannelBeforeFetchingImage.Properties.DisplayMember = nameof(NameValueDto.Value);
            lookUpOutputChannelBeforeFetchingImage.Properties.ValueMember = nameof(NameValueDto.Value);
            lookUpOutputChannelBeforeFetchingImage.Refresh();

            lookUpOutputChannelAfterCameraReady.Properties.DataSource = objIosTemp;
            lookUpOutputChannelAfterCameraReady.Properties.DisplayMember = nameof(NameValueDto.Value);
            lookUpOutputChannelAfterCameraReady.Properties.ValueMember = nameof(NameValueDto.Value);
            lookUpOutputChannelAfterCameraReady.Refresh();
        }

        private void BindZoomLens()
        {
            cmbZoomLensControllerBrand.Properties.Items.Clear();
            cmbZoomLensControllerBrand.Properties.Items.Add("");
            var brands = PluginManager.Instance.GetFactory<IZoomLensControllerFactory>().SupportedBrandModels;
            cmbZoomLensControllerBrand.Properties.Items.AddRange(brands);

            var ports = System.IO.Ports.SerialPort.GetPortNames();
            Array.Sort(ports);
            cmbZoomLensControllerPort.Properties.Items.Clear();
            cmbZoomLensControllerPort.Properties.Items.Add("");
            cmbZoomLensControllerPort.Properties.Items.AddRange(ports);
        }



        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine($"CCD{CcdIndex}-{CameraConfig.Index} CameraSetting OnVisibleChanged Trigger,Visible:{Visible}");
            base.OnVisibleChanged(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventNotificationCenter.UnSubscribe(_eventSubcribes.ToArray());
            base.OnHandleDestroyed(e);
        }

        public void InitData(ImageProcessFlowConfig imageProcessFlow, ICamera camera, ICameraConfig cameraConfig)
        {
            _initialized = false;
            Camera = camera;
            CameraConfig = cameraConfig;
            IsFirstConfig = cameraConfig.Index == 0;//只有第0个配置需要修改相机的型号，序列号。
            CcdIndex = imageProcessFlow.Index;

            lookupMonitorFeedPort.EditValue = imageProcessFlow.MonitorPort;
            spinDetectThreadCount.EditValue = imageProcessFlow.DetectThreadCount;

            SetLengthPerPixel(CameraConfig.LengthPerPixel);
            SetCameraBase();
            SetCameraTrigger();
            SetCameraLight();
            SetZoomLens();

            _initialized = true;
        }

        private void SetCameraBase()
        {
            var beginTime = Environment.TickCount;
            try
            {
                string[] brands = PluginManager.Instance.GetFactory<ICameraControllerFactory>().SupportedBrands;
                cmbBrand.Properties.Items.Clear();
                cmbBrand.Properties.Items.AddRange(brands);

                int bIndex = cmbBrand.Properties.Items.IndexOf(Camera.Model.Brand);
                if (bIndex >= 0)
                    cmbBrand.SelectedIndex = bIndex;
                int mIndex = cmbModel.Properties.Items.IndexOf(Camera.Model.ModelNumber);
                if (mIndex >= 0)
                    cmbModel.SelectedIndex = mIndex;
                int idIndex = cmbID.Properties.Items.IndexOf(Camera.Id);
                if (idIndex >= 0)
                    cmbID.SelectedIndex = idIndex;

                int pixelFormatIndex = cmbPixelFormat.Properties.Items.IndexOf(CameraConfig.CameraParamInfo.PixelFormat);
                if (pixelFormatIndex >= 0)
                    cmbPixelFormat.SelectedIndex = pixelFormatIndex;

                txtImageWidth.EditValue = CameraConfig.CameraParamInfo.ROI.Width;
                txtImageHeight.EditValue = CameraConfig.CameraParamInfo.ROI.Height;

                int exposureIndex = GetExposureIndex(CameraConfig.CameraParamInfo.ExposureInUs);
                if (exposureIndex >= 0)
                    cmbExposure.SelectedIndex = exposureIndex;
                if (cmbExposure.SelectedIndex == cmbExposure.Properties.Items.Count - 1)
                {
                    spnedtExposure.Value = (decimal)CameraConfig.CameraParamInfo.ExposureInUs;
                }
                txtId.Text = Camera.Id;
                if (Camera.Is3DCamera)
                {
                    cmbID.Text = txtId.Text;
                }
                cmbBrand.Enabled = IsFirstConfig;
                cmbModel.Enabled = IsFirstConfig;
                cmbID.Enabled = IsFirstConfig;
                cmbPixelFormat.Enabled = IsFirstConfig;

                lookupMonitorFeedPort.Enabled = IsFirstConfig;
                spinDetectThreadCount.Enabled = IsFirstConfig;
                txtId.Enabled = IsFirstConfig;

                UpdateCameraParams(CameraConfig);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error($"CCD{CcdIndex}-{CameraConfig.Index} SetCamera Error", ex);
            }
            finally
            {
#if DEBUG
                LoggerHelper.Debug($"CCD{CcdIndex}-{CameraConfig.Index} SetCamera Trigger Finished {Environment.TickCount - beginTime}ms");
#endif
            }
        }

        private void UpdateCameraParams(ICameraConfig cameraConfig)
        {
            if (Camera.Connected)
            {
                var limits = Camera.GetParamLimit();

                trackBarGain.Properties.Minimum = (int)limits[0];
                trackBarGain.Properties.Maximum = (int)limits[1];
                trackBarGain.EditValue = Camera.GetGain();
                trackBarGain.Properties.Labels[0].Value = trackBarGain.Properties.Minimum;
                trackBarGain.Properties.Labels[0].Label = trackBarGain.Properties.Labels[0].Value.ToString();
                trackBarGain.Properties.Labels[1].Value = trackBarGain.Properties.Maximum;
                trackBarGain.Properties.Labels[1].Label = trackBarGain.Properties.Labels[1].Value.ToString();
                spnedtGain.Properties.MinValue = (decimal)limits[0];
                spnedtGain.Properties.MaxValue = (decimal)limits[1];

                trackBarGamma.Properties.Minimum = (int)Math.Ceiling(limits[2] * 10);
                trackBarGamma.Properties.Maximum = (int)Math.Ceiling(limits[3] * 10);
                trackBarGamma.EditValue = Camera.GetGamma() * 10;
                trackBarGamma.Properties.Labels[0].Value = trackBarGamma.Properties.Minimum;
                trackBarGamma.Properties.Labels[0].Label = (trackBarGamma.Properties.Labels[0].Value / 10.0).ToString();
                trackBarGamma.Properties.Labels[1].Value = trackBarGamma.Properties.Maximum;
                trackBarGamma.Properties.Labels[1].Label = (trackBarGamma.Properties.Labels[1].Value / 10.0).ToString();
                spnedtGamma.Properties.MinValue = (decimal)limits[2];
                spnedtGamma.Properties.MaxValue = (decimal)limits[3];

                int min = (int)limits[4];
                int max = (int)limits[5];
                trackBarDelay.Properties.Minimum = min;
                trackBarDelay.Properties.Maximum = max;
                trackBarDelay.Properties.Labels[0].Value = min;
                trackBarDelay.Properties.Labels[0].Label = min.ToString();
                trackBarDelay.Properties.Labels[1].Value = max;
                trackBarDelay.Properties.Labels[1].Label = max.ToString();
                spnedtDelay.Properties.MinValue = min;
                spnedtDelay.Properties.MaxValue = max;
            }

            trackBarGain.Value = (int)cameraConfig.CameraParamInfo.Gain;
            spnedtGain.Value = (decimal)cameraConfig.CameraParamInfo.Gain;
            spnedtGamma.Value = (decimal)cameraConfig.CameraParamInfo.Gamma[0];
            trackBarDelay.Value = cameraConfig.TriggerInfo.TriggerDelayInUs;

            trackBarGain.Enabled = Camera.IsGainEnabled();
            spnedtGain.Enabled = trackBarGain.Enabled;
            trackBarGamma.Enabled = Camera.IsGammaEnabled();
            spnedtGamma.Enabled = trackBarGamma.Enabled;

            txtImageWidth.EditValue = (cameraConfig.CameraParamInfo.ROI.Width == 0) ? (int)Camera.Width : cameraConfig.CameraParamInfo.ROI.Width;
            txtImageHeight.EditValue = (cameraConfig.CameraParamInfo.ROI.Height == 0) ? (int)Camera.Height : cameraConfig.CameraParamInfo.ROI.Height;
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlCamera;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCCD;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTrigger;
        private DevExpress.XtraTab.XtraTabPage tbpgLight;
        private DevExpress.XtraEditors.XtraScrollableControl lightingConfigContaner;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbExposure;
        private DevExpress.XtraEditors.ComboBoxEdit cmbID;
        private DevExpress.XtraEditors.ComboBoxEdit cmbModel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemId;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemExposure;
        private DevExpress.XtraEditors.TrackBarControl trackBarGain;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemGain;
        private DevExpress.XtraEditors.SpinEdit spnedtDelay;
        private DevExpress.XtraEditors.SpinEdit spnedtGamma;
        private DevExpress.XtraEditors.TrackBarControl trackBarGamma;
        private DevExpress.XtraEditors.TrackBarControl trackBarDelay;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemDelay;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemGamma;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBrand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton btnLengthPerPixelDetection;
        private DevExpress.XtraEditors.TextEdit txtLengthPerPixel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SpinEdit spnedtExposure;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemExposureDigital;
        private DevExpress.XtraLayout.EmptySpaceItem spcItemGain;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemGammaDigital;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemDelayDigital;
        private DevExpress.XtraEditors.SpinEdit spnedtGain;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemGainDigital;
        private DevExpress.XtraLayout.EmptySpaceItem spcItemGamma;
        private DevExpress.XtraLayout.EmptySpaceItem spcItemDelay;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPixelFormat;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemPixelFormat;
        private DevExpress.XtraTab.XtraTabPage tbpgPreProcessors;
        private DevExpress.XtraLayout.LayoutControl layoutControlCCDTrigger;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTriggerSource;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTrigger;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.RadioGroup radioTriggerMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.LookUpEdit lookUpInputChannel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.LookUpEdit lookUpOutputChannel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.LookUpEdit lookupMonitorFeedPort;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraTab.XtraTabPage tbpgZoomLens;
        private DevExpress.XtraEditors.SimpleButton btnZoomLensGoHome;
        private DevExpress.XtraLayout.LayoutControl layoutControlZoomLens;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupZoomLens;
        private DevExpress.XtraEditors.ComboBoxEdit cmbZoomLensControllerBrand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.ComboBoxEdit cmbZoomLensControllerPort;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.SpinEdit spinZoomLensTimeoutMs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem ctrlItemImageSize;
        private DevExpress.XtraEditors.TextEdit txtFetchTimeoutInMs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraEditors.SpinEdit spinDetectLegthTimeout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.SpinEdit spinDetectThreadCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.TrackBarControl trkbZoomLensPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.SpinEdit spnZoomLensPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraEditors.LookUpEdit lookUpOutputChannelBeforeFetchingImage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.TextEdit txtImageWidth;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemWidth;
        private DevExpress.XtraEditors.TextEdit txtImageHeight;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemHeight;
        private DevExpress.XtraEditors.SpinEdit spnedtSingalNeglectCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.TextEdit txtId;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemIp;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraLayout.LayoutControlItem ctrlItemConnect;
        private DevExpress.XtraEditors.LookUpEdit lookUpOutputChannelAfterCameraReady;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
