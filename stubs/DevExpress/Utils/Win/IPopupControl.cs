// Stand-in for DevExpress.Utils.Win.IPopupControl (commercial, not available): an editor that owns a popup window.
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Form PopupWindow { get; }
        void ClosePopup();
    }
}
