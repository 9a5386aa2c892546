/*
 * Gives Phoenix campaigns their new IDs in the account's local SQLite store, pairing each object
 * with the new ID at the same position. For each pair, one batch statement renames the campaign
 * row and repoints its ad group, keyword and ad rows from the old ID to the new one. All pairs run
 * in one transaction that is committed after the last pair. Cached campaign list and ad group edit
 * form entries are then removed, so later reads go back to the store.
 */
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SQLiteManager;

using System.Collections.Generic;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider.ObjectIdsUpdater
{
    public sealed class PhoenixCampaignIdUpdater : ObjectIdUpdater
    {
        protected override void DoUpdate(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            var connString = ConnectionStringsCache.Get_Phoenix(accountId);

            // {0} is the new ID and {1} the old one; LocalStatus and LocalState are reset to 0,
            // and LastUpdateTime gets SQLite's current local time in epoch seconds.
            const string idTemplate = @"update tblPhoenixcampaign set ID = {0}, LocalStatus = 0, LocalState = 0, LastUpdateTime = strftime('%s','now','localtime') where Id = {1};update tblPhoenixAdGroup set ParentId = {0}, LastUpdateTime=strftime('%s','now','localtime') where ParentId = {1};update tblPhoenixKeyword set campaignid = {0}, LastUpdateTime=strftime('%s','now','localtime') where campaignid = {1};update tblPhoenixAd set campaignid = {0}, LastUpdateTime=strftime('%s','now','localtime') where campaignid = {1};";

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
                                                   command.Transaction = transaction;

                                                   // The loop stops at the shorter sequence: with 3
                                                   // objects and 2 new IDs, the third object is left
                                                   // unchanged.
                                                   while (objectsEnumerator.MoveNext() && newLongIdsEnumerator.MoveNext())
                                                   {
                                                       command.CommandText = string.Format(idTemplate, newLongIdsEnumerator.Current, objectsEnumerator.Current.ID);
                                                       command.ExecuteNonQuery();
                                                   }

                                                   // Commit runs only after every pair has executed; an
                                                   // exception from any statement skips it.
                                                   transaction.Commit();
                                               }
                                           }
                                       });
            }

            // Runs after the connection is disposed; each key joins the engine type, item type and
            // detail type with underscores.
            CacheHelper.RemoveByKeys(string.Format("{0}_{1}_{2}", SearchEngineType.Phoenix,
                CacheItemType.List, SEMObjectDetailType.PhoenixCampaign_EditForm));
            CacheHelper.RemoveByKeys(string.Format("{0}_{1}_{2}", SearchEngineType.Phoenix,
                CacheItemType.Object, SEMObjectDetailType.PhoenixAdGroup_EditForm));
        }
    }
}
