using System;
using System.Collections.Generic;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.SEMObjectManagement
{
    /// <summary>
    /// The extension forms in which this assembly calls CuteHelper.Concat and loops over items.
    /// </summary>
    internal static class Extensions
    {
        public static string Concat<T>(this IEnumerable<T> ids)
        {
            return CuteHelper.Concat(ids);
        }

        public static void Each<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
