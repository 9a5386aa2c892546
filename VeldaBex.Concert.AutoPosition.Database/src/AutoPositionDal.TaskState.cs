using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Hosting.APOModel;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class AutoPositionDal
    {
        private static readonly string[] taskRunProperties = new string[] { "AutoRunTime", "RunStatus", "TaskStatus", "TimesToRun", "TimesAlreadyRun" };

        private static readonly string[] taskConfigProperties = new string[] { "MatchTypeFilter", "QualityScoreFilter", "NegativeKeywordFilter", "IsVirtual", "PerformanceFilter", "IsNKFilterEnabled", "IsNKShowed", "IsNKRankShowed" };

        private static readonly string[] keywordProperties = new string[] { "PromotionMaxBid", "TopMaxBid", "RightMaxBid", "MinBid" };

        private static readonly int[] invalidCampaignStatus = new[] { 25, 24, 23, 22 };

        private static readonly int[] invalidKeywordStatus = new[] { 42, 43, 45, 46, 47 };

        private static readonly int[] invalidErroCode = new[] { 30805030, 30805031, 30805032 };

        /// <summary>
        /// Loads one task from the task databases (see FenvitorAutoPositionDal.GetTaskById).
        /// </summary>
        public AutoPositionTask GetTaskById(int taskId)
        {
            return new FenvitorAutoPositionDal().GetTaskById(taskId);
        }

        private static IEnumerable<long> GetAllTaskIds()
        {
            return SQLiteHelper.ReadValues<long>(
                CommonDbHelper.TaskCommonDb, "select id from tblTask", p => p.GetInt64(0));
        }

        public void UpdateIsOtherDeviceShowed(int taskId, bool value)
        {
            RunCommand(taskId, "update tblTask set IsOtherDeviceShowed=?", value);
        }

        /// <summary>
        /// Clears the run bookkeeping left by an interrupted start in every task: the last start
        /// goes back to the last end and the next run is due now.
        /// </summary>
        public void InitializeTasks()
        {
            foreach (var taskId in GetAllTaskIds())
            {
                RunCommand(taskId, "update tblTaskRun set LastRunBegin=LastRunEnd,NextRunAt=strftime('%s','now')");
            }
        }

        public void InitializeTasksAndKeywords()
        {
            InitializeTasks();
            ResetKeywordsPositions();
        }

        /// <summary>
        /// Puts the task back to the ready state.
        /// </summary>
        public void RevertTask(int taskId)
        {
            RunCommand(taskId, "update tblTaskRun set RunStatus=?", (int)TaskRunStatus.Ready);
        }

        public void SetCompetitorDomainsEmpty(int taskId)
        {
            RunCommand(taskId, "update tblKeyword set CompetitorDomain=' ' where TaskId=?", taskId);
        }

        /// <summary>
        /// Gives every keyword of the task its default status, with no error.
        /// </summary>
        public void RevertKeywordStatus(int taskId)
        {
            RunCommand(taskId, "update tblKeyword set Status=?,ErrorCode=0,ErrorMessage=null where TaskId=?",
                (int)AutoPositionStatus.None, taskId);
        }

        /// <summary>
        /// True when the keyword contains one of the task's negative keywords.
        /// </summary>
        private static bool IsNegativeKeyword(AutoPositionTask task, string keywordName)
        {
            return !string.IsNullOrEmpty(keywordName)
                && task.NegativeKeywordFilter.Any(p => !string.IsNullOrEmpty(p) && keywordName.Contains(p));
        }

        /// <summary>
        /// True when the campaign's regions do not cover the task area (region ids are the
        /// area ids of AutoPositionAreas).
        /// </summary>
        private static bool CheckRegion(int taskArea, IEnumerable<long> regions)
        {
            return !regions.Contains(taskArea);
        }

        /// <summary>
        /// Error code and message for a campaign or keyword status that stops bidding.
        /// </summary>
        private static void GetPositionKeywordErrorInfo(SEMObjectDetailType detailType, int status, ref int code, ref string message)
        {
            if (detailType == SEMObjectDetailType.Campaign)
            {
                switch (status)
                {
                    case 24: code = ErrorDetailInfo.CampaignBudgetOut; message = "CampaignBudgetOut"; break;
                    case 25: code = ErrorDetailInfo.AccountBudgetOut; message = "AccountBudgetOut"; break;
                    default: code = ErrorDetailInfo.CampaignPaused; message = "CampaignPaused"; break;
                }
                return;
            }
            switch (status)
            {
                case 42: code = ErrorDetailInfo.PauseKeyword; message = "PauseKeyword"; break;
                case 43: code = ErrorDetailInfo.KeywordDisapproved; message = "KeywordDisapproved"; break;
                case 45: code = ErrorDetailInfo.KeywordToBeActivated; message = "KeywordToBeActivated"; break;
                case 46: code = ErrorDetailInfo.KeywordUnderReview; message = "KeywordUnderReview"; break;
                case 47: code = ErrorDetailInfo.KeywordLowSearchVolume; message = "KeywordLowSearchVolume"; break;
                default: code = ErrorDetailInfo.KeywordInvalidSearch; message = "KeywordInvalidSearch"; break;
            }
        }
    }
}
