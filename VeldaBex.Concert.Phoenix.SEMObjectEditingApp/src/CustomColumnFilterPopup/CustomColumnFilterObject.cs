using System.Drawing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.CustomColumnFilterPopup
{
    /// <summary>
    /// One choice of the enum column filter popup: the value filtered on, its text and icon.
    /// </summary>
    public class CustomColumnFilterObject
    {
        public string DisplayText { get; set; }

        public object Value { get; set; }

        public Image Image { get; set; }
    }
}
