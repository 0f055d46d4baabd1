/*
 * Tests the camera configuration window end to end. The constructor points the global local-camera
 * folder at a temporary directory holding two one-image camera folders, creates a two-flow
 * project, makes it current and opens the window over that project's flows. Each test reaches
 * private controls by reflection through Get, sets their values or clicks buttons, and then checks
 * the page configurations, the shared camera objects or the project reopened from disk. Header
 * buttons are pressed by invoking the form's private handler directly, while a timer answers any
 * modal box. Dispose closes the form and then removes the whole folder.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;
using SysaLix.EasyVisionSystem;
using SysaLix.EasyVisionSystem.UserControls;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using SysaLix.PluginCore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.CameraWindow
{
    /// <summary>
    /// The camera configuration window on a fresh two-CCD project whose cameras are two local
    /// image folders, driven through its own controls, buttons and header buttons.
    /// </summary>
    public class FrmCameraConfigTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so the GUID gives each test its own
        /// folder tree.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "FrmCameraConfigTests", Guid.NewGuid().ToString("N"));
        private readonly FrmCameraConfig _form;

        public FrmCameraConfigTests()
        {
            // The zoom lens list of each page comes from the device stand-in plugin.
            Startup.Init(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(FrmCameraConfigTests).Assembly.Location), "..", "..", "..", "..",
                "src", "SeatBeltAppearanceInspectionSystem", "bin", "Debug", "net48", "Plugins")));
            // AppSetting is a process-wide singleton, and this folder decides the cameras the
            // window lists: the test that picks "cam2" in cmbID relies on the folder names
            // becoming camera IDs.
            AppSetting.Instance.LocalCameraDir = Path.Combine(_dir, "cameras");
            foreach (var camera in new[] { "cam1", "cam2" })
            {
                Directory.CreateDirectory(Path.Combine(_dir, "cameras", camera));
                // Each camera folder gets one 64×48 RGB image, so both cameras have an image to
                // serve.
                using (var bmp = new Bitmap(64, 48, PixelFormat.Format24bppRgb)) bmp.Save(Path.Combine(_dir, "cameras", camera, "1.png"), ImageFormat.Png);
            }
            // The second argument gives two flows, with CCD indexes 0 and 1, which Views and
            // ConfigTabs use; AddedCcdAppearsAndIsSaved expects three flows after one more is
            // added.
            var project = ProjectManager.CreateProject(Path.Combine(_dir, "P1"), 2);
            ProjectManager.SetCurrentProject(project);
            _form = new FrmCameraConfig(0, project.ImageProcessFlows.ToArray());
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
            // This runs after the form is disposed. The delete is recursive, so the camera folders
            // and any project files saved by OK go with it.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for an unknown name, so a
        /// misspelt field fails with a NullReferenceException, and a wrong T fails with an
        /// InvalidCastException.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The form keys its page views by CCD index, and list position matches the page order, so
        /// Views(0)[1] is the second page of CCD 0. An unknown CCD throws KeyNotFoundException.
        /// </summary>
        private List<CameraSettingView> Views(int ccd) => Get<Dictionary<int, List<CameraSettingView>>>(_form, "_ccdConfigDictionary")[ccd];

        /// <summary>
        /// Clicks the header button with that tag, answering a message box with Yes.
        /// </summary>
        private void ClickHeaderButton(XtraTabControl tabControl, string tag, string handler)
        {
            // First throws if no header button carries that tag, so a renamed tag fails here
            // rather than silently doing nothing.
            var button = tabControl.CustomHeaderButtons.First(x => (string)x.Tag == tag);
            // A Windows Forms timer ticks on the UI thread. While the handler below shows a
            // message box, that box's modal loop pumps messages, so the tick fires inside it and
            // setting DialogResult to Yes closes the box. Without this, a confirmation would block
            // the test forever.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) box.DialogResult = DialogResult.Yes;
            };
            timer.Start();
            // The handler is called with the tab control as sender and the matching button in the
            // event args, as the control itself would raise it.
            typeof(FrmCameraConfig).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(_form, new object[] { tabControl, new CustomHeaderButtonEventArgs(button) });
            // Disposing stops the timer, so it cannot answer a modal box raised later by another
            // step.
            timer.Dispose();
        }

        /// <summary>
        /// The page view sits in a tab page inside that CCD's tab control, so two Parent steps
        /// reach the control that owns the AddConfig and DeleteConfig buttons.
        /// </summary>
        private XtraTabControl ConfigTabs(int ccd) => (XtraTabControl)Views(ccd)[0].Parent.Parent;

        [Fact]
        public void PresetExposureReachesTheConfigurationInMicroseconds()
        {
            var view = Views(0)[0];
            var exposure = Get<ComboBoxEdit>(view, "cmbExposure");
            // The preset "1/1000" is a thousandth of a second, which is 1000 µs in the
            // configuration.
            exposure.SelectedIndex = exposure.Properties.Items.IndexOf("1/1000");

            Assert.Equal(1000, view.CameraConfig.CameraParamInfo.ExposureInUs);
        }

        [Fact]
        public void AddedPageCopiesTheFirstAndConfigurationZeroCannotBeDeleted()
        {
            // A typed gain keeps its fraction on the page, the camera and the copy.
            Get<SpinEdit>(Views(0)[0], "spnedtGain").EditValue = 7.5m;
            // The decimal 7.5 typed into the spin edit reaches the camera as the double 7.5, not
            // truncated to 7.
            Assert.Equal(7.5, Views(0)[0].Camera.GetGain());
            // So does a gamma of two decimals; the slider, in tenths, shows the nearest position.
            Get<SpinEdit>(Views(0)[0], "spnedtGamma").EditValue = 1.25m;
            Assert.Equal(1.25, Views(0)[0].Camera.GetGamma());
            var gamma = Get<TrackBarControl>(Views(0)[0], "trackBarGamma");
            // Minimum 1 and maximum 40 in tenths cover gamma 0.1 to 4.0. A gamma of 1.25 is 12.5
            // tenths, and the slider lands on 13.
            Assert.Equal((1, 40, 13), (gamma.Properties.Minimum, gamma.Properties.Maximum, gamma.Value));
            ClickHeaderButton(ConfigTabs(0), "AddConfig", "TabPageContainer_CustomHeaderButtonClick");

            Assert.Equal(2, Views(0).Count);
            // The added page takes the next index, 1, copies page 0's gain into both its
            // configuration and its spin edit, and shares the very same camera object instead of a
            // copy.
            Assert.Equal(1, Views(0)[1].CameraConfig.Index);
            Assert.Equal(7.5, Views(0)[1].CameraConfig.CameraParamInfo.Gain);
            Assert.Equal(7.5m, Get<SpinEdit>(Views(0)[1], "spnedtGain").Value);
            Assert.Same(Views(0)[0].Camera, Views(0)[1].Camera);

            ConfigTabs(0).SelectedTabPageIndex = 0;
            // With page 0 selected and the timer answering Yes to any prompt, DeleteConfig still
            // leaves both pages in place.
            ClickHeaderButton(ConfigTabs(0), "DeleteConfig", "TabPageContainer_CustomHeaderButtonClick");
            Assert.Equal(2, ConfigTabs(0).TabPages.Count);
        }

        [Fact]
        public void CancelWithoutPageChangesLeavesTheProjectAsItWas()
        {
            // The value is read before the edit, so the final check compares against what the
            // project held at the start.
            var exposure = ProjectManager.CurrentProject.GetImageProcessFlow(0).CameraConfigs[0].CameraParamInfo.ExposureInUs;
            Get<SpinEdit>(Views(0)[0], "spnedtExposure").EditValue = 3333;
            // The 3333 exists only on the page, and Cancel must not write it into the project's
            // flow.
            Get<SimpleButton>(_form, "btnCancel").PerformClick();

            Assert.Equal(exposure, ProjectManager.CurrentProject.GetImageProcessFlow(0).CameraConfigs[0].CameraParamInfo.ExposureInUs);
        }

        [Fact]
        public void OkWritesEveryPageIntoTheProject()
        {
            // The new page is added on CCD 1, so OK has two configurations to write for flow 1.
            ClickHeaderButton(ConfigTabs(1), "AddConfig", "TabPageContainer_CustomHeaderButtonClick");
            Get<SpinEdit>(Views(1)[1], "spnedtExposure").EditValue = 4321;
            Get<SimpleButton>(_form, "btnOK").PerformClick();

            // Reopening from the folder checks what OK wrote to disk, not just the in-memory
            // project.
            var saved = EVSProject.Open(ProjectManager.CurrentProject.Dir).GetImageProcessFlow(1);
            Assert.Equal(2, saved.CameraConfigs.Count);
            Assert.Equal(4321, saved.CameraConfigs[1].CameraParamInfo.ExposureInUs);
        }

        [Fact]
        public void CameraChosenOnTheFirstPageReachesTheOtherPages()
        {
            ClickHeaderButton(ConfigTabs(0), "AddConfig", "TabPageContainer_CustomHeaderButtonClick");
            var pixelFormat = Get<ComboBoxEdit>(Views(0)[0], "cmbPixelFormat");
            // Choosing RGB8 on page 0 must also change page 1's configuration.
            pixelFormat.SelectedIndex = pixelFormat.Properties.Items.IndexOf("RGB8");
            Assert.Equal("RGB8", Views(0)[1].CameraConfig.CameraParamInfo.PixelFormat);

            // A new camera resets the format on the first page, and the other pages follow.
            var id = Get<ComboBoxEdit>(Views(0)[0], "cmbID");
            // Switching page 0 to cam2 resets its pixel format; the asserts then check that page 1
            // shares the new camera, shows its ID and takes the reset Mono8 format.
            id.SelectedIndex = id.Properties.Items.IndexOf("cam2");

            Assert.Equal("cam2", Views(0)[0].Camera.Id);
            Assert.Same(Views(0)[0].Camera, Views(0)[1].Camera);
            Assert.Equal("cam2", Get<ComboBoxEdit>(Views(0)[1], "cmbID").Text);
            Assert.Equal("Mono8", Views(0)[1].CameraConfig.CameraParamInfo.PixelFormat);
        }

        [Fact]
        public void LoadedGrayImageKeepsItsGrays()
        {
            var file = Path.Combine(_dir, "gray.png");
            // An 8-bit indexed bitmap whose palette maps index i to gray i, so every stored byte
            // 200 means gray 200.
            using (var gray = new Bitmap(4, 2, PixelFormat.Format8bppIndexed))
            {
                var palette = gray.Palette;
                for (var i = 0; i < 256; i++) palette.Entries[i] = Color.FromArgb(i, i, i);
                gray.Palette = palette;
                var data = gray.LockBits(new Rectangle(0, 0, 4, 2), ImageLockMode.WriteOnly, gray.PixelFormat);
                // Stride × 2 covers both rows, including any row padding. For 4 pixels at one byte
                // each the stride is 4, so 8 bytes are written.
                System.Runtime.InteropServices.Marshal.Copy(Enumerable.Repeat((byte)200, data.Stride * 2).ToArray(), 0, data.Scan0, data.Stride * 2);
                gray.UnlockBits(data);
                gray.Save(file, ImageFormat.Png);
            }
            using (var loaded = _form.LoadBitmap(file))
            {
                // Pixel (3,1) is the last pixel of the second row. It must come back as gray 200,
                // so LoadBitmap resolves palette indexes to their grays.
                Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), loaded.GetPixel(3, 1).ToArgb());
            }
        }

        [Fact]
        public void AddedCcdAppearsAndIsSaved()
        {
            var ccdTabs = Get<XtraTabControl>(_form, "xtraTabControlCCD");
            // The added third flow is shown with a one-based name, CCD3, for index 2, and OK then
            // saves three flows to the project folder.
            ClickHeaderButton(ccdTabs, "AddCCD", "XtraTabControlCCD_CustomHeaderButtonClick");

            Assert.Equal(3, ccdTabs.TabPages.Count);
            Assert.Equal("CCD3", ccdTabs.TabPages[2].Text);
            Get<SimpleButton>(_form, "btnOK").PerformClick();
            Assert.Equal(3, EVSProject.Open(ProjectManager.CurrentProject.Dir).ImageProcessFlows.Count);
        }
    }
}
