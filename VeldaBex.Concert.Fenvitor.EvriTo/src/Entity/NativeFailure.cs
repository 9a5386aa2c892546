/*
 * Failure entities: one failure's code and texts, and two response shapes that pair an array of
 * IDs with a list of failures.
 */
namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    using System.Collections.Generic;

    /// <summary>
    /// One failure entry, with a numeric code plus message and description text.
    /// </summary>
    internal sealed class NativeFailure
    {
        public int code { get; set; }

        public string message { get; set; }

        public string description { get; set; }
    }

    internal sealed class NativeFailuresResponse
    {
        /// <summary>
        /// The code does not link failures to IDs by position.
        /// </summary>
        public long[] keywordIdList { get; set; }

        public List<NativeFailure> failures { get; set; }
    }

    internal sealed class NativeSbulinkAdFailuresResponse
    {
        public long[] sublinkIdList { get; set; }

        public List<NativeFailure> failures { get; set; }
    }
}
