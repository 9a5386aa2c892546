using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

using System.Collections.Generic;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider.ObjectIdsUpdater
{
    /// <summary>
    /// Writes platform-assigned ids over the local ids of ads created offline, as the campaign
    /// and keyword updaters do.
    /// </summary>
    public sealed class PhoenixAdIdUpdater : ObjectIdUpdater
    {
        protected override void DoUpdate(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            var connString = ConnectionStringsCache.Get_Phoenix(accountId);

            const string idTemplate = @"update tblPhoenixAd set ID = {0}, LocalStatus = 0, LocalState = 0, LastUpdateTime = strftime('%s','now','localtime') where Id = {1};";

            var objectsEnumerator = objects.GetEnumerator();
            var newLongIdsEnumerator = newLongIds.GetEnumerator();
            using (var connObj = SQLiteConnectionManager.GetConnection(connString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var command = connObj.CreateCommand(DbOperationMode.Write))
                    using (var transaction = connObj.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        while (objectsEnumerator.MoveNext() && newLongIdsEnumerator.MoveNext())
                        {
                            command.CommandText = string.Format(idTemplate, newLongIdsEnumerator.Current, objectsEnumerator.Current.ID);
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                });
            }
        }
    }
}
