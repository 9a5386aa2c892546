/*
 * Adds an item array to the outcome fields of HandleResultEventArgs.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class HandleItemsResultEventArgs<T> : HandleResultEventArgs where T : class
    {
        public HandleItemsResultEventArgs(T[] items, bool successful, bool userCancel, Exception exception)
            : base(successful, userCancel, exception)
        {
            // Null becomes an empty array, so Items is never null for any derived argument type.
            Items = items ?? new T[] { };
        }

        public T[] Items
        {
            get;
            private set;
        }
    }
}
