/*
 * Extends the DevExpress grid column with per-item field name and value lookups.
 */
using DevExpress.XtraGrid.Columns;

namespace VeldaBex.Concert.SEMObjectEditing
{
    public abstract class GridColumn<TItem> : GridColumn where TItem : class
    {
        public abstract string GetFieldName(TItem item);

        public abstract object GetFieldValue(TItem item);
    }
}
