using System;
using System.Windows.Forms;

namespace SysaLix.EasyCanvas
{
    public class CanvasKeyEventArgs : EventArgs
    {
        public CanvasKeyEventArgs(Keys keyData)
        {
            KeyData = keyData;
        }

        /// <summary>The key with its modifiers, as in KeyEventArgs.KeyData.</summary>
        public Keys KeyData { get; }
    }

    /// <summary>
    /// Raised after Canvas.Scale changed; read the new value from the canvas.
    /// </summary>
    public class ScaleChangedEventArgs : EventArgs
    {
    }
}
