using System.Collections.Generic;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// Parent-children items
    /// </summary>
    /// <typeparam name="TParentItem">Parent item type</typeparam>
    /// <typeparam name="TChildItem">Children item type</typeparam>
    /// <typeparam name="TChildValue">Children item value type</typeparam>
    public class ParentChildrenItem<TParentItem, TChildItem, TChildValue>: Itemize<TParentItem>
    {
        #region "Constructors"

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentItem">Parent item</param>
        public ParentChildrenItem(TParentItem parentItem)
            : this(parentItem, null)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentItem">Parent item</param>
        /// <param name="text">Text</param>
        /// <param name="items">Children items</param>
        public ParentChildrenItem(TParentItem parentItem, string text, 
            IEnumerable<ItemValue<TChildItem, TChildValue>> items)
            :base(parentItem, text)
        {
            // A null sequence is allowed and leaves the list empty.
            if (items != null)
            {
                Items.AddRange(items);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentItem">Parent item</param>
        /// <param name="text">Text</param>
        public ParentChildrenItem(TParentItem parentItem, string text)
            : this(parentItem, text, null)
        {
        }

        #endregion

        /// <summary>
        /// Created on first access, so Items is never null and the same list is returned every
        /// time.
        /// </summary>
        private ItemValueCollection<TChildItem, TChildValue> items;
        /// <summary>
        /// Children items
        /// </summary>
        public ItemValueCollection<TChildItem, TChildValue> Items
        {
            get
            {
                // Not thread-safe: two threads reading first could each create a list and one
                // would be lost.
                return items ?? (items = new ItemValueCollection<TChildItem, TChildValue>());
            }
        }
    }
}
