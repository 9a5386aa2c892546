/*
 * Result of a delete operation: the deleted items plus the base outcome fields; the four-argument
 * constructor uses UpdatingFrom.Default. Unlike DeleteEventArgs, this keeps a null array as null,
 * and ItemTriggerAndResultAdapter replaces it with an empty array.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class DeleteHandleResult<T> : HandleResult where T : class
    {
        
        public DeleteHandleResult(T[] deleteItems, bool successful, bool userCancel, Exception exception)
            : this(deleteItems, successful, userCancel, exception, UpdatingFromType.Default)
        {
        }

        public DeleteHandleResult(T[] deleteItems, bool successful, bool userCancel, Exception exception,
                                  UpdatingFromType updatingFrom)
            : base(successful, userCancel, exception, updatingFrom)
        {
            DeleteItems = deleteItems;
        }

        public T[] DeleteItems
        {
            get;
            private set;
        }
    }
}
