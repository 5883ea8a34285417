// Stands in for DevExpress (DevExpress.XtraBars): bar manager, bars and bar items as WinForms ToolStrips. Each Bar
// becomes a ToolStrip (the main menu a MenuStrip) inside its dock control; each link of an item becomes a ToolStripItem
// that follows the item's Caption, image, Enabled and Visibility and raises the item's ItemClick. Own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }

    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Place of an item on a bar or in a sub menu.</summary>
    public class BarItemLink
    {
        private bool beginGroup;

        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup
        {
            get { return beginGroup; }
            set { beginGroup = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        internal BarItemPaintStyle PaintStyle;
        internal event EventHandler Changed;
    }

    /// <summary>A link as the designer writes it (item, begin group, paint style).</summary>
    public class LinkPersistInfo : BarItemLink
    {
        public LinkPersistInfo(BarItem item) : base(item)
        {
            PaintStyle = item.PaintStyle;
        }

        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item)
        {
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            PaintStyle = paintStyle;
        }

        /// <summary>
        /// In this stub the caption, visible, mostRecentlyUsed, width and glyph arguments, and
        /// userDefine itself, are ignored, so the link shows the item's own caption and image.
        /// DevExpress applies the values that userDefine names to this link alone.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible,
            bool mostRecentlyUsed, int width, object glyph, BarItemPaintStyle paintStyle) : this(item)
        {
            BeginGroup = beginGroup;
            PaintStyle = paintStyle;
        }
    }

    public class LinksInfo : CollectionBase
    {
        internal event EventHandler Changed;

        public LinkPersistInfo this[int index]
        {
            get { return (LinkPersistInfo)List[index]; }
        }

        public int Add(LinkPersistInfo info)
        {
            return List.Add(info);
        }

        public void Insert(int index, LinkPersistInfo info)
        {
            List.Insert(index, info);
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo i in infos)
            {
                List.Add(i);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            LinkPersistInfo info = (LinkPersistInfo)value;
            info.Item.links.Add(info);
            info.Changed += (s, e) => OnChanged();
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((LinkPersistInfo)value).Item.links.Remove((LinkPersistInfo)value);
            OnChanged();
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Base of bar items: caption, image, state; shown by one ToolStripItem per link.</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private int imageIndex = -1;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private BarItemPaintStyle paintStyle;
        internal readonly List<BarItemLink> links = new List<BarItemLink>();
        internal readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public BarItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => UpdateViews();
        }

        protected BarItem(BarManager manager, string caption) : this()
        {
            this.caption = caption ?? "";
            if (manager != null)
            {
                manager.Items.Add(this);
            }
        }

        public BarManager Manager { get; internal set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public BarItemLinkAlignment Alignment { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; UpdateViews(); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; UpdateViews(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateViews(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateViews(); }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return paintStyle; }
            set { paintStyle = value; foreach (BarItemLink l in links) { l.PaintStyle = value; } UpdateViews(); }
        }

        /// <summary>The places where the item is shown.</summary>
        public IList<BarItemLink> Links
        {
            get { return links; }
        }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            OnClick(links.Count > 0 ? links[0] : null);
        }

        internal virtual void OnClick(BarItemLink link)
        {
            if (!enabled)
            {
                return;
            }
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }

        internal Image Image
        {
            get
            {
                // Only an ImageList set as the manager's Images gives an image in this stub. An
                // ImageCollection set there leaves every item without an image, while DevExpress
                // takes images from either.
                ImageList il = Manager?.Images as ImageList;
                return il != null && imageIndex >= 0 && imageIndex < il.Images.Count ? il.Images[imageIndex] : null;
            }
        }

        /// <summary>The ToolStripItem for a link; inMenu: inside a drop-down.</summary>
        internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Click += (s, e) => OnClick(link);
            return t;
        }

        internal void UpdateViews()
        {
            foreach (ToolStripItem t in views)
            {
                UpdateView(t);
            }
        }

        internal virtual void UpdateView(ToolStripItem t)
        {
            BarItemLink link = t.Tag as BarItemLink;
            BarItemPaintStyle ps = link != null ? link.PaintStyle : paintStyle;
            Image img = Image;
            t.Text = caption;
            t.Image = img;
            t.Enabled = enabled;
            t.Visible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
            t.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (!(t is ToolStripMenuItem))
            {
                t.DisplayStyle = ps == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText
                    : ps == BarItemPaintStyle.Caption || img == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            }
            if (!Appearance.ForeColor.IsEmpty)
            {
                t.ForeColor = Appearance.ForeColor;
            }
            if (Appearance.Options.UseFont)
            {
                t.Font = Appearance.Font;
            }
        }
    }

    /// <summary>Button items; Down is the pressed state of check buttons.</summary>
    public class BarBaseButtonItem : BarItem
    {
        private bool down;

        public BarBaseButtonItem()
        {
        }

        protected BarBaseButtonItem(BarManager manager, string caption) : base(manager, caption)
        {
        }

        public BarButtonStyle ButtonStyle { get; set; }

        public bool Down
        {
            get { return down; }
            set
            {
                if (down != value)
                {
                    down = value;
                    UpdateViews();
                    OnDownChanged();
                }
            }
        }

        internal virtual bool IsCheck
        {
            get { return ButtonStyle == BarButtonStyle.Check; }
        }

        internal virtual void OnDownChanged()
        {
        }

        internal override void OnClick(BarItemLink link)
        {
            if (IsCheck && Enabled)
            {
                Down = !Down;
            }
            base.OnClick(link);
        }

        internal override void UpdateView(ToolStripItem t)
        {
            base.UpdateView(t);
            if (t is ToolStripButton)
            {
                ((ToolStripButton)t).Checked = down;
            }
            if (t is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)t).Checked = down;
            }
        }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption) : base(manager, caption)
        {
        }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        public BarCheckItem()
        {
        }

        public BarCheckItem(BarManager manager, bool check) : base(manager, "")
        {
            Down = check;
        }

        internal override bool IsCheck
        {
            get { return true; }
        }
    }

    /// <summary>A text on the bar (status texts).</summary>
    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            return new ToolStripLabel();
        }

        internal override void UpdateView(ToolStripItem t)
        {
            base.UpdateView(t);
            t.DisplayStyle = ToolStripItemDisplayStyle.Text;
        }
    }

    /// <summary>An editor on the bar, made from Edit; EditValue is the editor's value.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                foreach (ToolStripItem t in views)
                {
                    BaseEdit ed = (t as ToolStripControlHost)?.Control as BaseEdit;
                    if (ed != null)
                    {
                        ed.EditValue = value;
                    }
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            BaseEdit ed = Edit != null ? Edit.CreateEditor() : new TextEdit();
            if (Edit != null)
            {
                ed.SetProperties(Edit);
            }
            ed.EditValue = editValue;
            ed.EditValueChanged += (s, e) => EditValue = ed.EditValue;
            ToolStripControlHost h = new ToolStripControlHost(ed);
            if (Width > 0)
            {
                h.Width = Math.Max(Width, ed is CheckEdit ? 20 : Width);
            }
            return h;
        }

        internal override void UpdateView(ToolStripItem t)
        {
            base.UpdateView(t);
            CheckEdit ce = (t as ToolStripControlHost)?.Control as CheckEdit;
            if (ce != null)
            {
                ce.Properties.Caption = Caption;
                t.Width = Math.Max(Width, TextRenderer.MeasureText(Caption, ce.Font).Width + 24);
            }
        }
    }

    /// <summary>An item holding other links (shown as a drop-down button / sub menu).</summary>
    public class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem()
        {
            LinksPersistInfo = new LinksInfo();
            LinksPersistInfo.Changed += (s, e) => Manager?.RebuildBars();
        }

        protected BarLinkContainerItem(BarManager manager, string caption) : base(manager, caption)
        {
            LinksPersistInfo = new LinksInfo();
            LinksPersistInfo.Changed += (s, e) => Manager?.RebuildBars();
        }

        public LinksInfo LinksPersistInfo { get; private set; }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            foreach (LinkPersistInfo sub in LinksPersistInfo)
            {
                if (sub.BeginGroup && t.DropDownItems.Count > 0)
                {
                    t.DropDownItems.Add(new ToolStripSeparator());
                }
                t.DropDownItems.Add(Manager.CreateView(sub, true));
            }
            return t;
        }
    }

    public class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem()
        {
        }

        public BarSubItem(BarManager manager, string caption) : base(manager, caption)
        {
        }
    }

    public class BarItems : CollectionBase
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }

        public BarItem this[int index]
        {
            get { return (BarItem)List[index]; }
        }

        public int Add(BarItem item)
        {
            return List.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem i in items)
            {
                List.Add(i);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((BarItem)value).Manager = manager;
            ((BarItem)value).UpdateViews();
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool AllowRename { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar: its links shown in a ToolStrip placed in the dock control of its DockStyle.</summary>
    public class Bar
    {
        internal ToolStrip Strip;

        public Bar()
        {
            OptionsBar = new BarOptions();
            LinksPersistInfo = new LinksInfo();
            LinksPersistInfo.Changed += (s, e) => Manager?.RebuildBars();
        }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        private BarDockStyle dockStyle;
        private StandaloneBarDockControl standalone;

        public BarDockStyle DockStyle
        {
            get { return dockStyle; }
            set { dockStyle = value; Manager?.RebuildBars(); }
        }

        public BarCanDockStyle CanDockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get { return standalone; }
            set { standalone = value; Manager?.RebuildBars(); }
        }
    }

    public class Bars : CollectionBase
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public Bar this[int index]
        {
            get { return (Bar)List[index]; }
        }

        public int Add(Bar bar)
        {
            return List.Add(bar);
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar b in bars)
            {
                List.Add(b);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((Bar)value).Manager = manager;
            manager.RebuildBars();
        }
    }

    /// <summary>The places bars dock into (the form's top/bottom dock controls and standalone ones).</summary>
    public class BarDockControls : CollectionBase
    {
        public int Add(Control c)
        {
            return List.Add(c);
        }

        internal IEnumerable<Control> Controls
        {
            get
            {
                foreach (Control c in List)
                {
                    yield return c;
                }
            }
        }
    }

    /// <summary>Holds the bars and items of a form; builds the ToolStrips when initialised and after each change.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private bool initializing;

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
            DockControls = new BarDockControls();
            RepositoryItems = new RepositoryItemCollection();
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Bars Bars { get; private set; }
        public BarItems Items { get; private set; }
        public BarDockControls DockControls { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public Bar MainMenu { get; set; }

        private object images;

        /// <summary>The ImageList the items' ImageIndex points into.</summary>
        public object Images
        {
            get { return images; }
            set
            {
                images = value;
                foreach (BarItem i in Items)
                {
                    i.UpdateViews();
                }
            }
        }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            RebuildBars();
        }

        internal ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            BarItem item = link.Item;
            if (item.Manager == null)
            {
                item.Manager = this;
            }
            ToolStripItem t = item.CreateView(link, inMenu);
            t.Tag = link;
            item.views.Add(t);
            item.UpdateView(t);
            return t;
        }

        private void ForgetViews(ToolStripItemCollection items)
        {
            foreach (ToolStripItem t in items)
            {
                BarItemLink link = t.Tag as BarItemLink;
                if (link != null)
                {
                    link.Item.views.Remove(t);
                }
                if (t is ToolStripDropDownItem)
                {
                    ForgetViews(((ToolStripDropDownItem)t).DropDownItems);
                }
            }
        }

        /// <summary>Builds every bar's ToolStrip again and puts it into its dock control.</summary>
        internal void RebuildBars()
        {
            if (initializing)
            {
                return;
            }
            Dictionary<Control, int> heights = new Dictionary<Control, int>();
            // DockRow and DockCol are never read here; bars sharing a dock control simply follow
            // their order in Bars. DevExpress places bars by those row and column values.
            foreach (Bar bar in Bars)
            {
                if (bar.Strip != null)
                {
                    ForgetViews(bar.Strip.Items);
                    bar.Strip.Parent?.Controls.Remove(bar.Strip);
                    bar.Strip.Dispose();
                    bar.Strip = null;
                }
                Control host = DockHost(bar);
                if (host == null)
                {
                    continue;
                }
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : new ToolStrip();
                strip.GripStyle = ToolStripGripStyle.Hidden;
                // Every strip docks at the top of its host in this stub, so a bar docked Left or
                // Right still lays its items out in a row. DevExpress stands such a bar upright
                // along that edge.
                strip.Dock = System.Windows.Forms.DockStyle.Top;
                strip.CanOverflow = true;
                if (bar.OptionsBar.MultiLine)
                {
                    strip.LayoutStyle = ToolStripLayoutStyle.Flow;
                }
                foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                {
                    if (link.BeginGroup && strip.Items.Count > 0)
                    {
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    strip.Items.Add(CreateView(link, false));
                }
                bar.Strip = strip;
                host.Controls.Add(strip);
                strip.BringToFront();
                int h;
                heights.TryGetValue(host, out h);
                heights[host] = h + strip.PreferredSize.Height;
            }
            foreach (KeyValuePair<Control, int> kv in heights)
            {
                if (kv.Key is BarDockControl && kv.Key.Dock != System.Windows.Forms.DockStyle.Fill)
                {
                    kv.Key.Height = kv.Value;
                }
            }
        }

        private Control DockHost(Bar bar)
        {
            if (bar.DockStyle == BarDockStyle.Standalone)
            {
                return bar.StandaloneBarDockControl;
            }
            // BarDockStyle.None falls through to the top dock control here, so a floating bar is
            // shown docked at the top. DevExpress shows it as a floating window at FloatLocation.
            System.Windows.Forms.DockStyle want = bar.DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
                : bar.DockStyle == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left
                : bar.DockStyle == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right : System.Windows.Forms.DockStyle.Top;
            foreach (Control c in DockControls.Controls)
            {
                if (c is BarDockControl && c.Dock == want)
                {
                    return c;
                }
            }
            return null;
        }
    }

    /// <summary>Edge of the form where bars dock (the designer docks one at each side).</summary>
    public class BarDockControl : Panel
    {
    }

    /// <summary>A place for a bar anywhere on the form.</summary>
    public class StandaloneBarDockControl : Panel
    {
    }
}
