using SysaLix.EVSCore.AlgorithmTools;
using SysaLix.EVSCore.Camera;
using SysaLix.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SysaLix.EVSLib
{
    /// <summary>
    /// The detection of one object by a CCD's flow: its captured images run through the
    /// algorithm tools.
    /// </summary>
    public class ImageProcessFlowDetection
    {
        public int CCDIndex { get; set; }
        public long Sequence { get; set; }
        public List<IAlgorithmTool> AlgorithmTools { get; set; } = new List<IAlgorithmTool>();
        public float LengthPerPixel { get; set; } = 1f;
        public ICollection<ICapturedImage> Images { get; } = new List<ICapturedImage>();

        /// <summary>
        /// Uses <paramref name="tools"/> and clears their previous results.
        /// </summary>
        public void InitAlgorithmTools(List<IAlgorithmTool> tools)
        {
            AlgorithmTools = tools ?? new List<IAlgorithmTool>();
            AlgorithmTools.ForEach(x => x.Reset());
        }

        /// <summary>
        /// Runs every tool on the images; true exactly when at least one tool is NG. A tool that
        /// throws is logged and the others still run. The tools here do not depend on
        /// <paramref name="mode"/>.
        /// </summary>
        public bool Run(int mode)
        {
            var images = Images.ToList();
            foreach (var tool in AlgorithmTools)
            {
                try
                {
                    tool.Run(images, LengthPerPixel);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error($"CCD{CCDIndex + 1}-{Sequence} 算法{tool.Name}({tool.Id})出错", ex);
                }
            }
            return AlgorithmTools.Any(x => x.IsNg);
        }
    }
}
