// Stand-in for DevExpress.XtraBars and DevExpress.XtraBars.Ribbon on plain Windows Forms: the
// ribbon shows its pages as tabs and each group as a box of clickable items; the status bar shows
// its linked items. Only what the project's files touch.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right,
    }

    public class BarItemImageOptions
    {
        public SvgImage SvgImage { get; set; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(BarItem item, int index)
        {
            Item = item;
            Index = index;
        }

        public BarItem Item { get; private set; }
        public int Index { get; private set; }
    }

    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    /// <summary>
    /// An item of the ribbon or status bar. Each place that shows it holds a link, and Caption
    /// and Enabled changes reach every link.
    /// </summary>
    public abstract class BarItem : Component
    {
        protected readonly List<ToolStripItem> links = new List<ToolStripItem>();

        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public event ItemClickEventHandler ItemClick;

        private string caption = "";
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; foreach (ToolStripItem l in links) l.Text = caption; }
        }

        private bool enabled = true;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; foreach (ToolStripItem l in links) l.Enabled = value; }
        }

        protected void OnItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        protected abstract ToolStripItem NewLink();

        internal ToolStripItem CreateLink()
        {
            ToolStripItem link = NewLink();
            link.Text = caption;
            link.Enabled = enabled;
            link.Name = Name;
            if (Alignment == BarItemLinkAlignment.Right) link.Alignment = ToolStripItemAlignment.Right;
            links.Add(link);
            return link;
        }
    }

    public class BarButtonItem : BarItem
    {
        protected override ToolStripItem NewLink()
        {
            ToolStripButton button = new ToolStripButton();
            button.Click += (s, e) => OnItemClick();
            return button;
        }
    }

    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem NewLink()
        {
            ToolStripLabel label = new ToolStripLabel();
            label.Click += (s, e) => OnItemClick();
            return label;
        }
    }

    public class BarHeaderItem : BarStaticItem
    {
    }

    public class BarSubItem : BarItem
    {
        protected override ToolStripItem NewLink()
        {
            return new ToolStripDropDownButton();
        }
    }

    /// <summary>
    /// A drop-down of Strings. Opening it raises ItemClick first, so the owner can refill the
    /// strings, and choosing one raises ListItemClick with its index.
    /// </summary>
    public class BarListItem : BarItem
    {
        public List<string> Strings { get; } = new List<string>();

        public event ListItemClickEventHandler ListItemClick;

        protected override ToolStripItem NewLink()
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton();
            button.DropDown.Items.Add(new ToolStripMenuItem());
            button.DropDown.Opening += (s, e) =>
            {
                OnItemClick();
                button.DropDown.Items.Clear();
                for (int i = 0; i < Strings.Count; i++)
                {
                    int index = i;
                    ToolStripMenuItem choice = new ToolStripMenuItem(Strings[i]);
                    choice.Click += (cs, ce) => ListItemClick?.Invoke(this, new ListItemClickEventArgs(this, index));
                    button.DropDown.Items.Add(choice);
                }
            };
            return button;
        }
    }

    /// <summary>
    /// The links of a ribbon group or status bar; Added, when set, shows each item as it comes.
    /// </summary>
    public class BarItemLinkCollection : List<BarItem>
    {
        internal Action<BarItem> Added;

        public new void Add(BarItem item)
        {
            base.Add(item);
            Added?.Invoke(item);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonPageGroupAlignment
    {
        Default,
        Near,
        Far,
    }

    public class RibbonPageGroupImageOptions
    {
        public SvgImage SvgImage { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        internal GroupBox box;

        public string Name { get; set; }
        public string Text { get; set; }
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public RibbonPageGroupAlignment Alignment { get; set; }
        public RibbonPageGroupImageOptions ImageOptions { get; } = new RibbonPageGroupImageOptions();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        private bool visible = true;
        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (box != null) box.Visible = value; }
        }

        internal GroupBox Build()
        {
            box = new GroupBox { Text = Text, Visible = visible, Name = Name, Height = 125 };
            ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow };
            foreach (BarItem item in ItemLinks) strip.Items.Add(item.CreateLink());
            box.Controls.Add(strip);
            box.Width = Math.Max(strip.GetPreferredSize(Size.Empty).Width + 12, TextRenderer.MeasureText(Text, box.Font).Width + 20);
            return box;
        }
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    /// <summary>
    /// The ribbon: one tab per page, each holding its groups side by side. The tabs are built at
    /// EndInit, once the designer has added every page, group and link.
    /// </summary>
    public class RibbonControl : UserControl, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Controls.Add(tabs);
        }

        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarItem SearchEditItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public int MaxItemId { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            tabs.TabPages.Clear();
            foreach (RibbonPage page in Pages)
            {
                TabPage tab = new TabPage(page.Text) { Name = page.Name };
                FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                foreach (RibbonPageGroup group in page.Groups) panel.Controls.Add(group.Build());
                tab.Controls.Add(panel);
                tabs.TabPages.Add(tab);
            }
        }
    }

    /// <summary>
    /// The status bar: each linked item is shown as soon as it is added.
    /// </summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks.Added = item => Items.Add(item.CreateLink());
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
    }

    public class FormIconOptions
    {
        public Image Image { get; set; }
    }

    public class RibbonForm : Form
    {
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        /// <summary>
        /// Under Mono, Show() on a hidden minimised form raises Resize while it is still
        /// minimised; a handler that hides it there leaves Visible false although restoring shows
        /// the window again, and its ribbon, status bar and MDI children then stay blank. Once
        /// restored, the form is marked visible again, as it is on Windows.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (WindowState != FormWindowState.Minimized && !Visible && IsHandleCreated) Visible = true;
        }
    }
}
