/*
 * Manages auto-positioning tasks stored in SQLite, split between a common task database and a
 * separate database for each task. The common database holds each task's id and its account and
 * search-engine mapping. Each task's own database holds its settings (tblTask), filters
 * (tblTaskConfig), run state (tblTaskRun) and keywords. CreateTask first takes an id from the
 * common database, then brings the task database's schema up to date, and only then writes its
 * rows. SupplyTasks reads ids from the common database and opens each task's database to return
 * the tasks that are due to run, while the update methods write to a single task's database.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.DbUpgradeManager;
using VeldaBex.Concert.SQLiteManager;
using cute = VeldaBex.Concert.SQLiteManager.CuteHelper;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class AutoPositionDal
    {
        #region properties
        private const int AllAreas = 9999999;
        private const int onlinceTimeout = 1000 * 60;
        #endregion

        #region task
        /// <summary>
        /// Returns the new task id, and uses two separate transactions. The common-database
        /// transaction commits before the task database is touched, so the id and mapping row stay
        /// even if the upgrade or the second transaction throws.
        /// </summary>
        public int CreateTask(AutoPositionTask entity)
        {
            var taskId = 0;

            //1 创建任务
            using (var conn = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            using (var cmd = conn.CreateCommand(DbOperationMode.Write))
            {
                using (var txn = conn.BeginTransaction())
                {
                    cmd.Transaction = txn;

                    //最后插入id
                    cmd.CommandText = "insert into tblTask values(null,strftime('%s','now'));select last_insert_rowid();";
                    var result = cmd.ExecuteScalar();
                    // The row id comes back as a 64-bit value; Convert.ToInt32 throws
                    // OverflowException if it ever exceeds int range.
                    taskId = Convert.ToInt32(result);

                    // The same command object is reused, so the command text is replaced here.
                    // replace into deletes any row that clashes on a unique key before it inserts.
                    cmd.CommandText = "replace into tblTaskMapping(TaskId,AccountId,SearchEngineId) values(@TaskId,@AccountId,@SearchEngineId);";
                    var paramTaskId = SQLiteHelper.MakeParam("@TaskId");
                    var paramAccountId = SQLiteHelper.MakeParam("@AccountId");
                    var paramSearchEngineId = SQLiteHelper.MakeParam("@SearchEngineId");

                    cmd.Parameters.Add(paramTaskId);
                    cmd.Parameters.Add(paramAccountId);
                    cmd.Parameters.Add(paramSearchEngineId);

                    paramTaskId.Value = taskId;
                    paramAccountId.Value = entity.AccountId;
                    paramSearchEngineId.Value = entity.BaseEntity.SearchEngineId;
                    cmd.ExecuteNonQuery();

                    // If anything above throws, the transaction is disposed without commit and
                    // both statements roll back together.
                    txn.Commit();
                }
            }

            // 2 没有迁移过的，需要先迁移
            var connectionString = CommonDbHelper.GetTaskConnectionString(taskId);

            var upgrader = new DbUpgraderFacade();
            // Runs before the task connection opens, so the tables and columns named in the
            // statements below exist when they execute.
            upgrader.UpgradeTaskDb(taskId);

            using (var conn = SQLiteConnectionManager.GetConnection(connectionString))
            using (var cmd = conn.CreateCommand(DbOperationMode.Write))
            {
                using (var txn = conn.BeginTransaction())
                {
                    cmd.Transaction = txn;
                    // The task database has its own tblTask, and its Id is set to the common id so
                    // both databases agree on the key.
                    cmd.CommandText = "replace into tblTask (Id,Name,Model,Step,"
                        + "SpillModel,TriggerType,AreaId,"
                        + "PromotionDesiredPosition,PromotionMaxBid,"
                        + "TopDesiredPosition,TopMaxBid,"
                        + "RightDesiredPosition,RightMaxBid,"
                        + "Epsilon,HandleType,IsLocalBid,MinBid,DeviceType,ReviewInterval,IsAchieveIgnored) "
                        + "values(@TaskId,@Name,@Model,@Step,"
                        + "@SpillModel,@TriggerType,@AreaId,"
                        + "@PromotionDesiredPosition,@PromotionMaxBid,"
                        + "@TopDesiredPosition,@TopMaxBid,"
                        + "@RightDesiredPosition,@RightMaxBid,"
                        + "@Epsilon,@HandleType,@IsLocalBid,@MinBid,@DeviceType,@ReviewInterval,@IsAchieveIgnored);";

                    var paramTaskId = SQLiteHelper.MakeParam("@TaskId");
                    var paramName = SQLiteHelper.MakeParam("@Name");
                    var paramModel = SQLiteHelper.MakeParam("@Model");
                    var paramStep = SQLiteHelper.MakeParam("@Step");
                    var paramSpillModel = SQLiteHelper.MakeParam("@SpillModel");
                    var paramTriggerType = SQLiteHelper.MakeParam("@TriggerType");
                    var paramAreaId = SQLiteHelper.MakeParam("@AreaId");
                    var paramPromotionDesiredPosition = SQLiteHelper.MakeParam("@PromotionDesiredPosition");
                    var paramPromotionMaxBid = SQLiteHelper.MakeParam("@PromotionMaxBid");
                    var paramTopDesiredPosition = SQLiteHelper.MakeParam("@TopDesiredPosition");
                    var paramTopMaxBid = SQLiteHelper.MakeParam("@TopMaxBid");
                    var paramRightDesiredPosition = SQLiteHelper.MakeParam("@RightDesiredPosition");
                    var paramRightMaxBid = SQLiteHelper.MakeParam("@RightMaxBid");
                    var paramEpsilon = SQLiteHelper.MakeParam("@Epsilon");
                    var paramHandleType = SQLiteHelper.MakeParam("@HandleType");
                    var paramIsLocalBid = SQLiteHelper.MakeParam("@IsLocalBid");
                    var paramMinBid = SQLiteHelper.MakeParam("@MinBid");
                    var paramDeviceType = SQLiteHelper.MakeParam("@DeviceType");
                    var paramReviewInterval = SQLiteHelper.MakeParam("@ReviewInterval");
                    var paramIsAchieveIgnored = SQLiteHelper.MakeParam("@IsAchieveIgnored");

                    cmd.Parameters.Add(paramTaskId);
                    cmd.Parameters.Add(paramName);
                    cmd.Parameters.Add(paramModel);
                    cmd.Parameters.Add(paramStep);
                    cmd.Parameters.Add(paramSpillModel);
                    cmd.Parameters.Add(paramTriggerType);
                    cmd.Parameters.Add(paramAreaId);
                    cmd.Parameters.Add(paramPromotionDesiredPosition);
                    cmd.Parameters.Add(paramPromotionMaxBid);
                    cmd.Parameters.Add(paramTopDesiredPosition);
                    cmd.Parameters.Add(paramTopMaxBid);
                    cmd.Parameters.Add(paramRightDesiredPosition);
                    cmd.Parameters.Add(paramRightMaxBid);
                    cmd.Parameters.Add(paramEpsilon);
                    cmd.Parameters.Add(paramHandleType);
                    cmd.Parameters.Add(paramIsLocalBid);
                    cmd.Parameters.Add(paramMinBid);
                    cmd.Parameters.Add(paramDeviceType);
                    cmd.Parameters.Add(paramReviewInterval);
                    cmd.Parameters.Add(paramIsAchieveIgnored);

                    paramTaskId.Value = taskId;
                    paramName.Value = entity.Name;
                    paramModel.Value = (int)entity.AutoBidModel;
                    // A new task always starts at Step 0, whatever the entity holds.
                    paramStep.Value = 0;
                    paramSpillModel.Value = (int)entity.SpillModel;
                    paramTriggerType.Value = (int)entity.TriggerType;
                    paramAreaId.Value = entity.BaseEntity.AreaId;
                    paramPromotionDesiredPosition.Value = entity.BaseEntity.PromotionDesiredPosition;
                    paramPromotionMaxBid.Value = entity.BaseEntity.PromotionMaxBid;
                    paramTopDesiredPosition.Value = entity.BaseEntity.TopDesiredPosition;
                    paramTopMaxBid.Value = entity.BaseEntity.TopMaxBid;
                    paramRightDesiredPosition.Value = entity.BaseEntity.RightDesiredPosition;
                    paramRightMaxBid.Value = entity.BaseEntity.RightMaxBid;
                    paramEpsilon.Value = entity.Epsilon;
                    paramHandleType.Value = (int)entity.ReachedPositionHandleTypeForUI;
                    paramIsLocalBid.Value = entity.IsLocalBid;
                    paramMinBid.Value = entity.BaseEntity.MinBid;
                    paramDeviceType.Value = (int)entity.BidDevice;
                    paramReviewInterval.Value = entity.ReviewInterval;
                    paramIsAchieveIgnored.Value = entity.IsAchieveIgnored;
                    cmd.ExecuteNonQuery();

                    // @TaskId is already in cmd.Parameters from the tblTask statement, so it is
                    // not added again. The parameter collection keeps growing across all three
                    // statements on this command.
                    cmd.CommandText = "replace into tblTaskConfig (TaskId,MatchTypeFilter,QualityScoreFilter,"
                        + "NegativeKeywordFilter,IsVirtual,PerformanceFilter,"
                        + "IsNKFilterEnabled,IsNKShowed,IsNKRankShowed) values(@TaskId,@MatchTypeFilter,@QualityScoreFilter,"
                        + "@NegativeKeywordFilter,@IsVirtual,@PerformanceFilter,"
                        + "@IsNKFilterEnabled,@IsNKShowed,@IsNKRankShowed);";


                    var paramMatchTypeFilter = SQLiteHelper.MakeParam("@MatchTypeFilter");
                    var paramQualityScoreFilter = SQLiteHelper.MakeParam("@QualityScoreFilter");
                    var paramNegativeKeywordFilter = SQLiteHelper.MakeParam("@NegativeKeywordFilter");
                    var paramIsVirtual = SQLiteHelper.MakeParam("@IsVirtual");
                    var paramPerformanceFilter = SQLiteHelper.MakeParam("@PerformanceFilter");
                    var paramIsNKFilterEnabled = SQLiteHelper.MakeParam("@IsNKFilterEnabled");
                    var paramIsNKShowed = SQLiteHelper.MakeParam("@IsNKShowed");
                    var paramIsNKRankShowed = SQLiteHelper.MakeParam("@IsNKRankShowed");

                    cmd.Parameters.Add(paramMatchTypeFilter);
                    cmd.Parameters.Add(paramQualityScoreFilter);
                    cmd.Parameters.Add(paramNegativeKeywordFilter);
                    cmd.Parameters.Add(paramIsVirtual);
                    cmd.Parameters.Add(paramPerformanceFilter);
                    cmd.Parameters.Add(paramIsNKFilterEnabled);
                    cmd.Parameters.Add(paramIsNKShowed);
                    cmd.Parameters.Add(paramIsNKRankShowed);

                    // The filter objects are stored as serialized text; they are read back through
                    // LoadTask in SupplyTasks.
                    paramMatchTypeFilter.Value = SerializerHelper.Serialize(entity.MatchTypeFilter);
                    paramQualityScoreFilter.Value = SerializerHelper.Serialize(entity.QualityScoreFilter);
                    paramNegativeKeywordFilter.Value = SerializerHelper.Serialize(entity.NegativeKeywordFilter);
                    // IsVirtual and the three negative-keyword flags always start false, even
                    // though NegativeKeywordFilter is stored from the entity.
                    // UpdateTaskNegativeKeywords sets them later.
                    paramIsVirtual.Value = false;
                    paramPerformanceFilter.Value = SerializerHelper.Serialize(entity.PerformanceFilter);
                    paramIsNKFilterEnabled.Value = false;
                    paramIsNKShowed.Value = false;
                    paramIsNKRankShowed.Value = false;
                    cmd.ExecuteNonQuery();

                    // All four timestamps start at the current Unix seconds, so NextRunAt is
                    // already set when SupplyTasks compares it against the clock.
                    cmd.CommandText = "replace into tblTaskRun (TaskId,LastUpdatedAt,LastRunBegin,LastRunEnd,NextRunAt,AutoRunTime,"
                        + "TimesToRun,TimesAlreadyRun,TaskStatus,RunStatus) values(@TaskId,strftime('%s','now'),strftime('%s','now'),strftime('%s','now'),strftime('%s','now'),@AutoRunTime,"
                        + "@TimesToRun,@TimesAlreadyRun,@TaskStatus,@RunStatus);";

                    var paramAutoRunTime = SQLiteHelper.MakeParam("@AutoRunTime");
                    var paramTimesToRun = SQLiteHelper.MakeParam("@TimesToRun");
                    var paramTimesAlreadyRun = SQLiteHelper.MakeParam("@TimesAlreadyRun");
                    var paramTaskStatus = SQLiteHelper.MakeParam("@TaskStatus");
                    var paramRunStatus = SQLiteHelper.MakeParam("@RunStatus");

                    cmd.Parameters.Add(paramAutoRunTime);
                    cmd.Parameters.Add(paramTimesToRun);
                    cmd.Parameters.Add(paramTimesAlreadyRun);
                    cmd.Parameters.Add(paramTaskStatus);
                    cmd.Parameters.Add(paramRunStatus);

                    paramAutoRunTime.Value = SerializerHelper.Serialize(entity.AutoRunTime);
                    // TimesAlreadyRun is copied as given; only UpdateRunTimes caps it at
                    // TimesToRun.
                    paramTimesToRun.Value = entity.TimesToRun;
                    paramTimesAlreadyRun.Value = entity.TimesAlreadyRun;
                    paramTaskStatus.Value = (int)entity.TaskStatus;
                    paramRunStatus.Value = (int)entity.RunStatus;
                    cmd.ExecuteNonQuery();

                    txn.Commit();
                }
            }

            // Both transactions have committed by this point.
            return taskId;
        }

        /// <summary>
        /// Removes the id from the common tblTask first, then calls CommonDbHelper.DeleteTask with
        /// the same id. Once the common row is gone, the join in SupplyTasks no longer returns this
        /// task.
        /// </summary>
        public void DeleteTask(int taskId)
        {
            SQLiteHelper.ExecuteNonQuery(
                CommonDbHelper.TaskCommonDb,
                "delete from tblTask where Id=?",
                taskId);


            CommonDbHelper.DeleteTask(taskId);
        }

        public static void DeleteRedundantTaskFile()
        {
            CommonDbHelper.DeleteRedundantTaskFile();
        }

        /// <summary>
        /// Updates a single column chosen by name. The name is spliced into the SQL text rather
        /// than bound, which is why it is checked first. An empty or rejected name is ignored
        /// without error.
        /// </summary>
        public void UpdateTaskSingleProperty(long taskId, string propertyName,
            object propertyValue)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            // Only letters, digits and underscore pass, so a name such as "Name;drop" returns
            // here. char.IsLetterOrDigit also accepts non-ASCII letters.
            if (!propertyName.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
            {
                return;
            }

            // tblTask is the default; a name found in taskRunProperties goes to tblTaskRun, and
            // otherwise a name found in taskConfigProperties goes to tblTaskConfig.
            var tableName = "tblTask";
            if (taskRunProperties.Contains(propertyName))
            {
                tableName = "tblTaskRun";
            }
            else if (taskConfigProperties.Contains(propertyName))
            {
                tableName = "tblTaskConfig";
            }

            var isKeyword = keywordProperties.Contains(propertyName);

            // The statement has no WHERE clause, so it updates every row of the chosen table in
            // whichever database it runs against.
            var sql = "update " + tableName + " set " + propertyName + "=?";

            //1 /更新taskId
            if (!isKeyword)
            {
                // Properties that aren't keyword properties take a single statement through
                // RunCommand with the task id.
                RunCommand(taskId, sql, propertyValue);
                return;
            }

            //2 获取taskConnectionString
            string connectionString;
            // If no connection string is found for the task, the update is dropped silently.
            if (!CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString))
            {
                return;
            }

            // 不再更新公共库的keyword
            using (var conn = SQLiteConnectionManager.GetConnection(connectionString))
            using (var cmd = conn.CreateCommand(DbOperationMode.Write))
            {
                using (var txn = conn.BeginTransaction())
                {
                    cmd.Transaction = txn;

                    // For keyword properties the task table and tblKeyword are updated in one
                    // transaction, so either both change or neither does.
                    cmd.CommandText = sql;
                    var param = SQLiteHelper.MakeParam();
                    param.Value = propertyValue;
                    cmd.Parameters.Add(param);
                    cmd.ExecuteNonQuery();

                    // propertyName must be a column of tblKeyword as well as of the routed table,
                    // or this statement fails and the transaction rolls back.
                    cmd.CommandText = "UPDATE tblKeyword SET " + propertyName + "=?";
                    var param2 = SQLiteHelper.MakeParam();
                    param2.Value = propertyValue;
                    // The first parameter is still attached. Both parameters hold the same value,
                    // so whichever one the single placeholder binds to, the stored value is the
                    // same.
                    cmd.Parameters.Add(param2);
                    cmd.ExecuteNonQuery();

                    txn.Commit();
                }
            }
        }

        public void UpdateTaskNegativeKeywords(long taskId,
            string[] negativeKeywords, bool isNegativeKeywordFilterEnabled,
            bool isNegativeKeywordShowed, bool isNegativeKeywordRankShowed)
        {
            // The four values bind to the placeholders in order: the serialized keyword array,
            // then the filter, shown and rank-shown flags.
            RunCommand(taskId, "update tblTaskConfig set NegativeKeywordFilter=?,IsNKFilterEnabled=?,IsNKShowed=?,IsNKRankShowed=?",
                SerializerHelper.Serialize(negativeKeywords),
                isNegativeKeywordFilterEnabled,
                isNegativeKeywordShowed, isNegativeKeywordRankShowed);
        }

        public void UpdateManualRunTime(int taskId)
        {
            // RunTime is written as the current Unix seconds. replace into overwrites any existing
            // row that clashes on a unique key.
            RunCommand(taskId, "replace into tblManualTaskRun (TaskId,RunTime) values (?,strftime('%s','now'))", taskId);
        }

        public void UpdateRunTimes(int taskId)
        {
            // Increments TimesAlreadyRun but never past TimesToRun. The case compares the boolean
            // result with 1: with TimesToRun 3 and TimesAlreadyRun 3, 4>3 gives 1, so it stays 3.
            // With TimesAlreadyRun 1, 2>3 gives 0, so it becomes 2.
            RunCommand(taskId, "update tblTaskRun set TimesAlreadyRun=(case TimesAlreadyRun+1>TimesToRun "
                + " when 1 then TimesToRun else TimesAlreadyRun+1 end) where taskId=?;", taskId);
        }
        /// <summary>
        /// Works in two passes: it reads task ids from the common database, then queries each
        /// task's own database for the full task when it is due.
        /// </summary>
        public IEnumerable<AutoPositionTask> SupplyTasks(IEnumerable<long> accountIds)
        {
            var sb = new StringBuilder("select id as taskid,AccountId,SearchEngineId from tblTask t inner join tblTaskMapping m on t.id=m.TaskId");
            // A null or empty accountIds adds no WHERE clause, so every mapped task is considered.
            if (accountIds != null && accountIds.Any())
            {
                // The ids are written into the SQL text as an in-list rather than bound. This
                // works because they are numbers, not strings.
                var ids = cute.Concat(accountIds);

                sb.Append(" where AccountId in (").Append(ids).Append(")");
            }

            // 获取符合条件的tasks
            var tasks = SQLiteHelper.ReadValues(CommonDbHelper.TaskCommonDb,
                 sb.ToString(), p =>
                 {
                     // With null as the second argument, LoadTask builds a task from only the id,
                     // account and search-engine columns of this query.
                     return LoadTask(p, null);
                 });

            // 加载tasks
            IList<AutoPositionTask> results = new List<AutoPositionTask>(10);

            if (tasks.Any())
            {
                foreach (var task in tasks)
                {
                    // Null results from LoadTask are skipped rather than added.
                    if (task == null)
                    {
                        continue;
                    }

                    string connectionString = null;

                    // 先获取task的connectionstring
                    if (!CommonDbHelper.TryGetTaskConnectionString(task.ID, out connectionString))
                    {
                        // Tasks with no resolvable task database are skipped silently.
                        continue;
                    }

                    using (var conn = SQLiteConnectionManager.GetConnection(connectionString))
                    using (var cmd = conn.CreateCommand(DbOperationMode.Read))
                    {
                        // 关键词、词组等的数量都不求了吧，转移到重新加载方法里面做就好了
                        cmd.CommandText =
                            "select t.Id as TaskId,t.Name as TaskName,datetime(LastRunBegin,'unixepoch','localtime') as LastRunBegin,"
                            + "TimesToRun,TimesAlreadyRun,datetime(NextRunAt,'unixepoch','localtime') as NextRunAt,AutoRunTime,TaskStatus,RunStatus,"
                            + "Model,QualityScoreFilter,NegativeKeywordFilter,PerformanceFilter,Step,SpillModel,TriggerType,AreaId,"
                            + "PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid,MinBid,"
                            + "MatchTypeFilter,Epsilon,HandleType,IsLocalBid,DeviceType,ReviewInterval,IsAchieveIgnored,IsOtherDeviceShowed,"
                            + "IsNKFilterEnabled,IsNKShowed,IsNKRankShowed "

                            + "from tblTask t inner join tblTaskRun r on t.Id=r.TaskId inner join tblTaskConfig c on t.Id=c.TaskId "
                            + "where r.NextRunAt<strftime('%s','now','localtime') and AutoRunTime<>'' and r.RunStatus!=1 and r.TaskStatus<>0 and exists (select 1 from tblkeyword)";

                        // Only due tasks come back: NextRunAt is before the current time,
                        // AutoRunTime is not empty, RunStatus is not 1, TaskStatus is not 0, and
                        // tblKeyword has at least one row. A task that fails any test adds
                        // nothing.
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The common-database task is passed in so LoadTask can merge its
                                // account and engine data with the columns read here. Every row
                                // read is added.
                                AutoPositionTask item = LoadTask(reader, task);
                                results.Add(item);
                            }
                        }
                    }
                }
            }

            // The result may be empty; it is never null.
            return results;
        }

        #endregion
    }
}
