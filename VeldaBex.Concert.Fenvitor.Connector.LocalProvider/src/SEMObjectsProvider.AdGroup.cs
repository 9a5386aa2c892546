/*
 * Reads, creates, updates and deletes ad groups and ads in a per-account SQLite store whose
 * connection string comes from ConnectionStringsCache. The read methods first narrow the requested
 * ids to the account's permitted campaigns when the caller lacks full control. They then build a
 * SqlFilter whose Filter text grows by appended AND/OR terms, and map each row with
 * SEMObjectBase.LoadFromDataReader. Updates and ad creation run through
 * SQLiteHelper.ExecuteTransaction, which hands a static worker the shared command; updates copy
 * current rows into the _bak tables before overwriting them. Ad group deletes and updates then
 * drop per-id cache entries.
 */
namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.Data;
    using VeldaBex.Concert.Connector.Providers;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SQLiteManager;
    using VeldaBex.Concert.Security;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Concert.Fenvitor.EvriTo;
    using VeldaBex.Concert.Fenvitor.DradaLia;
    using VeldaBex.Concert.Cache;

    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        /// <summary>
        /// objTypeFilter sets how idFilter is read: Campaign ids match parentId, AdGroup ids match
        /// Id, and any other type adds no id term. Example: a restricted caller permitted campaigns
        /// 10 and 20 asks for Campaign ids 20 and 30. idFilter becomes just 20, and the query gets
        /// one parentId term for 20 and another for the permitted set 10 and 20.
        /// </summary>
        public IEnumerable<SEMAdGroupBase> GetAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            // Stays null for full-control callers, and that null is what later skips the
            // permitted-campaign clause.
            IEnumerable<long> permittedCampaignIds = null;
            if (!SecurityService.Default.IsFullControl(7, accountId))
            {
                IEnumerable<long> campaignIds = SecurityService.Default.GetAccountCampaignIds(7, accountId);
                permittedCampaignIds = campaignIds;
                // A restricted caller whose permitted set is null or empty gets an empty array,
                // and no query runs.
                if (campaignIds == null || !campaignIds.Any())
                {
                    return new SEMAdGroupBase[0];
                }

                // An Account scope is rewritten to the permitted campaigns, so a restricted caller
                // is kept from reading the whole account.
                if (objTypeFilter == SEMObjectType.Account)
                {
                    objTypeFilter = SEMObjectType.Campaign;
                    idFilter = campaignIds;
                }
                else if (objTypeFilter == SEMObjectType.Campaign && idFilter != null && idFilter.Any())
                {
                    // A campaign filter is intersected with the permitted campaigns. The Where is
                    // deferred and runs again each time idFilter is enumerated. When none of the
                    // requested campaigns is permitted, the result is empty.
                    idFilter = idFilter.Where(id => campaignIds.Any(cid => cid == id));
                    if (!idFilter.Any())
                    {
                        return new SEMAdGroupBase[0];
                    }
                }

                // If no filter was given, whether it was absent or never set, the query falls
                // back to all permitted campaigns. It does not return an empty result.
                if (idFilter == null || !idFilter.Any())
                {
                    objTypeFilter = SEMObjectType.Campaign;
                    idFilter = campaignIds;
                }
            }

            SqlFilter systemFilter = new SqlFilter();
            // Both time columns are stored as Unix seconds and returned as text through datetime
            // with 'unixepoch'; DoUpdateAdGroups converts them back with strftime('%s').
            systemFilter.Fields = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Name,MaxPrice,NegativeWords,ExactNegativeWords,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId,Pause ";

            // A performance range reads the same view.
            if (performanceRange == null)
            {
                systemFilter.TableName = @" vwBaseExtendedFenvitorAdGroup t";
            }
            else
            {
                systemFilter.TableName = @" vwBaseExtendedFenvitorAdGroup t";
            }

            if (idFilter != null && idFilter.Any())
            {
                // The id text for the IN list is built once and used by whichever branch applies;
                // a type other than Campaign or AdGroup adds nothing.
                string idInString = CuteHelper.Concat(idFilter);
                if (objTypeFilter == SEMObjectType.Campaign)
                {
                    systemFilter.Filter += string.Format(" AND parentId IN ({0})", idInString);
                }
                else if (objTypeFilter == SEMObjectType.AdGroup)
                {
                    systemFilter.Filter += string.Format(" AND Id IN ({0})", idInString);
                }
            }

            // This term is added even when idFilter already came from the permitted set. So a
            // restricted AdGroup-id request is still confined to permitted campaigns, and ad group
            // ids outside them match nothing.
            if (permittedCampaignIds != null)
            {
                systemFilter.Filter += string.Format(" AND parentId IN ({0})", CuteHelper.Concat(permittedCampaignIds));
            }

            // The filter's ToString text is both the emptiness test and the SQL body. It is
            // wrapped in parentheses and joined by its own ExternalLogicalOperator instead of a
            // fixed AND.
            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                systemFilter.Filter += string.Format(" {0} ({1})", objectFilter.ObjectFilter.ExternalLogicalOperator, objectFilter.ObjectFilter);
            }

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            // The as cast gives null for any loaded object that is not a SEMAdGroupBase.
            Func<IDataReader, SEMAdGroupBase> mapper = delegate(IDataReader reader) { return SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorAdGroup, reader) as SEMAdGroupBase; };
            return SQLiteHelper.ReadValues(connectionString, systemFilter.GetQueryString(), mapper);
        }

        /// <summary>
        /// Same query as the overload above, with no performance range.
        /// </summary>
        public IEnumerable<SEMAdGroupBase> GetAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter filter)
        {
            return GetAdGroups(accountId, idFilter, objTypeFilter, filter, null);
        }

        /// <summary>
        /// Builds the same ad-group query as GetAdGroups but with no permission narrowing, and can
        /// add extra ad group ids through adgroupIds.
        /// </summary>
        public IEnumerable<SEMAdGroupBase> GetUploadAdGroups(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, IEnumerable<long> adgroupIds)
        {
            SqlFilter systemFilter = new SqlFilter();

            systemFilter.Fields = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Name,MaxPrice,NegativeWords,ExactNegativeWords,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId,Pause ";

            systemFilter.TableName = @" vwBaseExtendedFenvitorAdGroup t";
            if (idFilter != null && idFilter.Any())
            {
                string idInString = CuteHelper.Concat(idFilter);
                if (objTypeFilter == SEMObjectType.Campaign)
                {
                    systemFilter.Filter += string.Format(" AND parentId IN ({0})", idInString);
                }
                else if (objTypeFilter == SEMObjectType.AdGroup)
                {
                    systemFilter.Filter += string.Format(" AND Id IN ({0})", idInString);
                }
            }

            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                systemFilter.Filter += string.Format(" {0} ({1})", objectFilter.ObjectFilter.ExternalLogicalOperator, objectFilter.ObjectFilter);
            }

            if (adgroupIds != null && adgroupIds.Any())
            {
                // These ids are appended with OR rather than AND. Under SQL precedence, with the
                // earlier terms joined by AND, the listed ids widen the match instead of narrowing
                // it.
                systemFilter.Filter += string.Format(" OR Id IN ({0})", CuteHelper.Concat(adgroupIds));
            }

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            var returnValue = SQLiteHelper.ReadValues(connectionString, systemFilter.GetQueryString(),
                reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorAdGroup, reader) as SEMAdGroupBase);
            return returnValue;
        }

        /// <summary>
        /// 根据账户ID和广告组ID删除广告组
        /// </summary>
        /// <param name="accountId"> 账户ID </param>
        /// <param name="adGroupIds"> 广告组ID的数组 </param>
        public void DeleteAdGroups(long accountId, IEnumerable<long> adGroupIds)
        {
            // Null or empty input returns before any connection string is looked up.
            if (adGroupIds == null || !adGroupIds.Any()) return;

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            string ids = CuteHelper.Concat(adGroupIds);
            // The ad group rows and the keyword and ad rows whose parentId is one of the ids are
            // sent in one call, so the child keywords and ads go along with their ad group.
            string[] sqlScripts = new string[]
            {
                string.Format(@"DELETE FROM tblFenvitorAdGroup where id in ({0})", ids), 
                string.Format(@"delete from tblFenvitorKeyword where parentId in ({0})", ids),
                string.Format(@"delete from tblFenvitorAd where parentId in ({0})", ids)
            };

            SQLiteHelper.ExecuteNonQueries(connectionString, sqlScripts);

            string cacheKey;
            // The cache is cleared only after the database call, with one entry per ad group id,
            // keyed through CacheHelper with the ad-group detail type.
            foreach (long id in adGroupIds)
            {
                cacheKey = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.FenvitorAdGroup, id);
                CacheService.Instance.Remove(cacheKey);
            }

            RemoveChildrenCacheObjects(SEMObjectDetailType.FenvitorCampaign);
        }

        /// <summary>
        /// Performs the update adgroup
        /// </summary>
        /// <param name="adGroups"> The ad groups </param>
        /// <param name="command"> The command for sql operation </param>
        private static void DoUpdateAdGroups(IEnumerable<SEMAdGroupBase> adGroups, bool overwrite, bool merge, IDbCommandProxy command)
        {
            // ids is a deferred Select over adGroups. The idString built from it is shared by both
            // backup statements below.
            IEnumerable<long> ids = adGroups.Select(p => p.ID);
            string idString = CuteHelper.Concat(ids);

            // Drops the earlier backup rows for those ids whose live row has LocalStatus 0. The
            // copy below then replaces, rather than sits beside, an earlier backup. Rows with any
            // other LocalStatus keep their existing backup.
            string sqlScript = string.Format("delete from tblFenvitorAdGroup_bak where id in (select id from tblFenvitorAdGroup where id in ({0}) and LocalStatus = 0)", idString);
            command.CommandText = sqlScript;
            command.ExecuteNonQuery();

            // Runs before the update, so the backup holds the values as they were before this
            // call.
            sqlScript = string.Format("insert into tblFenvitorAdGroup_bak ({1}) select {1} from tblFenvitorAdGroup where id in ({0}) and LocalStatus=0", idString, @" LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Name,MaxPrice,NegativeWords,ExactNegativeWords,UpdateTime,Pause ");
            command.CommandText = sqlScript;
            command.ExecuteNonQuery();

            // One parameterised update is reused for every ad group. PrepareCommand_AdGroups runs
            // once before the loop, and the loop only assigns values. LastUpdateTime goes through
            // SQLite's 'localtime' modifier before conversion to seconds; UpdateTime does not.
            string insertScript = @"update tblFenvitorAdGroup set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime'),Status=@Status,Pause=@Pause,Name=@Name,MaxPrice=@MaxPrice,NegativeWords=@NegativeWords,ExactNegativeWords=@ExactNegativeWords,UpdateTime=strftime('%s',@UpdateTime) where id=@id;";
            command.CommandText = insertScript;
            PrepareCommand_AdGroups(command);

            foreach (SEMAdGroupBase sEMAdGroupBase in adGroups)
            {
                // Each element is cast with as and its members are read directly, so every element
                // must be a FenvitorAdGroup.
                FenvitorAdGroup qAdGroup = sEMAdGroupBase as FenvitorAdGroup;
                // Word lists are stored as one comma-joined string, and a null list stays null
                // rather than becoming empty text. Example: the words a and b are stored as "a,b".
                string negatives = qAdGroup.NegativeWords != null ? string.Join(",", qAdGroup.NegativeWords.ToArray()) : null;
                string exactNegatives = qAdGroup.ExactNegativeWords != null ? string.Join(",", qAdGroup.ExactNegativeWords.ToArray()) : null;

                command.Parameters["@LocalStatus"].Value = (int)qAdGroup.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)qAdGroup.LocalState;
                command.Parameters["@LastUpdateTime"].Value = qAdGroup.LastUpdateTime;
                command.Parameters["@Id"].Value = qAdGroup.ID;
                // Status.Value is read without a HasValue check, so each ad group passed here
                // needs a Status.
                command.Parameters["@Status"].Value = (int)qAdGroup.Status.Value;
                command.Parameters["@Pause"].Value = qAdGroup.Pause;
                command.Parameters["@Name"].Value = qAdGroup.Name;
                command.Parameters["@MaxPrice"].Value = qAdGroup.Price;
                command.Parameters["@NegativeWords"].Value = negatives;
                command.Parameters["@ExactNegativeWords"].Value = exactNegatives;
                command.Parameters["@UpdateTime"].Value = qAdGroup.UpdateTime;

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Updates the specified ad groups.
        /// </summary>
        /// <param name="adGroups">
        /// The ad groups.
        /// </param>
        public void UpdateAdGroups(long accountId, IEnumerable<SEMAdGroupBase> adGroups, bool overwrite, bool merge)
        {
            // Null or empty input returns before any transaction is opened.
            if (adGroups == null || !adGroups.Any()) return;

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            // IDs is deferred and is enumerated only after the transaction, when the cache entries
            // are dropped.
            IEnumerable<long> IDs = adGroups.Select(p => p.ID);

            // ExecuteTransaction passes adGroups, overwrite and merge through to DoUpdateAdGroups,
            // together with the command it supplies as the last argument.
            SQLiteHelper.ExecuteTransaction<IEnumerable<SEMAdGroupBase>, bool, bool>(connectionString, DoUpdateAdGroups, adGroups, overwrite, merge);

            string cacheKey;
            foreach (long id in IDs)
            {
                cacheKey = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.FenvitorAdGroup, id);
                CacheService.Instance.Remove(cacheKey);
            }

            RemoveChildrenCacheObjects(SEMObjectDetailType.FenvitorCampaign);
        }

        private static void DoCreateAds(long campaignId, long adGroupId, IEnumerable<SEMAdBase> ads, IList<long> result, IDbCommandProxy command)
        {
            // The number of ads is passed to GetId with the same command, and the result anchors
            // the ids assigned below.
            int totalCount = ads.Count();

            long maxCnId = GetId(totalCount, command);

            // REPLACE INTO deletes any existing row that conflicts on a unique key and then
            // inserts, so a repeated id overwrites that row.
            command.CommandText = string.Format(@"replace into tblFenvitorAd({0}) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@CampaignId,@Status,@Title,@Description1,@Description2,@DestUrl,@DisplayUrl,strftime('%s',@UpdateTime),@Pause)",
                @" LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Title,Description1,Description2,DestUrl,DisplayUrl,UpdateTime,Pause ");

            int k = 0;
            long eachId;

            PrepareCommand_Ads(command);


            foreach (SEMAdBase sEMAd in ads)
            {
                k++;
                // New ids count down from 1 minus maxCnId. With maxCnId 5, three ads get -5, -6
                // and -7.
                eachId = 1 - k - maxCnId;
                FenvitorAd qAd = sEMAd as FenvitorAd;

                // The assigned id and parent are written back onto the caller's ad objects, and
                // result receives the ids in the same order.
                qAd.ID = eachId;
                qAd.ParentID = adGroupId;

                command.Parameters["@LocalStatus"].Value = (int)qAd.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)qAd.LocalState;
                command.Parameters["@LastUpdateTime"].Value = qAd.LastUpdateTime;
                command.Parameters["@Id"].Value = eachId;
                command.Parameters["@ParentId"].Value = adGroupId;
                command.Parameters["@CampaignId"].Value = campaignId;
                // A missing Status is stored as 0.
                command.Parameters["@Status"].Value = qAd.Status.HasValue ? (int)qAd.Status.Value : 0;
                command.Parameters["@Pause"].Value = qAd.Pause;
                command.Parameters["@Title"].Value = qAd.Title;
                command.Parameters["@Description1"].Value = XmlEncodingUtility.GetDBString(qAd.Description1, false);
                command.Parameters["@Description2"].Value = XmlEncodingUtility.GetDBString(qAd.Description2, false);

                command.Parameters["@DestUrl"].Value = qAd.DestinationUrl;
                command.Parameters["@DisplayUrl"].Value = qAd.DisplayUrl;
                command.Parameters["@UpdateTime"].Value = qAd.UpdateTime;

                command.ExecuteNonQuery();
                result.Add(eachId);
            }
        }

        /// <summary>
        /// DoCreateAds fills result inside the transaction, and it is returned afterwards. An empty
        /// ads sequence returns an empty list without opening a connection.
        /// </summary>
        public IEnumerable<long> CreateAds(long accountId, long campaignId, long adGroupId, IEnumerable<SEMAdBase> ads)
        {
            List<long> result = new List<long>();
            if (!ads.Any())
            {
                return result;
            }

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            SQLiteHelper.ExecuteTransaction<long, long, IEnumerable<SEMAdBase>, List<long>>(connectionString, DoCreateAds, campaignId, adGroupId, ads, result);

            return result;
        }

        public IEnumerable<long> CreateAds(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMAdBase> ads)
        {
            if (adGroup == null)
            {
                throw new ArgumentNullException("adGroup");
            }

            // The ad group's ParentID is passed as the campaign id, so the new ads are stored
            // under that campaign and that ad group.
            return this.CreateAds(accountId, adGroup.ParentID, adGroup.ID, ads);
        }

        public IEnumerable<SEMAdBase> GetAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter)
        {
            return GetAds(accountId, idFilter, objTypeFilter, objectFilter, null);
        }

        /// <summary>
        /// The column mapping differs from ad groups: Campaign ids match CampaignId, AdGroup ids
        /// match ParentId and Ad ids match Id, and any other type adds no id term. The permission
        /// clause also tests CampaignId.
        /// </summary>
        public IEnumerable<SEMAdBase> GetAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            // The same permission narrowing as in GetAdGroups: empty when no campaign is
            // permitted or none of the requested campaigns is, and all permitted campaigns when
            // no filter is given.
            IEnumerable<long> permittedCampaignIds = null;
            if (!SecurityService.Default.IsFullControl(7, accountId))
            {
                IEnumerable<long> campaignIds = SecurityService.Default.GetAccountCampaignIds(7, accountId);
                permittedCampaignIds = campaignIds;
                if (campaignIds == null || !campaignIds.Any())
                {
                    return new SEMAdBase[0];
                }

                if (objTypeFilter == SEMObjectType.Account)
                {
                    objTypeFilter = SEMObjectType.Campaign;
                    idFilter = campaignIds;
                }
                else if (objTypeFilter == SEMObjectType.Campaign && idFilter != null && idFilter.Any())
                {
                    idFilter = idFilter.Where(id => campaignIds.Any(cid => cid == id));
                    if (!idFilter.Any())
                    {
                        return new SEMAdBase[0];
                    }
                }

                if (idFilter == null || !idFilter.Any())
                {
                    objTypeFilter = SEMObjectType.Campaign;
                    idFilter = campaignIds;
                }
            }

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            IEnumerable<SEMAdBase> returnValue = null;
            
            SqlFilter systemFilter = new SqlFilter();
            // Ads carry their own CampaignId column, which lets the campaign and permission terms
            // filter ads without joining through ad groups.
            systemFilter.Fields = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Title,Description1,Description2,DestUrl,DisplayUrl,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId,Pause ";

            // A performance range reads the same view, the same as for ad groups.
            if (performanceRange == null)
            {
                systemFilter.TableName = @" vwBaseExtendedFenvitorAd t";
            }
            else
            {
                systemFilter.TableName = @" vwBaseExtendedFenvitorAd t";
            }

            if (idFilter != null && idFilter.Any())
            {
                string idInString = CuteHelper.Concat(idFilter);
                if (objTypeFilter == SEMObjectType.Campaign)
                {
                    systemFilter.Filter += string.Format(" AND CampaignId IN ({0})", idInString);
                }
                else if (objTypeFilter == SEMObjectType.AdGroup)
                {
                    systemFilter.Filter += string.Format(" AND ParentId IN ({0})", idInString);   
                }
                else if (objTypeFilter == SEMObjectType.Ad)
                {
                    systemFilter.Filter += string.Format(" AND Id IN ({0})", idInString);
                }
            }

            if (permittedCampaignIds != null)
            {
                systemFilter.Filter += string.Format(" AND CampaignId IN ({0})", CuteHelper.Concat(permittedCampaignIds));
            }

            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                systemFilter.Filter += string.Format(" {0} ({1})", objectFilter.ObjectFilter.ExternalLogicalOperator, objectFilter.ObjectFilter);
            }

            // The as cast gives null for any loaded object that is not a SEMAdBase.
            returnValue = SQLiteHelper.ReadValues(connectionString, systemFilter.GetQueryString(),
                         reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorAd, reader) as SEMAdBase);

            return returnValue;
        }

        /// <summary>
        /// 根据账户ID和创意ID删除创意
        /// </summary>
        /// <param name="accountId"> 账户ID </param>
        /// <param name="adIds"> 创意ID的数组 </param>
        public void DeleteAds(long accountId, IEnumerable<long> adIds)
        {

            // Only tblFenvitorAd rows are deleted here, and no cache entries are removed; null or
            // empty input does nothing.
            if (adIds != null && adIds.Any())
            {
                string sqlScript = string.Format(@"DELETE FROM tblFenvitorAd where id in ({0})", CuteHelper.Concat(adIds));
                string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
                SQLiteHelper.ExecuteNonQuery(connectionString, sqlScript);
            }
        }

        /// <summary>
        /// Updates the specified ads.
        /// </summary>
        /// <param name="ads"> The ads. </param>
        public void UpdateAds(long accountId, IEnumerable<SEMAdBase> ads, bool overwrite, bool merge)
        {
            if (ads == null || !ads.Any()) return;

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            // Unlike UpdateAdGroups, no cache entries are removed after the transaction.
            SQLiteHelper.ExecuteTransaction<IEnumerable<SEMAdBase>, bool, bool>(connectionString, DoUpdateAds, ads, overwrite, merge);
        }

        /// <summary>
        /// Performs the update ad.
        /// </summary>
        /// <param name="ads"> The ads. </param>
        /// <param name="command"> The command for sql operation. </param>
        private static void DoUpdateAds(IEnumerable<SEMAdBase> ads, bool overwrite, bool merge, IDbCommandProxy command)
        {
            // The backup steps work as in DoUpdateAdGroups. Earlier _bak rows for ids whose live
            // row has LocalStatus 0 are deleted, and then those live rows are copied before the
            // update runs.
            string idString = CuteHelper.Concat(ads.Select(p => p.ID));

            string sqlScript = string.Format("delete from tblFenvitorAd_bak where id in (select id from tblFenvitorAd where id in ({0}) and LocalStatus = 0)", idString);
            command.CommandText = sqlScript;
            command.ExecuteNonQuery();
            
            sqlScript = string.Format("insert into tblFenvitorAd_bak ({1}) select {1} from tblFenvitorAd where id in ({0}) and LocalStatus=0", idString, @" LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Title,Description1,Description2,DestUrl,DisplayUrl,UpdateTime,Pause ");
            command.CommandText = sqlScript;
            command.ExecuteNonQuery();

            // ParentId and CampaignId are not in the SET list, so an update never moves an ad to
            // another ad group or campaign.
            string insertScript = @" update tblFenvitorAd set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime'), Status=@Status,Pause=@Pause,Title=@Title,Description1=@Description1,Description2=@Description2, " +
                                  @" DestUrl=@DestUrl,DisplayUrl=@DisplayUrl,UpdateTime=strftime('%s',@UpdateTime)  where id=@id;";
            command.CommandText = insertScript;

            // This uses the same parameter setup as DoCreateAds and runs once before the loop,
            // which only assigns values for each ad.
            PrepareCommand_Ads(command);

            foreach (SEMAdBase sEMAd in ads)
            {
                FenvitorAd qAd = sEMAd as FenvitorAd;

                command.Parameters["@LocalStatus"].Value = (int)qAd.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)qAd.LocalState;
                command.Parameters["@LastUpdateTime"].Value = qAd.LastUpdateTime;
                command.Parameters["@id"].Value = qAd.ID;

                command.Parameters["@Status"].Value = qAd.Status;
                command.Parameters["@Pause"].Value = qAd.Pause;
                command.Parameters["@Title"].Value = qAd.Title;
                // Both descriptions go through XmlEncodingUtility.GetDBString in the same way as
                // on the create path.
                command.Parameters["@Description1"].Value = XmlEncodingUtility.GetDBString(qAd.Description1, false);
                command.Parameters["@Description2"].Value = XmlEncodingUtility.GetDBString(qAd.Description2, false);

                command.Parameters["@DestUrl"].Value = qAd.DestinationUrl;
                command.Parameters["@DisplayUrl"].Value = qAd.DisplayUrl;
                command.Parameters["@UpdateTime"].Value = qAd.UpdateTime;

                command.ExecuteNonQuery();
            }
        }
    }
}
