/*
 * Result of a create operation: the base outcome fields plus the item array. The four-argument
 * constructor sets UpdatingFrom to Default. Items is stored as given, even when null;
 * ItemTriggerAndResultAdapter replaces a null array with an empty one.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class CreateHandleResult<T> : HandleResult where T : class
    {
        public CreateHandleResult(T[] items, bool successful, bool userCancel, Exception exception)
            : this(items, successful, userCancel, exception, UpdatingFromType.Default)
        {
        }

        public CreateHandleResult(T[] items, bool successful, bool userCancel, Exception exception,
                                  UpdatingFromType updatingFrom)
            : base(successful, userCancel, exception, updatingFrom)
        {
            Items = items;
        }

        public T[] Items
        {
            get;
            private set;
        }
    }
}
