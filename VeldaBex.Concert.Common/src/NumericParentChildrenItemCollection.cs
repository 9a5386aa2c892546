using System;
using System.Linq;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// Numeric parent-children items collection
    /// </summary>
    /// <typeparam name="TParentItem">Parent item type</typeparam>
    /// <typeparam name="TChildItem">Children item type</typeparam>
    public class NumericParentChildrenItemCollection<TParentItem, TChildItem> : ParentChildrenItemCollection<TParentItem, TChildItem, double>
    {
        /// <summary>
        /// Calculate the sums from all parents
        /// </summary>
        /// <returns>Child item collection</returns>
        public ItemValueCollection<TChildItem, double> Sum()
        {
            // Without this check Aggregate would throw on an empty sequence.
            if (Count == 0)
            {
                return new ItemValueCollection<TChildItem, double>();
            }
            else
            {
                // All parents' child lists are concatenated and grouped by child item; the text of
                // the first occurrence is kept. Example: parents A {x:2} and B {x:3, y:1} give
                // x:5, y:1.
                return new ItemValueCollection<TChildItem, double>(
                    this.Select(p => p.Items)
                    .Aggregate((f, s) => new ItemValueCollection<TChildItem, double>(f.Concat(s)))
                    .GroupBy(g => g.Item)
                    .Select(s => new ItemValue<TChildItem, double>(s.Key, s.First().Text, s.Sum(t => t.Value))));
            }
        }

        /// <summary>
        /// Calculate the averages from all parents
        /// </summary>
        /// <returns>Child item collection</returns>
        public ItemValueCollection<TChildItem, double> Average()
        {
            // Divides by the number of distinct parent items, not by how often a child occurs, so
            // a child present in only one of two parents with value 4 averages to 2.
            int c = this.GroupBy(p => p.Item).Count();

            if (c == 0)
            {
                return new ItemValueCollection<TChildItem, double>();
            }
            else
            {
                return new ItemValueCollection<TChildItem, double>(
                    Sum().Select(p => new ItemValue<TChildItem, double>(p.Item, p.Text,  p.Value / c)));
            }
        }
    }
}
