// Stand-in for DevExpress WinForms (DevExpress.XtraBars and DevExpress.XtraBars.Ribbon): a RibbonForm
// whose Ribbon shows its pages, groups and bar items as a plain tool strip; clicking a bar item
// raises its ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// Carries no data in this stub, unlike DevExpress, where ItemClickEventArgs gives the clicked
    /// Item and Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }

    /// <summary>A command; each link to it shows as one tool strip item.</summary>
    public class BarItem : Component
    {
        private string caption, name;
        internal readonly List<BarItemLink> Links = new List<BarItemLink>();

        public BarItem() { ItemAppearance.Normal.Changed += (s, e) => UpdateLinks(); }

        public string Name { get => name; set { name = value; UpdateLinks(); } }
        /// <summary>Found by name through reflection by the language loader.</summary>
        public string Caption { get => caption; set { caption = value; UpdateLinks(); } }
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
        public event ItemClickEventHandler ItemClick;

        internal void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs());
        internal void UpdateLinks() { foreach (var link in Links) link.UpdateView(); }
    }

    public class BarButtonItem : BarItem { }

    public class BarItemLink
    {
        internal readonly ToolStripItem View;

        internal BarItemLink(BarItem item)
        {
            Item = item;
            View = new ToolStripButton();
            View.Click += (s, e) => item.OnClick();
            item.Links.Add(this);
            UpdateView();
        }

        public BarItem Item { get; }

        internal void UpdateView()
        {
            View.Name = Item.Name;
            View.Text = Item.Caption;
            if (Item.ItemAppearance.Normal.Options.UseFont && Item.ItemAppearance.Normal.Font != null) View.Font = Item.ItemAppearance.Normal.Font;
        }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        internal event EventHandler Changed;
        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item);
            links.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }
        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BarItems : ItemList<BarItem> { }

    public class Bar
    {
        public StateAppearances BarAppearance { get; } = new StateAppearances();
    }

    public class Bars : ItemList<Bar> { }

    public class BarManager : Component
    {
        public BarItems Items { get; } = new BarItems();
        public Bars Bars { get; } = new Bars();
    }

    public class PopupMenu : Component
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        private string text;
        internal RibbonPage Page;
        public RibbonPageGroup() { ItemLinks.Changed += (s, e) => Page?.Ribbon?.Rebuild(); }
        public RibbonPageGroup(string text) : this() { this.text = text; }
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Page?.Ribbon?.Rebuild(); } }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPage : Component
    {
        private string text;
        internal RibbonControl Ribbon;
        public RibbonPage()
        {
            Groups.Changed += (s, e) =>
            {
                foreach (var group in Groups) group.Page = this;
                Ribbon?.Rebuild();
            };
        }
        public RibbonPage(string text) : this() { this.text = text; }
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Ribbon?.Rebuild(); } }
        public ItemList<RibbonPageGroup> Groups { get; } = new ItemList<RibbonPageGroup>();
    }

    /// <summary>The ribbon as a tool strip: page captions (when more than one page), then each group's items, groups split by separators.
    /// Hidden while it has no pages.</summary>
    public class RibbonControl : ToolStrip
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            Visible = false;
            Pages.Changed += (s, e) =>
            {
                foreach (var page in Pages) page.Ribbon = this;
                Rebuild();
            };
        }

        public new BarItems Items { get; } = new BarItems();
        public ItemList<RibbonPage> Pages { get; } = new ItemList<RibbonPage>();

        internal void Rebuild()
        {
            base.Items.Clear();
            foreach (var page in Pages)
            {
                if (Pages.Count > 1)
                    base.Items.Add(new ToolStripLabel(page.Text) { Font = new Font(Font, FontStyle.Bold) });
                foreach (var group in page.Groups)
                {
                    if (base.Items.Count > 0) base.Items.Add(new ToolStripSeparator());
                    foreach (var link in group.ItemLinks) base.Items.Add(link.View);
                }
            }
            Visible = Pages.Count > 0;
            if (Visible) SendToBack();
        }
    }

    /// <summary>A Form with a Ribbon (never null) in its Controls.</summary>
    public class RibbonForm : Form
    {
        public RibbonForm() { Controls.Add(Ribbon); }

        /// <summary>
        /// Get-only and created with the form in this stub, unlike DevExpress, where Ribbon is a
        /// settable property that refers to a RibbonControl placed on the form.
        /// </summary>
        public RibbonControl Ribbon { get; } = new RibbonControl();

        public ImageLayout BackgroundImageLayoutStore { get; set; }
    }
}
