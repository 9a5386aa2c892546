// Stand-in for DevExpress XtraGrid checked column filter popup (commercial, not available): the popup form that hosts a column's checked filter list.
using System.Windows.Forms;
using DevExpress.Utils.Win;

namespace DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup
{
    public partial class FilterCheckedPopupContainerForm : Form, IPopupControl
    {
        public FilterCheckedPopupContainerForm() { FormBorderStyle = FormBorderStyle.FixedToolWindow; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; ControlBox = false; }
        public Form PopupWindow { get { return this; } }
        public void ClosePopup() { Close(); }
    }
}
