/*
 * Finds a parent's child objects whose names occur more than once under that parent. GetChildren
 * opens the account's SQLite database and collects names with a count above one, quoting each
 * through EscapeQuote. It then queries the row count and every row carrying those names, ordered
 * by name, and GetObjects turns the reader into the returned chunk. If no name repeats, the empty
 * chunk created up front is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public class FenvitorDuplicateExecutor : DuplicateExecutor
    {
        public override SEMObjectResultChunk<SEMObjectBase> GetChildren(long accountId, SEMObjectBase parent, SEMObjectDetailType childrenType)
        {
            var connString = ConnectionStringsCache.Get_Fenvitor(accountId);
            // The empty default means a zero-sized chunk comes back, not null, when the lambda
            // exits early.
            var result = new SEMObjectResultChunk<SEMObjectBase>(0, 0, new SEMObjectBase[0], null);

            // The view name comes from the enum text, so a value named Keyword would give
            // vwBaseExtendedKeyword.
            var viewName = "vwBaseExtended" + childrenType;
            var nameColumn = ProviderHelper.GetNameColumn(childrenType);
            var columns = ProviderHelper.GetColumnsByObjectDetailType(childrenType);

            using (var connObj = SQLiteConnectionManager.GetConnection(connString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var cmdProxy = connObj.CreateCommand(DbOperationMode.Select))
                    {
                        // The parent's type name forms the filter column, so a parent of type
                        // AdGroup with ID 42 filters on AdGroupId=42. Grouping by name with
                        // count(1)>1 keeps only names seen at least twice.
                        cmdProxy.CommandText = string.Format(@"select {0} from {1} where {2}Id={3} group by {0} having count(1)>1",
                            nameColumn, viewName, parent.ObjectDetailType, parent.ID);
                        var nameList = new List<string>();
                        using(var r = cmdProxy.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                // Null names are skipped, so rows with no name never count as
                                // duplicates.
                                if (!r.IsDBNull(0))
                                {
                                    // Doubling single quotes keeps the literal intact, so a name
                                    // such as it's becomes 'it''s'.
                                    var name = EscapeQuote(r.GetString(0));
                                    nameList.Add(string.Format("'{0}'", name));
                                }
                            }
                        }

                        // Without this return, the IN list below would be empty and result would
                        // stay the default.
                        if (!nameList.Any()) return;

                        // Both statements run in one command. The count comes first, then the rows
                        // sorted by name so equal names sit together, and the reader passed to
                        // GetObjects carries both result sets.
                        cmdProxy.CommandText = string.Format(@"select count(1) from {0} where {1} in ({2}) and {3}Id={4};
                                select {5} from {0} where {1} in ({2}) and {3}Id={4} order by {1}",
                                    viewName, nameColumn, string.Join(",", nameList.ToArray()), parent.ObjectDetailType, parent.ID,
                                    columns);

                        using (var r = cmdProxy.ExecuteReader())
                        {
                            result = GetObjects(r, childrenType);
                        }
                    }
                });
            }   
            return result;
        }

        private static string EscapeQuote(string text)
        {
            // Empty text yields null, which string.Format renders as nothing, so an empty name
            // still becomes ''.
            if (string.IsNullOrEmpty(text)) return null;
            return text.Replace("'", "''");
        }
    }
}
