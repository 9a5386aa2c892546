/*
 * One day's views, clicks and total cost for a single creative.
 */
using System;

namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    public class NativeCreativeReport
    {
        public DateTime date { get; set; }

        public long creativeId { get; set; }

        public long views { get; set; }

        public long clicks { get; set; }

        public double totalCost { get; set; }
    }
}
