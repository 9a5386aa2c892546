using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing
{
    /// <summary>
    /// The objects and the date range a performance report is asked for.
    /// </summary>
    public class PerformanceObjectArgs
    {
        public PerformanceObjectArgs(IEnumerable<SEMObjectBase> objects, DateRange dateRange)
        {
            Objects = objects;
            DateRange = dateRange;
        }

        public IEnumerable<SEMObjectBase> Objects { get; private set; }

        public DateRange DateRange { get; private set; }
    }
}
