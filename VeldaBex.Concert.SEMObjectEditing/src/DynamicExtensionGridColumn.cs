/*
 * Builds a grid column whose per-item field name and value come from delegates supplied at
 * construction, rather than from a subclass override.
 */
using System;
using DevExpress.XtraGrid.Columns;

namespace VeldaBex.Concert.SEMObjectEditing
{
    public class DynamicExtensionGridColumn<TItem> : GridColumn<TItem> where TItem : class
    {
        public DynamicExtensionGridColumn(Func<GridColumn, TItem, string> getFieldNameFunc, Func<TItem, object> getFieldValueFunc)
        {
            // Both delegates are required because the overrides call them unguarded, so a null
            // would otherwise surface later as a NullReferenceException.
            if (getFieldNameFunc == null)
            {
                throw new ArgumentNullException("getFieldNameFunc");
            }

            if (getFieldValueFunc == null)
            {
                throw new ArgumentNullException("getFieldValueFunc");
            }

            this.GetFieldNameFunc = getFieldNameFunc;
            this.GetFieldValueFunc = getFieldValueFunc;
        }

        public Func<GridColumn, TItem, string> GetFieldNameFunc { get; private set; }

        public Func<TItem, object> GetFieldValueFunc { get; private set; }

        public override string GetFieldName(TItem item)
        {
            // The column passes itself, so one delegate can serve several columns.
            return this.GetFieldNameFunc(this, item);
        }

        public override object GetFieldValue(TItem item)
        {
            return this.GetFieldValueFunc(item);
        }
    }
}
