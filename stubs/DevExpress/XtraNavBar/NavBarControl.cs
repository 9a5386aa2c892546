// Stand-in for DevExpress XtraNavBar (commercial, not available): a navigation pane with group headers drawn at the bottom and the active group's content above.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarDragDrop { None, Default }
    public enum NavBarGroupStyle { Default, SmallIconsText, ControlContainer }
    public enum NavBarImage { Default, Large }
    public enum NavBarViewKind { Default, NavigationPane }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public partial class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }

    public partial class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public partial class NavBarHitInfo
    {
        internal NavBarHitInfo(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }

    public partial class NavPaneOptions
    {
        public int AnimationFramesCount { get; set; }
        public int ExpandedWidth { get; set; }
        public bool ShowOverflowButton { get; set; }
        public bool ShowOverflowPanel { get; set; }
    }

    public partial class NavBarGroupControlContainer : Panel
    {
    }

    public partial class NavBarItem : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public object Tag { get; set; }
        public event NavBarLinkEventHandler LinkClicked;
        internal void RaiseLinkClicked(NavBarItemLink link) { if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link)); }
    }

    public partial class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public void PerformClick() { Item.RaiseLinkClicked(this); }
    }

    public partial class NavBarItemCollection : IEnumerable
    {
        private readonly List<NavBarItem> list = new List<NavBarItem>();
        public int Count { get { return list.Count; } }
        public void AddRange(NavBarItem[] items) { list.AddRange(items); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public partial class NavLinkCollection : IEnumerable
    {
        private readonly List<NavBarItemLink> list = new List<NavBarItemLink>();
        private readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup group) { this.group = group; }
        public int Count { get { return list.Count; } }
        public NavBarItemLink this[int index] { get { return list[index]; } }
        public void Add(NavBarItemLink link) { link.Group = group; list.Add(link); group.Changed(); }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) { l.Group = group; list.Add(l); } group.Changed(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public partial class NavBarGroup : Component
    {
        private string caption;
        private bool visible = true;
        private NavBarGroupStyle groupStyle;
        private NavBarGroupControlContainer container;
        private int selectedLinkIndex = -1;

        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); Expanded = true; }
        public NavBarGroup(string caption) : this() { this.caption = caption; }
        internal NavBarControl NavBar { get; set; }
        public NavLinkCollection ItemLinks { get; private set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Expanded { get; set; }
        public NavBarImage GroupCaptionUseImage { get; set; }
        public int GroupClientHeight { get; set; }
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public bool Visible { get { return visible; } set { if (visible != value) { visible = value; Changed(); } } }
        public NavBarGroupStyle GroupStyle { get { return groupStyle; } set { groupStyle = value; Changed(); } }
        public NavBarGroupControlContainer ControlContainer { get { return container; } set { container = value; Changed(); } }
        public int SelectedLinkIndex { get { return selectedLinkIndex; } set { selectedLinkIndex = value; Changed(); } }
        public NavBarItemLink SelectedLink
        {
            get { return selectedLinkIndex >= 0 && selectedLinkIndex < ItemLinks.Count ? ItemLinks[selectedLinkIndex] : null; }
        }
        internal void Changed() { if (NavBar != null) NavBar.LayoutGroups(); }
    }

    public partial class NavGroupCollection : IEnumerable
    {
        private readonly List<NavBarGroup> list = new List<NavBarGroup>();
        private readonly NavBarControl owner;
        internal NavGroupCollection(NavBarControl owner) { this.owner = owner; }
        public int Count { get { return list.Count; } }
        public NavBarGroup this[int index] { get { return list[index]; } }
        public NavBarGroup Add(NavBarGroup group) { list.Add(group); group.NavBar = owner; owner.OnGroupsChanged(); return group; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) { list.Add(g); g.NavBar = owner; } owner.OnGroupsChanged(); }
        public void Remove(NavBarGroup group) { if (list.Remove(group)) { group.NavBar = null; owner.OnGroupsChanged(); } }
        public bool Contains(NavBarGroup group) { return list.Contains(group); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public partial class NavBarControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 30;
        private NavBarGroup activeGroup;
        private readonly FlowLayoutPanel linksPanel;

        public NavBarControl()
        {
            Groups = new NavGroupCollection(this);
            Items = new NavBarItemCollection();
            OptionsNavPane = new NavPaneOptions();
            linksPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Visible = false };
            Controls.Add(linksPanel);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public NavGroupCollection Groups { get; private set; }
        public NavBarItemCollection Items { get; private set; }
        public NavPaneOptions OptionsNavPane { get; private set; }
        public bool AllowSelectedLink { get; set; }
        public NavBarDragDrop DragDropFlags { get; set; }
        public NavBarViewKind PaintStyleKind { get; set; }
        public event NavBarGroupEventHandler ActiveGroupChanged;

        public NavBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                if (activeGroup == value) return;
                activeGroup = value;
                LayoutGroups();
                if (ActiveGroupChanged != null) ActiveGroupChanged(this, new NavBarGroupEventArgs(value));
            }
        }

        public NavBarHitInfo CalcHitInfo(Point p)
        {
            foreach (var pair in HeaderBounds()) if (pair.Value.Contains(p)) return new NavBarHitInfo(pair.Key);
            return new NavBarHitInfo(null);
        }

        public void BeginInit() { }
        public void EndInit() { LayoutGroups(); }

        internal void OnGroupsChanged()
        {
            if (activeGroup != null && !Groups.Contains(activeGroup)) activeGroup = null;
            if (activeGroup == null) foreach (NavBarGroup g in Groups) if (g.Visible) { ActiveGroup = g; return; }
            LayoutGroups();
        }

        private List<KeyValuePair<NavBarGroup, Rectangle>> HeaderBounds()
        {
            var result = new List<KeyValuePair<NavBarGroup, Rectangle>>();
            var shown = new List<NavBarGroup>();
            foreach (NavBarGroup g in Groups) if (g.Visible) shown.Add(g);
            int top = ClientSize.Height - shown.Count * HeaderHeight;
            foreach (var g in shown)
            {
                result.Add(new KeyValuePair<NavBarGroup, Rectangle>(g, new Rectangle(0, top, ClientSize.Width, HeaderHeight)));
                top += HeaderHeight;
            }
            return result;
        }

        internal void LayoutGroups()
        {
            int shown = 0;
            foreach (NavBarGroup g in Groups) if (g.Visible) shown++;
            var client = new Rectangle(0, HeaderHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - (shown + 1) * HeaderHeight));
            foreach (NavBarGroup g in Groups)
                if (g.ControlContainer != null && g != activeGroup) g.ControlContainer.Visible = false;
            bool useContainer = activeGroup != null && activeGroup.GroupStyle == NavBarGroupStyle.ControlContainer && activeGroup.ControlContainer != null;
            if (useContainer)
            {
                var container = activeGroup.ControlContainer;
                if (container.Parent != this) Controls.Add(container);
                container.Bounds = client;
                container.Visible = true;
            }
            linksPanel.Visible = !useContainer && activeGroup != null;
            if (linksPanel.Visible)
            {
                linksPanel.Bounds = client;
                FillLinks();
            }
            Invalidate();
        }

        private void FillLinks()
        {
            var old = new List<Control>();
            foreach (Control c in linksPanel.Controls) old.Add(c);
            linksPanel.Controls.Clear();
            foreach (var c in old) c.Dispose();
            for (int i = 0; i < activeGroup.ItemLinks.Count; i++)
            {
                var link = activeGroup.ItemLinks[i];
                var group = activeGroup;
                int index = i;
                var label = new LinkLabel { Text = link.Item.Caption, AutoSize = true, Image = link.Item.SmallImage, ImageAlign = ContentAlignment.MiddleLeft, Padding = new Padding(link.Item.SmallImage != null ? 20 : 0, 2, 0, 2), Font = AllowSelectedLink && index == group.SelectedLinkIndex ? new Font(Font, FontStyle.Bold) : Font };
                label.LinkClicked += (s, e) => { if (AllowSelectedLink) group.SelectedLinkIndex = index; link.PerformClick(); };
                linksPanel.Controls.Add(label);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutGroups();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var args = DXMouseEventArgs.GetMouseArgs(e);
            base.OnMouseDown(args);
            if (args.Handled || e.Button != MouseButtons.Left) return;
            var hit = CalcHitInfo(e.Location);
            if (hit.Group != null) ActiveGroup = hit.Group;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.Clear(SystemColors.Control);
            if (activeGroup != null)
            {
                var top = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
                g.FillRectangle(SystemBrushes.ControlDark, top);
                TextRenderer.DrawText(g, activeGroup.Caption, new Font(Font, FontStyle.Bold), top, SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            foreach (var pair in HeaderBounds())
            {
                var r = pair.Value;
                g.FillRectangle(pair.Key == activeGroup ? SystemBrushes.ControlLight : SystemBrushes.Control, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                var image = pair.Key.SmallImage ?? pair.Key.LargeImage;
                int x = 6;
                if (image != null) { g.DrawImage(image, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16)); x += 22; }
                TextRenderer.DrawText(g, pair.Key.Caption, Font, new Rectangle(x, r.Y, r.Width - x, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}
