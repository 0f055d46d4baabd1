using SysaLix.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SysaLix.PluginCore.Plugin
{
    /// <summary>
    /// Finds factories and device drivers by reflection in the SysaLix assembly and in the loaded
    /// plugin assemblies (the SysaLix assembly first). Each found type is created once.
    /// </summary>
    public class PluginManager
    {
        private readonly object _lock = new object();
        private readonly List<Assembly> _pluginAssemblies = new List<Assembly>();
        private readonly Dictionary<Type, List<object>> _instances = new Dictionary<Type, List<object>>();

        public static PluginManager Instance { get; } = new PluginManager();

        /// <summary>
        /// Loads every .dll of <paramref name="dir"/> that is neither loaded yet nor one of the
        /// program's own assemblies.
        /// </summary>
        public void LoadPlugins(string dir)
        {
            if (!Directory.Exists(dir)) return;
            lock (_lock)
            {
                foreach (var file in Directory.GetFiles(dir, "*.dll").OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
                {
                    try
                    {
                        // Copies of the program's own assemblies stay unloaded, so each has one identity.
                        var name = AssemblyName.GetAssemblyName(file).Name;
                        if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(file)))) continue;
                        if (AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == name)) continue;
                        _pluginAssemblies.Add(Assembly.LoadFrom(file));
                    }
                    catch (BadImageFormatException)
                    {
                        // a native library next to the plugins
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Error($"插件加载失败: {file}", ex);
                    }
                }
                _instances.Clear();
            }
        }

        /// <summary>
        /// Disposes what was created and forgets the plugin assemblies.
        /// </summary>
        public void UnloadPlugins()
        {
            List<object> created;
            lock (_lock)
            {
                created = _instances.Values.SelectMany(x => x).Distinct().ToList();
                _instances.Clear();
                _pluginAssemblies.Clear();
            }
            foreach (var disposable in created.OfType<IDisposable>())
            {
                try
                {
                    disposable.Dispose();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error($"插件释放失败: {disposable.GetType().FullName}", ex);
                }
            }
        }

        /// <summary>
        /// The factory implementing <typeparamref name="T"/>; null when none is found.
        /// </summary>
        public T GetFactory<T>() where T : class
        {
            return GetImplementations<T>().FirstOrDefault();
        }

        /// <summary>
        /// One instance of every concrete type implementing <typeparamref name="T"/> that has a
        /// public parameterless constructor.
        /// </summary>
        public List<T> GetImplementations<T>() where T : class
        {
            lock (_lock)
            {
                if (!_instances.TryGetValue(typeof(T), out var list))
                {
                    list = new List<object>();
                    foreach (var type in FindTypes(typeof(T)))
                    {
                        try
                        {
                            list.Add(Activator.CreateInstance(type));
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Error($"插件创建失败: {type.FullName}", ex);
                        }
                    }
                    _instances[typeof(T)] = list;
                }
                return list.Cast<T>().ToList();
            }
        }

        private IEnumerable<Type> FindTypes(Type contract)
        {
            foreach (var assembly in new[] { typeof(PluginManager).Assembly }.Concat(_pluginAssemblies))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types.OrderBy(t => t.FullName, StringComparer.Ordinal))
                {
                    if (type.IsClass && !type.IsAbstract && contract.IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                    {
                        yield return type;
                    }
                }
            }
        }
    }
}
