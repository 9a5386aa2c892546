/*
 * Converts the keyword's group ad items to standardized positions, then moves past occupied
 * positions one at a time, starting from the left expected rank and then from the right expected
 * rank. The method always returns no find task with an Analyzer result. PhoenixStrategy.BidProcess
 * therefore records a Search result, and the chain moves on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.CrawlEngine.Parser;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class GroupExclusionFollowStrategy : PhoenixStrategy
    {

        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            strategyResult = StrategyResult.Analyzer;
            var standardList = new HashSet<int>(keywordModel.GetGroupAdItem().Select(i => Extensioncs.StandardizationPostion(i)));
            // An empty group leaves nothing to skip over.
            if (standardList.Count > 0)
            {
                var ranking = keywordModel.GetLeftSetting().ExpectedRank;
                if (standardList.Contains(ranking))
                {
                    // Steps by one until a free position is found; with occupied {3, 4} and
                    // expected rank 3, this stops at 5.
                    for (; standardList.Contains(ranking); ranking++)
                    {
                    }
                }
                ranking = keywordModel.GetRightSetting().ExpectedRank;
                // A right rank of 0 means no right position is wanted, so the right scan is
                // skipped.
                if (ranking > 0)
                {
                    // Right ranks are shifted by 10 before lookup; right rank 2 is checked as 12.
                    ranking += 10;
                    if (standardList.Contains(ranking))
                    {
                        for (; standardList.Contains(ranking); ranking++)
                        {
                        }
                    }
                }
            }
            return null;
        }
    }
}
