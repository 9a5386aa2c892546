/*
 * Gives Phoenix keywords their new IDs in two places. DoUpdate rewrites the keyword rows in the
 * account's local SQLite store, pairing objects and new IDs by position inside one transaction.
 * UpdateObjectIds writes the same IDs onto the in-memory objects. Unlike the campaign updater,
 * only the keyword row itself changes, and this DoUpdate clears no cache entries.
 */
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SQLiteManager;

using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider.ObjectIdsUpdater
{
    public sealed class PhoenixKeywordIdUpdater : ObjectIdUpdater
    {
        protected override void DoUpdate(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            var connString = ConnectionStringsCache.Get_Phoenix(accountId);

            // {0} is the new ID and {1} the old one; local status and state go back to 0, and
            // LastUpdateTime takes the current local time in epoch seconds.
            const string idTemplate = @"update tblPhoenixKeyword set  ID = {0}, LocalStatus=0, LocalState=0, LastUpdateTime=strftime('%s','now','localtime') where ID = {1};";

            var objectsEnumerator = objects.GetEnumerator();
            var newLongIdsEnumerator = newLongIds.GetEnumerator();
            using (var connObj = SQLiteConnectionManager.GetConnection(connString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var command = connObj.CreateCommand(DbOperationMode.Write))
                    {
                        using (var transaction = connObj.BeginTransaction())
                        {
                            // The loop ends at the shorter of the two sequences, so extra objects
                            // or IDs are ignored.
                            while (objectsEnumerator.MoveNext() && newLongIdsEnumerator.MoveNext())
                            {
                                command.Transaction = transaction;
                                command.CommandText = string.Format(idTemplate, newLongIdsEnumerator.Current, objectsEnumerator.Current.ID);

                                command.ExecuteNonQuery();
                            }

                            transaction.Commit();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Copies the new ids onto the in-memory objects by position; newLongIds needs at least
        /// as many items as objects.
        /// </summary>
        protected override void UpdateObjectIds(IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            // Materialising fixes the count and order. newLongIds.ElementAt(i) walks the sequence
            // again on each pass unless it is a list, and throws ArgumentOutOfRangeException if
            // the sequence is shorter.
            var orderedObjects = objects.ToList();

            for (int i = 0; i < orderedObjects.Count(); i++)
            {
                orderedObjects.ElementAt<SEMObjectBase>(i).ID = newLongIds.ElementAt<long>(i);
            }
        }
    }
}
