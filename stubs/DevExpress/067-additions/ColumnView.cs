// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView.GetListSourceRowIndex (commercial, not available): the data source row index.
namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        public int GetListSourceRowIndex(int rowHandle) { return GetDataSourceRowIndex(rowHandle); }
    }
}
