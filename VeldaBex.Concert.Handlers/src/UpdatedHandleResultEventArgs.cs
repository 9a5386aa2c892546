/*
 * Event arguments for an update, passing items and outcome to the HandleItemsResultEventArgs base
 * and adding a NeedRefresh flag. Unlike UpdateHandleResult, the longer constructor lets the caller
 * start the flag as false, and it stays writable afterwards.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Adds a NeedRefresh flag, which the shorter constructor sets to true.
    /// </summary>
    public class UpdatedHandleResultEventArgs<T>:HandleItemsResultEventArgs<T> where T:class 
    {
        public UpdatedHandleResultEventArgs(T[] items, bool successful, bool userCancel, Exception exception)
            : this(items, successful, userCancel, exception, true)
        {
        }

        public UpdatedHandleResultEventArgs(T[] items, bool successful, bool userCancel, Exception exception, 
                                            bool needRefresh)
            : base(items, successful, userCancel, exception)
        {
            NeedRefresh = needRefresh;
        }


        public bool NeedRefresh
        {
            get;
            set;
        }
    }
}
