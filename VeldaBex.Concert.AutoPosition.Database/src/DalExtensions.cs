using System;
using System.Collections.Generic;
using System.Data;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// The extension forms in which the DAL calls CuteHelper.Concat and SQLiteHelper.ReadValues.
    /// </summary>
    internal static class DalExtensions
    {
        public static string Concat<T>(this IEnumerable<T> ids)
        {
            return CuteHelper.Concat(ids);
        }

        public static IEnumerable<T> ReadValues<T>(this string connectionString, string commandText, Func<IDataReader, T> read, params object[] parameters)
        {
            return SQLiteHelper.ReadValues(connectionString, commandText, read, parameters);
        }
    }
}
