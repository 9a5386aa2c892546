// Stand-in for DevExpress.XtraBars.BarCheckItem.CloseSubMenuOnClick (commercial, not available): a plain property.
namespace DevExpress.XtraBars
{
    public partial class BarCheckItem
    {
        public bool CloseSubMenuOnClick { get; set; }
    }
}
