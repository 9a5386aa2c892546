/*
 * Builds an Analyzer find task aimed at the keyword's right-side target. The right desired
 * position is moved onto the standardized scale by adding 10, so desired 2 becomes 12. The upper
 * limit is RightMaxBid, the lower limit is MinBid, and the current position is standardized the
 * same way.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using System;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class RightStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            strategyResult = StrategyResult.Analyzer;
            return new FindTask()
            {
                CurrentPosition = keywordModel.StandardizationPostion(),
                CurrentPrice = keywordModel.CurrentBid,
                Epsilon = keywordModel.Epsilon,
                ExpectedRank = keywordModel.RightDesiredPosition + 10,
                KeyWordId = keywordModel.KeywordId,
                LowerLimit = keywordModel.MinBid,
                UpperLimit = keywordModel.RightMaxBid,
            };
        }
    }
}
