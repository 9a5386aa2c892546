/*
 * Keeps one Fenvitor account's local SQLite database in step with edits to the account, its
 * campaigns and its ad groups, and aggregates keyword quality scores. Each method finds the
 * database through ConnectionStringsCache using the account id. Creation and campaign updates run
 * their Do* helper through SQLiteHelper.ExecuteTransaction, which passes the helper the command it
 * reuses for every row. Updates first save the current rows whose LocalStatus is 0 into the
 * matching _bak table. After each write the affected cache entries are removed so the next read
 * goes back to the database. Campaign reads narrow results to the campaigns a user is granted
 * unless SecurityService reports full control over the account.
 */
namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    using VeldaBex.Concert.Cache;
    using VeldaBex.Concert.Connector.Providers;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.Data;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.Security;
    using VeldaBex.Concert.SQLiteManager;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// SEMObjectProvider
    /// </summary>
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        /// <summary>
        /// Update account
        /// </summary>
        /// <param name="account">The account object</param>
        public void UpdateAccount(SEMAccountBase account)
        {
            {
                // Writes one account's edited fields to its local database. A backup of the
                // current row is refreshed first, then the row is updated with parameters, and
                // finally the cached account object is evicted. A null account throws before any
                // database work.
                if (account == null)
                {
                    throw new ArgumentNullException("account");
                }

                object[] args = new object[0];
                // acc supplies LocalStatus, LocalState, Budget and the exclude list below, which
                // are read from the FenvitorAccount type rather than the base type.
                FenvitorAccount acc = account as FenvitorAccount;
                string connectStr = ConnectionStringsCache.Get_Fenvitor(account.ID);
                // Clears any earlier backup for this id, but only when the live row has
                // LocalStatus 0, so the insert that follows leaves one backup row instead of a
                // duplicate.
                string sql = string.Format("delete from tblFenvitorAccount_bak where id in (select id from tblFenvitorAccount where id={0} and LocalStatus=0)", account.ID);
                SQLiteHelper.ExecuteNonQuery(connectStr, sql, args);
                // Copies the live row into the backup table under the same LocalStatus 0
                // condition; a row with any other LocalStatus is updated without its previous
                // values being saved.
                sql = string.Format("insert into tblFenvitorAccount_bak ({1}) select {2} from tblFenvitorAccount t where id={0} and LocalStatus=0", account.ID, " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Budget,ExcludeIps ", " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Budget,ExcludeIps ");
                SQLiteHelper.ExecuteNonQuery(connectStr, sql, args);
                // This statement uses positional ? placeholders, so the args array below must keep
                // this exact order: LocalStatus, LocalState, time, Budget, ExcludeIps, Id.
                // LastUpdateTime is stored as Unix seconds by strftime with the localtime
                // modifier.
                sql = "update tblFenvitorAccount set LocalStatus=?,LocalState=?,LastUpdateTime=strftime('%s',?,'localtime'),Budget=?,ExcludeIps=? where Id=?;";
                string excludes = XmlEncodingUtility.GetDBString(acc.ExcludeIpList, false);
                // An empty exclude string is passed as null so the column holds NULL rather than
                // empty text.
                args = new object[] { (int)acc.LocalStatus,
                        (int)acc.LocalState,
                        CuteHelper.FormatDate(DateTime.Now),
                        acc.Budget,
                        (string.IsNullOrEmpty(excludes)) ? null : excludes,
                        acc.ID
                };
                SQLiteHelper.ExecuteNonQuery(connectStr, sql, args);
                // Evicting the account's object cache entry keeps later cached reads from
                // returning the values that were just overwritten.
                string key = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.Fenvitor, account.ID);
                Cache.CacheService.Instance.Remove(key);
            }
        }

        /// <summary>
        /// Counts keywords by quality score 1 to 10 for a whole account, a set of campaigns or a
        /// set of ad groups, and returns a map from score to keyword count. The counting happens
        /// inside the reader callback, which adds into the dictionary captured from this method.
        /// </summary>
        public IDictionary<int, int> GetQualityScoreInfo(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> ids) {
            IDictionary<int, int> QualityInfo = new Dictionary<int, int>();

            // All ten scores are seeded with zero so the result has keys 1 to 10 even when no
            // keywords match, and so the addition in the reader never hits a missing key.
            QualityInfo.Add(1, 0);
            QualityInfo.Add(2, 0);
            QualityInfo.Add(3, 0);
            QualityInfo.Add(4, 0);
            QualityInfo.Add(5, 0);
            QualityInfo.Add(6, 0);
            QualityInfo.Add(7, 0);
            QualityInfo.Add(8, 0);
            QualityInfo.Add(9, 0);
            QualityInfo.Add(10, 0);

            //如果查询类型为 Account,权限验证,是否能查该账户
            if (objectDetailType == SEMObjectDetailType.Fenvitor && !SecurityService.Default.IsFullControl(VeldaBex.Concert.SEMObjects.SEMAccountType.Fenvitor, accountId)) {
                // Without full control, an account-wide request becomes a campaign request limited
                // to the campaigns the user may see. If none are granted, the all-zero result is
                // returned without touching the database.
                objectDetailType = SEMObjectDetailType.FenvitorCampaign;
                ids = SecurityService.Default.GetAccountCampaignIds(VeldaBex.Concert.SEMObjects.SEMAccountType.Fenvitor, accountId);
                if (ids == null || !ids.Any()) {
                    return QualityInfo;
                }
            }

            string connectStr = ConnectionStringsCache.Get_Fenvitor(accountId);

            Func<IDataReader, object> read = (reader =>
            {
                // Rows whose score text or count is NULL are skipped. The returned object is only
                // a placeholder, since the result of ReadValues is ignored.
                if (reader.IsDBNull(0) || reader.IsDBNull(1)) {
                    return new object();
                }
                // The score is the first two characters of Quality converted to an integer. For
                // example, a Type of "07" with Count 12 adds 12 to key 7. Keys outside 1 to 10 are
                // dropped.
                int key = Convert.ToInt32(reader[0]);
                int val = reader.GetInt32(1);
                if (key > 0 && key <= 10) {
                    QualityInfo[key] = QualityInfo[key] + val;
                }
                return new object();
            });

            // An account request with full control keeps this empty filter and counts every
            // keyword in the database. So does any type other than campaign or ad group.
            string queryfilter = string.Empty;
            if (objectDetailType == SEMObjectDetailType.FenvitorCampaign) {
                if (ids == null || !ids.Any()) {
                    return QualityInfo;
                }
                // Campaign ids are matched against the keyword's CampaignId column.
                queryfilter = " WHERE CampaignId IN (" + CuteHelper.Concat(ids) + ")";
            }
            if (objectDetailType == SEMObjectDetailType.FenvitorAdGroup) {
                if (ids == null || !ids.Any()) {
                    return QualityInfo;
                }
                // Ad group ids are matched against the keyword's ParentId column.
                queryfilter = " WHERE ParentId IN (" + CuteHelper.Concat(ids) + ")";
            }

            // Grouping by the two-character prefix yields one row per distinct prefix with its
            // keyword count, which the reader folds into QualityInfo.
            string sql = " SELECT substr(Quality,1,2) AS Type,COUNT(1) AS Count FROM tblFenvitorKeyword " + queryfilter + " GROUP BY Type;";


            SQLiteHelper.ReadValues(connectStr, sql, read);

            return QualityInfo;
        }


        #region Campaigns

        /// <summary>
        /// Runs inside the transaction opened by CreateCampaigns and reuses the single command for
        /// every row. New ids come from GetId plus a running counter: with maxId 5 and three
        /// campaigns, i goes 1, 2, 3 and the ids are -5, -6 and -7. Each id is written back to its
        /// campaign object and appended to result in input order.
        /// </summary>
        private static void DoCreateCampaigns(long accountId, IEnumerable<SEMCampaignBase> campaigns, IList<long> result, IDbCommandProxy command)
        {
            int count = campaigns.Count();
            long maxId = GetId(count, command);
            int i = 0;
            // replace into inserts each row, replacing any existing row that conflicts on a unique
            // key. Date inputs are converted to Unix seconds by strftime; only LastUpdateTime also
            // gets the localtime modifier.
            command.CommandText = string.Format("replace into tblFenvitorCampaign({0}) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@Status,@Name,@Budget,@Regions,@Schedule,strftime('%s',@StartDate),strftime('%s',@EndDate),strftime('%s',@UpdateTime),@Pause)"
                  , " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Name,Budget,Regions,Schedule,StartDate,EndDate,UpdateTime,Pause ");
            // Called after CommandText is set and before the loop, which looks up each parameter
            // by name and only assigns its value.
            PrepareCommand_Campaigns(command);
            foreach (SEMCampaignBase c in campaigns)
            {
                i++;
                long id = 1 - i - maxId;
                FenvitorCampaign cam = c as FenvitorCampaign;
                // Setting ID on the caller's object lets it carry the new local id after the call
                // returns.
                cam.ID = id;
                string sch = XmlEncodingUtility.GetDBString(cam.Schedules, false);
                string reg = XmlEncodingUtility.GetDBString(cam.Regions, false);

                command.Parameters["@LocalStatus"].Value = (int)cam.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)cam.LocalState;
                command.Parameters["@LastUpdateTime"].Value = cam.LastUpdateTime;
                command.Parameters["@Id"].Value = id;
                command.Parameters["@ParentId"].Value = accountId;
                // Status.Value is read directly, so every campaign passed in needs a Status set.
                command.Parameters["@Status"].Value = (int)cam.Status.Value;
                command.Parameters["@Pause"].Value = cam.Pause;
                command.Parameters["@Name"].Value = cam.Name;
                command.Parameters["@Budget"].Value = cam.Budget;
                // Empty serialized regions or schedules are stored as NULL instead of an empty
                // string.
                command.Parameters["@Regions"].Value = (reg == string.Empty) ? null : reg;
                command.Parameters["@Schedule"].Value = (sch == string.Empty) ? null : sch;
                command.Parameters["@StartDate"].Value = cam.StartDate;
                command.Parameters["@EndDate"].Value = cam.EndDate;
                command.Parameters["@UpdateTime"].Value = cam.UpdateTime;
                command.ExecuteNonQuery();
                result.Add(id);
            }
        }

        /// <summary>
        /// Create campaigns for an account
        /// </summary>
        /// <param name="accountId">The account id</param>
        /// <param name="campaigns">The campaign list</param>
        /// <returns>The new campaign id list</returns>
        public IEnumerable<long> CreateCampaigns(long accountId,
            IEnumerable<SEMCampaignBase> campaigns)
        {
            {
                // The id list is filled by DoCreateCampaigns inside the transaction and is
                // returned once the transaction completes.
                List<long> ids = new List<long>();
                string connectStr = ConnectionStringsCache.Get_Fenvitor(accountId);
                SQLiteHelper.ExecuteTransaction(connectStr, DoCreateCampaigns, accountId, campaigns, ids);
                // The account's children cache entry is evicted so that a cached list of its
                // campaigns is rebuilt with the new ones.
                string key = CacheHelper.GetFenvitorChildrenCacheKey(SEMObjectDetailType.Fenvitor, accountId);
                Cache.CacheService.Instance.Remove(key);
                return ids;
            }
        }
        /// <summary>
        /// Create campaigns for an account
        /// </summary>
        /// <param name="account">The account object</param>
        /// <param name="campaigns">The campaign list</param>
        /// <returns>The new campaign id list</returns>

        public IEnumerable<long> CreateCampaigns(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns)
        {
            {
                // Null-checks the account and delegates to the id-based overload.
                if (account == null)
                {
                    throw new ArgumentNullException("account");
                }
                return CreateCampaigns(account.ID, campaigns);
            }
        }

        /// <summary>
        /// Get campaign list of account by specified filters
        /// </summary>
        /// <param name="accountId">The account id</param>
        /// <param name="idFilter">The id list</param>
        /// <param name="objTypeFilter">The SEMObjectType</param>
        /// <param name="objectFilter">The object filter</param>
        /// <param name="performanceRange">The performance range</param>
        /// <returns>Campaign list</returns>
        public IEnumerable<SEMCampaignBase> GetCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            {
                // A user without full control over the account is limited to the campaign ids
                // granted to them. With none granted, an empty array is returned.
                if (!SecurityService.Default.IsFullControl(VeldaBex.Concert.SEMObjects.SEMAccountType.Fenvitor,accountId))
                {
                    IEnumerable<long> cIds = SecurityService.Default.GetAccountCampaignIds(VeldaBex.Concert.SEMObjects.SEMAccountType.Fenvitor, accountId);
                    if (cIds == null || !cIds.Any())
                    {
                        return new List<SEMCampaignBase>(0).ToArray();
                    }
                    else
                    {
                        // An account-level request becomes a campaign request over every granted
                        // campaign.
                        if (objTypeFilter == SEMObjectType.SEMAccount)
                        {
                            objTypeFilter = SEMObjectType.SEMCampaign;
                            idFilter = cIds;
                        }
                        else if (objTypeFilter == SEMObjectType.SEMCampaign && idFilter != null && idFilter.Any())
                        {
                            // Requested campaign ids are intersected with the granted ones. For
                            // example, a request for 1, 2, 3 with grants 2, 3, 4 keeps 2 and 3. An
                            // empty intersection returns an empty array.
                            idFilter = idFilter.Where(id => cIds.Any(cid => cid == id));
                            if (!idFilter.Any())
                            {
                                return new List<SEMCampaignBase>(0).ToArray();
                            }
                        }

                        // Any request still without ids, such as a campaign request with no id
                        // list, falls back to all granted campaigns.
                        if (idFilter == null || !idFilter.Any())
                        {
                            objTypeFilter = SEMObjectType.SEMCampaign;
                            idFilter = cIds;
                        }
                    }
                }

                SqlFilter qf = new SqlFilter();

                qf.Fields = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Name,Budget,Regions,Schedule,date(StartDate,'unixepoch') AS StartDate,date(EndDate,'unixepoch') AS EndDate,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId,Pause ";
                // Both branches read the same view, so performanceRange does not change the query.
                if (performanceRange == null)
                {
                    qf.TableName = " vwBaseExtendedFenvitorCampaign t";
                }
                else
                {
                    qf.TableName = " vwBaseExtendedFenvitorCampaign t";
                }

                if (idFilter != null && idFilter.Any())
                {
                    string ids = CuteHelper.Concat(idFilter);
                    // The id list narrows the query only for campaign-type requests; for other
                    // types it is not applied here.
                    if (objTypeFilter == SEMObjectType.SEMCampaign)
                    {
                        qf.Filter += string.Format(" AND Id IN ({0})", ids);
                    }
                }

                if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
                {
                    // The caller's filter is appended with its own logical operator and wrapped in
                    // parentheses, so its inner operators do not mix with the preceding clauses.
                    qf.Filter += " " + objectFilter.ObjectFilter.ExternalLogicalOperator + " (" + objectFilter.ObjectFilter + ")";
                }

                string connectStr = ConnectionStringsCache.Get_Fenvitor(accountId);

                // Each row is loaded through LoadFromDataReader with the FenvitorCampaign detail
                // type and cast to SEMCampaignBase.
                var result = SQLiteHelper.ReadValues<SEMCampaignBase>(connectStr, qf.GetQueryString(),
                    reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorCampaign, reader) as SEMCampaignBase);

                return result;
            }
        }

        /// <summary>
        /// Runs the same query as the five-argument overload, with no performance range.
        /// </summary>
        public IEnumerable<SEMCampaignBase> GetCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter filter)
        {
            return GetCampaigns(accountId, idFilter, objTypeFilter, filter, null);
        }

        /// <summary>
        /// Builds the same campaign query as GetCampaigns but without permission narrowing. It can
        /// also add extra campaigns by id.
        /// </summary>
        public IEnumerable<SEMCampaignBase> GetUploadCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, IEnumerable<long> campaignIds)
        {
            SqlFilter qf = new SqlFilter();

            qf.Fields = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Name,Budget,Regions,Schedule,date(StartDate,'unixepoch') AS StartDate,date(EndDate,'unixepoch') AS EndDate,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId,Pause ";
            qf.TableName = " vwBaseExtendedFenvitorCampaign t";

            if (idFilter != null && idFilter.Any())
            {
                string ids = CuteHelper.Concat(idFilter);
                if (objTypeFilter == SEMObjectType.SEMCampaign)
                {
                    qf.Filter += string.Format(" AND Id IN ({0})", ids);
                }
            }
            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                qf.Filter += " " + objectFilter.ObjectFilter.ExternalLogicalOperator + " (" + objectFilter.ObjectFilter + ")";
            }
            // campaignIds is appended with OR rather than AND, so it adds those campaigns to the
            // match instead of narrowing it.
            if (campaignIds != null && campaignIds.Any())
            {
                string cids = " OR Id IN (" + CuteHelper.Concat(campaignIds) + ")";
                qf.Filter += cids;
            }

            string connectStr = ConnectionStringsCache.Get_Fenvitor(accountId);

            var result = SQLiteHelper.ReadValues<SEMCampaignBase>(connectStr, qf.GetQueryString(),
                reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorCampaign, reader) as SEMCampaignBase);

            return result;
        }

        /// <summary>
        /// Delete campaigns
        /// </summary>
        /// <param name="accountId">The account id</param>
        /// <param name="campaignIds">The campaign id list</param>
        public void DeleteCampaigns(long accountId, IEnumerable<long> campaignIds)
        {
            {
                // Removes campaigns together with everything beneath them. A null or empty id list
                // does nothing.
                if (campaignIds == null || !campaignIds.Any())
                {
                    return;
                }

                string connectStr = ConnectionStringsCache.Get_Fenvitor(accountId);
                string ids = CuteHelper.Concat(campaignIds);
                // Ad groups are matched by parentId, and keywords and ads by campaignId, so all
                // children of the campaigns go along with them.
                string[] sqls = new string[]
                    {
                        string.Format("DELETE FROM tblFenvitorCampaign where id in ({0})",ids),
                        string.Format("delete from tblFenvitorAdGroup where parentId in ({0})",ids),
                        string.Format("delete from tblFenvitorKeyword where campaignId in ({0})",ids),
                        string.Format("delete from tblFenvitorAd where campaignId in ({0})",ids)
                    };
                SQLiteHelper.ExecuteNonQueries(connectStr, sqls);
                // Each deleted campaign's own cache entry is evicted, and then
                // RemoveChildrenCacheObjects is called for the account-level detail type.
                foreach (long x in campaignIds)
                {
                    string keyX = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.FenvitorCampaign, x);
                    Cache.CacheService.Instance.Remove(keyX);
                }
                RemoveChildrenCacheObjects(SEMObjectDetailType.Fenvitor);
            }
        }

        /// <summary>
        /// Update campaigns
        /// </summary>
        /// <param name="accountId">The account id</param>
        /// <param name="campaigns">The campaign list</param>
        /// <param name="overwrite">The overwrite flag</param>
        /// <param name="merge">The merge flag</param>
        public void UpdateCampaigns(long accountId,
            IEnumerable<SEMCampaignBase> campaigns, bool overwrite, bool merge)
        {
            {
                // A null or empty list does nothing. Otherwise DoUpdateCampaigns runs inside one
                // transaction, and the cache entries of every updated campaign are evicted
                // afterwards.
                if (campaigns != null && campaigns.Any())
                {
                    string connectStr = ConnectionStringsCache.Get_Fenvitor(accountId);
                    // Select is lazy, so these ids are read from the campaign objects when the
                    // loop below enumerates them, after the transaction.
                    IEnumerable<long> campaignIds = campaigns.Select(p => p.ID);
                    SQLiteHelper.ExecuteTransaction(connectStr, DoUpdateCampaigns, campaigns, overwrite, merge);
                    foreach (long cid in campaignIds)
                    {
                        string key = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.FenvitorCampaign, cid);
                        Cache.CacheService.Instance.Remove(key);
                    }
                    RemoveChildrenCacheObjects(SEMObjectDetailType.Fenvitor);
                }
            }
        }

        /// <summary>
        /// Backs up the live rows of the given campaigns, then updates each one with the same
        /// prepared command. The backup steps match UpdateAccount: a stale backup is deleted and
        /// the current row is copied, both only for rows with LocalStatus 0.
        /// </summary>
        private static void DoUpdateCampaigns(IEnumerable<SEMCampaignBase> campaigns, bool overwrite, bool merge, IDbCommandProxy command)
        {
            IEnumerable<long> cids = campaigns.Select(p => p.ID);
            string csids = CuteHelper.Concat(cids);
            string sqlDelChildren1 = string.Format("delete from tblFenvitorCampaign_bak where id in (select id from tblFenvitorCampaign where id in ({0}) and LocalStatus = 0)", csids);
            command.CommandText = (sqlDelChildren1);
            command.ExecuteNonQuery();
            // The same column list serves as both the insert target and the select list, so the
            // backup and live tables must share these columns.
            string sqlCopy1 = string.Format("insert into tblFenvitorCampaign_bak ({1}) select {1} from tblFenvitorCampaign t where id in ({0}) and LocalStatus=0"
                   , csids
                   , " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Name,Budget,Regions,Schedule,StartDate,EndDate,UpdateTime,Pause ");
            command.CommandText = (sqlCopy1);
            command.ExecuteNonQuery();
            // ParentId is not part of the update, so an update never moves a campaign to another
            // account.
            string sql = "update tblFenvitorCampaign set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime')" +
                ",Status=@Status,Pause=@Pause,Name=@Name,Budget=@Budget,Regions=@Regions,Schedule=@Schedule,StartDate=strftime('%s',@StartDate),EndDate=strftime('%s',@EndDate),UpdateTime=strftime('%s',@UpdateTime) where id=@id;";
            command.CommandText = (sql);
            PrepareCommand_Campaigns(command);
            foreach (SEMCampaignBase c in campaigns)
            {
                FenvitorCampaign cam = c as FenvitorCampaign;
                string sch = XmlEncodingUtility.GetDBString(cam.Schedules, false);
                string reg = XmlEncodingUtility.GetDBString(cam.Regions, false);
                command.Parameters["@LocalStatus"].Value = (int)cam.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)cam.LocalState;
                command.Parameters["@LastUpdateTime"].Value = cam.LastUpdateTime;
                command.Parameters["@Id"].Value = cam.ID;
                command.Parameters["@Status"].Value = (int)cam.Status.Value;
                command.Parameters["@Pause"].Value = cam.Pause;
                command.Parameters["@Name"].Value = cam.Name;
                command.Parameters["@Budget"].Value = cam.Budget;
                command.Parameters["@Regions"].Value = (reg == string.Empty) ? null : reg;
                command.Parameters["@Schedule"].Value = (sch == string.Empty) ? null : sch;
                command.Parameters["@UpdateTime"].Value = cam.UpdateTime;
                command.Parameters["@StartDate"].Value = cam.StartDate;
                command.Parameters["@EndDate"].Value = cam.EndDate;
                command.ExecuteNonQuery();
            }
        }
        #endregion

        #region AdGroups

        /// <summary>
        /// Uses the same id scheme as DoCreateCampaigns: with maxId 0 and two ad groups, the ids
        /// are 0 and -1. Each ad group also gets campaignId as its ParentID, and result maps each
        /// new id to its name.
        /// </summary>
        private static void DoCreateAdGroups(long accountId, long campaignId, IEnumerable<SEMAdGroupBase> adGroups, IDictionary<long, string> result, IDbCommandProxy command)
        {
            int count = adGroups.Count();
            long maxId = GetId(count, command);
            int i = 0;
            command.CommandText = string.Format("replace into tblFenvitorAdGroup({0}) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@Status,@Name,@MaxPrice,@NegativeWords,@ExactNegativeWords,strftime('%s',@UpdateTime),@Pause)"
                , " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Name,MaxPrice,NegativeWords,ExactNegativeWords,UpdateTime,Pause ");
            PrepareCommand_AdGroups(command);
            foreach (SEMAdGroupBase ag in adGroups)
            {
                i++;
                long id = 1 - i - maxId;
                FenvitorAdGroup adgroup = ag as FenvitorAdGroup;
                adgroup.ID = id;
                adgroup.ParentID = campaignId;
                // Negative and exact negative words are stored as one comma-joined string, or as
                // NULL when the list is empty.
                string negwords = adgroup.NegativeWords.Count == 0 ? string.Empty : string.Join(",", adgroup.NegativeWords.ToArray());
                string negwordsExact = adgroup.ExactNegativeWords.Count == 0 ? string.Empty : string.Join(",", adgroup.ExactNegativeWords.ToArray());
                command.Parameters["@LocalStatus"].Value = (int)adgroup.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)adgroup.LocalState;
                command.Parameters["@LastUpdateTime"].Value = adgroup.LastUpdateTime;
                command.Parameters["@Id"].Value = id;
                command.Parameters["@ParentId"].Value = campaignId;
                command.Parameters["@Status"].Value = (int)adgroup.Status.Value;
                command.Parameters["@Pause"].Value = adgroup.Pause;
                command.Parameters["@Name"].Value = adgroup.Name;
                // The object's Price is written to the MaxPrice column.
                command.Parameters["@MaxPrice"].Value = adgroup.Price;
                command.Parameters["@NegativeWords"].Value = (string.IsNullOrEmpty(negwords)) ? null : negwords;
                command.Parameters["@ExactNegativeWords"].Value = (string.IsNullOrEmpty(negwordsExact)) ? null : negwordsExact;
                command.Parameters["@UpdateTime"].Value = adgroup.UpdateTime;
                command.ExecuteNonQuery();
                result.Add(id, adgroup.Name);
            }
        }

        /// <summary>
        /// Create ad groups for a campaign
        /// </summary>
        /// <param name="accountId">The account id</param>
        /// <param name="campaignId">The campaign id</param>
        /// <param name="adGroups">The ad group list</param>
        /// <returns>The new ad group id list</returns>
        public IEnumerable<long> CreateAdGroups(long accountId, long campaignId,
            IEnumerable<SEMAdGroupBase> adGroups)
        {
            {
                // DoCreateAdGroups fills this dictionary, but only its keys, the new ids, are
                // returned.
                Dictionary<long, string> ids = new Dictionary<long, string>();
                string connectStr = ConnectionStringsCache.Get_Fenvitor(accountId);
                SQLiteHelper.ExecuteTransaction(connectStr, DoCreateAdGroups, accountId, campaignId, adGroups, ids);
                // The campaign's children cache entry is evicted so its cached ad group list is
                // rebuilt.
                string key = CacheHelper.GetFenvitorChildrenCacheKey(SEMObjectDetailType.FenvitorCampaign, campaignId);
                Cache.CacheService.Instance.Remove(key);
                return ids.Keys;
            }
        }
        /// <summary>
        /// Create ad groups for a campaign
        /// </summary>
        /// <param name="accountId">The account id</param>
        /// <param name="campaign">The campaign object</param>
        /// <param name="adGroups">The ad group list</param>
        /// <returns>The new ad group id list</returns>
        public IEnumerable<long> CreateAdGroups(long accountId, SEMCampaignBase campaign,
            IEnumerable<SEMAdGroupBase> adGroups)
        {
            {
                // Null-checks the campaign and delegates with its ID.
                if (campaign == null)
                {
                    throw new ArgumentNullException("campaign");
                }
                return CreateAdGroups(accountId, campaign.ID, adGroups);
            }
        }
        #endregion
    }
}
