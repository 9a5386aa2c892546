/*
 * Inserts, rewrites and removes the keyword rows of one auto-position task in tblKeyword, against
 * the SQLite database whose connection string CommonDbHelper looks up from the task id.
 * CreateKeywords and UpdateKeywords follow the same pattern: open a connection, begin a
 * transaction and bind thirty-seven named parameters once to a single command. They then overwrite
 * those parameter values for each keyword, execute the command, and commit only after the loop.
 * The two delete methods build plain SQL text and pass it with the task id to RunCommand. Both
 * writers return without doing anything when no connection string is found for the task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SQLiteManager;
using System.Data.SQLite;
using VeldaBex.Concert.Static;
using ServiceStack.Text;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Data;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class FenvitorAutoPositionDal
    {
        #region Task

        #region Keyword

        /// <summary>
        /// Writes one row per keyword and takes the bid limits, Epsilon and
        /// ReachedPositionHandleType from the task rather than from each keyword. Every row written
        /// in one call therefore shares those task-level values, whatever the keyword objects
        /// carry. The keywords argument is not checked. An empty sequence runs no statements and
        /// commits an empty transaction.
        /// </summary>
        public void CreateKeywords(AutoPositionTask task, IEnumerable<AutoPositionKeyword> keywords)
        {
            // Both the task and its BaseEntity are dereferenced before any keyword is read, so
            // they are checked up front and nothing is written if either is missing.
            if (task == null)
                throw new ArgumentNullException("task");
            if (task.BaseEntity == null)
                throw new ArgumentNullException("task.BaseEntity");

            string connectionString;
            // A task with no resolvable connection string returns quietly, with no exception, so a
            // caller cannot tell this case apart from a successful write.
            if (CommonDbHelper.TryGetTaskConnectionString(task.ID, out connectionString) == false)
                return;

            // Connection, command and transaction are all disposed by the using blocks, in reverse
            // order, when the method leaves, including when an exception is thrown part way
            // through the loop.
            using (var connection = SQLiteConnectionManager.GetConnection(connectionString))
            using (var command = connection.CreateCommand(DbOperationMode.NoTransaction))
            using (var transaction = connection.BeginTransaction())
            {
                // The command is created before the transaction is begun, so it must be attached
                // explicitly; otherwise its statements would not run inside the transaction that
                // is committed below.
                command.Transaction = transaction;

                // Uses SQLite "replace into", which deletes any existing row that conflicts on a
                // primary key or unique constraint and then inserts the new one. Calling this
                // again for a keyword already stored overwrites that row instead of failing. The
                // column list and the values list must stay in the same order and count, so a
                // column added here needs a matching parameter, Parameters.Add and value
                // assignment.
                command.CommandText = @"replace into tblKeyword(TaskId,KeywordId,KeywordName,AccountId,AccountName,CampaignId,CampaignName,CampaignStatus,AdGroupId,AdGroupName,AdGroupStatus,Pause,KeywordStatus,QualityScore,MatchType,Area,Epsilon,Status,PriceProtection,ReachedPositionHandleType,CurrentBid,OriginalBid,LastBid,NewBid,CurrentPosition,PositionType,MinBid,PromotionMaxBid,TopMaxBid,RightMaxBid,DisplayOriginalBid,IsSearchInvalid,OriginalPosition,PcOriginalPositionType,PcPositionType,PcCurrentPosition,PcOriginalPosition) " +
                "values(@TaskId,@KeywordId,@KeywordName,@AccountId,@AccountName,@CampaignId,@CampaignName,@CampaignStatus,@AdGroupId,@AdGroupName,@AdGroupStatus,@Pause,@KeywordStatus,@QualityScore,@MatchType,@Area,@Epsilon,@Status,@PriceProtection,@ReachedPositionHandleType,@CurrentBid,@OriginalBid,@LastBid,@NewBid,@CurrentPosition,@PositionType,@MinBid,@PromotionMaxBid,@TopMaxBid,@RightMaxBid,@DisplayOriginalBid,@IsSearchInvalid,@OriginalPosition,@PcOriginalPositionType,@PcPositionType,@PcCurrentPosition,@PcOriginalPosition);";
                // Each parameter object is created once and reused across the loop; only its Value
                // changes per keyword, so the same prepared command text serves every row.
                var paraTaskId = SQLiteHelper.MakeParam("@TaskId");
                var paraKeywordId = SQLiteHelper.MakeParam("@KeywordId");
                var paraKeywordName = SQLiteHelper.MakeParam("@KeywordName");
                var paraAccountId = SQLiteHelper.MakeParam("@AccountId");
                var paraAccountName = SQLiteHelper.MakeParam("@AccountName");
                var paraCampaignId = SQLiteHelper.MakeParam("@CampaignId");
                var paraCampaignName = SQLiteHelper.MakeParam("@CampaignName");
                var paraCampaignStatus = SQLiteHelper.MakeParam("@CampaignStatus");
                var paraAdGroupId = SQLiteHelper.MakeParam("@AdGroupId");
                var paraAdGroupName = SQLiteHelper.MakeParam("@AdGroupName");
                var paraAdGroupStatus = SQLiteHelper.MakeParam("@AdGroupStatus");
                var paraPause = SQLiteHelper.MakeParam("@Pause");
                var paraKeywordStatus = SQLiteHelper.MakeParam("@KeywordStatus");
                var paraQualityScore = SQLiteHelper.MakeParam("@QualityScore");
                var paraMatchType = SQLiteHelper.MakeParam("@MatchType");
                var paraArea = SQLiteHelper.MakeParam("@Area");
                var paraEpsilon = SQLiteHelper.MakeParam("@Epsilon");
                var paraStatus = SQLiteHelper.MakeParam("@Status");
                var paraPriceProtection = SQLiteHelper.MakeParam("@PriceProtection");
                var paraReachedPositionHandleType = SQLiteHelper.MakeParam("@ReachedPositionHandleType");
                var paraCurrentBid = SQLiteHelper.MakeParam("@CurrentBid");
                var paraOriginalBid = SQLiteHelper.MakeParam("@OriginalBid");
                var paraLastBid = SQLiteHelper.MakeParam("@LastBid");
                var paraNewBid = SQLiteHelper.MakeParam("@NewBid");
                var paraCurrentPosition = SQLiteHelper.MakeParam("@CurrentPosition");
                var paraPositionType = SQLiteHelper.MakeParam("@PositionType");
                var paraMinBid = SQLiteHelper.MakeParam("@MinBid");
                var paraPromotionMaxBid = SQLiteHelper.MakeParam("@PromotionMaxBid");
                var paraTopMaxBid = SQLiteHelper.MakeParam("@TopMaxBid");
                var paraRightMaxBid = SQLiteHelper.MakeParam("@RightMaxBid");
                var paraDisplayOriginalBid = SQLiteHelper.MakeParam("@DisplayOriginalBid");
                var paraIsSearchInvalid = SQLiteHelper.MakeParam("@IsSearchInvalid");
                var paraOriginalPosition = SQLiteHelper.MakeParam("@OriginalPosition");
                var paraPcOriginalPositionType = SQLiteHelper.MakeParam("@PcOriginalPositionType");
                var paraPcPositionType = SQLiteHelper.MakeParam("@PcPositionType");
                var paraPcCurrentPosition = SQLiteHelper.MakeParam("@PcCurrentPosition");
                var paraPcOriginalPosition = SQLiteHelper.MakeParam("@PcOriginalPosition");

                // The parameters are bound by name, so the order of these Add calls does not need
                // to match the column order in the SQL. Each name still has to appear in the
                // command text.
                command.Parameters.Add(paraTaskId);
                command.Parameters.Add(paraKeywordId);
                command.Parameters.Add(paraKeywordName);
                command.Parameters.Add(paraAccountId);
                command.Parameters.Add(paraAccountName);
                command.Parameters.Add(paraCampaignId);
                command.Parameters.Add(paraCampaignName);
                command.Parameters.Add(paraCampaignStatus);
                command.Parameters.Add(paraAdGroupId);
                command.Parameters.Add(paraAdGroupName);
                command.Parameters.Add(paraAdGroupStatus);
                command.Parameters.Add(paraPause);
                command.Parameters.Add(paraKeywordStatus);
                command.Parameters.Add(paraQualityScore);
                command.Parameters.Add(paraMatchType);
                command.Parameters.Add(paraArea);
                command.Parameters.Add(paraEpsilon);
                command.Parameters.Add(paraStatus);
                command.Parameters.Add(paraPriceProtection);
                command.Parameters.Add(paraReachedPositionHandleType);
                command.Parameters.Add(paraCurrentBid);
                command.Parameters.Add(paraOriginalBid);
                command.Parameters.Add(paraLastBid);
                command.Parameters.Add(paraNewBid);
                command.Parameters.Add(paraCurrentPosition);
                command.Parameters.Add(paraPositionType);
                command.Parameters.Add(paraMinBid);
                command.Parameters.Add(paraPromotionMaxBid);
                command.Parameters.Add(paraTopMaxBid);
                command.Parameters.Add(paraRightMaxBid);
                command.Parameters.Add(paraDisplayOriginalBid);
                command.Parameters.Add(paraIsSearchInvalid);
                command.Parameters.Add(paraOriginalPosition);
                command.Parameters.Add(paraPcOriginalPositionType);
                command.Parameters.Add(paraPcPositionType);
                command.Parameters.Add(paraPcCurrentPosition);
                command.Parameters.Add(paraPcOriginalPosition);

                // These values are set once, before the loop, and are never reassigned inside it,
                // so every inserted row gets this task's ID, Epsilon, ReachedPositionHandleType
                // and BaseEntity bid limits.
                paraTaskId.Value = task.ID;
                paraEpsilon.Value = task.Epsilon;
                paraReachedPositionHandleType.Value = task.ReachedPositionHandleType;
                paraMinBid.Value = task.BaseEntity.MinBid;
                paraPromotionMaxBid.Value = task.BaseEntity.PromotionMaxBid;
                paraTopMaxBid.Value = task.BaseEntity.TopMaxBid;
                paraRightMaxBid.Value = task.BaseEntity.RightMaxBid;

                // Each pass overwrites the per-keyword parameter values and executes the command
                // immediately, so the values must all be assigned before ExecuteNonQuery for that
                // keyword.
                foreach (var keyword in keywords)
                {
                    paraKeywordId.Value = keyword.KeywordId;
                    paraKeywordName.Value = keyword.KeywordName;
                    paraAccountId.Value = keyword.AccountId;
                    // A null or zero-length AccountName is stored as a single space. For example,
                    // a keyword with AccountName "" is written with AccountName " ", while "Acct1"
                    // is written unchanged.
                    if (keyword.AccountName == null || keyword.AccountName.Length == 0)
                    {
                        paraAccountName.Value = " ";
                    }
                    else
                    {
                        paraAccountName.Value = keyword.AccountName;
                    }
                    
                    paraCampaignId.Value = keyword.CampaignId;
                    paraCampaignName.Value = keyword.CampaignName;
                    paraCampaignStatus.Value = keyword.CampaignStatus;
                    paraAdGroupId.Value = keyword.AdGroupId;
                    paraAdGroupName.Value = keyword.AdGroupName;
                    // AdgroupStatus gets the same treatment as AccountName: a null or empty value
                    // is written as a single space instead of null or an empty string.
                    if (keyword.AdgroupStatus == null || keyword.AdgroupStatus.Length == 0)
                    {
                        paraAdGroupStatus.Value = " ";
                    }
                    else
                    {
                        paraAdGroupStatus.Value = keyword.AdgroupStatus;
                    }
                    
                    paraPause.Value = keyword.Pause;
                    paraKeywordStatus.Value = keyword.KeywordStatus;
                    // A missing QualityScore is stored as 0 rather than as a database null. A
                    // keyword with QualityScore null and one with QualityScore 0 are therefore
                    // stored the same way.
                    paraQualityScore.Value = keyword.QualityScore == null ? 0 : keyword.QualityScore.Value;
                    paraMatchType.Value = keyword.MatchType;
                    paraArea.Value = keyword.Area;

                    paraStatus.Value = keyword.Status;
                    paraPriceProtection.Value = keyword.PriceProtection;
                    paraCurrentBid.Value = keyword.CurrentBid;
                    paraOriginalBid.Value = keyword.OriginalBid;
                    paraLastBid.Value = keyword.LastBid;
                    paraNewBid.Value = keyword.NewBid;
                    paraCurrentPosition.Value = keyword.CurrentPosition;
                    // PositionType is stored as its integer value, so readers of the column must
                    // cast it back to the same enum type.
                    paraPositionType.Value = (int)keyword.PositionType;
                    paraDisplayOriginalBid.Value = keyword.DisplayOriginalBid;
                    paraIsSearchInvalid.Value = keyword.IsSearchInvalid;
                    paraOriginalPosition.Value = keyword.OriginalPosition;
                    paraPcOriginalPositionType.Value = keyword.PcOriginalPositionType;
                    paraPcPositionType.Value = keyword.PcPositionType;
                    paraPcCurrentPosition.Value = keyword.PcCurrentPosition;
                    paraPcOriginalPosition.Value = keyword.PcOriginalPosition;

                    // If any row throws here, the loop stops and Commit below is never reached.
                    // The transaction is disposed uncommitted, so no partial batch is committed.
                    command.ExecuteNonQuery();
                }
                // All rows from this call become visible together only at this point.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Removes the listed keywords by KeywordId only. The task id is passed to RunCommand and
        /// is not part of the WHERE clause.
        /// </summary>
        public void DeleteKeywords(Int32 taskId, IEnumerable<Int64> keywordIds)
        {
            // A null or empty id list returns before any SQL is built, which avoids producing an
            // empty "in ()" list. The sequence is enumerated here and again by Concat below.
            if (keywordIds == null || keywordIds.Any() == false)
                return;
            // The ids are joined by CuteHelper.Concat and placed directly into the statement text
            // rather than bound as parameters, so the whole batch runs as one statement.
            var sql = string.Format("delete from tblKeyword where keywordId in ({0}); ", CuteHelper.Concat(keywordIds));
            RunCommand(taskId, sql);
        }

        /// <summary>
        /// Deletes every row in tblKeyword with no WHERE clause; the task id is used only as the
        /// argument to RunCommand.
        /// </summary>
        public void ClearTaskKeywords(Int32 taskId)
        {
            var sql = string.Format("delete from tblKeyword; ");
            RunCommand(taskId, sql);
        }

        /// <summary>
        /// Rewrites existing keyword rows from the keyword objects themselves. Unlike
        /// CreateKeywords, TaskId, Epsilon, ReachedPositionHandleType and the bid limits are read
        /// from each keyword. Here the taskId argument is used only to look up the connection
        /// string.
        /// </summary>
        public void UpdateKeywords(Int32 taskId, IEnumerable<AutoPositionKeyword> keywords)
        {
            // A null or empty keyword list returns before any connection is opened.
            if (keywords == null || keywords.Any() == false)
                return;

            string connectionString;
            // As in CreateKeywords, a task with no connection string is skipped without any error.
            if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString) == false)
                return;

            using (var connection = SQLiteConnectionManager.GetConnection(connectionString))
            using (var command = connection.CreateCommand(DbOperationMode.NoTransaction))
            using (var transaction = connection.BeginTransaction())
            {
                command.Transaction = transaction;

                // Rows are matched on KeywordId alone. A keyword with no matching row updates
                // nothing, and the affected-row count from ExecuteNonQuery is ignored, so no row
                // is inserted and no error is raised for it. KeywordId appears only in the WHERE
                // clause and is never changed by this statement.
                command.CommandText = "update tblKeyword set "
                + "TaskId=@TaskId,"
                + "KeywordName=@KeywordName,"
                + "AccountId=@AccountId,"
                + "AccountName=@AccountName,"
                + "CampaignId=@CampaignId,"
                + "CampaignName=@CampaignName,"
                + "CampaignStatus=@CampaignStatus,"
                + "AdGroupId=@AdGroupId,"
                + "AdGroupName=@AdGroupName,"
                + "AdGroupStatus=@AdGroupStatus,"
                + "Pause=@Pause, "
                + "KeywordStatus=@KeywordStatus,"
                + "QualityScore=@QualityScore,"
                + "MatchType=@MatchType,"
                + "Area=@Area,"
                + "Epsilon=@Epsilon,"
                + "Status=@Status, "
                + "PriceProtection=@PriceProtection,"
                + "ReachedPositionHandleType=@ReachedPositionHandleType,"
                + "CurrentBid=@CurrentBid,"
                + "OriginalBid=@OriginalBid,"
                + "LastBid=@LastBid,"
                + "NewBid=@NewBid,"
                + "CurrentPosition=@CurrentPosition,"
                + "PositionType=@PositionType,"
                + "MinBid=@MinBid,"
                + "PromotionMaxBid=@PromotionMaxBid,"
                + "TopMaxBid=@TopMaxBid,"
                + "RightMaxBid=@RightMaxBid,"
                + "DisplayOriginalBid=@DisplayOriginalBid,"
                + "IsSearchInvalid=@IsSearchInvalid,"
                + "OriginalPosition=@OriginalPosition,"
                + "PcOriginalPositionType=@PcOriginalPositionType,"
                + "PcPositionType=@PcPositionType,"
                + "PcCurrentPosition=@PcCurrentPosition,"
                + "PcOriginalPosition=@PcOriginalPosition where KeywordId=@KeywordId;";
              
                // This uses the same parameter names as CreateKeywords. The @KeywordId parameter
                // here feeds the WHERE clause rather than a column being set.
                var paraTaskId = SQLiteHelper.MakeParam("@TaskId");
                var paraKeywordId = SQLiteHelper.MakeParam("@KeywordId");
                var paraKeywordName = SQLiteHelper.MakeParam("@KeywordName");
                var paraAccountId = SQLiteHelper.MakeParam("@AccountId");
                var paraAccountName = SQLiteHelper.MakeParam("@AccountName");
                var paraCampaignId = SQLiteHelper.MakeParam("@CampaignId");
                var paraCampaignName = SQLiteHelper.MakeParam("@CampaignName");
                var paraCampaignStatus = SQLiteHelper.MakeParam("@CampaignStatus");
                var paraAdGroupId = SQLiteHelper.MakeParam("@AdGroupId");
                var paraAdGroupName = SQLiteHelper.MakeParam("@AdGroupName");
                var paraAdGroupStatus = SQLiteHelper.MakeParam("@AdGroupStatus");
                var paraPause = SQLiteHelper.MakeParam("@Pause");
                var paraKeywordStatus = SQLiteHelper.MakeParam("@KeywordStatus");
                var paraQualityScore = SQLiteHelper.MakeParam("@QualityScore");
                var paraMatchType = SQLiteHelper.MakeParam("@MatchType");
                var paraArea = SQLiteHelper.MakeParam("@Area");
                var paraEpsilon = SQLiteHelper.MakeParam("@Epsilon");
                var paraStatus = SQLiteHelper.MakeParam("@Status");
                var paraPriceProtection = SQLiteHelper.MakeParam("@PriceProtection");
                var paraReachedPositionHandleType = SQLiteHelper.MakeParam("@ReachedPositionHandleType");
                var paraCurrentBid = SQLiteHelper.MakeParam("@CurrentBid");
                var paraOriginalBid = SQLiteHelper.MakeParam("@OriginalBid");
                var paraLastBid = SQLiteHelper.MakeParam("@LastBid");
                var paraNewBid = SQLiteHelper.MakeParam("@NewBid");
                var paraCurrentPosition = SQLiteHelper.MakeParam("@CurrentPosition");
                var paraPositionType = SQLiteHelper.MakeParam("@PositionType");
                var paraMinBid = SQLiteHelper.MakeParam("@MinBid");
                var paraPromotionMaxBid = SQLiteHelper.MakeParam("@PromotionMaxBid");
                var paraTopMaxBid = SQLiteHelper.MakeParam("@TopMaxBid");
                var paraRightMaxBid = SQLiteHelper.MakeParam("@RightMaxBid");
                var paraDisplayOriginalBid = SQLiteHelper.MakeParam("@DisplayOriginalBid");
                var paraIsSearchInvalid = SQLiteHelper.MakeParam("@IsSearchInvalid");
                var paraOriginalPosition = SQLiteHelper.MakeParam("@OriginalPosition");
                var paraPcOriginalPositionType = SQLiteHelper.MakeParam("@PcOriginalPositionType");
                var paraPcPositionType = SQLiteHelper.MakeParam("@PcPositionType");
                var paraPcCurrentPosition = SQLiteHelper.MakeParam("@PcCurrentPosition");
                var paraPcOriginalPosition = SQLiteHelper.MakeParam("@PcOriginalPosition");

                command.Parameters.Add(paraTaskId);
                command.Parameters.Add(paraKeywordId);
                command.Parameters.Add(paraKeywordName);
                command.Parameters.Add(paraAccountId);
                command.Parameters.Add(paraAccountName);
                command.Parameters.Add(paraCampaignId);
                command.Parameters.Add(paraCampaignName);
                command.Parameters.Add(paraCampaignStatus);
                command.Parameters.Add(paraAdGroupId);
                command.Parameters.Add(paraAdGroupName);
                command.Parameters.Add(paraAdGroupStatus);
                command.Parameters.Add(paraPause);
                command.Parameters.Add(paraKeywordStatus);
                command.Parameters.Add(paraQualityScore);
                command.Parameters.Add(paraMatchType);
                command.Parameters.Add(paraArea);
                command.Parameters.Add(paraEpsilon);
                command.Parameters.Add(paraStatus);
                command.Parameters.Add(paraPriceProtection);
                command.Parameters.Add(paraReachedPositionHandleType);
                command.Parameters.Add(paraCurrentBid);
                command.Parameters.Add(paraOriginalBid);
                command.Parameters.Add(paraLastBid);
                command.Parameters.Add(paraNewBid);
                command.Parameters.Add(paraCurrentPosition);
                command.Parameters.Add(paraPositionType);
                command.Parameters.Add(paraMinBid);
                command.Parameters.Add(paraPromotionMaxBid);
                command.Parameters.Add(paraTopMaxBid);
                command.Parameters.Add(paraRightMaxBid);
                command.Parameters.Add(paraDisplayOriginalBid);
                command.Parameters.Add(paraIsSearchInvalid);
                command.Parameters.Add(paraOriginalPosition);
                command.Parameters.Add(paraPcOriginalPositionType);
                command.Parameters.Add(paraPcPositionType);
                command.Parameters.Add(paraPcCurrentPosition);
                command.Parameters.Add(paraPcOriginalPosition);

                // Every value, including TaskId and the task-level settings, is reassigned for
                // each keyword before executing. Keywords in one batch can therefore carry
                // different values for those columns.
                foreach (var keyword in keywords)
                {
                    // TaskId is written from the keyword object. A keyword whose TaskId differs
                    // from the taskId argument is stored with its own TaskId in the database
                    // selected by the argument.
                    paraTaskId.Value = keyword.TaskId;
                    paraKeywordId.Value = keyword.KeywordId;
                    paraKeywordName.Value = keyword.KeywordName;
                    paraAccountId.Value = keyword.AccountId;
                    // AccountName and AdgroupStatus are bound exactly as they stand on the
                    // keyword. A null or empty value is passed to the parameter unchanged, without
                    // the single-space substitution CreateKeywords applies.
                    paraAccountName.Value = keyword.AccountName;
                    paraCampaignId.Value = keyword.CampaignId;
                    paraCampaignName.Value = keyword.CampaignName;
                    paraCampaignStatus.Value = keyword.CampaignStatus;
                    paraAdGroupId.Value = keyword.AdGroupId;
                    paraAdGroupName.Value = keyword.AdGroupName;
                    paraAdGroupStatus.Value = keyword.AdgroupStatus;
                    paraPause.Value = keyword.Pause;
                    paraKeywordStatus.Value = keyword.KeywordStatus;
                    // As on insert, a missing QualityScore is written as 0.
                    paraQualityScore.Value = keyword.QualityScore == null ? 0 : keyword.QualityScore.Value;
                    paraMatchType.Value = keyword.MatchType;
                    paraArea.Value = keyword.Area;
                    // Epsilon and ReachedPositionHandleType come from the keyword here, whereas
                    // CreateKeywords takes them from the task.
                    paraEpsilon.Value = keyword.Epsilon;
                    paraStatus.Value = keyword.Status;
                    paraPriceProtection.Value = keyword.PriceProtection;
                    paraReachedPositionHandleType.Value = keyword.ReachedPositionHandleType;
                    paraCurrentBid.Value = keyword.CurrentBid;
                    paraOriginalBid.Value = keyword.OriginalBid;
                    paraLastBid.Value = keyword.LastBid;
                    paraNewBid.Value = keyword.NewBid;
                    paraCurrentPosition.Value = keyword.CurrentPosition;
                    // The enum is written as an integer, which matches how CreateKeywords stores
                    // PositionType.
                    paraPositionType.Value = (int)keyword.PositionType;
                    // The four bid limits come from the keyword, whereas on insert they come from
                    // task.BaseEntity.
                    paraMinBid.Value = keyword.MinBid;
                    paraPromotionMaxBid.Value = keyword.PromotionMaxBid;
                    paraTopMaxBid.Value = keyword.TopMaxBid;
                    paraRightMaxBid.Value = keyword.RightMaxBid;
                    paraDisplayOriginalBid.Value = keyword.DisplayOriginalBid;
                    paraIsSearchInvalid.Value = keyword.IsSearchInvalid;
                    paraOriginalPosition.Value = keyword.OriginalPosition;
                    paraPcOriginalPositionType.Value = keyword.PcOriginalPositionType;
                    paraPcPositionType.Value = keyword.PcPositionType;
                    paraPcCurrentPosition.Value = keyword.PcCurrentPosition;
                    paraPcOriginalPosition.Value = keyword.PcOriginalPosition;

                    // Runs one update per keyword inside the shared transaction. An exception here
                    // skips Commit, so none of this call's updates are committed.
                    command.ExecuteNonQuery();
                }

                // All updates from this call are committed together here, once every keyword has
                // been executed.
                transaction.Commit();
            }
        }
        #endregion


        #endregion
    }
}
