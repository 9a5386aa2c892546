/*
 * Describes an update request: the items, a property name and value, and a batch flag.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class UpdateEventArgs<T>: EventArgs where T : class
    {
        private T[] updateItems;

        /// <summary>
        /// Defaults IsBatch to false; unlike the other properties, IsBatch stays settable after
        /// construction.
        /// </summary>
        public UpdateEventArgs(T[] updateItems, string propertyName, object propertyValue)
            : this(updateItems, propertyName, propertyValue, false)
        {
        }

        public UpdateEventArgs(T[] updateItems, string propertyName, object propertyValue,bool isBatch)
        {
            // Null becomes an empty array, so UpdateItems is never null; the name and value are
            // stored unchecked, null included.
            this.updateItems = updateItems ?? new T[] { };
            PropertyName = propertyName;
            PropertyValue = propertyValue;
            IsBatch = isBatch;
        }

        public T[] UpdateItems
        {
            get { return updateItems; }
        }

        public string PropertyName
        {
            get;
            private set;
        }

        public object PropertyValue
        {
            get;
            private set;
        }

        public bool IsBatch
        {
            get;
            set;
        }
    }
}
