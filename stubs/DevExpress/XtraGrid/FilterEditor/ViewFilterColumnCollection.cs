// Stand-in for DevExpress XtraGrid filter editor columns (commercial, not available): the filter columns a grid view offers to a FilterControl.
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.FilterEditor
{
    public partial class ViewFilterColumnCollection : FilterColumnCollection
    {
        public ViewFilterColumnCollection(ColumnView view)
        {
            foreach (GridColumn c in view.Columns)
                if (c.OptionsFilter.AllowFilter) Add(new UnboundFilterColumn(c.GetCaption(), c.FieldName, view.GetColumnType(c), c.ColumnEdit, Data.Filtering.Helpers.FilterColumnClauseClass.Generic));
        }
    }
}
