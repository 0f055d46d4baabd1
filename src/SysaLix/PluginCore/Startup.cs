using SysaLix.PluginCore.Plugin;
using System;
using System.IO;

namespace SysaLix.PluginCore
{
    /// <summary>
    /// Loads the plugin assemblies of the program's Plugins folder and releases them at exit.
    /// </summary>
    public static class Startup
    {
        public static string PluginDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");

        public static void Init(string pluginDir = null)
        {
            PluginManager.Instance.LoadPlugins(pluginDir ?? PluginDir);
        }

        /// <summary>
        /// Releases the plugins' factories and controllers; calling it again does nothing.
        /// </summary>
        public static void Uninit()
        {
            PluginManager.Instance.UnloadPlugins();
        }
    }
}
