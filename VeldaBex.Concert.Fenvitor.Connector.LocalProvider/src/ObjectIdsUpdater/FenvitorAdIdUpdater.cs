using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using System.Collections.Generic;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider.ObjectIdsUpdater
{
    /// <summary>
    /// Writes the platform's ids over the local ids of ads created offline, as the campaign and keyword updaters do.
    /// </summary>
    public sealed class FenvitorAdIdUpdater : ObjectIdUpdater
    {
        protected override void DoUpdate(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            string fenvitorConnString = ConnectionStringsCache.Get_Fenvitor(accountId);

            const string idUpdaterSQL =
                @"update tblFenvitorAd set ID = {0}, LocalStatus=0, LocalState=0, LastUpdateTime=strftime('%s','now','localtime') where ID = {1};";

            var objtor = objects.GetEnumerator();
            var lidsor = newLongIds.GetEnumerator();

            using (var connObj = SQLiteConnectionManager.GetConnection(fenvitorConnString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var commandObj = connObj.CreateCommand(DbOperationMode.Write))
                    using (var transObj = connObj.BeginTransaction())
                    {
                        commandObj.Transaction = transObj;
                        while (objtor.MoveNext() && lidsor.MoveNext())
                        {
                            commandObj.CommandText = string.Format(idUpdaterSQL, lidsor.Current, objtor.Current.ID);
                            commandObj.ExecuteNonQuery();
                        }
                        transObj.Commit();
                    }
                });
            }
        }
    }
}
