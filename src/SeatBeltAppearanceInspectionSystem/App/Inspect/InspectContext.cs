/*
 * Runs the appearance inspection for one camera. Captured frames are queued with AddImageInfo.
 * Inspect then starts a fixed pool of background workers that poll the shared queue. Each worker
 * runs a frame through its own cloned copy of the camera's algorithm tools and publishes
 * statistics afterwards. For an NG frame, the worker adds to the NG count, queues an NgImageInfo
 * and a ResultItemInfo for NgImageProcessor keyed by the computed stop index, and publishes the
 * detection and a defect summary entry. StopInspect cancels the workers through the token and
 * disposes any frames still queued.
 */
using SysaLix.EVSCore;
using SysaLix.EVSCore.AlgorithmTools;
using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSCore.Notification.Data;
using SysaLix.EVSLib;
using SysaLix.EVSLib.Cameras;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using SeatBeltAppearanceInspectionSystem.App.Core;
using SeatBeltAppearanceInspectionSystem.App.Log;
using SeatBeltAppearanceInspectionSystem.App.Utils;
using SeatBeltAppearanceInspectionSystem.DataModel;
using SeatBeltAppearanceInspectionSystem.Settings;
using SeatBeltAppearanceInspectionSystem.Tool;
using SeatBeltAppearanceInspectionSystem.ViewModel;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

namespace SeatBeltAppearanceInspectionSystem.App.Inspect
{
    public class InspectContext
    {
        /// <summary>
        /// 单例上下文
        /// </summary>
        public static InspectContext Instance { get; } = new InspectContext();
        /// <summary>
        /// 获取搜集完成的图片信息集合
        /// </summary>
        public ConcurrentQueue<FetchedImageInfo> FetchedImageInfos { get; set; } = new ConcurrentQueue<FetchedImageInfo>();

        /// <summary>
        /// This queue is only cleared here, in ClearData; the NG entries that the workers produce
        /// go to NgImageProcessor.Instance.NgImages instead.
        /// </summary>
        public ConcurrentQueue<NgImageInfo> NgImageIndexQueue { get; set; } = new ConcurrentQueue<NgImageInfo>();
        /// <summary>
        /// 开始后，用于控制结束检测的声明
        /// </summary>
        public CancellationTokenSource _stopToken;
        /// <summary>
        /// Static and changed through Interlocked, so every context and every worker adds into this
        /// one NG count; ResetCounts sets it back to zero.
        /// </summary>
        private static long _ngCount = 0;
        /// <summary>
        /// Static like the NG count, but it only counts camera 0 frames that get past the process
        /// flow check.
        /// </summary>
        private static long _total = 0;
        public InspectContext()
        {
        }

        /// <summary>
        /// Only this constructor loads the camera's process flow and sizes the per-worker tool
        /// slots; the parameterless one leaves both unset.
        /// </summary>
        public InspectContext(int cameraIndex)
        {
            CameraIndex = cameraIndex;
            _processFlow = ProjectManager.CurrentProject.GetImageProcessFlow(cameraIndex);
            // There is one slot per worker, so each worker runs its own clone of the tools and the
            // workers share no tool state. _maxThreads is already 10 here because field
            // initializers run before the constructor body.
            _cloneAlgorithmTools = new List<IAlgorithmTool>[_maxThreads];
        }
        /// <summary>
        /// 当前所属的相机
        /// </summary>
        public int CameraIndex { get; set; }
        private List<EventSubscribeResponse> _eventSubcribes = new List<EventSubscribeResponse>();
        /// <summary>
        /// 处理流程配置
        /// </summary>
        private ImageProcessFlowConfig _processFlow;
        /// <summary>
        /// This is both the number of worker tasks that Inspect starts and the length of
        /// _cloneAlgorithmTools.
        /// </summary>
        private int _maxThreads = 10;
        private List<IAlgorithmTool>[] _cloneAlgorithmTools;

        private ImageUtil _imageUtil = new ImageUtil();

        /// <summary>
        /// 添加图片信息
        /// </summary>
        /// <param name="fetchedImageInfo"></param>
        public void AddImageInfo(FetchedImageInfo fetchedImageInfo)
        {
            FetchedImageInfos.Enqueue(fetchedImageInfo);
        }

        /// <summary>
        /// 停止检测
        /// </summary>
        public void StopInspect()
        {
            // Workers test the token only at the top of their loop, so a frame already dequeued is
            // still inspected to the end.
            _stopToken?.Cancel();
            ClearData();
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            // Queued frames are disposed before the queue is emptied so that their bitmaps are
            // released. Frames that a worker has already taken are not reached here.
            foreach (var item in FetchedImageInfos)
            {
                item?.Dispose();
            }
            FetchedImageInfos.Clear();
            NgImageIndexQueue.Clear();
        }
        /// <summary>
        /// 重置检测数量和Ng数量
        /// </summary>
        public void ResetCounts()
        {
            _ngCount = 0;
            _total = 0;
        }

