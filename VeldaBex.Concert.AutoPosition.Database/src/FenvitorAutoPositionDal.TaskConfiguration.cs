/*
 * Writes task settings and run-state columns to each task's own SQLite database, and reads back
 * the tasks that are due for an automatic run. Most methods first resolve a task id to its
 * database through CommonDbHelper and return, skip or report 0 when none is found; the rest hand a
 * task id to RunCommand. Writes that span several statements share one command and one
 * transaction, so the tblTask, tblTaskRun and tblKeyword changes commit together. SupplyTasks
 * reads task ids from the common database and then queries each task's database.
 * UpdateLastRunStart, UpdateLastRunEnd, UpdateNextRunTime and UpdateRunTimes maintain the
 * tblTaskRun timestamps and counters that SupplyTasks and GetRunTimeStatus read.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;

#endregion

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class FenvitorAutoPositionDal
    {
        #region Task Configuration

        /// <summary>
        /// Writes one column, named by propertyName, for a task. The name picks the table:
        /// tblTaskRun if it is listed in taskRunProperties, otherwise tblTask. If the name is also
        /// in keywordProperties, the value is copied to tblKeyword in the same transaction, so both
        /// writes commit or neither does. The statement has no where clause, so it sets the column
        /// on every row of that table in the task's database.
        /// </summary>
        public void UpdateTaskSingleProperty(long taskId, string propertyName, object propertyValue)
        {
            // Returns before any SQL is built, because an empty name would produce the text "set
            // =?", which is not a valid statement.
            if (string.IsNullOrEmpty(propertyName))
                return;

            string tableName = "tblTask";
            // A name listed in both sets still sends the first update to tblTaskRun, while the
            // keyword copy always targets tblKeyword.
            if (taskRunProperties.Contains(propertyName))
                tableName = "tblTaskRun";
            bool isKeywordProperty = keywordProperties.Contains(propertyName);
            // The table and column names are concatenated into the text, while the value goes in
            // as a positional ? parameter. For example, a name "MinBid" that is not in
            // taskRunProperties gives "update tblTask set MinBid=?".
            string sql = "update " + tableName + " set " + propertyName + "=?";
            if (!isKeywordProperty)
            {
                // Properties outside keywordProperties are handed to RunCommand with the task id
                // and the value, and no transaction is opened here.
                RunCommand(taskId, sql, propertyValue);
                return;
            }
            else
            {
                string logDbFilePathName;
                // When the task has no database, the keyword path writes nothing at all, including
                // the tblTask or tblTaskRun update.
                if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out logDbFilePathName))
                    return;
                using (
                    var conn = SQLiteConnectionManager.GetConnection(logDbFilePathName)
                    )
                {
                    using (var cmd = conn.CreateCommand(DbOperationMode.Write))
                    {
                        // Both updates run on this transaction, and disposing it without Commit,
                        // as when either statement throws, rolls both back.
                        using (var trans = conn.BeginTransaction())
                        {
                            cmd.Transaction = trans;

                            cmd.CommandText = sql;
                            // The parameter is made with no name so that it binds to the
                            // positional ? in the text.
                            var task = SQLiteHelper.MakeParam(null);
                            task.Value = propertyValue;
                            cmd.Parameters.Add(task);
                            cmd.ExecuteNonQuery();

                            var taskParam = SQLiteHelper.MakeParam(null);
                            // AreaId is the one keyword property whose copy differs: tblKeyword
                            // gets a display name in its Area column rather than the id.
                            if (String.CompareOrdinal(propertyName, "AreaId") == 0)
                            {
                                // The value is turned into text and parsed as an int, so a value
                                // whose text is not an integer throws FormatException before the
                                // commit, and both updates roll back. For example, a value of 3
                                // writes 3 to AreaId and the DisplayName of new
                                // AutoPositionAreas(3) to Area.
                                taskParam.Value =
                                    new AutoPositionAreas(Int32.Parse(propertyValue.ToString())).DisplayName;
                                cmd.CommandText = @"UPDATE tblKeyword SET Area=?";
                                // The first update's parameter is removed so that only the display
                                // name is bound to the new statement.
                                cmd.Parameters.Clear();
                                cmd.Parameters.Add(taskParam);
                            }
                            else
                            {
                                // Every other keyword property is copied under the same column
                                // name, so tblKeyword needs a column with exactly that name.
                                cmd.CommandText = "UPDATE tblKeyword SET " + propertyName + "=?";
                                taskParam.Value = propertyValue;
                                cmd.Parameters.Add(taskParam);
                            }
                            cmd.ExecuteNonQuery();

                            trans.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the whole entity to tblTask by ID and then its schedule fields to tblTaskRun by
        /// TaskId, both in one transaction. Returns without writing when the task has no database.
        /// Parameters are added before their values are set, which works because values are read
        /// only when the command executes.
        /// </summary>
        public void UpdateTaskConfig(AutoPositionTask entity)
        {
            string logDbFilePathName;
            if (!CommonDbHelper.TryGetTaskConnectionString(entity.ID, out logDbFilePathName))
                return;

            using (
                var conn = SQLiteConnectionManager.GetConnection(logDbFilePathName)
                )
            {
                using (var cmd = conn.CreateCommand(DbOperationMode.Write))
                {
                    using (var trans = conn.BeginTransaction())
                    {
                        cmd.Transaction = trans;
                        // Every column is bound by name, so the Add calls below need not follow
                        // the column order in this text.
                        cmd.CommandText = @"update tblTask set Name=@Name,AccountId=@AccountId,CreateTime=@CreateTime,LastRun=@LastRun,TaskStatus=@TaskStatus,RunStatus=@RunStatus,IsCancelingTask=@IsCancelingTask,IsAchieveIgnored=@IsAchieveIgnored,MatchTypeFilter=@MatchTypeFilter,QualityScoreFilter=@QualityScoreFilter,NegativeKeywordFilter=@NegativeKeywordFilter,NegativeKeywords=@NegativeKeywords,IsNegativeKeywordFilterEnabled=@IsNegativeKeywordFilterEnabled,IsNegativeKeywordShowed=@IsNegativeKeywordShowed,IsNegativeKeywordRankShowed=@IsNegativeKeywordRankShowed,PerformanceFilter=@PerformanceFilter,SpillModel=@SpillModel,TriggerType=@TriggerType,Epsilon=@Epsilon,ReachedPositionHandleType=@ReachedPositionHandleType,AreaId=@AreaId,SearchEngineId=@SearchEngineId,PromotionDesiredPosition=@PromotionDesiredPosition,TopDesiredPosition=@TopDesiredPosition,RightDesiredPosition=@RightDesiredPosition,PromotionMaxBid=@PromotionMaxBid,TopMaxBid=@TopMaxBid,RightMaxBid=@RightMaxBid,MinBid=@MinBid,TimesAlreadyRun=@TimesAlreadyRun,TimesToRun=@TimesToRun,KeywordsNImpressionsStatistics=@KeywordsNImpressionsStatistics,HandleType=@HandleType where ID=@ID";

                        var id = SQLiteHelper.MakeParam("@ID");
                        var taskName = SQLiteHelper.MakeParam("@Name");
                        var accountId = SQLiteHelper.MakeParam("@AccountId");
                        var createTime = SQLiteHelper.MakeParam("@CreateTime");
                        var lastRun = SQLiteHelper.MakeParam("@LastRun");
                        var taskStatus = SQLiteHelper.MakeParam("@TaskStatus");
                        var runStatus = SQLiteHelper.MakeParam("@RunStatus");
                        var isCancelingTask = SQLiteHelper.MakeParam("@IsCancelingTask");
                        var isAchieveIgnored = SQLiteHelper.MakeParam("@IsAchieveIgnored");
                        var matchTypeFilter = SQLiteHelper.MakeParam("@MatchTypeFilter");
                        var qualityScoreFilter = SQLiteHelper.MakeParam("@QualityScoreFilter");
                        var negativeKeywordFilter = SQLiteHelper.MakeParam("@NegativeKeywordFilter");
                        var negativeKeywords = SQLiteHelper.MakeParam("@NegativeKeywords");
                        var isNegativeKeywordFilterEnabled = SQLiteHelper.MakeParam("@IsNegativeKeywordFilterEnabled");
                        var enableShowNegativeKeyword = SQLiteHelper.MakeParam("@IsNegativeKeywordShowed");
                        var enableShowNegativeRank = SQLiteHelper.MakeParam("@IsNegativeKeywordRankShowed");
                        var performanceFilter = SQLiteHelper.MakeParam("@PerformanceFilter");
                        var spillModel = SQLiteHelper.MakeParam("@SpillModel");
                        var triggerType = SQLiteHelper.MakeParam("@TriggerType");
                        var epsilon = SQLiteHelper.MakeParam("@Epsilon");
                        var reachedPositionHandleType = SQLiteHelper.MakeParam("@ReachedPositionHandleType");
                        var areaId = SQLiteHelper.MakeParam("@AreaId");
                        var searchEngineId = SQLiteHelper.MakeParam("@SearchEngineId");
                        var promotionDesiredPosition = SQLiteHelper.MakeParam("@PromotionDesiredPosition");
                        var topDesiredPosition = SQLiteHelper.MakeParam("@TopDesiredPosition");
                        var rightDesiredPosition = SQLiteHelper.MakeParam("@RightDesiredPosition");
                        var promotionMaxBid = SQLiteHelper.MakeParam("@PromotionMaxBid");
                        var topMaxBid = SQLiteHelper.MakeParam("@TopMaxBid");
                        var rightMaxBid = SQLiteHelper.MakeParam("@RightMaxBid");
                        var minBid = SQLiteHelper.MakeParam("@MinBid");

                        var timesAlreadyRun = SQLiteHelper.MakeParam("@TimesAlreadyRun");
                        var timesToRun = SQLiteHelper.MakeParam("@TimesToRun");
                        var keywordsNImpressionsStatistics = SQLiteHelper.MakeParam("@KeywordsNImpressionsStatistics");
                        var handleType = SQLiteHelper.MakeParam("@HandleType");
                        cmd.Parameters.Add(id);
                        cmd.Parameters.Add(taskName);
                        cmd.Parameters.Add(accountId);
                        cmd.Parameters.Add(createTime);
                        cmd.Parameters.Add(lastRun);
                        cmd.Parameters.Add(taskStatus);
                        cmd.Parameters.Add(runStatus);
                        cmd.Parameters.Add(isCancelingTask);
                        cmd.Parameters.Add(isAchieveIgnored);
                        cmd.Parameters.Add(matchTypeFilter);
                        cmd.Parameters.Add(qualityScoreFilter);
                        cmd.Parameters.Add(negativeKeywordFilter);
                        cmd.Parameters.Add(negativeKeywords);
                        cmd.Parameters.Add(isNegativeKeywordFilterEnabled);
                        cmd.Parameters.Add(enableShowNegativeKeyword);
                        cmd.Parameters.Add(enableShowNegativeRank);
                        cmd.Parameters.Add(performanceFilter);
                        cmd.Parameters.Add(spillModel);
                        cmd.Parameters.Add(triggerType);
                        cmd.Parameters.Add(epsilon);
                        cmd.Parameters.Add(reachedPositionHandleType);
                        cmd.Parameters.Add(areaId);
                        cmd.Parameters.Add(searchEngineId);
                        cmd.Parameters.Add(promotionDesiredPosition);
                        cmd.Parameters.Add(topDesiredPosition);
                        cmd.Parameters.Add(rightDesiredPosition);
                        cmd.Parameters.Add(promotionMaxBid);
                        cmd.Parameters.Add(topMaxBid);
                        cmd.Parameters.Add(rightMaxBid);
                        cmd.Parameters.Add(minBid);
                        cmd.Parameters.Add(timesAlreadyRun);
                        cmd.Parameters.Add(timesToRun);
                        cmd.Parameters.Add(keywordsNImpressionsStatistics);
                        cmd.Parameters.Add(handleType);

                        id.Value = entity.ID;
                        taskName.Value = entity.Name;
                        accountId.Value = entity.AccountId;
                        createTime.Value = entity.CreateTime;
                        lastRun.Value = entity.LastRun;
                        taskStatus.Value = entity.TaskStatus;
                        runStatus.Value = entity.RunStatus;
                        isCancelingTask.Value = entity.IsCancelingTask;
                        isAchieveIgnored.Value = entity.IsAchieveIgnored;
                        // A missing match-type filter, like the other empty filters below, is
                        // stored as a single space, which the loader reads back as no filter.
                        if (entity.MatchTypeFilter == null)
                            matchTypeFilter.Value = " ";
                        else
                            matchTypeFilter.Value = SerializerHelper.Serialize(entity.MatchTypeFilter);

                        // Array filters count as missing when they are null or of length zero. For
                        // example, an empty QualityScoreFilter array is stored as a single space,
                        // not as a serialized empty array.
                        if (entity.QualityScoreFilter == null || entity.QualityScoreFilter.Length == 0)
                            qualityScoreFilter.Value = " ";
                        else
                            qualityScoreFilter.Value = SerializerHelper.Serialize(entity.QualityScoreFilter);

                        if (entity.NegativeKeywordFilter == null || entity.NegativeKeywordFilter.Length == 0)
                            negativeKeywordFilter.Value = " ";
                        else
                            negativeKeywordFilter.Value = SerializerHelper.Serialize(entity.NegativeKeywordFilter);

                        if (entity.NegativeKeywords == null || entity.NegativeKeywords.Length == 0)
                            negativeKeywords.Value = " ";
                        else
                            negativeKeywords.Value = SerializerHelper.Serialize(entity.NegativeKeywords);

                        isNegativeKeywordFilterEnabled.Value = entity.IsNegativeKeywordFilterEnabled;

                        enableShowNegativeKeyword.Value = entity.IsNegativeKeywordShowed;
                        enableShowNegativeRank.Value = entity.IsNegativeKeywordRankShowed;
                        if (entity.PerformanceFilter == null || entity.PerformanceFilter.Length == 0)
                            performanceFilter.Value = " ";
                        else
                            performanceFilter.Value = SerializerHelper.Serialize(entity.PerformanceFilter);
                        spillModel.Value = entity.SpillModel;
                        triggerType.Value = entity.TriggerType;
                        epsilon.Value = entity.Epsilon;
                        reachedPositionHandleType.Value = entity.ReachedPositionHandleType;
                        // Area, search engine, desired positions and bids come from
                        // entity.BaseEntity rather than from the task's own properties.
                        areaId.Value = entity.BaseEntity.AreaId;
                        searchEngineId.Value = entity.BaseEntity.SearchEngineId;
                        promotionDesiredPosition.Value = entity.BaseEntity.PromotionDesiredPosition;
                        topDesiredPosition.Value = entity.BaseEntity.TopDesiredPosition;
                        rightDesiredPosition.Value = entity.BaseEntity.RightDesiredPosition;
                        promotionMaxBid.Value = entity.BaseEntity.PromotionMaxBid;
                        // TopMaxBid is stored with its fractional part, like the other bids.
                        // For example, 2.75 is stored as 2.75.
                        topMaxBid.Value = entity.BaseEntity.TopMaxBid;
                        rightMaxBid.Value = entity.BaseEntity.RightMaxBid;
                        minBid.Value = entity.BaseEntity.MinBid;

                        timesAlreadyRun.Value = entity.TimesAlreadyRun;
                        timesToRun.Value = entity.TimesToRun;
                        // A null KeywordsNImpressionsStatistics is stored as 0, and the cast to
                        // object lets ?? combine the property with an int.
                        keywordsNImpressionsStatistics.Value = (object)entity.KeywordsNImpressionsStatistics ?? 0;
                        handleType.Value = entity.HandleType;
                        cmd.ExecuteNonQuery();

                        #region tblTaskRun

                        // The same command and transaction are reused, so this tblTaskRun update
                        // commits or rolls back together with the tblTask update above.
                        cmd.CommandText =
                            @"update tblTaskRun set AutoRunTime=@AutoRunTime,TimesToRun=@TimesToRun,TaskStatus=@TaskStatus,RunStatus=@RunStatus where TaskId=@TaskId";

                        var autoRunTime = SQLiteHelper.MakeParam("@AutoRunTime");
                        var timesToRun2 = SQLiteHelper.MakeParam("@TimesToRun");
                        var taskStatus2 = SQLiteHelper.MakeParam("@TaskStatus");
                        var runStatus2 = SQLiteHelper.MakeParam("@RunStatus");
                        var taskId = SQLiteHelper.MakeParam("@TaskId");
                        cmd.Parameters.Add(autoRunTime);
                        cmd.Parameters.Add(timesToRun2);
                        cmd.Parameters.Add(taskStatus2);
                        cmd.Parameters.Add(runStatus2);
                        cmd.Parameters.Add(taskId);

                        // AutoRunTime is stored serialized, and SupplyTasks treats an empty
                        // AutoRunTime as not scheduled.
                        autoRunTime.Value = SerializerHelper.Serialize(entity.AutoRunTime);
                        timesToRun2.Value = entity.TimesToRun;

                        // Statuses are cast to int here, giving the numbers that SupplyTasks
                        // compares: a RunStatus of 1 or a TaskStatus of 0 keeps the task out of
                        // the due list.
                        taskStatus2.Value = (int)entity.TaskStatus;
                        runStatus2.Value = (int)entity.RunStatus;
                        taskId.Value = entity.ID;
                        cmd.ExecuteNonQuery();

                        #endregion

                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites only the tblTaskRun schedule fields and resets TimesAlreadyRun there to 0, so
        /// the run count starts over. UpdateTaskConfig writes the other fields but does not touch
        /// TimesAlreadyRun in tblTaskRun.
        /// </summary>
        public void UpdateTaskRun(AutoPositionTask entity)
        {
            string logDbFilePathName;
            if (!CommonDbHelper.TryGetTaskConnectionString(entity.ID, out logDbFilePathName))
                return;

            using (
                var conn = SQLiteConnectionManager.GetConnection(logDbFilePathName)
                )
            {
                using (var cmd = conn.CreateCommand(DbOperationMode.Write))
                {
                    using (var trans = conn.BeginTransaction())
                    {
                        cmd.Transaction = trans;
                        cmd.CommandText =
                            @"update tblTaskRun set AutoRunTime=@AutoRunTime,TimesToRun=@TimesToRun,TimesAlreadyRun=@TimesAlreadyRun,TaskStatus=@TaskStatus,RunStatus=@RunStatus where TaskId=@TaskId";

                        var autoRunTime = SQLiteHelper.MakeParam("@AutoRunTime");
                        var timesToRun2 = SQLiteHelper.MakeParam("@TimesToRun");
                        var timesAlreadyRun = SQLiteHelper.MakeParam("@TimesAlreadyRun");
                        var taskStatus2 = SQLiteHelper.MakeParam("@TaskStatus");
                        var runStatus2 = SQLiteHelper.MakeParam("@RunStatus");
                        var taskId = SQLiteHelper.MakeParam("@TaskId");
                        cmd.Parameters.Add(autoRunTime);
                        cmd.Parameters.Add(timesToRun2);
                        cmd.Parameters.Add(timesAlreadyRun);
                        cmd.Parameters.Add(taskStatus2);
                        cmd.Parameters.Add(runStatus2);
                        cmd.Parameters.Add(taskId);

                        autoRunTime.Value = SerializerHelper.Serialize(entity.AutoRunTime);
                        timesToRun2.Value = entity.TimesToRun;
                        // The counter restarts at zero whatever entity.TimesAlreadyRun holds. For
                        // example, with TimesToRun 5, GetRunTimeStatus reports 5 right after this
                        // call.
                        timesAlreadyRun.Value = 0;
                        taskStatus2.Value = (int)entity.TaskStatus;
                        runStatus2.Value = (int)entity.RunStatus;
                        taskId.Value = entity.ID;
                        cmd.ExecuteNonQuery();

                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// 删除日志
        /// </summary>
        /// <param name="saveDays"></param>
        public void CleanTaskLog(int saveDays)
        {
            // With no task ids there is nothing to clean. Otherwise the same statement runs
            // against each task's log database, which is resolved with
            // TryGetTaskLogConnectionString rather than the task lookup used elsewhere.
            var allTaskIdList = GetAllTaskIds();
            if (allTaskIdList == null || !allTaskIdList.Any())
                return;

            // The cutoff is today's date minus saveDays. With saveDays 7 it is the date seven days
            // before today, and rows created before that date's midnight are deleted. A value of 0
            // keeps only today's rows, and a negative value moves the cutoff into the future.
            DateTime currentTime = DateTime.Today.AddDays((0 - saveDays));
            // The date is embedded as text, and strftime('%s', ...) turns it into epoch seconds,
            // the scale CreatedAt is compared on. SQLite reads a date string with no zone as UTC.
            string sql = @"DELETE FROM tblLog WHERE CreatedAt < strftime('%s','" + currentTime.ToString("yyyy-MM-dd") + "')";
            foreach (var taskId in allTaskIdList)
            {
                string logDbFilePathName;

                // A task without a resolvable log database is skipped instead of ending the loop.
                if (!CommonDbHelper.TryGetTaskLogConnectionString(taskId, out logDbFilePathName))
                    continue;
                SQLiteHelper.ExecuteNonQuery(logDbFilePathName, sql);
            }
        }

        /// <summary>
        /// Writes and commits the settings first, then clears the task's keywords and recreates
        /// them from autoPositionTask.Keywords. A failure in the keyword calls therefore leaves the
        /// new settings stored. If the task has no database, UpdateTaskConfig returns quietly and
        /// the keyword calls still run.
        /// </summary>
        public void SaveTask(AutoPositionTask autoPositionTask)
        {
            UpdateTaskConfig(autoPositionTask);

            ClearTaskKeywords(autoPositionTask.ID);
            CreateKeywords(autoPositionTask, autoPositionTask.Keywords);
        }

        #endregion

        #region 定时任务自动运

        /// <summary>
        /// 获取自动执行任务列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AutoPositionTask> SupplyTasks(IEnumerable<long> accountIds)
        {
            // The first pass reads only the task id, account and search engine from the common
            // database, joining tblTask with tblTaskMapping.
            StringBuilder sql = new StringBuilder("select id as taskid,AccountId,SearchEngineId from tblTask t inner join tblTaskMapping m on t.id=m.TaskId");
            // A null or empty accountIds applies no filter, so every mapped task is read.
            // Otherwise the ids from CuteHelper.Concat fill the IN list.
            if (accountIds != null && accountIds.Any())
            {
                var accountIdString = CuteHelper.Concat(accountIds);
                sql.Append(" where AccountId in (").Append(accountIdString).Append(")");
            }

            // Each row is loaded with no base task, giving a partial task that supplies the ID for
            // the lookup below and serves as the base for the second LoadTask call.
            IEnumerable<AutoPositionTask> tasks = SQLiteHelper.ReadValues(CommonDbHelper.TaskCommonDb, sql.ToString(),
            p => LoadTask(p, null));
            IList<AutoPositionTask> taskList = new List<AutoPositionTask>(10);
            if (tasks.Any())
                foreach (AutoPositionTask task in tasks)
                {
                    // Null entries from the first pass are skipped.
                    if (task != null)
                    {
                        string tmpConnectionString=null;
                        // A task whose database cannot be resolved is skipped, and the loop moves
                        // on.
                        if (!CommonDbHelper.TryGetTaskConnectionString(task.ID, out tmpConnectionString))
                        { continue; }
                        using (var conn = SQLiteConnectionManager.GetConnection(tmpConnectionString))
                        {
                            using (var cmd = conn.CreateCommand(DbOperationMode.Read))
                            {
                                // The due check keeps rows where NextRunAt is earlier than the
                                // current local wall-clock time counted in epoch seconds,
                                // AutoRunTime is not empty, RunStatus is not 1 and TaskStatus is
                                // not 0. Time columns are returned to LoadTask as local datetime
                                // strings.
                                cmd.CommandText =
                                    "select t.ID as TaskId,t.Name as TaskName,AccountId,datetime(CreateTime,'unixepoch','localtime') as CreateTime,datetime(LastRun,'unixepoch','localtime') as  LastRun,r.TaskStatus as TaskStatus,r.RunStatus as RunStatus,IsCancelingTask,IsAchieveIgnored,MatchTypeFilter,QualityScoreFilter,NegativeKeywordFilter,NegativeKeywords,IsNegativeKeywordFilterEnabled,IsNegativeKeywordShowed,IsNegativeKeywordRankShowed,PerformanceFilter,SpillModel,TriggerType,Epsilon,ReachedPositionHandleType,AreaId,SearchEngineId,PromotionDesiredPosition,TopDesiredPosition,RightDesiredPosition,PromotionMaxBid,TopMaxBid,RightMaxBid,MinBid,KeywordsNImpressionsStatistics "
                                    + ",datetime(LastUpdatedAt,'unixepoch','localtime') as LastUpdatedAt,datetime(LastRunBegin,'unixepoch','localtime') as LastRunBegin,datetime(LastRunEnd,'unixepoch','localtime') as LastRunEnd,datetime(NextRunAt,'unixepoch','localtime') as NextRunAt,AutoRunTime,r.TimesToRun as TimesToRun,r.TimesAlreadyRun as TimesAlreadyRun,HandleType,DeviceType,IsLocalBid from tblTask t inner join tblTaskRun r on t.ID=r.TaskId where r.NextRunAt<strftime('%s','now','localtime') and AutoRunTime<>'' and r.RunStatus!=1 and r.TaskStatus<>0 ";
                                using (var reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        // Each matching row becomes its own task built on the
                                        // first-pass task, and a task with no due row adds nothing
                                        // to the list.
                                        AutoPositionTask t = LoadTask(reader, task);
                                        taskList.Add(t);
                                    }
                                }
                            }
                        }
                    }
                }
            // The list is already filled, so the caller enumerates it without further database
            // access.
            return taskList;
        }

        /// <summary>
        /// Returns the runs left, TimesToRun minus TimesAlreadyRun, from tblTaskRun. For example, 5
        /// and 3 give 2. Returns 0 when the task has no database, and Convert.ToInt32 also turns a
        /// null scalar into 0.
        /// </summary>
        public int GetRunTimeStatus(int taskId)
        {
            int compare = 0;
            string logDbFilePathName;
            if (CommonDbHelper.TryGetTaskConnectionString(taskId, out logDbFilePathName))
            {
                var count = SQLiteHelper.ExecuteScalar(logDbFilePathName,
                                                       "select (TimesToRun-TimesAlreadyRun) as diff from tblTaskRun",
                                                       false);
                compare = Convert.ToInt32(count);
            }
            return compare;
        }

        public void UpdateLastRunStart(IEnumerable<int> taskIds)
        {
            // Stamps LastRunBegin with the current time in epoch seconds for each id in turn
            // through RunCommand. The statement has no where clause, so it applies to every
            // tblTaskRun row in that task's database.
            foreach (int taskId in taskIds)
            {
                string sql = "update tblTaskRun set LastRunBegin=strftime('%s','now');";
                RunCommand(taskId, sql);
            }
        }

        /// <summary>
        /// Records the end of a run. With a next time, it also sets NextRunAt. With null, NextRunAt
        /// is left unchanged, so if it is already past, SupplyTasks keeps returning the task while
        /// the other conditions hold.
        /// </summary>
        public void UpdateLastRunEnd(int taskId, DateTime? nextRunAt)
        {
            if (nextRunAt != null)
            {
                // strftime('%s', ?) turns the bound time into epoch seconds inside SQLite, the
                // scale that the due check in SupplyTasks compares against.
                RunCommand(taskId, "update tblTaskRun set LastRunEnd=strftime('%s','now'),NextRunAt=strftime('%s',?)", nextRunAt.Value);
            }
            else
            {
                RunCommand(taskId, "update tblTaskRun set LastRunEnd=strftime('%s','now')");
            }
        }

        /// <summary>
        /// 更新任务下次执行的时间
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="nextRunAt"></param>
        public void UpdateNextRunTime(int taskId, DateTime nextRunAt)
        {
            // Uses the same conversion as UpdateLastRunEnd but leaves LastRunEnd untouched.
            RunCommand(taskId, "update tblTaskRun set NextRunAt=strftime('%s',?)", nextRunAt);
        }

        /// <summary>
        /// 更新任务执行次数
        /// </summary>
        /// <param name="taskId"></param>
        public void UpdateRunTimes(int taskId)
        {
            // Adds one run but never goes past TimesToRun: the comparison yields 1 or 0, and 1
            // selects TimesToRun. With TimesToRun 3, a count of 2 becomes 3, and a count of 3
            // stays 3. The task id is passed both to choose the database and as the value in the
            // where clause.
            RunCommand(taskId, "update tblTaskRun set TimesAlreadyRun=(case TimesAlreadyRun+1>TimesToRun  when 1 then TimesToRun else TimesAlreadyRun+1 end) where taskId=?;", taskId);
        }

        #endregion
    }
}
