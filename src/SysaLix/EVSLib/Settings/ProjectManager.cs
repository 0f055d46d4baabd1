using SysaLix.EVSCore.AlgorithmTools;
using SysaLix.EVSLib.Project;

namespace SysaLix.EVSLib.Settings
{
    /// <summary>
    /// Creates and opens projects (folders under AppSetting.ProjectDir) and holds the current one.
    /// </summary>
    public static class ProjectManager
    {
        public static EVSProject CurrentProject { get; private set; }

        /// <summary>
        /// Creates and saves a project in <paramref name="dir"/> with <paramref name="ccdCount"/>
        /// flows, each with a local-file camera and a dark-flaw tool.
        /// </summary>
        public static EVSProject CreateProject(string dir, int ccdCount)
        {
            var project = new EVSProject(dir);
            for (int i = 0; i < ccdCount; i++)
            {
                var flow = project.CreateProcessFlow();
                flow.AlgorithmTools.Add(new FlawDetectTool { Id = $"Flaw{flow.Index + 1}", Name = "瑕疵检测" });
                project.AddProcessFlow(flow);
            }
            project.Save();
            return project;
        }

        public static EVSProject OpenProject(string dir)
        {
            return EVSProject.Open(dir);
        }

        public static void SetCurrentProject(EVSProject project)
        {
            CurrentProject = project;
        }
    }
}
