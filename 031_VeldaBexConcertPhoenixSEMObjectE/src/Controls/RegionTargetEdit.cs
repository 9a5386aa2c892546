using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Search.Phoenix.Regions;
using VeldaBex.Concert.Handlers.Phoenix;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using System.Windows.Forms.Design;
using Phoenix = VeldaBex.Search.Phoenix.Regions;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Design.Common;
using VeldaBex.Concert.Common.UI;


namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Raised when an inherited region value is needed, which corresponds to the ForInherit edit
    /// type.
    /// </summary>
    public delegate void RegionTargetEditInheritedValueRequiredEventHandler(object sender, RegionTargetEditInheritedValueRequiredEventArgs e);

    public enum RegionTargetEditType
    {
        ForAll,
        ForSpecific,
        ForInherit
    }
}
