/*
 * Carries the items an update produced, the shared outcome fields, and a NeedRefresh flag that
 * callers can read or clear. The four-argument constructor forwards to the five-argument one with
 * the Default origin, so both paths store the items and turn NeedRefresh on.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class UpdateHandleResult<T>:HandleResult where T:class 
    {
        /// <summary>
        /// Uses UpdatingFromType.Default as the origin.
        /// </summary>
        public UpdateHandleResult(T[] updateItems, bool successful, bool userCancel, Exception exception)
            : this(updateItems, successful, userCancel, exception, UpdatingFromType.Default)
        {
        }

        public UpdateHandleResult(T[] updateItems, bool successful, bool userCancel, Exception exception,
                                  UpdatingFromType updatingFrom)
            : base(successful, userCancel, exception, updatingFrom)
        {
            UpdateItems = updateItems;
            // Always starts true; only setting the property afterwards can turn it off.
            NeedRefresh = true;
        }

        /// <summary>
        /// Stored exactly as passed and may be null.
        /// </summary>
        public T[] UpdateItems
        {
            get;
            private set;
        }

        public bool NeedRefresh
        {
            get;
            set;
        }
    }
}
