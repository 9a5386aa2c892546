using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// Parent-children items collection
    /// </summary>
    /// <typeparam name="TParentItem">Parent item type</typeparam>
    /// <typeparam name="TChildItem">Children item type</typeparam>
    /// <typeparam name="TChildValue">Children item value type</typeparam>
    public class ParentChildrenItemCollection<TParentItem, TChildItem, TChildValue>:
        List<ParentChildrenItem<TParentItem, TChildItem, TChildValue>>
        where TChildValue: struct
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ParentChildrenItemCollection()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="collection"><see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> collection</param>
        public ParentChildrenItemCollection(IEnumerable<ParentChildrenItem<TParentItem, TChildItem, TChildValue>> collection)
        {
            AddRange(collection);
        }

        /// <summary>
        /// Reverse the collection by child
        /// </summary>
        /// <param name="childItems">
        /// Children items. You can use <see cref="ParentChildrenItemCollection.GetFirstChildItems()"/>
        /// to reverse all children, also you can use <see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}.Items"/>
        /// to reverse a group of children by parent item 
        /// </param>
        /// <returns>The reversed collection</returns>
        public ParentChildrenItemCollection<TChildItem, TParentItem, TChildValue> Reverse(
            Itemize<TChildItem>[] childItems)
        {
            // The child list fixes which parents appear in the result and in what order.
            if (childItems == null)
            {
                throw new ArgumentNullException("childItems");
            }

            ParentChildrenItemCollection<TChildItem, TParentItem, TChildValue> collection = 
                new ParentChildrenItemCollection<TChildItem, TParentItem, TChildValue>();

            foreach (Itemize<TChildItem> c in childItems)
            {
                ParentChildrenItem<TChildItem, TParentItem, TChildValue> rpc =
                    new ParentChildrenItem<TChildItem, TParentItem, TChildValue>(c.Item, c.Text);
                foreach (ParentChildrenItem<TParentItem, TChildItem, TChildValue> rc in this)
                {
                    // A parent that lacks the requested child gives a null rs and is skipped.
                    ItemValue<TChildItem, TChildValue> rs = rc.Items[c.Item];
                    if (rs == null)
                    {
                        continue;
                    }
                    // Parent and child swap roles: each new parent is a former child, holding one
                    // value per original parent that has it, in this collection's order.
                    rpc.Items.Add(new ItemValue<TParentItem, TChildValue>(rc.Item, rc.Text, rs.Value));
                }
                collection.Add(rpc);
            }

            return collection;
        }

        /// <summary>
        /// Reverse all by child
        /// </summary>
        /// <returns>The reversed collection</returns>
        public ParentChildrenItemCollection<TChildItem, TParentItem, TChildValue> Reverse()
        {
            // Uses the first parent's children as the full child set, which assumes every parent
            // has the same children.
            return Reverse(GetFirstChildItems());
        }

        /// <summary>
        /// Returns the <see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> found by parent item
        /// </summary>
        /// <param name="item"><see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> item</param>
        /// <returns>The <see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> found by <paramref name="item"/></returns>
        public ParentChildrenItem<TParentItem, TChildItem, TChildValue> GetItem(TParentItem item)
        {
            // For a value type item this comparison is never true.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            foreach (ParentChildrenItem<TParentItem, TChildItem, TChildValue> c in this)
            {
                // First match wins; a parent with a null Item throws here.
                if (c.Item.Equals(item))
                {
                    return c;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the <see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> found by parent item
        /// </summary>
        /// <param name="item"><see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> item</param>
        /// <returns>The <see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> found by <paramref name="item"/></returns>
        public ParentChildrenItem<TParentItem, TChildItem, TChildValue> this[TParentItem item]
        {
            get { return GetItem(item); }
        }

        /// <summary>
        /// Returns an array of all parent items
        /// </summary>
        /// <returns><see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> array</returns>
        public TParentItem[] GetParentItems()
        {
            return this.Select(p => p.Item).ToArray();
        }

        /// <summary>
        /// Returns the first children <see cref="ItemValue{TItem, TValue}.Item"/> in <see cref="ItemValue{TItem, TValue}.Item"/> array. 
        /// e.g. for a collection of Customers who need advertising media and the number of how many medias they need, you will create a 
        /// ParentChildrenItemCollection&lt;CustomerEnum,MediaEnum,float&gt;
        /// with the Customer as parent item, Media as child item, valule the number of how many medias they need.
        /// This means each customer needs all of the Media you get from GetFirstChildItems()
        /// </summary>
        /// <returns><see cref="ItemValue{TItem, TValue}.Item"/> array</returns>
        public ItemValue<TChildItem, TChildValue>[] GetFirstChildItems()
        {
            // An empty collection returns an empty array, so Reverse() then returns an empty
            // collection.
            return Count == 0 ? new ItemValue<TChildItem, TChildValue>[0] :
                this.First().Items.ToArray();
        }

        /// <summary>
        /// Returns the items found by parent item
        /// </summary>
        /// <param name="item"><see cref="ParentChildrenItem{TParentItem, TChildItem, TChildValue}"/> item</param>
        /// <returns>The item array found by <paramref name="item"/></returns>
        public ItemValue<TChildItem, TChildValue>[] GetChildItems(TParentItem item)
        {
            ParentChildrenItem<TParentItem, TChildItem, TChildValue> c = GetItem(item);

            // An unknown parent gives an empty array rather than null; a null item still throws
            // from GetItem.
            return c == null ? new ItemValue<TChildItem, TChildValue>[0] : c.Items.ToArray();
        }
    }
}
