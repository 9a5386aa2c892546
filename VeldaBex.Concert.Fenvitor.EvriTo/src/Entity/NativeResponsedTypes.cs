/*
 * Wrappers that unwrap a keyed JSON response by keeping the value of the dictionary's first entry.
 * They discard the key, and a null or empty dictionary leaves the result at its default.
 */
namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// For example, a dictionary {"x": 5} gives Value 5.
    /// </summary>
    internal class NativeSingleValueResponse<T>
    {
        public NativeSingleValueResponse(Dictionary<string, T> response)
        {
            // With a null or empty dictionary, Value stays default(T).
            if (response != null)
            {
                if (response.Count > 0)
                {
                    // If the dictionary has several keys, the value kept comes from whichever
                    // entry the Dictionary enumerates first.
                    this.Value = response.First().Value;
                }
            }
        }

        public T Value { get; private set; }
    }

    internal class NativeMultiValuesResponse<T>
    {
        /// <summary>
        /// Same unwrapping for list values. Values is the first entry's List itself and stays null
        /// when the input is null or empty.
        /// </summary>
        public NativeMultiValuesResponse(Dictionary<string, List<T>> response)
        {
            if (response != null)
            {
                if (response.Count > 0)
                {
                    this.Values = response.First().Value;
                }
            }
        }

        public ICollection<T> Values { get; private set; }
    }
}
