/*
 * Lists the cells of one row; RequisiteColumns sums their spans, so spans 1, 2 and 1 need 4
 * columns.
 */
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Reporting.Controls
{
    using System.Collections.Generic;
    using System.Linq;

    public class LayoutCellCollection : List<LayoutCell>
    {
        public int RequisiteColumns
        {
            get
            {
                return this.Sum(p => p.ColumnSpan);
            }
        }
    }
}
