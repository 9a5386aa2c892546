/*
 * Holds a mutable pair of DateTime values marking a range's start and end.
 */
using System;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    sealed class DateRangeLite
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
