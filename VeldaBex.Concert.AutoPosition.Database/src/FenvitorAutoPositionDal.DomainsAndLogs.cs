/*
 * Reads and writes the SQLite databases behind auto-positioning: a per-task database for keywords
 * and bidding summaries, a per-account database for objects, keyword counts and prices, a shared
 * task database for domain settings, and a per-task log database. Each method first resolves its
 * connection string, from a task id through CommonDbHelper or from an account id through
 * ConnectionStringsCache. Batch writers open one transaction, reuse one command, rebind its
 * parameter values per item and commit once at the end. Some methods return an empty result when
 * no connection string is found, and others return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Security;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// 360的自动排名数据库操作类
    /// </summary>
    public sealed partial class FenvitorAutoPositionDal
    {
        #region 协议爬虫调用的接口

        /// <summary>
        /// 替换360推广词
        /// </summary>
        /// <param name="keywordsMapping"></param>
        public void UpdeReplaceKeywords(int taskId, IDictionary<long, string> keywordsMapping)
        {
            // A null or empty mapping returns before any connection is opened. Keys are keyword
            // ids and values are the replacement text.
            if (keywordsMapping == null || !keywordsMapping.Any())
            {
                return;
            }

            string dbConnectionString;
            // A task with no connection string is a silent no-op.
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out dbConnectionString))
            {
                return;
            }

            // The command is enlisted in the transaction before use, and every update commits
            // together. An exception before Commit disposes the transaction uncommitted, so none
            // of the updates persist.
            using (var dbWrapper = SQLiteConnectionManager.GetConnection(dbConnectionString))
            using (var command = dbWrapper.CreateCommand(DbOperationMode.Write))
            using (var transaction = dbWrapper.BeginTransaction())
            {
                command.Transaction = transaction;

                command.CommandText = "update tblKeyword set replacekeyword=@replaceKeyword where keywordid=@keywordId";
                // Both parameters are created once and only their values change per entry, so one
                // command serves the whole mapping.
                var paramReplaceKeyword = SQLiteHelper.MakeParam("@replaceKeyword");
                var paramKeywordId = SQLiteHelper.MakeParam("@keywordId");

                command.Parameters.Add(paramReplaceKeyword);
                command.Parameters.Add(paramKeywordId);

                foreach (var json in keywordsMapping)
                {
                    paramReplaceKeyword.Value = json.Value;
                    paramKeywordId.Value = json.Key;
                    // An id with no matching row updates nothing and raises no error.
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
        }
        /// <summary>
        /// 获取关键词ID列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<long> GetKeywords(long accountId, int taskId)
        {
            string dbConnectionString;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out dbConnectionString))
            {
                // An unknown task yields an empty list rather than null.
                return new List<long>();
            }

            // Full rows are materialized through LoadKeyword and then reduced to KeywordId. Only
            // taskId filters the query.
            var sql = new StringBuilder("select TaskId,KeywordId,KeywordName,AccountId,AccountName,CampaignId,CampaignName,CampaignStatus,AdGroupId,AdGroupName,AdGroupStatus,Pause,KeywordStatus,QualityScore,MatchType,Area,Epsilon,Status,PriceProtection,ReachedPositionHandleType,CurrentBid,OriginalBid,LastBid,NewBid,CurrentPosition,PositionType,MinBid,PromotionMaxBid,TopMaxBid,RightMaxBid,DisplayOriginalBid,IsSearchInvalid,OriginalPosition,PcOriginalPositionType,PcPositionType,PcCurrentPosition,PcOriginalPosition from tblKeyword where taskId=?");

            var keywords = dbConnectionString.ReadValues(sql.ToString(), p => LoadKeyword(p, null), taskId);
            // ToList runs the projection now, so callers get a fixed list rather than a deferred
            // query.
            return keywords.Select(p => p.KeywordId).ToList();
        }


        #endregion

        /// <summary>
        /// 被判定为精确匹配的关键词，除掉闭合词尾后若还有不重复的词会被判定为非精确匹配。
        /// </summary>
        private static IEnumerable<AutoPositionKeyword> GetKeywordsWithExactMatchType(IEnumerable<AutoPositionKeyword> keywords)
        {
            // Only MatchType equal to this value counts as exact, and the filter is re-evaluated
            // each time exactMatchKeywords is enumerated.
            int exact = 0x3F;
            var exactMatchKeywords = keywords.Where(p => p.MatchType == exact);
            // Distinct by name runs before ToDictionary so that two exact keywords sharing a name
            // do not throw a duplicate-key error.
            var exactMatchKeywordsMapping = exactMatchKeywords.Distinct(KeywordNameComparer.Default).ToDictionary(p => p.KeywordName);

            // Every exact keyword is kept, including ones whose names repeat.
            IList<AutoPositionKeyword> result = new List<AutoPositionKeyword>(exactMatchKeywords);
            // Except removes the exact keywords by id and also yields each remaining id once.
            // Example: A(exact,"x"), B(other,"x"), C(other,"y") leaves B and C here, and only C is
            // added below, so the result is A, C.
            var others = keywords.Except(exactMatchKeywords, KeywordIdComparer.Default);
            foreach (var other in others)
            {
                if (other != null && other.MatchType != exact)
                {
                    AutoPositionKeyword temp;
                    // A non-exact keyword is kept only when no exact keyword has the same name.
                    if (!exactMatchKeywordsMapping.TryGetValue(other.KeywordName, out temp))
                    {
                        result.Add(other);
                    }
                }
            }
            return result;
        }

        public IEnumerable<SEMObjectBase> GetFenvitorChildrenObjects(
            long accountId,
            IEnumerable<long> parentIds,
            SEMObjectDetailType parentDetailType,
            SEMObjectDetailType childrenDetailType)
        {
            // Empty parents give an empty list, while a missing connection string below gives
            // null, so callers must handle both.
            if (parentIds == null || !parentIds.Any())
            {
                return new List<SEMObjectBase>();
            }

            // {0} and {3} take the enum names of the child and parent detail types, which choose
            // the view and the id column. {1} takes the joined parent ids, and {2} takes the child
            // columns. Rows with LocalStatus 1 are excluded.
            string sql = "select {2} from vwBaseExtended{0} where {3}Id in ({1}) and LocalStatus!=1";
            string parentIdCollection = parentIds.Concat();

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId); ;

            if (String.IsNullOrEmpty(connectionString))
            {
                return null;
            }

            string columns = DBColunmHelper.GetColumnsByObjectDetailType(childrenDetailType);
            sql = string.Format(sql, childrenDetailType, parentIdCollection, columns, parentDetailType);

            //添加组权限
            if ((int)childrenDetailType == (int)SEMObjectDetailType.FenvitorKeywordDetail)
            {
                // Only keyword-detail children are narrowed by campaign. Without full control, the
                // query is limited to the allowed campaigns, and an account with none gets an
                // empty list without a query.
                var allowedCampaignIds = SecurityService.Default.GetAccountCampaignIds((int)SearchEngine.Fenvitor, accountId);
                var isFullControl = VeldaBex.Concert.Security.SecurityService.Default.IsFullControl((int)SearchEngine.Fenvitor, accountId);
                if (!isFullControl)
                {
                    if (allowedCampaignIds.Count() > 0)
                    {
                        sql += " AND FenvitorCampaignId IN (" + allowedCampaignIds.Concat() + ")";
                    }
                    else
                        return new List<SEMObjectBase>();
                }
            }

            // Each row is turned into an object by LoadFromDataReader for the child detail type.
            var children = connectionString.ReadValues(
                sql,
                p => SEMObjectBase.LoadFromDataReader(childrenDetailType, p)
                );

            return children;
        }


        /// <summary>
        /// 查 询 
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns>IDictionary&lt;long, int&gt;//&lt;adgroupId,keywordCount&gt;</returns>
        public IDictionary<long, int> GetSEMKeywordCount(long accountId)
        {
            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            // A missing account database gives null rather than an empty dictionary.
            if (String.IsNullOrEmpty(connectionString)) { return null; }

            IDictionary<long, int> dict = new Dictionary<long, int>(5000);
            using (var dbWrapper = SQLiteConnectionManager.GetConnection(connectionString))
            using (var command = dbWrapper.CreateCommand(DbOperationMode.Read))
            {

                // Only the listed LocalStatus values are counted. GROUP BY makes each ParentId
                // unique, so the Add below cannot hit a duplicate key.
                command.CommandText = "SELECT ParentId,Count(1) AS Count FROM tblFenvitorKeyword WHERE LocalStatus in (0,2,3,4) GROUP BY ParentId";

                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        dict.Add(reader.GetInt64(0), reader.GetInt32(1));
                    }
                }
            }
            return dict;
        }


        /// <summary>
        /// 根据当前出价更新关键词出价
        /// </summary>
        /// <param name="autoPositionKeywords"></param>
        public void UpdateKeywordPrice(IEnumerable<AutoPositionKeyword> autoPositionKeywords)
        {
            // Keywords are grouped by account because each account has its own database. Each
            // group gets its own connection and transaction.
            var groupBys = from autoPositionKeyword in autoPositionKeywords
                           group autoPositionKeyword by autoPositionKeyword.AccountId into newGroup
                           select newGroup;

            foreach (var groupBy in groupBys)
            {
                string connectionString = ConnectionStringsCache.Get_Fenvitor(groupBy.Key);
                using (var db = SQLiteConnectionManager.GetConnection(connectionString))
                {
                    using (var command = db.CreateCommand(DbOperationMode.Write))
                    {
                        using (var transaction = db.BeginTransaction())
                        {
                            command.Transaction = transaction;

                            // NewBid is written to Price for the row whose id equals KeywordId.
                            command.CommandText = "UPDATE tblFenvitorKeyword SET Price=? where id=?";

                            var param1 = SQLiteHelper.MakeParam();
                            var param2 = SQLiteHelper.MakeParam();
                            command.Parameters.Add(param1);
                            command.Parameters.Add(param2);

                            foreach (var autoPositionKeyword in groupBy)
                            {
                                param1.Value = autoPositionKeyword.NewBid;
                                param2.Value = autoPositionKeyword.KeywordId;
                                command.ExecuteNonQuery();
                            }

                            // The commit covers one account only, so a failure in a later group
                            // leaves earlier accounts already committed.
                            transaction.Commit();
                        }
                    }
                }
            }
        }
        public void SaveDomains(long accountId, string[] domains, bool specifiedDomainsOnly)
        {
            // The domains are stored as the string from XmlEncodingUtility.GetDBString, and the
            // search engine id is fixed in the SQL. REPLACE deletes any row that conflicts on a
            // unique key and inserts a new one.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb, "replace into tblAccountDomains(AccountId,SearchEngineId,Domains,SpecifiedDomainsOnly) values(?,4,?,?);", accountId,
                XmlEncodingUtility.GetDBString(domains, false), specifiedDomainsOnly);
        }
        public void SaveDomains(long accountId, string[] domains)
        {
            // This overload omits SpecifiedDomainsOnly, so when REPLACE hits an existing row, that
            // column gets its default instead of keeping the earlier value.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb, "replace into tblAccountDomains(AccountId,SearchEngineId,Domains) values(?,4,?);", accountId,
                XmlEncodingUtility.GetDBString(domains, false));
        }
        public string GetDomains(long accountId)
        {
            // The stored encoded string is returned as it is, without decoding. When several rows
            // match, the first is used, and no row gives null.
            var domainsList = SQLiteHelper.ReadValues(CommonDbHelper.TaskCommonDb, "select Domains from tblAccountDomains where accountId=? and SearchEngineId=4;",
                p => p.GetString(0), accountId);
            if (domainsList != null && domainsList.Any())
            {
                return domainsList.First();
            }
            return null;
        }

        /// <summary>
        /// specifiedDomainsOnly is assigned only when a row is read, so with no row the caller's
        /// value is left unchanged. With several rows, the flag comes from the last row and the
        /// domains from the first.
        /// </summary>
        public string GetDomains(long accountId, ref bool specifiedDomainsOnly)
        {
            List<string> domainsList = new List<string>(10);
            using (var dbWrapper = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            using (var command = dbWrapper.CreateCommand(DbOperationMode.Read))
            {
                command.CommandText = "select Domains,SpecifiedDomainsOnly from tblAccountDomains where accountId=? and SearchEngineId=4;";

                var param = SQLiteHelper.MakeParam();
                param.Value = accountId;
                command.Parameters.Add(param);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        domainsList.Add(reader.GetString(0));
                        specifiedDomainsOnly = reader.GetBoolean(1);
                    }
                }
            }
            if (domainsList != null && domainsList.Any())
            {
                return domainsList.First();
            }
            return null;
        }
        public string GetMainDomains(long accountId)
        {
            var dbConnectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            // The account database is read without a table filter, and the first HospitalName is
            // returned, or null when there are no rows.
            var res = dbConnectionString.ReadValues("select HospitalName  from tblHospitalInfo", p => p.GetString(0));
            if (res != null && res.Any())
            {
                return res.First();
            }
            return null;
        }

        public void WriteLog(IEnumerable<AutoPositionLog> logs)
        {
            if (logs == null || !logs.Any())
            {
                return;
            }

            // The log database is chosen from the first log's TaskId alone. Every log in the batch
            // is written there, whatever its own TaskId.
            var first = logs.First();

            string dbConnectionString;
            if (!CommonDbHelper.TryGetTaskLogConnectionString(first.TaskId, out dbConnectionString))
            {
                return;
            }

            // Bids are rounded to two decimals in SQL. Times are stored as Unix seconds by
            // strftime('%s'), which gives NULL for a null time or a text SQLite cannot parse as a
            // date.
            const string insertSql =
@"insert into tblLog(TaskId,SearchEngineId,KeywordId,Status,CurrentBid,NewBid,CurrentPositionCode,PositionGoalCode,CreatedAt,CrawlStart,CrawlEnd) values(@TaskId,@SearchEngineId,@KeywordId,@Status,round(@CurrentBid,2),round(@NewBid,2),@CurrentPositionCode,@PositionGoalCode,strftime('%s',@CreatedAt),strftime('%s',@CrawlStart),strftime('%s',@CrawlEnd))";

            using (var dbWrapper = SQLiteConnectionManager.GetConnection(dbConnectionString))
            using (var command = dbWrapper.CreateCommand(DbOperationMode.Write))
            using (var transaction = dbWrapper.BeginTransaction())
            {
                command.Transaction = transaction;

                command.CommandText = insertSql;
                var paramTaskId = SQLiteHelper.MakeParam("@TaskId");
                var paramSearchEngineId = SQLiteHelper.MakeParam("@SearchEngineId");
                var paramKeywordId = SQLiteHelper.MakeParam("@KeywordId");
                var paramStatus = SQLiteHelper.MakeParam("@Status");
                var paramCurrentBid = SQLiteHelper.MakeParam("@CurrentBid");
                var paramNewBid = SQLiteHelper.MakeParam("@NewBid");
                var paramCurrentPositionCode = SQLiteHelper.MakeParam("@CurrentPositionCode");
                var paramPositionGoalCode = SQLiteHelper.MakeParam("@PositionGoalCode");
                var paramCreatedTime = SQLiteHelper.MakeParam("@CreatedAt");
                var paramCrawlStartTime = SQLiteHelper.MakeParam("@CrawlStart");
                var paramCrawlEndTime = SQLiteHelper.MakeParam("@CrawlEnd");
                command.Parameters.Add(paramTaskId);
                command.Parameters.Add(paramSearchEngineId);
                command.Parameters.Add(paramKeywordId);
                command.Parameters.Add(paramStatus);
                command.Parameters.Add(paramCurrentBid);
                command.Parameters.Add(paramNewBid);
                command.Parameters.Add(paramCurrentPositionCode);
                command.Parameters.Add(paramPositionGoalCode);
                command.Parameters.Add(paramCreatedTime);
                command.Parameters.Add(paramCrawlStartTime);
                command.Parameters.Add(paramCrawlEndTime);

                // logs is enumerated again here, after Any and First, so a lazily built sequence
                // runs more than once.
                foreach (var log in logs)
                {
                    paramTaskId.Value = log.TaskId;
                    paramSearchEngineId.Value = log.SearchEngineId;
                    paramKeywordId.Value = log.KeywordId;
                    paramStatus.Value = log.Status;
                    paramCurrentBid.Value = log.CurrentBid;
                    paramNewBid.Value = log.NewBid;
                    paramCurrentPositionCode.Value = log.CurrentPositionCode;
                    paramPositionGoalCode.Value = log.PositionGoalCode;
                    paramCreatedTime.Value = log.CreatedTime;
                    paramCrawlStartTime.Value = log.InputCrawlerTime;
                    paramCrawlEndTime.Value = log.OutputCrawlerTime;
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
        }

        #region 竞价统计

        public void WriteBiddingStats(int taskId, DataTable summary)
        {
            // A null summary is an error, but an unknown task returns silently.
            if (summary == null)
            {
                throw new ArgumentNullException("summary");
            }

            string dbConnectionString;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out dbConnectionString))
            {
                return;
            }

            // The statement has no column list, so the values must follow the table's column
            // order. There are 17 bound values (taskId plus 16 summary columns), then two literal
            // zeros and the current time in Unix seconds.
            string sql = "replace into tblBiddingSummary values(?,strftime('%s',?),strftime('%s',?), ?,?,?, ?,?,?, ?,?,?, ?,?,?, ?,?,0,0,strftime('%s','now'));";

            // Only the first row of summary is used. A table with no rows fails at Rows[0]. The columns
            // are the BidStatusDetails names the task manager's summary has.
            object[] values = new object[]{
                        taskId, 
                        summary.Rows[0]["StartTime"], 
                        summary.Rows[0]["EndTime"], 
                        summary.Rows[0]["Total"], 
                        summary.Rows[0]["Finished"], 
                        summary.Rows[0]["Failed"],
                        summary.Rows[0]["Original"], 
                        summary.Rows[0]["Last"], 
                        summary.Rows[0]["Up"], 
                        summary.Rows[0]["Down"], 
                        summary.Rows[0]["TotalChange"],
                        summary.Rows[0]["RankUp"], 
                        summary.Rows[0]["RankDown"], 
                        summary.Rows[0]["NoChangedRank"],
                        summary.Rows[0]["PriceUp"], 
                        summary.Rows[0]["PriceDown"], 
                        summary.Rows[0]["NoChangedPrice"]
                    };

            // REPLACE overwrites an existing row only if the table has a unique key that these
            // values conflict with.
            SQLiteHelper.ExecuteNonQuery(dbConnectionString, sql, values);
        }

        /// <summary>
        /// 根据任务ID获取 竞价统计信息
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DataTable GetHistoricalBiddingStats(int taskId, int limitCount)
        {
            // The columns are defined before the task lookup, so even an unknown task returns a
            // table with the full schema and no rows.
            var result = new DataTable();

            BuildHistoricalBiddingStatsTable(result);

            string dbConnectionString;
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out dbConnectionString))
            {
                return result;
            }

            // A null EndTime becomes 9999-12-31, so an unfinished run still parses as a date. The
            // newest runs come first.
            const string sqlFormat = @"select datetime(StartTime,'unixepoch') as StartTime,ifnull(datetime(EndTime,'unixepoch'),datetime('9999-12-31T00:00:00.000')) as EndTime,KeywordsCount,SucceededCount,FailedCount,OriginalBid,CurrentBid,AscendBid,DescendBid,ChangedBid,Count_PositionAscend,Count_PositionDescend,Count_PositionUnchanged,Count_BidAscend,Count_BidDescend,Count_BidUnchanged,CreatedAt from tblBiddingSummary where TaskId=? ORDER BY StartTime DESC limit ";

            // limitCount is appended to the SQL text as an integer, so only digits (and a possible
            // minus sign) can enter it.
            var sql = sqlFormat + limitCount + ";";

            using (var dbWrapper = SQLiteConnectionManager.GetConnection(dbConnectionString))
            using (var command = dbWrapper.CreateCommand(DbOperationMode.Read))
            {
                command.CommandText = sql;
                var param = SQLiteHelper.MakeParam();
                command.Parameters.Add(param);
                param.Value = taskId;

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Values are added by position, so their order must match the columns made
                        // by BuildHistoricalBiddingStatsTable. The datetime() text is parsed by
                        // DateTime.Parse under the current culture. A null CreatedAt becomes 0.
                        result.Rows.Add(
                            DateTime.Parse(reader[0] as string),
                            DateTime.Parse(reader[1] as string),
                            reader.GetInt32(2),//KeywordsCount
                            reader.GetInt32(3),//SucceededCount
                            reader.GetInt32(4),//FailedCount
                            reader.GetDecimal(5),//OriginalBid
                            reader.GetDecimal(6),//CurrentBid
                            reader.GetDecimal(7),//AscendBid
                            reader.GetDecimal(8),//DescendBid
                            reader.GetDecimal(9),//ChangedBid
                            reader.GetInt32(10),//Count_PositionAscend
                            reader.GetInt32(11),//Count_PositionDescend
                            reader.GetInt32(12),//Count_PositionUnchanged
                            reader.GetInt32(13),//Count_BidAscend
                            reader.GetInt32(14),//Count_BidDescend
                            reader.GetInt32(15),//Count_BidUnchanged
                            reader.IsDBNull(16) ? 0 : reader.GetInt32(16)//CreateTime
                            );
                    }
                }
            }
            return result;
        }

        #endregion

        public void UpdateSEMObjectSingleProperty(long accountId, SEMObjectDetailType objectDetailType,
            IEnumerable<long> objectIds, string propertyName, object propertyValue)
        {
            // Each guard returns silently, so an invalid call changes nothing and reports nothing.
            if (objectIds == null || !objectIds.Any())
            {
                return;
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            // The property name is spliced into the SQL as a column name, so it must be non-empty
            // and contain only letters, digits or underscores. char.IsLetterOrDigit also accepts
            // non-ASCII letters.
            if (!propertyName.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                return;
            }

            string tableName = DBColunmHelper.GetTableByDetailType(objectDetailType);
            StringBuilder sqlBuilder = new StringBuilder("UPDATE ");
            // Example: propertyName "Price" gives "UPDATE <table> SET Price=? WHERE Id IN
            // (<ids>)". Only propertyValue is bound as a parameter, and the same value goes to
            // every listed id.
            sqlBuilder.Append(tableName).Append(" SET ").Append(propertyName).Append("=? WHERE Id IN (")
                .Append(objectIds.Concat()).Append(")");

            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);

            SQLiteHelper.ExecuteNonQuery(connectionString, sqlBuilder.ToString(), propertyValue);
        }

        public void UpdateSEMUserSecret(long semUserId, string question, string answer)
        {
            // An id of 0 is treated as no user, and the call returns without writing.
            if (semUserId == 0)
            {
                return;
            }

            // The question and answer are written to the login database as they are given.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, "update tblFenvitorUser set question=?,answer=? where Id=?;",
                question, answer, semUserId);
        }
    }

}
