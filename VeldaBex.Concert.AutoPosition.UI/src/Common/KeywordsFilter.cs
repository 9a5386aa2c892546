/*
 * Filters grid rows by turning FilterBase entries into a single System.Linq.Dynamic.Core predicate
 * string and applying it to the keywords.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text;
using VeldaBex.Concert.AutoPosition.Model;
namespace VeldaBex.Concert.AutoPosition.UI.Common
{
    public class KeywordsFilter
    {
        public static System.Collections.Generic.IEnumerable<GridBindKeyword> FilterKeywords(System.Collections.Generic.IEnumerable<VeldaBex.Concert.AutoPosition.Model.FilterBase> filters, System.Collections.Generic.IEnumerable<GridBindKeyword> sourceKeywords)
        {

            // With no filters at all, the source sequence is returned as it is.
            if (filters == null || !filters.Any())
            {
                return sourceKeywords;
            }

            StringBuilder filterBuilder = new StringBuilder();
            foreach (FilterBase filterBase in filters)
            {
                if (filterBase != null)
                {
                    // Each filter adds Name, Operand and Value with no separator and then " && ".
                    // For example, Clicks, > and 10 give "Clicks>10 && ", so the name must match a
                    // GridBindKeyword property and the value must be valid expression text.
                    filterBuilder.Append(filterBase.Name).Append(filterBase.Operand).Append(filterBase.Value).Append(" && ");
                }
            }
            // Strips the final " && " (four characters) left by the last appended filter.
            filterBuilder.Remove(filterBuilder.Length - 4, 4);
            //过滤
            string param = filterBuilder.ToString();
            // The string is parsed at run time against GridBindKeyword, and the query is evaluated
            // lazily over the in-memory rows.
            return sourceKeywords.AsQueryable().Where(param);

        }
    }
}
