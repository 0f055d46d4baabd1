/*
 * Main window of the inspection program. Load attaches the message sources, opens or creates the
 * project, initialises the devices, starts one FlawsView per camera and restores the saved OK/NG
 * totals. Workers publish Statistics objects that OnStatistics only stores; a 200 ms UI timer
 * shows the newest one and adds its counts to those totals in SummaryCounter. Ribbon buttons start
 * and stop ImageManager, reset the counters and open the settings dialogs. FormClosed undoes the
 * subscriptions and stops acquisition and the views.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using SeatBeltAppearanceInspectionSystem.App.Config;
using SeatBeltAppearanceInspectionSystem.App.Core;
using SeatBeltAppearanceInspectionSystem.App.Inspect;
using SeatBeltAppearanceInspectionSystem.App.Log;
using SeatBeltAppearanceInspectionSystem.Settings;
using SeatBeltAppearanceInspectionSystem.Tool;
using SeatBeltAppearanceInspectionSystem.UserControls;
using SeatBeltAppearanceInspectionSystem.ViewModel;
using SysaLix.AppUtils;
using SysaLix.ApplicationFramework.Forms;
using SysaLix.EasyVisionSystem;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSLib.Message;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using SysaLix.MultiLanguage;
using SysaLix.PluginCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SeatBeltAppearanceInspectionSystem
{
    /// <summary>
    /// Main window: inspection commands, one FlawsView per camera, the counters and the messages.
    /// </summary>
    public class FrmMain : RibbonForm, IComponentForm
    {
        private readonly IContainer components = new Container();
        private readonly List<FlawsView> _flawsViews = new List<FlawsView>();
        /// <summary>
        /// Subcribe appends its handles here, so FormClosed can release them all at once.
        /// </summary>
        private List<EventSubscribeResponse> _subscribes = new List<EventSubscribeResponse>();
        private readonly System.Windows.Forms.Timer _refreshTimer;
        private Statistics _statistics;
        /// <summary>
        /// The snapshot last drawn; compared by reference, so the timer redraws only when a new
        /// object has arrived.
        /// </summary>
        private Statistics _shownStatistics;
        // SummaryCounter continues from its saved counts: the inspection counts are added to these.
        private int _okBase;
        private int _ngBase;

        private BarButtonItem btnStart;
        private BarButtonItem btnStop;
        private BarButtonItem btnReset;
        private BarButtonItem btnCameraConfig;
        private BarButtonItem btnProject;
        private BarButtonItem btnFont;
        private TableLayoutPanel tblFlawsViews;
        private TableLayoutPanel tblCounters;
        private ListBox lstMessages;
        private Label lblTotal;
        private Label lblNgCount;
        private Label lblMarkCount;
        private Label lblMaxImageIndex;
        private Label lblOK;
        private Label lblNG;
        private Label lblYieldOK;
        private Label lblYieldNG;

        public FrmMain()
        {
            InitializeComponent();
            // At 200 ms the counters redraw at most five times a second, however fast frames are
            // published.
            _refreshTimer = new System.Windows.Forms.Timer(components) { Interval = 200 };
            _refreshTimer.Tick += RefreshTimer_Tick;
            Load += FrmMain_Load;
            FormClosed += FrmMain_FormClosed;
        }

        public IContainer GetContainer() => components;

        /// <summary>
        /// Builds one ribbon page with an inspection group and a settings group, and the layout.
        /// Docked controls are laid out from the last one added backwards. So tblCounters takes the
        /// top of pnlRight first, lblMessages goes under it, and lstMessages fills the rest.
        /// Likewise pnlRight takes the right edge before tblFlawsViews fills the remainder.
        /// </summary>
        private void InitializeComponent()
        {
            Name = "FrmMain";
            Text = "安全带外观检测系统";
            Size = new Size(1400, 900);
            StartPosition = FormStartPosition.CenterScreen;

            btnStart = NewBarItem("btnStart", "开始检测", BtnStart_ItemClick);
            btnStop = NewBarItem("btnStop", "停止检测", BtnStop_ItemClick);
            btnReset = NewBarItem("btnReset", "计数清零", BtnReset_ItemClick);
            btnCameraConfig = NewBarItem("btnCameraConfig", "相机配置", BtnCameraConfig_ItemClick);
            btnProject = NewBarItem("btnProject", "项目设置", BtnProject_ItemClick);
            btnFont = NewBarItem("btnFont", "字体", BtnFont_ItemClick);
            var groupInspect = new RibbonPageGroup("检测") { Name = "groupInspect" };
            groupInspect.ItemLinks.Add(btnStart);
            groupInspect.ItemLinks.Add(btnStop);
            groupInspect.ItemLinks.Add(btnReset);
            var groupSetting = new RibbonPageGroup("设置") { Name = "groupSetting" };
            groupSetting.ItemLinks.Add(btnCameraConfig);
            groupSetting.ItemLinks.Add(btnProject);
            groupSetting.ItemLinks.Add(btnFont);
            var pageHome = new RibbonPage("主页") { Name = "pageHome" };
            pageHome.Groups.Add(groupInspect);
            pageHome.Groups.Add(groupSetting);
            Ribbon.Pages.Add(pageHome);

            tblCounters = new TableLayoutPanel { Name = "tblCounters", Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };
            lblTotal = AddCounter("lblTotalCaption", "检测总数", "lblTotal");
            lblNgCount = AddCounter("lblNgCountCaption", "NG数", "lblNgCount");
            lblMarkCount = AddCounter("lblMarkCountCaption", "标记数", "lblMarkCount");
            lblMaxImageIndex = AddCounter("lblMaxImageIndexCaption", "帧序号", "lblMaxImageIndex");
            lblOK = AddCounter("lblOKCaption", "累计OK", "lblOK");
            lblNG = AddCounter("lblNGCaption", "累计NG", "lblNG");
            lblYieldOK = AddCounter("lblYieldOKCaption", "良率", "lblYieldOK");
            lblYieldNG = AddCounter("lblYieldNGCaption", "不良率", "lblYieldNG");

            lstMessages = new ListBox { Name = "lstMessages", Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };
            var lblMessages = new Label { Name = "lblMessages", Text = "消息", Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            var pnlRight = new Panel { Name = "pnlRight", Dock = DockStyle.Right, Width = 360 };
            pnlRight.Controls.Add(lstMessages);
            pnlRight.Controls.Add(lblMessages);
            pnlRight.Controls.Add(tblCounters);

            tblFlawsViews = new TableLayoutPanel { Name = "tblFlawsViews", Dock = DockStyle.Fill, RowCount = 1 };
            var pnlMain = new Panel { Name = "pnlMain", Dock = DockStyle.Fill };
            pnlMain.Controls.Add(tblFlawsViews);
            pnlMain.Controls.Add(pnlRight);
            Controls.Add(pnlMain);
            // Docked last, so it takes the room the ribbon leaves.
            pnlMain.BringToFront();
        }

        private BarButtonItem NewBarItem(string name, string caption, ItemClickEventHandler click)
        {
            var item = new BarButtonItem { Name = name, Caption = caption };
            item.ItemClick += click;
            Ribbon.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Adds one row to the two-column counter table, because cells fill left to right: a 12 pt
        /// caption on the left and a bold value, starting at "0", on the right; the value label is
        /// returned for later updates.
        /// </summary>
        private Label AddCounter(string captionName, string caption, string valueName)
        {
            var value = new Label { Name = valueName, Text = "0", AutoSize = true, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold) };
            tblCounters.Controls.Add(new Label { Name = captionName, Text = caption, AutoSize = true, Font = new Font(Font.FontFamily, 12f) });
            tblCounters.Controls.Add(value);
            return value;
        }

        /// <summary>
        /// Sets up what Program.OnApplicationExit releases, in the reverse order.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Message handlers are attached first, so anything reported during the initialisation
            // below already reaches the list.
            MessageCenter.Instance.MessageReceived += MessageCenter_MessageReceived;
            LoggerHelper.Instance.Message += LoggerHelper_Message;
            NativeMethod.TimeBeginPeriod(1);
            Startup.Init();
            // The project must be current before DeviceManager.Init, which takes each camera from
            // the current project's flows; without it no camera would be opened.
            OpenProject();
            DeviceManager.Instance.Init();

            var cameraCount = SettingManager.DeviceSetting.CameraCount;
            tblFlawsViews.ColumnCount = cameraCount;
            for (var i = 0; i < cameraCount; i++)
            {
                // Each column gets an equal share, e.g. two cameras give 50% each.
                tblFlawsViews.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cameraCount));
                // Created here, on the running UI thread, so the view's notifications reach it there.
                var view = new FlawsView(i + 1) { Name = $"flawsView{i + 1}", Dock = DockStyle.Fill, CameraIndex = i + 1 };
                tblFlawsViews.Controls.Add(view, i, 0);
                view.StartTask();
                _flawsViews.Add(view);
            }

            // The saved totals are captured before inspection runs; RefreshTimer_Tick adds the
            // session's counts on top of them.
            _okBase = SummaryCounter.Instance.OK;
            _ngBase = SummaryCounter.Instance.NG;
            // Attached before the Update below, so the restored totals can reach the labels
            // straight away.
            SummaryCounter.Instance.Updated += SummaryCounter_Updated;
            // The yields are not stored; Update computes them from the restored counts.
            SummaryCounter.Instance.Update();
            EventNotificationCenter.Subcribe<Statistics>(OnStatistics, ref _subscribes);
            MultilanguageManager.ApplyLanguage(this);
            _refreshTimer.Start();
            AddMessage(DateTime.Now, "Info", $"项目 {ProjectManager.CurrentProject.Name} 已打开");
        }

        /// <summary>
        /// Opens the project of AppConfig.CurrentFileFullPath; without one, a default project with
        /// one flow per camera (local-file camera and flaw tool) is created and remembered.
        /// </summary>
        private static void OpenProject()
        {
            var config = AppConfig.Instance;
            var dir = config.CurrentFileFullPath;
            if (string.IsNullOrWhiteSpace(dir))
            {
                dir = Path.Combine(AppSetting.Instance.ProjectDir, AppSetting.Instance.CurrentProjectName);
            }
            var project = Directory.Exists(dir) ? ProjectManager.OpenProject(dir) : ProjectManager.CreateProject(dir, SettingManager.DeviceSetting.CameraCount);
            ProjectManager.SetCurrentProject(project);
            // Written back only when the path differs, e.g. on a first run where no path was
            // stored, so the config is not saved on every start.
            if (config.CurrentFileFullPath != project.Dir)
            {
                config.CurrentFileFullPath = project.Dir;
                config.Save();
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops first, so no Tick touches the counters while the rest is torn down.
            _refreshTimer.Stop();
            EventNotificationCenter.UnSubscribe(_subscribes.ToArray());
            // The singletons would otherwise keep calling this closed form's handlers, and their
            // BeginInvoke would target a disposed handle.
            MessageCenter.Instance.MessageReceived -= MessageCenter_MessageReceived;
            LoggerHelper.Instance.Message -= LoggerHelper_Message;
            SummaryCounter.Instance.Updated -= SummaryCounter_Updated;
            ImageManager.Instance.Stop();
            foreach (var view in _flawsViews)
            {
                view.Stop();
            }
        }

        private void BtnStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImageManager.Instance.Start();
        }

        private void BtnStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImageManager.Instance.Stop();
        }

        private void BtnReset_ItemClick(object sender, ItemClickEventArgs e)
        {
            InspectContext.Instance.ResetCounts();
            // The NgImageProcessor worker increments this counter, so it is cleared atomically.
            Interlocked.Exchange(ref NgImageProcessor.Instance._markCount, 0);
            // With the bases at zero, the next tick writes only the new session's counts into
            // SummaryCounter.
            _okBase = _ngBase = 0;
            // Both snapshots are dropped, so the timer waits for a new Statistics instead of
            // redrawing the old one.
            _statistics = null;
            _shownStatistics = null;
            ShowStatistics(new Statistics());
            SummaryCounter.Instance.Reset();
        }

        private void BtnCameraConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ImageManager.Instance.IsRunning)
            {
                MessageCenter.Instance.Warn("请先停止检测，再配置相机");
                return;
            }
            // One flow per camera index; indexes without a flow are left out, so the array can be
            // shorter than CameraCount.
            var flows = Enumerable.Range(0, SettingManager.DeviceSetting.CameraCount)
                .Select(i => ProjectManager.CurrentProject.GetImageProcessFlow(i))
                .Where(flow => flow != null)
                .ToArray();
            using (var frm = new FrmCameraConfig(0, flows))
            {
                frm.ShowDialog(this);
            }
        }

        private void BtnProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new FrmProject())
            {
                frm.ShowDialog(this);
            }
        }

        private void BtnFont_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var dialog = new FontDialog { Font = Font })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) LanguageFormProvider.ChangeFormFont(dialog.Font);
            }
        }

        /// <summary>
        /// Runs on an inspection worker; the timer shows the latest counts on the UI thread.
        /// </summary>
        private void OnStatistics(Statistics statistics)
        {
            // Only the reference is stored; a reference write is atomic, so the UI thread sees the
            // old or the new object whole.
            _statistics = statistics;
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // Read once, so the checks and the display use the same object even if the worker
            // replaces it meanwhile.
            var statistics = _statistics;
            if (statistics == null || statistics == _shownStatistics) return;
            _shownStatistics = statistics;
            ShowStatistics(statistics);
            // OK is total minus NG, floored at zero. For example, Total 120 and NgCount 7 give ok
            // 113; with bases 1000 and 50, SummaryCounter becomes OK 1113 and NG 57.
            var ok = (int)Math.Max(0, statistics.Total - statistics.NgCount);
            var ng = (int)statistics.NgCount;
            // Written only when a total changed, so a new snapshot with the same counts causes no
            // extra Update.
            if (SummaryCounter.Instance.OK != _okBase + ok || SummaryCounter.Instance.NG != _ngBase + ng)
            {
                SummaryCounter.Instance.OK = _okBase + ok;
                SummaryCounter.Instance.NG = _ngBase + ng;
                SummaryCounter.Instance.Update();
            }
        }

        private void ShowStatistics(Statistics statistics)
        {
            lblTotal.Text = statistics.Total.ToString();
            lblNgCount.Text = statistics.NgCount.ToString();
            lblMarkCount.Text = statistics.MarkCount.ToString();
            lblMaxImageIndex.Text = statistics.MaxImageIndex.ToString();
        }

        private void SummaryCounter_Updated(object sender, EventArgs e)
        {
            if (InvokeRequired) BeginInvoke(new Action(ShowSummary));
            else ShowSummary();
        }

        private void ShowSummary()
        {
            var counter = SummaryCounter.Instance;
            lblOK.Text = counter.OK.ToString();
            lblNG.Text = counter.NG.ToString();
            lblYieldOK.Text = counter.YieldOK.ToString("P1");
            lblYieldNG.Text = counter.YieldNG.ToString("P1");
        }

        private void MessageCenter_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            AddMessage(e.Time, e.Kind.ToString(), e.Message);
        }

        private void LoggerHelper_Message(object sender, MessageEventArgs e)
        {
            // A log entry without text shows its exception's message; if both are missing, the
            // text is empty.
            AddMessage(e.DateTime, e.Level.ToString(), e.Message ?? e.Exception?.Message);
        }

        /// <summary>
        /// Newest first; messages may come from any thread.
        /// </summary>
        private void AddMessage(DateTime time, string level, string message)
        {
            // Calls from other threads re-post themselves with the same arguments and run again on
            // the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => AddMessage(time, level, message)));
                return;
            }
            // Once the list holds 501 entries, the one at index 500, the oldest, is dropped.
            lstMessages.Items.Insert(0, $"{time:HH:mm:ss} [{level}] {message}");
            if (lstMessages.Items.Count > 500) lstMessages.Items.RemoveAt(500);
        }
    }
}
