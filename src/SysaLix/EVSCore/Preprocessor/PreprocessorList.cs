using SysaLix.EVSCore.Common;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SysaLix.EVSCore.Preprocessor
{
    /// <summary>
    /// The preprocessor chain of a camera configuration.
    /// </summary>
    public class PreprocessorList
    {
        public List<IPreprocessor> Processors { get; set; } = new List<IPreprocessor>();

        public void Clear()
        {
            Processors.Clear();
        }

        public void AddPreprocessors(IEnumerable<IPreprocessor> preprocessors)
        {
            if (preprocessors == null) return;
            Processors.AddRange(preprocessors);
        }

        /// <summary>
        /// Runs <paramref name="preprocessors"/> (this chain when null) in order on
        /// <paramref name="source"/>. The result is a new bitmap (a copy when the chain is empty).
        /// </summary>
        public OperationResult<Bitmap> Run(Bitmap source, List<IPreprocessor> preprocessors, object arg1 = null, object arg2 = null)
        {
            if (source == null) return OperationResult<Bitmap>.Fail("没有图像");
            var chain = preprocessors ?? Processors;
            Bitmap current = source.CloneBitmap();
            foreach (var processor in chain)
            {
                if (processor == null) continue;
                try
                {
                    var next = processor.Process(current);
                    if (next == null) throw new InvalidOperationException("no image returned");
                    if (!ReferenceEquals(next, current)) current.Dispose();
                    current = next;
                }
                catch (Exception ex)
                {
                    current.Dispose();
                    return OperationResult<Bitmap>.Fail($"{processor.Name}: {ex.Message}");
                }
            }
            return OperationResult<Bitmap>.Ok(current);
        }
    }
}
