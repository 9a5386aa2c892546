/*
 * Does the same as LeftOptimalStrategy, without the limit of 10 on the rank. On the first call on
 * an instance, the upper limit is tried through a Skip that sets NewBid, unless it was already
 * bid. Once it has been tried, the best position reached within the limit becomes the rank. The
 * cheapest history entry, or the current bid, reaching that rank at or below the last task's price
 * is returned as the find task. When no rank can be found, the result is NoChange and the chain is
 * cut short by making EndStrategy the next strategy.
 */
using System;
using System.Linq;
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Configuration;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class OptimalStrategy : PhoenixStrategy
    {
        /// <summary>
        /// Counts calls on this instance; only the first call derives the rank from history, and a
        /// Skip resets the count to 0.
        /// </summary>
        private int _optimalCount;
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            _optimalCount++;
            var model = keywordModel.FindTaskHistory.Last();
            var optimalRank = 0;
            strategyResult = StrategyResult.Analyzer;
            if (_optimalCount <= 1)
            {
                // The upper limit counts as tried once it is the current bid or the price of any
                // recorded task.
                if (keywordModel.CurrentBid == model.UpperLimit
                    || keywordModel.FindTaskHistory.Any(i => i.CurrentPrice == model.UpperLimit))
                {

                    // The int.MaxValue default keeps Min from throwing when no task is priced
                    // within the upper limit.
                    var ranking = keywordModel.FindTaskHistory.Where(i => i.CurrentPrice <= model.UpperLimit).
                        DefaultIfEmpty(new FindTask { CurrentPosition = int.MaxValue }).
                        Min(i => i.CurrentPosition);
                    // The current position counts only when the current bid is within the upper
                    // limit.
                    optimalRank = Math.Min(ranking,
                        keywordModel.CurrentBid <= model.UpperLimit
                            ? Extensioncs.StandardizationPostion(keywordModel)
                            : int.MaxValue);
                }
                else
                {
                    _optimalCount = 0;
                    strategyResult = StrategyResult.Skip;
                    keywordModel.NewBid = model.UpperLimit;
                    return null;
                }
            }
            else optimalRank = model.ExpectedRank;

                if (optimalRank < int.MaxValue)
                {
                    // Including the current bid guarantees a candidate; the cheapest one wins, and
                    // history entries win ties.
                    var optimal =
                        keywordModel.FindTaskHistory.Where(
                            i => i.CurrentPosition <= optimalRank && i.CurrentPrice <= model.CurrentPrice).Union(
                                new[]
                                    {
                                        new FindTask
                                        {
                                            CurrentPrice = keywordModel.CurrentBid,
                                            CurrentPosition =
                                                Extensioncs.StandardizationPostion(keywordModel)
                                        }
                                    }).OrderBy(i => i.CurrentPrice).First();

                    return new FindTask
                    {
                        CurrentPosition = optimal.CurrentPosition,
                        CurrentPrice = optimal.CurrentPrice,
                        Epsilon = keywordModel.Epsilon,
                        ExpectedRank = optimalRank,
                        KeyWordId = keywordModel.KeywordId,
                        LowerLimit = model.LowerLimit,
                        UpperLimit = model.UpperLimit
                    };
                }

            keywordModel.LastFindResult.Type = ResultType.Search;
            keywordModel.LastFindResult.Error = ErrorType.NoChange;
            // Replacing Next sends BidPostProcess to EndStrategy instead of any strategy assembled
            // after this one.
            Next = new EndStrategy();
            return null;
        }
    }
}
