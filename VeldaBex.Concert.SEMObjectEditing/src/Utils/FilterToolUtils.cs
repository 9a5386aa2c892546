/*
 * Wraps a grid view in a ViewFilterColumnCollection for filter editors and fixes the maximum
 * filter name length at 100.
 */
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.FilterEditor;
using DevExpress.XtraGrid.Views.Grid;
namespace VeldaBex.Concert.SEMObjectEditing.Utils
{
    public static class FilterToolUtils
    {
        public const int FilterNameMaxLength = 100;

        public static FilterColumnCollection ColumnsFromGridView(GridView view)
        {
            return new ViewFilterColumnCollection(view);
        }
    }
}
