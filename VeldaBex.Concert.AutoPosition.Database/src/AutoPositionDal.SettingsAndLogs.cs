/*
 * Reads and writes SQLite data for automatic bid positioning: user and campaign objects, per-task
 * group bidding settings, an IP setting, per-account domains, monitor folders, bidding logs and
 * bidding summaries. Connection strings come from CommonDbHelper for the shared login, common and
 * task databases, or from ConnectionStringsCache for an account's own database. Most reads go
 * through SQLiteHelper.ReadValues with a row-mapping delegate and reduce the rows to the first one
 * or to null. Batch writes reuse one command whose parameters are created once, refilled for each
 * item, and committed together in a single transaction.
 */
using System.Linq;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.Database
{
    using System.Collections.Generic;
    using System.Data;
    using VeldaBex.Concert.SEMObjects;
    using System;
    using VeldaBex.Concert.DbUpgradeManager;
    using VeldaBex.Concert.SQLiteManager;
    using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
    using VeldaBex.Concert.Phoenix.OnlineProvider;
    using VeldaBex.Concert.Data;
    using VeldaBex.Concert.Security;
    using VeldaBex.Concert.Static;
    using veldaBex.Search.RankHelper.Data;

    public sealed partial class AutoPositionDal
    {
        #region search engine

        /// <summary>
        /// Looks up one user row in the login database whose Id equals accountId and maps it
        /// through the User column list; returns null when no row matches.
        /// </summary>
        public SEMUserBase GetUsers(long accountId)
        {
            var columns = PhoenixDBHelper.GetColumns(SEMObjectDetailType.User);
            var sqlForGetUser = string.Format("select {0} from tblPhoenixUser WHERE Id=?", columns);
            var users = SQLiteHelper.ReadValues(CommonDbHelper.LoginDb, sqlForGetUser,
                reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.User, reader) as PhoenixUser, accountId);
            if (users != null && users.Any())
                return users.First();
            return null;
        }

        public IEnumerable<PhoenixUser> GetPhoenixAllUser(IDictionary<int, IEnumerable<long>> accounts)
        {
            // Only the id list stored under key 4 is used; a missing key gives an empty array
            // rather than an exception.
            var accountsValue = accounts.TryGetValue(4, out var temp) ? temp : new long[] { };
            var accountId = accountsValue.Concat();
            var columns = PhoenixDBHelper.GetColumns(SEMObjectDetailType.User);
            // The ids are placed straight into the IN list as the string made by Concat, so the
            // query returns only those users found in tblPhoenixUser.
            var sqlForGetUser = string.Format("select {0} from tblPhoenixUser WHERE Id IN ({1});", columns, accountId);
            var users = SQLiteHelper.ReadValues(CommonDbHelper.LoginDb, sqlForGetUser,
                p => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.User, p) as PhoenixUser);
            return users;
        }

        public IEnumerable<SEMObjectBase> GetPhoenixChildrenObjects(long accountId, IEnumerable<long> parentIds,
            SEMObjectDetailType parentDetailType,
            SEMObjectDetailType childrenDetailType)
        {
            // Null or empty parent ids give an empty list, while a missing connection string below
            // gives null, so callers may get either.
            if (parentIds == null || !parentIds.Any())
                return new List<SEMObjectBase>();
            // The child type's name becomes the view suffix and the parent type's name prefixes
            // the filter column; with Keyword as the child the view is vwBaseExtendedKeyword. Rows
            // with LocalStatus 1 are always left out.
            const string SqlTemplet = "select {2} from vwBaseExtended{0} where {3}Id in ({1}) and LocalStatus!=1";
            var beParentIdsStr = parentIds.Concat();
            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            if (string.IsNullOrEmpty(connString))
            {
                return default;
            }
            var columns = PhoenixDBHelper.GetColumns(childrenDetailType);

            var sql = string.Format(SqlTemplet, childrenDetailType, beParentIdsStr, columns, parentDetailType);

            // Only keyword reads are limited by campaign permissions; other child types return
            // every matching row.
            if (childrenDetailType == SEMObjectDetailType.Keyword)
            {
                var beIds = SecurityService.Default.GetAccountCampaignIds(4, accountId);
                var allow = SecurityService.Default.IsFullControl(4, accountId);
                // An account with full control skips the campaign filter. Otherwise keywords are
                // kept only in campaigns the security service lists, and an empty list means
                // nothing is returned without querying.
                if (!allow)
                {
                    if (beIds.Count() > 0)
                    {
                        sql += " AND PhoenixCampaignId IN (" + beIds.Concat() + ")";
                    }
                    else
                    {
                        return new List<SEMObjectBase>();
                    }
                }
            }

            var results = SQLiteHelper.ReadValues(connString, sql,
                p => SEMObjectBase.LoadFromDataReader(childrenDetailType, p));
            return results;
        }

        /// <summary>
        /// Returns a map from ParentId to the number of its keywords whose LocalStatus is 0, 2, 3
        /// or 4; returns null when the account has no connection string.
        /// </summary>
        public IDictionary<long, int> GetSEMKeywordCount(long accountId)
        {
            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            if (string.IsNullOrEmpty(connString))
                return null;
            var result = new Dictionary<long, int>(5000);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            {
                using (var command = conn.CreateCommand(DbOperationMode.Read))
                {
                    command.CommandText = @"SELECT ParentId,Count(1) AS Count FROM tblPhoenixKeyword WHERE LocalStatus in (0,2,3,4) GROUP BY ParentId";
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // GROUP BY makes each ParentId appear once, so Add cannot meet a
                            // duplicate key; the 5000 capacity only sizes the dictionary up front.
                            result.Add(reader.GetInt64(0), reader.GetInt32(1));
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        #region Common

        /// <summary>
        /// 保存组级别的设置；
        /// </summary>
        public void SaveGroupBidding(long accountId, long taskId,
            AutoPositionGroup group)
        {
            if (group == null) throw new ArgumentNullException("group");

            // Domains and the two account values are serialized before storing, and CreatedAt is
            // set by SQLite to the current time in epoch seconds. Replace into swaps out any
            // existing row that conflicts on the table's unique key instead of failing.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb,
                "replace into tblGroupBidding (AccountId,TaskId,IsEnabled,Domains,MainAccount,ChildAccount,CreatedAt) values(?,?,?,?,?,?,strftime('%s','now'));",
                accountId, taskId, @group.IsEnable, SerializerHelper.Serialize(group.GroupDomain),
                SerializerHelper.Serialize(group.MainAccount), SerializerHelper.Serialize(group.ChildAccount));
        }



        /// <summary>
        /// 获取组级别的设置；
        /// </summary>
        public AutoPositionGroup GetGroupBidding(long accountId, long taskId)
        {
            // Reader indexes 0 to 3 follow the order of the select list below, so the two must
            // change together. IsEnabled is read as an integer and any nonzero value becomes true.
            Func<IDataReader, AutoPositionGroup> handler = reader =>
            {
                var domain = reader.GetString(0);
                var mainAccount = reader.GetString(1);
                var childAccount = reader.GetString(2);
                var isEnable = Convert.ToBoolean(reader.GetInt32(3));
                // Empty MainAccount or ChildAccount strings become null instead of being
                // deserialized, but Domains is always passed to the deserializer.
                return new AutoPositionGroup
                {
                    GroupDomain = SerializerHelper.DeSerialize<string[]>(domain),
                    MainAccount =
                        string.IsNullOrEmpty(mainAccount)
                            ? null
                            : SerializerHelper.DeSerialize<string>(mainAccount),
                    ChildAccount =
                        string.IsNullOrEmpty(childAccount)
                            ? null
                            : SerializerHelper.DeSerialize<string>(childAccount),
                    IsEnable = isEnable
                };
            };
            var groups =
                SQLiteHelper.ReadValues(CommonDbHelper.TaskCommonDb,
                    "select Domains,MainAccount,ChildAccount,IsEnabled from tblGroupBidding where AccountId=? AND TaskId=?",
                    handler, accountId, taskId);
            // Only the first matching row is returned; no row gives null.
            if (groups != null && groups.Any())
                return groups.ElementAt(0);
            return null;
        }

        /// <summary>
        /// 删除组级别的设置；
        /// </summary>
        public void DeleteGroupBidding(long accountId, long taskId)
        {
            // Removes the group settings for one account and task; when nothing matches, the
            // statement does nothing.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb,
                "delete from tblGroupBidding where accountId=? AND TaskId=?", accountId, taskId);
        }

        #endregion

        #region 慢速调价流程的专属设置；
        public void SaveIP(string ip)
        {
            // When no IP row exists, one is inserted; otherwise the update, which has no WHERE
            // clause, sets IP on every row in tblIDCSetting.
            if (GetIP() == null)
            {
                SQLiteHelper.ExecuteNonQuery(CommonDbHelper.CommonDb,
                    "replace into tblIDCSetting(IP) values(?)", ip);
                return;
            }
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.CommonDb,
                    "update tblIDCSetting Set IP=?", ip);
        }

        public string GetIP()
        {
            // GetIP returns the first row's IP, or null when the table is empty, which SaveIP
            // relies on to choose between insert and update.
            var ip = SQLiteHelper.ReadValues(CommonDbHelper.CommonDb, "select IP from tblIDCSetting;", p => p.GetString(0));
            if (ip != null && ip.Any()) return ip.First();
            else return null;
        }

        public void SaveDomains(long accountId, string[] domains, bool specifiedDomainsOnly)
        {
            // Writes the domains as the string given by XmlEncodingUtility.GetDBString together
            // with the flag, always under SearchEngineId 4.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb,
                  "replace into tblAccountDomains(AccountId,SearchEngineId,Domains,SpecifiedDomainsOnly) values(?,4,?,?);",
                  accountId, XmlEncodingUtility.GetDBString(domains, false), specifiedDomainsOnly);
        }

        /// <summary>
        /// This overload leaves SpecifiedDomainsOnly out of the column list; because replace into
        /// removes a conflicting row before inserting, that column then takes the table default
        /// instead of keeping its earlier value.
        /// </summary>
        public void SaveDomains(long accountId, string[] domains)
        {
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb,
                  "replace into tblAccountDomains(AccountId,SearchEngineId,Domains) values(?,4,?);",
                  accountId, XmlEncodingUtility.GetDBString(domains, false));
        }

        /// <summary>
        /// Returns the first stored domains string for the account under SearchEngineId 4, or null
        /// when none is stored.
        /// </summary>
        public string GetDomains(long accountId)
        {
            var domainsList = SQLiteHelper.ReadValues(CommonDbHelper.TaskCommonDb,
                      "select Domains from tblAccountDomains where accountId=? and SearchEngineId=4;",
                      p => p.GetString(0), accountId);
            if (domainsList != null && domainsList.Any()) return domainsList.First();
            return null;
        }

        /// <summary>
        /// The flag is passed by ref and changes only when a row is read; with no rows the caller's
        /// value stays as it was and null is returned.
        /// </summary>
        public string GetDomains(long accountId, ref bool specifiedDomainsOnly)
        {
            var list = new List<string>(10);
            using (var conn = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            {
                using (var command = conn.CreateCommand(DbOperationMode.Read))
                {
                    command.CommandText = @"select Domains,SpecifiedDomainsOnly from tblAccountDomains where accountId=? and SearchEngineId=4;";
                    var para = SQLiteHelper.MakeParam();
                    para.Value = accountId;
                    command.Parameters.Add(para);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(reader.GetString(0));
                            // Each row overwrites the flag, so with several rows the flag comes
                            // from the last one while the returned domains come from the first.
                            specifiedDomainsOnly = reader.GetBoolean(1);
                        }
                    }
                }
            }
            if (list != null && list.Any())
                return list.First();
            return null;
        }

        public string GetMainDomains(long accountId)
        {
            var connStr = ConnectionStringsCache.Get_Phoenix(accountId);
            // Reads openDomains from the account's own database; a database NULL becomes an empty
            // string, and null is returned only when the table has no rows.
            var accounts = SQLiteHelper.ReadValues(connStr, "select openDomains from tblPhoenixAccount", p => p[0] != DBNull.Value ? p.GetString(0) : string.Empty);
            if (accounts != null && accounts.Any())
                return accounts.First();
            return null;
        }

        #endregion

        #region 通用的接口
        


        public void SaveMonitorFolders(long accountId, IEnumerable<MonitorFolderProperty> monitors)
        {
            // Replaces every monitor folder of the account as one unit: the delete and all inserts
            // share one transaction, so a failure before Commit leaves the earlier folders in
            // place.
            using (var conn = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            {
                using (var cmd = conn.CreateCommand(DbOperationMode.Write))
                {
                    using (var txn = conn.BeginTransaction())
                    {
                        cmd.Transaction = txn;
                        cmd.CommandText = "delete from tblMonitor where accountId=?";
                        // This parameter carries the account id. It is added first and stays in
                        // the collection, so it fills both the delete's placeholder and the first
                        // placeholder of the replace below.
                        var monitorDay = SQLiteHelper.MakeParam();
                        cmd.Parameters.Add(monitorDay);
                        monitorDay.Value = accountId;
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "replace into tblMonitor (accountId,id,name,keywordids) values(?,?,?,?)";
                        var mid = SQLiteHelper.MakeParam();
                        var mname = SQLiteHelper.MakeParam();
                        var mkeywordids = SQLiteHelper.MakeParam();
                        // Positional parameters bind in the order they were added, which must
                        // match accountId, id, name, keywordids in the statement.
                        cmd.Parameters.Add(mid);
                        cmd.Parameters.Add(mname);
                        cmd.Parameters.Add(mkeywordids);
                        // An empty sequence of monitors leaves the account with no folders,
                        // because the delete has already run.
                        foreach (var monitor in monitors)
                        {
                            mid.Value = monitor.Id;
                            mname.Value = monitor.Name;
                            // Keyword ids are stored as the string made by Concat, and LoadMonitor
                            // reads them back by splitting on commas.
                            mkeywordids.Value = monitor.KeywordIds.Concat();
                            cmd.ExecuteNonQuery();
                        }
                        txn.Commit();
                    }
                }
            }
        }

        public MonitorFolderProperty[] GetMonitorFolders(long accountId)
        {
            // Each row is mapped by LoadMonitor; the result is null only when ReadValues gives
            // null, and an account without folders gets whatever ReadValues returns for no rows.
            var result = SQLiteHelper.ReadValues(CommonDbHelper.TaskCommonDb,
                "select id,name,keywordids from tblMonitor where accountId=?",
                p => LoadMonitor(p), accountId);
            if (result != null)
                return result.ToArray();
            return null;
        }


        /// <summary>
        /// Fills a folder by column name, case-insensitively, so the select order does not matter;
        /// NULL columns and unknown names are skipped and keep the object's defaults.
        /// </summary>
        private static MonitorFolderProperty LoadMonitor(IDataReader reader)
        {
            var mo = new MonitorFolderProperty();
            for (var i = 0; i < reader.FieldCount; i++)
            {
                if (reader.IsDBNull(i)) continue;
                switch (reader.GetName(i).ToLowerInvariant())
                {
                    case "id":
                        mo.Id = reader.GetInt64(i);
                        break;
                    case "name":
                        mo.Name = reader.GetString(i);
                        break;
                    // Stored keyword ids are split on commas and entries that do not parse as long
                    // are dropped, so "12,abc,7" gives 12 and 7; an empty string leaves KeywordIds
                    // unset.
                    case "keywordids":
                        var keywordIds = reader.GetString(i);
                        if (string.IsNullOrEmpty(keywordIds))
                            break;
                        var list = new List<long>(10);
                        var keywords = keywordIds.Split(',');
                        if (keywords != null && keywords.Any())
                            foreach (var keyword in keywords)
                            {
                                long kid;
                                if (long.TryParse(keyword, out kid))
                                    list.Add(kid);
                            }
                        mo.KeywordIds = list;
                        break;
                }
            }
            return mo;
        }


        public void WriteLog(IEnumerable<AutoPositionLog> logs)
        {
            // Nothing is written for a null or empty batch.
            if (logs == null || !logs.Any()) return;

            string connectionString;
            // The log database is chosen from the first log's TaskId, so every log in the batch
            // goes to that task's database; without a connection string the batch is dropped
            // quietly.
            if (!CommonDbHelper.TryGetTaskLogConnectionString(logs.First().TaskId, out connectionString)) return;

            // Bids are rounded to two decimals by SQLite, so 3.456 is stored as 3.46, and the
            // three times are turned into epoch seconds with strftime.
            const string sql = @"insert into tblLog(TaskId,SearchEngineId,KeywordId,Status,CurrentBid,NewBid,CurrentPositionCode,PositionGoalCode,CreatedAt,CrawlStart,CrawlEnd) values(@TaskId,@SearchEngineId,@KeywordId,@Status,round(@CurrentBid,2),round(@NewBid,2),@CurrentPositionCode,@PositionGoalCode,strftime('%s',@CreatedAt),strftime('%s',@CrawlStart),strftime('%s',@CrawlEnd))";

            // One transaction covers every insert, so the batch is committed all together and none
            // of it is kept if an insert fails first.
            using (var conn = SQLiteConnectionManager.GetConnection(connectionString))
            using (var cmd = conn.CreateCommand(DbOperationMode.Write))
            using (var txn = conn.BeginTransaction())
            {
                cmd.Transaction = txn;
                cmd.CommandText = sql;

                // Named parameters are created once and only their values change for each log, so
                // the statement text is set a single time.
                var pTaskId = SQLiteHelper.MakeParam("@TaskId");
                var pSeId = SQLiteHelper.MakeParam("@SearchEngineId");
                var pKeywordId = SQLiteHelper.MakeParam("@KeywordId");

                var pStatus = SQLiteHelper.MakeParam("@Status");
                var pBid1 = SQLiteHelper.MakeParam("@CurrentBid");
                var pBid2 = SQLiteHelper.MakeParam("@NewBid");


                var pPos1 = SQLiteHelper.MakeParam("@CurrentPositionCode");
                var pPos2 = SQLiteHelper.MakeParam("@PositionGoalCode");


                var pTime = SQLiteHelper.MakeParam("@CreatedAt");
                var p0 = SQLiteHelper.MakeParam("@CrawlStart");
                var p1 = SQLiteHelper.MakeParam("@CrawlEnd");

                cmd.Parameters.Add(pTaskId);
                cmd.Parameters.Add(pSeId);
                cmd.Parameters.Add(pKeywordId);

                cmd.Parameters.Add(pStatus);
                cmd.Parameters.Add(pBid1);
                cmd.Parameters.Add(pBid2);
                cmd.Parameters.Add(pPos1);
                cmd.Parameters.Add(pPos2);
                cmd.Parameters.Add(pTime);
                cmd.Parameters.Add(p0);
                cmd.Parameters.Add(p1);

                foreach (var log in logs)
                {
                    pTaskId.Value = log.TaskId;
                    pSeId.Value = log.SearchEngineId;
                    pKeywordId.Value = log.KeywordId;

                    pStatus.Value = log.Status;
                    pBid1.Value = log.CurrentBid;
                    pBid2.Value = log.NewBid;

                    pPos1.Value = log.CurrentPositionCode;
                    pPos2.Value = log.PositionGoalCode;

                    pTime.Value = log.CreatedTime;
                    p0.Value = log.InputCrawlerTime;
                    p1.Value = log.OutputCrawlerTime;
                    cmd.ExecuteNonQuery();
                }

                txn.Commit();
            }
        }

        public void WriteBiddingStats(int taskId, DataTable summary)
        {
            // Only the first row of summary is read, so the table must have at least one row and
            // the columns named below; Result is optional and becomes null when missing.
            if (summary == null) throw new ArgumentNullException("summary");
            string targetConnectionString;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out targetConnectionString)) return;

            var result = summary.Columns.Contains("Result") ? summary.Rows[0]["Result"] : null;
            // Values are bound by position, and the statement has no column list, so this order
            // must match the column order of tblBiddingSummary.
            var parameters = new object[] 
            {
                taskId,
                summary.Rows[0]["StartTime"],
                summary.Rows[0]["EndTime"],
                summary.Rows[0]["KeywordsCount"],
                summary.Rows[0]["SucceededCount"],
                summary.Rows[0]["FailedCount"],
                summary.Rows[0]["OriginalBid"],
                summary.Rows[0]["CurrentBid"],
                summary.Rows[0]["AscendBid"],
                summary.Rows[0]["DescendBid"],
                summary.Rows[0]["ChangedBid"],
                summary.Rows[0]["Count_PositionAscend"],
                summary.Rows[0]["Count_PositionDescend"],
                summary.Rows[0]["Count_PositionUnchanged"],
                summary.Rows[0]["Count_BidAscend"],
                summary.Rows[0]["Count_BidDescend"],
                summary.Rows[0]["Count_BidUnchanged"],
                result
            };

            // Placeholders bind taskId, the start and end times as epoch seconds, and the fourteen
            // counts and bids, followed by two fixed zeros, the current time and Result: eighteen
            // values for eighteen placeholders.
            const string sql = @"replace into tblBiddingSummary values(?,strftime('%s',?),strftime('%s',?), ?,?,?, ?,?,?, ?,?,?, ?,?,?, ?,?,0,0,strftime('%s','now'),?);";
            SQLiteHelper.ExecuteNonQuery(targetConnectionString, sql, parameters);
        }

        public DataTable GetHistoricalBiddingStats(int taskId, int limitCount)
        {
            // The schema is built before the connection lookup, so an unknown task still gets an
            // empty table with all its columns.
            var dataTable = new DataTable();
            BuildHistoricalBiddingStatsTable(dataTable);

            string connectionString;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString)) return dataTable;

            using (var conn = SQLiteConnectionManager.GetConnection(connectionString))
            using (var cmd = conn.CreateCommand(DbOperationMode.Read))
            {
                // Epoch seconds become date text for DateTime.Parse, and a missing EndTime becomes
                // 9999-12-31 so parsing always has a value. Rows come newest first, at most
                // limitCount of them.
                cmd.CommandText =
                    "select datetime(StartTime,'unixepoch') as StartTime,ifnull(datetime(EndTime,'unixepoch'),datetime('9999-12-31T00:00:00.000')) as EndTime,KeywordsCount,SucceededCount,FailedCount,OriginalBid,CurrentBid,AscendBid,DescendBid,ChangedBid,Count_PositionAscend,Count_PositionDescend,Count_PositionUnchanged,Count_BidAscend,Count_BidDescend,Count_BidUnchanged,Result from tblBiddingSummary where TaskId=? ORDER BY StartTime DESC limit " + limitCount + ";";
                var p = SQLiteHelper.MakeParam();
                cmd.Parameters.Add(p);
                p.Value = taskId;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The value order must match the columns set up by
                        // BuildHistoricalBiddingStatsTable; a NULL Result is stored as 0.
                        dataTable.Rows.Add(
                            DateTime.Parse(reader[0] as string),
                            DateTime.Parse(reader[1] as string),
                            reader.GetInt32(2),
                            reader.GetInt32(3),
                            reader.GetInt32(4),
                            reader.GetFloat(5),
                            reader.GetFloat(6),
                            reader.GetFloat(7),
                            reader.GetFloat(8),
                            reader.GetFloat(9),
                            reader.GetInt32(10),
                            reader.GetInt32(11),
                            reader.GetInt32(12),
                            reader.GetInt32(13),
                            reader.GetInt32(14),
                            reader.GetInt32(15),
                            reader.IsDBNull(16) ? 0 : reader.GetInt32(16));
                    }
                }
            }
            return dataTable;
        }
        #endregion
    }
}
