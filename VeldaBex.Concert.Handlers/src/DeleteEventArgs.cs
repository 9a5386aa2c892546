/*
 * Carries the items to delete; a null array becomes an empty one, so DeleteItems is never null.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class DeleteEventArgs<T> : EventArgs where T : class
    {
        private T[] deleteItems;

        public DeleteEventArgs(T[] deleteItems)
        {
            this.deleteItems = deleteItems ?? new T[] { };
        }

        public T[] DeleteItems
        {
            get { return deleteItems; }
        }
    }
}
