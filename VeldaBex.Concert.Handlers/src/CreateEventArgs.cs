/*
 * Carries one item that is fixed at construction; a null item is stored as given, unlike the
 * array-based argument types.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class CreateEventArgs<T> : EventArgs where T : class
    {
        public CreateEventArgs(T newItem)
        {
            Item = newItem;
        }

        public T Item
        {
            get;
            private set;
        }
    }
}