        /// <summary>
        /// 匹配
        /// </summary>
        public void Inspect()
        {
            Console.WriteLine($"相机{CameraIndex}-时间戳{DateTime.Now}已开启");
            // The workers of an earlier start are stopped too, and each worker keeps the token of its
            // own start, so a later start never keeps them running.
            _stopToken?.Cancel();
            var stopToken = _stopToken = new CancellationTokenSource();
            // Frames left over from before this start are disposed, so the new workers only see
            // frames added afterwards.
            ClearData();
            for (int i = 0; i < _maxThreads; i++)
            {
                // The loop variable is copied into a local so that each lambda captures its own
                // worker index rather than the shared counter.
                int threadIndex = i;
                // Each start gives every worker a fresh clone. With no process flow the slot is
                // null, and each frame is then disposed with a log message instead of being
                // inspected.
                _cloneAlgorithmTools[i] = _processFlow?.CloneAlgorithmTools();
                // This measures how long the task takes to begin running; the worker prints it
                // once on start.
                var watchInspect = new Stopwatch();
                watchInspect.Start();
                Task.Run(() =>
                {
                    Console.WriteLine($"相机{CameraIndex}-检测线程{threadIndex}已开启,耗时：{watchInspect.ElapsedMilliseconds}");
                    while (!stopToken.IsCancellationRequested)
                    {
                        // The Count check skips a TryDequeue on an empty queue. TryDequeue can
                        // still fail when another worker takes the frame first, which is why its
                        // result is tested.
                        if (FetchedImageInfos.Count > 0)
                        {
                            if (FetchedImageInfos.TryDequeue(out FetchedImageInfo fetchedImageInfo) && fetchedImageInfo != null)
                            {
                                Console.WriteLine($"---取出{fetchedImageInfo.CameraIndex}");
                                Inspect(fetchedImageInfo, threadIndex);
                                // Statistics are published after every frame the worker handles,
                                // and they read the shared counters without a lock. MaxImageIndex
                                // is always read from the first fetch service, whatever the
                                // frame's camera.
                                EventNotificationCenter.Publish(new Statistics() { NgCount = _ngCount, Total = _total, MarkCount = NgImageProcessor.Instance._markCount, 
                                    MaxImageIndex = ImageManager.Instance.FetchServices[0].MaxImageIndex});
                            }
                        }
                        // A 5 ms pause between polls keeps idle workers from spinning on an empty
                        // queue.
                        Thread.Sleep(5);
                    }
                });
            }
        }

