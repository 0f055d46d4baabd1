using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Camera._3D;
using SysaLix.EVSLib.Settings;
using SysaLix.PluginCore.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SysaLix.EVSLib.Project
{
    /// <summary>
    /// A vision project: a folder of JSON files, ImageProcessFlows.json for the flows and one file
    /// per setting type.
    /// </summary>
    public class EVSProject
    {
        public const string FlowsFileName = "ImageProcessFlows.json";
        private readonly object _lock = new object();
        private ProjectSetting _projectSetting;

        /// <summary>
        /// An empty project in <paramref name="dir"/>; nothing is written until a save.
        /// </summary>
        public EVSProject(string dir)
        {
            Dir = Path.GetFullPath(dir);
            Name = Path.GetFileName(Dir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        }

        public string Name { get; }
        public string Dir { get; }
        public List<ImageProcessFlowConfig> ImageProcessFlows { get; private set; } = new List<ImageProcessFlowConfig>();

        /// <summary>
        /// The saved ProjectSetting, kept in memory for the inspection.
        /// </summary>
        public ProjectSetting ProjectSetting => _projectSetting ?? (_projectSetting = LoadSetting<ProjectSetting>(ProjectSettingType.Project));

        /// <summary>
        /// Reads the flows and settings from <paramref name="dir"/>.
        /// </summary>
        public static EVSProject Open(string dir)
        {
            if (!Directory.Exists(dir)) throw new DirectoryNotFoundException($"项目不存在: {dir}");
            var project = new EVSProject(dir);
            project.ImageProcessFlows = JsonSerializeExtensions.LoadJson<List<ImageProcessFlowConfig>>(Path.Combine(project.Dir, FlowsFileName))
                ?? new List<ImageProcessFlowConfig>();
            return project;
        }

        /// <summary>
        /// The flow of CCD <paramref name="ccdIndex"/>; null when there is none.
        /// </summary>
        public ImageProcessFlowConfig GetImageProcessFlow(int ccdIndex)
        {
            lock (_lock)
            {
                return ImageProcessFlows.FirstOrDefault(x => x.Index == ccdIndex);
            }
        }

        /// <summary>
        /// A new flow for the next CCD index, with a local-file camera and one default
        /// configuration. It is not part of the project until AddProcessFlow.
        /// </summary>
        public ImageProcessFlowConfig CreateProcessFlow()
        {
            int index;
            lock (_lock)
            {
                index = ImageProcessFlows.Count == 0 ? 0 : ImageProcessFlows.Max(x => x.Index) + 1;
            }
            var camera = LocalFileCamera3DController.GetDefaultCamera(index);
            var config = new CameraConfig { Index = 0 };
            camera.Config = config.SerializingClone();
            return new ImageProcessFlowConfig
            {
                Index = index,
                Name = $"CCD{index + 1}",
                Camera = camera,
                CameraConfigs = new List<ICameraConfig> { config },
            };
        }

        public void AddProcessFlow(ImageProcessFlowConfig flow)
        {
            if (flow == null) throw new ArgumentNullException(nameof(flow));
            lock (_lock)
            {
                if (ImageProcessFlows.Any(x => x.Index == flow.Index)) throw new InvalidOperationException($"CCD{flow.Index + 1} 已存在");
                ImageProcessFlows = ImageProcessFlows.Concat(new[] { flow }).OrderBy(x => x.Index).ToList();
            }
        }

        public void DeleteProcessFlow(int ccdIndex)
        {
            lock (_lock)
            {
                ImageProcessFlows = ImageProcessFlows.Where(x => x.Index != ccdIndex).ToList();
            }
        }

        public void SaveProcessFlows()
        {
            List<ImageProcessFlowConfig> flows;
            lock (_lock)
            {
                flows = ImageProcessFlows;
            }
            flows.SaveJson(Path.Combine(Dir, FlowsFileName));
        }

        /// <summary>
        /// The saved setting of that type; defaults when nothing is saved (never null).
        /// </summary>
        public T LoadSetting<T>(ProjectSettingType type) where T : class, new()
        {
            return JsonSerializeExtensions.LoadJson<T>(SettingPath(type)) ?? new T();
        }

        /// <summary>
        /// As LoadSetting(type), the type taken from <typeparamref name="T"/>.
        /// </summary>
        public T LoadSetting<T>() where T : class, new()
        {
            return LoadSetting<T>(SettingTypeOf(typeof(T)));
        }

        public void SaveSetting<T>(T setting, ProjectSettingType type) where T : class, new()
        {
            setting.SaveJson(SettingPath(type));
            if (type == ProjectSettingType.Project) _projectSetting = setting as ProjectSetting;
        }

        /// <summary>
        /// Writes the flows and the project setting.
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(Dir);
            SaveProcessFlows();
            SaveSetting(ProjectSetting, ProjectSettingType.Project);
        }

        private string SettingPath(ProjectSettingType type)
        {
            return Path.Combine(Dir, $"{type}Setting.json");
        }

        private static ProjectSettingType SettingTypeOf(Type type)
        {
            if (type == typeof(ProjectSetting)) return ProjectSettingType.Project;
            if (type == typeof(EVSCore.Light.LightControllerSetting)) return ProjectSettingType.LightController;
            if (type == typeof(EVSCore.IOController.IOControlSetting)) return ProjectSettingType.IoController;
            throw new ArgumentException($"{type.Name} is not a project setting");
        }
    }
}
