/*
 * Shows a borderless dialog for editing the camera settings of each image process flow (CCD) and
 * for taking trial images. It holds two nested layers of tabs: the outer tabs have one page per
 * flow, whose Tag is the flow's Index, and each inner page holds one CameraSettingView per camera
 * configuration (repeat capture). InitCcdSettingConfig builds both layers from UiInteractionMgr's
 * flows and records the views per CCD in _ccdConfigDictionary. SaveCameraConfig reads them back
 * from that dictionary into the project and publishes a finished notification. Captures go from
 * the focused view through CameraCaptureImageMgr and the Before/After events to RefreshImage,
 * which keeps a clone in _lastBitmap for preprocessor previews. Continuous capture repeats the
 * same fetch from a background task until StopCapture cancels it.
 */
using DevExpress.Data.Extensions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;
using SysaLix.AppUtils;
using SysaLix.EasyCanvas;
using SysaLix.EasyVisionSystem.AppCode;
using SysaLix.EasyVisionSystem.Notification;
using SysaLix.EasyVisionSystem.UserControls;
using SysaLix.EVSCore;
using SysaLix.EVSCore.AlgorithmTools;
using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.IOController;
using SysaLix.EVSCore.Light;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSCore.Peripheral;
using SysaLix.EVSCore.Preprocessor;
using SysaLix.EVSLib;
using SysaLix.EVSLib.Cameras;
using SysaLix.EVSLib.Message;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using SysaLix.Log;
using SysaLix.PluginCore;
using SysaLix.PluginCore.Plugin;
using SysaLix.PluginCore.Json;
using Newtonsoft.Json;
using SeatBeltAppearanceInspectionSystem.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SysaLix.EasyVisionSystem
{
    /// <summary>
    /// OK, Cancel and the close label all hide the form instead of closing it, so one instance can
    /// be shown again; OnVisibleChanged runs on each show and hide.
    /// </summary>
    public class FrmCameraConfig : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Resolved in OnLoad from the light controller setting. It stays null when that setting
        /// has a blank Id or the plugin factory returns no controller.
        /// </summary>
        private ILightController _lightController;
        /// <summary>
        /// Built in InitMyComponent, not in the designer. canvasRenderControl is the panel inside
        /// it that the canvas draws on.
        /// </summary>
        private LorvilorScrollableControl canvasContainer;
        private Panel canvasRenderControl;
        private SysaLix.EasyCanvas.Canvas _canvas;
        /// <summary>
        /// Owned by the form: a clone of the last image accepted by RefreshImage. It is disposed
        /// when replaced and when the handle is destroyed, and is the source for preprocessor
        /// previews.
        /// </summary>
        private Bitmap _lastBitmap;

        /// <summary>
        /// Tags of the custom header buttons. The click handlers match e.Button.Tag against these
        /// strings, so a change must be made in both places.
        /// </summary>
        private const string ADD_CCD = "AddCCD";
        private const string DELETE_CCD = "DeleteCCD";
        private const string ADD_CONFIG = "AddConfig";
        private const string DELETE_CONFIG = "DeleteConfig";

        /// <summary>
        /// Starts as the constructor argument but is replaced by the project's flows each time
        /// InitCcdSettingConfig runs.
        /// </summary>
        private ImageProcessFlowConfig[] _configs;

        private PanelControl pnlBottomButtons;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private GroupControl groupMainContainer;
        private SplitContainerControl splitContainerControl;
        private XtraTabControl xtraTabControlCCD;
        private ImageCollection imageCollection1;
        private TableLayoutPanel pnlTopbars;
        private LabelControl labZoomPercent;
        private SimpleButton btnFetch;
        private SimpleButton btnFitImage;
        private SimpleButton btnContinuousFeth;
        private LabelControl labelControl2;
        private PanelControl pnlTopBar;
        private LabelControl closeLabel;
        private LabelControl fullScreenLabel;
        private LabelControl labelFormTile;
        private ZoomTrackBarControl zoomImageBar;

        /// <summary>
        /// Raised by FetchImage before and after each capture with the CCD and config index. An
        /// After subscriber can set ProcessedImage, which is then shown in place of the raw image.
        /// </summary>
        public event EventHandler<FetchImageEventArgs> BeforeFetchingImageHandler;
        public event EventHandler<FetchImageEventArgs> AfterFetchingImageHandler;

        /// <summary>
        /// Flow per CCD index, rebuilt with the tabs. TabPageContainer_CustomHeaderButtonClick uses
        /// it to find the flow when appending a repeat-capture page.
        /// </summary>
        private Dictionary<int, ImageProcessFlowConfig> _imageProcessFlows = new Dictionary<int, ImageProcessFlowConfig>();
        /// <summary>
        /// Views per CCD index, in the same order as the inner tab pages. The first view of each
        /// list supplies the camera, monitor port, thread count and ignored-signal count when
        /// saving.
        /// </summary>
        private Dictionary<int, List<CameraSettingView>> _ccdConfigDictionary = new Dictionary<int, List<CameraSettingView>>();
        /// <summary>
        /// Replaced on every StartCapture and set to null by StopCapture.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Set at the end of OnLoad. Until then OnVisibleChanged does nothing, so the early Visible
        /// change during first show does not touch capture or tab selection.
        /// </summary>
        private bool _isLoadForm = false;
        /// <summary>
        /// Set when a repeat-capture page is added or deleted. While true, Cancel also saves.
        /// </summary>
        private bool _isModifyConfig = false;
        /// <summary>
        /// Filled by the Subcribe calls and passed to UnSubscribe in OnHandleDestroyed.
        /// </summary>
        private List<EventSubscribeResponse> _eventSubcribes = new List<EventSubscribeResponse>();
        private int _defaultTabIndex { get; set; } = 0;
        /// <summary>
        /// Kept current by the canvas key events; it chooses the anchor point of mouse-wheel zoom.
        /// </summary>
        private bool _isCtrlDown = false;
        /// <summary>
        /// True between StartCapture and StopCapture; OnVisibleChanged and StopCapture read it.
        /// </summary>
        private bool _isContinueCapture = false;

        private IContainer components = null;

        /// <summary>
        /// 相机配置
        /// </summary>
        /// <param name="tabIndex">默认展示CCD</param>
        /// <param name="imageProcessFlowConfigs">图像处理流程</param>
        public FrmCameraConfig(int tabIndex, ImageProcessFlowConfig[] imageProcessFlowConfigs)
        {
            // The fields must be set before InitMyComponent, because InitCcdSettingConfig selects
            // the tab from _defaultTabIndex at its end.
            _defaultTabIndex = tabIndex;
            _configs = imageProcessFlowConfigs;
            InitializeComponent();
            InitMyComponent();
        }

        private void InitMyComponent()
        {
            // The form has FormBorderStyle.None, so dragging the top panel is what moves the
            // window.
            pnlTopBar.MouseDown += (sender, args) => { WinFormUtil.DragMoveEventHandler.Invoke(Handle, args); };

            // Both subscriptions are added to _eventSubcribes through the ref argument, which lets
            // OnHandleDestroyed remove them together.
            EventNotificationCenter.Subcribe<PreprocessorPreviewNotification>(OnImagePreprocessorPreviewHandler, ref _eventSubcribes);
            EventNotificationCenter.Subcribe<CcdSettingChangedEventNotificationData>(OnCcdSettingChangedHandler, ref _eventSubcribes);

            canvasRenderControl = new Panel
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };

            // The canvas host is created in code and docked into the left panel of the splitter,
            // next to the designer's toolbar.
            canvasContainer = new LorvilorScrollableControl
            {
                AlwaysScrollActiveControlIntoView = false,
                Dock = DockStyle.Fill,
                FireScrollEventOnMouseWheel = true,
                Location = new Point(0, 31),
                Name = "canvasContainer",
                ScrollBarSmallChange = 1,
                BarLoadImageButtonVisible = false,
                BarRedrawButtonVisible = false,
            };
            // The container's own fit and load-image actions reuse the toolbar's fit handler and
            // the RefreshImage path.
            canvasContainer.ZoomFitImageHandler += btnFitImage_Click;
            canvasContainer.LoadLocalImageHandler += CanvasContainer_LoadLocalImageHandler;

            canvasContainer.Controls.Add(canvasRenderControl);
            splitContainerControl.Panel1.Controls.Add(canvasContainer);
            // With both controls docked, WinForms lays out the front-most control last, so
            // bringing the container forward makes it fill the space left below the Top-docked
            // toolbar.
            canvasContainer.BringToFront();

            // The canvas needs canvasRenderControl to exist already; the tabs are built after it.
            InitCanvas();
            InitCcdSettingConfig();

            //配置文件允许动态修改CCD数量
            var projectSetting = ProjectManager.CurrentProject.LoadSetting<ProjectSetting>(ProjectSettingType.Project);
            // The add and delete CCD buttons only appear when the project setting allows the
            // number of flows to change; a null setting hides them.
            if (projectSetting != null && projectSetting.AllowModifyImageProcessFlowConfigNumber)
            {
                xtraTabControlCCD.CustomHeaderButtons.AddRange(new CustomHeaderButton[]
                {
                    new CustomHeaderButton(ButtonPredefines.Up, "添加CCD",30,true,true,ImageLocation.MiddleCenter,null,null,"添加CCD",ADD_CCD,null,true),
                    new CustomHeaderButton(ButtonPredefines.Down, "删除CCD",35,true,true,ImageLocation.MiddleCenter,null,null,"删除CCD",DELETE_CCD,null,true),
                });
                xtraTabControlCCD.CustomHeaderButtonClick += XtraTabControlCCD_CustomHeaderButtonClick;
            }
        }

        private void InitCcdSettingConfig()
        {
            // Rebuilds everything from the project's current flows. Both dictionaries are
            // cleared so the keys can be added again.
            xtraTabControlCCD.SuspendLayout();
            // The old pages, with their tab controls and setting views, are disposed once removed.
            var oldPages = xtraTabControlCCD.TabPages.ToArray();
            xtraTabControlCCD.TabPages.Clear();
            foreach (var page in oldPages) page.Dispose();
            _imageProcessFlows.Clear();
            _ccdConfigDictionary.Clear();

            // Each flow's Index becomes the key in both dictionaries and the Tag of its page. Two
            // flows with the same Index would make Dictionary.Add throw.
            _configs = UiInteractionMgr.GetImageProcessFlows.ToArray();
            foreach (var imageProcessFlow in _configs)
            {
                int ccdIndex = imageProcessFlow.Index;
                _imageProcessFlows.Add(ccdIndex, imageProcessFlow);
                _ccdConfigDictionary.Add(ccdIndex, new List<CameraSettingView>());

                // The Tag holds the CCD index rather than the position; the delete handler and
                // OnVisibleChanged read it back.
                XtraTabPage ccdPage = new XtraTabPage
                {
                    Dock = DockStyle.Fill,
                    Text = imageProcessFlow.Name,
                    Tag = ccdIndex
                };
                XtraTabControl ccdCameraSettingTabControl = new XtraTabControl();//存放所有复拍数据
                // BeginInit/EndInit bracket the setup of the inner tab control; EndInit runs only
                // after the page is attached to the outer tabs.
                ccdCameraSettingTabControl.BeginInit();
                ccdCameraSettingTabControl.Dock = DockStyle.Fill;
                ccdCameraSettingTabControl.Tag = ccdIndex;//标识那个相机，()
                //配置文件允许动态修改相机配置数量
                if (imageProcessFlow.AllowModifyCameraConfigNumber)
                {
                    ccdCameraSettingTabControl.CustomHeaderButtons.AddRange(new CustomHeaderButton[]
                    {
                     new CustomHeaderButton(ButtonPredefines.Up, "添加配置",30,true,true,ImageLocation.MiddleCenter,null,null,"添加配置",ADD_CONFIG,null,true),
                    new CustomHeaderButton(ButtonPredefines.Down, "删除配置",35,true,true,ImageLocation.MiddleCenter,null,null,"删除配置",DELETE_CONFIG,null,true),
                    });
                    ccdCameraSettingTabControl.CustomHeaderButtonClick += TabPageContainer_CustomHeaderButtonClick;
                }

                // Position i is also the config index that InsertTabControlConsecutive looks up in
                // CameraConfigs, so the pages come out in config order.
                for (int i = 0; i < imageProcessFlow.CameraConfigs.Count; i++)//存放复拍牌，复拍牌中存放相机配置信息
                {
                    InsertTabControlConsecutive(ccdCameraSettingTabControl, imageProcessFlow, i);
                }
                // Each CCD opens on its first repeat-capture page, which is config 0.
                ccdCameraSettingTabControl.SelectedTabPageIndex = 0;
                ccdPage.Controls.Add(ccdCameraSettingTabControl);

                xtraTabControlCCD.TabPages.Add(ccdPage);
                ccdCameraSettingTabControl.EndInit();
            }
            xtraTabControlCCD.ResumeLayout(false);
            // This selects by position. For example, _defaultTabIndex 1 selects the second flow's
            // page, whatever that flow's Index is.
            xtraTabControlCCD.SelectedTabPageIndex = _defaultTabIndex;
        }

        private void XtraTabControlCCD_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {
            //添加和删除CCD
            if (sender is XtraTabControl tagPageCcdConfig && e.Button.Tag != null)
            {
                ImageProcessFlowConfig imageProcessFlow;

                switch (e.Button.Tag.ToString())
                {
                    case ADD_CCD:
                        // The new flow goes into the project and a notification is sent. No page
                        // is added here; the tabs only change when InitCcdSettingConfig runs
                        // again.
                        imageProcessFlow = UiInteractionMgr.CurrentProject.CreateProcessFlow();
                        UiInteractionMgr.CurrentProject.AddProcessFlow(imageProcessFlow);

                        EventNotificationCenter.Send(new CCDOperationNotificationData
                        {
                            CcdIndex = imageProcessFlow.Index,
                            Type = CCDOperationNotificationData.OperationType.Add
                        });
                        break;
                    case DELETE_CCD:
                        // The last remaining CCD cannot be deleted; a warning is shown instead.
                        if (tagPageCcdConfig.TabPages.Count == 1)
                        {
                            XtraMessageBox.Show("不能删除唯一的CCD", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        else if (XtraMessageBox.Show($"确定要删除 {tagPageCcdConfig.SelectedTabPage.Text} 吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The flow is deleted by the Index stored in the page Tag, not by tab
                            // position, so it still matches when the indices have gaps.
                            var ccdIndex = (int)tagPageCcdConfig.SelectedTabPage.Tag;
                            UiInteractionMgr.CurrentProject.DeleteProcessFlow(ccdIndex);

                            EventNotificationCenter.Send(new CCDOperationNotificationData
                            {
                                CcdIndex = ccdIndex,
                                Type = CCDOperationNotificationData.OperationType.Delete
                            });
                        }
                        break;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Used only for the timing written to the debug log.
            int tickCount = Environment.TickCount;

            LightControllerSetting lightControllerSetting = ProjectManager.CurrentProject.LoadSetting<LightControllerSetting>(ProjectSettingType.LightController);
            // A blank controller Id skips the lookup. An Id with no matching controller shows a
            // warning but does not stop loading.
            if (!string.IsNullOrWhiteSpace(lightControllerSetting.Id))
            {
                _lightController = PluginManager.Instance.GetFactory<ILightControllerFactory>().GetController(lightControllerSetting.Id);
                if (_lightController == null) MessageCenter.Instance.Warn("光源控制器连接失败:" + lightControllerSetting.Id, MessageMode.MessageBox);
            }
            // Set before base.OnLoad so that handlers raised while the form first shows already
            // see the form as loaded.
            _isLoadForm = true;
            base.OnLoad(e);
            LoggerHelper.Debug($"OnLoad Finished {Environment.TickCount - tickCount}ms");
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Debug.WriteLine($"FrmCameraConfig OnHandleDestroyed Trigger!");
            // Unsubscribing first stops preview and setting notifications from reaching a form
            // whose canvas is about to be disposed.
            EventNotificationCenter.UnSubscribe(_eventSubcribes.ToArray());
            DisposeCanvas();
            // Cancels a running capture loop. The loop also returns on its own once
            // IsHandleCreated turns false.
            StopCapture();

            _lastBitmap?.Dispose();
            base.OnHandleDestroyed(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            bool isVisible = Visible;
            Debug.WriteLine($"FrmCameraConfig OnVisibleChanged Trigger,visible:{isVisible}!");

            if (!_isLoadForm) return;
            // While continuous capture is on, clicking the button toggles it off, so hiding the
            // dialog stops the camera loop and resets the button.
            if (_isContinueCapture) btnContinuousFeth.PerformClick();
            // When the form is shown, the tab whose Tag equals _defaultTabIndex is selected. If no
            // tab has that Tag, the selection becomes null.
            if (isVisible) xtraTabControlCCD.SelectedTabPage = xtraTabControlCCD.TabPages.FirstOrDefault(x => ((int)x.Tag) == _defaultTabIndex);//显示当前窗体的时候
            base.OnVisibleChanged(e);
        }

        #region 画布

        /// <summary>
        /// canvas init
        /// </summary>
        private void InitCanvas()
        {
            // The canvas paints into canvasRenderControl; its events drive panning, repainting,
            // the Ctrl state and the zoom bar.
            _canvas = new SysaLix.EasyCanvas.Canvas(canvasRenderControl)
            {
                Name = "CameraViewer",
                BackColor = Color.FromArgb(86, 86, 86)
            };
            _canvas.MouseMove += Canvas_MouseMove;
            _canvas.MouseUp += Canvas_MouseUp;
            _canvas.MouseDown += Canvas_MouseDown;
            _canvas.KeyDown += Canvas_KeyDown;
            _canvas.KeyUp += Canvas_KeyUp;
            _canvas.ScaleChanged += Canvas_ScaleChanged;
        }

        private void DisposeCanvas()
        {
            _canvas?.Dispose();
        }

        private void Canvas_KeyUp(object sender, CanvasKeyEventArgs e)
        {
            // KeyDown and KeyUp both read the Control flag from the current key data, so releasing
            // Ctrl sets the field back to false.
            _isCtrlDown = e.KeyData.HasFlag(Keys.Control);
        }

        private void Canvas_KeyDown(object sender, CanvasKeyEventArgs e)
        {
            _isCtrlDown = e.KeyData.HasFlag(Keys.Control);
        }

        private void Canvas_MouseDown(object sender, MouseEventArgs e)
        {
            // The container keeps the press point for its pan and pop-up menu handling.
            canvasContainer.MouseDownPoint = e.Location;
            if (e.Button == MouseButtons.Right)
            {
                // A right-button press switches to the pan tool while the button is held;
                // Canvas_MouseUp releases it and opens the container's menu.
                _canvas.SelectTool("PanTool");
            }
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Every mouse move repaints the canvas, so tool overlays follow the cursor.
            _canvas.Invalidate();
        }

        private void Canvas_MouseUp(object sender, MouseEventArgs e)
        {
            Debug.WriteLine($"Canvas_MouseUp MouseButtons:{e.Button}");
            if (e.Button == MouseButtons.Right)
            {
                _canvas.CancelSelectTool();
                canvasContainer.ShowPopMenu(e);
            }
        }

        private void CanvasRenderControl_SizeChanged(object sender, EventArgs e)
        {
            if (!_isLoadForm) return;
            Debug.WriteLine($"{Name} CanvsContainer_SizeChanged Trigger");
        }

        private void Canvas_ScaleChanged(object sender, ScaleChangedEventArgs e)
        {
            var tag = _canvas.Name;
            Debug.WriteLine($"Canvas_ScaleChanged Tag:{tag},Current Focused Tag:{_canvas.Name},Scale:{_canvas.Scale}");
            // The zoom bar stores scale × 10000; for example scale 1.5 becomes 15000. Its range of
            // 200 to 640000 spans 2% to 6400%. Setting Value raises zoomImageBar_EditValueChanged,
            // which applies the same scale again and updates the percent label.
            zoomImageBar.Value = Convert.ToInt32(_canvas.Scale * 10000);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The wheel zooms the canvas; base.OnMouseWheel still runs afterwards.
            OnMouseWheelScale(e);
            base.OnMouseWheel(e);
        }

        private void OnMouseWheelScale(MouseEventArgs e)
        {
            var currentScale = _canvas.Scale;
            // A negative Delta (wheel toward the user) steps to the next smaller level in
            // ScaleLevel; a positive Delta steps to the next larger one.
            var zoom = e.Delta < 0 ? ScaleLevel.Zoom.ZoomOut : ScaleLevel.Zoom.ZoomIn;
            var nextScale = ScaleLevel.GetNextScale(currentScale, zoom);

            Debug.WriteLine($"OnMouseWheelScale=>e:{e.X},{e.Y} ,Canvas Tag:{_canvas.Name},CurrentScale:{currentScale},Next:{nextScale}");
            // With Ctrl held, the zoom keeps the point under the cursor in place; otherwise it
            // centres the image in the container.
            if (_isCtrlDown)
            {
                _canvas.SetScale(nextScale, e.Location);
            }
            else { _canvas.SetScale(nextScale, PositionType.CenterCointainer); }

            _canvas.Invalidate();
        }

        private void zoomImageBar_EditValueChanged(object sender, EventArgs e)
        {
            var value = zoomImageBar.Value;

            // Converts bar units back to a scale: for example 5000 gives 0.5. The P0 format
            // multiplies by 100, so the label shows "50%".
            var scale = value / 10000.0f;
            _canvas.SetScale(scale, PositionType.CenterCointainer);
            _canvas.Invalidate();

            labZoomPercent.Text = scale.ToString("P0");
            Debug.WriteLine($"ZoomBar EditValueChanged Trigger Finished,Canvas:{_canvas.Name},value:{value},Scale:{scale}。");
        }

        private void btnFitImage_Click(object sender, EventArgs e)
        {
            AutoFitImage();
        }

        /// <summary>
        /// 自适应拖拽控件
        /// </summary>
        public void AutoFitImage()
        {
            // Fits the whole image into the view; Canvas_ScaleChanged then moves the zoom bar to
            // the new scale.
            _canvas.FitView();
            _canvas.Invalidate();
            Debug.WriteLine($"AutoFitImage Tag:{_canvas.Name},Scale:{_canvas.Scale}");
        }
        #endregion

        #region 事件处理区

        /// <summary>
        /// 由多相机配置变更通知中心触发
        /// </summary>
        /// <param name="e"></param>
        private void OnCcdSettingChangedHandler(CcdSettingChangedEventNotificationData e)
        {
            // Only the Init mode rebuilds. A rebuild recreates every page from the project's
            // current flows, so edits not yet saved in the views are lost.
            if (!IsHandleCreated || e.ChangeMode != EventNotificationChangeMode.Init) return;

            int tick = Environment.TickCount;
            InitCcdSettingConfig();
            Debug.WriteLine($"FrmCameraConfig OnCcdSettingChangedHandler Trigger Finished,{Environment.TickCount - tick}ms");
        }

        private void OnImagePreprocessorPreviewHandler(PreprocessorPreviewNotification e)
        {
            // Previews are ignored while the form is hidden or not yet created, and when the
            // notification has no preprocessor list.
            if (!IsHandleCreated || !Visible) return;
            if (e?.Preprocessors == null) return;

            // There must be an 8-bit or 24-bit image from an earlier capture or file load;
            // otherwise the user is asked to fetch an image first.
            if (!_lastBitmap.Is8Or24Bitmap())
            {
                XtraMessageBox.Show("当前没有需要处理的图像，请先取图!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Works on a clone so _lastBitmap stays unchanged; each preview starts from the same
            // captured image. The result is only drawn on the canvas and does not replace
            // _lastBitmap.
            Bitmap bmp = _lastBitmap.CloneBitmap();
            var cameraSettingView = GetFocusedCameraSettingView();
            if (cameraSettingView?.CameraConfig?.Preprocessors != null)
            {
                // Runs the notification's preprocessor list through the focused view's config
                // preprocessors. A failure shows its message and leaves the canvas unchanged.
                OperationResult<Bitmap> opResult = cameraSettingView.CameraConfig.Preprocessors.Run(bmp, e.Preprocessors, null, null);
                if (opResult.Success)
                {
                    SetCanvasImage(opResult.Data);
                }
                else
                {
                    XtraMessageBox.Show("预处理出错，" + opResult.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// When one view changes the base camera information, every other view of the same CCD is
        /// updated from it, so all repeat-capture pages of a CCD describe the same camera.
        /// </summary>
        private void OnCameraBaseInfoChangedHandler(object sender, EventArgs e)
        {
            if (!(sender is CameraSettingView currentCameraSetting)) return;

            Debug.WriteLine($"OnCameraIdChangedHandler Trigger,{currentCameraSetting.Tag} CameraId:{currentCameraSetting.Camera.Id},IsFirst:{currentCameraSetting.IsFirstConfig}");

            var ccdIndex = currentCameraSetting.CcdIndex;
            foreach (var view in _ccdConfigDictionary[ccdIndex])
            {
                Debug.WriteLine($"{view.Tag} {view.Camera.Id} {view.Camera.Model}");
                if (view == currentCameraSetting) continue;
                view.UpdateCameraUi(currentCameraSetting);
            }
        }
        #endregion

        private void CloseLabel_Click(object sender, EventArgs e)
        {
            // Unlike BtnCancel_Click, this never saves, even after repeat-capture pages were added
            // or deleted.
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel still saves every page when a repeat-capture page was added or deleted in this
            // session. Otherwise the pages' copies are dropped with their edits. Escape also ends up
            // here, because this button is the form's CancelButton.
            if (_isModifyConfig) SaveCameraConfig();
            _isModifyConfig = false;

            DialogResult = DialogResult.Cancel;
            Hide();//防止无法重新加载相机持续问题
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Saves before hiding, so listeners of the finished notification run while the dialog
            // is still visible.
            SaveCameraConfig();
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void fullScreenLabel_Click(object sender, EventArgs e)
        {
            // Toggles between maximized and normal and swaps the label's icon in imageCollection1.
            if (WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
                fullScreenLabel.Appearance.ImageIndex = 5;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                fullScreenLabel.Appearance.ImageIndex = 2;
            }
        }

        #region 复拍

        private void TabPageContainer_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {
            //添加,删除配置（复拍）
            if (sender is XtraTabControl tagPageCcdConfig && e.Button.Tag != null)
            {
                // The inner tab control's Tag holds its CCD index, set in InitCcdSettingConfig.
                var ccdIndex = tagPageCcdConfig.Tag.ToString().ParseInt();

                switch (e.Button.Tag.ToString())
                {
                    case ADD_CONFIG:
                        // The new config index equals the current page count, so the page is
                        // appended: with 3 pages it becomes config 3, labelled "4".
                        InsertTabControlConsecutive(tagPageCcdConfig, _imageProcessFlows[ccdIndex], tagPageCcdConfig.TabPages.Count, true);
                        _isModifyConfig = true;
                        break;
                    case DELETE_CONFIG:
                        // The selected inner page's Tag is its 0-based config index, kept current
                        // by UpdateCcdSettingConfig.
                        var ccdConfigIndex = ((XtraTabPage)tagPageCcdConfig.SelectedTabPage).Tag.ToString().ParseInt();
                        DeleteConfig(ccdIndex, ccdConfigIndex, tagPageCcdConfig);
                        break;
                }
            }
        }

        private void DeleteConfig(int ccdIndex, int ccdConfigIndex, XtraTabControl tagPageCcdConfig)
        {
            // Config 0 cannot be deleted; its view is the first in the CCD's list, from which the
            // camera and the other CCD-level values are saved.
            if (ccdConfigIndex == 0)
            {
                XtraMessageBox.Show("不能删除默认的相机配置", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (tagPageCcdConfig.TabPages.Count == 1)
            {
                XtraMessageBox.Show("不能删除唯一的配置", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var imageProcessFlow = _imageProcessFlows[ccdIndex];
            // A config that has a registered reference image for this CCD cannot be deleted; the
            // message lists the reference codes found.
            string[] codes = imageProcessFlow.ReferenceImages.Values
                .Where(x => x.CameraIndex == ccdIndex && x.CameraConfigIndex == ccdConfigIndex)
                .Select(x => x.Code)
                .ToArray();
            if (codes.Length != 0)
            {
                XtraMessageBox.Show($"复拍{ccdConfigIndex + 1}已注册基准图像,无法删除！基准图像编号:{string.Join("，", codes)}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand); return;
            }

            if (XtraMessageBox.Show($"确定要删除CCD{ccdIndex + 1}的配置{ccdConfigIndex + 1}吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Views are found by their "ccd-config" Tag; for example "0-2" is CCD 0, config 2.
            var cameraSettingView = _ccdConfigDictionary[ccdIndex].FirstOrDefault(x => x.Tag?.ToString() == $"{ccdIndex}-{ccdConfigIndex}");

            var xtraTabPage = (XtraTabPage)cameraSettingView?.Parent;

            // The page is removed only when the view was in the list. The remaining pages are then
            // renumbered.
            if (_ccdConfigDictionary[ccdIndex].Remove(cameraSettingView))
            {
                tagPageCcdConfig.TabPages.Remove(xtraTabPage);
                // Renumbering keeps page Tags, view Tags and config indices contiguous from 0,
                // which the next add and SaveCameraConfig depend on.
                UpdateCcdSettingConfig(tagPageCcdConfig);

                _isModifyConfig = true;
            }
        }

        #endregion 复拍

        public int GetFocusedImageProcessFlowIndex()
        {
            // Returns the tab position, not the flow's Index; the two differ once flows have been
            // deleted.
            return xtraTabControlCCD.SelectedTabPageIndex;
        }

        private CameraSettingView GetFocusedCameraSettingView()
        {
            // Relies on the layout built by InitCcdSettingConfig: a CCD page's first control is
            // its inner tab control, and a repeat page's first control is its view. The result is
            // null when nothing is selected.
            var ccdConfig = xtraTabControlCCD.SelectedTabPage?.Controls[0] as XtraTabControl;
            return ccdConfig?.SelectedTabPage?.Controls[0] as CameraSettingView;
        }

        #region 交互管理

        /// <summary>
        /// 保存相机配置-退出
        /// </summary>
        private void SaveCameraConfig()
        {
            //取出所有CCD的相机配置
            var keys = UiInteractionMgr.GetImageProcessFlows.Select(x => x.Index).ToArray();
            // Each project flow's Index must have an entry in _ccdConfigDictionary, which
            // InitCcdSettingConfig creates. A flow added without a rebuild would make the lookup
            // throw.
            for (int i = 0; i < keys.Length; i++)
            {
                var imageProcessFlow = UiInteractionMgr.GetImageProcessFlow(keys[i]);
                // The camera comes from the first view. The configs come from every view in tab
                // order, which after renumbering matches their Index values.
                imageProcessFlow.Camera = GetCamera(keys[i]);
                imageProcessFlow.CameraConfigs = GetCameraConfig(keys[i]);
                // The camera's trigger source follows config 0, the first repeat-capture page.
                imageProcessFlow.Camera.SetTriggerSource(imageProcessFlow.CameraConfigs[0].TriggerInfo.TriggerSource);

                imageProcessFlow.MonitorPort = GetFeedPort(keys[i]);
                imageProcessFlow.DetectThreadCount = GetDetectThreadCount(keys[i]);
                imageProcessFlow.SingalNeglectCount = GetIgnoreSingalCount(keys[i]);
            }
            // All flows are written to the project first; the finished notification is published
            // only after that.
            UiInteractionMgr.CurrentProject.SaveProcessFlows();

            CcdConfigFinishedEventNotificationData eventNotificationData = new CcdConfigFinishedEventNotificationData
            {
                Sender = this
            };
            EventNotificationCenter.Publish(eventNotificationData);
        }

        /// <summary>
        /// Wraps the live dictionary instead of copying it, so readers see the flows of the latest
        /// rebuild.
        /// </summary>
        public ReadOnlyDictionary<int, ImageProcessFlowConfig> ImageProcessFlows => new ReadOnlyDictionary<int, ImageProcessFlowConfig>(_imageProcessFlows);

        /// <summary>
        /// 添加一个相机配置（复拍）页
        /// </summary>
        /// <param name="tabControl">CCD相机配置容器</param>
        /// <param name="imageProcessFlow">CCD处理流程配置</param>
        /// <param name="configIndex">CCD中的配置相机序号（复拍序号）</param>
        /// <param name="isNewAdded">是否新添加的配置（复制第一个配置）</param>
        private void InsertTabControlConsecutive(XtraTabControl tabControl, ImageProcessFlowConfig imageProcessFlow, int configIndex, bool isNewAdded = false)
        {
            int tick = Environment.TickCount;
            var ccdIndex = imageProcessFlow.Index;
            // The page title is 1-based for display and the Tag is the 0-based config index.
            XtraTabPage subTabControlCameraSetting = new XtraTabPage
            {
                Text = $"{configIndex + 1}",
                Tag = configIndex
            };
            tabControl.TabPages.Add(subTabControlCameraSetting);

            ICamera camera = imageProcessFlow.Camera;
            ICameraConfig cameraConfig = null;
            imageProcessFlow.CameraConfigs.TryGetValue(configIndex, out cameraConfig);
            // The page edits a copy; SaveCameraConfig puts it into the project's flow.
            cameraConfig = cameraConfig.SerializingClone();
            //注:要在添加控件之前设置一些属性,否则会出现卡死情况
            CameraSettingView ucCameraSetting = new CameraSettingView
            {
                Dock = DockStyle.Fill,
                Tag = $"{ccdIndex}-{configIndex}",
            };
            LoggerHelper.Debug($"CCD{ccdIndex}-{configIndex} CameraSettingView InitializeComponent Finished, {Environment.TickCount - tick} ms");

            ucCameraSetting.CameraBaseInfoChangedHandler += OnCameraBaseInfoChangedHandler;

            // A new page copies the first view. UpdateCameraConfig first writes that view's edits
            // into its config, so the clone includes changes not yet saved, and the camera object
            // is shared.
            if (isNewAdded)
            {
                CameraSettingView firstCameraSettingView = _ccdConfigDictionary[ccdIndex].FirstOrDefault();
                firstCameraSettingView.UpdateCameraConfig();
                camera = firstCameraSettingView.Camera;

                cameraConfig = firstCameraSettingView.CameraConfig.Clone();
            }

            // Whether copied from the project or from the first view, the config takes the page's
            // index.
            cameraConfig.Index = configIndex;
            ucCameraSetting.InitData(imageProcessFlow, camera, cameraConfig);

            subTabControlCameraSetting.Controls.Add(ucCameraSetting);
            // Appended to the list in the same order the page was appended to the tabs, so list
            // order and page order stay the same.
            _ccdConfigDictionary[ccdIndex].Add(ucCameraSetting);

            LoggerHelper.Debug($"CCD{ccdIndex}-{configIndex} InsertTabControlConsecutive Finished, {Environment.TickCount - tick} ms");
        }

        /// <summary>
        /// 删除复拍后，重新赋值索引
        /// </summary>
        /// <param name="xtraTabControl"></param>
        private void UpdateCcdSettingConfig(XtraTabControl xtraTabControl)
        {
            // BeginUpdate/EndUpdate batch the title changes into one repaint.
            xtraTabControl.BeginUpdate();
            var ccdIndex = xtraTabControl.Tag.ToString().ParseInt();
            for (int i = 0; i < xtraTabControl.TabPages.Count; i++)
            {
                var tabPage = xtraTabControl.TabPages[i];
                // For example, after deleting config 1 out of 0, 1, 2, the old third page becomes
                // Text "2" and Tag 1, its view Tag "ccd-1" and its config Index 1.
                tabPage.Text = $"{i + 1}";
                tabPage.Tag = i;

                var cameraSetting = (CameraSettingView)tabPage.Controls[0];
                cameraSetting.Tag = $"{ccdIndex}-{i}";
                cameraSetting.CameraConfig.Index = i;
            }
            xtraTabControl.EndUpdate();
        }

        #region ICamera

        /// <summary>
        /// 获取相机
        /// </summary>
        public ICamera GetCamera(int index)
        {
            // Reads CCD-level values from the CCD's first view. An unknown index throws from the
            // dictionary lookup.
            var firstCameraSettingView = _ccdConfigDictionary[index].FirstOrDefault();
            return firstCameraSettingView.Camera;
        }

        public List<ICameraConfig> GetCameraConfig(int index)
        {
            var cameraConfigs = new List<ICameraConfig>();
            var cameraSettingViews = _ccdConfigDictionary[index];
            foreach (var cameraSettingView in cameraSettingViews)
            {
                // Writes each view's edits into its config before collecting it, so the list holds
                // the current values.
                cameraSettingView.UpdateCameraConfig();
                cameraConfigs.Add(cameraSettingView.CameraConfig);
            }
            return cameraConfigs;
        }

        public int GetFeedPort(int index)
        {
            var firstCameraSettingView = _ccdConfigDictionary[index].FirstOrDefault();
            return firstCameraSettingView.MonitorPort;
        }

        public int GetDetectThreadCount(int index)
        {
            var firstCameraSettingView = _ccdConfigDictionary[index].FirstOrDefault();
            return firstCameraSettingView.DetectThreadCount;
        }

        public int GetIgnoreSingalCount(int index)
        {
            var firstCameraSettingView = _ccdConfigDictionary[index].FirstOrDefault();
            return firstCameraSettingView.SingalNeglectCount;
        }

        #endregion
        #endregion

        #region 图像

        private void CanvasContainer_LoadLocalImageHandler(object sender, LoadLocalImageEventArgs e)
        {
            // An empty or missing list is ignored; only the first loaded image is shown.
            if (e.Images == null || e.Images.Count == 0) return;
            RefreshImage(e.Images.FirstOrDefault()?.BitmapImage);
        }

        private void BtnFetch_Click(object sender, EventArgs e)
        {
            try
            {
                FetchImage();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("图像采集出错：" + ex.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnContinuousFeth_Click(object sender, EventArgs e)
        {
            // The Tag string "Off"/"On" holds the toggle state and starts as "Off" in the
            // designer.
            var tag = btnContinuousFeth.Tag.ToString();
            if (tag == "Off")
            {
                btnContinuousFeth.Tag = "On";
                btnContinuousFeth.ButtonStyle = BorderStyles.Simple;
                btnContinuousFeth.Appearance.Options.UseBackColor = true;//很重要，若不使用将无法正常更新颜色

                StartCapture();
            }
            else
            {
                btnContinuousFeth.Tag = "Off";
                btnContinuousFeth.ButtonStyle = BorderStyles.Default;
                btnContinuousFeth.Appearance.Options.UseBackColor = false;

                StopCapture();
            }
            // Single fetch is disabled while continuous capture runs.
            btnFetch.Enabled = btnContinuousFeth.Tag.ToString() == "Off";
        }

        /// <summary>
        /// 缓存图像
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public Bitmap LoadBitmap(string filename)
        {
            // The pixels are copied into a new bitmap, so the result no longer depends on the file
            // stream that is closed when the using blocks end.
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                using (Bitmap myBitmap = new Bitmap(fs))
                {
                    Bitmap result = new Bitmap(myBitmap.Width, myBitmap.Height, myBitmap.PixelFormat);
                    // An indexed image, such as an 8-bit grayscale one, keeps its own palette.
                    if ((myBitmap.PixelFormat & PixelFormat.Indexed) != 0) result.Palette = myBitmap.Palette;
                    BitmapData r1 = myBitmap.LockBits(new Rectangle(Point.Empty, myBitmap.Size), ImageLockMode.ReadOnly, myBitmap.PixelFormat);
                    BitmapData r2 = result.LockBits(new Rectangle(Point.Empty, result.Size), ImageLockMode.ReadWrite, result.PixelFormat);
                    // Both bitmaps have the same size and pixel format and so the same stride. For
                    // example, a 640×480 24-bit image has stride 1920 and copies 921600 bytes.
                    NativeMethod.CopyMemory(r2.Scan0, r1.Scan0, (uint)r1.Stride * (uint)r1.Height);
                    myBitmap.UnlockBits(r1);
                    result.UnlockBits(r2);
                    return result;
                }
            }
        }

        /// <summary>
        /// 抓取图像
        /// </summary>
        private void FetchImage()
        {
            var cameraSettingView = GetFocusedCameraSettingView();
            // With no view focused there is nothing to capture, and the call returns without an
            // error.
            if (cameraSettingView == null) return;

            var camera = cameraSettingView.Camera;
            var cameraConfig = cameraSettingView.CameraConfig;

            bool is3DCameraFetchImageUseLightController = false;
            BeforeFetchingImageHandler?.Invoke(this, new FetchImageEventArgs(cameraSettingView.CcdIndex, cameraConfig.Index));

            // For a hard trigger with an output channel of 0 or more, that channel of the
            // project's IO controller is signalled before fetching. A negative channel skips this,
            // and a missing controller skips only the signal.
            if (cameraConfig.TriggerInfo.IsHardTrigger && cameraConfig.TriggerInfo.OutputChannelBeforeFetchingImage >= 0)
            {
                var ioSetting = UiInteractionMgr.CurrentProject.LoadSetting<IOControlSetting>(ProjectSettingType.IoController);
                var ioController = PluginManager.Instance.GetFactory<IIOControllerFactory>().GetController(ioSetting.Model.Id);
                if (ioController != null)
                {
                    ioController.Signal(cameraConfig.TriggerInfo.OutputChannelBeforeFetchingImage);
                }
                if (!camera.Is3DCamera) is3DCameraFetchImageUseLightController = false;
            }

            var opResult = CameraCaptureImageMgr.FetchSingleImage(new FetchSingleImageParam(cameraSettingView.CcdIndex, cameraConfig.Index, is3DCameraFetchImageUseLightController), camera, cameraConfig);
            // A failed fetch throws: BtnFetch_Click shows the message, and the continuous loop
            // logs it and ends.
            if (!opResult.Success) throw new Exception(opResult.Message);
            // For a 3D camera the displayed image is the 3D result's image; otherwise it is the 2D
            // bitmap.
            var bmp = camera.Is3DCamera ? opResult.Data.Image3D.Image : opResult.Data.BitmapImage;

            var args = new FetchImageEventArgs(cameraSettingView.CcdIndex, cameraConfig.Index, bmp);
            AfterFetchingImageHandler?.Invoke(this, args);
            // Shows the After subscribers' processed image when one was set, or else the raw
            // capture.
            RefreshImage(args.ProcessedImage == null ? args.Image : args.ProcessedImage);
        }

        /// <summary>
        /// 开始连续抓取图像
        /// </summary>
        private void StartCapture()
        {
            // Each start gets a new token source, and the loop keeps its own: StopCapture cancels
            // it before setting the field to null.
            var cancellationTokenSource = _cancellationTokenSource = new CancellationTokenSource();
            _isContinueCapture = true;
            Task.Run(() =>
            {
                // The loop checks its own captured token, so a later StartCapture with a new
                // source does not affect it.
                while (!cancellationTokenSource.IsCancellationRequested)
                {
                    // Ends the loop when the form is gone, before Invoke would need a live handle.
                    if (IsDisposed || !IsHandleCreated) return;
                    if (cancellationTokenSource.IsCancellationRequested) return;
                    try
                    {
                        // Invoke runs FetchImage on the UI thread and waits for it, so fetches
                        // never overlap.
                        Invoke(new Action(FetchImage));
                    }
                    catch (Exception e)
                    {
                        MessageCenter.Instance.Error("图像采集出错:" + e.Message);
                        break;
                    }
                    // The 50 ms pause between fetches limits the rate to at most about 20 images
                    // per second, minus the fetch time.
                    Thread.Sleep(50);
                }
                Debug.WriteLine("连续取图线程结束!");
            }, cancellationTokenSource.Token);
        }

        /// <summary>
        /// 停止连续抓取图像
        /// </summary>
        private void StopCapture()
        {
            // Does nothing when no loop is running, so it can be called freely, for example from
            // OnHandleDestroyed.
            if (_isContinueCapture == false) return;
            if (_cancellationTokenSource != null)
            {
                _cancellationTokenSource.Cancel();
                _cancellationTokenSource = null;
            }
            _isContinueCapture = false;
        }

        /// <summary>
        /// 更新Bitmap
        /// </summary>
        private void RefreshImage(Bitmap bmp)
        {
            // Only 8-bit and 24-bit bitmaps are accepted; a null or other format is ignored
            // without a message.
            if (!bmp.Is8Or24Bitmap()) return;

            _lastBitmap?.Dispose();
            // The form keeps its own clone, and the bitmap passed in goes to the canvas.
            _lastBitmap = bmp.CloneBitmap();
            SetCanvasImage(bmp);
        }

        private void SetCanvasImage(Bitmap bmp)
        {
            // The view is fitted only for the first image; later images keep the user's zoom and
            // position.
            bool isInitView = _canvas.Image == null;
            _canvas.SetInitBitmap(bmp);
            if (isInitView)
            {
                _canvas.FitView();
            }
            _canvas.Invalidate();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-owned components, including imageCollection1.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a toolbar and canvas area on the left of the splitter, the
        /// CCD tabs in the fixed right panel, and the title bar and OK/Cancel panel. OK is the
        /// AcceptButton and Cancel the CancelButton, so Enter and Escape reach their click
        /// handlers. The zoom bar runs from 200 to 640000 in scale × 10000 units.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCameraConfig));
            this.pnlBottomButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupMainContainer = new DevExpress.XtraEditors.GroupControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlTopbars = new System.Windows.Forms.TableLayoutPanel();
            this.zoomImageBar = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.labZoomPercent = new DevExpress.XtraEditors.LabelControl();
            this.btnFetch = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnFitImage = new DevExpress.XtraEditors.SimpleButton();
            this.btnContinuousFeth = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControlCCD = new DevExpress.XtraTab.XtraTabControl();
            this.pnlTopBar = new DevExpress.XtraEditors.PanelControl();
            this.closeLabel = new DevExpress.XtraEditors.LabelControl();
            this.fullScreenLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelFormTile = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottomButtons)).BeginInit();
            this.pnlBottomButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupMainContainer)).BeginInit();
            this.groupMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            this.pnlTopbars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomImageBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomImageBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlCCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopBar)).BeginInit();
            this.pnlTopBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottomButtons
            // 
            this.pnlBottomButtons.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.pnlBottomButtons.Appearance.Options.UseBackColor = true;
            this.pnlBottomButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottomButtons.Controls.Add(this.btnOK);
            this.pnlBottomButtons.Controls.Add(this.btnCancel);
            this.pnlBottomButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomButtons.Location = new System.Drawing.Point(2, 650);
            this.pnlBottomButtons.Name = "pnlBottomButtons";
            this.pnlBottomButtons.Padding = new System.Windows.Forms.Padding(5);
            this.pnlBottomButtons.Size = new System.Drawing.Size(966, 48);
            this.pnlBottomButtons.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btnOK.Appearance.BackColor2 = System.Drawing.Color.Brown;
            this.btnOK.Appearance.BorderColor = System.Drawing.Color.Brown;
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOK.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseBorderColor = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnOK.Location = new System.Drawing.Point(732, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(101, 38);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btnCancel.Appearance.BackColor2 = System.Drawing.Color.Brown;
            this.btnCancel.Appearance.BorderColor = System.Drawing.Color.Brown;
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseBorderColor = true;
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(853, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 38);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // groupMainContainer
            // 
            this.groupMainContainer.CaptionImageOptions.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.groupMainContainer.Controls.Add(this.splitContainerControl);
            this.groupMainContainer.Controls.Add(this.pnlTopBar);
            this.groupMainContainer.Controls.Add(this.pnlBottomButtons);
            this.groupMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMainContainer.Location = new System.Drawing.Point(1, 1);
            this.groupMainContainer.Name = "groupMainContainer";
            this.groupMainContainer.ShowCaption = false;
            this.groupMainContainer.Size = new System.Drawing.Size(698, 698);
            this.groupMainContainer.TabIndex = 3;
            this.groupMainContainer.Text = "相机设定";
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl.Location = new System.Drawing.Point(2, 39);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.pnlTopbars);
            this.splitContainerControl.Panel1.Text = "Panel";
            this.splitContainerControl.Panel2.Controls.Add(this.xtraTabControlCCD);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(966, 611);
            this.splitContainerControl.SplitterPosition = 424;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // pnlTopbars
            // 
            this.pnlTopbars.AutoSize = true;
            this.pnlTopbars.ColumnCount = 6;
            this.pnlTopbars.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pnlTopbars.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.pnlTopbars.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.pnlTopbars.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.pnlTopbars.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.pnlTopbars.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 287F));
            this.pnlTopbars.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlTopbars.Controls.Add(this.zoomImageBar, 4, 0);
            this.pnlTopbars.Controls.Add(this.labZoomPercent, 5, 0);
            this.pnlTopbars.Controls.Add(this.btnFetch, 1, 0);
            this.pnlTopbars.Controls.Add(this.btnFitImage, 3, 0);
            this.pnlTopbars.Controls.Add(this.btnContinuousFeth, 2, 0);
            this.pnlTopbars.Controls.Add(this.labelControl2, 0, 0);
            this.pnlTopbars.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopbars.Location = new System.Drawing.Point(0, 0);
            this.pnlTopbars.Name = "pnlTopbars";
            this.pnlTopbars.RowCount = 1;
            this.pnlTopbars.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlTopbars.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.pnlTopbars.Size = new System.Drawing.Size(532, 31);
            this.pnlTopbars.TabIndex = 3;
            // 
            // zoomImageBar
            // 
            this.zoomImageBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomImageBar.EditValue = 200;
            this.zoomImageBar.Location = new System.Drawing.Point(216, 0);
            this.zoomImageBar.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.zoomImageBar.Name = "zoomImageBar";
            this.zoomImageBar.Properties.Alignment = DevExpress.Utils.VertAlignment.Center;
            this.zoomImageBar.Properties.AllowUseMiddleValue = true;
            this.zoomImageBar.Properties.AutoSize = false;
            this.zoomImageBar.Properties.LargeChange = 1000;
            this.zoomImageBar.Properties.Maximum = 640000;
            this.zoomImageBar.Properties.Middle = 320000;
            this.zoomImageBar.Properties.Minimum = 200;
            this.zoomImageBar.Properties.SmallChange = 200;
            this.zoomImageBar.Size = new System.Drawing.Size(151, 31);
            this.zoomImageBar.TabIndex = 11;
            this.zoomImageBar.TabStop = false;
            this.zoomImageBar.ToolTip = "放大/缩小图像";
            this.zoomImageBar.Value = 200;
            this.zoomImageBar.EditValueChanged += new System.EventHandler(this.zoomImageBar_EditValueChanged);
            // 
            // labZoomPercent
            // 
            this.labZoomPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labZoomPercent.Location = new System.Drawing.Point(370, 3);
            this.labZoomPercent.Name = "labZoomPercent";
            this.labZoomPercent.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labZoomPercent.Size = new System.Drawing.Size(53, 25);
            this.labZoomPercent.TabIndex = 8;
            this.labZoomPercent.Text = "100%";
            // 
            // btnFetch
            // 
            this.btnFetch.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFetch.Appearance.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFetch.Appearance.Options.UseBackColor = true;
            this.btnFetch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFetch.ImageOptions.ImageIndex = 1;
            this.btnFetch.ImageOptions.ImageList = this.imageCollection1;
            this.btnFetch.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFetch.Location = new System.Drawing.Point(103, 3);
            this.btnFetch.Name = "btnFetch";
            this.btnFetch.Size = new System.Drawing.Size(30, 25);
            this.btnFetch.TabIndex = 9;
            this.btnFetch.Tag = "";
            this.btnFetch.ToolTip = "抓取单张图像";
            this.btnFetch.Click += new System.EventHandler(this.BtnFetch_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(20, 20);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "mult_img.png");
            this.imageCollection1.Images.SetKeyName(1, "single_img.png");
            this.imageCollection1.Images.SetKeyName(2, "zoom_out_map.png");
            this.imageCollection1.Images.SetKeyName(3, "循环1.png");
            this.imageCollection1.Images.SetKeyName(4, "关闭.png");
            this.imageCollection1.Images.SetKeyName(5, "全屏缩小.png");
            this.imageCollection1.Images.SetKeyName(6, "全屏显示.png");
            // 
            // btnFitImage
            // 
            this.btnFitImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFitImage.ImageOptions.ImageIndex = 2;
            this.btnFitImage.ImageOptions.ImageList = this.imageCollection1;
            this.btnFitImage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFitImage.Location = new System.Drawing.Point(175, 3);
            this.btnFitImage.Name = "btnFitImage";
            this.btnFitImage.Size = new System.Drawing.Size(30, 25);
            this.btnFitImage.TabIndex = 5;
            this.btnFitImage.ToolTip = "自适应图像";
            this.btnFitImage.Click += new System.EventHandler(this.btnFitImage_Click);
            // 
            // btnContinuousFeth
            // 
            this.btnContinuousFeth.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnContinuousFeth.Appearance.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnContinuousFeth.Appearance.Options.UseBackColor = true;
            this.btnContinuousFeth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnContinuousFeth.ImageOptions.ImageIndex = 0;
            this.btnContinuousFeth.ImageOptions.ImageList = this.imageCollection1;
            this.btnContinuousFeth.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnContinuousFeth.Location = new System.Drawing.Point(139, 3);
            this.btnContinuousFeth.Name = "btnContinuousFeth";
            this.btnContinuousFeth.Size = new System.Drawing.Size(30, 25);
            this.btnContinuousFeth.TabIndex = 2;
            this.btnContinuousFeth.Tag = "Off";
            this.btnContinuousFeth.ToolTip = "连续获取图像";
            this.btnContinuousFeth.Click += new System.EventHandler(this.BtnContinuousFeth_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(3, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(94, 25);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "采集图像";
            // 
            // xtraTabControlCCD
            // 
            this.xtraTabControlCCD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlCCD.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlCCD.Name = "xtraTabControlCCD";
            this.xtraTabControlCCD.Padding = new System.Windows.Forms.Padding(3);
            this.xtraTabControlCCD.Size = new System.Drawing.Size(424, 611);
            this.xtraTabControlCCD.TabIndex = 0;
            // 
            // pnlTopBar
            // 
            this.pnlTopBar.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.pnlTopBar.Appearance.Options.UseBackColor = true;
            this.pnlTopBar.ContentImage = Resources.SysaLix32;
            this.pnlTopBar.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlTopBar.Controls.Add(this.closeLabel);
            this.pnlTopBar.Controls.Add(this.fullScreenLabel);
            this.pnlTopBar.Controls.Add(this.labelFormTile);
            this.pnlTopBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopBar.Location = new System.Drawing.Point(2, 2);
            this.pnlTopBar.Name = "pnlTopBar";
            this.pnlTopBar.Padding = new System.Windows.Forms.Padding(45, 0, 0, 0);
            this.pnlTopBar.Size = new System.Drawing.Size(966, 37);
            this.pnlTopBar.TabIndex = 3;
            // 
            // closeLabel
            // 
            this.closeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.closeLabel.Appearance.ImageIndex = 4;
            this.closeLabel.Appearance.ImageList = this.imageCollection1;
            this.closeLabel.Appearance.Options.UseImageIndex = true;
            this.closeLabel.Appearance.Options.UseImageList = true;
            this.closeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.closeLabel.Location = new System.Drawing.Point(917, 2);
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.Size = new System.Drawing.Size(34, 33);
            this.closeLabel.TabIndex = 6;
            this.closeLabel.ToolTip = "关闭窗体";
            this.closeLabel.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Question;
            this.closeLabel.Click += new System.EventHandler(this.CloseLabel_Click);
            // 
            // fullScreenLabel
            // 
            this.fullScreenLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.fullScreenLabel.Appearance.ImageIndex = 2;
            this.fullScreenLabel.Appearance.ImageList = this.imageCollection1;
            this.fullScreenLabel.Appearance.Options.UseImageIndex = true;
            this.fullScreenLabel.Appearance.Options.UseImageList = true;
            this.fullScreenLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.fullScreenLabel.Location = new System.Drawing.Point(880, 2);
            this.fullScreenLabel.Name = "fullScreenLabel";
            this.fullScreenLabel.Size = new System.Drawing.Size(34, 30);
            this.fullScreenLabel.TabIndex = 4;
            this.fullScreenLabel.ToolTip = "全屏/缩放";
            this.fullScreenLabel.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.fullScreenLabel.Click += new System.EventHandler(this.fullScreenLabel_Click);
            // 
            // labelFormTile
            // 
            this.labelFormTile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelFormTile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelFormTile.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFormTile.Location = new System.Drawing.Point(47, 2);
            this.labelFormTile.Name = "labelFormTile";
            this.labelFormTile.Size = new System.Drawing.Size(58, 33);
            this.labelFormTile.TabIndex = 0;
            this.labelFormTile.Text = "相机设定";
            // 
            // FrmCameraConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Tile;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(970, 700);
            this.Controls.Add(this.groupMainContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.Name = "FrmCameraConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBase";
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottomButtons)).EndInit();
            this.pnlBottomButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupMainContainer)).EndInit();
            this.groupMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            this.pnlTopbars.ResumeLayout(false);
            this.pnlTopbars.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomImageBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomImageBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlCCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopBar)).EndInit();
            this.pnlTopBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
