/*
 * Stores and reads Phoenix campaigns and accounts in a per-account SQLite database, and counts the
 * account's keywords by quality score. Each method gets its connection string from
 * ConnectionStringsCache using the account id. It then runs SQL either through SQLiteHelper or
 * through a wrapped connection inside a transaction, and afterwards removes the affected entries
 * from CacheService so later reads reload from the database. Before overwriting account or
 * campaign rows whose LocalStatus is 0, the update paths copy them into the matching _bak table.
 * When the caller lacks full control of the account, campaign reads and quality-score counts are
 * narrowed to the campaigns SecurityService grants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using System.Data.SQLite;
using System.Data;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.SEMObjectManagement;
using System.Collections;
using VeldaBex.Common;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Cache;


namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {

        #region functions

        /// <summary>
        /// Runs three statements one after another on the account's database, each as a separate
        /// call: clear the old backup, copy the current row to backup, then overwrite the editable
        /// columns. Finally it evicts the cached account object.
        /// </summary>
        public void UpdateAccount(SEMAccountBase account)
        {
            if (account == null)
                throw new ArgumentNullException("user");
            object[] objectArray;
            var pAccount = account as PhoenixAccount;
            var sqliteConnectionString = ConnectionStringsCache.Get_Phoenix(account.ID);

            // The delete and the insert that follows both require the live row to have LocalStatus
            // 0. A row with any other LocalStatus keeps whatever backup it already has, and no new
            // copy is made.
            string firstSql = string.Format("delete from tblPhoenixAccount_bak where id in (select id from tblPhoenixAccount where id={0} and LocalStatus=0)", account.ID);
            objectArray = new Object[] { };
            SQLiteManager.SQLiteHelper.ExecuteNonQuery(sqliteConnectionString, firstSql, objectArray);

            // The backup stores LastUpdateTime, StartDate and LastDownloadDate as datetime text,
            // converted from the live table's unix-epoch seconds with datetime(...,'unixepoch').
            // The other columns are copied unchanged.
            string secondSql = string.Format(@"insert into tblPhoenixAccount_bak ({1}) select {2} from tblPhoenixAccount t where id={0} and LocalStatus=0", account.ID,
                 @" LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,StartDate,LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain ",
                 @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain ");
            objectArray = new Object[] { };
            SQLiteManager.SQLiteHelper.ExecuteNonQuery(sqliteConnectionString, secondSql, objectArray);

            // The ? placeholders are positional, so the order of objectArray must match the column
            // order here exactly. LastUpdateTime is turned back into epoch seconds by
            // strftime('%s',...,'localtime'). Columns not listed, such as Quota or Balance, keep
            // their stored values.
            string thirdSql = @"update tblPhoenixAccount set LocalStatus=?,LocalState=?,LastUpdateTime=strftime('%s',?,'localtime'),Budget=?,RegionTarget=?,ExcludeIp=?,BudgetType=? where Id=?;";
            var exip = XmlEncodingUtility.GetDBString(pAccount.ExcludeIp);
            objectArray = new Object[] { 
                        (int)account.LocalStatus, 
                        (int)account.LocalState,
                        CuteHelper.FormatDate(DateTime.Now), 
			      		pAccount.Budget,
                        XmlEncodingUtility.GetDBString(pAccount.RegionTarget),
						string.IsNullOrEmpty(exip) ? null : exip,
                        pAccount.BudgetType,
                        account.ID };
            SQLiteManager.SQLiteHelper.ExecuteNonQuery(sqliteConnectionString, thirdSql, objectArray);


            // remove the object from cache
            var cacheKey = CacheHelper.GetPhoenixObjectCacheKey(SEMObjectDetailType.Account, account.ID);
            CacheService.Instance.Remove(cacheKey);
        }

        /// <summary>
        /// Returns keyword counts keyed 1, 2 and 3, taken from the first character of each
        /// keyword's QualityScore. The scope is the whole account, a set of campaigns or a set of
        /// ad groups, depending on objectDetailType and ids.
        /// </summary>
        public IDictionary<int, int> GetQualityScoreInfo(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> ids)
        {
            // All three keys are seeded with 0, so the caller always receives every key, even on
            // the early returns or when no keyword matches.
            var result = new Dictionary<int, int>();
            result.Add(1, 0);
            result.Add(2, 0);
            result.Add(3, 0);

            // An account-wide request from a user without full control becomes a request over that
            // user's campaigns. If the user has none, the zeroed result is returned without
            // querying.
            if (objectDetailType == SEMObjectDetailType.Account && !SecurityService.Default.IsFullControl((int)SearchEngineType.Phoenix, accountId))
            {
                // 如果不是管理员
                objectDetailType = SEMObjectDetailType.Campaign;
                ids = SecurityService.Default.GetAccountCampaignIds(searchEngineId: (int)SearchEngineType.Phoenix, accountId: accountId);
                if (ids == null || !ids.Any())
                {
                    return result;
                }
            }

            var sqliteConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);

            // The reader callback adds each group's count into the captured result dictionary. The
            // object it returns is only a placeholder, and ReadValues' return value is discarded
            // below.
            Func<IDataReader, object> showProbFunc = r =>
            {
                if (r.IsDBNull(0) || r.IsDBNull(1))
                {
                    return new object();
                }

                var index = 0;
                // Only the digits 1 to 3 are counted. A non-numeric first character makes TryParse
                // leave index at 0, so that group falls through every branch. For example, a row
                // with Type "2" and Count 7 adds 7 to result[2].
                int.TryParse(r[0].ToString(), out index);
                var count = r.GetInt32(1);

                if (index == 1)
                {
                    result[1] += count;
                }
                else if (index == 2)
                {
                    result[2] += count;
                }
                else if (index == 3)
                {
                    result[3] += count;
                }
                return new object();
            };

            // An empty clause is kept for an account-wide request by a full-control user, or for
            // any type other than Campaign or AdGroup. In that case every keyword in the account's
            // database is counted.
            string whereClause = string.Empty;

            if (objectDetailType == SEMObjectDetailType.Campaign)
            {
                if (ids == null || ids.Count() == 0)
                {
                    return result;
                }

                whereClause = " WHERE CampaignId IN (" + CuteHelper.Concat(ids) + ")";
            }
            else if (objectDetailType == SEMObjectDetailType.AdGroup)
            {
                if (ids == null || ids.Count() == 0)
                {
                    return result;
                }
                // Ad groups are matched through the keyword's ParentId, while campaigns are
                // matched through CampaignId.
                whereClause = " WHERE ParentId IN (" + CuteHelper.Concat(ids) + ")";
            }

            string sql = " SELECT substr(QualityScore,1,1) AS Type,COUNT(1) AS Count FROM tblPhoenixKeyword " + whereClause + " GROUP BY Type;";

            SQLiteHelper.ReadValues(sqliteConnectionString, sql, showProbFunc);

            return result;
        }


        /// <summary>
        /// Inserts every campaign through the caller's command, which is already bound to a
        /// transaction. It writes the new id back into each campaign object and appends the ids to
        /// result in enumeration order.
        /// </summary>
        private static void DoCreateCampaigns(long accountId, IEnumerable<SEMCampaignBase> campaigns, IList<long> result, IDbCommandProxy command)
        {
            // campaigns is enumerated here and again in the foreach below, so the sequence must
            // yield the same items both times.
            var count = campaigns.Count();
            var baseId = GetId(count, command);

            int iterationIndex = 0;

            // REPLACE INTO overwrites any existing row with a conflicting key instead of failing.
            // Budget is rounded to two decimals and LastUpdateTime is stored as local-time epoch
            // seconds.
            command.CommandText = string.Format(@"replace into tblPhoenixCampaign({0}) values(@LocalStatus,@LocalState,strftime('%s',@LastUpdateTime,'localtime'),@Id,@ParentId,@Status,@Pause,@Name,round(@Budget,2),@RegionTarget,@Schedule,@ShowProb,@ExcludeIp,@ExcludeWord,@DeviceType,@MPriceFactor,@ExactNegativeWords,@BudgetOfflineTime)",
                " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Pause,Name,Budget,RegionTarget,Schedule,ShowProb,ExcludeIp,ExcludeWord,DeviceType,MPriceFactor,ExactNegativeWords,BudgetOfflineTime ");

            // It is called after CommandText is set and before the loop looks up parameters by
            // name, the same order UpdateCampaigns uses.
            PrepareCommand_Campaigns(command);

            foreach (var campaign in campaigns)
            {
                ++iterationIndex;

                // Ids count down from 1 - baseId. With baseId 5, the first campaign gets 1-1-5 =
                // -5, the second -6 and the third -7.
                var id = 1 - iterationIndex - baseId;

                var pCampaign = campaign as PhoenixCampaign;
                pCampaign.ID = id;

                var scheduleText = XmlEncodingUtility.GetDBString(pCampaign.Schedule);

                var rtText = XmlEncodingUtility.GetDBString(pCampaign.RegionTarget);

                var excludeIp = XmlEncodingUtility.GetDBString(pCampaign.ExcludeIp);

                var excludeWord = XmlEncodingUtility.GetDBString(pCampaign.ExcludeWord);//兼容老的格式，在存储数据库之前将转译后的内容再次进行转译一次

                command.Parameters["@LocalStatus"].Value = (int)pCampaign.LocalStatus;
                command.Parameters["@LocalState"].Value = (int)pCampaign.LocalState;
                command.Parameters["@LastUpdateTime"].Value = pCampaign.LastUpdateTime;
                command.Parameters["@Id"].Value = id;
                command.Parameters["@ParentId"].Value = accountId;
                command.Parameters["@Status"].Value = pCampaign.Status;
                command.Parameters["@Pause"].Value = pCampaign.Pause;
                command.Parameters["@Name"].Value = pCampaign.Name;
                command.Parameters["@Budget"].Value = pCampaign.Budget;

                // Empty RegionTarget, Schedule and ExcludeIp texts are stored as NULL.
                // ExactNegativeWords and BudgetOfflineTime below are stored as GetDBString returns
                // them.
                command.Parameters["@RegionTarget"].Value = rtText == string.Empty ? null : rtText;
                command.Parameters["@Schedule"].Value = scheduleText == string.Empty ? null : scheduleText;

                command.Parameters["@ShowProb"].Value = pCampaign.ShowProb;

                command.Parameters["@ExcludeIp"].Value = (excludeIp == string.Empty) ? null : excludeIp;

                command.Parameters["@ExcludeWord"].Value = string.IsNullOrEmpty(excludeWord) ? null : excludeWord;

                command.Parameters["@DeviceType"].Value = pCampaign.Device;

                command.Parameters["@MPriceFactor"].Value = pCampaign.PriceRatio;

                command.Parameters["@ExactNegativeWords"].Value = XmlEncodingUtility.GetDBString(pCampaign.ExactNegativeWords);

                command.Parameters["@BudgetOfflineTime"].Value = XmlEncodingUtility.GetDBString(pCampaign.BudgetOfflineTime);

                command.ExecuteNonQuery();

                result.Add(id);
            }
        }


        /// <summary>
        /// All inserts share one transaction, and Commit is reached only after every campaign has
        /// been written, so a throwing insert skips the commit. The returned ids follow the input
        /// order.
        /// </summary>
        public IEnumerable<long> CreateCampaigns(long accountId, IEnumerable<SEMCampaignBase> campaigns)
        {
            var result = new List<long>();

            var sqliteConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);

            using (DbConnectionWrapper<SQLiteConnection> connObject = SQLiteConnectionManager.GetConnection(sqliteConnectionString))
            {

                connObject.DoProcedureCall(() =>
                    {
                        using (var command = connObject.CreateCommand())
                        {
                            using (var transaction = connObject.BeginTransaction())
                            {
                                command.Transaction = transaction;

                                DoCreateCampaigns(accountId, campaigns, result, command);

                                transaction.Commit();
                            }
                        }
                    });
            }
            // 在缓存中删除该key
            var cacheKey = CacheHelper.GetPhoenixChildrenCacheKey(SEMObjectDetailType.Account, accountId);

            // Removes the account's children key so that the next campaign list for this account
            // is read from the database.
            CacheService.Instance.Remove(cacheKey);
            return result;
        }
        public IEnumerable<long> CreateCampaigns(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (account == null)
                throw new ArgumentNullException("account");
            // Delegates to the id-based overload after rejecting a null account.
            return CreateCampaigns(account.ID, campaigns);
        }


        /// <summary>
        /// For a user without full control, idFilter and objTypeFilter are first rewritten so the
        /// query can only reach campaigns the user manages. The filters are then turned into a
        /// SqlFilter on the extended campaign view, and each row is mapped to a PhoenixCampaign.
        /// </summary>
        public IEnumerable<SEMCampaignBase> GetCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            // 如果不是管理员,则过滤出用户管理的推广计划
            if (!SecurityService.Default.IsFullControl((int)SearchEngineType.Phoenix, accountId))
            {
                var campaignIds = SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Phoenix, accountId);

                if (campaignIds == null || !campaignIds.Any())
                {
                    return new SEMCampaignBase[0];
                }

                // 如果获取的是推广计划,则限制只获取用户管理的推广计划
                if (objTypeFilter == SEMObjectType.Campaign)
                {
                    // A single-campaign request returns every campaign the user manages as a list,
                    // and the passed idFilter is ignored.
                    objTypeFilter = SEMObjectType.CampaignList;
                    idFilter = campaignIds;
                }
                else if (objTypeFilter == SEMObjectType.CampaignList && idFilter != null && idFilter.Any())
                {
                    // Keeps only the requested ids the user manages. The Where is lazy and is
                    // evaluated when idFilter is next enumerated.
                    idFilter = idFilter.Where(id => campaignIds.Any<long>(cid => cid == id));
                }

                // If nothing requested is permitted, this falls back to all permitted campaigns.
                // For example, permitted {1,2} and requested {3} leave an empty intersection, so
                // campaigns 1 and 2 are returned.
                if (idFilter == null || !idFilter.Any())
                {
                    objTypeFilter = SEMObjectType.CampaignList;
                    idFilter = campaignIds;
                }
            }

            SqlFilter sqlFilter = new SqlFilter();

            sqlFilter.Fields =  @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Pause,Name,Budget,RegionTarget,Schedule,ShowProb,ExcludeIp,ExcludeWord,DeviceType,MPriceFactor,ExactNegativeWords,BudgetOfflineTime,PhoenixAccountId ";

            sqlFilter.TableName = " vwBaseExtendedPhoenixCampaign t";
            if (idFilter != null && idFilter.Any())
            {
                var idsText = CuteHelper.Concat(idFilter);

                // The id list narrows the query only for CampaignList. With any other
                // objTypeFilter, the ids are ignored.
                if (objTypeFilter == SEMObjectType.CampaignList)
                {
                    sqlFilter.Filter += string.Format(" AND Id IN ({0})", idsText);
                }
            }

            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                // The object filter is appended in parentheses, joined by its own
                // ExternalLogicalOperator rather than a fixed AND.
                sqlFilter.Filter += " " + objectFilter.ObjectFilter.ExternalLogicalOperator + " (" + objectFilter.ObjectFilter + ")";
            }

            var sqliteConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            // Each row becomes a PhoenixCampaign through LoadFromDataReader, cast to
            // SEMCampaignBase.
            Func<IDataReader, SEMCampaignBase> valueFunc = r => { return SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixCampaign, r) as SEMCampaignBase; };

            return SQLiteManager.SQLiteHelper.ReadValues(sqliteConnectionString, sqlFilter.GetQueryString(), valueFunc);
        }



        public IEnumerable<SEMCampaignBase> GetCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter filter)
        {
            // Passes a null PerformanceRange. The cast selects the five-argument overload.
            return GetCampaigns(accountId, idFilter, objTypeFilter, filter, (PerformanceRange)null);
        }

        /// <summary>
        /// Builds the same query as GetCampaigns but without the security narrowing, and adds
        /// campaignIds as an extra OR condition.
        /// </summary>
        public IEnumerable<SEMCampaignBase> GetUploadCampaigns(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, IEnumerable<long> campaignIds)
        {
            SqlFilter sqlFilter = new SqlFilter();
            sqlFilter.Fields = @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Pause,Name,Budget,RegionTarget,Schedule,ShowProb,ExcludeIp,ExcludeWord,DeviceType,MPriceFactor,ExactNegativeWords,BudgetOfflineTime,PhoenixAccountId ";
            sqlFilter.TableName = " vwBaseExtendedPhoenixCampaign t";
            if (idFilter != null && idFilter.Any())
            {
                var idsText = CuteHelper.Concat(idFilter);

                if (objTypeFilter == SEMObjectType.CampaignList)
                {
                    sqlFilter.Filter += string.Format(" AND Id IN ({0})", idsText);
                }
            }
            if (objectFilter != null && objectFilter.ObjectFilter != null && !string.IsNullOrEmpty(objectFilter.ObjectFilter.ToString()))
            {
                sqlFilter.Filter += " " + objectFilter.ObjectFilter.ExternalLogicalOperator + " (" + objectFilter.ObjectFilter + ")";
            }
            if (campaignIds != null && campaignIds.Any())
            {
                // Appended last and joined with OR rather than AND, so it widens the selection to
                // include these ids.
                sqlFilter.Filter += string.Format(@" OR Id IN ({0})", CuteHelper.Concat(campaignIds));    
            }
            var sqliteConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            Func<IDataReader, SEMCampaignBase> valueFunc = r => { return SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixCampaign, r) as SEMCampaignBase; };

            return SQLiteManager.SQLiteHelper.ReadValues(sqliteConnectionString, sqlFilter.GetQueryString(), valueFunc);
        }

        /// <summary>
        /// Does nothing for a null or empty id list. Otherwise it removes the campaigns together
        /// with their ad groups, keywords and ads, then evicts the cache entries.
        /// </summary>
        public void DeleteCampaigns(long accountId, IEnumerable<long> campaignIds)
        {
            if (campaignIds == null || !campaignIds.Any())
            {
                return;
            }

            var sqliteConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            var ids = CuteHelper.Concat(campaignIds);

            // Ad groups are matched by parentId, while keywords and ads are matched by campaignId.
            // These rows are removed in the same call as the campaign rows.
            string[] commands = new[]{
                string.Format("DELETE FROM tblPhoenixCampaign where id in ({0})", ids),
				string.Format("delete from tblPhoenixAdGroup where parentId in ({0})", ids), 
				string.Format("delete from tblPhoenixKeyword where campaignId in ({0})", ids), 
				string.Format("delete from tblPhoenixAd where campaignId in ({0})", ids)
            };

            SQLiteManager.SQLiteHelper.ExecuteNonQueries(sqliteConnectionString, commands);

            // remove the object from cache
            foreach (long id in campaignIds)
            {
                // Each deleted campaign's own cache entry is removed.
                var cacheKey = CacheHelper.GetPhoenixObjectCacheKey(SEMObjectDetailType.Campaign, id);
                CacheService.Instance.Remove(cacheKey);
            }

            // The account-level children entries are cleared so that campaign lists reload without
            // the deleted rows.
            RemoveChildrenCacheObjects(SEMObjectDetailType.Account);
        }

        /// <summary>
        /// Does nothing for null or empty input. Otherwise, inside one transaction, it backs up the
        /// rows with LocalStatus 0, updates each campaign by id, then commits and evicts the cache
        /// entries.
        /// </summary>
        public void UpdateCampaigns(long accountId, IEnumerable<SEMCampaignBase> campaigns, bool overwrite, bool merge)
        {
            if (campaigns != null && campaigns.Any())
            {
                var sqliteConnectionString = ConnectionStringsCache.Get_Phoenix(accountId);

                // ids is a lazy projection. It is enumerated once by Concat for the SQL text and
                // again by the cache-eviction loop after the commit.
                var ids = campaigns.Select(p => p.ID) as IEnumerable<long>;
                var idsText = CuteHelper.Concat(ids);

                using (DbConnectionWrapper<SQLiteConnection> connObj = SQLiteConnectionManager.GetConnection(sqliteConnectionString))
                {
                    connObj.DoProcedureCall(() =>
                                                {
                                                    using (var comm = connObj.CreateCommand())
                                                    {
                                                        using (var transaction = connObj.BeginTransaction())
                                                        {
                                                            comm.Transaction = transaction;
                                                            // This is the same backup pattern as UpdateAccount.
                                                            // Unlike the account backup, though, the columns are
                                                            // copied as stored, with no datetime conversion.
                                                            string sql = string.Format("delete from tblPhoenixCampaign_bak where id in (select id from tblPhoenixCampaign where id in ({0}) and LocalStatus = 0)", idsText);
                                                            comm.CommandText = sql;
                                                            comm.ExecuteNonQuery();

                                                            sql = string.Format(@"insert into tblPhoenixCampaign_bak ({1}) select {2} from tblPhoenixCampaign t where id in ({0}) and LocalStatus=0", idsText,
                                @" LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Pause,Name,Budget,RegionTarget,Schedule,ShowProb,ExcludeIp,ExcludeWord,DeviceType,MPriceFactor,ExactNegativeWords,BudgetOfflineTime ",
                                @" LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Pause,Name,Budget,RegionTarget,Schedule,ShowProb,ExcludeIp,ExcludeWord,DeviceType,MPriceFactor,ExactNegativeWords,BudgetOfflineTime ");

                                                            comm.CommandText = sql;
                                                            comm.ExecuteNonQuery();

                                                            // The update matches rows by id and never changes
                                                            // ParentId, so campaigns stay under their account.
                                                            sql = @"update tblPhoenixCampaign set LocalStatus=@LocalStatus,LocalState=@LocalState,LastUpdateTime=strftime('%s',@LastUpdateTime,'localtime'),Status=@Status,Pause=@Pause,Name=@Name,Budget=round(@Budget,2),RegionTarget=@RegionTarget,Schedule=@Schedule,ShowProb=@ShowProb,ExcludeIp=@ExcludeIp,ExcludeWord=@ExcludeWord,DeviceType=@DeviceType,MPriceFactor=@MPriceFactor,ExactNegativeWords=@ExactNegativeWords,BudgetOfflineTime=@BudgetOfflineTime where id=@id;";
                                                            comm.CommandText = sql;
                                                            PrepareCommand_Campaigns(comm);

                                                            foreach (var campaign in campaigns)
                                                            {
                                                                var pCampaign = campaign as PhoenixCampaign;

                                                                var scheduleText = XmlEncodingUtility.GetDBString(pCampaign.Schedule);

                                                                var rtText = XmlEncodingUtility.GetDBString(pCampaign.RegionTarget);

                                                                var excludeIp = XmlEncodingUtility.GetDBString(pCampaign.ExcludeIp);

                                                                //兼容老的格式，在存储数据库之前将转译后的内容再次进行转译一次
                                                                var excludeWord = XmlEncodingUtility.GetDBString(pCampaign.ExcludeWord);
                                                                // After encoding, &quot; is turned back into a
                                                                // literal double quote before ExcludeWord is stored.
                                                                // The create path does not do this.
                                                                excludeWord = excludeWord.Replace("&quot;", "\"");

                                                                comm.Parameters["@LocalStatus"].Value = (int)pCampaign.LocalStatus;
                                                                comm.Parameters["@LocalState"].Value = (int)pCampaign.LocalState;
                                                                comm.Parameters["@LastUpdateTime"].Value = pCampaign.LastUpdateTime;
                                                                comm.Parameters["@Id"].Value = pCampaign.ID;

                                                                comm.Parameters["@Status"].Value = pCampaign.Status;
                                                                comm.Parameters["@Pause"].Value = pCampaign.Pause;
                                                                comm.Parameters["@Name"].Value = pCampaign.Name;
                                                                // A null or zero budget is written as NULL, and
                                                                // round(NULL,2) stays NULL. The create path writes
                                                                // the budget unchanged.
                                                                comm.Parameters["@Budget"].Value = pCampaign.Budget == null || pCampaign.Budget.Value == 0 ? null : pCampaign.Budget;

                                                                comm.Parameters["@RegionTarget"].Value = rtText == string.Empty ? null : rtText;
                                                                comm.Parameters["@Schedule"].Value = scheduleText == string.Empty ? null : scheduleText;

                                                                comm.Parameters["@ShowProb"].Value = pCampaign.ShowProb;

                                                                comm.Parameters["@ExcludeIp"].Value = (excludeIp == string.Empty) ? null : excludeIp;

                                                                comm.Parameters["@ExcludeWord"].Value = (excludeWord == string.Empty) ? null : excludeWord;

                                                                comm.Parameters["@DeviceType"].Value = pCampaign.Device;

                                                                comm.Parameters["@MPriceFactor"].Value = pCampaign.PriceRatio;

                                                                comm.Parameters["@ExactNegativeWords"].Value = XmlEncodingUtility.GetDBString(pCampaign.ExactNegativeWords);

                                                                comm.Parameters["@BudgetOfflineTime"].Value = XmlEncodingUtility.GetDBString(pCampaign.BudgetOfflineTime);

                                                                comm.ExecuteNonQuery();
                                                            }

                                                            // The commit follows the backup statements and every
                                                            // update, so all of them are committed together.
                                                            transaction.Commit();
                                                        }
                                                    }
                                                });
                }

                // 在缓存中删除被更新的key
                foreach (long id in ids)
                {
                    // Cache eviction runs after the connection block, once per updated campaign
                    // id.
                    var cacheKey = CacheHelper.GetPhoenixObjectCacheKey(SEMObjectDetailType.Campaign, id);
                    CacheService.Instance.Remove(cacheKey);
                }

                // Account-level children entries are cleared so that campaign lists pick up the
                // updated values.
                RemoveChildrenCacheObjects(SEMObjectDetailType.Account);
            }
        }

        #endregion functions
    }
}
