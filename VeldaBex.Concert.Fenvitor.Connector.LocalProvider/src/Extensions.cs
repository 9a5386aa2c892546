using System.Collections.Generic;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// The extension form in which this assembly calls CuteHelper.Concat.
    /// </summary>
    internal static class Extensions
    {
        public static string Concat<T>(this IEnumerable<T> ids)
        {
            return CuteHelper.Concat(ids);
        }
    }
}
