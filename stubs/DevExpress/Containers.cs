// Stand-in for DevExpress WinForms (labels, buttons and containers of DevExpress.XtraEditors),
// each derived from the matching System.Windows.Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>Shared helpers of the controls in this file.</summary>
    internal static class Look
    {
        internal static readonly System.Windows.Forms.ToolTip Tips = new System.Windows.Forms.ToolTip();
        private static readonly Font SmallFont = new Font(SystemFonts.DefaultFont.FontFamily, 7.5f);

        /// <summary>Applies the colours and font an appearance turns on; the others go back to the defaults.</summary>
        internal static void Apply(Control control, AppearanceObject appearance)
        {
            var options = appearance.Options;
            if (options.UseBackColor) control.BackColor = appearance.BackColor; else control.ResetBackColor();
            if (options.UseForeColor) control.ForeColor = appearance.ForeColor; else control.ResetForeColor();
            if (options.UseFont && appearance.Font != null) control.Font = appearance.Font; else control.ResetFont();
        }

        /// <summary>An icon-only control whose image could not be loaded shows its tooltip as small text instead.</summary>
        internal static void PaintFallback(Control control, Graphics g, Image image, string toolTip)
        {
            if (image != null || !string.IsNullOrEmpty(control.Text) || string.IsNullOrEmpty(toolTip)) return;
            TextRenderer.DrawText(g, toolTip, SmallFont, control.ClientRectangle, control.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private BorderStyles borderStyle = BorderStyles.Default;
        private string toolTip;

        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; } }
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public string ToolTip { get => toolTip; set { toolTip = value; Look.Tips.SetToolTip(this, value); } }
        /// <summary>
        /// Kept but unused: the tooltip shows no icon, whereas in DevExpress this setting picks the
        /// icon drawn in the tooltip.
        /// </summary>
        public ToolTipIconType ToolTipIconType { get; set; }
        public IStyleController StyleController { get; set; }

        private void ApplyAppearance()
        {
            Look.Apply(this, Appearance);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Look.PaintFallback(this, e.Graphics, Image, toolTip);
        }
    }

    /// <summary>Image settings of a SimpleButton.</summary>
    public class SimpleButtonImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public ImageCollection ImageList { get; set; }
        public ImageLocation Location { get; set; }
    }

    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle = BorderStyles.Default;
        private string toolTip;

        public SimpleButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// None of these settings reach the button: no picture is taken from ImageList by
        /// ImageIndex and Location does not move one, so only the inherited Image shows a picture,
        /// whereas a DevExpress SimpleButton draws the image its ImageOptions name.
        /// </summary>
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        /// <summary>Default draws a standard button; every other style a flat one.</summary>
        public BorderStyles ButtonStyle { get => buttonStyle; set { buttonStyle = value; ApplyAppearance(); } }
        public string ToolTip { get => toolTip; set { toolTip = value; Look.Tips.SetToolTip(this, value); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public IStyleController StyleController { get; set; }

        private void ApplyAppearance()
        {
            Look.Apply(this, Appearance);
            UseVisualStyleBackColor = !Appearance.Options.UseBackColor;
            FlatStyle = buttonStyle == BorderStyles.Default ? FlatStyle.Standard : FlatStyle.Flat;
            if (Appearance.Options.UseBorderColor) FlatAppearance.BorderColor = Appearance.BorderColor;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Look.PaintFallback(this, pevent.Graphics, Image, toolTip);
            // Mono draws no text when a line is taller than the button's inner box (e.g. CJK text on a 22 px button).
            if (IsMono && ClientSize.Height - 8 < Font.Height && !string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(pevent.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;
        private Image contentImage;
        private ContentAlignment contentImageAlignment = ContentAlignment.MiddleCenter;

        public PanelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Look.Apply(this, Appearance);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public Image ContentImage { get => contentImage; set { contentImage = value; Invalidate(); } }
        public ContentAlignment ContentImageAlignment { get => contentImageAlignment; set { contentImageAlignment = value; Invalidate(); } }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (contentImage == null) return;
            var r = ClientRectangle;
            int x = Aligned(contentImageAlignment, ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft,
                ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight, r.Width - contentImage.Width);
            int y = Aligned(contentImageAlignment, ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight,
                ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight, r.Height - contentImage.Height);
            e.Graphics.DrawImage(contentImage, x, y, contentImage.Width, contentImage.Height);
        }

        /// <summary>Offset for an alignment: 0 at the near side, the free space at the far side, half of it in the middle.</summary>
        private static int Aligned(ContentAlignment alignment, ContentAlignment near, ContentAlignment far, int free) =>
            (alignment & near) != 0 ? 0 : (alignment & far) != 0 ? free : free / 2;
    }

    /// <summary>The caption image of a GroupControl.</summary>
    public class GroupCaptionImageOptions
    {
        public Image Image { get; set; }
        public Padding Padding { get; set; }
    }

    /// <summary>A panel with a frame and a caption bar showing Text.</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        private bool showCaption = true;

        public GroupControl() { SetStyle(ControlStyles.ResizeRedraw, true); }

        public GroupCaptionImageOptions CaptionImageOptions { get; } = new GroupCaptionImageOptions();
        public bool ShowCaption { get => showCaption; set { showCaption = value; PerformLayout(); Invalidate(); } }
        public void BeginInit() { }
        public void EndInit() { }

        private int CaptionHeight => showCaption ? Math.Max(Font.Height, CaptionImageOptions.Image?.Height ?? 0) + 8 : 0;

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = base.DisplayRectangle;
                return new Rectangle(r.X + 1, r.Y + CaptionHeight + 1, Math.Max(0, r.Width - 2), Math.Max(0, r.Height - CaptionHeight - 2));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (!showCaption) return;
            var bar = new Rectangle(1, 1, Width - 2, CaptionHeight);
            g.FillRectangle(SystemBrushes.ControlLight, bar);
            int x = 6;
            var image = CaptionImageOptions.Image;
            if (image != null)
            {
                g.DrawImage(image, x + CaptionImageOptions.Padding.Left, bar.Y + (bar.Height - image.Height) / 2, image.Width, image.Height);
                x += CaptionImageOptions.Padding.Left + image.Width + CaptionImageOptions.Padding.Right;
            }
            TextRenderer.DrawText(g, Text, Font, new Rectangle(x, bar.Y, bar.Width - x, bar.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>Two panels side by side; SplitterPosition is the size of the fixed panel.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private SplitFixedPanel fixedPanel;
        private int splitterPosition = -1;

        public new SplitFixedPanel FixedPanel
        {
            get => fixedPanel;
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1
                    : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
                ApplyPosition();
            }
        }

        public int SplitterPosition { get => splitterPosition; set { splitterPosition = value; ApplyPosition(); } }
        public void BeginInit() { }
        public void EndInit() => ApplyPosition();

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!IsHandleCreated) ApplyPosition();
        }

        private void ApplyPosition()
        {
            if (splitterPosition < 0) return;
            int length = Orientation == Orientation.Vertical ? Width : Height;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? length - splitterPosition - SplitterWidth : splitterPosition;
            if (distance >= Panel1MinSize && distance <= length - Panel2MinSize - SplitterWidth) SplitterDistance = distance;
        }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    public class XtraUserControl : UserControl { }
}
