/*
 * Tests the project window. The constructor saves an empty project named P1 and makes it current.
 * Each test opens a fresh window, changes private controls reached by reflection, presses OK or
 * Cancel, and then checks the global settings, the project's stored settings or a second window.
 * Dispose deletes the GUID folder above P1, which also removes any sibling project folder a test
 * created.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using SysaLix.EasyVisionSystem;
using SysaLix.EVSLib.Project;
using SysaLix.EVSLib.Settings;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Tests.ProjectWindow
{
    /// <summary>
    /// The project window on a fresh saved project, driven through its own controls and buttons.
    /// </summary>
    public class FrmProjectTests : IDisposable
    {
        /// <summary>
        /// The project folder is named P1 inside a GUID folder, so a rename would create a sibling
        /// under the same GUID; SavedNameCannotBeChanged checks for that P2 folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "FrmProjectTests", Guid.NewGuid().ToString("N"), "P1");

        public FrmProjectTests()
        {
            var project = new EVSProject(_dir);
            project.Save();
            ProjectManager.SetCurrentProject(project);
        }

        public void Dispose()
        {
            Directory.Delete(Path.GetDirectoryName(_dir), true);
        }

        private static T Get<T>(FrmProject form, string field)
        {
            // A misspelt field name makes GetField return null, and the test then fails with a
            // NullReferenceException.
            return (T)typeof(FrmProject).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static FrmProject Open()
        {
            var form = new FrmProject();
            form.Show();
            return form;
        }

        private static void Edit(FrmProject form)
        {
            Get<MemoEdit>(form, "mmeDesc").Text = "webbing A";
            Get<RadioGroup>(form, "rdoSaveRawImage").EditValue = true;
            Get<ComboBoxEdit>(form, "cmbSaveRawFormat").EditValue = "png";
            // Resolution level 2, which the later window must show again.
            Get<SpinEdit>(form, "spinSaveRawResolution").EditValue = 2;
        }

        [Fact]
        public void OkSavesTheSettingsAndANewWindowShowsThem()
        {
            var form = Open();
            Edit(form);
            Get<SimpleButton>(form, "btnOK").PerformClick();

            // OK also updates the in-memory settings held by AppSetting, not only the stored ones.
            Assert.True(AppSetting.Instance.ProjectSetting.SaveRawImage);
            Assert.Equal("png", AppSetting.Instance.ProjectSetting.SaveRawImageFormat);
            using (var again = Open())
            {
                Assert.Equal("webbing A", Get<MemoEdit>(again, "mmeDesc").Text);
                Assert.Equal(true, Get<RadioGroup>(again, "rdoSaveRawImage").EditValue);
                Assert.Equal("png", Get<ComboBoxEdit>(again, "cmbSaveRawFormat").EditValue);
                // Convert is used because the spin edit may hold a decimal rather than an int.
                Assert.Equal(2, Convert.ToInt32(Get<SpinEdit>(again, "spinSaveRawResolution").EditValue));
            }
        }

        [Fact]
        public void CancelKeepsNothing()
        {
            var form = Open();
            Edit(form);
            Get<SimpleButton>(form, "btnCancel").PerformClick();

            Assert.False(AppSetting.Instance.ProjectSetting.SaveRawImage);
            // Cancel changes neither the in-memory settings nor the project's stored settings.
            Assert.False(ProjectManager.CurrentProject.LoadSetting<ProjectSetting>().SaveRawImage);
            using (var again = Open())
            {
                Assert.Equal("", Get<MemoEdit>(again, "mmeDesc").Text);
            }
        }

        [Fact]
        public void ResolutionLabelFollowsItsLevel()
        {
            using (var form = Open())
            {
                Get<SpinEdit>(form, "spinSaveRawResolution").EditValue = 3;
                Get<SpinEdit>(form, "spinSaveNgResolution").EditValue = 1;
                // Level 3 gives 1/8, which is 1/2³, and level 1 gives 1/2: the label shows one
                // over two to the power of the level.
                Assert.Equal("保存后的图像宽高各为原图的1/8", Get<LabelControl>(form, "lblSaveRawResolution").Text);
                Assert.Equal("保存后的图像宽高各为原图的1/2", Get<LabelControl>(form, "lblSaveNgResolution").Text);
            }
        }

        [Fact]
        public void DeleteRemovesTheAddedVariableAndOkSavesTheRest()
        {
            var form = Open();
            var page = Get<XtraTabPage>(form, "xtraTabPageVariables");
            // The page is made visible and selected before its buttons are clicked.
            page.PageVisible = true;
            Get<XtraTabControl>(form, "mainXtraTabControl").SelectedTabPage = page;
            var add = Get<SimpleButton>(form, "btnAddVariable");
            add.PerformClick();
            add.PerformClick();
            // After two adds, one Delete leaves only Var1, so Delete removed the later variable.
            Get<SimpleButton>(form, "btnDeleteVariable").PerformClick();
            Get<SimpleButton>(form, "btnOK").PerformClick();

            Assert.Equal(new[] { "Var1" }, ProjectManager.CurrentProject.LoadSetting<ProjectSetting>().GlobalVariables.Select(v => v.Code));
        }

        [Fact]
        public void SavedNameCannotBeChanged()
        {
            var form = Open();
            var name = Get<TextEdit>(form, "txtName");
            Assert.Equal("P1", name.Text);
            Assert.True(name.Properties.ReadOnly);
            // The box is read-only to the user, yet the text is set from code; OK must still keep
            // P1 and create no P2 folder.
            name.Text = "P2";
            Get<SimpleButton>(form, "btnOK").PerformClick();

            Assert.Equal("P1", ProjectManager.CurrentProject.Name);
            Assert.False(Directory.Exists(Path.Combine(Path.GetDirectoryName(_dir), "P2")));
        }
    }
}
