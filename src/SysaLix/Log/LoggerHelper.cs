using NLog;
using NLog.Config;
using NLog.Targets;
using SysaLix.EVSLib.Settings;
using System;
using System.IO;
using System.Text;

namespace SysaLix.Log
{
    /// <summary>
    /// Framework log. Every message goes through NLog, so the program's NLog.config decides where
    /// it is written. Errors are also written to {AppSetting.BaseDir4Log}\Log\{project name}\Error\,
    /// one file per day named yyyy-MM-dd.log, so name order is time order and
    /// Program.SaveErrorLog finds the newest one last.
    /// </summary>
    public static class LoggerHelper
    {
        private const string ErrorFileProperty = "ErrorFile";
        private static readonly Lazy<Logger> LazyLogger = new Lazy<Logger>(CreateLogger);

        public static void Debug(string message)
        {
            LazyLogger.Value.Debug(message);
        }

        public static void Error(string message, Exception exception = null)
        {
            Logger logger = LazyLogger.Value;
            LogEventInfo logEvent = LogEventInfo.Create(LogLevel.Error, logger.Name, exception, null, message);
            logEvent.Properties[ErrorFileProperty] = GetErrorFilePath();
            logger.Log(logEvent);
        }

        /// <summary>
        /// The folder is built exactly as Program.SaveErrorLog builds it.
        /// </summary>
        private static string GetErrorFilePath()
        {
            string errorDir = Path.Combine(AppSetting.Instance.BaseDir4Log, "Log", ProjectManager.CurrentProject?.Name ?? "", "Error");
            return Path.Combine(errorDir, $"{DateTime.Now:yyyy-MM-dd}.log");
        }

        /// <summary>
        /// Adds the error file target to the loaded NLog configuration (NLog.config, or an empty one
        /// without it). Only this logger's errors go there, because only they carry the file name.
        /// </summary>
        private static Logger CreateLogger()
        {
            string name = typeof(LoggerHelper).FullName;
            LoggingConfiguration config = LogManager.Configuration ?? new LoggingConfiguration();
            var errorFile = new FileTarget("SysaLixErrorFile")
            {
                FileName = "${event-properties:item=" + ErrorFileProperty + "}",
                Layout = "${longdate} ${level:uppercase=true} ${message}${onexception:${newline}${exception:format=tostring}}",
                // SaveErrorLog reads the file back with Encoding.Default.
                Encoding = Encoding.Default,
                KeepFileOpen = false,
            };
            // First, so that a final rule of NLog.config cannot stop it.
            config.LoggingRules.Insert(0, new LoggingRule(name, LogLevel.Error, LogLevel.Fatal, errorFile));
            LogManager.Configuration = config;
            return LogManager.GetLogger(name);
        }
    }
}
