using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// <see cref="ItemValue{TItem, TValue}"/> collection
    /// </summary>
    /// <typeparam name="TItem"><see cref="ItemValue{TItem, TValue}"/>'s item type</typeparam>
    /// <typeparam name="TValue"><see cref="ItemValue{TItem, TValue}"/>'s value type</typeparam>
    public class ItemValueCollection<TItem, TValue> : List<ItemValue<TItem, TValue>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ItemValueCollection() { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="collection"><see cref="ItemValue{TItem, TValue}"/> collection</param>
        public ItemValueCollection(IEnumerable<ItemValue<TItem, TValue>> collection)
        {
            AddRange(collection);
        }

        /// <summary>
        /// Returns the <see cref="ItemValue{TItem, TValue}"/> found by item
        /// </summary>
        /// <param name="item"><see cref="ItemValue{TItem, TValue}"/> item</param>
        /// <returns>The <see cref="ItemValue{TItem, TValue}"/> found by <paramref name="item"/></returns>
        public ItemValue<TItem, TValue> this[TItem item]
        {
            // The indexer takes a TItem, so when TItem is int it hides the inherited positional
            // indexer for that type.
            get
            {
                return GetItem(item);
            }
        }

        /// <summary>
        /// Returns the <see cref="ItemValue{TItem, TValue}"/> found by item
        /// </summary>
        /// <param name="item"><see cref="ItemValue{TItem, TValue}"/> item</param>
        /// <returns>The <see cref="ItemValue{TItem, TValue}"/> found by <paramref name="item"/></returns>
        public ItemValue<TItem, TValue> GetItem(TItem item)
        {
            // Linear search returning the first match, so with duplicate items later entries are
            // never reached by the indexer. Throws NullReferenceException if an entry's Item is
            // null.
            foreach (ItemValue<TItem, TValue> s in this)
            {
                if (s.Item.Equals(item))
                {
                    return s;
                }
            }

            // A missing item yields null rather than an exception; callers that read .Value
            // directly will fail.
            return null;
        }
    }
}
