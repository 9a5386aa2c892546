/*
 * Works like GroupExclusionFollowStrategy, but it skips occupied standardized positions two at a
 * time, so the scan keeps to positions with the same parity as the expected rank. The left rank is
 * scanned as given and the right rank after adding 10. The method always returns no find task with
 * an Analyzer result, so BidProcess marks the result Search and the chain advances.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.CrawlEngine.Parser;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class GroupExclusionIntervalStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            strategyResult = StrategyResult.Analyzer;
            var standardList = new HashSet<int>(keywordModel.GetGroupAdItem().Select(i => Extensioncs.StandardizationPostion(i)));
            if (standardList.Count > 0)
            {
                var ranking = keywordModel.GetLeftSetting().ExpectedRank;
                if (standardList.Contains(ranking))
                {
                    // Steps by two; with occupied {3, 5} and expected rank 3, this checks 3, 5 and
                    // stops at 7. With occupied {3, 4}, it stops at 5.
                    for (; standardList.Contains(ranking); ranking += 2)
                    {
                    }
                }
                ranking = keywordModel.GetRightSetting().ExpectedRank;
                // The right scan runs only for a positive right rank, which is then offset by 10,
                // so rank 1 is looked up as 11.
                if (ranking > 0)
                {
                    ranking += 10;
                    if (standardList.Contains(ranking))
                    {
                        // The same two-step skip as the left scan, applied to the offset right
                        // rank.
                        for (; standardList.Contains(ranking); ranking += 2)
                        {
                        }
                    }
                }
            }
            return null;
        }
    }
}
