using System;

namespace VeldaBex.Concert.AutoPosition.Business
{
    public static class AutoPositionCommon
    {
        /// <summary>
        /// A bid divided by a price factor, to cents; e.g. 3.00 with factor 1.5 gives 2.00.
        /// </summary>
        public static decimal MyDivided(decimal bid, float factor)
        {
            return Math.Round(bid / (decimal)factor, 2);
        }
    }
}
