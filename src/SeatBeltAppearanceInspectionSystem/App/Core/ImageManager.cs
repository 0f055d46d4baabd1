/*
 * Drives the per-camera capture and inspection pipeline from one shared instance. The constructor
 * builds, for each configured camera index, an InspectService and a FetchImageService that feeds
 * images into it. Settings and the current project must therefore be ready before Instance is
 * first read. Start brings up inspection and the NG image and summary processors before the
 * capture loops, so consumers are running before images arrive. Stop cancels capture before
 * stopping inspection, and IsRunning makes repeated Start or Stop calls return at once.
 */
using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Common;
using SysaLix.EVSLib.Cameras;
using SysaLix.EVSLib.Message;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using SeatBeltAppearanceInspectionSystem.App.Fetch;
using SeatBeltAppearanceInspectionSystem.App.Inspect;
using SeatBeltAppearanceInspectionSystem.Settings;
using SeatBeltAppearanceInspectionSystem.Tool;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace SeatBeltAppearanceInspectionSystem.App.Core
{
    // 图像流程管理中心
    public class ImageManager
    {
        private static readonly object _lockObject = new object();
        private static ImageManager _instance = null;
        private ImageManagerContext _context;
        
        /// <summary>
        /// Slot i holds the capture service for camera i, paired with _inspectService[i].
        /// </summary>
        public FetchImageService[] FetchServices;
        private InspectService[] _inspectService;

        private CancellationTokenSource _cancellationTokenSource;
        private ConcurrentQueue< FetchedImageInfo>[] _fetchedImageQueue;

        private bool _isRunning;
        public bool IsRunning => _isRunning;
        
        /// <summary>
        /// The lock is taken on every read, not just the first, so concurrent first calls still
        /// create only one manager.
        /// </summary>
        public static ImageManager Instance
        {
            get
            {
                lock (_lockObject)
                {
                    return _instance ?? (_instance = new ImageManager());
                }
            }
        }

        /// <summary>
        /// Arrays are sized from the camera count read once here, so a later change to that setting
        /// does not resize them.
        /// </summary>
        public ImageManager()
        {
            FetchServices = new FetchImageService[SettingManager.DeviceSetting.CameraCount];
            _inspectService = new InspectService[SettingManager.DeviceSetting.CameraCount];
            for (var i = 0; i < SettingManager.DeviceSetting.CameraCount; i++)
            {
                // Inspect services are built first because each capture service is handed its
                // matching one in the next loop.
                _inspectService[i] = new InspectService(new InspectContext(i));
            }

            for (var i = 0; i < SettingManager.DeviceSetting.CameraCount; i++)
            {
                FetchServices[i] = new FetchImageService(i, _inspectService[i]);
            }
            _fetchedImageQueue = new ConcurrentQueue<FetchedImageInfo>[SettingManager.DeviceSetting.CameraCount];

        }

        private void _grabService_GrabBoardFinished(object sender)
        {
            _context.UpdateData();
        }

        private void _grabService_GrabContextCreated(object sender)
        {
            _context.NewBoard();
        }

        private void Init()
        {
            // Any token from a previous run is cancelled before a new one replaces it.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
            _fetchedImageQueue = new ConcurrentQueue<FetchedImageInfo>[SettingManager.DeviceSetting.CameraCount];
        }

        private void _fetchService_ImageFetched(object sender, FetchedImageInfo e)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            // Events with no image, which is how failed captures arrive, are dropped. Otherwise
            // the image goes to the inspect service at its camera index, so CameraIndex must lie
            // within the array.
            if (e == null || e.OriginalBitmap == null)
            {
                return;
            }
            _inspectService[e.CameraIndex].AddInspect(e);
            Console.WriteLine($"拿到图像-----相机{e.CameraIndex},耗时：{stopwatch.ElapsedMilliseconds}");
        }

        private void UnInit()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = null;
        }

        public void Start()
        {
            // _isRunning is set only after every step completes, so if a step throws, IsRunning
            // stays false and Start can be called again.
            if (IsRunning) return;
            Init();
            StartInspect();
            StartGrab();
            MessageCenter.Instance.Info("程序启动");
            _isRunning = true;
        }

        public void Stop()
        {
            // Shutdown mirrors Start in reverse: the token and capture loops stop first, then
            // inspection and the shared processors.
            if (!IsRunning) return;
            UnInit();
            StopGrab();
            StopInspect();
            MessageCenter.Instance.Info("程序停止");
            _isRunning = false;
        }

        private void StartGrab()
        {
            foreach (var fetchService in FetchServices)
            {
                // Null slots are skipped. The constructor fills every slot, but FetchServices is a
                // public field and may be changed from outside.
                if (fetchService != null)
                {
                    fetchService.StartFetch();
                }
                else
                {
                    continue;
                }
            }
 
        }

        private void StopGrab()
        {
            foreach (var fetchService in FetchServices)
            {
                if (fetchService!= null)
                {
                    fetchService.StopFetch();
                }
                else
                {
                    continue;
                }
            }

        }

        private void StartInspect()
        {
            foreach (var inspectService in _inspectService)
            {
                if (inspectService != null)
                {
                    inspectService.StartInspect();
                }
                else
                {
                    continue;
                }
            }
            // NgImageProcessor and OutputSummary are shared singletons, started once per run after
            // every inspect service.
            NgImageProcessor.Instance.Start();
            OutputSummary.Instance.Start();
        }

        private void StopInspect()
        {
          
            foreach (var inspectService in _inspectService)
            {
                if (inspectService != null)
                {
                    inspectService.StopInspect();
                }
                else
                {
                    continue;
                }
            }
            NgImageProcessor.Instance.Stop();
            OutputSummary.Instance.Stop();
        }
    }
}
