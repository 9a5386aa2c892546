using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns.Filtering;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls {
    public delegate void CustomColumnFilterPopupEventHandler(object sender, CustomColumnFilterPopupEventArgs e);
}
