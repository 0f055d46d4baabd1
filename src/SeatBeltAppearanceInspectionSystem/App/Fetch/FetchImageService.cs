using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Common;
using SysaLix.EVSLib.Cameras;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using SeatBeltAppearanceInspectionSystem.App.Core;
using SeatBeltAppearanceInspectionSystem.App.Inspect;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace SeatBeltAppearanceInspectionSystem.App.Fetch
{
    /// <summary>
    /// 图像采集服务：采集（产生图片放入队列）-->检测（从队列中取出处理）
    /// 采集和检测解耦
    /// </summary>
    public class FetchImageService
    {
        public FetchImageService() { }

        /// <summary>
        /// Camera, first camera config and flow for this index are read once from the current
        /// project here, so the project must be loaded before construction. A camera without a flow
        /// gets none of them, and its captures fail.
        /// </summary>
        public FetchImageService(int ccdIndex, InspectService inspectService) 
        {
            CameraIndex = ccdIndex;
            InspectService = inspectService;
            _imageflowConfig = ProjectManager.CurrentProject.GetImageProcessFlow(ccdIndex);
            _currentCamera = _imageflowConfig?.Camera;
            _currentCameraConfig = _imageflowConfig?.CameraConfigs[0];
            _fetchSingleImageParam = new FetchSingleImageParam(CameraIndex, 0, false, true);
        }
        ImageProcessFlowConfig _imageflowConfig;
        ICamera _currentCamera;
        ICameraConfig _currentCameraConfig;
        FetchSingleImageParam _fetchSingleImageParam;

        /// <summary>
        /// 采集到一张图片
        /// </summary>
        public event EventHandler<FetchedImageInfo> ImageFetched;

        public int CameraIndex { get; private set; }
        public CancellationTokenSource _stopToken;
        public InspectService InspectService { get; set; }

        public bool IsStartFetch { get; set; }

        public long MaxImageIndex { get; set; }

        /// <summary>
        /// The capture loop runs on a pool thread until StopFetch, or a later start, cancels the
        /// token of its own start; each pass fetches one image, hands it on, then sleeps 10 ms.
        /// </summary>
        public void StartFetch()
        {
            _stopToken?.Cancel();
            var stopToken = _stopToken = new CancellationTokenSource();
            IsStartFetch = true;
            Task.Run(() =>
            {
                while (!stopToken.IsCancellationRequested)
                {
                    FetchedImageInfo imageInfo = FetchImage();
                    OnFetchedImage(imageInfo);
                    Thread.Sleep(10);
                }
            });
        }

        /// <summary>
        /// A failed capture returns an info with a null bitmap and no image index, which
        /// OnFetchedImage drops.
        /// </summary>
        private  FetchedImageInfo FetchImage()
        {
            OperationResult<ICapturedImage> result = CameraCaptureImageMgr.FetchSingleImage(_fetchSingleImageParam, _currentCamera, _currentCameraConfig);
            if (!result.Success)
            {
                return new FetchedImageInfo() 
                { 
                    CameraIndex = CameraIndex,
                    OriginalBitmap = null,
                };
            }
            else
            {
                Debug.WriteLine($"{_fetchSingleImageParam.CcdIndex}>>{result.Message} success");
                // The index advances only on a successful capture, so the first delivered image
                // gets 1, the next 2.
                var info = new FetchedImageInfo()
                {
                    CameraIndex = CameraIndex,
                    OriginalBitmap = result.Data.BitmapImage,
                    ImageIndex = ++MaxImageIndex
                };
                return info;
            }
        }
          
        /// <summary>
        /// Cancellation is cooperative: the loop ends after its current fetch and sleep, so one
        /// more image may be handed on after this returns.
        /// </summary>
        public void StopFetch()
        {
            _stopToken?.Cancel();
            IsStartFetch = false;
        }

        /// <summary>
        /// Null infos and infos without a bitmap are skipped; the rest go to this camera's inspect
        /// service.
        /// </summary>
        private void OnFetchedImage(FetchedImageInfo fetchedImageInfo = null)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            if (fetchedImageInfo == null || fetchedImageInfo.OriginalBitmap == null)
            {
                return;
            }
            InspectService.AddInspect(fetchedImageInfo);
            Console.WriteLine($"拿到图像-----相机{fetchedImageInfo.CameraIndex},耗时：{stopwatch.ElapsedMilliseconds}");

        }
    }
}
