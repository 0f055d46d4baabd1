using SysaLix.EVSCore.Camera;
using System.Collections.Generic;
using System.Drawing;

namespace SysaLix.EVSCore.AlgorithmTools
{
    /// <summary>
    /// One inspection step of an image process flow.
    /// </summary>
    public interface IAlgorithmTool
    {
        string Id { get; }
        string Name { get; }
        /// <summary>
        /// The result of the last Run.
        /// </summary>
        bool IsNg { get; }
        /// <summary>
        /// Clears the result of the last run.
        /// </summary>
        void Reset();
        /// <summary>
        /// Inspects the captured images of one object; returns IsNg.
        /// </summary>
        bool Run(IList<ICapturedImage> images, float lengthPerPixel);
    }

    /// <summary>
    /// A tool whose results are regions to draw on the image.
    /// </summary>
    public interface ICanvasToolRequired
    {
        IEnumerable<IOutputRoiData> OutputRoiData { get; }
    }

    /// <summary>
    /// A rotated rectangle: centre, size and angle in degrees.
    /// </summary>
    public interface IOutputRoiData
    {
        PointF Location { get; }
        float Width { get; }
        float Height { get; }
        float Angle { get; }
    }

    public class RoiData : IOutputRoiData
    {
        public PointF Location { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Angle { get; set; }
    }
}
