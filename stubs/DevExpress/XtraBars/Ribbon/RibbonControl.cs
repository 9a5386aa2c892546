// Stand-in for DevExpress XtraBars.Ribbon (commercial, not available): a ribbon drawn as a strip of page tabs over ToolStrip groups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2 }
    public enum RibbonControlColorScheme { Default, Blue }
    public enum RibbonControlStyle { Default, Office2010 }
    public enum RibbonQuickAccessToolbarLocation { Default, Hidden }
    public enum ShowPageHeadersMode { Default, Show }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public partial class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(PopupMenu menu) { CustomizationMenu = menu; ShowCustomizationMenu = true; }
        public PopupMenu CustomizationMenu { get; private set; }
        public bool ShowCustomizationMenu { get; set; }
    }

    public partial class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public partial class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip header;
        private readonly FlowLayoutPanel body;
        private readonly Dictionary<RibbonPageGroup, Control> groupViews = new Dictionary<RibbonPageGroup, Control>();
        private RibbonPage selectedPage;
        private bool rebuildPending;
        private int initCount;

        public RibbonControl()
        {
            Items = new BarItems(null);
            ExpandCollapseItem = new BarButtonItem();
            Items.Add(ExpandCollapseItem);
            Pages = new RibbonPageCollection(this, null);
            PageCategories = new RibbonPageCategoryCollection(this);
            Categories = new List<BarManagerCategory>();
            RepositoryItems = new RepositoryItemCollection();
            Toolbar = new RibbonQuickAccessToolbar();
            header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false };
            body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Padding = new Padding(2) };
            Controls.Add(body);
            Controls.Add(header);
            Dock = DockStyle.Top;
            Height = 150;
            body.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) OnCustomizationMenu(body.PointToScreen(e.Location)); };
        }

        public BarItems Items { get; private set; }
        public BarItem ExpandCollapseItem { get; private set; }
        public RibbonPageCollection Pages { get; private set; }
        public RibbonPageCategoryCollection PageCategories { get; private set; }
        public List<BarManagerCategory> Categories { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public BarAndDockingController Controller { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowMinimizeRibbon { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public SuperToolTip ApplicationButtonSuperTip { get; set; }
        public string ApplicationButtonText { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public RibbonControlColorScheme ColorScheme { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowCategoryInCaption { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public bool TransparentEditors { get; set; }
        public event EventHandler SelectedPageChanged;
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (selectedPage == value) return;
                selectedPage = value;
                ScheduleRebuild();
                if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
            }
        }

        public RibbonViewInfo ViewInfo
        {
            get
            {
                var groups = new List<RibbonPageGroupViewInfo>();
                foreach (Control c in body.Controls)
                    if (c.Visible) groups.Add(new RibbonPageGroupViewInfo(c.Bounds));
                return new RibbonViewInfo(new RibbonPanelViewInfo(body.Bounds, groups));
            }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; ScheduleRebuild(); }

        internal IEnumerable<RibbonPage> ShownPages()
        {
            foreach (RibbonPage page in Pages) if (page.Visible) yield return page;
            foreach (RibbonPageCategory category in PageCategories)
                if (category.Visible) foreach (RibbonPage page in category.Pages) if (page.Visible) yield return page;
        }

        internal void ScheduleRebuild()
        {
            if (initCount > 0 || rebuildPending) return;
            rebuildPending = true;
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(Rebuild));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            rebuildPending = false;
            Rebuild();
        }

        private void Rebuild()
        {
            rebuildPending = false;
            if (IsDisposed) return;
            var shown = new List<RibbonPage>(ShownPages());
            if ((selectedPage == null || !shown.Contains(selectedPage)) && shown.Count > 0) { selectedPage = shown[0]; if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty); }
            PopupMenu.ClearItems(header.Items);
            foreach (var page in shown)
            {
                var p = page;
                var tab = new ToolStripButton(p.Text) { Checked = p == selectedPage };
                tab.Click += (s, e) => SelectedPage = p;
                header.Items.Add(tab);
            }
            body.SuspendLayout();
            var old = new List<Control>();
            foreach (Control c in body.Controls) old.Add(c);
            body.Controls.Clear();
            foreach (var c in old) c.Dispose();
            groupViews.Clear();
            if (selectedPage != null)
            {
                foreach (RibbonPageGroup group in selectedPage.Groups)
                {
                    var view = BuildGroup(group);
                    groupViews[group] = view;
                    body.Controls.Add(view);
                }
            }
            body.ResumeLayout();
        }

        // Large items stand in their own column; small items stack three to a column.
        private Control BuildGroup(RibbonPageGroup group)
        {
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Visible = group.Visible, Margin = new Padding(2, 0, 6, 0) };
            var row = new FlowLayoutPanel { WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = Padding.Empty };
            ToolStrip column = null;
            foreach (BarItemLink link in group.ItemLinks)
            {
                bool large = (link.Item.RibbonStyle & RibbonItemStyles.Large) != 0;
                if (large || link.BeginGroup || column == null || column.Items.Count == 3)
                {
                    column = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true, CanOverflow = false, Margin = Padding.Empty };
                    if (!large) column.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    row.Controls.Add(column);
                }
                column.Items.Add(link.Item.BuildToolStripItem(link, large ? LinkStyle.Large : LinkStyle.Small));
                if (large) column = null;
            }
            panel.Controls.Add(row);
            panel.Controls.Add(new Label { Text = group.Text, AutoSize = true, Anchor = AnchorStyles.None, ForeColor = SystemColors.GrayText });
            return panel;
        }

        private void OnCustomizationMenu(Point screen)
        {
            var menu = new PopupMenu();
            var args = new RibbonCustomizationMenuEventArgs(menu);
            if (ShowCustomizationMenu != null) ShowCustomizationMenu(this, args);
            if (args.ShowCustomizationMenu) menu.ShowPopup(screen);
        }
    }

    public partial class RibbonPageCollection : IEnumerable
    {
        private readonly List<RibbonPage> list = new List<RibbonPage>();
        private readonly RibbonControl ribbon;
        private readonly RibbonPageCategory category;
        internal RibbonPageCollection(RibbonControl ribbon, RibbonPageCategory category) { this.ribbon = ribbon; this.category = category; }
        internal RibbonControl Ribbon { get { return ribbon ?? (category != null ? category.Ribbon : null); } }
        public int Count { get { return list.Count; } }
        public RibbonPage this[int index] { get { return list[index]; } }
        public void Add(RibbonPage page) { list.Add(page); page.Owner = this; Changed(); }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) { list.Add(p); p.Owner = this; } Changed(); }
        public void Remove(RibbonPage page) { if (list.Remove(page)) { page.Owner = null; Changed(); } }
        public void Clear() { foreach (var p in list) p.Owner = null; list.Clear(); Changed(); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
        internal void Changed() { if (Ribbon != null) Ribbon.ScheduleRebuild(); }
    }

    public partial class RibbonPage : Component
    {
        private string text;
        private bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); Name = ""; }
        internal RibbonPageCollection Owner { get; set; }
        internal RibbonControl Ribbon { get { return Owner != null ? Owner.Ribbon : null; } }
        public RibbonPageGroupCollection Groups { get; private set; }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Changed(); } }
        public bool Visible { get { return visible; } set { if (visible != value) { visible = value; Changed(); } } }
        public RibbonPageGroup GetGroupByName(string name)
        {
            foreach (RibbonPageGroup g in Groups) if (g.Name == name) return g;
            return null;
        }
        internal void Changed() { if (Ribbon != null) Ribbon.ScheduleRebuild(); }
    }

    public partial class RibbonPageGroupCollection : IEnumerable
    {
        private readonly List<RibbonPageGroup> list = new List<RibbonPageGroup>();
        private readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public int Count { get { return list.Count; } }
        public RibbonPageGroup this[int index] { get { return list[index]; } }
        public void Add(RibbonPageGroup group) { list.Add(group); group.Page = page; page.Changed(); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) { list.Add(g); g.Page = page; } page.Changed(); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public partial class RibbonPageGroup : Component
    {
        private string text;
        private bool visible = true;
        public RibbonPageGroup()
        {
            Name = "";
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.CollectionChanged += (s, e) => Changed();
        }
        public RibbonPageGroup(string text) : this() { this.text = text; }
        internal RibbonPage Page { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Changed(); } }
        public bool Visible { get { return visible; } set { if (visible != value) { visible = value; Changed(); } } }
        public bool AllowMinimize { get; set; }
        public bool ShowCaptionButton { get; set; }
        private void Changed() { if (Page != null) Page.Changed(); }
    }

    public partial class RibbonPageCategoryCollection : IEnumerable
    {
        private readonly List<RibbonPageCategory> list = new List<RibbonPageCategory>();
        private readonly RibbonControl ribbon;
        internal RibbonPageCategoryCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public int Count { get { return list.Count; } }
        public void Add(RibbonPageCategory category) { list.Add(category); category.Ribbon = ribbon; ribbon.ScheduleRebuild(); }
        public void Remove(RibbonPageCategory category) { if (list.Remove(category)) { category.Ribbon = null; ribbon.ScheduleRebuild(); } }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public partial class RibbonPageCategory : Component
    {
        private bool visible = true;
        public RibbonPageCategory() { Pages = new RibbonPageCollection(null, this); }
        public RibbonPageCategory(string text, Color color, bool visible) : this() { Text = text; Color = color; this.visible = visible; }
        internal RibbonControl Ribbon { get; set; }
        public RibbonPageCollection Pages { get; private set; }
        public string Text { get; set; }
        public Color Color { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (Ribbon != null) Ribbon.ScheduleRebuild(); } }
    }

    public partial class RibbonStatusBar : Control
    {
        public RibbonStatusBar() { Dock = DockStyle.Bottom; Height = 24; }
        public RibbonControl Ribbon { get; set; }
    }

    public partial class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public bool AutoHideRibbon { get; set; }
    }
}
