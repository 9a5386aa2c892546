/*
 * Carries the selected items; a null array is replaced by an empty one, so SelectedItems is never
 * null.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class SelectEventArgs<T> : EventArgs where T : class
    {
        private T[] selectedItems;

        public SelectEventArgs(T[] selectedItems)
        {
            this.selectedItems = selectedItems ?? new T[] { };
        }

        public T[] SelectedItems
        {
            get { return selectedItems; }
        }
    }
}