        /// <summary>
        /// Runs one frame on the worker given by threadIndex, using that worker's tool clones. Each
        /// of the three return paths disposes the frame. The algorithm and the saved files work on
        /// bitmap clones, never on the frame's own bitmap.
        /// </summary>
        public void Inspect(FetchedImageInfo fetchedImageInfo, int threadIndex)
        {
            // The raw image is saved before the process flow check, so frames are still saved when
            // no algorithm flow is configured.
            if (AppSetting.Instance.ProjectSetting.SaveRawImage)
            {
                var watchSaveImageOriginal = new Stopwatch();
                watchSaveImageOriginal.Start();
                //通用上下文
                string imageSaveDir = AppSetting.Instance.BaseDir4Image2Save;
                // Raw images go under SaveImage/Original/<camera>/<day of the save, yyyyMMdd>.
                var dirpath = Path.Combine(imageSaveDir, "SaveImage", "Original", $"{fetchedImageInfo.CameraIndex}", $"{DateTime.Now:yyyyMMdd}");
                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(dirpath);
                }
                // DateTime.Now.Ticks in the file name keeps repeated saves of the same camera and
                // image index from sharing a name.
                var filename = Path.Combine(dirpath, $"{fetchedImageInfo.CameraIndex}-{fetchedImageInfo.ImageIndex}-{DateTime.Now.Ticks}.{AppSetting.Instance.ProjectSetting.SaveRawImageFormat}");
                var original = (Bitmap)fetchedImageInfo.OriginalBitmap.Clone();
                _imageUtil.SaveImage(original, filename, AppSetting.Instance.ProjectSetting.SaveRawImageFormat, 80);
                original?.Dispose();
                Console.WriteLine($"保存图片-{fetchedImageInfo.CameraIndex}，耗时:{watchSaveImageOriginal.ElapsedMilliseconds}");
            }
            if (_processFlow == null)
            {
                LoggerHelper.Instance.OnMessage(new MessageEventArgs($"相机{CameraIndex}未检测，原因未配置算法流程！", Log.MessageLevel.Info));
                fetchedImageInfo?.Dispose();
                return;
            }
            var bitmap = (Bitmap)fetchedImageInfo.OriginalBitmap.Clone();
            // Only camera 0 adds to the total, while the NG count below grows for NG frames from
            // any camera.
            if (fetchedImageInfo.CameraIndex == 0)
            {
                Interlocked.Increment(ref _total);
            }
            if (_cloneAlgorithmTools[threadIndex] == null || _cloneAlgorithmTools[threadIndex].Count == 0)
            {
                Console.WriteLine($"相机{CameraIndex + 1}-未配置算法");
                bitmap?.Dispose();
                fetchedImageInfo.Dispose();
                return;
            }
            var lengthPerPixel = 1f;
            var det = new ImageProcessFlowDetection
            {
                CCDIndex = _processFlow.Index,
                Sequence = fetchedImageInfo.ImageIndex,
                AlgorithmTools = _cloneAlgorithmTools[threadIndex],
                LengthPerPixel = lengthPerPixel,
            };
            // The cloned bitmap is the detection's only image, tagged with this context's camera
            // index and the frame's image index.
            det.Images.Add(new CapturedImage($"{CameraIndex}", CameraIndex, 0, bitmap, fetchedImageInfo.ImageIndex));
            det.InitAlgorithmTools(_cloneAlgorithmTools[threadIndex]);
            var isNg = det.Run(0);
            // The NG tool ids are collected right after Run. SaveNgImage saves one copy per id, so
            // an empty list saves nothing.
            var algorithmToolsId = det.AlgorithmTools.Where(tool => tool.IsNg).Select(tool => tool.Id).ToList();
            SaveNgImage(fetchedImageInfo, algorithmToolsId);
            // 图像算法结束
            Thread.Sleep(100);
            bitmap?.Dispose();
            if (isNg)
            {
                Interlocked.Increment(ref _ngCount);
                // ShouldStopIndex is the frame index plus this camera's configured stop offset
                // minus the stop compensation. For example, index 1000, offset 50 and compensation
                // 5 give 1045.
                NgImageProcessor.Instance.NgImages.Enqueue(new NgImageInfo() { CameraIndex = fetchedImageInfo.CameraIndex, NgImageIndex = fetchedImageInfo.ImageIndex, 
                    MaxImageIndex = ImageManager.Instance.FetchServices[fetchedImageInfo.CameraIndex].MaxImageIndex, ShouldStopIndex = fetchedImageInfo.ImageIndex + 
                    SettingManager.DeviceSetting.ShouldStopIndex[fetchedImageInfo.CameraIndex] - SettingManager.DeviceSetting.StopCompensation}
                );
                EventNotificationCenter.Publish(new DetectionInfo()
                {
                    FinishTime = DateTime.Now,
                    CameraIndex = fetchedImageInfo.CameraIndex,
                    NgImageIndex = fetchedImageInfo.ImageIndex,
                    AlgorithmToolsID = _cloneAlgorithmTools[threadIndex].Where(tool => tool.IsNg).Select(tool => tool.Id).ToList(),
                    AlgorithmToolsName = _cloneAlgorithmTools[threadIndex].Where(tool => tool.IsNg).Select(tool => tool.Name).ToList()
                }
                );
                // Only the first failing tool's id and name go into the defect summary, while the
                // DetectionInfo above carries every failing tool.
                OutputSummary.Instance.DefectQuantity.Enqueue(new OutputSummary.DefectQuantityInfo()
                {
                    CameraIndex = fetchedImageInfo.CameraIndex,
                    NgImageIndex = fetchedImageInfo.ImageIndex,
                    AlgorithmToolsID = _cloneAlgorithmTools[threadIndex].Where(tool => tool.IsNg).Select(tool => tool.Id).First(),
                    AlgorithmToolsName = _cloneAlgorithmTools[threadIndex].Where(tool => tool.IsNg).Select(tool => tool.Name).First()
                });
                // These are set on the frame before ResultItemInfo is built, because its
                // constructor copies both lists from the frame.
                fetchedImageInfo.AlgorithmToolsId = _cloneAlgorithmTools[threadIndex].Where(tool => tool.IsNg).Select(tool => tool.Id).ToList();
                fetchedImageInfo.AlgorithmToolsName = _cloneAlgorithmTools[threadIndex].Where(tool => tool.IsNg).Select(tool => tool.Name).ToList();
                var resOutDataList = new List<IOutputRoiData>();
                // ROI output is gathered from every tool that implements ICanvasToolRequired,
                // whether or not that tool itself reported NG.
                det.AlgorithmTools.ForEach(item =>
                {
                    if (item is ICanvasToolRequired data)
                    {
                        resOutDataList.AddRange(data.OutputRoiData.ToList());
                    }
                });
                var resultItemInfo = new ResultItemInfo(fetchedImageInfo)
                {
                    OutputRoiDatas = resOutDataList,
                };
                // This is the same value as ShouldStopIndex above, so the result is keyed by the
                // stop index. For example, camera 1 with stop index 1045 gives the key "1-1045-".
                var ind = fetchedImageInfo.ImageIndex + SettingManager.DeviceSetting.ShouldStopIndex[fetchedImageInfo.CameraIndex] -
                        SettingManager.DeviceSetting.StopCompensation;
                NgImageProcessor.Instance.NgImageResults.TryAdd($"{fetchedImageInfo.CameraIndex}-{ind}-",resultItemInfo);
            }
            Console.WriteLine(isNg);
            // The result keeps its own copy of the image, so the frame is released here.
            fetchedImageInfo.Dispose();
        }
        /// <summary>
        /// 保存图片
        /// </summary>
        public void SaveNgImage(FetchedImageInfo fetchedImageInfo, List<string> algorithmToolsId)
        {
            // Saves one copy of the original image per failing tool id. The file name is the same
            // for each copy, so the copies differ only by folder.
            foreach (var algorithmToolId in algorithmToolsId)
            {
                //通用上下文
                string imageSaveDir = AppSetting.Instance.BaseDir4Image2Save;
                // The folder is grouped by project, camera, day of the NG time and failing tool id,
                // so an image with two failing tools is saved in two folders.
                var dirpath = Path.Combine(imageSaveDir, "Images", ProjectManager.CurrentProject.Name, $"{fetchedImageInfo.CameraIndex}", fetchedImageInfo.NgDateTime.Substring(0, 8), algorithmToolId);
                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(dirpath);
                }
                var filename = Path.Combine(dirpath, $"{fetchedImageInfo.ImageIndex}#CCD{fetchedImageInfo.CameraIndex}-{fetchedImageInfo.NgDateTime}.{AppSetting.Instance.ProjectSetting.SaveResultImageFormat}");
                // A clone is saved and then disposed, so the frame's bitmap stays usable for the
                // rest of the inspection.
                var bitmap = (Bitmap)fetchedImageInfo.OriginalBitmap.Clone();
                _imageUtil.SaveImage(bitmap, filename, AppSetting.Instance.ProjectSetting.SaveResultImageFormat, 80);
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// 判断是否需要NG
        /// </summary>
        private void IsNeedNg()
        {
            while (!_stopToken.IsCancellationRequested)
            {
            }

        }

        private void OnObjectDetectionEventHandler(ObjectDetectionEventNotificationData eventData)
        {
            switch (eventData.EventType)
            {
                case ObjectDetectionEventNotificationType.Completed:
                    var pdet = MainDetectMgr.GetProjectDetection(eventData.Sequence);
                    break;
            }
        }
    }

