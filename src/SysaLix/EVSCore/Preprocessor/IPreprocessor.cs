using System.Drawing;

namespace SysaLix.EVSCore.Preprocessor
{
    /// <summary>
    /// One image preprocessing step of a camera configuration.
    /// </summary>
    public interface IPreprocessor
    {
        string Name { get; }
        /// <summary>
        /// Returns the processed image as a new bitmap; the source is left unchanged.
        /// </summary>
        Bitmap Process(Bitmap source);
    }
}
