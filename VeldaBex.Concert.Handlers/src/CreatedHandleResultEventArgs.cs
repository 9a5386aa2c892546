/*
 * Event argument for created items; the single-item constructor wraps the item in a one-element
 * array, so a null item gives one null entry rather than an empty array.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class CreatedHandleResultEventArgs<T>:HandleItemsResultEventArgs<T> where T:class 
    {
        public CreatedHandleResultEventArgs(T item, bool successful, bool userCancel, Exception exception)
            : this(new T[] { item }, successful, userCancel, exception)
        {
        }

        public CreatedHandleResultEventArgs(T[] items, bool successful, bool userCancel, Exception exception)
            : base(items, successful, userCancel, exception)
        {
        }
    }
}
