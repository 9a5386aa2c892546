// Stand-in for DevExpress XtraTab (commercial, not available): tab control with a ToolStrip header row over its pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabOrientation { Default, Horizontal, Vertical }

    public interface IXtraTab
    {
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public partial class CustomHeaderButton : EditorButton
    {
    }

    public partial class CustomHeaderButtonCollection : IEnumerable
    {
        private readonly List<CustomHeaderButton> list = new List<CustomHeaderButton>();
        private readonly XtraTabControl owner;
        internal CustomHeaderButtonCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return list.Count; } }
        public void Add(CustomHeaderButton button) { list.Add(button); owner.LayoutHeader(); }
        public void Clear() { list.Clear(); owner.LayoutHeader(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public partial class XtraTabPageCollection : IEnumerable
    {
        private readonly List<XtraTabPage> list = new List<XtraTabPage>();
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return list.Count; } }
        public XtraTabPage this[int index] { get { return list[index]; } }
        public void Add(XtraTabPage page) { Insert(list.Count, page); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page) { list.Insert(index, page); owner.OnPageAdded(page); }
        public void Remove(XtraTabPage page) { int index = list.IndexOf(page); if (index >= 0) { list.RemoveAt(index); owner.OnPageRemoved(page, index); } }
        public void Clear() { foreach (var p in list.ToArray()) Remove(p); }
        public int IndexOf(XtraTabPage page) { return list.IndexOf(page); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public partial class XtraTabControl : Control, IXtraTab, ISupportInitialize
    {
        private BaseViewInfoRegistrator view;
        private BaseTabControlViewInfo viewInfo;
        private readonly ToolStrip header;
        private XtraTabPage selected;

        public XtraTabControl()
        {
            Appearance = new AppearanceObject();
            TabPages = new XtraTabPageCollection(this);
            CustomHeaderButtons = new CustomHeaderButtonCollection(this);
            header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false };
            Controls.Add(header);
            view = new SkinViewInfoRegistrator();
            CheckInfo();
        }

        public XtraTabPageCollection TabPages { get; private set; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public BaseTabControlViewInfo ViewInfo { get { return viewInfo; } }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                var prev = selected;
                selected = value;
                ShowSelected();
                if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, value));
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(selected); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        protected virtual void CheckInfo()
        {
            if (viewInfo == null) CreateView();
        }

        protected virtual void CreateView()
        {
            viewInfo = view.CreateViewInfo(this);
            viewInfo.HeaderInfo = view.CreateHeaderViewInfo(viewInfo);
            LayoutHeader();
        }

        public void BeginInit() { }
        public void EndInit() { ShowSelected(); }

        internal void OnPageAdded(XtraTabPage page)
        {
            page.TabControl = this;
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            Controls.Add(page);
            page.BringToFront();
            if (selected == null) SelectedTabPage = page;
            else ShowSelected();
        }

        internal void OnPageRemoved(XtraTabPage page, int index)
        {
            page.TabControl = null;
            Controls.Remove(page);
            if (selected == page)
            {
                XtraTabPage next = null;
                if (TabPages.Count > 0) next = TabPages[Math.Min(index, TabPages.Count - 1)];
                SelectedTabPage = next;
            }
            else ShowSelected();
        }

        internal void ShowSelected()
        {
            foreach (XtraTabPage page in TabPages)
            {
                bool show = page == selected;
                if (show) page.BringToFront();
                page.Visible = show;
            }
            LayoutHeader();
        }

        internal void LayoutHeader()
        {
            if (header == null || viewInfo == null) return;
            DevExpress.XtraBars.PopupMenu.ClearItems(header.Items);
            foreach (XtraTabPage page in TabPages)
            {
                if (!page.PageVisible) continue;
                var p = page;
                var tab = new ToolStripButton(p.Text, p.Image) { Checked = p == selected, Enabled = p.Enabled };
                tab.Click += (s, e) => SelectedTabPage = p;
                header.Items.Add(tab);
            }
            var headerInfo = viewInfo.HeaderInfo;
            if (headerInfo == null) return;
            var panel = headerInfo.Buttons;
            panel.CreateButtons(TabButtons.Prev | TabButtons.Next);
            var infos = new List<TabButtonInfo>();
            foreach (TabButtonInfo info in panel.Buttons) infos.Add(info);
            foreach (CustomHeaderButton button in CustomHeaderButtons) infos.Add(new TabButtonInfo(button, TabButtonType.User));
            infos.Reverse();
            foreach (var info in infos)
            {
                var i = info;
                var item = new ToolStripButton(TabButtonsPanel.GetText(i)) { Alignment = ToolStripItemAlignment.Right };
                item.Click += (s, e) => { i.Bounds = item.Bounds; viewInfo.RaiseHeaderButtonClick(i); };
                header.Items.Add(item);
            }
        }
    }

    public partial class XtraTabPage : Panel
    {
        private bool pageVisible = true;
        private Image image;
        public XtraTabPage() { Appearance = new PageAppearance(); }
        internal XtraTabControl TabControl { get; set; }
        public PageAppearance Appearance { get; private set; }
        public Image Image { get { return image; } set { image = value; if (TabControl != null) TabControl.LayoutHeader(); } }
        public bool PageVisible
        {
            get { return pageVisible; }
            set { pageVisible = value; if (TabControl != null) TabControl.LayoutHeader(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (TabControl != null) TabControl.LayoutHeader();
        }
    }

    public partial class PageAppearance
    {
        public PageAppearance()
        {
            Header = new AppearanceObject();
            HeaderActive = new AppearanceObject();
            HeaderDisabled = new AppearanceObject();
            HeaderHotTracked = new AppearanceObject();
            PageClient = new AppearanceObject();
        }
        public AppearanceObject Header { get; private set; }
        public AppearanceObject HeaderActive { get; private set; }
        public AppearanceObject HeaderDisabled { get; private set; }
        public AppearanceObject HeaderHotTracked { get; private set; }
        public AppearanceObject PageClient { get; private set; }
    }
}
