/*
 * Hosts a Canvas on this control and adds wheel zoom about the cursor and keyboard zoom. Both step
 * through ScaleLevel and then repaint, because Canvas.SetScale changes only the viewport.
 * Disposing the panel also disposes the canvas.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SysaLix.EasyCanvas.WindowsForms
{
    /// <summary>
    /// A designer-friendly control that owns a Canvas drawn on itself, with wheel zoom about the
    /// cursor and shortcut keys (Ctrl+0 fit, Ctrl+plus / Ctrl+minus zoom about the centre).
    /// </summary>
    public class CanvasPanel : UserControl
    {
        public CanvasPanel()
        {
            // The canvas subscribes to this control's paint, mouse and key events and makes it
            // selectable, so key presses reach OnKeyDown once a click has focused it.
            Canvas = new Canvas(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Canvas Canvas { get; }

        [DefaultValue(true)]
        public bool ChangeScaleOnMouseWheel { get; set; } = true;

        [DefaultValue(true)]
        public bool EnableShortcutKeys { get; set; } = true;

        /// <summary>Repaints on every mouse move, for objects that follow the mouse.</summary>
        [DefaultValue(false)]
        public bool InvalidateOnMouseMoving { get; set; }

        /// <summary>The zoom ladder of the wheel and the shortcut keys.</summary>
        public ScaleLevel ScaleLevel { get; set; } = new DefaultScaleLevel();

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Without an image there is nothing to zoom, so the wheel is ignored.
            if (!ChangeScaleOnMouseWheel || Canvas.Image == null) return;
            // A negative delta zooms out. Anchoring at the cursor keeps the image pixel under it
            // in place. At either end of the ladder Next returns the current scale, so the view
            // stays.
            Canvas.SetScale(ScaleLevel.Next(Canvas.Scale, e.Delta < 0 ? ScaleLevel.Zoom.ZoomOut : ScaleLevel.Zoom.ZoomIn), e.Location);
            // SetScale changes only the viewport, so a repaint is requested here.
            Canvas.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Objects that change style when hovered, such as RectObject, need a repaint as the
            // mouse moves.
            if (InvalidateOnMouseMoving) Canvas.Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!EnableShortcutKeys || Canvas.Image == null) return;
            // KeyData includes all modifiers, so Ctrl+Shift+0 does not match Ctrl+0.
            switch (e.KeyData)
            {
                case Keys.Control | Keys.D0:
                    Canvas.FitView();
                    break;
                // Both the main-keyboard key and the numeric-keypad key are accepted.
                case Keys.Control | Keys.Oemplus:
                case Keys.Control | Keys.Add:
                    // This overload zooms about the centre of the host control.
                    Canvas.SetScale(ScaleLevel.Next(Canvas.Scale, ScaleLevel.Zoom.ZoomIn), PositionType.CenterCointainer);
                    break;
                case Keys.Control | Keys.OemMinus:
                case Keys.Control | Keys.Subtract:
                    Canvas.SetScale(ScaleLevel.Next(Canvas.Scale, ScaleLevel.Zoom.ZoomOut), PositionType.CenterCointainer);
                    break;
                default:
                    // Other keys return early and do not trigger a repaint.
                    return;
            }
            Canvas.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Canvas.Dispose unhooks its event handlers and disposes its copy of the image. It
            // runs only on explicit disposal.
            if (disposing) Canvas.Dispose();
            base.Dispose(disposing);
        }
    }
}
