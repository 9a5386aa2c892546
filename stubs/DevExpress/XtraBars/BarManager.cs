// Stand-in for DevExpress XtraBars (commercial, not available): bar manager, item collection, popup menu (a ContextMenuStrip) and dock placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public partial class BarItems : IEnumerable
    {
        private readonly List<BarItem> list = new List<BarItem>();
        private readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public int Count { get { return list.Count; } }
        public BarItem this[string name] { get { return list.Find(i => i.Name == name); } }
        public void Add(BarItem item) { if (!list.Contains(item)) { list.Add(item); if (manager != null) item.Manager = manager; } }
        public void AddRange(BarItem[] items) { foreach (var item in items) Add(item); }
        public bool Contains(BarItem item) { return list.Contains(item); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private BarManagerCategoryCollection categories;
        public BarManager() { Items = new BarItems(this); DockControls = new List<BarDockControl>(); }
        public BarManager(IContainer container) : this() { container.Add(this); }
        public bool AllowCustomization { get; set; }
        public BarManagerCategoryCollection Categories { get { return categories ?? (categories = new BarManagerCategoryCollection(this)); } }
        public List<BarDockControl> DockControls { get; private set; }
        public Control Form { get; set; }
        public object Images { get; set; }
        public BarItems Items { get; private set; }
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class BarDockControl : Control
    {
    }

    public class BarManagerCategory
    {
        public BarManagerCategory() { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
        internal BarManager Manager { get; set; }
        private List<BarItem> Items() { return Manager == null ? new List<BarItem>() : Manager.Items.Cast<BarItem>().Where(i => i.CategoryGuid == Guid).ToList(); }
        public int GetItemCount() { return Items().Count; }
        public BarItem GetItem(int index) { return Items()[index]; }
    }

    public partial class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { LookAndFeel = new UserLookAndFeel(); PropertiesBar = new BarManagerProperties(); }
        public BarAndDockingController(IContainer container) : this() { container.Add(this); }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public BarManagerProperties PropertiesBar { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; }
    }

    public class PopupMenu : Component, ISupportInitialize, IDXDropDownControl
    {
        private ContextMenuStrip strip;
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(this); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container.Add(this); }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public event EventHandler CloseUp;

        public BarItemLink AddItem(BarItem item)
        {
            if (Manager != null) Manager.Items.Add(item);
            return ItemLinks.Add(item);
        }

        public void RemoveLink(BarItemLink link) { ItemLinks.Remove(link); }

        public void ShowPopup(Point p)
        {
            if (strip == null)
            {
                strip = new ContextMenuStrip();
                strip.Closed += (s, e) => { if (CloseUp != null) CloseUp(this, EventArgs.Empty); };
            }
            FillDropDown(strip.Items);
            if (strip.Items.Count > 0) strip.Show(p);
        }

        // As the drop-down of a DropDownButton.
        void IDXDropDownControl.Show(Control control, Point position) { ShowPopup(control.PointToScreen(position)); }


        internal void FillDropDown(ToolStripItemCollection items)
        {
            ClearItems(items);
            ItemLinks.AddToolStripItems(items, LinkStyle.Menu);
        }

        internal static void ClearItems(ToolStripItemCollection items)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem i in items) old.Add(i);
            items.Clear();
            foreach (var i in old) i.Dispose();
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null) { ClearItems(strip.Items); strip.Dispose(); strip = null; }
            base.Dispose(disposing);
        }
    }
}
