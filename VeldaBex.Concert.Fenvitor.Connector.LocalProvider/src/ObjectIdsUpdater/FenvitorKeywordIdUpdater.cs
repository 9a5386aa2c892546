/*
 * Gives keywords their newly assigned ids, both in the account's Fenvitor SQLite database and on
 * the in-memory objects. DoUpdate pairs each object with the value at the same position in
 * newLongIds. It runs one update for each pair, setting the new ID and resetting LocalStatus and
 * LocalState to 0, and commits them all in one transaction. Unlike the campaign updater, no other
 * table or cache is touched.
 */
using System.Linq;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using System.Collections.Generic;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider.ObjectIdsUpdater
{
    public sealed class FenvitorKeywordIdUpdater : ObjectIdUpdater
    {
        protected override void DoUpdate(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            string fenvitorConnString = ConnectionStringsCache.Get_Fenvitor(accountId);

            const string FenvitorKeywordIdUpdaterSQL =
                @"update tblFenvitorKeyword set ID = {0}, LocalStatus=0, LocalState=0, LastUpdateTime=strftime('%s','now','localtime') where ID = {1};";

            var objtor = objects.GetEnumerator();
            var lidsor = newLongIds.GetEnumerator();

            using (var connObj = SQLiteConnectionManager.GetConnection(fenvitorConnString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var commandObj = connObj.CreateCommand(DbOperationMode.Write))
                    using (var transObj = connObj.BeginTransaction())
                    {
                        // Pairing stops at the shorter sequence, so extra objects or ids are
                        // skipped.
                        while (objtor.MoveNext() && lidsor.MoveNext())
                        {
                            commandObj.Transaction = transObj;
                            commandObj.CommandText = string.Format(FenvitorKeywordIdUpdaterSQL, lidsor.Current, objtor.Current.ID);
                            commandObj.ExecuteNonQuery();
                        }
                        transObj.Commit();
                    }
                });
            }
        }

        /// <summary>
        /// Copies the new ids onto the in-memory keywords, matched by index. Cast throws if any
        /// object is not a FenvitorKeyword.
        /// </summary>
        protected override void UpdateObjectIds(IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            var keywords = objects.Cast<FenvitorKeyword>();

            // Count and ElementAt enumerate the sequences again on each pass. If newLongIds is
            // shorter than the keywords, ElementAt throws once i passes its end.
            for (int i = 0; i < keywords.Count(); i++)
            {
                keywords.ElementAt(i).ID = newLongIds.ElementAt(i);
            }
        }

    }
}
