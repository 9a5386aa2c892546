// Stand-in for DevExpress.Utils.Menu (commercial, not available): menu item objects shown through a WinForms ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public interface IDXDropDownControl
    {
        void Show(Control control, Point position);
    }

    public partial class DXMenuItem : IDisposable
    {
        public DXMenuItem() { Enabled = true; Visible = true; }
        public DXMenuItem(string caption) : this() { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public Image Image { get; set; }
        public bool ShowHotKeyPrefix { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        public void OnClick() { var h = Click; if (h != null) h(this, EventArgs.Empty); }
        public virtual void Dispose() { Click = null; }

        internal virtual ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(ShowHotKeyPrefix ? Caption : (Caption ?? string.Empty).Replace("&", "&&"), Image) { Enabled = Enabled };
            item.Click += (s, e) => OnClick();
            return item;
        }
    }

    public partial class DXMenuCheckItem : DXMenuItem
    {
        private bool isChecked;
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { isChecked = check; }
        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked == value) return; isChecked = value; var h = CheckedChanged; if (h != null) h(this, EventArgs.Empty); }
        }
        public event EventHandler CheckedChanged;

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.Checked = Checked;
            item.Click += (s, e) => Checked = !Checked;
            return item;
        }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
        // Returns the new item's index, as grid menu code reads it.
        public new int Add(DXMenuItem item) { base.Add(item); return Count - 1; }
    }

    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { Items = new DXMenuItemCollection(); }
        public DXSubMenuItem(string caption) : base(caption) { Items = new DXMenuItemCollection(); }
        public DXMenuItemCollection Items { get; private set; }

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled };
            AddItems(item.DropDownItems, Items);
            return item;
        }

        internal static void AddItems(ToolStripItemCollection target, IEnumerable<DXMenuItem> items)
        {
            foreach (DXMenuItem item in items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item.CreateToolStripItem());
            }
        }
    }

    public partial class DXPopupMenu : DXSubMenuItem, IDXDropDownControl
    {
        public DXPopupMenu() { }
        public void Show(Control control, Point position) { ShowPopup(control, position); }
        public void ShowPopup(Control control, Point position)
        {
            var strip = new ContextMenuStrip();
            AddItems(strip.Items, Items);
            strip.Closed += (s, e) => control.BeginInvoke((Action)strip.Dispose);
            strip.Show(control, position);
        }
    }
}
