using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace SysaLix.EasyCanvas
{
    /// <summary>
    /// An image viewer drawn on a host control: it shows a copy of the last bitmap set, zooms
    /// (fit, or a scale about a point or the host's centre), pans with the "PanTool" while a mouse
    /// button is held, and passes on the host's mouse and key events.
    /// </summary>
    public class Canvas : IDisposable
    {
        private const string PanTool = "PanTool";
        private readonly Control _control;
        private readonly object _sync = new object();
        private string _tool;
        private Point _lastMouse;

        public Canvas(Control renderControl)
        {
            _control = renderControl;
            // Flicker-free painting, repaint on resize and keyboard focus are protected styles.
            typeof(Control).GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_control, new object[]
            {
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true
            });
            _control.Paint += Control_Paint;
            _control.MouseDown += Control_MouseDown;
            _control.MouseMove += Control_MouseMove;
            _control.MouseUp += Control_MouseUp;
            _control.KeyDown += Control_KeyDown;
            _control.KeyUp += Control_KeyUp;
        }

        public string Name { get; set; }

        public Color BackColor { get; set; } = Color.Gray;

        public ViewPort ViewPort { get; } = new ViewPort();

        /// <summary>1.0 is 100 %.</summary>
        public float Scale => ViewPort.Scale;

        /// <summary>The canvas's own copy of the bitmap last set; null until one is set.</summary>
        public Bitmap Image { get; private set; }

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;
        public event EventHandler<CanvasKeyEventArgs> KeyDown;
        public event EventHandler<CanvasKeyEventArgs> KeyUp;
        public event EventHandler<ScaleChangedEventArgs> ScaleChanged;

        /// <summary>
        /// Shows a copy of bmp (the caller keeps its bitmap). The view is kept, unless viewRect
        /// gives an image area to fit into the host.
        /// </summary>
        public void SetInitBitmap(Bitmap bmp, RectangleF viewRect = default)
        {
            Bitmap copy = null;
            if (bmp != null)
            {
                copy = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppPArgb);
                using (Graphics g = Graphics.FromImage(copy))
                {
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel);
                }
            }
            lock (_sync)
            {
                Image?.Dispose();
                Image = copy;
            }
            if (!viewRect.IsEmpty) FitRect(viewRect);
        }

        /// <summary>
        /// Fits the whole image into the host, centred.
        /// </summary>
        public void FitView()
        {
            if (Image != null) FitRect(new RectangleF(0, 0, Image.Width, Image.Height));
        }

        /// <summary>
        /// Zooms so that the image point under anchor (host pixels) stays there.
        /// </summary>
        public void SetScale(float scale, Point anchor)
        {
            if (scale <= 0) return;
            PointF offset = ViewPort.Offset;
            float imageX = (anchor.X - offset.X) / ViewPort.Scale;
            float imageY = (anchor.Y - offset.Y) / ViewPort.Scale;
            SetView(scale, new PointF(anchor.X - imageX * scale, anchor.Y - imageY * scale));
        }

        public void SetScale(float scale, PositionType position)
        {
            Size size = _control.ClientSize;
            SetScale(scale, new Point(size.Width / 2, size.Height / 2));
        }

        /// <summary>
        /// Selects a mouse tool; "PanTool" moves the image while a button is held.
        /// </summary>
        public void SelectTool(string name)
        {
            if (name != PanTool) throw new ArgumentException("Unknown canvas tool: " + name, nameof(name));
            _tool = name;
        }

        public void CancelSelectTool()
        {
            _tool = null;
        }

        /// <summary>
        /// Repaints the host; callable from any thread (FlawsView updates from a worker).
        /// </summary>
        public void Invalidate()
        {
            if (_control.InvokeRequired) _control.BeginInvoke(new Action(_control.Invalidate));
            else _control.Invalidate();
        }

        public void Dispose()
        {
            _control.Paint -= Control_Paint;
            _control.MouseDown -= Control_MouseDown;
            _control.MouseMove -= Control_MouseMove;
            _control.MouseUp -= Control_MouseUp;
            _control.KeyDown -= Control_KeyDown;
            _control.KeyUp -= Control_KeyUp;
            lock (_sync)
            {
                Image?.Dispose();
                Image = null;
            }
        }

        private void FitRect(RectangleF rect)
        {
            Size size = _control.ClientSize;
            if (size.Width <= 0 || size.Height <= 0 || rect.Width <= 0 || rect.Height <= 0) return;
            float scale = Math.Min(size.Width / rect.Width, size.Height / rect.Height);
            SetView(scale, new PointF((size.Width - rect.Width * scale) / 2 - rect.X * scale, (size.Height - rect.Height * scale) / 2 - rect.Y * scale));
        }

        private void SetView(float scale, PointF offset)
        {
            bool changed = scale != ViewPort.Scale;
            ViewPort.Scale = scale;
            ViewPort.Offset = offset;
            if (changed) ScaleChanged?.Invoke(this, new ScaleChangedEventArgs());
        }

        private void Control_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            lock (_sync)
            {
                if (Image == null) return;
                float scale = ViewPort.Scale;
                PointF offset = ViewPort.Offset;
                // Only the visible part of the image is drawn, in whole pixels, so that a large
                // zoom does not scale the whole image.
                Size size = _control.ClientSize;
                RectangleF source = RectangleF.FromLTRB(-offset.X / scale, -offset.Y / scale, (size.Width - offset.X) / scale, (size.Height - offset.Y) / scale);
                source.Intersect(new RectangleF(0, 0, Image.Width, Image.Height));
                if (source.Width <= 0 || source.Height <= 0) return;
                source = RectangleF.FromLTRB((float)Math.Floor(source.Left), (float)Math.Floor(source.Top), (float)Math.Ceiling(source.Right), (float)Math.Ceiling(source.Bottom));
                var dest = new RectangleF(offset.X + source.X * scale, offset.Y + source.Y * scale, source.Width * scale, source.Height * scale);
                g.InterpolationMode = scale >= 1 ? InterpolationMode.NearestNeighbor : InterpolationMode.Bilinear;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(Image, dest, source, GraphicsUnit.Pixel);
            }
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            _control.Focus();
            _lastMouse = e.Location;
            MouseDown?.Invoke(this, e);
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (_tool == PanTool && e.Button != MouseButtons.None)
            {
                PointF offset = ViewPort.Offset;
                ViewPort.Offset = new PointF(offset.X + e.X - _lastMouse.X, offset.Y + e.Y - _lastMouse.Y);
                _control.Invalidate();
            }
            _lastMouse = e.Location;
            MouseMove?.Invoke(this, e);
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUp?.Invoke(this, e);
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDown?.Invoke(this, new CanvasKeyEventArgs(e.KeyData));
        }

        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            KeyUp?.Invoke(this, new CanvasKeyEventArgs(e.KeyData));
        }
    }
}
