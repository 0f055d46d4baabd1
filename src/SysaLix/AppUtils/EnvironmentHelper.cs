using System;
using System.IO;
using System.Linq;

namespace SysaLix.AppUtils
{
    public static class EnvironmentHelper
    {
        /// <summary>
        /// Puts the program's Plugins folder on this process's PATH, so native libraries that
        /// plugins load are found there. Adding it again does nothing.
        /// </summary>
        public static void AddPath()
        {
            string pluginDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
            string path = Environment.GetEnvironmentVariable("PATH") ?? "";
            if (path.Split(Path.PathSeparator).Contains(pluginDir)) return;
            Environment.SetEnvironmentVariable("PATH", path.Length == 0 ? pluginDir : path + Path.PathSeparator + pluginDir);
        }
    }
}
