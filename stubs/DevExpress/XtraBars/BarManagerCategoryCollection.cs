// Stand-in for DevExpress.XtraBars.BarManagerCategoryCollection (commercial, not available): a bar manager's categories; a category added to it holds the manager's items with its Guid.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraBars
{
    public class BarManagerCategoryCollection : List<BarManagerCategory>
    {
        private readonly BarManager manager;
        public BarManagerCategoryCollection(BarManager manager) { this.manager = manager; }
        public BarManagerCategory this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        public new void Add(BarManagerCategory category) { category.Manager = manager; base.Add(category); }
        public new void AddRange(IEnumerable<BarManagerCategory> categories) { foreach (var category in categories) Add(category); }
    }
}
