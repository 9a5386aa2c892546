// Stand-in for DevExpress XtraBars.Ribbon (commercial, not available): the ribbon's application menu, a popup menu.
namespace DevExpress.XtraBars.Ribbon
{
    public partial class ApplicationMenu : PopupMenu
    {
    }
}
