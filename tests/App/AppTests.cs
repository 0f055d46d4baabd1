/*
 * Tests run the seat-belt inspection program against files on disk and a loopback socket that
 * plays the PLC. Line builds one two-camera project whose folders each hold a flawed belt image.
 * Every test calls Use to make that project current and to point the image folders at its temp
 * directory. InspectionTests drive ImageManager, InspectContext, FetchImageService and
 * DeviceManager, then check what reached the PLC, the event subscribers, the disk and the log.
 * ConsoleGate parks worker threads at marked console lines so they can be counted. Singletons such
 * as AppConfig.Instance are shared by all tests, so each test sets the values it relies on.
 */
using SeatBeltAppearanceInspectionSystem.App.Config;
using SeatBeltAppearanceInspectionSystem.App.Core;
using SeatBeltAppearanceInspectionSystem.App.Fetch;
using SeatBeltAppearanceInspectionSystem.App.Inspect;
using SeatBeltAppearanceInspectionSystem.App.Log;
using SeatBeltAppearanceInspectionSystem.App.Utils;
using SeatBeltAppearanceInspectionSystem.Settings;
using SeatBeltAppearanceInspectionSystem.Tool;
using SeatBeltAppearanceInspectionSystem.ViewModel;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// One project for the program's inspection (ImageManager is created once per process): two
    /// local-file cameras whose folders hold a belt image with a dark flaw.
    /// </summary>
    internal static class Line
    {
        /// <summary>
        /// A new folder per process, so the file checks below can't match images left by an earlier
        /// run.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "AppTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Runs once, on the first Use: each camera folder gets one flawed image, 1.png, and
        /// CameraCount is set to 2 before the two-camera project is created under Dir\Belt.
        /// </summary>
        private static readonly Lazy<EVSProject> LazyProject = new Lazy<EVSProject>(() =>
        {
            AppSetting.Instance.LocalCameraDir = Path.Combine(Dir, "cameras");
            foreach (var camera in new[] { "cam1", "cam2" })
            {
                Directory.CreateDirectory(Path.Combine(Dir, "cameras", camera));
                using (var flawed = Belt(true)) flawed.Save(Path.Combine(Dir, "cameras", camera, "1.png"), ImageFormat.Png);
            }
            SettingManager.DeviceSetting.CameraCount = 2;
            return ProjectManager.CreateProject(Path.Combine(Dir, "Belt"), 2);
        });

        /// <summary>
        /// Makes the line's project current, with images saved under Dir\data.
        /// </summary>
        public static EVSProject Use()
        {
            var project = LazyProject.Value;
            ProjectManager.SetCurrentProject(project);
            // Set again on every call, because these AppSetting values are process-wide and the
            // lazy block sets the camera folder only once.
            AppSetting.Instance.LocalCameraDir = Path.Combine(Dir, "cameras");
            AppSetting.Instance.BaseDir4Image2Save = Path.Combine(Dir, "data");
            return project;
        }

        /// <summary>
        /// A 200×100 belt of grey 180,180,180. With flaw set, it also has a black 10×10 square at x
        /// 50, y 40, the one region the NG test expects to be found.
        /// </summary>
        public static Bitmap Belt(bool flaw)
        {
            var bmp = new Bitmap(200, 100, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(180, 180, 180));
                if (flaw) g.FillRectangle(Brushes.Black, 50, 40, 10, 10);
            }
            return bmp;
        }
    }

    /// <summary>
    /// Swallows the console; a worker writing a line that starts with the marker waits there for
    /// a pass, so the workers still running can be counted.
    /// </summary>
    internal sealed class ConsoleGate : TextWriter
    {
        /// <summary>
        /// Taken before the constructor calls SetOut, so this is the writer that Dispose puts back.
        /// </summary>
        private readonly TextWriter _out = Console.Out;
        private readonly string _marker;
        /// <summary>
        /// Starts at zero, so every marked line blocks until Pass or Dispose releases a slot.
        /// </summary>
        private readonly SemaphoreSlim _passes = new SemaphoreSlim(0);

        public ConsoleGate(string marker)
        {
            _marker = marker;
            // Parked threads stay occupied, and a higher pool minimum lets the pool start further
            // threads at once instead of adding them slowly while workers wait here.
            ThreadPool.SetMinThreads(64, 64);
            Console.SetOut(this);
        }

        public override Encoding Encoding => Encoding.UTF8;

        public override void WriteLine(string value)
        {
            // A marked line takes a pass or blocks. Every other line is dropped, and so is the
            // text of Write calls left to the base TextWriter.
            if (value != null && value.StartsWith(_marker)) _passes.Wait();
        }

        public void Pass(int count) => _passes.Release(count);

        protected override void Dispose(bool disposing)
        {
            Console.SetOut(_out);
            // Frees every thread still parked, far more than the workers these tests create, so
            // none stays blocked after the gate is gone.
            _passes.Release(1000);
        }
    }

    public class InspectionTests
    {
        [Fact]
        public void NgFrameIsSavedCountedAndStopsTheBeltAtItsStopIndex()
        {
            var project = Line.Use();
            // Port 0 lets the system pick a free port. The task acts as the PLC: it reads one
            // 12-byte frame (a 7-byte MBAP header and a 5-byte write single coil PDU) and echoes
            // it back, since a write single coil reply repeats the request.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var plcRequest = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var request = new byte[12];
                    for (var read = 0; read < 12;) read += stream.Read(request, read, 12 - read);
                    stream.Write(request, 0, 12);
                    return request;
                }
            });
            // Online mode with the listener's address, set before Init so DeviceManager uses it.
            AppConfig.Instance.IsOffline = false;
            AppConfig.Instance.PLCIP = "127.0.0.1";
            AppConfig.Instance.PLCPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            DeviceManager.Instance.Init();
            Statistics statistics = null;
            FlawViewRefreshNotificationData refresh = null;
            long frameAtRefresh = 0;
            var subscribes = new List<EventSubscribeResponse>();
            // Kept in subscribes so the finally block can remove both handlers.
            EventNotificationCenter.Subcribe<Statistics>(x => statistics = x, ref subscribes);
            EventNotificationCenter.Subcribe<FlawViewRefreshNotificationData>(x =>
            {
                // Only the first refresh counts, and the camera's newest frame index is read at
                // that moment for the stop-index check below.
                if (refresh != null) return;
                frameAtRefresh = ImageManager.Instance.FetchServices[(int)x.ResultInfo.CameraIndex].MaxImageIndex;
                refresh = x;
            }, ref subscribes);
            try
            {
                ImageManager.Instance.Start();
                Assert.True(plcRequest.Wait(15000), "no stop signal reached the PLC");
                Assert.True(SpinWait.SpinUntil(() => refresh != null, 5000), "FlawsView got no refresh");
                Assert.True(SpinWait.SpinUntil(() => statistics?.NgCount > 0 && statistics.MarkCount > 0, 5000), "no NG and mark in Statistics");
            }
            finally
            {
                // Runs even when an assertion fails, so later tests find ImageManager stopped, the
                // handlers gone and the port released.
                ImageManager.Instance.Stop();
                EventNotificationCenter.UnSubscribe(subscribes.ToArray());
                DeviceManager.Instance.Uninit();
                listener.Stop();
            }
            // Write single coil: the DeviceSetting coil switched on.
            var pdu = plcRequest.Result.Skip(7).ToArray();
            // The PDU is bytes 7 to 11 of the request, with the coil address high byte first. With
            // StopCoil 10 it must read 05 00 0A FF 00.
            Assert.Equal(new byte[] { 0x05, (byte)(SettingManager.DeviceSetting.StopCoil >> 8), (byte)SettingManager.DeviceSetting.StopCoil, 0xFF, 0x00 }, pdu);
            var result = refresh.ResultInfo;
            // The refresh must not come before the camera reaches ImageIndex + ShouldStopIndex −
            // StopCompensation. For frame 1, stop index 5 and compensation 2, frameAtRefresh must
            // be at least 4.
            Assert.True(frameAtRefresh >= result.ImageIndex + SettingManager.DeviceSetting.ShouldStopIndex[result.CameraIndex] - SettingManager.DeviceSetting.StopCompensation);
            var roi = Assert.Single(result.OutputRoiDatas);
            // Location is the region's centre, so half the size is taken off: the flaw at 50,40
            // sized 10×10 has centre 55,45.
            Assert.Equal(new RectangleF(50, 40, 10, 10), new RectangleF(roi.Location.X - roi.Width / 2, roi.Location.Y - roi.Height / 2, roi.Width, roi.Height));
            // NG images are expected under data\Images\<project>\<camera>\<first eight characters
            // of NgDateTime>\<first tool id>, named <ImageIndex>#CCD<camera>-<NgDateTime>.png.
            var saved = Path.Combine(Line.Dir, "data", "Images", project.Name, $"{result.CameraIndex}", result.NgDateTime.Substring(0, 8), result.AlgorithmToolsId[0], $"{result.ImageIndex}#CCD{result.CameraIndex}-{result.NgDateTime}.png");
            Assert.True(File.Exists(saved), saved);
            // Today's summary CSV must list the tool id as a comma-separated field.
            Assert.Contains($",{result.AlgorithmToolsId[0]},", File.ReadAllText(Path.Combine(Line.Dir, "data", "Images", project.Name, $"Summary-{DateTime.Now:yyyyMMdd}.csv")));
        }

        [Fact]
        public void CleanImageGivesNoNg()
        {
            var project = Line.Use();
            var context = new InspectContext(0);
            context.Inspect();
            context.StopInspect();
            // NgImages may already hold frames from other tests in this process, so the test
            // compares the count before and after instead of checking for zero.
            var queued = NgImageProcessor.Instance.NgImages.Count;
            // Index 999999 makes the file search below match only this frame.
            var frame = new FetchedImageInfo { CameraIndex = 0, ImageIndex = 999999, OriginalBitmap = Line.Belt(false) };
            context.Inspect(frame, 0);
            Assert.Equal(queued, NgImageProcessor.Instance.NgImages.Count);
            // The inspected frame is released.
            Assert.Throws<ArgumentException>(() => frame.OriginalBitmap.Width);
            var images = Path.Combine(Line.Dir, "data", "Images", project.Name);
            // The folder may not exist yet when nothing has been saved in this process.
            Assert.Empty(Directory.Exists(images) ? Directory.GetFiles(images, "999999#*", SearchOption.AllDirectories) : new string[0]);
        }

        [Fact]
        public void CameraWithoutFlowStartsAndSkipsItsFrames()
        {
            Line.Use();
            // Camera index 5 lies beyond the project's two cameras. The flawed frame sent to it
            // must produce the log message checked below, and not an exception.
            var context = new InspectContext(5);
            new FetchImageService(5, new InspectService(context));
            var received = new List<MessageEventArgs>();
            EventHandler<MessageEventArgs> handler = (s, e) => received.Add(e);
            LoggerHelper.Instance.Message += handler;
            try
            {
                context.Inspect();
                context.Inspect(new FetchedImageInfo { CameraIndex = 5, ImageIndex = 1, OriginalBitmap = Line.Belt(true) }, 0);
            }
            finally
            {
                context.StopInspect();
                LoggerHelper.Instance.Message -= handler;
            }
            Assert.Contains(received, x => x.Message.Contains("未配置算法流程"));
        }

        [Fact]
        public void RestartLeavesOneSetOfWorkersAndOneCaptureLoop()
        {
            Line.Use();
            var context = new InspectContext(0);
            // First part: the test counts the workers left running after a stop and a second
            // start.
            using (var gate = new ConsoleGate("---取出"))
            {
                context.Inspect();
                context.StopInspect();
                context.Inspect();
                Thread.Sleep(500);
                for (var i = 0; i < 30; i++) context.AddImageInfo(new FetchedImageInfo { CameraIndex = 0, ImageIndex = 800000 + i, OriginalBitmap = Line.Belt(false) });
                // Each running worker takes one frame and waits at the gate.
                Thread.Sleep(500);
                // 20 left means 10 frames were taken, one per running worker parked at the gate.
                // Had the first start's workers kept running as well, more would have been taken.
                Assert.Equal(20, context.FetchedImageInfos.Count);
                context.StopInspect();
            }

            // Second part: the fetch loop writes the marker after each image it gets, so each loop
            // adds one frame and then parks.
            var fetch = new FetchImageService(0, new InspectService(context));
            using (var gate = new ConsoleGate("拿到图像"))
            {
                fetch.StartFetch();
                Assert.True(SpinWait.SpinUntil(() => context.FetchedImageInfos.Count == 1, 5000));
                fetch.StopFetch();
                fetch.StartFetch();
                Assert.True(SpinWait.SpinUntil(() => context.FetchedImageInfos.Count == 2, 5000));
                // Both loops go on from the gate; only the loop of the new start fetches again.
                gate.Pass(2);
                Thread.Sleep(500);
                fetch.StopFetch();
                // Three, not four, shows that the loop stopped first added nothing after its pass.
                Assert.Equal(3, context.FetchedImageInfos.Count);
            }
            context.StopInspect();
        }

        [Fact]
        public void StopEndsTheWorkers()
        {
            Line.Use();
            AppConfig.Instance.IsOffline = true;
            DeviceManager.Instance.Init();
            ImageManager.Instance.Start();
            // Waits until the second camera has fetched a frame, so the loops are running before
            // Stop.
            Assert.True(SpinWait.SpinUntil(() => ImageManager.Instance.FetchServices[1].MaxImageIndex > 0, 5000));
            ImageManager.Instance.Stop();
            // A short pause for frames already in flight, then a snapshot. Indexes still unchanged
            // 300 ms later show that no camera fetched after Stop.
            Thread.Sleep(100);
            var frames = ImageManager.Instance.FetchServices.Select(x => x.MaxImageIndex).ToArray();
            Thread.Sleep(300);
            Assert.Equal(frames, ImageManager.Instance.FetchServices.Select(x => x.MaxImageIndex).ToArray());
            Assert.False(ImageManager.Instance.IsRunning);
        }

        [Fact]
        public void UnreachablePlcIsReportedNotThrown()
        {
            Line.Use();
            // Binding port 0 and stopping at once yields a port with no listener, so connecting to
            // it is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            AppConfig.Instance.IsOffline = false;
            AppConfig.Instance.PLCIP = "127.0.0.1";
            AppConfig.Instance.PLCPort = port;
            try
            {
                DeviceManager.Instance.Init();
                // Neither Init nor SendStopSignal may throw, and the failure must show as false.
                Assert.False(DeviceManager.Instance.SendStopSignal());
            }
            finally
            {
                DeviceManager.Instance.Uninit();
            }
        }
    }

    public class StorageTests
    {
        [Fact]
        public void SummaryCounterSurvivesAReload()
        {
            var counter = SummaryCounter.Instance;
            // Reset first, since the counter is a shared, stored instance that other tests or runs
            // may have filled.
            counter.Reset();
            counter.AddOK();
            counter.AddOK();
            counter.AddNG();
            // A fresh JsonFileStorage reads the stored counter under the key SummaryCounter, so 2
            // OK and 1 NG show that each Add was written out.
            var reloaded = new JsonFileStorage().Fetch<SummaryCounter>(nameof(SummaryCounter));
            Assert.Equal(new[] { 2, 1 }, new[] { reloaded.OK, reloaded.NG });
        }

        [Fact]
        public void AppConfigSurvivesAReload()
        {
            var storage = new JsonFileStorage();
            var saved = new AppConfig();
            saved.PLCIP = "127.0.0.1";
            saved.PLCPort = 1502;
            storage.Save("AppConfigReload", saved);
            // The saved JSON is edited as text so that LogSaveDays 180 becomes 30. This needs the
            // saved value to be 180 and written without spaces, and reading 30 after Fetch shows
            // the values come from the file.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Storage", "AppConfigReload.json"),
                File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Storage", "AppConfigReload.json")).Replace("\"LogSaveDays\":180", "\"LogSaveDays\":30"));
            var reloaded = storage.Fetch<AppConfig>("AppConfigReload");
            Assert.Equal(("127.0.0.1", 1502, 30), (reloaded.PLCIP, reloaded.PLCPort, reloaded.LogSaveDays));
        }
    }

    public class UtilTests
    {
        [Theory]
        [InlineData("jpeg")]
        [InlineData("bmp")]
        [InlineData("png")]
        [InlineData("gif")]
        public void ImageUtilSavesEachNamedFormatAndNothingElse(string format)
        {
            var file = Path.Combine(Path.GetTempPath(), $"ImageUtil-{Guid.NewGuid():N}.{format}");
            using (var bmp = Line.Belt(true)) new ImageUtil().SaveImage(bmp, file, format, 80);
            // gif is not among the formats ImageUtil writes, so no file may appear.
            if (format == "gif")
            {
                Assert.False(File.Exists(file));
                return;
            }
            using (var saved = Image.FromFile(file))
            {
                // RawFormat shows the encoder actually used, whatever the file's extension.
                Assert.Equal(format == "jpeg" ? ImageFormat.Jpeg.Guid : format == "bmp" ? ImageFormat.Bmp.Guid : ImageFormat.Png.Guid, saved.RawFormat.Guid);
            }
            File.Delete(file);
        }

        [Fact]
        public void AppLoggerRaisesMessage()
        {
            var received = new List<MessageEventArgs>();
            EventHandler<MessageEventArgs> handler = (s, e) => received.Add(e);
            LoggerHelper.Instance.Message += handler;
            try
            {
                // The raised event must carry the exception's message and the level given.
                LoggerHelper.Instance.OnMessage(new MessageEventArgs(new IOException("disk full"), true, MessageLevel.Error));
            }
            finally
            {
                // Removed in finally because LoggerHelper.Instance is shared by all tests.
                LoggerHelper.Instance.Message -= handler;
            }
            var message = Assert.Single(received);
            Assert.Equal(("disk full", MessageLevel.Error), (message.Message, message.Level));
        }
    }
}
