using DevExpress.XtraGrid;

namespace VeldaBex.Concert.Reporting.Controls.Controls
{
    /// <summary>
    /// The grid of the object report.
    /// </summary>
    public class LockOnPrintDevGridControl : GridControl
    {
    }
}
