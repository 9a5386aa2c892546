// Stand-in for DevExpress.Utils.Menu.DXMenuItemCollection (commercial, not available): Add returns the new item's index, as grid menu code reads it.
namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItemCollection
    {
        public new int Add(DXMenuItem item) { base.Add(item); return Count - 1; }
    }
}