    /// <summary>
    /// Holds one NG result for later use. It keeps its own clone of the frame's image, the frame's
    /// camera, index and NG time, the failing tool ids and names, and the collected ROI output.
    /// Dispose releases only the cloned image.
    /// </summary>
    public class ResultItemInfo : IDisposable
    {
        public List<string> AlgorithmToolsId { get; } = new List<string>();
        public List<string> AlgorithmToolsName { get; } = new List<string>();

        public List<IOutputRoiData> OutputRoiDatas = new List<IOutputRoiData>();
        /// <summary>
        /// The item counts as NG only when some ROI output was collected, whatever the tools
        /// reported.
        /// </summary>
        public bool IsNg => OutputRoiDatas.Count > 0;
        public ResultItemInfo(FetchedImageInfo fetchedImageInfo)
        {
            // The image is cloned so the result outlives the frame, which the inspecting worker
            // disposes right after building this object.
            Image = (Bitmap)fetchedImageInfo.OriginalBitmap?.Clone();
            ImageIndex = fetchedImageInfo.ImageIndex;
            CameraIndex = fetchedImageInfo.CameraIndex;
            // Both lists are taken by reference from the frame and replace the empty default
            // lists.
            AlgorithmToolsName = fetchedImageInfo.AlgorithmToolsName;
            AlgorithmToolsId = fetchedImageInfo.AlgorithmToolsId;
            NgDateTime = fetchedImageInfo.NgDateTime;
        }

        public long ImageIndex { get; }
        public long CameraIndex { get; }
        public Bitmap Image { get; }
        public string NgDateTime { get; }

        public string AlgorithmIdsString
        {
            get
            {
               // Joins the ids with slashes; for example, ["A","B"] gives "A/B".
               return string.Join("/", AlgorithmToolsId);
            }
        }

        public string AlgorithmNamesString
        {
            get
            {
                return string.Join("/", AlgorithmToolsName);
            }
        }

        public void Dispose()
        {
            Image?.Dispose();
        }
    }
}
