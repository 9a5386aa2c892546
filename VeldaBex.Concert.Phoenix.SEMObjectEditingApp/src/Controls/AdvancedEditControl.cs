/*
 * Declares the delegate for advanced edit events and the enums that describe URL changes and which
 * URLs a replacement covers.
 */
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public delegate void AdvancedEditEventHandler(object sender, AdvancedEditEventArgs e);

    /// <summary>
    /// Each nonzero member is its own bit, so several kinds combine with OR; for example Replace |
    /// Delete is 5, All is 15, and UnChanged (0) means no change.
    /// </summary>
    public enum UrlChangeType
    {
        Replace = 1,
        Append = 2,
        Delete = 4,
        DeleteParam = 8,
        UnChanged = 0,
        All = Replace | Append | Delete | DeleteParam
    }

    public enum UrlReplaceOptions
    {
        PCShowAndLinkUrl,
        MobileShowAndLinkUrl,
        AllUrl
    }
}
