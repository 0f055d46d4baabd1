/*
 * Tests the core library without any windows: saving and reopening projects, setting defaults,
 * adding and deleting flows, flaw detection on drawn images, the folder-based camera, and the
 * notification center. The constructor gives each instance a temporary folder and redirects the
 * global log folder into it; Dispose restores the old log folder and deletes the temporary one.
 * Belt draws uniform gray images with an optional black rectangle. CameraFolder saves such images
 * as numbered PNG files for a local file camera to read. Detect runs a tool list over one image
 * through a detection object.
 */
using SysaLix.EVSCore.AlgorithmTools;
using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Camera._3D;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.Notification;
using SysaLix.EVSCore.Preprocessor;
using SysaLix.EVSLib;
using SysaLix.EVSLib.Cameras;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests.Framework
{
    public class CoreTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "CoreTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The log folder is captured before the constructor changes it, so Dispose can put the
        /// shared singleton back for other tests.
        /// </summary>
        private readonly string _logDir = AppSetting.Instance.BaseDir4Log;

        public CoreTests()
        {
            Directory.CreateDirectory(_dir);
            // Errors logged by the framework go to the temporary folder.
            AppSetting.Instance.BaseDir4Log = _dir;
        }

        public void Dispose()
        {
            AppSetting.Instance.BaseDir4Log = _logDir;
            // An IOException, such as a file still held open, is swallowed, so cleanup never fails
            // a test; the folder is then left behind.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>A plain gray image, optionally with a dark square.</summary>
        private static Bitmap Belt(int gray, Rectangle? spot = null)
        {
            // 80×60 pixels, 24-bit. The optional spot is filled pure black over the gray
            // background.
            var bmp = new Bitmap(80, 60, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(gray, gray, gray));
                if (spot.HasValue) g.FillRectangle(Brushes.Black, spot.Value);
            }
            return bmp;
        }

        private string CameraFolder(string name, params Bitmap[] images)
        {
            var folder = Path.Combine(_dir, name);
            Directory.CreateDirectory(folder);
            for (int i = 0; i < images.Length; i++)
            {
                // The using disposes each bitmap once it is saved, so the caller's bitmaps are
                // consumed. The names img0, img1… sort in creation order only up to ten images,
                // because img10 sorts before img2.
                using (images[i]) images[i].Save(Path.Combine(folder, $"img{i}.png"), ImageFormat.Png);
            }
            return folder;
        }

        [Fact]
        public void SavedProjectReopensWithFlowsCamerasConfigsAndTools()
        {
            var created = ProjectManager.CreateProject(Path.Combine(_dir, "P1"), 2);
            var flow = created.GetImageProcessFlow(1);
            // Flow 1 gets a local file camera over a folder with one gray-200 image, so the
            // reopened flow can be checked for the same camera type and ID.
            flow.Camera = new LocalFileCamera3DController().GetCamera(CameraFolder("cam", Belt(200)));
            flow.CameraConfigs[0].CameraParamInfo.ExposureInUs = 1234;
            flow.CameraConfigs[0].Preprocessors.AddPreprocessors(new IPreprocessor[] { new GrayPreprocessor() });
            // The clone is taken after the exposure and the preprocessor are set, so the second
            // configuration, index 1, also carries exposure 1234.
            var extra = flow.CameraConfigs[0].Clone();
            extra.Index = 1;
            flow.CameraConfigs.Add(extra);
            ((FlawDetectTool)flow.AlgorithmTools[0]).Threshold = 42;
            created.SaveProcessFlows();

            var opened = ProjectManager.OpenProject(created.Dir);

            Assert.Equal("P1", opened.Name);
            Assert.Equal(new[] { 0, 1 }, opened.ImageProcessFlows.Select(x => x.Index));
            var reopened = opened.GetImageProcessFlow(1);
            Assert.IsType<LocalFileCamera>(reopened.Camera);
            Assert.Equal(flow.Camera.Id, reopened.Camera.Id);
            Assert.Equal(2, reopened.CameraConfigs.Count);
            Assert.IsType<CameraConfig>(reopened.CameraConfigs[1]);
            Assert.Equal(1234, reopened.CameraConfigs[1].CameraParamInfo.ExposureInUs);
            Assert.IsType<GrayPreprocessor>(reopened.CameraConfigs[0].Preprocessors.Processors.Single());
            Assert.Equal(42, Assert.IsType<FlawDetectTool>(reopened.AlgorithmTools.Single()).Threshold);
            // An index with no flow returns null rather than throwing.
            Assert.Null(opened.GetImageProcessFlow(5));
        }

        [Fact]
        public void SettingsAreDefaultsUntilSavedAndFlowsCanBeAddedAndDeleted()
        {
            var project = new EVSProject(Path.Combine(_dir, "P2"));
            // A project that has never been saved yields default settings: SaveRawImage is false,
            // and the light-controller setting still has a non-null Id.
            var setting = project.LoadSetting<ProjectSetting>(ProjectSettingType.Project);
            Assert.False(setting.SaveRawImage);
            Assert.NotNull(project.LoadSetting<SysaLix.EVSCore.Light.LightControllerSetting>(ProjectSettingType.LightController).Id);

            setting.SaveRawImage = true;
            project.SaveSetting(setting, ProjectSettingType.Project);
            project.AddProcessFlow(project.CreateProcessFlow());
            project.AddProcessFlow(project.CreateProcessFlow());
            // Flow 0 is deleted out of 0 and 1. The next CreateProcessFlow then returns index 2,
            // not the count of 1, so indexes come after the highest one and are not reused.
            project.DeleteProcessFlow(0);
            project.SaveProcessFlows();

            var opened = EVSProject.Open(project.Dir);
            // Both the parameterless LoadSetting and the ProjectSetting property return the saved
            // value.
            Assert.True(opened.LoadSetting<ProjectSetting>().SaveRawImage);
            Assert.True(opened.ProjectSetting.SaveRawImage);
            Assert.Equal(1, opened.ImageProcessFlows.Single().Index);
            Assert.Equal(2, opened.CreateProcessFlow().Index);
        }

        private static bool Detect(List<IAlgorithmTool> tools, Bitmap image)
        {
            // One image on CCD 0, with one length unit per pixel, so ROI sizes read directly in
            // pixels.
            var det = new ImageProcessFlowDetection { CCDIndex = 0, Sequence = 1, AlgorithmTools = tools, LengthPerPixel = 1f };
            det.Images.Add(new CapturedImage("0", 0, 0, image, 1));
            det.InitAlgorithmTools(tools);
            // Run returns true for the image with the dark spot and false for the plain image.
            return det.Run(0);
        }

        [Fact]
        public void FlawToolFindsADarkSpotWithItsRoiAndNothingOnAPlainImage()
        {
            var flow = new ImageProcessFlowConfig { AlgorithmTools = { new FlawDetectTool { Id = "F1", Threshold = 60, MinArea = 20 } } };
            // Detection runs on copies of the tools, so the flow's own tool stays not NG; the last
            // assert checks this.
            var tools = flow.CloneAlgorithmTools();

            // Black is 0 against a background of 180, well past threshold 60. The 10×6 spot has 60
            // pixels, above MinArea 20.
            using (var spot = Belt(180, new Rectangle(30, 20, 10, 6)))
            {
                Assert.True(Detect(tools, spot));
            }
            var roi = ((ICanvasToolRequired)tools[0]).OutputRoiData.Single();
            // The ROI location is the spot's centre: 30 + 10/2 = 35 and 20 + 6/2 = 23.
            Assert.Equal(new PointF(35f, 23f), roi.Location);
            Assert.Equal(10f, roi.Width);
            Assert.Equal(6f, roi.Height);
            Assert.Equal(0f, roi.Angle);
            Assert.Equal("F1", tools.Single(x => x.IsNg).Id);

            using (var plain = Belt(180))
            {
                // The same tool list is run again, and the earlier ROI output must be cleared
                // rather than kept.
                Assert.False(Detect(tools, plain));
            }
            Assert.Empty(((ICanvasToolRequired)tools[0]).OutputRoiData);
            Assert.False(flow.AlgorithmTools[0].IsNg);
        }

        [Fact]
        public void FlawToolIgnoresBlobsSmallerThanMinArea()
        {
            var tools = new List<IAlgorithmTool> { new FlawDetectTool { Threshold = 60, MinArea = 20 } };
            // A 4×4 spot is 16 pixels, below MinArea 20, so it is not reported.
            using (var small = Belt(180, new Rectangle(5, 5, 4, 4)))
            {
                Assert.False(Detect(tools, small));
            }
        }

        [Fact]
        public void LocalFileCameraReturnsTheFolderImagesInNameOrderAndCycles()
        {
            var folder = CameraFolder("ccd", Belt(10), Belt(100), Belt(250));
            var camera = new LocalFileCamera3DController().GetCamera(folder);
            var config = new CameraConfig();
            var param = new FetchSingleImageParam(0, 0, false, true);

            // Four fetches from three images: the fourth wraps back to the first, giving 10, 100,
            // 250, 10. Images come back as 8-bit indexed, and the red channel of a gray is the
            // gray level.
            var grays = Enumerable.Range(0, 4).Select(_ =>
            {
                var result = CameraCaptureImageMgr.FetchSingleImage(param, camera, config);
                Assert.True(result.Success, result.Message);
                using (var bmp = result.Data.BitmapImage)
                {
                    Assert.Equal(PixelFormat.Format8bppIndexed, bmp.PixelFormat);
                    return bmp.GetPixel(1, 1).R;
                }
            }).ToArray();

            Assert.Equal(new byte[] { 10, 100, 250, 10 }, grays);
        }

        [Fact]
        public void FetchFailsWithAMessageOnAnEmptyFolderOrNoCamera()
        {
            var camera = new LocalFileCamera3DController().GetCamera(CameraFolder("empty"));
            var result = CameraCaptureImageMgr.FetchSingleImage(new FetchSingleImageParam(0, 0, false), camera, new CameraConfig());
            Assert.False(result.Success);
            // An empty folder fails with a message containing this fixed text. A null camera also
            // fails with a non-empty message instead of throwing.
            Assert.Contains("没有图像", result.Message);

            result = CameraCaptureImageMgr.FetchSingleImage(new FetchSingleImageParam(0, 0, false), null, new CameraConfig());
            Assert.False(result.Success);
            Assert.False(string.IsNullOrEmpty(result.Message));
        }

        private class Ping : INotificationData
        {
            public int Value { get; set; }
        }

        [Fact]
        public void PublishedNotificationReachesSubscribersUntilUnsubscribed()
        {
            var received = new List<int>();
            var subs = new List<EventSubscribeResponse>();
            // The first handler throws. The second must still receive every notification, and the
            // exception must not reach the publisher.
            EventNotificationCenter.Subcribe<Ping>(p => throw new InvalidOperationException("bad handler"), ref subs);
            EventNotificationCenter.Subcribe<Ping>(p => received.Add(p.Value), ref subs);

            EventNotificationCenter.Publish(new Ping { Value = 1 });
            EventNotificationCenter.Send(new Ping { Value = 2 });
            EventNotificationCenter.UnSubscribe(subs.ToArray());
            EventNotificationCenter.Publish(new Ping { Value = 3 });

            // Both 1 (Publish) and 2 (Send) have already arrived, in order, when this assert runs.
            // The 3 published after UnSubscribe never arrives.
            Assert.Equal(new[] { 1, 2 }, received);
        }
    }
}
