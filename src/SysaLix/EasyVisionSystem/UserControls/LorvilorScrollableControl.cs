using DevExpress.XtraEditors;
using SysaLix.EVSCore.Camera;
using SysaLix.EVSCore.Common;
using SysaLix.EVSCore.Preprocessor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SysaLix.EasyVisionSystem.UserControls
{
    /// <summary>
    /// The local image files chosen in a <see cref="LorvilorScrollableControl"/>.
    /// </summary>
    public class LoadLocalImageEventArgs : EventArgs
    {
        public LoadLocalImageEventArgs(IList<ICapturedImage> images)
        {
            Images = images;
        }

        public IList<ICapturedImage> Images { get; }
    }

    /// <summary>
    /// The host of an image canvas: a small bar on top (load a local image, redraw, fit) and a
    /// right-click menu (load a local image, fit). The canvas render control is added as a child.
    /// </summary>
    public class LorvilorScrollableControl : XtraScrollableControl
    {
        private readonly ToolStrip _bar;
        private readonly ToolStripButton _btnLoadImage;
        private readonly ToolStripButton _btnRedraw;
        private readonly ContextMenuStrip _popMenu;

        public event EventHandler ZoomFitImageHandler;
        public event EventHandler<LoadLocalImageEventArgs> LoadLocalImageHandler;

        public LorvilorScrollableControl()
        {
            _btnLoadImage = new ToolStripButton("加载图像", null, (s, e) => LoadLocalImage());
            _btnRedraw = new ToolStripButton("重绘", null, (s, e) => Invalidate(true));
            _bar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
            _bar.Items.AddRange(new ToolStripItem[] { _btnLoadImage, _btnRedraw, new ToolStripButton("适应窗口", null, (s, e) => ZoomFitImageHandler?.Invoke(this, EventArgs.Empty)) });
            Controls.Add(_bar);

            _popMenu = new ContextMenuStrip();
            _popMenu.Items.Add("加载本地图像...", null, (s, e) => LoadLocalImage());
            _popMenu.Items.Add("适应窗口", null, (s, e) => ZoomFitImageHandler?.Invoke(this, EventArgs.Empty));
        }

        public bool BarLoadImageButtonVisible
        {
            get => _btnLoadImage.Visible;
            set => _btnLoadImage.Visible = value;
        }

        public bool BarRedrawButtonVisible
        {
            get => _btnRedraw.Visible;
            set => _btnRedraw.Visible = value;
        }

        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public bool FireScrollEventOnMouseWheel { get; set; }

        public int ScrollBarSmallChange
        {
            get => VerticalScroll.SmallChange;
            set
            {
                VerticalScroll.SmallChange = value;
                HorizontalScroll.SmallChange = value;
            }
        }

        /// <summary>
        /// Where the mouse was pressed on the canvas; a release farther away than a drag is a pan,
        /// not a click.
        /// </summary>
        public Point MouseDownPoint { get; set; }

        /// <summary>
        /// Opens the right-click menu at the mouse, unless the mouse moved since it was pressed.
        /// </summary>
        public void ShowPopMenu(MouseEventArgs e)
        {
            var drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - MouseDownPoint.X) > drag.Width || Math.Abs(e.Y - MouseDownPoint.Y) > drag.Height) return;
            _popMenu.Show(Cursor.Position);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Docking goes from the last child to the first, so the bar stays last and keeps the
            // top strip while a filling canvas takes the rest.
            if (e.Control != _bar) Controls.SetChildIndex(_bar, Controls.Count - 1);
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            return AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : AutoScrollPosition;
        }

        private void LoadLocalImage()
        {
            using (var dialog = new OpenFileDialog
            {
                Filter = "图像文件|*.bmp;*.png;*.jpg;*.jpeg;*.tif;*.tiff|所有文件|*.*",
                Multiselect = true
            })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
                var images = new List<ICapturedImage>();
                foreach (var file in dialog.FileNames)
                {
                    try
                    {
                        images.Add(new CapturedImage(Path.GetFileName(file), -1, -1, ReadBitmap(file), 0));
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show($"无法加载图像 {file}: {ex.Message}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                if (images.Count > 0) LoadLocalImageHandler?.Invoke(this, new LoadLocalImageEventArgs(images));
            }
        }

        /// <summary>
        /// The file as an 8- or 24-bit bitmap (the formats the canvas takes), not locking the file.
        /// </summary>
        private static Bitmap ReadBitmap(string file)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(file)))
            using (var image = new Bitmap(stream))
            {
                return image.Is8Or24Bitmap() ? image.CloneBitmap() : GrayPreprocessor.To24(image);
            }
        }
    }
}
