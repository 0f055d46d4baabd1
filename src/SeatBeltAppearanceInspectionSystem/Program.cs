/*
 * Starts the inspection application and routes every shutdown path through one cleanup routine.
 * Main creates the data folder, sets up the path and language services, registers handlers for
 * exit, UI-thread, non-UI-thread and unobserved task exceptions, then runs the main form built
 * through the Authority proxy. The exception handlers log the error and call SaveErrorLog, which
 * zips the last file of the project's Error log folder into a folder on the desktop. The fatal
 * paths then call OnApplicationExit, whose _exited flag lets the later ApplicationExit event
 * return at once.
 */
using DevExpress.XtraEditors;
using SysaLix.AppUtils;
using SysaLix.ApplicationFramework.Forms;
using SysaLix.Authority;
using SysaLix.Authority.DynamicProxy;
using SysaLix.EVSLib;
using SysaLix.EVSLib.Message;
using SysaLix.EVSLib.Output;
using SysaLix.EVSLib.Settings;
using SysaLix.Log;
using SysaLix.MultiLanguage;
using SysaLix.PluginCore;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SeatBeltAppearanceInspectionSystem
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A relative path resolves against the current working directory, so the folder is one
            // level above wherever the process was started.
            string dir = "..\\Data";
            Directory.CreateDirectory(dir);//确保data文件夹存在，无论是开发还是运行期间
            EnvironmentHelper.AddPath();
            MultilanguageManager.Init();
            // Language services are set up before any form exists, so the main form is built with
            // them already registered.
            MultilanguageManager.RegisterLanguageFormProvider(Assembly.GetExecutingAssembly(), new LanguageFormProvider());

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Must come before any window is created; CatchException sends UI-thread exceptions to
            // ThreadException instead of the default dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ApplicationExit += Application_ApplicationExit;
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            // The main form is built through the proxy with a PermissionInterceptor rather than
            // with a plain constructor.
            FrmMain frmMain = Authority.CreateProxyForm<FrmMain>(new BaseProxyInterceptor[] { new PermissionInterceptor() });
            Application.Run(frmMain);
        }

        /// <summary>
        /// Set by the first OnApplicationExit call and never reset.
        /// </summary>
        private static bool _exited;

        /// <summary>
        /// 执行卸载，资源释放操作
        /// </summary>
        private static void OnApplicationExit()
        {
            // The error handlers and the ApplicationExit event both come here; only the first
            // call cleans up.
            if (_exited) return;
            _exited = true;
            // Teardown runs in this fixed order, with AppEnvironment.Clean last.
            NativeMethod.TimeEndPeriod(1);
            Tool.DeviceManager.Instance.Uninit();
            MainDetectMgr.Uninit();


            ImageSaveQueue.Uninit();
            //卸载插件
            MessageCenter.Instance.Dispose();
            Startup.Uninit();
            OutputManager.Dispose();

            AppEnvironment.Clean();
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LoggerHelper.Error("Exception from non-UI thread occured", (Exception)e.ExceptionObject);
            // The user is told first, then the log is zipped.
            XtraMessageBox.Show("系统发生错误，程序即将关闭，请稍后重启", "应用程序出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            string filePath = SaveErrorLog();
            // SaveErrorLog returns an empty string on any failure, so the second message appears
            // only when a zip was written.
            if (!string.IsNullOrWhiteSpace(filePath))
            {
                XtraMessageBox.Show($"错误日志已保存到桌面，文件名为{filePath}，请把它发送给软件开发商，便于修复错误");
            }
            // This runs the cleanup directly; the ApplicationExit handler may come later and then
            // finds it done.
            OnApplicationExit();
            Application.ExitThread();
        }

        /// <summary>
        /// 全局错误捕获
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LoggerHelper.Error("Exception from UI thread occured",e.Exception);
            // Retry just returns and the application keeps running; only Cancel saves the log,
            // cleans up and ends the message loop.
            if (XtraMessageBox.Show("系统发生异常，选择“Retry”将继续运行，选择“Cancel”将保存错误日志，并关闭系统", "应用程序出错", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
            {
                string filePath = SaveErrorLog();
                if (!string.IsNullOrWhiteSpace(filePath))
                {
                    XtraMessageBox.Show($"错误日志已保存到桌面，文件路径为{filePath}，请把它发送给软件开发商，便于修复错误");
                }
                OnApplicationExit();
                Application.ExitThread();
            }
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            OnApplicationExit();
        }

        /// <summary>
        /// 全局线程错误捕获
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Marks the exception observed so the runtime does not treat it as unhandled.
            e.SetObserved();
            AggregateException aggregateException = e.Exception;
            if (aggregateException != null)
            {
                var errorMessage = new StringBuilder();
                // Returning true for every inner exception means Handle rethrows nothing; each
                // message is appended with no separator, so two inner exceptions give two segments
                // back to back.
                aggregateException.Handle(ex =>
                {
                    errorMessage.Append($"{sender?.GetType()} Task Error=>Type:{ex.GetType()},Message:{ex.Message},StackTrace:{ex.StackTrace}");
                    return true;
                });
                // No exception object is passed because the details are already in the text.
                LoggerHelper.Error(errorMessage.ToString(), null);
                // Unlike the other handlers, this one shows no dialog, ignores the returned path
                // and lets the application keep running.
                SaveErrorLog();
            }
        }

        /// <summary>
        /// 将错误信息保存到Log文件夹的Error文件夹中，并压缩到桌面
        /// </summary>
        /// <returns>文件保存路径</returns>
        private static string SaveErrorLog()
        {
            #region 压缩
            //获取桌面路径，并创建文件夹
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // For an executable named App.exe this gives the folder ErrorLog-App.
            string folderName = "ErrorLog-" + Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            string desktopFolderPath = Path.Combine(desktopPath, folderName);
            if (!Directory.Exists(desktopFolderPath))
            {
                try
                {
                    Directory.CreateDirectory(desktopFolderPath);
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }

            //定义zip文件名称
            string zipName = $"{DateTime.Now:yyyy-MM-dd-HH-mm-ss}.zip";

            //定义zip文件保存路径
            string zipPath = Path.Combine(desktopFolderPath, zipName);

            //获取文件夹下最新的文件

            //获取软件目录下的Log文件夹下的Error文件夹完整路径
            string errorDir = Path.Combine(AppSetting.Instance.BaseDir4Log, "Log", ProjectManager.CurrentProject.Name, "Error");
            // The source folder is BaseDir4Log\Log\<current project name>\Error; if it is missing,
            // or holds no files, nothing is zipped and an empty string comes back.
            string logFilePath = string.Empty;
            if (!Directory.Exists(errorDir))
            {
                return string.Empty;
            }
            DirectoryInfo dir = new DirectoryInfo(errorDir);
            // Takes whichever file GetFiles lists last.
            FileInfo logFileInfo = dir.GetFiles().LastOrDefault();
            if (logFileInfo != null)
            {
                logFilePath = logFileInfo.FullName;
            }
            else
            {
                return string.Empty;
            }

            //压缩文件到桌面zip
            try
            {
                // The archive is built fully in memory, so the desktop file is only created once
                // reading and compressing have succeeded.
                using (var ms = new MemoryStream())
                {
                    // leaveOpen is true so that disposing the archive writes its directory while
                    // leaving the memory stream usable for the copy below.
                    using (ZipArchive archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    {
                        ZipArchiveEntry logEntry = archive.CreateEntry(Path.GetFileName(logFilePath));//创建一个压缩文件（文件名+后缀）
                        using (Stream entryStream = logEntry.Open())
                        {
                            // The log is read and written as text with Encoding.Default on both
                            // sides rather than copied as raw bytes.
                            using (StreamWriter streamWriter = new StreamWriter(entryStream, Encoding.Default))
                            {
                                // FileShare.ReadWrite lets this open a log file that the logger
                                // may still hold open for writing.
                                using (FileStream fileStream = File.Open(logFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    using (StreamReader streamReader = new StreamReader(fileStream, Encoding.Default))
                                    {
                                        streamWriter.Write(streamReader.ReadToEnd());
                                    }
                                }
                            }
                        }
                    }
                    //压缩到指定文件夹
                    using (var fileStream = new FileStream(zipPath, FileMode.Create))
                    {
                        // Writing left the position at the end, so it is rewound before copying.
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.CopyTo(fileStream);
                    }
                }

                // The returned path is relative to the desktop, in the form
                // ErrorLog-App\<timestamp>.zip, which is what the callers show to the user.
                return $"{folderName}{Path.DirectorySeparatorChar}{zipName}";
            }
            catch (Exception e)
            {
                // The failure is logged and an empty string is returned, so callers skip their
                // message.
                LoggerHelper.Error("保存错误日志出错", e);
                return string.Empty;
            }
            #endregion
        }

    }
}
