/*
 * A grid column whose field name is fixed when it is built rather than worked out per item, while
 * values still come from the supplied delegate.
 */
using System;
namespace VeldaBex.Concert.SEMObjectEditing
{
    public class ExtensionGridColumn<TItem> : DynamicExtensionGridColumn<TItem> where TItem : class
    {
        public ExtensionGridColumn(string associativeFieldName, Func<TItem, object> getFieldValueFunc)
            : base((column, item) => associativeFieldName, getFieldValueFunc)
        {
            AssociativeFieldName = associativeFieldName;
        }

        public string AssociativeFieldName { get; private set; }

        public override string GetFieldName(TItem item)
        {
            return AssociativeFieldName;
        }

        public override object GetFieldValue(TItem item)
        {
            return GetFieldValueFunc(item);
        }
    }
}
