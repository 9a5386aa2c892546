using System.Collections.Generic;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// The extension forms in which this assembly calls CuteHelper.Concat and binds values to a
    /// command.
    /// </summary>
    internal static class Extensions
    {
        public static string Concat<T>(this IEnumerable<T> ids)
        {
            return CuteHelper.Concat(ids);
        }

        /// <summary>
        /// Binds the values, in order, to the "?" parameters of the command.
        /// </summary>
        public static void AddCommandParameters(this IDbCommandProxy command, params object[] values)
        {
            foreach (object value in values)
            {
                var parameter = SQLiteHelper.MakeParam();
                parameter.Value = value;
                command.Parameters.Add(parameter);
            }
        }
    }
}
