/*
 * Replaces a campaign's local id with a newly assigned id in the account's Fenvitor SQLite
 * database and repoints the rows that refer to it. Each object is paired by position with a value
 * in newLongIds, and one batch of five updates runs for each pair inside a single transaction that
 * is committed after the loop. Afterwards the cached campaign lists and single ad group items are
 * evicted, so later reads see the updated tables.
 */
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using System.Collections.Generic;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider.ObjectIdsUpdater
{
    public sealed class FenvitorCampaignIdUpdater : ObjectIdUpdater
    {
        protected override void DoUpdate(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            string fenvitorConnString = ConnectionStringsCache.Get_Fenvitor(accountId);

            // {0} is the new id and {1} is the old one. Only the campaign row has LocalStatus and
            // LocalState reset to 0. Ad groups (matched by ParentId) and keywords, ads and sublink
            // ads (matched by campaignid) get only their reference and LastUpdateTime changed.
            const string FenvitorCampaignIdUpdaterSQL =
                @"update tblFenvitorCampaign set ID = {0}, LocalStatus = 0, LocalState = 0, LastUpdateTime = strftime('%s','now','localtime') where Id = {1};" +
                @"update tblFenvitorAdGroup set ParentId = {0}, LastUpdateTime=strftime('%s','now','localtime') where ParentId = {1};" +
                @"update tblFenvitorKeyword set campaignid = {0}, LastUpdateTime=strftime('%s','now','localtime') where campaignid = {1};" +
                @"update tblFenvitorAd set campaignid = {0}, LastUpdateTime=strftime('%s','now','localtime') where campaignid = {1};" +
                @"update tblFenvitorSublinkAd set campaignid = {0}, LastUpdateTime=strftime('%s','now','localtime') where campaignid = {1};";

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

                        // Pairing stops at the end of the shorter sequence, so extra objects or
                        // ids are left untouched. For example, 3 campaigns with 2 ids update only
                        // the first two.
                        while (objtor.MoveNext() && lidsor.MoveNext())
                        {
                            commandObj.CommandText = string.Format(FenvitorCampaignIdUpdaterSQL, lidsor.Current, objtor.Current.ID);
                            commandObj.ExecuteNonQuery();
                        }
                        transObj.Commit();
                    }
                });
            }

            CacheHelper.RemoveByKeys(string.Format("{0}_{1}_{2}", SearchEngineType.Fenvitor, CacheItemType.List, SEMObjectDetailType.Campaign));
            CacheHelper.RemoveByKeys(string.Format("{0}_{1}_{2}", SearchEngineType.Fenvitor, CacheItemType.SingleItem, SEMObjectDetailType.AdGroup));
        }

    }
}
