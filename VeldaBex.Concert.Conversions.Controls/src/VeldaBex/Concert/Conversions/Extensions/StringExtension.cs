using System;

namespace VeldaBex.Concert.Conversions.Extensions
{
    public static class StringExtension
    {
        /// <summary>
        /// Finds the param.
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <param name="searchStartIndex">Start index of the search.</param>
        /// <param name="startIndex">Start index of the.</param>
        /// <param name="endIndex">End index.</param>
        public static bool FindParam(this string str, string start, string end, int searchStartIndex, out int startIndex, out int endIndex)
        {
            bool result = false;
            // Searching from searchStartIndex; endIndex stays -1 when start is not found.
            startIndex = str.IndexOf(start, searchStartIndex);
            endIndex = -1;
            if (startIndex >= 0)
            {
                // The end marker is searched from the start marker's own position, so a marker
                // string that begins with the same text as start would be found at startIndex and
                // fail the greater-than test.
                if ((endIndex = str.IndexOf(end, startIndex)) > startIndex)
                {
                    result = true;
                }
            }
            return result;
        }
    }
}
