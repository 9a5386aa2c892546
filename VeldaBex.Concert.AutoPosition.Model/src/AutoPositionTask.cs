using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 竞价任务：表 tblTask、tblTaskRun、tblTaskConfig 的一行，加上运行中的状态。
    /// </summary>
    public class AutoPositionTask
    {
        public AutoPositionTask()
        {
            BaseEntity = new AutoPositionAreaPrice();
            Keywords = new List<AutoPositionKeyword>();
            Statistics = new AutoPositionTaskStatistics();
            runingKeywordIds = new long[0];
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public long AccountId { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime LastRun { get; set; }

        /// <summary>
        /// 地域与出价设置
        /// </summary>
        public AutoPositionAreaPrice BaseEntity { get; set; }

        public List<AutoPositionKeyword> Keywords { get; set; }

        #region 竞价设置

        public AutoBidModel AutoBidModel { get; set; }

        public SpillModel SpillModel { get; set; }

        public BidDevice BidDevice { get; set; }

        public decimal Epsilon { get; set; }

        public bool IsLocalBid { get; set; }

        public MobileOSType LocalAutoBidMobileOSType { get; set; }

        public ReachedPositionHandleType ReachedPositionHandleType { get; set; }

        public ReachedPositionHandleType ReachedPositionHandleTypeForUI { get; set; }

        public int HandleType { get; set; }

        public int ReviewInterval { get; set; }

        public bool IsAchieveIgnored { get; set; }

        public bool IsIgnoredBackground { get; set; }

        public bool IsOtherDeviceShowed { get; set; }

        #endregion

        #region 过滤

        public int[] MatchTypeFilter { get; set; }

        public int[] QualityScoreFilter { get; set; }

        public PerformanceFilter[] PerformanceFilter { get; set; }

        /// <summary>
        /// The negative keywords under the name the keyword filters read.
        /// </summary>
        public string[] NegativeKeywordFilter
        {
            get { return NegativeKeywords; }
            set { NegativeKeywords = value; }
        }

        public string[] NegativeKeywords { get; set; }

        public bool IsNegativeKeywordFilterEnabled { get; set; }

        public bool IsNegativeKeywordShowed { get; set; }

        public bool IsNegativeKeywordRankShowed { get; set; }

        public bool IsManualRemovingDuplicateKeywords { get; set; }

        public string KeywordsNImpressionsStatistics { get; set; }

        #endregion

        #region 运行

        public TaskStatus TaskStatus { get; set; }

        public TaskRunStatus RunStatus { get; set; }

        public TiggerType TriggerType { get; set; }

        public AutoPositionSchedule AutoRunTime { get; set; }

        public int TimesToRun { get; set; }

        public int TimesAlreadyRun { get; set; }

        public int RunId { get; set; }

        public bool IsCancelingTask { get; set; }

        /// <summary>
        /// The ids of the keywords the current run bids.
        /// </summary>
        public IEnumerable<long> runingKeywordIds { get; set; }

        public AutoPositionTaskStatistics Statistics { get; set; }

        /// <summary>
        /// The executor of the current run (an AutoPositionExecutor), or null.
        /// </summary>
        public object Executer { get; set; }

        #endregion
    }
}
