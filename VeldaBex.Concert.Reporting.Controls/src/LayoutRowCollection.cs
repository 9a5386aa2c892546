/*
 * Lists layout rows; RequisiteColumns is the largest summed span of any row, and LINQ Max throws
 * on an empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Reporting.Controls
{
    using System.Collections.Generic;
    using System.Linq;

    public class LayoutRowCollection : List<LayoutRow>
    {
        public int RequisiteColumns
        {
            get
            {
                return this.Max(p => p.Cells.RequisiteColumns);
            }
        }
    }
}
