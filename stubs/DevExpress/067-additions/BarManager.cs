// Stand-in for DevExpress.XtraBars.BarManager categories (commercial, not available): a category holds the manager's items with its Guid.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraBars
{
    public partial class BarManager
    {
        private BarManagerCategoryCollection categories;
        public BarManagerCategoryCollection Categories { get { return categories ?? (categories = new BarManagerCategoryCollection(this)); } }
    }

    public partial class BarManagerCategoryCollection : List<BarManagerCategory>
    {
        private readonly BarManager manager;
        public BarManagerCategoryCollection(BarManager manager) { this.manager = manager; }
        public BarManagerCategory this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        public new void Add(BarManagerCategory category) { category.Manager = manager; base.Add(category); }
        public new void AddRange(IEnumerable<BarManagerCategory> categories) { foreach (var category in categories) Add(category); }
    }

    public partial class BarManagerCategory
    {
        internal BarManager Manager { get; set; }
        private List<BarItem> Items() { return Manager == null ? new List<BarItem>() : Manager.Items.Cast<BarItem>().Where(i => i.CategoryGuid == Guid).ToList(); }
        public int GetItemCount() { return Items().Count; }
        public BarItem GetItem(int index) { return Items()[index]; }
    }
}
