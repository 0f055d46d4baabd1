/*
 * Tests shared framework services: error logging into per-project folders, message-center events,
 * forms built as interceptor proxies, JSON language files applied to controls, font changes on a
 * form with no component container, and canvas fitting and zooming. Tests that change process-wide
 * state, such as the log folder, the current project, the UI culture or the language manager,
 * restore it in finally blocks. Each instance owns a temporary folder that Dispose removes,
 * ignoring IO errors.
 */
using Castle.DynamicProxy;
using SysaLix.ApplicationFramework.Forms;
using SysaLix.Authority;
using SysaLix.Authority.DynamicProxy;
using SysaLix.EasyCanvas;
using SysaLix.EVSLib.Message;
using SysaLix.EVSLib.Settings;
using SysaLix.Log;
using SysaLix.MultiLanguage;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Framework
{
    public class ServicesTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ServicesTests-" + Guid.NewGuid().ToString("N"));

        public ServicesTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void ErrorLogLandsWhereSaveErrorLogLooksAndTheNewestSortsLast()
        {
            // Both globals are saved before they are changed, so the finally block can restore
            // them for other tests.
            string baseDir = AppSetting.Instance.BaseDir4Log;
            var project = ProjectManager.CurrentProject;
            try
            {
                AppSetting.Instance.BaseDir4Log = _dir;
                // A project with no flows, named Belt. Its name becomes part of the error-log
                // folder path.
                ProjectManager.SetCurrentProject(ProjectManager.CreateProject(Path.Combine(_dir, "Belt"), 0));
                // Built as Program.SaveErrorLog builds it.
                string errorDir = Path.Combine(AppSetting.Instance.BaseDir4Log, "Log", ProjectManager.CurrentProject.Name, "Error");
                Directory.CreateDirectory(errorDir);
                // A file with an earlier-sorting name is already present. The test reads the
                // ordinally last file, so the logger's file must sort after it.
                File.WriteAllText(Path.Combine(errorDir, "2000-01-01.log"), "old");

                LoggerHelper.Error("camera failed", new InvalidOperationException("boom"));

                FileInfo newest = new DirectoryInfo(errorDir).GetFiles().OrderBy(f => f.Name, StringComparer.Ordinal).Last();
                string text = File.ReadAllText(newest.FullName);
                // Both the logged message and the exception's own message must appear in the file.
                Assert.Contains("camera failed", text);
                Assert.Contains("boom", text);
            }
            finally
            {
                AppSetting.Instance.BaseDir4Log = baseDir;
                ProjectManager.SetCurrentProject(project);
            }
        }

        [Fact]
        public void MessageCenterRaisesItsEventWithKindAndText()
        {
            MessageReceivedEventArgs received = null;
            EventHandler<MessageReceivedEventArgs> handler = (s, e) => received = e;
            // The handler is removed in finally, so the singleton does not keep calling into a
            // finished test.
            MessageCenter.Instance.MessageReceived += handler;
            try
            {
                MessageCenter.Instance.Warn("光源控制器连接失败");
            }
            finally
            {
                MessageCenter.Instance.MessageReceived -= handler;
            }
            // received is checked right after Warn returns, so the event is raised before Warn
            // returns.
            Assert.Equal(MessageKind.Warn, received.Kind);
            Assert.Equal("光源控制器连接失败", received.Message);
        }

        public class ProxiedForm : Form
        {
            /// <summary>
            /// Virtual, so the generated proxy subclass can override it and route the call through
            /// the interceptors.
            /// </summary>
            public virtual string Title(string name) => "Frm:" + name;
        }

        private class CountingInterceptor : BaseProxyInterceptor
        {
            public int Count;

            public override void Intercept(IInvocation invocation)
            {
                Count++;
                // Proceed runs the real method, so the call still returns "Frm:Main" after being
                // counted.
                invocation.Proceed();
            }
        }

        [Fact]
        public void CreateProxyFormGivesAWorkingFormWhoseOwnVirtualCallsPassTheInterceptors()
        {
            var counter = new CountingInterceptor();
            using (ProxiedForm form = Authority.CreateProxyForm<ProxiedForm>(new BaseProxyInterceptor[] { counter, new PermissionInterceptor() }))
            {
                // The proxy is a generated subclass, so its type differs from ProxiedForm while
                // still being assignable to it.
                Assert.NotEqual(typeof(ProxiedForm), form.GetType());
                form.Show();
                Assert.Equal("Frm:Main", form.Title("Main"));
                // Exactly one count after Show and one Title call: the inherited virtual calls
                // made while showing the form are not intercepted.
                Assert.Equal(1, counter.Count);
                form.Close();
            }
        }

        private class LanguageTestForm : Form
        {
            /// <summary>
            /// The translation key is the form type name plus the control name, such as
            /// LanguageTestForm.btnStart, and a ".ToolTip" suffix targets the tooltip.
            /// </summary>
            public readonly ToolTip Tip = new ToolTip();
            public readonly Button Start = new Button { Name = "btnStart", Text = "开始" };
            public readonly Label State = new Label { Name = "lblState", Text = "状态" };

            public LanguageTestForm()
            {
                var panel = new Panel { Name = "pnlTop" };
                panel.Controls.Add(Start);
                panel.Controls.Add(State);
                Controls.Add(panel);
            }
        }

        [Fact]
        public void LanguageFileTranslatesControlsByKeyAndLeavesUnknownKeysAlone()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "en.json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The file has keys only for btnStart, so lblState has nothing to match and keeps its
            // text.
            File.WriteAllText(file, "{ \"LanguageTestForm.btnStart\": \"Start\", \"LanguageTestForm.btnStart.ToolTip\": \"Starts inspection\" }");
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // en-US has no file of its own, so en.json is used.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                // Init runs after the culture is changed, so it loads the table for the new
                // culture.
                MultilanguageManager.Init();
                MultilanguageManager.RegisterLanguageFormProvider(typeof(ServicesTests).Assembly, new LanguageFormProvider());
                using (var form = new LanguageTestForm())
                {
                    MultilanguageManager.ApplyLanguage(form);
                    Assert.Equal("Start", form.Start.Text);
                    Assert.Equal("Starts inspection", form.Tip.GetToolTip(form.Start));
                    Assert.Equal("状态", form.State.Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                File.Delete(file);
                // The Language folder is removed only when empty, so files placed there by others
                // survive.
                if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(file)).Any()) Directory.Delete(Path.GetDirectoryName(file));
                // Init runs again under the restored culture, so later tests do not see the
                // English table.
                MultilanguageManager.Init();
            }
        }

        private class NoContainerForm : Form, IComponentForm
        {
            public readonly DevExpress.XtraEditors.SimpleButton Button = new DevExpress.XtraEditors.SimpleButton();

            public NoContainerForm()
            {
                Controls.Add(Button);
            }

            /// <summary>
            /// Returns null, which ChangeFormFont must handle while still reaching the form's
            /// controls.
            /// </summary>
            public System.ComponentModel.IContainer GetContainer() => null;
        }

        [Fact]
        public void FontChangeReachesAFormWithoutComponentContainer()
        {
            using (var form = new NoContainerForm())
            using (var font = new Font(FontFamily.GenericSansSerif, 15f))
            {
                form.Show();
                LanguageFormProvider.ChangeFormFont(font);
                // Same checks that the button got the very Font object passed in, not an equal
                // copy.
                Assert.Same(font, form.Button.Font);
            }
        }

        [Fact]
        public void CanvasFitsAndZoomsToTheExpectedScale()
        {
            using (var host = new Panel { Size = new Size(400, 300) })
            using (var canvas = new Canvas(host))
            using (var bmp = new Bitmap(800, 400))
            {
                canvas.SetInitBitmap(bmp);
                canvas.FitView();
                // 400/800 is smaller than 300/400; the image is centred vertically.
                Assert.Equal(0.5f, canvas.Scale);
                Assert.Equal(new PointF(0, 50), canvas.ViewPort.Offset);

                canvas.SetScale(ScaleLevel.GetNextScale(canvas.Scale, ScaleLevel.Zoom.ZoomIn), PositionType.CenterCointainer);
                // The zoom-in level after 0.5 is 0.67.
                Assert.Equal(0.67f, canvas.Scale);

                // Zooming about a point keeps the image point under it: (100,100) shows image (200,100).
                canvas.SetScale(0.5f, PositionType.CenterCointainer);
                canvas.SetScale(2f, new Point(100, 100));
                Assert.Equal(2f, canvas.Scale);
                // At scale 0.5 with offset (0,50), point (100,100) shows image point ((100−0)/0.5,
                // (100−50)/0.5) = (200,100). At scale 2 the offset becomes 100 − 200×2 = −300 and
                // 100 − 100×2 = −100.
                Assert.Equal(new PointF(-300, -100), canvas.ViewPort.Offset);
            }
        }
    }
}
