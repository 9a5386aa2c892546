/*
 * Stores and reads rank-helper data in SQLite: tasks, task keywords, schedules, domains, monitor
 * folders and rank reports, plus local copies of remote account, campaign, ad group and keyword
 * objects. Most methods open the per-account database through
 * ConnectionStringsCache.Get_Phoenix(accountId); task ids come from the common task database and
 * user rows come from the login database. Sync methods write many rows in one transaction each,
 * reusing one command whose parameter values are reset per row. Lookup methods build SQL text from
 * id lists and permission data from SecurityService, then map rows through
 * LoadKeywordFromSEMObject, whose column order every such query must follow. The only shared state
 * is a static flag that makes NewTaskKeywordReport run its report cleanup once.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.IO;
using VeldaBex.Concert.DbUpgradeManager;
using Dapper;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.SEMObjects;
using Newtonsoft.Json;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Security;
using veldaBex.Search.RankHelper.Entity;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;

#endregion

namespace veldaBex.Search.RankHelper.Data
{
    /// <summary>
    /// Holds no instance fields; each method opens and disposes its own connection, so separate
    /// instances do not interfere, apart from the shared static flag below.
    /// </summary>
    public class RankHelperDal
    {
        /// <summary>
        /// Value assigned to the online service's OnlineTimeOut in SyncSEMObject just before the
        /// remote sync call.
        /// </summary>
        private const int onlinceTimeout = 60000;

        /// <summary>
        /// Starts false and is set true after the first NewTaskKeywordReport call runs
        /// DeleteTaskKeywordReportBeforeToday. Being static, it is shared by all instances and
        /// accounts, so that cleanup runs only for the accountID passed on that first call.
        /// </summary>
        private static bool IsClearTaskKeywordReportDataBeforeToday;

        #region 任务

        /// <summary>
        /// 修改任务名称
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public void RenameTask(TaskEntity entity)
        {
            // Uses positional "?" placeholders, so the object array below must list TaskName
            // before ID to match their order.
            const string sql = "Update RankHelperTask  Set  TaskName=?  Where ID=?";
            object[] obj = { entity.TaskName, entity.ID };
            // The target database is picked from entity.AccountID, so the entity must carry the
            // account that owns the task or the update matches no row.
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(entity.AccountID), sql, obj);
        }

        /// <summary>
        /// 添加任务名称
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int CreateTask(TaskEntity entity)
        {
            // Stays 0 only if an exception is thrown before the id is read; in that case nothing
            // is returned because the exception propagates.
            var lastID = 0;
            using (var conn = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                cmd.Transaction = tran;
                // Inserting NULL into the first column lets SQLite assign the next rowid, and the
                // second column gets the current Unix time in seconds. The trailing select on the
                // same connection returns that new rowid, which ExecuteScalar hands back.
                cmd.CommandText = "insert into tblTask values(null,strftime('%s','now'));select last_insert_rowid();";
                var ret = cmd.ExecuteScalar();
                lastID = Convert.ToInt32(ret);
                // The tblTask rowid is reused as RankHelperTask.ID in the account database, which
                // is how DelTask later finds the row to remove from tblTask.
                const string sql = "insert into RankHelperTask(ID,TaskName,AccountID)  values(?,?,?);";
                object[] obj = { lastID, entity.TaskName, entity.AccountID };
                SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(entity.AccountID), sql, obj);
                // Commit comes after the account-database insert, so if that insert throws, the
                // tblTask insert is never committed.
                tran.Commit();
            }

            return lastID;
        }

        /// <summary>
        /// 获取所有任务
        /// </summary>
        /// <returns></returns>
        public List<TaskEntity> GetTasks()
        {
            // ExecuteList is given no connection string here, so the rows come from whichever
            // database SqlLiteHelper uses by default, not from an account database.
            const string sql = @"select * from  RankHelperTask";
            var dt = new List<TaskEntity>();
            dt = SqlLiteHelper.ExecuteList<TaskEntity>(sql).ToList();
            return dt;
        }

        //根据accountID获取任务
        public List<TaskEntity> GetTasks(long accountID)
        {
            // The account is chosen only through the connection string; the statement has no WHERE
            // clause, so every task row in that account's database is returned.
            const string sql = @"select * from  RankHelperTask";
            var dt = new List<TaskEntity>();
            using (var conn = new SQLiteConnection(ConnectionStringsCache.Get_Phoenix(accountID)))
            {
                // Dapper opens the closed connection itself, maps columns to TaskEntity properties
                // by name and buffers the rows before the using block disposes the connection.
                dt = conn.Query<TaskEntity>(sql).ToList();
            }
            return dt;
        }

        /// <summary>
        /// Removes a task and its dependent rows from the account database (task row, keywords,
        /// schedule, reports), then its id row from the common tblTask table. Each step is its own
        /// call with no shared transaction, so a failure stops the later steps while keeping the
        /// earlier ones.
        /// </summary>
        public void DelTask(int taskID, long accountID)
        {
            const string sqlKeyword = "delete from RankHelperTask where  ID=?;";
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sqlKeyword, taskID);
            const string sqlTask = "delete from RankHelperKeyword where  TaskID=?;";
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sqlTask, taskID);
            const string sqlSchedule = "delete from RankTaskSchedule where  TaskID=?;";
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sqlSchedule, taskID);
            // Passes the int task id to a long parameter; the conversion is implicit.
            DeleteTaskKeywordReportByTaskId(taskID, accountID);

            using (var conn = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                cmd.Transaction = tran;
                // A named parameter is used here instead of "?"; its value is set after Add, which
                // is fine because the command only reads it on ExecuteNonQuery.
                cmd.CommandText = "delete from tblTask where Id=@Id;";
                var p1 = SQLiteHelper.MakeParam("@Id");
                cmd.Parameters.Add(p1);
                p1.Value = taskID;
                cmd.ExecuteNonQuery();
                tran.Commit();
            }
        }

        #endregion

        #region 关键词操作

        //任务关键词添加
        public void InsertKeyword(long taskId, List<KeywordEntity> keywords, long accountID)
        {
            // Column names are bound by Dapper from KeywordEntity property names; the trailing
            // last_insert_rowid() result is discarded because Execute returns only the
            // affected-row count.
            const string sql = @"insert into RankHelperKeyword(
                            ID,
                            TaskID,
                            Keyword,
                            AccountId,
                            CampaignId,
                            AdGroupId
                            )values(
                            @ID,
                            @TaskID,
                            @Keyword,
                            @AccountId,
                            @CampaignId,
                            @AdGroupId );select last_insert_rowid();";

            var connStr = ConnectionStringsCache.Get_Phoenix(accountID);
            using (var conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                // Keywords without a remote id get negative local ids counting down from the
                // lowest negative id already stored. Example: if the smallest stored id is -5, new
                // keywords get -6, -7 and so on; if none are negative, min() yields NULL and
                // numbering starts at -1.
                long minus = -1;
                const string sqlMinus = @"select min(ID) from RankHelperKeyword where ID<0;";
                // This read uses its own call with the connection string rather than conn, and it
                // happens once before the loop, so the starting number is fixed for the whole
                // batch.
                var minusTemp = SQLiteHelper.ExecuteScalar(connStr, sqlMinus, false, null);
                if (minusTemp != null && minusTemp != DBNull.Value)
                {
                    minus = Convert.ToInt64(minusTemp) - 1;
                }
                using (var tran = conn.BeginTransaction())
                {
                    foreach (var item in keywords)
                    {
                        // Keywords with a positive ID keep it, so existing remote keywords are
                        // inserted under their own id. Assigned ids are written back into the
                        // caller's KeywordEntity objects.
                        if (item.ID <= 0)
                        {
                            // The id assignment runs between OnEnter and OnLeave of the lock for
                            // this connection string; the finally block ensures OnLeave runs even
                            // if the assignment throws.
                            var dle = DbLockManager.Get(connStr);
                            dle.OnEnter(false);
                            try
                            {
                                item.ID = minus;
                                minus -= 1;
                            }
                            finally
                            {
                                dle.OnLeave(false);
                            }

                        }
                        conn.Execute(sql, item);
                    }
                    tran.Commit();
                }
            }
        }

        //批量删除关键词，备注：这里不能直接根据任务ID删除SNID为0的关键词记录，因为任务添加时也会添加到关键词表中，到时候管理关键词时SNID还为0
        public void DeleteKeywords(int taskId, IEnumerable<string> keywordIds, long accountID)
        {
            // Dapper expands "in @KeywordIds" into one parameter per element of the sequence it is
            // given.
            const string sql = @"delete from  RankHelperKeyword where TaskId=@TaskId and ID in @KeywordIds ";
            var connStr = ConnectionStringsCache.Get_Phoenix(accountID);
            using (var conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                {
                    // Ids arrive as strings; Convert.ToInt64 throws on non-numeric text before any
                    // delete runs, so nothing is removed in that case.
                    var listKeywordId = keywordIds.Select(c => Convert.ToInt64(c)).ToList();
                    // Sends at most 500 ids per statement to keep the parameter count of each
                    // delete bounded. Example: 1,200 ids go out as batches of 500, 500 and 200,
                    // all inside one transaction.
                    while (listKeywordId.Count() > 0)
                    {
                        var take = listKeywordId.Take(500);
                        conn.Execute(sql, new
                        {
                            TaskId = taskId,
                            KeywordIds = take
                        });
                        // Except is set-based, so it removes the ids just sent and also collapses
                        // duplicates; the loop ends once every distinct id has been sent.
                        listKeywordId = listKeywordId.Except(take).ToList();
                    }
                    tran.Commit();
                }
            }


        }

        /// <summary>
        /// 根据TaskID删除关键词
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="accountID"></param>
        /// <returns></returns>
        public void DeleteKeywords(long taskId, long accountID)
        {
            // Unlike the overload above, this removes every keyword of the task, including rows
            // with negative local ids.
            const string sql = "delete from  RankHelperKeyword where TaskId=?;";
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sql, taskId);

        }

        //获取任务下所有的关键词
        public IEnumerable<KeywordEntity> GetKeywords(long taskId, long accountID)
        {
            // The WHERE clause keeps positive-id rows only when a matching keyword row exists in
            // tblPhoenixKeyword, while negative-id rows created by InsertKeyword are kept even
            // without a match. For those rows the joined columns such as CurrentBid and
            // CampaignName come back NULL.
            const string sql = @"select t.ID,t.TaskID,t.Keyword,t.AccountId,t.CampaignId,t.AdGroupId,k.Pause,k.Status,k.Price as CurrentBid,p.MPriceFactor,
                              p.Name as CampaignName,g.Name as AdGroupName,k.QualityScore,k.MQualityScore,k.IsExact as IsExactMatch,k.MatchType
                                from  RankHelperKeyword t
                              left join tblPhoenixKeyword k on k.Id=t.ID
                              left join tblPhoenixCampaign p on p.Id=k.CampaignId
                              left join tblPhoenixAdGroup g on g.Id=k.ParentId
                             where t.TaskID=@TaskId and ((t.ID>0 and t.ID=k.Id) or t.ID<0);";
            using (var conn = new SQLiteConnection(ConnectionStringsCache.Get_Phoenix(accountID)))
            {
                conn.Query<KeywordEntity>(sql, new { TaskId = taskId });
                // Dapper's default buffered Query materialises the rows before the using block
                // disposes the connection, so the returned sequence can be read afterwards.
                return conn.Query<KeywordEntity>(sql, new { TaskId = taskId });
            }
        }

        #endregion



        #region 账户操作

        //添加账户
        public void InsertAccount(string Account, string Password)
        {
            // The delete-all statement is queued before the insert, so after the call tbl_Account
            // holds only the new row.
            var tran1 = new ArrayList();
            var deleteSql = "delete from tbl_Account ";
            tran1.Add(deleteSql);

            // Values are built into the SQL text; doubling each single quote keeps them inside the
            // string literal, and null becomes an empty string. Example: a'b is written as 'a''b'.
            var insertSql = "insert into tbl_Account(Account,Password) values('" + (Account ?? string.Empty).Replace("'", "''") + "','" + (Password ?? string.Empty).Replace("'", "''") + "')";
            tran1.Add(insertSql);

            SqlLiteHelper.ExecuteSqlTran(tran1);
        }

        //读取账户
        public IEnumerable<AccountEntity> SelectAccount()
        {
            var sql = "select Account,Password from tbl_Account ";
            return SqlLiteHelper.ExecuteList<AccountEntity>(sql);
        }

        /// <summary>
        /// 按adgroupid 获取关键词的数量
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public IDictionary<long, int> GetSEMKeywordCount(long accountId)
        {

            // Returns null, not an empty dictionary, when no connection string is known for the
            // account, so callers must check for null.
            string connString = ConnectionStringsCache.Get_Phoenix(accountId);
            if (string.IsNullOrEmpty(connString))
            {
                return null;
            }
            var result = new Dictionary<long, int>(5000);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadOnly))
            {
                // Counts keyword rows per ParentId, limited to LocalStatus values 0, 2, 3 and 4.
                // GROUP BY makes each ParentId appear once, so Dictionary.Add below meets no
                // duplicate keys.
                cmd.CommandText = "SELECT ParentId,Count(1) AS Count FROM tblPhoenixKeyword WHERE LocalStatus in (0,2,3,4) GROUP BY ParentId";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(reader.GetInt64(0), reader.GetInt32(1));
                    }
                }
            }
            return result;
        }

        //修改账户的密保问题
        public void UpdateSEMUserSecret(long semUserId, string question, string answer)
        {
            // An id of 0 is treated as "no user" and the update is skipped.
            if (semUserId == 0)
            {
                return;
            }
            // The positional values must stay in the order question, answer, Id to match the three
            // "?" placeholders.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, "update tblPhoenixUser set question=?,answer=? where Id=?;", question, answer, semUserId);

        }
        #endregion

        #region 同步账户数据

        ///<summary>
        /// 获取SEM对象的孩子对象集合
        /// </summary>
        /// <param name="parentIds">父对象主键集合</param>
        /// <param name="parentDetailType">父对象详细类型</param>
        /// <param name="childrenDetailType">孩子对象详细类型</param>
        /// <returns>SEM对象的孩子对象集合</returns>
        public IEnumerable<SEMObjectBase> GetPhoenixChildrenObjects(long accountId, IEnumerable<long> parentIds, SEMObjectDetailType parentDetailType, SEMObjectDetailType childrenDetailType)
        {
            // Returns an empty list for null or empty parents, but null further down when the
            // account has no connection string.
            if (parentIds == null || !parentIds.Any())
                return new List<SEMObjectBase>();

            // Placeholders: {0} is the child type name appended to the view name, {1} the parent
            // id list, {2} the child columns and {3} the parent type name used as the id column
            // prefix. Example: children PhoenixAdGroup with parent PhoenixCampaign gives "from
            // vwBaseExtendedPhoenixAdGroup where PhoenixCampaignId in (...)"; string.Format
            // renders enum values by name.
            const string sqlFormat = @"select {2} from vwBaseExtended{0} where {3}Id in ({1}) and LocalStatus!=1";
            var parentIdsVal = CuteHelper.Concat(parentIds);
            string connString = ConnectionStringsCache.Get_Phoenix(accountId);
            if (string.IsNullOrEmpty(connString))
            {
                return null;
            }
            var columns = PhoenixDBHelper.GetColumns(childrenDetailType);

            var sql = string.Format(sqlFormat, childrenDetailType, parentIdsVal, columns, parentDetailType);

            // Permission filtering applies only when campaigns are requested; for other child
            // types the parent ids are used as given.
            if (childrenDetailType == SEMObjectDetailType.PhoenixCampaign)
            {
                //权限过滤
                var allowedCampaignIds = SecurityService.Default.GetAccountCampaignIds(SearchEngine.Phoenix, accountId);
                var hasFullControl = SecurityService.Default.IsFullControl(SearchEngine.Phoenix, accountId);

                if (hasFullControl == false)
                {
                    // A user without full control and with no allowed campaigns gets an empty list
                    // without the query running.
                    if (allowedCampaignIds.Count() > 0)
                    {
                        // Appended after "LocalStatus!=1", so the campaign filter is combined with
                        // it by AND.
                        sql += " AND PhoenixCampaignId IN (" + CuteHelper.Concat(allowedCampaignIds) + ")";
                    }
                    else
                    {
                        return new List<SEMObjectBase>();
                    }
                }
            }

            // Each row becomes the concrete object type for childrenDetailType through
            // SEMObjectBase.LoadFromDataReader.
            return SQLiteHelper.ReadValues<SEMObjectBase>(connString, sql, (reader) =>
                SEMObjectBase.LoadFromDataReader(childrenDetailType, reader));
        }
        ///<summary>
        /// 同步关键词
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="list">关键词集合</param>
        /// <returns>影响的行数</returns>
        public int SaveKeywords(long accountId, IEnumerable<KeywordProperty> list)
        {
            // Collects the keywords that get LocalStatus 2 below; after the main loop they are
            // written a second time into tblPhoenixKeyword_bak.
            var json = new List<KeywordProperty>();

            // REPLACE deletes any row that conflicts on a unique key and inserts the new one, so a
            // synced keyword overwrites the whole local row. LastUpdateTime is set by SQLite to
            // local time in Unix seconds.
            const string keywordSql = @"replace into [tblPhoenixKeyword](Id,Keyword,Price,Status,MatchType,Pause,ParentId,CampaignId,LocalStatus,LocalState,LastUpdateTime,QualityScore,MQualityScore,trackingID,IsExact,LinkUrl,MobileLinkUrl,PcQScore,MQScore) 
                                                  values(@Id,@Keyword,@Price,@Status,@MatchType,@Pause,@ParentId,@CampaignId,@LocalStatus,@LocalState,strftime('%s','now','localtime'),@QualityScore,@MQualityScore,@trackingID,@IsExact,@LinkUrl,@MobileLinkUrl,@PcQScore,@MQScore);";


            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            var result = 0;
            // One transaction covers both the main table and the backup table, so both are
            // committed together or not at all.
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                cmd.Transaction = tran;
                cmd.CommandText = keywordSql;
                // Parameters are created once and only their values change per keyword, so the
                // same command is executed repeatedly inside the transaction.
                var p1 = SQLiteHelper.MakeParam("@Id");
                cmd.Parameters.Add(p1);
                var p2 = SQLiteHelper.MakeParam("@Keyword");
                cmd.Parameters.Add(p2);
                var p3 = SQLiteHelper.MakeParam("@Price");
                cmd.Parameters.Add(p3);
                var p4 = SQLiteHelper.MakeParam("@Status");
                cmd.Parameters.Add(p4);
                var p5 = SQLiteHelper.MakeParam("@MatchType");
                cmd.Parameters.Add(p5);
                var p6 = SQLiteHelper.MakeParam("@Pause");
                cmd.Parameters.Add(p6);
                var p7 = SQLiteHelper.MakeParam("@ParentId");
                cmd.Parameters.Add(p7);
                var p8 = SQLiteHelper.MakeParam("@CampaignId");
                cmd.Parameters.Add(p8);
                var p9 = SQLiteHelper.MakeParam("@LocalStatus");
                cmd.Parameters.Add(p9);
                var p10 = SQLiteHelper.MakeParam("@LocalState");
                cmd.Parameters.Add(p10);
                var p11 = SQLiteHelper.MakeParam("@QualityScore");
                cmd.Parameters.Add(p11);
                var MQScore = SQLiteHelper.MakeParam("@MQualityScore");
                cmd.Parameters.Add(MQScore);
                var p12 = SQLiteHelper.MakeParam("@trackingID");
                cmd.Parameters.Add(p12);
                var p13 = SQLiteHelper.MakeParam("@IsExact");
                cmd.Parameters.Add(p13);
                var p14 = SQLiteHelper.MakeParam("@LinkUrl");
                cmd.Parameters.Add(p14);
                var p15 = SQLiteHelper.MakeParam("@MobileLinkUrl");
                cmd.Parameters.Add(p15);
                var p16 = SQLiteHelper.MakeParam("@PcQScore");
                cmd.Parameters.Add(p16);
                var p17 = SQLiteHelper.MakeParam("@MQScore");
                cmd.Parameters.Add(p17);
                foreach (var k in list)
                {
                    string trackingId = string.Empty;
                    string linkUrl = string.Empty;
                    string mobileUrl = string.Empty;
                    // ExtractDestinationURL returns the URL stored in LinkUrl and sets linkUrl
                    // through its out argument; the mobile call does the same for MobileLinkUrl.
                    string urlResult = ObjectExtensionUtils.ExtractDestinationURL(accountId, (int)SEMObjectDetailType.PhoenixKeyword, SearchEngine.Phoenix, k.LinkUrl, out linkUrl);
                    string mobileUlrResult = ObjectExtensionUtils.ExtractDestinationURL(accountId, (int)SEMObjectDetailType.PhoenixKeyword, SearchEngine.Phoenix, k.MobileLinkUrl, out mobileUrl);
                    // trackingId takes the PC out value and falls back to the mobile one. Example:
                    // PC out empty and mobile out "m" gives trackingId "m"; if both are set, the
                    // PC value wins.
                    if (!string.IsNullOrEmpty(linkUrl))
                    {
                        trackingId = linkUrl;
                    }
                    if (!string.IsNullOrEmpty(mobileUrl) && string.IsNullOrEmpty(trackingId))
                    {
                        trackingId = mobileUrl;
                    }
                    p1.Value = k.KeywordId;
                    p2.Value = k.KeywordName;
                    // double.Parse throws on an empty or non-numeric Bid; the exception leaves the
                    // loop before Commit, so none of the batch is committed.
                    p3.Value = double.Parse(k.Bid);
                    p4.Value = k.Status;
                    p5.Value = k.MatchType;
                    p6.Value = k.PauseStatus;
                    p7.Value = k.AdgroupId;
                    p8.Value = k.CampaignId;
                    // LocalStatus becomes 2 and the keyword is queued for the backup table only
                    // when both returned URLs are non-empty and exactly one of the two out values
                    // is non-empty. Any other combination stores STATUS.NORMAL.
                    if (!string.IsNullOrEmpty(urlResult) && !string.IsNullOrEmpty(mobileUlrResult) && !string.IsNullOrEmpty(linkUrl) && string.IsNullOrEmpty(mobileUrl))
                    {
                        p9.Value = 2;
                        json.Add(k);
                    }
                    else if (!string.IsNullOrEmpty(urlResult) && !string.IsNullOrEmpty(mobileUlrResult) && string.IsNullOrEmpty(linkUrl) && !string.IsNullOrEmpty(mobileUrl))
                    {
                        p9.Value = 2;
                        json.Add(k);
                    }
                    else
                    {
                        p9.Value = (int)STATUS.NORMAL;
                    }

                    p10.Value = (int)STATUS.NORMAL;
                    p11.Value = k.PCQualityScore;
                    MQScore.Value = k.MobileQualityScore;
                    if (!string.IsNullOrEmpty(trackingId))
                    {
                        p12.Value = trackingId;
                    }
                    else
                    {
                        p12.Value = DBNull.Value;
                    }
                    // ExactPhrase is stored as given here, while the backup loop converts it to a
                    // bool first.
                    p13.Value = k.ExactPhrase;//是否精确匹配
                    p14.Value = urlResult;//pc端点击url
                    p15.Value = mobileUlrResult;//移动端点击url
                    p16.Value = k.PcQScore;//本地关键词表上的PC端质量度
                    p17.Value = k.MQScore;//本地关键词表上的移动端质量度
                    // The returned total adds the counts reported for every execution, backup rows
                    // included.
                    result += cmd.ExecuteNonQuery();
                }

                if (json.Any())
                {
                    // Only the table name changes; the parameter objects already on the command
                    // are reused with new values.
                    cmd.CommandText = @"replace into [tblPhoenixKeyword_bak](Id,Keyword,Price,Status,MatchType,Pause,ParentId,CampaignId,LocalStatus,LocalState,LastUpdateTime,QualityScore,MQualityScore,trackingID,IsExact,LinkUrl,MobileLinkUrl,PcQScore,MQScore) 
                                                  values(@Id,@Keyword,@Price,@Status,@MatchType,@Pause,@ParentId,@CampaignId,@LocalStatus,@LocalState,strftime('%s','now','localtime'),@QualityScore,@MQualityScore,@trackingID,@IsExact,@LinkUrl,@MobileLinkUrl,@PcQScore,@MQScore);";
                    foreach (var k in json)
                    {
                        string trackingId = string.Empty;
                        string linkUrl = string.Empty;
                        string mobileUrl = string.Empty;
                        // URLs are extracted again for each queued keyword because only the
                        // KeywordProperty objects were kept in the list.
                        string urlResult = ObjectExtensionUtils.ExtractDestinationURL(accountId, (int)SEMObjectDetailType.PhoenixKeyword, SearchEngine.Phoenix, k.LinkUrl, out linkUrl);
                        string mobileUlrResult = ObjectExtensionUtils.ExtractDestinationURL(accountId, (int)SEMObjectDetailType.PhoenixKeyword, SearchEngine.Phoenix, k.MobileLinkUrl, out mobileUrl);
                        if (!string.IsNullOrEmpty(linkUrl))
                        {
                            trackingId = linkUrl;
                        }
                        if (!string.IsNullOrEmpty(mobileUrl) && string.IsNullOrEmpty(trackingId))
                        {
                            trackingId = mobileUrl;
                        }
                        p1.Value = k.KeywordId;
                        p2.Value = k.KeywordName;
                        p3.Value = double.Parse(k.Bid);
                        p4.Value = k.Status;
                        p5.Value = k.MatchType;
                        p6.Value = k.PauseStatus;
                        p7.Value = k.AdgroupId;
                        p8.Value = k.CampaignId;
                        // Backup rows always get LocalStatus STATUS.NORMAL, unlike the 2 written
                        // to the main table for the same keyword.
                        p9.Value = (int)STATUS.NORMAL;
                        p10.Value = (int)STATUS.NORMAL;
                        p11.Value = k.PCQualityScore;
                        MQScore.Value = k.MobileQualityScore;
                        if (!string.IsNullOrEmpty(trackingId))
                        {
                            p12.Value = trackingId;
                        }
                        else
                        {
                            p12.Value = DBNull.Value;
                        }
                        p13.Value = (k.ExactPhrase == 0) ? false : true;
                        p14.Value = urlResult;//pc端点击url
                        p15.Value = mobileUlrResult;//移动端点击url
                        p16.Value = k.PcQScore;//本地关键词表上的PC端质量度
                        p17.Value = k.MQScore;//本地关键词表上的移动端质量度
                        result += cmd.ExecuteNonQuery();
                    }
                }

                tran.Commit();
            }
            return result;
        }

        /// <summary>
        /// 修改保存账户
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool SaveAccount(long accountID, com.phoenix.vLatest.AccountInfoType info)
        {

            var connString = ConnectionStringsCache.Get_Phoenix(accountID);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            {
                // Id and ParentID both take the account id, and LastUpdateTime and
                // LastDownloadDate are both set by SQLite to local time in Unix seconds; REPLACE
                // leaves a single row per account id.
                cmd.CommandText = "replace into [tblPhoenixAccount](LocalStatus,LocalState,LastUpdateTime,Id,ParentID,RegionTarget,Budget,Cost,Payment,Balance,OpenDomains,Type,ExcludeIp,LastDownloadDate,budgetType,WeeklyBudget,RegDomain) values(@LocalStatus,@LocalState,strftime('%s','now','localtime'),@Id,@ParentID,@RegionTarget,@Budget,@Cost,@Payment,@Balance,@OpenDomains,@Type,@ExcludeIp,strftime('%s','now','localtime'),@budgetType,@WeeklyBudget,@RegDomain);";
                var p1 = SQLiteHelper.MakeParam("@LocalStatus");
                cmd.Parameters.Add(p1);
                var p2 = SQLiteHelper.MakeParam("@LocalState");
                cmd.Parameters.Add(p2);
                var p3 = SQLiteHelper.MakeParam("@LastUpdateTime");

                var p5 = SQLiteHelper.MakeParam("@Id");
                cmd.Parameters.Add(p5);
                var p6 = SQLiteHelper.MakeParam("@ParentID");
                cmd.Parameters.Add(p6);
                var p7 = SQLiteHelper.MakeParam("@RegionTarget");
                cmd.Parameters.Add(p7);
                var p8 = SQLiteHelper.MakeParam("@Budget");
                cmd.Parameters.Add(p8);
                var p9 = SQLiteHelper.MakeParam("@Cost");
                cmd.Parameters.Add(p9);
                var p10 = SQLiteHelper.MakeParam("@Payment");
                cmd.Parameters.Add(p10);
                var p11 = SQLiteHelper.MakeParam("@Balance");
                cmd.Parameters.Add(p11);
                var p12 = SQLiteHelper.MakeParam("@OpenDomains");
                cmd.Parameters.Add(p12);
                var p13 = SQLiteHelper.MakeParam("@Type");
                cmd.Parameters.Add(p13);
                var p14 = SQLiteHelper.MakeParam("@ExcludeIp");
                cmd.Parameters.Add(p14);

                var budgetType = SQLiteHelper.MakeParam("@budgetType");
                cmd.Parameters.Add(budgetType);

                var weeklyBudget = SQLiteHelper.MakeParam("@WeeklyBudget");
                cmd.Parameters.Add(weeklyBudget);

                var p15 = SQLiteHelper.MakeParam("@RegDomain");
                cmd.Parameters.Add(p15);

                p1.Value = (int)STATUS.NORMAL;
                p2.Value = (int)STATUS.NORMAL;
                p3.Value = DateTime.Now;
                p5.Value = accountID;
                p6.Value = accountID;
                // Region ids are joined with commas and wrapped in brackets. Example: regionTarget
                // {1, 2} becomes "[1,2]"; a null or empty array stores "".
                var regionTarget = info.regionTarget == null ? null : String.Join(",", info.regionTarget.Select(t => t.ToString()).ToArray());
                p7.Value = string.IsNullOrEmpty(regionTarget) ? "" : "[" + regionTarget + "]";
                // The budget is written only when the budgetSpecified flag says the value is
                // present.
                if (info.budgetSpecified)
                {
                    p8.Value = info.budget;
                }
                else
                {
                    p8.Value = null;
                }
                p9.Value = info.cost;
                p10.Value = info.payment;
                p11.Value = info.balance;
                // Null arrays store "" rather than NULL; GetMainDomains later reads openDomains
                // back from this table.
                p12.Value = info.openDomains == null ? "" : String.Join(",", info.openDomains);
                p13.Value = 1;
                p14.Value = info.excludeIp == null ? "" : String.Join(",", info.excludeIp);

                budgetType.Value = info.budgetType;

                // Weekly budget values are comma-joined without brackets, unlike RegionTarget.
                weeklyBudget.Value = info.weeklyBudget == null ? "" :
                    String.Join(",", info.weeklyBudget.Select(w => w.ToString()).ToArray());

                p15.Value = info.regDomain;
                // Returns true when SQLite reports at least one changed row.
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        ///<summary>
        /// 根据推广计划ID删除记录
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="campaignId">推广计划Id</param>
        public void DelCampaign(long accountId, long campaignId)
        {
            // The campaign id is inserted into the SQL text by string.Format; as a long it renders
            // as a plain number.
            const string KeywordSql = @"delete from tblPhoenixKeyword  where Id in 
                                          (select tblPhoenixKeyword.Id from tblPhoenixKeyword join tblPhoenixAdGroup on tblPhoenixAdGroup.Id=tblPhoenixKeyword.ParentId
                                          join tblPhoenixCampaign on tblPhoenixCampaign.Id=tblPhoenixAdGroup.ParentID
                                          where tblPhoenixCampaign.Id={0} )";
            // This delete finds its ids through tblPhoenixKeyword, so it must run while those
            // keyword rows still exist.
            const string BakKeywordSql = @"delete from tblPhoenixKeyword_bak  where Id in 
                                          (select tblPhoenixKeyword.Id from tblPhoenixKeyword join tblPhoenixAdGroup on tblPhoenixAdGroup.Id=tblPhoenixKeyword.ParentId
                                          join tblPhoenixCampaign on tblPhoenixCampaign.Id=tblPhoenixAdGroup.ParentID
                                          where tblPhoenixCampaign.Id={0} )";

            const string AdGroupSql = @"delete from tblPhoenixAdGroup where Id in 
                                 (select tblPhoenixAdGroup.Id from  tblPhoenixAdGroup 
                                 join tblPhoenixCampaign on tblPhoenixCampaign.Id=tblPhoenixAdGroup.ParentID
                                 where tblPhoenixCampaign.Id={0})";

            const string CampaignSql = @"delete from tblPhoenixCampaign where tblPhoenixCampaign.Id={0}";

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                // Order is backup keywords, keywords, ad groups, then the campaign: each subquery
                // joins through the next level up, so deleting a parent first would leave its
                // children unmatched and undeleted.
                cmd.CommandText = string.Format(BakKeywordSql, campaignId);
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format(KeywordSql, campaignId);
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format(AdGroupSql, campaignId);
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format(CampaignSql, campaignId);
                cmd.ExecuteNonQuery();
                tran.Commit();
            }
        }

        ///<summary>
        /// 同步推广计划
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="list">推广计划集合</param>
        /// <returns>影响条数</returns>
        public int SaveCampaign(long accountId, IEnumerable<CampaignProperty> list)
        {
            var result = 0;

            // @pid is bound to the account id, so every campaign row gets the account as its
            // ParentId.
            const string sqlFormat = @"replace into [tblPhoenixCampaign](Id,Name,Status,Pause,Budget,RegionTarget,MPriceFactor,DeviceType,LocalStatus,LocalState,LastUpdateTime,ParentId,ExcludeIP,ExcludeWord,ShowProb,Schedule,ExactNegativeWords)
                                                values(@Id,@Name,@Status,@Pause,@Budget,@RegionTarget,@MPriceFactor,@DeviceType,@LocalStatus,@LocalState,strftime('%s','now','localtime'),@pid,@ExcludeIP,@ExcludeWord,@ShowProb,@Schedule,@ExactNegativeWords);";

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sqlFormat;
                var p1 = SQLiteHelper.MakeParam("@Id");
                cmd.Parameters.Add(p1);
                var p2 = SQLiteHelper.MakeParam("@Name");
                cmd.Parameters.Add(p2);
                var p3 = SQLiteHelper.MakeParam("@Status");
                cmd.Parameters.Add(p3);
                var p4 = SQLiteHelper.MakeParam("@Pause");
                cmd.Parameters.Add(p4);
                var p5 = SQLiteHelper.MakeParam("@Budget");
                cmd.Parameters.Add(p5);
                var p6 = SQLiteHelper.MakeParam("@RegionTarget");
                cmd.Parameters.Add(p6);
                var p7 = SQLiteHelper.MakeParam("@MPriceFactor");
                cmd.Parameters.Add(p7);
                var p8 = SQLiteHelper.MakeParam("@DeviceType");
                cmd.Parameters.Add(p8);
                var p9 = SQLiteHelper.MakeParam("@LocalStatus");
                cmd.Parameters.Add(p9);
                var p10 = SQLiteHelper.MakeParam("@LocalState");
                cmd.Parameters.Add(p10);
                var p11 = SQLiteHelper.MakeParam("@pid");
                cmd.Parameters.Add(p11);
                var p12 = SQLiteHelper.MakeParam("@ExcludeIP");
                cmd.Parameters.Add(p12);
                var p13 = SQLiteHelper.MakeParam("@ExcludeWord");
                cmd.Parameters.Add(p13);
                var p14 = SQLiteHelper.MakeParam("@ShowProb");
                cmd.Parameters.Add(p14);
                var p15 = SQLiteHelper.MakeParam("@Schedule");
                cmd.Parameters.Add(p15);
                var p16 = SQLiteHelper.MakeParam("@ExactNegativeWords");
                cmd.Parameters.Add(p16);
                foreach (var k in list)
                {
                    p1.Value = k.CampaignId;
                    p2.Value = k.CampaignName;
                    p3.Value = k.Status;
                    p4.Value = k.PauseStatus;
                    p5.Value = k.Budget;
                    try
                    {
                        p6.Value = VeldaBex.Concert.Phoenix.OnlineProvider.Common.RegionMapping.ConvertAjaxRegionStringToAPIString(k.Region);
                    }
                    catch (Exception)
                    {
                        //地域解析失败时忽略
                    }
                    // Empty text stores 1; otherwise the text is parsed and rounded to two
                    // decimals with Math.Round's default to-even rule. Example: "1.256" stores
                    // 1.26 and "0.125" stores 0.12. float.Parse throws on bad text, which aborts
                    // the batch before Commit.
                    p7.Value = string.IsNullOrEmpty(k.MPriceFactor) ? 1 : Math.Round(float.Parse(k.MPriceFactor), 2);
                    p8.Value = k.DeviceType;
                    p9.Value = (int)STATUS.NORMAL;
                    p10.Value = (int)STATUS.NORMAL;
                    p11.Value = accountId;
                    // Null arrays become an empty string; otherwise the items are comma-joined,
                    // for example ["a","b"] stores "a,b".
                    var ip = string.Join(",", k.Ipblack ?? new string[0]);
                    p12.Value = ip;
                    var word = string.Join(",", k.Negative ?? new string[0]);
                    p13.Value = word;
                    p14.Value = k.Showprob;
                    // ConvertSchedule returns "[]" when no schedule entry was produced, and that
                    // case stores NULL instead of the empty JSON array.
                    if (ConvertSchedule(k.Plancyc) == "[]")
                    {
                        p15.Value = DBNull.Value;
                    }
                    else
                    {
                        p15.Value = ConvertSchedule(k.Plancyc);
                    }
                    var accurateNegative = string.Join(",", k.AccurateNegative ?? new string[0]);
                    p16.Value = accurateNegative;
                    result += cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
            return result;
        }
        ///<summary>
        /// 同步推广组
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="planID">推广计划Id</param>
        /// <param name="list">推广组集合</param>
        /// <returns>影响条数</returns>
        public int SaveAdGroup(long accountId, long planID, IEnumerable<AdgroupProperty> list)
        {
            var result = 0;

            const string sqlFormat = @"replace into [tblPhoenixAdGroup](Id,Name,Pause,Status,ParentId,LocalStatus,LocalState,LastUpdateTime,MaxPrice,ExcludeWord) values(@Id,@Name,@Pause,@Status,@ParentId,@LocalStatus,@LocalState,strftime('%s','now','localtime'),@MaxPrice,@ExcludeWord);";

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sqlFormat;
                var p1 = SQLiteHelper.MakeParam("@Id");
                cmd.Parameters.Add(p1);
                var p2 = SQLiteHelper.MakeParam("@Name");
                cmd.Parameters.Add(p2);
                var p3 = SQLiteHelper.MakeParam("@Pause");
                cmd.Parameters.Add(p3);
                var p4 = SQLiteHelper.MakeParam("@MaxPrice");
                cmd.Parameters.Add(p4);
                var p5 = SQLiteHelper.MakeParam("@Status");
                cmd.Parameters.Add(p5);
                var p6 = SQLiteHelper.MakeParam("@ParentId");
                cmd.Parameters.Add(p6);
                var p7 = SQLiteHelper.MakeParam("@LocalStatus");
                cmd.Parameters.Add(p7);
                var p8 = SQLiteHelper.MakeParam("@LocalState");
                cmd.Parameters.Add(p8);
                var p9 = SQLiteHelper.MakeParam("@ExcludeWord");
                cmd.Parameters.Add(p9);
                foreach (var k in list)
                {
                    p1.Value = k.Id;
                    p2.Value = k.Name;
                    p3.Value = k.PauseStatus;
                    p4.Value = k.Bid;
                    p5.Value = k.Status;
                    // Every ad group in the list is stored under planID, whatever the
                    // AdgroupProperty objects themselves hold.
                    p6.Value = planID;
                    p7.Value = (int)STATUS.NORMAL;
                    p8.Value = (int)STATUS.NORMAL;
                    var word = string.Join(",", k.Negative ?? new string[0]);
                    // A joined value of exactly "[]", as from a single element "[]", is stored as
                    // an empty string.
                    p9.Value = word == "[]" ? "" : word;
                    result += cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
            return result;
        }
        ///<summary>
        /// 同步关键词实效
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="list">关键词集合</param>
        /// <returns>影响条数</returns>
        public int SaveKeywordPerfs(long accountId, IEnumerable<KeywordProperty> list)
        {
            var result = 0;

            // REPLACE keeps one performance row per conflicting key, so re-syncing a keyword
            // overwrites its previous figures.
            const string sqlFormat = @"replace into [tblKeywordPerf](KeywordId,Show,Click,Cost,Conversion,AvgPrice) values(@KeywordId,@Show,@Click,@Cost,@Conversion,@AvgPrice);";

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sqlFormat;
                var p1 = SQLiteHelper.MakeParam("@KeywordId");
                cmd.Parameters.Add(p1);
                var p2 = SQLiteHelper.MakeParam("@Show");
                cmd.Parameters.Add(p2);
                var p3 = SQLiteHelper.MakeParam("@Click");
                cmd.Parameters.Add(p3);
                var p4 = SQLiteHelper.MakeParam("@Cost");
                cmd.Parameters.Add(p4);
                var p5 = SQLiteHelper.MakeParam("@Conversion");
                cmd.Parameters.Add(p5);
                var p6 = SQLiteHelper.MakeParam("@AvgPrice");
                cmd.Parameters.Add(p6);
                foreach (var k in list)
                {
                    p1.Value = k.KeywordId;
                    p2.Value = k.Show;
                    p3.Value = k.Click;
                    p4.Value = k.Cost;
                    p5.Value = k.Conversion;
                    p6.Value = k.AvgPrice;
                    result += cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
            return result;
        }

        /// <summary>
        /// 转换客户端推广计划的分日投放设置到平台预期的格式
        /// </summary>
        /// <param name="ajax">["0950",0:],["0"...]</param>
        private string ConvertSchedule(List<string[]> ajax)
        {
            // Each entry holds two numeric strings; the hundreds and above give the week day and
            // the last two digits give the hour. Example: ["105","118"] gives d1=105, c1=1,
            // startTime 5, endTime 18 and weekDay "1".
            var listSchedule = new List<ScheduleTypeSchedule>();


            foreach (var a in ajax)
            {
                // Null entries are skipped; a non-null entry needs at least two elements, and
                // int.Parse throws on non-numeric text.
                if (a != null)
                {
                    var o = new ScheduleTypeSchedule();
                    var d1 = int.Parse(a[0]);
                    var d2 = int.Parse(a[1]);
                    var c1 = d1 / 100;
                    o.startTime = d1 - c1 * 100;
                    // The end value is reduced by the start's day part, so both times share the
                    // start entry's week day.
                    o.endTime = d2 - c1 * 100;
                    // An entry whose start equals its end ends the loop, so entries after it are
                    // not read.
                    if (o.endTime == o.startTime)
                        break;

                    o.weekDay = c1.ToString();
                    listSchedule.Add(o);
                }

            }
            // After serialising, every double quote is removed. Example: the entry above becomes
            // [{weekDay:1,startTime:5,endTime:18}], and an empty list becomes "[]", which
            // SaveCampaign checks for.
            return
                JsonConvert.SerializeObject(listSchedule.Select(t => new { weekDay = t.weekDay, startTime = t.startTime, endTime = t.endTime }),
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }).Replace("\"", "");
        }


        #region private
        /// <summary>
        /// Builds a quoted, comma-separated list for an SQL IN clause: null or empty items are
        /// skipped and single quotes are doubled. Example: ["a","","b'c"] gives 'a','b''c'. If
        /// every item is empty the result is "", and SQLite accepts the empty list "in ()" as
        /// matching nothing.
        /// </summary>
        private static string ConcatString(IEnumerable<string> texts)
        {
            if (texts == null || !texts.Any()) return string.Empty;

            var sb = new StringBuilder(texts.Count());

            var e = texts.GetEnumerator();
            // The first MoveNext is not checked because Any() above has already shown there is at
            // least one item.
            e.MoveNext();

            while (true)
            {
                if (!String.IsNullOrEmpty(e.Current))
                {
                    if (sb.Length > 0) sb.Append(',');
                    sb.Append("'");
                    sb.Append(e.Current.Replace("'", "''"));
                    sb.Append("'");
                }
                if (e.MoveNext() == false) break;
            }
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// 获取关键词信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="objectIds"></param>
        /// <param name="objectDetailType"></param>
        /// <param name="keywordTexts"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetAfsKeywords(long accountId,
            IEnumerable<long> objectIds,
            SEMObjectDetailType objectDetailType,
            IEnumerable<string> keywordTexts)
        {
            // Account ids 0 and -1 are treated as no account and give an empty list.
            if (accountId == -1 || accountId == 0)
            {
                return new List<KeywordEntity>();
            }

            //权限过滤
            var allowedCampaignIds = SecurityService.Default.GetAccountCampaignIds(SearchEngine.Phoenix, accountId);
            var hasFullControl = SecurityService.Default.IsFullControl(SearchEngine.Phoenix, accountId);

            // Users without full control and with no allowed campaigns get nothing, whatever ids
            // were passed.
            if (!hasFullControl && allowedCampaignIds.Count() <= 0)
            {
                return new List<KeywordEntity>();
            }

            string connString = ConnectionStringsCache.Get_Phoenix(accountId);
            string idsText = CuteHelper.Concat(objectIds);



            string where = string.Empty;

            // For account level, the filter comes from permissions; for campaign, ad group or
            // keyword level, the caller's ids are used as they are. Example: PhoenixAdGroup with
            // ids 7 and 9 appends " AND t2.Id IN (...)" built from those ids. Any other type
            // returns an empty list.
            if (objectDetailType == SEMObjectDetailType.PhoenixAccount)
            {
                if (hasFullControl)
                    where = string.Empty;
                else
                    where = " AND t3.Id IN (" + CuteHelper.Concat(allowedCampaignIds) + ")";
            }
            else if (objectDetailType == SEMObjectDetailType.PhoenixCampaign)
            {
                where = " AND t3.Id IN (" + idsText + ")";
            }
            else if (objectDetailType == SEMObjectDetailType.PhoenixAdGroup)
                where = " AND t2.Id IN (" + idsText + ")";
            else if (objectDetailType == SEMObjectDetailType.PhoenixKeyword)
                where = " AND t1.Id IN (" + idsText + ")";
            else
                return new List<KeywordEntity>();

            var keywordWhere = string.Empty;
            var notInKeywordTexts = new List<string>();
            var keyWords = new List<string>();
            // Plain texts are matched exactly and case-insensitively through an IN list, while
            // texts wrapped in square brackets become LIKE '%word%' terms joined by OR. Example:
            // ["shoe","[red]"] yields " AND (keyword collate nocase in ('shoe')  OR  keyword
            // collate nocase like '%red%' )". When only bracketed texts are given, the IN list is
            // empty and only the LIKE terms can match.
            if (keywordTexts != null && keywordTexts.Any())
            {
                const string kwFormat = " keyword collate nocase like '%{0}%' ";
                var keywordWithMatchTypeWhere = string.Empty;
                foreach (var kw in keywordTexts)
                {
                    if (kw.StartsWith("[") && kw.EndsWith("]"))
                    {
                        string newStr = kw.TrimStart('[');
                        string wordText = newStr.TrimEnd(']');
                        // A bare "[]" trims to an empty word and adds no condition.
                        if (!string.IsNullOrEmpty(wordText))
                        {
                            keyWords.Add(wordText);
                            keywordWithMatchTypeWhere += " OR " + string.Format(kwFormat, wordText.Replace("'", "''"));
                        }
                    }
                    else
                    {
                        notInKeywordTexts.Add(kw);
                    }
                }
                keywordWhere = string.Format("keyword collate nocase in ({0}) ", ConcatString(notInKeywordTexts));

                keywordWhere = string.Format(" AND ({0} {1})", keywordWhere, keywordWithMatchTypeWhere);
            }


            // Column order here must match the ordinals read by LoadKeywordFromSEMObject.
            // ifnull(price,maxPrice) falls back to the ad group's MaxPrice when the keyword has no
            // price of its own, and rows with LocalStatus 1 at any of the three levels are
            // excluded.
            const string sqlFormat = @"SELECT t3.Id as PhoenixCampaignId,t3.name as PhoenixCampaignName,t2.Id as PhoenixAdGroupId,t2.Name as PhoenixAdGroupName,t1.id as ID,keyword,ifnull(price,maxPrice) as price,QualityScore,MatchType,t1.Pause as Pause,t1.Status as Status,IsExact,MPriceFactor,MQualityScore,PcQScore,MQScore FROM tblPhoenixKeyword t1 inner join tblphoenixAdGroup t2 on t1.parentid=t2.id inner join tblphoenixCampaign t3 on t2.parentid=t3.id WHERE t1.LocalStatus!=1 and t2.LocalStatus!=1 and t3.LocalStatus!=1 ";
            var sql = new StringBuilder(sqlFormat);
            sql.Append(where);
            sql.Append(keywordWhere);
            var result = SQLiteHelper.ReadValues<KeywordEntity>(connString, sql.ToString(), reader =>
            {

                return LoadKeywordFromSEMObject(reader, accountId);
            });
            if (result != null && result.Any())
            {
                var specifiedDomainsOnly = false;
                GetDomainsText(accountId, ref specifiedDomainsOnly);
            }
            return result;
        }

        /// <summary>
        /// The result depends on GetDomains setting specifiedDomainsOnly, so d1 must be read before
        /// the branch. When the flag is true only the account's own domains are used; otherwise the
        /// main domains and the account's domains are combined when both exist, or whichever one
        /// exists is used.
        /// </summary>
        private string[] GetDomainsText(long accountId, ref bool specifiedDomainsOnly)
        {
            var d1 = GetDomains(accountId, ref specifiedDomainsOnly);
            var d2 = GetMainDomains(accountId);
            string d = string.Empty;
            if (specifiedDomainsOnly)
            {
                if (!string.IsNullOrEmpty(d1)) d = d1;
            }
            else
            {
                if (!string.IsNullOrEmpty(d1) && !string.IsNullOrEmpty(d2))
                {
                    d = XmlEncodingUtility.GetDBString(new string[] { d2, d1 }, false);
                }
                else if (!string.IsNullOrEmpty(d1) && string.IsNullOrEmpty(d2))
                {
                    d = d1;
                }
                else if (string.IsNullOrEmpty(d1) && !string.IsNullOrEmpty(d2))
                {
                    d = d2;
                }
            }
            return XmlEncodingUtility.GetStringArray(d);
        }

        public string GetDomains(long accountId, ref bool specifiedDomainsOnly)
        {
            var domains = new List<string>(10);
            using (var conn = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadOnly))
            {
                // Positional parameter: the account id fills the single "?". The SearchEngineId
                // value is part of the stored key and is used as it stands.
                cmd.CommandText = "select Domains,SpecifiedDomainsOnly from tblAccountDomains where accountId=? and SearchEngineId=4;";
                var p1 = SQLiteHelper.MakeParam();
                p1.Value = accountId;
                cmd.Parameters.Add(p1);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        domains.Add(reader.GetString(0));
                        // With several matching rows, the flag ends up holding the last row's
                        // value while the method returns the first row's domains; with no rows the
                        // caller's value is left unchanged.
                        specifiedDomainsOnly = reader.GetBoolean(1);
                    }
                }
            }
            if (domains != null && domains.Any())
            {
                return domains.First();
            }
            // Null, not an empty string, when the account has no domain row.
            return null;
        }

        /// <summary>
        /// 加载关键词信息
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="accountId"></param>
        /// <returns></returns>
        private static KeywordEntity LoadKeywordFromSEMObject(IDataReader reader, long accountId)
        {

            var keyword = new KeywordEntity
            {
                CampaignId = reader.GetInt64(0),
                CampaignName = reader.GetString(1),
                AdGroupId = reader.GetInt64(2),
                AdGroupName = reader.GetString(3),
                ID = reader.GetInt64(4),
                Keyword = reader.GetString(5),

            };

            // A NULL price is stored as -1 so callers can tell a missing bid from a real one.
            if (!reader.IsDBNull(6))
                keyword.CurrentBid = reader.GetFloat(6);
            else
                keyword.CurrentBid = -1;

            // When the quality score is NULL the property keeps its default value.
            if (!reader.IsDBNull(7))
                keyword.QualityScore = reader.GetInt32(7);
            keyword.MatchType = reader.GetInt32(8);
            keyword.Pause = reader.GetBoolean(9);
            keyword.Status = reader.GetInt32(10);
            keyword.AccountId = accountId;
            // A NULL exact flag is read as 0.
            keyword.IsExactMatch = reader[11] != DBNull.Value ? reader.GetInt32(11) : 0;
            if (reader[12] != DBNull.Value)
            {
                keyword.MPriceFactor = reader.GetFloat(12);
            }
            else
            {
                // A NULL mobile price factor defaults to 0.1.
                keyword.MPriceFactor = (float)0.1;
            }
            keyword.MQualityScore = reader.IsDBNull(13) ? null : new int?(reader.GetInt32(13));
            // Column 14 holds PcQScore and is stored in the PQScore property.
            keyword.PQScore = reader.IsDBNull(14) ? null : new int?(reader.GetInt32(14));
            keyword.MQScore = reader.IsDBNull(15) ? null : new int?(reader.GetInt32(15));
            return keyword;
        }

        /// <summary>
        /// 获取与matchtype和keywordid搜索
        /// </summary>
        /// <param name="keywordIds"></param>
        /// <param name="isValidStatus"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetAfsKeywords(IDictionary<long, IList<long>> keywordIds, bool isValidStatus = false)
        {
            // Each dictionary entry maps an account id to keyword ids; every account is queried
            // separately at keyword level without text filters and the results are concatenated.
            if (keywordIds == null || !keywordIds.Any())
            {
                return new List<KeywordEntity>();
            }
            var result = new List<KeywordEntity>(1000);
            foreach (var item in keywordIds)
            {
                var accountId = item.Key;
                var objectIds = item.Value;
                IEnumerable<KeywordEntity> page = GetAfsKeywords(accountId, objectIds, SEMObjectDetailType.PhoenixKeyword, null);
                result.AddRange(page);
            }
            return result;
        }


        /// <summary>
        /// 获取的优选关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywordTexts"></param>
        /// <param name="optimalQualityFirst"></param>
        /// <param name="optimalExactFirst"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetAfsKeywords(long accountId,
            IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            // Runs an account-wide lookup filtered by the given texts, then optionally narrows it
            // by quality score and by exact match type.
            if (keywordTexts == null || !keywordTexts.Any())
            {
                return new KeywordEntity[] { };
            }

            var accountKeywords = GetAfsKeywords(accountId,
             new long[] { accountId }, SEMObjectDetailType.PhoenixAccount, keywordTexts);
            var totalKeywords = accountKeywords;

            // Keeps, for each keyword text, only the rows whose quality score has the highest
            // first digit among rows with that same text. Example: "shoe" rows with scores 32 and
            // 57 have first digits 3 and 5, so only the 57 row stays; rows that tie on the top
            // digit are all kept.
            if (optimalQualityFirst)
            {
                //根据质量度走
                totalKeywords =
                    from keyword in accountKeywords
                    join qualityFactor in
                        (from p in accountKeywords
                         group p by p.Keyword into g
                         select new { Name = g.Key, Value = g.Max(p => int.Parse(p.QualityScore.ToString().Substring(0, 1))) })
                        on
                        new
                        {
                            // Join keys compare the first digit and the exact keyword text, so
                            // texts differing only in case fall into separate groups.
                            QualityFactor = int.Parse(keyword.QualityScore.ToString().Substring(0, 1)),
                            Keyword = keyword.Keyword
                        }
                        equals
                        new
                        {
                            QualityFactor = qualityFactor.Value,
                            Keyword = qualityFactor.Name
                        }
                    select keyword;
            }

            // Exact-first filtering applies to the quality-filtered set when quality-first is on,
            // otherwise to the raw lookup.
            if (optimalExactFirst)//优先精确
            {
                if (optimalQualityFirst)
                {
                    if (totalKeywords != null && totalKeywords.Any())
                    {
                        totalKeywords = GetKeywordsWithExactMatchType(totalKeywords);
                    }
                }
                else
                {
                    totalKeywords = GetKeywordsWithExactMatchType(accountKeywords);
                }
            }
            return totalKeywords;
        }

        /// <summary>
        /// 获取优选关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="campaignIds"></param>
        /// <param name="keywordTexts"></param>
        /// <param name="optimalQualityFirst"></param>
        /// <param name="optimalExactFirst"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetAfsKeywords(long accountId, IEnumerable<long> campaignIds, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            // Same narrowing steps as the account overload, but the lookup is limited to the given
            // campaign ids.
            if (keywordTexts == null || !keywordTexts.Any())
            {
                return new KeywordEntity[] { };
            }

            var campaignKeywords = GetAfsKeywords(accountId,
             campaignIds, SEMObjectDetailType.PhoenixCampaign, keywordTexts);

            var totalKeywords = campaignKeywords;
            if (optimalQualityFirst)
            {
                //根据质量度走
                totalKeywords =
                    from keyword in campaignKeywords
                    join qualityFactor in
                        (from p in campaignKeywords
                         group p by p.Keyword into g
                         select new { Name = g.Key, Value = g.Max(p => int.Parse(p.QualityScore.ToString().Substring(0, 1))) })
                        on
                        new
                        {
                            QualityFactor = int.Parse(keyword.QualityScore.ToString().Substring(0, 1)),
                            Keyword = keyword.Keyword
                        }
                        equals
                        new
                        {
                            QualityFactor = qualityFactor.Value,
                            Keyword = qualityFactor.Name
                        }
                    select keyword;
            }

            if (optimalExactFirst)//优先精确
            {
                if (optimalQualityFirst)
                {
                    if (totalKeywords != null && totalKeywords.Any())
                    {
                        totalKeywords = GetKeywordsWithExactMatchType(totalKeywords);
                    }
                }
                else
                {
                    totalKeywords = GetKeywordsWithExactMatchType(campaignKeywords);
                }
            }
            return totalKeywords;
        }

        /// <summary>
        /// 检查文件导入的关键词是否在系统上存在
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> CheckImportedKeywords(long accountId, IDictionary<string, IDictionary<string, IList<string>>> keywords)
        {
            // Input maps campaign name to ad group name to keyword texts. The result holds
            // matching keyword rows read from the database, plus a placeholder entity with ID 0
            // and MatchType -1 for every keyword not found or not visible.
            if (keywords == null || !keywords.Any()) return new KeywordEntity[] { };

            //权限过滤
            var allowedCampaignIds = SecurityService.Default.GetAccountCampaignIds(SearchEngine.Phoenix, accountId);
            var hasFullControl = SecurityService.Default.IsFullControl(SearchEngine.Phoenix, accountId);
            string connString = ConnectionStringsCache.Get_Phoenix(accountId);
            var result = new List<KeywordEntity>(5000);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadOnly))
            {
                // The four parameters are added once; the command text is swapped for each query
                // and only the parameters it names are given values.
                var adGroupParm = SQLiteHelper.MakeParam("@AdGroup");
                var adGroupIdParm = SQLiteHelper.MakeParam("@AdGroupId");
                var campaignParm = SQLiteHelper.MakeParam("@Campaign");
                var campaignIdParm = SQLiteHelper.MakeParam("@CampaignId");
                cmd.Parameters.Add(adGroupParm);
                cmd.Parameters.Add(adGroupIdParm);
                cmd.Parameters.Add(campaignParm);
                cmd.Parameters.Add(campaignIdParm);
                foreach (var campaignName in keywords.Keys)
                {
                    // The campaign name is compared case-insensitively and ExecuteScalar keeps
                    // only the first matching id; a null result means no such campaign.
                    cmd.CommandText = "select id from tblPhoenixCampaign where Name=@Campaign collate nocase and localstatus!=1";
                    campaignParm.Value = campaignName;
                    var campaignIdObj = cmd.ExecuteScalar();
                    if (campaignIdObj != null)
                    {
                        var campaignId = Convert.ToInt64(campaignIdObj);
                        // Keywords under a campaign the user may not see are all returned as
                        // placeholders without campaign or ad group details, duplicates included.
                        if (!hasFullControl && !allowedCampaignIds.Contains(campaignId))
                        {
                            foreach (var adGroupName in keywords[campaignName].Keys)
                            {
                                //没权限的最上级推广计划无法搜索下级关键词。
                                var keywordNames = keywords[campaignName][adGroupName];
                                foreach (var keywordname in keywordNames)
                                {
                                    var noExistKeyword = new KeywordEntity
                                    {
                                        AccountId = accountId,
                                        ID = 0,
                                        Keyword = keywordname,
                                        MatchType = -1,
                                    };

                                    result.Add(noExistKeyword);
                                }
                            }
                        }
                        else
                        {
                            foreach (var adGroupName in keywords[campaignName].Keys)
                            {
                                cmd.CommandText = "select id from tblPhoenixAdGroup where parentid=@CampaignId and Name=@AdGroup collate nocase and localstatus!=1";
                                campaignIdParm.Value = campaignId;
                                adGroupParm.Value = adGroupName;
                                var adGroupIdObj = cmd.ExecuteScalar();
                                if (adGroupIdObj != null)
                                {
                                    var adGroupId = Convert.ToInt64(adGroupIdObj);

                                    var keywordNames = keywords[campaignName][adGroupName];
                                    // Texts are lowercased and de-duplicated before quoting, and
                                    // the query compares LOWER(keyword), so matching ignores case.
                                    string lowerAll = ConcatString(keywordNames.Select(c => c.ToLower()).Distinct());
                                    cmd.CommandText = string.Format(@"SELECT t3.Id as CampaignId,t3.Name as CampaignName,t2.id as AdGroupId,t2.Name as AdGroupName,t1.Id as KeywordId,t1.Keyword as keyword,ifnull(price,maxPrice) as price,QualityScore,MatchType,t1.Pause,t1.Status,IsExact,MPriceFactor,MQualityScore,t1.PcQScore,t1.MQScore 
                                            FROM tblPhoenixKeyword t1 
                                            inner join tblphoenixAdGroup t2 on t1.parentid=t2.id 
                                            inner join tblphoenixCampaign t3 on t2.parentid=t3.id 
                                            WHERE t1.parentId=@AdGroupId AND t1.campaignId=@CampaignId AND t1.LocalStatus!=1 AND t2.LocalStatus!=1 and t3.LocalStatus!=1 AND LOWER(keyword) collate nocase in ({0})", lowerAll);
                                    adGroupIdParm.Value = adGroupId;
                                    var existKeywordNames = new List<string>();
                                    using (var reader = cmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            var successKeyWord = LoadKeywordFromSEMObject(reader, accountId);
                                            // Tracks each found text once, while result may
                                            // receive several rows for the same text, such as one
                                            // per match type.
                                            if (!existKeywordNames.Contains(successKeyWord.Keyword))
                                            {
                                                existKeywordNames.Add(successKeyWord.Keyword);
                                            }
                                            result.Add(successKeyWord);
                                        }
                                    }
                                    //忽略大小写
                                    bool CaseInsensitiveNotInExisting(string w)
                                    {
                                        return existKeywordNames.Count(n => string.Equals(n.ToLower(), w.ToLower())) == 0;
                                    }
                                    // Input texts with no case-insensitive match become
                                    // placeholders carrying the campaign and ad group. Example:
                                    // input ["Shoe","hat","HAT"] with only "shoe" stored returns
                                    // the stored shoe rows plus placeholders "hat" and "HAT",
                                    // since duplicates among missing texts are not removed here.
                                    foreach (var noExistName in keywordNames.Where(CaseInsensitiveNotInExisting).ToList())
                                    {
                                        var noExistKeyword = new KeywordEntity
                                        {
                                            AccountId = accountId,
                                            ID = 0,
                                            MatchType = -1,
                                            Keyword = noExistName,
                                            CampaignId = campaignId,
                                            CampaignName = campaignName,
                                            AdGroupId = adGroupId,
                                            AdGroupName = adGroupName,
                                        };

                                        result.Add(noExistKeyword);
                                    }
                                }
                                else
                                {
                                    // When the ad group is missing, texts are de-duplicated
                                    // ignoring case and the first spelling is kept, so
                                    // ["Hat","hat"] yields one placeholder "Hat" with campaign
                                    // details but no ad group.
                                    var keywordNames = keywords[campaignName][adGroupName];
                                    //去除重复
                                    var noRepeatedWords = new List<string>();
                                    keywordNames.ToList().ForEach(w =>
                                    {
                                        if (noRepeatedWords.Count(i => String.Equals(i.ToLower(), w.ToLower())) == 0)
                                        {
                                            noRepeatedWords.Add(w);
                                        }
                                    });
                                    foreach (var noRepeatedWord in noRepeatedWords)
                                    {
                                        var noExistKeyword = new KeywordEntity
                                        {
                                            AccountId = accountId,
                                            ID = 0,
                                            MatchType = -1,
                                            Keyword = noRepeatedWord,
                                            CampaignId = campaignId,
                                            CampaignName = campaignName,
                                        };

                                        result.Add(noExistKeyword);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the campaign is missing, the de-duplicated texts become
                        // placeholders with no campaign or ad group details.
                        foreach (var adGroupName in keywords[campaignName].Keys)
                        {
                            var keywordNames = keywords[campaignName][adGroupName];
                            //去除重复
                            var noRepeatedWords = new List<string>();
                            keywordNames.ToList().ForEach(w =>
                            {
                                if (noRepeatedWords.Count(i => String.Equals(i.ToLower(), w.ToLower())) == 0)
                                {
                                    noRepeatedWords.Add(w);
                                }
                            });
                            
                            foreach (var name in noRepeatedWords)
                            {
                                var noExistKeyword = new KeywordEntity
                                {
                                    AccountId = accountId,
                                    ID = 0,
                                    Keyword = name,
                                    MatchType = -1
                                };

                                result.Add(noExistKeyword);
                            }
                        }
                    }
                }
            }
            if (result.Any())
            {
                var specifiedDomainsOnly = false;
                GetDomainsText(accountId, ref specifiedDomainsOnly);
            }
            return result;
        }


        /// <summary>
        /// Keeps every row whose MatchType equals exact, then adds non-exact rows only when no
        /// exact row shares their keyword text. Example: "shoe" with MatchType 1, "shoe" with 2 and
        /// "hat" with 2 gives shoe(1) and hat(2).
        /// </summary>
        private static IEnumerable<KeywordEntity> GetKeywordsWithExactMatchType(IEnumerable<KeywordEntity> keywords)
        {
            var exact = 1;

            IEnumerable<KeywordEntity> exactKeywords = keywords.Where(p => p.MatchType == exact);

            //去重后的精确关键词
            Dictionary<string, KeywordEntity> exactKeywordNameDic =
                exactKeywords.Distinct(KeywordNameComparer.Default).ToDictionary(p => p.Keyword);

            //结果关键词
            IList<KeywordEntity> result = new List<KeywordEntity>(exactKeywords);

            //不是精确的关键词
            IEnumerable<KeywordEntity> notExactKeywords = keywords.Except(exactKeywords, KeywordIdComparer.Default);


            foreach (KeywordEntity keyword in notExactKeywords)
            {
                if (keyword == null) continue;
                if (keyword.MatchType != exact && !exactKeywordNameDic.TryGetValue(keyword.Keyword, out KeywordEntity temp))
                {
                    result.Add(keyword);
                }
            }

            return result;
        }

        /// <summary>
        /// 查询手动导入的关键词在系统中是否存在
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> CheckManualImportedKeywords(long accountId, IEnumerable<string> keywords)
        {
            // Returns null, not an empty sequence, for missing input, unlike
            // CheckImportedKeywords.
            if (keywords == null || !keywords.Any()) return null;

            //权限过滤
            var allowedCampaignIds = SecurityService.Default.GetAccountCampaignIds(SearchEngine.Phoenix, accountId);
            var hasFullControl = SecurityService.Default.IsFullControl(SearchEngine.Phoenix, accountId);
            string connString = ConnectionStringsCache.Get_Phoenix(accountId);
            IList<KeywordEntity> result = new List<KeywordEntity>();
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadOnly))
            {
                var adGroupParm = SQLiteHelper.MakeParam("@AdGroup");
                var adGroupIdParm = SQLiteHelper.MakeParam("@AdGroupId");
                var campaignParm = SQLiteHelper.MakeParam("@Campaign");
                var campaignIdParm = SQLiteHelper.MakeParam("@CampaignId");
                var keywordParm = SQLiteHelper.MakeParam("@Keyword");
                cmd.Parameters.Add(adGroupParm);
                cmd.Parameters.Add(adGroupIdParm);
                cmd.Parameters.Add(campaignParm);
                cmd.Parameters.Add(campaignIdParm);
                cmd.Parameters.Add(keywordParm);
                //忽略大小写 排重
                var noRepeatedWords = keywords.ToList().Select(K => K.ToLower()).Distinct();
                foreach (var keyword in noRepeatedWords)
                {
                    // Default placeholder, added at the end of the iteration only when the account
                    // has no keyword with this text.
                    var result1 = new KeywordEntity
                    {
                        AccountId = accountId,
                        ID = 0,
                        MatchType = -1,
                        Keyword = keyword,
                        CampaignId = 0,
                        CampaignName = string.Empty,
                        AdGroupId = 0,
                        AdGroupName = string.Empty,
                        CurrentBid = 0,
                        QualityScore = 0,
                        MQualityScore = 0,
                    };
                    // Searches the whole account for the text ignoring case. The left join leaves
                    // the campaign name NULL when the campaign row is missing or has LocalStatus
                    // 1, and a NULL MPriceFactor reads as 0.0.
                    cmd.CommandText = @"select k.CampaignId,c.Name,k.ParentId,k.Id,k.Price,k.QualityScore,k.MQualityScore,
                                                k.MatchType,k.Pause,k.Status,ifnull(c.MPriceFactor,0.0) as MPriceFactor
                                                from tblPhoenixKeyword k 
                                                left join tblPhoenixCampaign c on c.Id=k.CampaignId and c.localstatus!=1
                                                where LOWER(k.Keyword)=LOWER(@Keyword) and k.localstatus!=1";
                    // Reset on every iteration because the command text changes again further
                    // down.
                    keywordParm.Value = keyword;
                    long campaignId = 0;
                    var list = new List<KeywordEntity>();
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result1 = new KeywordEntity
                            {
                                AccountId = accountId,
                                ID = 0,
                                Keyword = keyword,
                                CampaignId = 0,
                                CampaignName = string.Empty,
                                AdGroupId = 0,
                                AdGroupName = string.Empty,
                                CurrentBid = 0,
                                QualityScore = 0,
                                MQualityScore = 0,
                                MatchType = -1,
                            };
                            // NULL ids read as 0, which the loop below uses to decide how much
                            // more to look up.
                            campaignId = reader[0] != DBNull.Value ? reader.GetInt64(0) : 0;
                            result1.CampaignId = campaignId;
                            result1.CampaignName = reader[1] != DBNull.Value ? reader.GetString(1) : string.Empty;
                            result1.AdGroupId = reader[2] != DBNull.Value ? reader.GetInt64(2) : 0;
                            result1.ID = reader[3] != DBNull.Value ? reader.GetInt64(3) : 0;
                            result1.CurrentBid = reader[4] != DBNull.Value ? reader.GetFloat(4) : 0;
                            result1.QualityScore = reader.GetInt32(5);
                            result1.MQualityScore = reader.GetInt32(6);
                            result1.MatchType = reader.GetInt32(7);
                            // Only a stored value of 1 counts as paused.
                            result1.Pause = reader.GetInt32(8) == 1 ? true : false;
                            result1.Status = reader.GetInt32(9);
                            result1.MPriceFactor = reader.GetFloat(10);
                            list.Add(result1);
                        }
                    }

                    // Each row found is resolved on its own: no campaign id adds the raw row; a
                    // campaign the user may not see adds a bare placeholder; no ad group id adds
                    // the raw row; otherwise the full joined row is re-read, and the raw row is
                    // used when that join finds nothing.
                    foreach (var item in list)
                    {
                        if (item.CampaignId != 0)
                        {
                            //权限过滤
                            if (!hasFullControl && !allowedCampaignIds.Contains(item.CampaignId))
                            {
                                result.Add(new KeywordEntity
                                {
                                    AccountId = accountId,
                                    ID = 0,
                                    Keyword = keyword,
                                    MatchType = -1,
                                });
                            }
                            else
                            {
                                campaignIdParm.Value = item.CampaignId;
                                var successKeyWord = new KeywordEntity();
                                if (item.AdGroupId != 0)
                                {
                                    // Selects the same 16 columns in the same order as the other
                                    // lookups so LoadKeywordFromSEMObject can read it.
                                    cmd.CommandText = @"SELECT t3.Id as CampaignId,t3.Name as CampaignName,t2.id as AdGroupId,t2.Name as AdGroupName,t1.Id as KeywordId,t1.Keyword as keyword,ifnull(price,maxPrice) as price,QualityScore,MatchType,t1.Pause,t1.Status,IsExact,MPriceFactor,MQualityScore,t1.PcQScore,t1.MQScore FROM tblPhoenixKeyword t1 inner join tblphoenixAdGroup t2 on t1.parentid=t2.id inner join tblphoenixCampaign t3 on t2.parentid=t3.id WHERE t1.parentId=@AdGroupId AND t1.campaignId=@CampaignId AND t1.LocalStatus!=1 AND t2.LocalStatus!=1 and t3.LocalStatus!=1 and LOWER(t1.Keyword)=LOWER(@Keyword)";
                                    adGroupIdParm.Value = item.AdGroupId;
                                    bool hasExist = false;
                                    using (var reader = cmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            hasExist = true;
                                            successKeyWord = LoadKeywordFromSEMObject(reader, accountId);
                                            result.Add(successKeyWord);
                                        }
                                    }
                                    if (!hasExist)
                                    {
                                        result.Add(item);
                                    }
                                }
                                else
                                {
                                    result.Add(item);
                                }
                            }
                        }
                        else
                        {
                            result.Add(item);
                        }
                    }
                    if (list.Count == 0)
                    {
                        result.Add(result1);
                    }
                }
            }
            if (result.Any())
            {
                var specifiedDomainsOnly = false;
                GetDomainsText(accountId, ref specifiedDomainsOnly);
            }
            return result;
        }
        #endregion

        #region 保存铁锤任务配置

        public void SaveTaskCurrentSetting(TaskEntity task)
        {
            // Updates only these six columns, matched by ID in the database of task.AccountID; an
            // unknown ID changes nothing and raises no error.
            const string sql = @"Update RankHelperTask Set TaskName=@TaskName, TaskLocal=@TaskLocal, Device=@Device, TaskRegion=@TaskRegion, TaskCity=@TaskCity,TaskAreaCode=@TaskAreaCode Where ID=@ID ";
            string connString = ConnectionStringsCache.Get_Phoenix(task.AccountID);
            using (var conn = new SQLiteConnection(connString))
            {
                conn.Open();
                var para = new
                {
                    TaskName = task.TaskName,
                    TaskLocal = task.TaskLocal,
                    Device = task.Device,
                    TaskRegion = task.TaskRegion,
                    TaskCity = task.TaskCity,
                    TaskAreaCode = task.TaskAreaCode,
                    ID = task.ID
                };
                conn.Execute(sql, para);
            }
        }

        #endregion

        #region 排名助手-同步账户数据

        /// <summary>
        /// 同步搜索结果页面提取的关键词数据
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="autoPositionKeywords">前台搜索的关键词集合</param>
        /// <param name="cookie">搜索结果中提取的cookie</param>
        /// <returns>是否同步成功</returns>
        public bool SyncSEMObject(long accountId, IEnumerable<KeywordEntity> autoPositionKeywords, string cookie)
        {
            // Returns false for account 0 or an account with no connection string; failures after
            // this point throw instead of returning false.
            if (accountId == 0) return false;

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            if (string.IsNullOrEmpty(connString)) return false;

            long campaignId;


            IList<long> keywordIds = new List<long>(1000);
            var adGroupIds = new List<long>(400);
            var campaignIds = new List<long>(100);

            // These dictionaries are passed by ref to the online service, which fills them with
            // the values written back to the local tables below.
            IDictionary<long, float[]> campaignBidInfo = new Dictionary<long, float[]>();//<campaignId, [status,pause,device,mPriceFactor]>
            IDictionary<long, float[]> adGroupInfo = new Dictionary<long, float[]>();//<adgroupId, [maxprice,status,Pause]>
            IDictionary<long, float[]> keywordInfo = new Dictionary<long, float[]>();//[keywordId,< [price，status,pause,matchtype,qs,isExact,mQs] >
            IDictionary<long, string[]> adInfo = new Dictionary<long, string[]>();//<adId, [status,pause,ShowUrl, LinkUrl]>
            IDictionary<long, long> adGroupParentIds = new Dictionary<long, long>();
            // Without keywords from the caller, the ids come from tblKeyword and are kept only if
            // the keyword still joins to an existing ad group and campaign.
            if (autoPositionKeywords == null || !autoPositionKeywords.Any())
            {
                //默认进来的关键词
                var keywordConnStr = ConnectionStringsCache.Get_Phoenix(accountId);
                var objects = SQLiteHelper.ReadValues<IdPairLite>(connString,
                    "select CampaignId,AdGroupId,KeywordId from tblKeyword;",
                    p => new IdPairLite { CampaignId = p.GetInt64(0), AdGroupId = p.GetInt64(1), Id = p.GetInt64(2) });
                // Maps each keyword id to its campaign and ad group ids, so rows returned by the
                // join query can be placed without another lookup.
                var idObjects = objects.ToDictionary(p => p.Id);
                var ids = CuteHelper.Concat(objects.Select(p => p.Id));
                using (var conn = SQLiteConnectionManager.GetConnection(keywordConnStr))
                using (var cmd = conn.CreateCommand(DbOperationMode.ReadOnly))
                {
                    // 忽略推广组、推广计划已经删除的关键词
                    cmd.CommandText = string.Format(@"select t1.id as id from tblPhoenixKeyword t1 inner join tblphoenixAdGroup t2 on t1.parentid=t2.id inner join tblphoenixCampaign t3 on t2.parentid=t3.id where t1.id in ({0})", ids);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                var kwId = reader.GetInt64(0);

                                IdPairLite idObject = null;

                                if (idObjects.TryGetValue(kwId, out idObject))
                                {
                                    var campId = idObject.CampaignId;
                                    var adGroupId = idObject.AdGroupId;

                                    campaignIds.Add(campId);
                                    adGroupIds.Add(adGroupId);


                                    // The first campaign seen for an ad group is kept; the value
                                    // read into campaignId is not used.
                                    if (!adGroupParentIds.TryGetValue(adGroupId, out campaignId))
                                    {
                                        adGroupParentIds.Add(adGroupId, campId);
                                    }

                                    keywordIds.Add(kwId);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The account is taken from the first keyword, so the login user and the database
                // written below follow that keyword rather than the accountId argument.
                accountId = autoPositionKeywords.ElementAt(0).AccountId;
                foreach (var keyword in autoPositionKeywords)
                {
                    var campId = keyword.CampaignId;
                    var adGroupId = keyword.AdGroupId;

                    campaignIds.Add(campId);
                    adGroupIds.Add(adGroupId);

                    if (!adGroupParentIds.TryGetValue(adGroupId, out campaignId))
                    {
                        adGroupParentIds.Add(adGroupId, campId);
                    }

                    keywordIds.Add(keyword.ID);

                }
            }


            //根据搜索结果提取的参数重新加载账户
            var connStr = ConnectionStringsCache.Get_Phoenix(accountId);
            var semUser = GetUsers(accountId);
            var loginUserObj = semUser as PhoenixUser;
            var service = PhoenixOnlineService.OnlineService;
            service.OnlineTimeOut = onlinceTimeout;
            IDictionary<SEMObjectDetailType, IEnumerable<long>> allObjects;
            try
            {
                // Campaign and ad group ids are de-duplicated before the call, while keyword ids
                // are sent as collected.
                allObjects = service.SyncAutoBidInfo(loginUserObj, cookie, campaignIds.Distinct().ToArray(), adGroupIds.Distinct().ToArray(),
                    keywordIds.ToArray(),
                    ref campaignBidInfo, ref adGroupInfo, ref keywordInfo, ref adInfo);
            }
            catch
            {
                //同步失败时，尝试用移动端去同步数据
                campaignBidInfo = new Dictionary<long, float[]>();//<campaignId, [status,pause,device,mPriceFactor]>
                adGroupInfo = new Dictionary<long, float[]>();//<adgroupId, [maxprice,status,Pause]>
                keywordInfo = new Dictionary<long, float[]>();//[keywordId,< [price，status,pause,matchtype,qs,isExact] >
                adInfo = new Dictionary<long, string[]>();//<adId, [status,pause,ShowUrl, LinkUrl]>
                // The fallback fills only three dictionaries, so adInfo stays empty and no ad rows
                // are updated. An exception here propagates to the caller.
                allObjects = service.GetAutoPositionKeywordPrice(
                    loginUserObj, cookie, campaignIds.Distinct().ToArray(), adGroupIds.Distinct().ToArray(),
                    keywordIds.ToArray(),
                    ref campaignBidInfo, ref adGroupInfo, ref keywordInfo);
            }
            //修改关键词状态
            using (var conn = SQLiteConnectionManager.GetConnection(connStr))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                // All local writes below share one transaction, so they are committed together
                // only after every update has run.
                cmd.Transaction = tran;
                cmd.CommandText = @"update tblPhoenixCampaign set Status=@Status,Pause=@Pause,DeviceType=@DeviceType,MPriceFactor=@MPriceFactor where id=@id;";
                var p00 = SQLiteHelper.MakeParam("@id");
                var p01 = SQLiteHelper.MakeParam("@Status");
                var p02 = SQLiteHelper.MakeParam("@Pause");
                var p03 = SQLiteHelper.MakeParam("@DeviceType");
                var p04 = SQLiteHelper.MakeParam("@MPriceFactor");
                cmd.Parameters.Add(p00);
                cmd.Parameters.Add(p01);
                cmd.Parameters.Add(p02);
                cmd.Parameters.Add(p03);
                cmd.Parameters.Add(p04);
                // Each array is ordered as in the declaration comment. Example: {1, 0, 2, 1.5}
                // sets Status 1, Pause 0, DeviceType 2 and MPriceFactor 1.5. Convert.ToInt32
                // rounds a float to the nearest integer, with halves going to the even number.
                foreach (var item in campaignBidInfo)
                {
                    p00.Value = item.Key;
                    p01.Value = Convert.ToInt32(item.Value[0]);//status
                    p02.Value = Convert.ToInt32(item.Value[1]);//pause
                    p03.Value = Convert.ToInt32(item.Value[2]);//device
                    p04.Value = Convert.ToSingle(item.Value[3]);//MPriceFactor
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = @"update tblPhoenixAdgroup set MaxPrice=@MaxPrice,Status=@Status,Pause=@Pause where id=@id;";
                p00 = SQLiteHelper.MakeParam("@id");
                p01 = SQLiteHelper.MakeParam("@MaxPrice");
                p02 = SQLiteHelper.MakeParam("@Status");
                p03 = SQLiteHelper.MakeParam("@Pause");
                cmd.Parameters.Add(p00);
                cmd.Parameters.Add(p01);
                cmd.Parameters.Add(p02);
                cmd.Parameters.Add(p03);
                foreach (var item in adGroupInfo)
                {
                    p00.Value = item.Key;
                    p01.Value = item.Value[0];//maxprice
                    p02.Value = Convert.ToInt32(item.Value[1]);//status
                    p03.Value = Convert.ToInt32(item.Value[2]);//pause
                    cmd.ExecuteNonQuery();
                }

                string sql12 = @"update tblPhoenixKeyword set Price=@Price,Status=@Status,Pause=@Pause,MatchType=@MatchType,QualityScore=@QualityScore,IsExact=@IsExact,MQualityScore=@MQualityScore where id=@id;";
                //移动质量度为-1时，不更新MQualityScore
                string sql12_1 = @"update tblPhoenixKeyword set Price=@Price,Status=@Status,Pause=@Pause,MatchType=@MatchType,QualityScore=@QualityScore,IsExact=@IsExact  where id=@id;";
                //质量度为-1时，不更新QualityScore
                string sql12_2 = @"update tblPhoenixKeyword set Price=@Price,Status=@Status,Pause=@Pause,MatchType=@MatchType,IsExact=@IsExact,MQualityScore=@MQualityScore where id=@id;";
                p00 = SQLiteHelper.MakeParam("@id");
                p01 = SQLiteHelper.MakeParam("@Price");
                p02 = SQLiteHelper.MakeParam("@Status");
                p03 = SQLiteHelper.MakeParam("@Pause");
                var p04_1 = SQLiteHelper.MakeParam("@MatchType");
                var p05 = SQLiteHelper.MakeParam("@QualityScore");
                var p06 = SQLiteHelper.MakeParam("@IsExact");
                var p07 = SQLiteHelper.MakeParam("@MQualityScore");
                cmd.Parameters.Add(p00);
                cmd.Parameters.Add(p01);
                cmd.Parameters.Add(p02);
                cmd.Parameters.Add(p03);
                cmd.Parameters.Add(p04_1);
                cmd.Parameters.Add(p05);
                cmd.Parameters.Add(p06);
                cmd.Parameters.Add(p07);
                foreach (var item in keywordInfo)
                {
                    // A price of 0 is stored as NULL, which lets later lookups fall back to the ad
                    // group's MaxPrice through ifnull.
                    float? p1 = null;//price
                    if (item.Value[0] != 0)
                    {
                        p1 = item.Value[0];
                    }

                    p00.Value = item.Key;//kwid
                    p01.Value = p1;//
                    p02.Value = Convert.ToInt32(item.Value[1]);//status
                    p03.Value = Convert.ToInt32(item.Value[2]);//pause
                    p04_1.Value = Convert.ToInt32(item.Value[3]);//MatchType
                    p05.Value = Convert.ToInt32(item.Value[4]);//QualityScore
                    p06.Value = Convert.ToInt32(item.Value[5]);//IsExact
                    p07.Value = Convert.ToInt32(item.Value[6]);//MQualityScore
                    // A quality score of -1 selects the statement that leaves QualityScore
                    // untouched; otherwise a mobile score of -1 leaves MQualityScore untouched.
                    // When both are -1 the first branch wins, so MQualityScore is written as -1.
                    if (Convert.ToInt32(item.Value[4]) == -1)   //质量度无效
                    {
                        cmd.CommandText = sql12_2;
                    }
                    else if (Convert.ToInt32(item.Value[6]) == -1)  //移动质量度无效
                    {
                        cmd.CommandText = sql12_1;
                    }
                    else
                    {
                        cmd.CommandText = sql12;
                    }
                    cmd.ExecuteNonQuery();
                }

                // Ad rows are updated only when the service returned ad data.
                if (adInfo != null && adInfo.Count > 0)
                {
                    cmd.CommandText = @"update tblPhoenixAd set Status=@Status,Pause=@Pause,ShowUrl=@ShowUrl,LinkUrl=@LinkUrl where id=@id;";
                    var p10 = SQLiteHelper.MakeParam("@id");
                    var p11 = SQLiteHelper.MakeParam("@Status");
                    var p12 = SQLiteHelper.MakeParam("@Pause");
                    var p13 = SQLiteHelper.MakeParam("@ShowUrl");
                    var p14 = SQLiteHelper.MakeParam("@LinkUrl");
                    cmd.Parameters.Add(p10);
                    cmd.Parameters.Add(p11);
                    cmd.Parameters.Add(p12);
                    cmd.Parameters.Add(p13);
                    cmd.Parameters.Add(p14);
                    foreach (var item in adInfo)
                    {
                        p10.Value = item.Key;//adid
                        p11.Value = Convert.ToInt32(item.Value[0]);//status
                        p12.Value = Convert.ToInt32(item.Value[1]);//pause
                        p13.Value = Convert.ToString(item.Value[2]);//showUrl
                        p14.Value = Convert.ToString(item.Value[3]);//LinkUrl
                        cmd.ExecuteNonQuery();
                    }
                }
                // Deletes local ad rows whose parentid is among the ids the service returned under
                // the PhoenixAd key.
                allObjects.TryGetValue(SEMObjectDetailType.PhoenixAd, out var adObjs);
                if (adObjs != null && adObjs.Any())
                {
                    cmd.CommandText = string.Format(@"delete from tblPhoenixAd where parentid in ({0})", CuteHelper.Concat(adObjs));
                    cmd.ExecuteNonQuery();
                }


                tran.Commit();
                // Returns true only after the commit.
                return true;
            }

        }

        public SEMUserBase GetUsers(long accountId)
        {
            // Columns come from PhoenixDBHelper so that the row matches what LoadFromDataReader
            // expects for a user.
            string sql =
                string.Format(@"select {0} from tblPhoenixUser WHERE Id=?", PhoenixDBHelper.GetColumns(SEMObjectDetailType.PhoenixUser));
            var semUsers = SQLiteHelper.ReadValues(CommonDbHelper.LoginDb, sql,
               (reader) => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixUser, reader) as PhoenixUser,
               accountId);
            // Returns the first user with this id, or null when none exists or the reader returns
            // null.
            if (semUsers != null && semUsers.Any())
            {
                return semUsers.First();
            }
            return null;
        }

        //任务设置单独按时间 1、添加或修改时插入调用   
        public void InsertOrUpdateTaskSchedule(long taskId, string schedule, long accountID)
        {
            // Update first, then insert only when no row was changed. SQLite counts every row the
            // UPDATE matches, even when its values stay the same, so an existing schedule causes
            // no second row.
            const string sql = @"insert into RankTaskSchedule(TaskID,Schedule)values(@TaskID,@Schedule);";
            const string sqlUpdate = @"update RankTaskSchedule set TaskID=@TaskID,Schedule=@Schedule where TaskID=@TaskID;";
            var connStr = ConnectionStringsCache.Get_Phoenix(accountID);

            using (var conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                {
                    var par = new { TaskID = taskId, Schedule = schedule };
                    var count = conn.Execute(sqlUpdate, par);
                    if (count == 0)
                    {
                        conn.Execute(sql, par);
                    }
                    tran.Commit();
                }
            }
        }

        //任务设置单独按时间  2、启动时查询
        public string GetTaskSchedule(long taskId, long accountID)
        {
            const string sql = @"select Schedule from RankTaskSchedule where TaskID=?;";

            // Null and a DBNull result both give an empty string, since DBNull's ToString is
            // empty.
            object s = SQLiteHelper.ExecuteScalar(ConnectionStringsCache.Get_Phoenix(accountID), sql, true, taskId);
            if (s != null)
            {

                return s.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        #region 排名助手-端口号保存重构相关方法

        /// <summary>
        /// 启动任务，保存修改的设置
        /// </summary>
        /// <param name="listEntity"></param>
        public void SaveAllTaskSetting(List<TaskEntity> listEntity)
        {

            // Tasks are grouped by account so each account's database gets one connection and one
            // transaction. Example: tasks of accounts A, A and B give two transactions; a failure
            // on B leaves A's updates committed.
            var lisetIG = listEntity.GroupBy(t => t.AccountID).ToList();
            lisetIG.ForEach(id =>
        {
            // Besides the columns set by SaveTaskCurrentSetting, this also writes the three
            // auto-save columns.
            const string updateSql = @"Update RankHelperTask Set TaskName=@TaskName, TaskLocal=@TaskLocal, Device=@Device, TaskRegion=@TaskRegion, TaskCity=@TaskCity,TaskAreaCode=@TaskAreaCode, IsAutoSave=@IsAutoSave, AutoSavePath=@AutoSavePath, AutoSaveType=@AutoSaveType Where ID=@ID ";
            var connStr = ConnectionStringsCache.Get_Phoenix(id.Key);
            using (var conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (var tranG = conn.BeginTransaction())
                {
                    var listTask = id.ToList<TaskEntity>();
                    listTask.ForEach(task =>
                    {
                        var par = new
                           {
                               TaskName = task.TaskName,
                               TaskLocal = task.TaskLocal,
                               Device = task.Device,
                               TaskRegion = task.TaskRegion,
                               TaskCity = task.TaskCity,
                               TaskAreaCode = task.TaskAreaCode,
                               IsAutoSave =task.IsAutoSave,
                               AutoSavePath=task.AutoSavePath,
                               AutoSaveType=task.AutoSaveType,
                               ID = task.ID
                           };
                        conn.Execute(updateSql, par);
                    });

                    tranG.Commit();
                }
            }
        });
        }
        #endregion

        #region 监控文件夹

        /// <summary>
        /// 批量保存监控文件夹，先清除之前保存的数据，全部完成后（或者其中出现异常后），一次性全提交保存
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="monitors"></param>
        public void SaveMonitorFolders(long accountId, IEnumerable<MonitorFolderProperty> monitors)
        {
            string connString = ConnectionStringsCache.Get_Phoenix(accountId);
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.ReadWrite))
            using (var tran = conn.BeginTransaction())
            {
                cmd.Transaction = tran;
                // Removing the account's existing folders and inserting the new ones happen in one
                // transaction, so nothing is committed unless the whole list is written.
                cmd.CommandText = "delete from tblMonitor where accountId=?";
                var p = SQLiteHelper.MakeParam();
                cmd.Parameters.Add(p);
                p.Value = accountId;
                cmd.ExecuteNonQuery();

                // Parameter p from the delete stays first in the collection and still holds
                // accountId, so the four positional "?" values are accountId, id, name and
                // keywordids.
                cmd.CommandText = "replace into tblMonitor (accountId,id,name,keywordids) values(?,?,?,?)";
                var p1 = SQLiteHelper.MakeParam();
                var p2 = SQLiteHelper.MakeParam();
                var p3 = SQLiteHelper.MakeParam();
                cmd.Parameters.Add(p1);
                cmd.Parameters.Add(p2);
                cmd.Parameters.Add(p3);
                foreach (var monitor in monitors)
                {
                    p1.Value = monitor.Id;
                    p2.Value = monitor.Name;
                    // LoadMonitor reads this text back by splitting on commas.
                    p3.Value = CuteHelper.Concat(monitor.KeywordIds);
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
        }

        /// <summary>
        /// 获取账户下所有的监控文件夹
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public MonitorFolderProperty[] GetMonitorFolders(long accountId)
        {
            var folders = SQLiteHelper.ReadValues(ConnectionStringsCache.Get_Phoenix(accountId), "select id,name,keywordids from tblMonitor where accountId=?",
                p => LoadMonitor(p), accountId);
            // A null result from ReadValues is passed on as null rather than an empty array.
            return folders == null ? null : folders.ToArray();
        }

        private static MonitorFolderProperty LoadMonitor(IDataReader reader)
        {
            var folder = new MonitorFolderProperty();

            // Columns are matched by lowercased name, not position, so the select order may
            // change; NULL columns leave the property unset.
            for (var i = 0; i < reader.FieldCount; ++i)
            {
                if (!reader.IsDBNull(i))
                {
                    switch (reader.GetName(i).ToLowerInvariant())
                    {
                        case "id":
                            folder.Id = reader.GetInt64(i);
                            break;
                        case "name":
                            folder.Name = reader.GetString(i);
                            break;
                        case "keywordids":
                            var keywordIdsText = reader.GetString(i);
                            if (string.IsNullOrEmpty(keywordIdsText)) break;
                            var keywordIds = new List<long>(10);
                            // Pieces that do not parse as long are dropped. Example: "1,x,3" gives
                            // [1, 3]; empty text leaves KeywordIds unset.
                            var numbers = keywordIdsText.Split(',');
                            if (numbers != null && numbers.Any())
                            {
                                foreach (var number in numbers)
                                {
                                    long temp;
                                    if (long.TryParse(number, out temp))
                                    {
                                        keywordIds.Add(temp);
                                    }
                                }
                            }
                            folder.KeywordIds = keywordIds;
                            break;
                    }
                }
            }
            return folder;
        }
        #endregion

        #region tblAutoKeywordReport表的操作

        #region 保存铁锤搜索结果

        /// <summary>
        /// 保存某个任务执行的结果
        /// </summary>
        public void NewTaskKeywordReport(List<RankTaskReport> keywords, long accountID)
        {
            // The flag is checked and set without locking; whichever call first sees it false runs
            // the cleanup.
            if (!IsClearTaskKeywordReportDataBeforeToday)
            {
                DeleteTaskKeywordReportBeforeToday(accountID);
                IsClearTaskKeywordReportDataBeforeToday = true;
            }

            // Dapper binds each named parameter from the RankTaskReport property of the same name.
            const string sql = @"insert into RankTaskReport(TaskID,KeywordId,Date,Device,Price,MPrice,MPriceFactor,Domain,Position)values(@TaskID,@KeywordId,@Date,@Device,@Price,@MPrice,@MPriceFactor,@Domain,@Position);";

            var connStr = ConnectionStringsCache.Get_Phoenix(accountID);
            using (var conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                {
                    foreach (var keyword in keywords)
                    {
                        conn.Execute(sql, keyword);
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// 根据任务，删除所有关键词搜索结果
        /// </summary>
        public void DeleteTaskKeywordReportByTaskId(long taskId, long accountID)
        {
            const string sql = @"delete from  RankTaskReport where TaskID=?;";
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sql, taskId);
        }

        /// <summary>
        /// 删除前一天的记录
        /// </summary>
        /// <param name="accountID"></param>
        private void DeleteTaskKeywordReportBeforeToday(long accountID)
        {
            // Compares only the date part, using the local clock: if today is day D, rows whose
            // Date falls on D−1 are removed.
            const string sql = @"delete from  RankTaskReport where date(Date)=date(?);";
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sql, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            return;
        }
        #endregion

        /// <summary>
        /// 获取tblKeywordReport表的数据
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="keywordID"></param>
        /// <param name="accountID"></param>
        /// <returns></returns>
        public List<RankTaskReport> GetTaskKeywordReports(long taskID, long keywordID, long accountID)
        {
            // Returns only today's reports (local date) for the given task and keyword.
            const string sql = @"select * from  RankTaskReport where TaskID=@TaskID and KeywordId=@KeywordId and date(Date)=date(@curDate)";
            var dt = new List<RankTaskReport>();
            using (var conn = new SQLiteConnection(ConnectionStringsCache.Get_Phoenix(accountID)))
            {
                // The local date is formatted as yyyy-MM-dd, the form SQLite's date() produces, so
                // the two sides compare as equal text.
                dt = conn.Query<RankTaskReport>(sql, new { TaskID = taskID, KeywordId = keywordID, curDate = DateTime.Now.ToString("yyyy-MM-dd") }).ToList();
            }
            return dt;
        }



        //获取tblPhoenixAccount表中的推广域
        public string GetMainDomains(long accountId)
        {
            string connString = ConnectionStringsCache.Get_Phoenix(accountId);
            // Reads openDomains from every account row and keeps the first; NULL becomes "", and
            // null is returned when the table has no rows.
            var domains = SQLiteHelper.ReadValues<string>(connString,
                "select openDomains from tblPhoenixAccount", (p) => p[0] != DBNull.Value ? p.GetString(0) : string.Empty);
            if (domains != null && domains.Any())
            {
                return domains.First();
            }
            return null;
        }


        #endregion

        #region 域名处理
        public void InsertDomains(long taskId, List<string> domainList, long accountID)
        {
            // One row per domain string in a single transaction; the trailing last_insert_rowid()
            // result is discarded by Execute.
            const string sql = @"insert into  RankHelperDomain(TaskID,Domain)  values(@TaskID,@Domain);select last_insert_rowid();";
            var connStr = ConnectionStringsCache.Get_Phoenix(accountID);
            using (var conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                {
                    foreach (var dome in domainList)
                    {
                        conn.Execute(sql, new { TaskID = taskId, Domain = dome });
                    }
                    tran.Commit();
                }
            }
        }

        public IEnumerable<DomainEntity> GetDomains(long taskId, long accountID)
        {
            const string sql = @"select  ID, TaskId, Domain from  RankHelperDomain where TaskId=@taskId;";
            using (var conn = new SQLiteConnection(ConnectionStringsCache.Get_Phoenix(accountID)))
            {
                // The default buffered Query has read all rows before the connection is disposed.
                return conn.Query<DomainEntity>(sql, new { taskId = taskId });
            }
        }

        public void DeleteDoamin(long taskId, long accountID)
        {
            const string sql = @"delete from  RankHelperDomain where TaskId=?;";
            // Removes every domain row stored under the task.
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sql, taskId);
        }
        #endregion

        #region 域名处理--按账户保存
        public void InsertDomains(List<DomainEntity> domainList, long accountID)
        {
            // A null list is ignored; an empty list opens a connection and commits an empty
            // transaction.
            if (domainList == null)
            {
                return;
            }
            const string sql = @"insert into  RankHelperDomain(AccountID,Domain,DomainAlias,Type,MatchType)values(@AccountID,@Domain,@DomainAlias,@Type,@MatchType);select last_insert_rowid();";
            var connStr = ConnectionStringsCache.Get_Phoenix(accountID);
            using (var conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                {
                    foreach (var dome in domainList)
                    {
                        // The last three members use projection initializers, so their names match
                        // the parameters @DomainAlias, @Type and @MatchType.
                        conn.Execute(sql, new { Domain = dome.Domain, AccountID = dome.AccountID, dome.DomainAlias, dome.Type, dome.MatchType });
                    }
                    tran.Commit();
                }
            }
        }

        public IEnumerable<DomainEntity> GetDomains(long accountID)
        {
            const string sql = @"select * from  RankHelperDomain where AccountID=@AccountID;";
            using (var conn = new SQLiteConnection(ConnectionStringsCache.Get_Phoenix(accountID)))
            {
                // Returns the account-level domain rows of every type.
                return conn.Query<DomainEntity>(sql, new { AccountID = accountID });
            }
        }

        public void DeleteDoamin(long accountID)
        {
            const string sql = @"delete from  RankHelperDomain where AccountID=?;";
            // Removes all of the account's domain rows of every type; the overload below limits
            // the delete to one type.
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sql, accountID);
        }

        /// <summary>
        /// 按类型删除域名
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="type">0：用于排名查询的推广域、1：用于排名查询的网站域名、2：用于排名查询的排除域名</param>
        public void DeleteDoamin(long accountID, int type)
        {
            const string sql = @"delete from  RankHelperDomain where AccountID=? and Type=?;";
            // Positional values must stay in the order accountID, type to match the two
            // placeholders.
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(accountID), sql, accountID, type);
        }
        #endregion
    }
}
