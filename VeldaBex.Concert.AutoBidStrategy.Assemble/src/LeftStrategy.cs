/*
 * Builds an Analyzer find task aimed at the keyword's left-side target. The expected rank and
 * upper limit come from GetLeftSetting and the lower limit from MinBid. The current position is
 * passed on the standardized scale, so a current right rank 3 is sent as 13.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using System;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class LeftStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            strategyResult = StrategyResult.Analyzer;
            var left = keywordModel.GetLeftSetting();
            return new FindTask()
            {
                CurrentPosition = keywordModel.StandardizationPostion(),
                CurrentPrice = keywordModel.CurrentBid,
                Epsilon = keywordModel.Epsilon,
                ExpectedRank = left.ExpectedRank,
                KeyWordId = keywordModel.KeywordId,
                LowerLimit = keywordModel.MinBid,
                UpperLimit = left.UpperLimit,
            };
        }
    }
}
