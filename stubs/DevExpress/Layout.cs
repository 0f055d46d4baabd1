// Stand-in for DevExpress WinForms (DevExpress.XtraLayout): a LayoutControl that places each
// item's control inside the item's Location/Size and draws the item's caption to its left.
// There is no reflow: hidden items leave their space empty.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    /// <summary>Item padding; note the order of the constructor: left, right, top, bottom.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        internal Rectangle Deflate(Rectangle r) =>
            new Rectangle(r.X + Left, r.Y + Top, Math.Max(0, r.Width - Left - Right), Math.Max(0, r.Height - Top - Bottom));
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal }
    public enum TextAlignModeItem { UseParentOptions, CustomSize }

    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }
    }

    public class OptionsItemText
    {
        public TextAlignModeGroup TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>Common base of layout items and groups.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text;
        private bool textVisible = true;
        private Size textSize, size;
        private Point location;
        private LayoutVisibility visibility;
        private Padding padding = new Padding(2), spacing;
        internal LayoutControl OwnerControl;

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; }
        /// <summary>
        /// MinSize, MaxSize and SizeConstraintsType are only stored and Arrange never reads them,
        /// unlike DevExpress, which keeps items within their size constraints.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        /// <summary>
        /// The tooltip text is stored but never shown in this stub, unlike DevExpress, which shows
        /// it when the mouse rests on the item.
        /// </summary>
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();
        public string Text { get => text; set => Set(ref text, value); }
        public bool TextVisible { get => textVisible; set => Set(ref textVisible, value); }
        public Size TextSize { get => textSize; set => Set(ref textSize, value); }
        public Point Location { get => location; set => Set(ref location, value); }
        public Size Size { get => size; set => Set(ref size, value); }
        public LayoutVisibility Visibility { get => visibility; set => Set(ref visibility, value); }
        public Padding Padding { get => padding; set => Set(ref padding, value); }
        public Padding Spacing { get => spacing; set => Set(ref spacing, value); }
        public LayoutControlGroup Parent { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { }

        internal LayoutControl Owner => OwnerControl ?? Parent?.Owner;

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Owner?.ItemChanged();
        }
    }

    /// <summary>An item that is not a group.</summary>
    public class LayoutItem : BaseLayoutItem { }

    public class LayoutControlItem : LayoutItem
    {
        private Control control;
        private ContentAlignment controlAlignment;
        private TextAlignModeItem textAlignMode;
        private int textToControlDistance = 5;
        public Control Control { get => control; set => Set(ref control, value); }
        public ContentAlignment ControlAlignment { get => controlAlignment; set => Set(ref controlAlignment, value); }
        public TextAlignModeItem TextAlignMode { get => textAlignMode; set => Set(ref textAlignMode, value); }
        public int TextToControlDistance { get => textToControlDistance; set => Set(ref textToControlDistance, value); }
    }

    /// <summary>Empty space: shows nothing.</summary>
    public class EmptySpaceItem : LayoutControlItem { }

    /// <summary>Shows only its Text.</summary>
    public class SimpleLabelItem : EmptySpaceItem { }

    /// <summary>A horizontal line.</summary>
    public class SimpleSeparator : LayoutControlItem { }

    public class LayoutGroupItemCollection : ItemList<BaseLayoutItem> { }

    /// <summary>A group of items; with borders it draws a frame with its caption, its items start inside.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        private bool groupBordersVisible = true;

        public LayoutControlGroup()
        {
            Items.Changed += (s, e) =>
            {
                foreach (var item in Items) item.Parent = this;
                Owner?.ItemChanged();
            };
        }

        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public bool GroupBordersVisible { get => groupBordersVisible; set => Set(ref groupBordersVisible, value); }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
    }

    public class LayoutControl : ScrollableControl, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private bool arranging;
        private readonly List<(Rectangle Box, string Text, bool Opaque)> captions = new List<(Rectangle, string, bool)>();
        private readonly List<Rectangle> frames = new List<Rectangle>();
        private readonly Dictionary<Control, bool> shown = new Dictionary<Control, bool>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            AutoScroll = true;
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
            HiddenItems.Changed += (s, e) => ItemChanged();
        }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value;
                if (root != null) root.OwnerControl = this;
                ItemChanged();
            }
        }

        public LayoutGroupItemCollection HiddenItems { get; } = new LayoutGroupItemCollection();
        /// <summary>
        /// Stored only: the user cannot open a customization form or drag items here, unlike
        /// DevExpress, which allows runtime customization when this is true.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        /// <summary>Every group and item, nested ones included, and the hidden items.</summary>
        public List<BaseLayoutItem> Items
        {
            get
            {
                var all = new List<BaseLayoutItem>();
                void Walk(BaseLayoutItem item)
                {
                    all.Add(item);
                    if (item is LayoutControlGroup group) foreach (var child in group.Items) Walk(child);
                }
                if (root != null) Walk(root);
                all.AddRange(HiddenItems);
                return all;
            }
        }

        public void BeginInit() { }
        public void EndInit() => ItemChanged();

        internal void ItemChanged()
        {
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (arranging || root == null) return;
            arranging = true;
            try { Arrange(); }
            finally { arranging = false; }
        }

        /// <summary>
        /// Items keep their stored Location and Size, so nothing stretches when the control is
        /// resized, unlike DevExpress, where the root group fills the control and its items grow
        /// with it.
        /// </summary>
        private void Arrange()
        {
            captions.Clear();
            frames.Clear();
            var placed = new HashSet<Control>();
            var scroll = AutoScrollPosition;
            var origin = root.GroupBordersVisible ? new Point(12, 32) : new Point(9, 8);
            if (root.GroupBordersVisible) AddFrame(new Rectangle(scroll.X + 1, scroll.Y + 1, root.Size.Width - 2, root.Size.Height - 2), root);
            ArrangeGroup(root, new Point(origin.X + scroll.X, origin.Y + scroll.Y), root.Visibility != LayoutVisibility.Never, placed);
            foreach (Control control in Controls)
                if (!placed.Contains(control)) Show(control, false);
        }

        private void ArrangeGroup(LayoutControlGroup group, Point origin, bool visible, HashSet<Control> placed)
        {
            foreach (var item in group.Items)
            {
                bool show = visible && item.Visibility != LayoutVisibility.Never;
                var box = new Rectangle(origin.X + item.Location.X, origin.Y + item.Location.Y, item.Size.Width, item.Size.Height);
                if (item is LayoutControlGroup child)
                {
                    if (child.GroupBordersVisible && show) AddFrame(box, child);
                    ArrangeGroup(child, child.GroupBordersVisible ? new Point(box.X + 11, box.Y + 31) : box.Location, show, placed);
                    continue;
                }
                if (!(item is LayoutControlItem ci)) continue;
                var inner = ci.Padding.Deflate(ci.Spacing.Deflate(box));
                if (ci is SimpleSeparator)
                {
                    if (show) frames.Add(new Rectangle(inner.X, inner.Y + inner.Height / 2, inner.Width, 0));
                }
                else if (ci is SimpleLabelItem)
                {
                    if (show && ci.TextVisible) captions.Add((inner, ci.Text, false));
                }
                else if (!(ci is EmptySpaceItem) && ci.Control != null)
                {
                    var control = ci.Control;
                    placed.Add(control);
                    bool hasCaption = ci.TextVisible && !string.IsNullOrEmpty(ci.Text);
                    // Each caption gets its own width, from TextSize or the measured text, so the
                    // captions of a group are not lined up to one common width as DevExpress does
                    // by default. The group's OptionsItemText settings are never read. The item's
                    // own TextToControlDistance is used only in CustomSize mode; otherwise the gap
                    // is 4.
                    int captionWidth = !hasCaption ? 0 : ci.TextSize.Width > 0 ? ci.TextSize.Width : TextRenderer.MeasureText(ci.Text, Font).Width;
                    int gap = !hasCaption ? 0 : ci.TextAlignMode == TextAlignModeItem.CustomSize ? ci.TextToControlDistance : 4;
                    var bounds = new Rectangle(inner.X + captionWidth + gap, inner.Y, Math.Max(0, inner.Width - captionWidth - gap), inner.Height);
                    // Buttons, check boxes and top-aligned items keep their own (smaller) height at the top.
                    if ((ci.ControlAlignment == ContentAlignment.TopLeft || control is SimpleButton || control is CheckEdit) && control.Height < inner.Height)
                        bounds.Height = control.Height;
                    control.Bounds = bounds;
                    Show(control, show);
                    if (show && hasCaption)
                        captions.Add((new Rectangle(inner.X, bounds.Y, captionWidth, bounds.Height), ci.Text, false));
                }
            }
        }

        private void AddFrame(Rectangle box, LayoutControlGroup group)
        {
            frames.Add(new Rectangle(box.X, box.Y + 8, box.Width - 1, box.Height - 9));
            if (group.TextVisible && !string.IsNullOrEmpty(group.Text))
                captions.Add((new Rectangle(box.X + 8, box.Y, TextRenderer.MeasureText(group.Text, Font).Width + 4, 18), group.Text, true));
        }

        /// <summary>Changes a control's Visible only when its item's state changes, so the program may still hide controls itself.</summary>
        private void Show(Control control, bool visible)
        {
            if (shown.TryGetValue(control, out bool last) && last == visible) return;
            shown[control] = visible;
            control.Visible = visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var frame in frames)
            {
                if (frame.Height == 0) e.Graphics.DrawLine(SystemPens.ControlDark, frame.Left, frame.Top, frame.Right, frame.Top);
                else e.Graphics.DrawRectangle(SystemPens.ControlDark, frame);
            }
            foreach (var caption in captions)
            {
                if (caption.Opaque) using (var brush = new SolidBrush(BackColor)) e.Graphics.FillRectangle(brush, caption.Box);
                TextRenderer.DrawText(e.Graphics, caption.Text, Font, caption.Box, ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }
    }
}
