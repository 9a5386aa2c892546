/*
 * Simple holder for one category of summary data as untyped key/value pairs.
 */
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    public class SEMObjectSummary
    {
        public string CategoryName { get; set; }


		public SummaryType SummaryType
		{
			get;
			set;
		}

        public IEnumerable<KeyValuePair<object, object>> SummaryDetails { get; set; }
    }
}
