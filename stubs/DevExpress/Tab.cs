// Stand-in for DevExpress WinForms (DevExpress.XtraTab): a tab control drawn on a plain Control.
// Pages are its direct children (so a page's Controls hold only the user's children), hidden
// pages keep their place in TabPages, and custom header buttons raise CustomHeaderButtonClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// Carries no data in this stub, unlike DevExpress, whose arguments give the new and the
    /// previous page.
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs { }

    public class XtraTabPage : Panel
    {
        private bool pageVisible = true;
        public XtraTabPage() { Dock = DockStyle.Fill; }
        /// <summary>False hides the page's tab; the page stays in TabPages.</summary>
        public bool PageVisible { get => pageVisible; set { pageVisible = value; TabControl?.OnPageVisibleChanged(this); } }
        public XtraTabControl TabControl => Parent as XtraTabControl;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            TabControl?.Invalidate();
        }
    }

    /// <summary>The ordered pages of an XtraTabControl.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];
        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);
        public bool Contains(XtraTabPage page) => pages.Contains(page);
        public void Add(XtraTabPage page)
        {
            if (pages.Contains(page)) return;
            pages.Add(page);
            owner.OnPageAdded(page);
        }
        public void AddRange(XtraTabPage[] items) { foreach (var page in items) Add(page); }
        public void Remove(XtraTabPage page) { if (pages.Remove(page)) owner.OnPageRemoved(page); }
        public void Clear() { foreach (var page in pages.ToList()) Remove(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private XtraTabPage selected, pending;

        public XtraTabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            TabPages = new XtraTabPageCollection(this);
            CustomHeaderButtons.Changed += (s, e) => Invalidate();
        }

        public XtraTabPageCollection TabPages { get; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;

        /// <summary>May be set before the page is added; it is selected when added. Null and hidden pages are ignored.</summary>
        public XtraTabPage SelectedTabPage { get => selected; set => Select(value); }
        public int SelectedTabPageIndex
        {
            get => TabPages.IndexOf(selected);
            set { if (value >= 0 && value < TabPages.Count) Select(TabPages[value]); }
        }

        public void BeginInit() { }
        public void EndInit() => Invalidate();
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { ResumeLayout(); Invalidate(); }

        protected override Size DefaultSize => new Size(300, 300);
        private int HeaderHeight => Font.Height + 12;

        public override Rectangle DisplayRectangle => new Rectangle(1, HeaderHeight, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 1));

        private void Select(XtraTabPage page)
        {
            if (page == null || page == selected) return;
            if (!TabPages.Contains(page)) { pending = page; return; }
            if (!page.PageVisible) return;
            SetSelected(page);
        }

        private void SetSelected(XtraTabPage page)
        {
            selected = page;
            if (page != null) page.Bounds = DisplayRectangle;
            foreach (var p in TabPages) p.Visible = p == page;
            Invalidate();
            if (page != null) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
        }

        internal void OnPageAdded(XtraTabPage page)
        {
            page.Visible = false;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            page.Bounds = DisplayRectangle;
            if (page == pending || (pending == null && selected == null))
            {
                pending = null;
                if (page.PageVisible) SetSelected(page);
            }
            Invalidate();
        }

        internal void OnPageRemoved(XtraTabPage page)
        {
            Controls.Remove(page);
            if (page == selected) SetSelected(TabPages.FirstOrDefault(p => p.PageVisible));
            Invalidate();
        }

        internal void OnPageVisibleChanged(XtraTabPage page)
        {
            if (!page.PageVisible && page == selected) SetSelected(TabPages.FirstOrDefault(p => p.PageVisible));
            else if (page.PageVisible && selected == null) SetSelected(page);
            Invalidate();
        }

        /// <summary>Pages fill the area below the header even while the layout is suspended, as the program adds them so.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (var page in TabPages) page.Bounds = DisplayRectangle;
        }

        /// <summary>The header boxes: visible pages from the left, custom buttons from the right.</summary>
        private List<KeyValuePair<object, Rectangle>> HeaderBoxes()
        {
            var boxes = new List<KeyValuePair<object, Rectangle>>();
            int x = 2, right = Width - 2, h = HeaderHeight - 2;
            foreach (var button in CustomHeaderButtons.Where(b => b.Visible).Reverse())
            {
                int w = Math.Max(button.Width, TextRenderer.MeasureText(button.Caption ?? "", Font).Width + 8);
                right -= w + 2;
                boxes.Add(new KeyValuePair<object, Rectangle>(button, new Rectangle(right, 2, w, h - 2)));
            }
            // Page tabs only run to the right. When they are wider than the control, they run past
            // its edge or under the custom buttons, with no scroll buttons or second row as in
            // DevExpress.
            foreach (var page in TabPages.Where(p => p.PageVisible))
            {
                int w = TextRenderer.MeasureText(page.Text, Font).Width + 16;
                boxes.Add(new KeyValuePair<object, Rectangle>(page, new Rectangle(x, 2, w, h)));
                x += w;
            }
            return boxes;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int top = HeaderHeight - 1;
            g.DrawRectangle(SystemPens.ControlDark, 0, top, Width - 1, Height - top - 1);
            foreach (var box in HeaderBoxes())
            {
                var r = box.Value;
                if (box.Key is XtraTabPage page)
                {
                    if (page == selected) r.Height += 2;
                    g.FillRectangle(page == selected ? SystemBrushes.Window : SystemBrushes.Control, r);
                    if (page == selected) g.FillRectangle(SystemBrushes.Highlight, r.X, r.Y, r.Width, 2);
                    g.DrawLines(SystemPens.ControlDark, new[] { new Point(r.X, r.Bottom), new Point(r.X, r.Y), new Point(r.Right, r.Y), new Point(r.Right, r.Bottom) });
                    TextRenderer.DrawText(g, page.Text, Font, r, page.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    var button = (CustomHeaderButton)box.Key;
                    ButtonRenderer.DrawButton(g, r, button.Caption, Font, false, button.Enabled
                        ? System.Windows.Forms.VisualStyles.PushButtonState.Normal : System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            foreach (var box in HeaderBoxes().Where(b => b.Value.Contains(e.Location)))
            {
                if (box.Key is XtraTabPage page) Select(page);
                else if (((CustomHeaderButton)box.Key).Enabled)
                    CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs((CustomHeaderButton)box.Key));
                return;
            }
        }
    }
}

namespace DevExpress.XtraTab.Buttons
{
    /// <summary>A button in the tab header; the program reads back its Tag.</summary>
    public class CustomHeaderButton : EditorButton
    {
        public CustomHeaderButton() { }
        /// <summary>
        /// kind is passed on, but image, imageLocation, appearance, superTip and
        /// enableImageTransparency are dropped, and ToolTip is stored but never shown. The button
        /// is painted as a plain push button with its caption, unlike DevExpress, which can show
        /// the given image and tooltip.
        /// </summary>
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, ImageLocation imageLocation,
            Image image, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency) : base(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            ToolTip = toolTip;
            Tag = tag;
        }
    }

    public class CustomHeaderButtonCollection : ItemList<CustomHeaderButton> { }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);

    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(CustomHeaderButton button) { Button = button; }
        public CustomHeaderButton Button { get; }
    }
}
