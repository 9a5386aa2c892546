/*
 * Deleted-items event argument; all its behaviour, including turning a null array into an empty
 * one, comes from HandleItemsResultEventArgs.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class DeletedHandleResultEventArgs<T>:HandleItemsResultEventArgs<T> where T:class 
    {
        public DeletedHandleResultEventArgs(T[] items, bool successful, bool userCancel, Exception exception)
            : base(items, successful, userCancel, exception)
        {
        }
    }
}
