/*
 * Prepares a task's keywords for an automatic bidding run and wraps them in an executor. The first
 * two overloads keep only keywords in Runing status, the first also limited to the given ids, and
 * record their ids on the task. The array overload then resets each keyword's per-run state from
 * the task's base settings and starts fresh statistics. It assembles strategies for the task and
 * returns an executor driven by a dispatcher over a FenvitorUploadAPI.
 */
#region
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.AutoBidStrategy;
using VeldaBex.Concert.AutoBidStrategy.Assemble;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Execution;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.BidAnalyzer;
using VeldaBex.Concert.CrawlEngine.Parser;
using VeldaBex.Concert.Fenvitor.PlatformAPI;
using VeldaBex.Concert.SEMObjects;
using System;
using VeldaBex.Concert.CrawlEngine.FenvitorParser;

#endregion

namespace VeldaBex.Concert.AutoPosition.Management
{
    public class AutoBidHelper
    {
        public static AutoPositionExecutor BuidExecutor(AutoPositionTask task, IEnumerable<long> keywordIds)
        {
            // A set makes each membership test in the query constant-time; duplicate ids in the
            // input collapse.
            var includeKeywordIds = new HashSet<long>(keywordIds);
            var keywords = (from i in task.Keywords where includeKeywordIds.Contains(i.KeywordId) && i.Status == AutoPositionStatus.Runing select i).ToArray();
            // The query reads the array built just above, so it lists exactly the keywords passed
            // on.
            task.runingKeywordIds = from i in keywords select i.KeywordId;
            return BuidExecutor(task, keywords);
        }

        /// <summary>
        ///     创建执行器。
        /// </summary>
        /// <param name="task">任务对象。</param>
        /// <returns>执行器对象。</returns>
        public static AutoPositionExecutor BuidExecutor(AutoPositionTask task)
        {
            var keywords = (from i in task.Keywords where i.Status == AutoPositionStatus.Runing select i).ToArray();
            task.runingKeywordIds = from i in keywords select i.KeywordId;
            return BuidExecutor(task, keywords);
        }

        /// <summary>
        ///     创建执行器。
        /// </summary>
        /// <param name="task">任务对象。</param>
        /// <param name="keywords">关键词对象的数组。</param>
        /// <returns>执行器对象。</returns>
        public static AutoPositionExecutor BuidExecutor(AutoPositionTask task, AutoPositionKeyword[] keywords)
        {
            // The new RunId is stamped on every keyword below; it is incremented before the empty
            // check, so it advances even when the call throws.
            task.RunId++;

            if (keywords.Length == 0)
            {
                // An empty selection throws instead of returning an executor.
                throw new NotImplementedException();
            }

            // One analyzer instance is shared by all keywords of the run, while each keyword gets
            // its own parser.
            var analyzer = new DefaultBidAnalyzer(true);
            // Local bids label the search area with a fixed local-search name; otherwise the
            // task's area id supplies the display name.
            var searchArea = task.IsLocalBid ? "本地搜索" : new AutoPositionAreas(task.BaseEntity.AreaId).DisplayName;
            foreach (var i in keywords)
            {
                i.BidAnalyzer = analyzer;
                i.Parser = new Parser();
                i.Root.Rename(i.Area, searchArea);
                // All three bid fields start from the current bid, so a run begins with no pending
                // change.
                i.LastBid = i.OriginalBid = i.NewBid = i.CurrentBid;
                i.OriginalPosition = null;
                i.TopDesiredPosition = task.BaseEntity.TopDesiredPosition;
                i.TopMaxBid = task.BaseEntity.TopMaxBid;
                // Keywords whose settings were edited keep their own promotion targets and minimum
                // bid.
                if (!i.SettingIsChanged) //若用户没有更改，采用新的。否则，继续采用原来的值。
                {
                    i.PromotionDesiredPosition = task.BaseEntity.PromotionDesiredPosition;
                    i.PromotionMaxBid = task.BaseEntity.PromotionMaxBid;
                    i.MinBid = task.BaseEntity.MinBid;
                }
                i.RightDesiredPosition = task.BaseEntity.RightDesiredPosition;
                i.RightMaxBid = task.BaseEntity.RightMaxBid;
                i.Epsilon = task.Epsilon;
                i.TaskId = task.ID;
                i.LastFindResult = null;
                i.FindTaskHistory.Clear();
                i.History.Clear();
                i.Status = AutoPositionStatus.Runing;
                i.RunId = task.RunId;
                i.ReachedPositionHandleType = task.ReachedPositionHandleType;

                if (ConfigInit.PriceProtectionStatus == 1)
                {
                    // For example, a current bid of 2.00 with a setting of 150 gives 2.00*150/100
                    // = 3.00; decimal.Round rounds halves to even.
                    i.PriceProtection = decimal.Round(i.CurrentBid*(decimal)ConfigInit.PriceProtection/100, 2);
                }
                else
                {
                    i.PriceProtection = 0;
                }
                i.Task = task;
                i.DebugInfo = new DebugInfo();
            }

            task.Statistics = new AutoPositionTaskStatistics();
            // Start and end share one timestamp until the run updates the end.
            task.Statistics.EndTime = task.Statistics.StartTime = DateTime.Now;
            task.Statistics.TotalWordsCount = keywords.Length;
            // Summed after the loop, so it totals the reset OriginalBid values.
            task.Statistics.TotalOriginalPrice = keywords.Sum(i => i.OriginalBid);


            //任务开始之前就计算好任务中的推广组
            //考虑到部分任务可能是单组任务，这样在很大程度上提高效率

            AssembleManagement.AssembleStartegy(task,keywords);

            var bid = new FenvitorUploadAPI(task);
            var updater = new AutoBidStrategyDispatcher(bid, 25, 60);
            //无限次。
            var ret = new AutoPositionExecutor(keywords.Select(i => (IKeywordModel) i).ToList(), updater, int.MaxValue, int.MaxValue) {ID = task.ID};

            return ret;
        }

    }
}
