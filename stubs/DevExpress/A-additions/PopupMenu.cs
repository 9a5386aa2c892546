// Stand-in for DevExpress.XtraBars.PopupMenu as a drop-down of DropDownButton (commercial, not available): shows the menu below the button.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    public partial class PopupMenu : IDXDropDownControl
    {
        void IDXDropDownControl.Show(Control control, Point position) { ShowPopup(control.PointToScreen(position)); }
    }
}
