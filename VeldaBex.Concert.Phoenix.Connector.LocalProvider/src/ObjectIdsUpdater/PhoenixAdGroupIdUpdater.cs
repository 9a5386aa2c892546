using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

using System.Collections.Generic;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider.ObjectIdsUpdater
{
    /// <summary>
    /// Writes platform-assigned ids over the local ids of ad groups (their keywords and ads follow) created offline, as the campaign
    /// and keyword updaters do.
    /// </summary>
    public sealed class PhoenixAdGroupIdUpdater : ObjectIdUpdater
    {
        protected override void DoUpdate(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            var connString = ConnectionStringsCache.Get_Phoenix(accountId);

            const string idTemplate = @"update tblPhoenixAdGroup set ID = {0}, LocalStatus = 0, LocalState = 0, LastUpdateTime = strftime('%s','now','localtime') where Id = {1};" +
                @"update tblPhoenixKeyword set ParentId = {0}, LastUpdateTime=strftime('%s','now','localtime') where ParentId = {1};" +
                @"update tblPhoenixAd set ParentId = {0}, LastUpdateTime=strftime('%s','now','localtime') where ParentId = {1};";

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
