/*
 * Shows the latest flaw image for one camera. It subscribes to flaw-refresh notifications and
 * keeps only results whose camera index equals its own 0-based CameraNumber. For each such result
 * it draws every output ROI as a rotated red rectangle on a copy of the image, loads that into the
 * canvas and fills the header labels. The header captions turn red on each match and go back to
 * white on the first notification that arrives more than two seconds later. UpdateIndicateData
 * derives a per-camera subset from the full flaw list, a loop started by StartTask and cancelled
 * by Stop trims that subset, and double-clicking the canvas rebuilds the saved image's path from
 * the label texts to open it.
 */
using SysaLix.EVSCore.AlgorithmTools;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSLib;
using SysaLix.EVSLib.Settings;
using SeatBeltAppearanceInspectionSystem.App.Core;
using SeatBeltAppearanceInspectionSystem.Business;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SeatBeltAppearanceInspectionSystem.UserControls
{
    public partial class FlawsView : UserControl
    {
        /// <summary>
        /// Filled by EventNotificationCenter.Subcribe through its ref parameter, so it holds this
        /// view's subscription records.
        /// </summary>
        private List<EventSubscribeResponse> _eventSubcribes = new List<EventSubscribeResponse>();
        /// <summary>
        /// Full list of flaw records; _listIndicate holds references to the same objects, not
        /// copies.
        /// </summary>
        private List<FlawInfo> _list = new List<FlawInfo>();
        private List<FlawInfo> _listIndicate = new List<FlawInfo>();

        /// <summary>
        /// Replaced by each StartTask call; Stop cancels whichever source is current.
        /// </summary>
        private CancellationTokenSource _stop = new CancellationTokenSource();
        /// <summary>
        /// Taken only by UpdateIndicateData; the trimming loop and the clear methods do not lock
        /// it.
        /// </summary>
        private object _lock = new object();

        /// <summary>
        /// -1 means no camera filter in UpdateIndicateData; any other value is a 0-based camera
        /// index.
        /// </summary>
        private int _currentIndicateCameraIndex = -1;

        /// <summary>
        /// Stored 0-based: the constructor subtracts one, so FlawsView(3) accepts results whose
        /// CameraIndex is 2.
        /// </summary>
        public int CameraNumber { get; set; }

        /// <summary>
        /// Time of the last matching result, or of construction; the refresh handler compares it
        /// with a two-second limit.
        /// </summary>
        public DateTime LastTime { get; set; }

        public long CameraIndex
        {
            // Parses the label text, which starts as placeholder text, so reading it before a
            // number is set throws.
            get => Convert.ToInt32(lblCameraIndex.Text);
            set => lblCameraIndex.Text = string.Format("{0}", value);
        }

        public long ImageIndex
        {
            get => Convert.ToInt32(lblImageInedx.Text);
            set => lblImageInedx.Text = string.Format("{0}", value);
        }

        public string AlgorithmToolsId
        {
            get => lblAlgorithmToolsId.Text;
            // Null is stored as an empty string, so the getter never returns null.
            set => lblAlgorithmToolsId.Text = (value ?? "");
        }

        public string AlgorithmToolsName
        {
            get => lblAlgorithmToolsName.Text;
            set => lblAlgorithmToolsName.Text = (value ?? "");
        }

        public int CurrentIndicateCameraIndex
        {
            get
            {
                return _currentIndicateCameraIndex;
            }
            set
            {
                _currentIndicateCameraIndex = value;
            }
        }

        public FlawsView(int cameraNumber)
        {
            InitializeComponent();
            InitData();
            Load += FlawsView_Load;
            canvasPanel.MouseDoubleClick += CanvasPanel_MouseDoubleClick;
            canvasPanel.Canvas.BackColor = Color.Gray;
            CameraNumber = cameraNumber - 1;
            LastTime = DateTime.Now;
        }

        private void InitData()
        {
            // Registers the refresh handler; the records it returns are kept in _eventSubcribes.
            EventNotificationCenter.Subcribe<FlawViewRefreshNotificationData>(OnFlawRefreshHandler, ref _eventSubcribes, true);
        }

        private void OnFlawRefreshHandler(FlawViewRefreshNotificationData data)
        {
            // This check runs before the camera filter, so a notification for any camera can reset
            // the captions to white once two seconds have passed since the last match.
            if ((DateTime.Now - this.LastTime).TotalSeconds > 2.0)
            {
                labelControl1.BackColor = Color.White;
                labelControl2.BackColor = Color.White;
                labelControl3.BackColor = Color.White;
                labelControl4.BackColor = Color.White;
            }
            if (data.ResultInfo != null)
            {
                if (data.ResultInfo.CameraIndex == CameraNumber)
                {
                    List<IOutputRoiData> datas= data.ResultInfo.OutputRoiDatas;
                    Bitmap image = data.ResultInfo.Image;
                    // The image is copied onto a new bitmap so the rectangles are drawn there and
                    // not onto the notification's own image.
                    Bitmap bitmap = new Bitmap(image.Width, image.Height);
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        ROIUIInfo drawRoiInfo = ROIUIInfo.GetDrawRoiInfo(image);
                        using (SolidBrush brush = new SolidBrush(drawRoiInfo.LineColor))
                        {
                            using (Pen pen = new Pen(Color.Red, 2f))
                            {
                                using (Font font = new Font(drawRoiInfo.FontFamily, 32f))
                                {
                                    graphics.DrawImage(image, Point.Empty);
                                    foreach (IOutputRoiData item in datas)
                                    {
                                        // Each ROI is drawn centred on the origin after moving to
                                        // its Location and rotating by Angle degrees. The two
                                        // transforms are then undone in reverse order, so the next
                                        // ROI starts from an untransformed graphics.
                                        graphics.TranslateTransform(item.Location.X, item.Location.Y);
                                        graphics.RotateTransform(item.Angle);
                                        graphics.DrawRectangles(pen, new[] { new RectangleF(-item.Width / 2f, -item.Height / 2f, item.Width, item.Height) });
                                        graphics.RotateTransform(-item.Angle);
                                        graphics.TranslateTransform(-item.Location.X, -item.Location.Y);
                                    }
                                }
                            }
                        }
                    }
                    // Read before SetInitBitmap replaces the image; only the first image shown
                    // gets FitView, and later ones are not refit.
                    bool isInitView = canvasPanel.Canvas.Image == null;
                    canvasPanel.Canvas.SetInitBitmap(bitmap, default(RectangleF));
                    // The red captions mark a fresh match; they stay red until the two-second
                    // check above resets them.
                    labelControl1.BackColor = Color.Red;
                    labelControl2.BackColor = Color.Red;
                    labelControl3.BackColor = Color.Red;
                    labelControl4.BackColor = Color.Red;
                    LastTime = DateTime.Now;
                    lblImageInedx.Text = data.ResultInfo.ImageIndex.ToString();
                    lblAlgorithmToolsId.Text = data.ResultInfo.AlgorithmIdsString;
                    lblAlgorithmToolsName.Text = data.ResultInfo.AlgorithmNamesString;
                    lblNgTime.Text = data.ResultInfo.NgDateTime;
                    if (isInitView)
                    {
                        canvasPanel.Canvas.FitView();
                    }
                    canvasPanel.Canvas.Invalidate();
                }
            }
        }

        public void UpdateIndicateData()
        {
            lock (_lock)
            {
                // Empties the subset without disposing it, because its objects are still owned by
                // _list.
                ClearIndicateData(false);
                if (CurrentIndicateCameraIndex == -1)
                {
                    // Example: with the filter at -1 the subset becomes the whole list. With the
                    // filter at 1, only records whose 1-based CameraIndex is 2 are kept.
                    _listIndicate.AddRange(this._list);
                }
                else
                {
                    // This branch replaces the list object, while the other fills the existing
                    // one.
                    _listIndicate = _list.Where(x => x.CameraIndex - 1 == CurrentIndicateCameraIndex).ToList();
                }

                BeginInvoke(new Action(() =>
                {
                }));
            }
        }


        public void StartTask()
        {
            // A fresh source lets the loop run again after an earlier Stop; the lambda reads the
            // field, so Stop cancels it.
            _stop = new CancellationTokenSource();
            Task.Run(() =>
            {
                while (!_stop.IsCancellationRequested)
                {
                    BeginInvoke(new Action(() =>
                    {
                        // The list is checked once per second on the UI thread. Once it holds more
                        // than 100 entries, they are all disposed and the list is emptied; the main
                        // list holds the same objects, so it lets go of them as well.
                        if (_listIndicate.Count > 100)
                        {
                            foreach (var item in _listIndicate)
                            {
                                item?.Dispose();
                            }
                            _list.RemoveAll(_listIndicate.Contains);
                            _listIndicate.Clear();
                        }
                    }));
                    // Sleeps on the pool thread; each pass queues one check on the UI thread
                    // through BeginInvoke.
                    Thread.Sleep(1000);
                }
            });
        }

        private void FlawsView_Load(object sender, EventArgs e)
        {
        }

        public void Stop()
        {
            _stop?.Cancel();
        }

        public void ClearData()
        {
            // Runs with the default, so the subset's objects are disposed before those in the full
            // list.
            ClearIndicateData();
            foreach (var item in _list)
            {
                item?.Dispose();
            }
            _list.Clear();
            BeginInvoke(new Action(() =>
            {
            }));
        }

        public void ClearIndicateData(bool IsClearImage = true)
        {
            // With false only the references are dropped, leaving the objects usable through
            // _list.
            if (IsClearImage)
            {
                foreach (var item in _listIndicate)
                {
                    item?.Dispose();
                }
            }
            _listIndicate.Clear();
            BeginInvoke(new Action(() =>
            {
            }));
        }

        private void listBoxControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
           
        }

        private void CanvasPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only the left button opens the saved image; other buttons are ignored.
            if (e.Button ==  MouseButtons.Left)
            {
                // The file name is rebuilt from the label texts, with the camera label shifted to
                // 0-based. For example, image 12 on camera label 3 gives "12#CCD2-<NgTime>.png"
                // when the project saves result images as png.
                // CameraIndex must be set to a number before this runs, or Convert.ToInt32 throws.
                string imageName = lblImageInedx.Text + "#CCD" + (Convert.ToInt32(lblCameraIndex.Text) - 1).ToString() + "-" + lblNgTime.Text + "." + AppSetting.Instance.ProjectSetting.SaveResultImageFormat;
                // AlgorithmIdsString is split on '/', and the first ID names the folder the image
                // sits in.
                string[] algTool = lblAlgorithmToolsId.Text.Split('/');
                // The date folder is the day of the NG time (yyyyMMddHHmmssfff), where the image
                // was saved.
                string fileName =Path.Combine(AppSetting.Instance.BaseDir4Image2Save, "Images", ProjectManager. CurrentProject.Name,
                                                       $"{ Convert.ToInt32(lblCameraIndex.Text) - 1}", string.Concat(lblNgTime.Text.Take(8)),
                                                      algTool[0], imageName);
               
                // If no file is at the rebuilt path, a message box is shown instead of the image
                // window.
                if (File.Exists(fileName))
                {
                    // With AutoSize the picture box takes the image's size, and the form's client
                    // area is set to match, so the image shows at full size.
                    PictureBox display = new PictureBox() { SizeMode = PictureBoxSizeMode.AutoSize, Image = Image.FromFile(fileName), Location = new Point(0, 0) };
                    Form form = new Form() {  ClientSize = display.Image.Size,  StartPosition= FormStartPosition.CenterParent, Text=imageName, Controls = { display } };
                    form.ShowDialog();
                    // The file stays locked until its image is released; the image goes before the
                    // form, whose picture box lets go of it when disposed.
                    display.Image.Dispose();
                    form.Dispose();
                }
                else
                {
                   MessageBox.Show("图片文件不存在");
                }
              
            }
        }
    }
}
