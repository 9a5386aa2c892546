// Stand-in for DevExpress XtraBars (commercial, not available): bar items, links and click events over WinForms ToolStrip items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarButtonStyle { Default, DropDown }
    public enum MenuDrawMode { Default, LargeImagesText }

    internal enum LinkStyle { Menu, Small, Large }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public partial class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private Image glyph;
        private int imageIndex = -1;
        private bool isChecked;
        internal readonly List<BarItemLink> links = new List<BarItemLink>();
        internal event EventHandler Changed;

        public BarItem() { Appearance = new AppearanceObject(); Name = ""; }
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { if (enabled != value) { enabled = value; OnChanged(); } } }
        public BarItemVisibility Visibility { get { return visibility; } set { if (visibility != value) { visibility = value; OnChanged(); } } }
        public Image Glyph { get { return glyph; } set { glyph = value; OnChanged(); } }
        public Image LargeGlyph { get; set; }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public Guid CategoryGuid { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public BarManager Manager { get; set; }
        public virtual bool Checked { get { return isChecked; } set { isChecked = value; } }
        public BarItemLinkCollection Links { get { return new BarItemLinkCollection(null, links); } }
        public event ItemClickEventHandler ItemClick;

        public virtual void PerformClick() { OnClick(links.Count > 0 ? links[0] : null); }

        internal virtual void OnClick(BarItemLink link)
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, link));
        }

        internal virtual BarItemLink CreateLink(BarItemLinkCollection owner) { return new BarItemLink(this, owner); }

        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        internal bool IsShown { get { return visibility == BarItemVisibility.Always; } }

        internal Image GetImage(bool large)
        {
            if (large && LargeGlyph != null) return LargeGlyph;
            if (glyph != null) return glyph;
            var list = Manager != null ? Manager.Images as ImageList : null;
            if (list != null && imageIndex >= 0 && imageIndex < list.Images.Count) return list.Images[imageIndex];
            return null;
        }

        internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, LinkStyle style)
        {
            ToolStripItem button = style == LinkStyle.Menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            if (style == LinkStyle.Large) button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.Click += (s, e) => OnClick(link);
            return button;
        }

        internal virtual void UpdateToolStripItem(ToolStripItem tsi, BarItemLink link)
        {
            tsi.Text = Caption;
            tsi.Enabled = Enabled;
            tsi.Visible = IsShown && link.Visible;
            tsi.Image = GetImage(tsi.TextImageRelation == TextImageRelation.ImageAboveText);
            tsi.ToolTipText = Hint ?? (SuperTip != null ? SuperTip.ToString() : null);
            if (!Appearance.ForeColor.IsEmpty) tsi.ForeColor = Appearance.ForeColor;
            if (tsi is ToolStripButton) ((ToolStripButton)tsi).Checked = Checked;
            if (tsi is ToolStripMenuItem) ((ToolStripMenuItem)tsi).Checked = Checked;
        }

        // Builds the ToolStrip item of a link and keeps it in step with the item until it is disposed.
        internal ToolStripItem BuildToolStripItem(BarItemLink link, LinkStyle style)
        {
            var tsi = CreateToolStripItem(link, style);
            EventHandler update = (s, e) => UpdateToolStripItem(tsi, link);
            UpdateToolStripItem(tsi, link);
            Changed += update;
            tsi.Disposed += (s, e) => Changed -= update;
            return tsi;
        }
    }

    public partial class BarItemLink
    {
        private bool visible = true;
        internal BarItemLink(BarItem item, BarItemLinkCollection owner) { Item = item; Links = owner; }
        public BarItem Item { get; private set; }
        public BarItemLinkCollection Links { get; internal set; }
        public object LinkedObject { get { return Links != null ? Links.Owner : null; } }
        public bool Visible { get { return visible; } set { visible = value; Item.OnChanged(); } }
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
    }

    public partial class BarCheckItemLink : BarItemLink
    {
        internal BarCheckItemLink(BarCheckItem item, BarItemLinkCollection owner) : base(item, owner) { }
        public new BarCheckItem Item { get { return (BarCheckItem)base.Item; } }
    }

    public partial class BarItemLinkCollection : IEnumerable
    {
        private readonly List<BarItemLink> list;
        internal event EventHandler CollectionChanged;

        internal BarItemLinkCollection(object owner) : this(owner, new List<BarItemLink>()) { }
        internal BarItemLinkCollection(object owner, List<BarItemLink> list) { Owner = owner; this.list = list; }
        internal object Owner { get; private set; }
        public int Count { get { return list.Count; } }
        public BarItemLink this[int index] { get { return list[index]; } }

        public BarItemLink Add(BarItem item) { return Insert(list.Count, item); }
        public BarItemLink Add(BarItem item, bool beginGroup) { var link = Add(item); link.BeginGroup = beginGroup; return link; }

        public BarItemLink Insert(int index, BarItem item)
        {
            var link = item.CreateLink(this);
            list.Insert(index, link);
            item.links.Add(link);
            OnChanged();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (link != null && list.Remove(link)) { link.Item.links.Remove(link); OnChanged(); }
        }

        public bool Contains(BarItemLink link) { return list.Contains(link); }

        public void Clear()
        {
            foreach (var link in list) link.Item.links.Remove(link);
            list.Clear();
            OnChanged();
        }

        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }

        private void OnChanged() { if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty); }

        internal void AddToolStripItems(ToolStripItemCollection target, LinkStyle style)
        {
            foreach (var link in list.ToArray())
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.BuildToolStripItem(link, style));
            }
        }
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
    }

    public partial class LinksInfo : IEnumerable
    {
        private readonly List<LinkPersistInfo> list = new List<LinkPersistInfo>();
        private readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var info in infos) { list.Add(info); links.Add(info.Item, info.BeginGroup); }
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
