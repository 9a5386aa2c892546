/*
 * Creates, reads, updates and deletes ad groups in the account's local SQLite database, and keeps
 * the shared cache in line with those changes. CreateAdGroups and UpdateAdGroups each run all
 * their writes inside one transaction on a connection from SQLiteConnectionManager. Once that work
 * is committed, they drop the affected cache entries. GetAdGroups narrows its filter to the
 * campaigns the user may manage, the same way the ad query does, and binds the permitted ids as
 * positional parameters. GetUploadAdGroups builds its filter without that narrowing and can pull
 * in extra groups by id. DeleteAdGroups also removes the keywords and ads stored under the deleted
 * groups, and UpdateAdGroups copies rows whose LocalStatus is 0 into a backup table before
 * overwriting them.
 */
using System.Collections.Generic;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using System.Data;
using VeldaBex.Concert.Data;
using System;
using System.Linq;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class SEMObjectsProvider
    {

        private static void DoCreateAdGroups(long accountId, long campaignId, IEnumerable<SEMAdGroupBase> adGroups, IDictionary<long, string> result, IDbCommandProxy command)
        {
            // adGroups is enumerated twice, here and in the loop, so it must yield the same items
            // each time. The count sets the size of the block of ids asked from GetId.
            var adgroupCount = adGroups.Count();
            var firstId = GetId(adgroupCount, command);
            var i = 0;
            // REPLACE INTO overwrites any row that conflicts on a unique key. MaxPrice is rounded
            // to two decimals in SQL, so 12.3456 is stored as 12.35. LastUpdateTime is stored as
            // Unix seconds, which the readers turn back into datetime text.
            command.CommandText = @"replace into tblPhoenixAdGroup(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Pause,Name,MaxPrice,ExcludeWord) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@Status,@Pause,@Name,round(@MaxPrice,2),@ExcludeWord)";
            // This call must follow the CommandText assignment and come before the loop, which
            // looks up each parameter by name.
            PrepareCommand_AdGroups(command);
            foreach (var item in adGroups)
            {
                i++;
                // If GetId returned 5, the groups get -5, -6 and -7 in order. Ids within one call
                // therefore never repeat.
                var id = 1 - i - firstId;
                // Items must be PhoenixAdGroup, because otherwise the as-cast yields null and the
                // next line throws. The new id and the campaign are written back onto the caller's
                // object.
                var adgroup = item as PhoenixAdGroup;
                adgroup.ID = id;
                adgroup.ParentID = campaignId;
                var excludeWord = XmlEncodingUtility.GetDBString(adgroup.ExcludeWord);

                command.Parameters["@LocalStatus"].Value = (int)adgroup.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)adgroup.LocalState;
                command.Parameters["@LastUpdateTime"].Value = adgroup.LastUpdateTime;
                command.Parameters["@Id"].Value = id;
                command.Parameters["@ParentId"].Value = campaignId;
                command.Parameters["@Status"].Value = adgroup.Status;
                command.Parameters["@Pause"].Value = adgroup.Pause;
                command.Parameters["@Name"].Value = adgroup.Name;
                command.Parameters["@MaxPrice"].Value = adgroup.MaxPrice;
                // An encoded empty string is stored as NULL rather than as empty text.
                command.Parameters["@ExcludeWord"].Value = excludeWord == string.Empty ? null : excludeWord;
                command.ExecuteNonQuery();
                // result is keyed by id. Dictionary.Add would throw on a repeated key, but the
                // distinct ids above rule that out within one call.
                result.Add(id, adgroup.Name);
            }
        }

        /// <summary>
        /// Create a set of new adgroup object for a campaign in our local database
        /// </summary>
        /// <param name="adGroups">A adgroup object contains not null property.</param>
        /// <returns>An IENumerable collection of newly-created adGroup ids..</returns>
        public IEnumerable<long> CreateAdGroups(long accountId, long campaignId, IEnumerable<SEMAdGroupBase> adGroups)
        {
            // There is no early return for empty input, so the connection and transaction are
            // opened and GetId is still called.
            var result = new Dictionary<long, string>();
            var connectionStringsInfo = ConnectionStringsCache.Get_Phoenix(accountId);
            using (var connObject = SQLiteConnectionManager.GetConnection(connectionStringsInfo))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var command = connObject.CreateCommand(DbOperationMode.DEFAULT))
                    {
                        using (var tran = connObject.BeginTransaction())
                        {
                            command.Transaction = tran;
                            DoCreateAdGroups(accountId, campaignId, adGroups, result, command);
                            // Commit is reached only after every group row has been written.
                            tran.Commit();
                        }
                    }
                });
            }
            // This runs after the commit and drops the campaign's cached list of children, so that
            // list is rebuilt on its next read. Only the new ids are returned, and the names
            // collected alongside them are dropped here.
            var childrenKey = CacheHelper.GetPhoenixChildrenCacheKey(SEMObjectDetailType.PhoenixCampaign, campaignId);
            CacheService.Instance.Remove(childrenKey);
            return result.Keys;
        }

        /// <summary>
        /// Create a set of new adgroup object for a campaign in our local database
        /// </summary>
        /// <param name="adGroups">A adgroup object contains not null property.</param>
        /// <param name="campaign">The parent campaign.</param>
        /// <returns>An IENumerable collection of newly-created adGroup ids..</returns>
        public IEnumerable<long> CreateAdGroups(long accountId, SEMCampaignBase campaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            if (campaign == null) throw new ArgumentNullException("campaign");
            // Only the campaign's ID is used.
            return CreateAdGroups(accountId, campaign.ID, adGroups);
        }

        public IEnumerable<SEMAdGroupBase> GetAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            IEnumerable<long> permittedCampaignIds = null;
            // Same narrowing as GetAds. Without full control, an ACCOUNT request becomes the
            // selected campaigns and a CAMPAIGN filter is intersected with them. A filter that
            // ends up empty falls back to all selected campaigns.
            if (!SecurityService.Default.IsFullControl(SEMAccountType.Phoenix, accountId))
            {
                // if user is limited to manage the currently selected campaigns, we need to make sure that only those campaigns or their ad groups are returned
                var selectedCampaignIds = SecurityService.Default.GetAccountCampaignIds(SEMAccountType.Phoenix, accountId);
                // With no selected campaigns, an empty array is returned without touching the
                // database.
                if (selectedCampaignIds == null || !selectedCampaignIds.Any()) return new SEMAdGroupBase[0];
                permittedCampaignIds = selectedCampaignIds;

                if (objTypeFilter == SEMObjectType.ACCOUNT)
                {
                    objTypeFilter = SEMObjectType.CAMPAIGN;
                    idFilter = selectedCampaignIds;
                }
                else if (objTypeFilter == SEMObjectType.CAMPAIGN)
                {
                    // we need to verify that origFilter is within selectedCampaignIds
                    if (idFilter != null && idFilter.Any())
                    {
                        idFilter = idFilter.Where(id => selectedCampaignIds.Any(cid => cid == id));
                    }
                }

                // we need to verify that origFilter is not empty, becasue the origFilter could be empty after verification
                if (idFilter == null || !idFilter.Any())
                {
                    objTypeFilter = SEMObjectType.CAMPAIGN;
                    idFilter = selectedCampaignIds;
                }
            }

            var filtertMain = new SqlFilter();
            filtertMain.Fields = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Pause,Name,MaxPrice,ExcludeWord,PhoenixAccountId ";
            filtertMain.TableName = @" vwBaseExtendedPhoenixAdGroup t";


            if (idFilter != null && idFilter.Any())
            {
                // Ids are inlined as text. CAMPAIGN matches parentId and ADGROUP matches Id. Other
                // types, such as AD, add no id clause.
                string _idText = CuteHelper.Concat<long>(idFilter);
                if (objTypeFilter == SEMObjectType.CAMPAIGN) //origFilter里面是CampaignIds, 加入与Campaign的关系限制
                {
                    filtertMain.Filter += string.Format(" AND parentId IN ({0})", _idText);
                }
                else if (objTypeFilter == SEMObjectType.ADGROUP) //origFilter里面是GroupIds， 加入与Group的关系限制
                {
                    filtertMain.Filter += string.Format(" AND Id IN ({0})", _idText);
                }
            }

            object[] parameters = null;
            if (permittedCampaignIds != null)
            {
                // Permitted ids are bound positionally. For example, {7, 9} becomes " AND parentId
                // IN (?,?)" with parameters [7, 9], passed to ReadValues in that order. With full
                // control, parameters stays null and no such clause is added.
                parameters = permittedCampaignIds.Cast<object>().ToArray();
                filtertMain.Filter += string.Format(" AND parentId IN ({0})", string.Join(",", parameters.Select(id => "?")));
            }

            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                // The caller's filter is appended last, with its own logical operator and wrapped
                // in parentheses.
                filtertMain.Filter += " " + objectFilter.ObjectFilter.ExternalLogicalOperator + " (" + objectFilter.ObjectFilter + ")";
            }


            var connectionStringsInfo = ConnectionStringsCache.Get_Phoenix(accountId);

            // ReadValues takes the connection string rather than an open connection, maps each row
            // through LoadFromDataReader and receives the positional values built above.
            var list = SQLiteHelper.ReadValues<SEMAdGroupBase>(connectionStringsInfo, filtertMain.GetQueryString(), (r) =>
            {
                return SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAdGroup, r) as SEMAdGroupBase;
            }, parameters);
            return list;
        }

        public IEnumerable<SEMAdGroupBase> GetAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter filter)
        {
            return GetAdGroups(accountId, idFilter, objTypeFilter, filter, null);
        }

        public IEnumerable<SEMAdGroupBase> GetUploadAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, IEnumerable<long> adgroupIds)
        {
            // Builds the same fields, view and filter clauses as GetAdGroups, but without the
            // campaign-permission narrowing and with no bound parameters.
            SqlFilter filtertMain = new SqlFilter();
            filtertMain.Fields = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Pause,Name,MaxPrice,ExcludeWord,PhoenixAccountId ";
            filtertMain.TableName = @" vwBaseExtendedPhoenixAdGroup t";

            if (idFilter != null && idFilter.Any())
            {
                string _idText = CuteHelper.Concat<long>(idFilter);
                if (objTypeFilter == SEMObjectType.CAMPAIGN) //origFilter里面是CampaignIds, 加入与Campaign的关系限制
                {
                    filtertMain.Filter += string.Format(" AND parentId IN ({0})", _idText);
                }
                else if (objTypeFilter == SEMObjectType.ADGROUP) //origFilter里面是GroupIds， 加入与Group的关系限制
                {
                    filtertMain.Filter += string.Format(" AND Id IN ({0})", _idText);
                }
            }


            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                filtertMain.Filter += " " + objectFilter.ObjectFilter.ExternalLogicalOperator + " (" + objectFilter.ObjectFilter + ")";
            }

            if (adgroupIds != null && adgroupIds.Any())
            {
                // Joined with OR instead of AND, so the listed groups are added to the result
                // rather than narrowing it. Example: a campaign filter of {1} with adgroupIds {40}
                // gives the groups of campaign 1 plus group 40.
                filtertMain.Filter += string.Format(" OR Id IN ({0})", CuteHelper.Concat<long>(adgroupIds));
            }

            var connectionStringsInfo = ConnectionStringsCache.Get_Phoenix(accountId);
            var list = SQLiteHelper.ReadValues<SEMAdGroupBase>(connectionStringsInfo, filtertMain.GetQueryString(), (r) =>
            {
                return SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAdGroup, r) as SEMAdGroupBase;
            });
            return list;
        }
        public void DeleteAdGroups(long accountId, IEnumerable<long> adGroupIds)
        {
            // Null or empty input does nothing, including to the cache.
            if (adGroupIds == null || !adGroupIds.Any()) return;

            #region batch execute
            string connectionStringsInfo = ConnectionStringsCache.Get_Phoenix(accountId);
            var ids = CuteHelper.Concat<long>(adGroupIds);
            // Besides the group rows, every keyword and ad whose parentId is one of these groups
            // is deleted, so none is left under a removed group.
            var sqls = new string[]{
                string.Format("DELETE FROM tblPhoenixAdGroup where id in ({0})", ids),
                string.Format("delete from tblPhoenixKeyword where parentId in ({0})", ids),
                string.Format("delete from tblPhoenixAd where parentId in ({0})", ids)
            };
            // ExecuteNonQueries is given the connection string and the three statements together.
            SQLiteHelper.ExecuteNonQueries(connectionStringsInfo, sqls);
            #endregion

            // adGroupIds is enumerated again here, so it must yield the same ids as before. Each
            // group's own cache entry is removed, and then the campaign-level children caches are
            // cleared through RemoveChildrenCacheObjects.
            foreach (var adGroupId in adGroupIds)
            {
                var key = CacheHelper.GetPhoenixObjectCacheKey(SEMObjectDetailType.PhoenixAdGroup, adGroupId);
                CacheService.Instance.Remove(key);
            }
            RemoveChildrenCacheObjects(SEMObjectDetailType.PhoenixCampaign);
        }
        public void UpdateAdGroups(long accountId, IEnumerable<SEMAdGroupBase> adGroups, Boolean overwrite, Boolean merge)
        {
            // Null or empty input skips the database and the cache entirely.
            if (adGroups != null && adGroups.Any())
            {
                string connectionStringsInfo = ConnectionStringsCache.Get_Phoenix(accountId);
                // ids is a lazy projection over adGroups. It is read once for the SQL text and
                // again when the cache is cleared.
                var ids = adGroups.Select(p => p.ID);
                var idsText = CuteHelper.Concat<long>(ids);

                //以下是一次更新方式
                using (var connObj = SQLiteConnectionManager.GetConnection(connectionStringsInfo))
                {
                    connObj.DoProcedureCall(() =>
                    {
                        #region batch execute
                        using (var command = connObj.CreateCommand(DbOperationMode.DEFAULT))
                        {
                            using (var tran = connObj.BeginTransaction())
                            {
                                command.Transaction = tran;
                                #region 备份原数据
                                // Backup step, in the same transaction as the update. For each
                                // listed group whose current row has LocalStatus 0, any older
                                // backup row is deleted and the current row is copied into
                                // tblPhoenixAdGroup_bak. Deleting first keeps one backup row per
                                // id. Example: if group 5 has LocalStatus 0 and group 6 has 1,
                                // group 5's backup is refreshed and group 6's earlier backup, if
                                // any, is left as it was.
                                var sql = string.Format("delete from tblPhoenixAdGroup_bak where id in (select id from tblPhoenixAdGroup where id in ({0}) and LocalStatus = 0)", idsText);
                                command.CommandText = sql;
                                command.ExecuteNonQuery();
                                sql = string.Format("insert into tblPhoenixAdGroup_bak ({1}) select {1} from tblPhoenixAdGroup where id in ({0}) and LocalStatus=0", idsText, " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Pause,Name,MaxPrice,ExcludeWord ");
                                command.CommandText = sql;
                                command.ExecuteNonQuery();
                                #endregion
                                // Every listed column is overwritten on the row with the matching
                                // id, but ParentId is never changed. MaxPrice is rounded to two
                                // decimals and the time is stored as Unix seconds, as on insert.
                                var ReplaceSql = "update tblPhoenixAdGroup set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime')," +
                                    "Status=@Status,Pause=@Pause,Name=@Name,MaxPrice=round(@MaxPrice,2),ExcludeWord=@ExcludeWord where id=@id;";
                                command.CommandText = ReplaceSql;
                                // Sets up the named parameters that the loop fills, so it must
                                // come after the CommandText assignment.
                                PrepareCommand_AdGroups(command);
                                foreach (var item in adGroups)
                                {
                                    // Items must be PhoenixAdGroup, because otherwise the as-cast
                                    // gives null and the next line throws.
                                    var adgroup = item as PhoenixAdGroup;
                                    var excludeWord = XmlEncodingUtility.GetDBString(adgroup.ExcludeWord);
                                    // &quot; produced by the encoding is turned back into a
                                    // literal double quote before storage.
                                    excludeWord = excludeWord.Replace("&quot;", "\"");

                                    command.Parameters["@LocalStatus"].Value = (int)adgroup.LocalStatus;
                                    command.Parameters["@LocalState"].Value = (int)adgroup.LocalState;
                                    command.Parameters["@LastUpdateTime"].Value = adgroup.LastUpdateTime;
                                    command.Parameters["@Id"].Value = adgroup.ID;
                                    command.Parameters["@Status"].Value = adgroup.Status;
                                    command.Parameters["@Pause"].Value = adgroup.Pause;
                                    command.Parameters["@Name"].Value = adgroup.Name;
                                    command.Parameters["@MaxPrice"].Value = adgroup.MaxPrice;
                                    // Null or empty text is stored as NULL, matching how inserts
                                    // store an empty exclude word.
                                    command.Parameters["@ExcludeWord"].Value = string.IsNullOrEmpty(excludeWord) ? null : excludeWord;
                                    command.ExecuteNonQuery();
                                }
                                // This single commit covers both the backup statements and every
                                // update.
                                tran.Commit();
                            }
                        }
                        #endregion
                    });

                }

                //Remove cache
                foreach (var id in ids)
                {
                    // Cache entries are removed only after the connection is disposed. Each
                    // updated group's object entry goes first, and then the campaign children
                    // caches are cleared.
                    var key = CacheHelper.GetPhoenixObjectCacheKey(SEMObjectDetailType.PhoenixAdGroup, id);
                    CacheService.Instance.Remove(key);
                }
                RemoveChildrenCacheObjects(SEMObjectDetailType.PhoenixCampaign);
            }
        }
    }
}
