/*
 * Finds the cheapest recorded bid that reached the best left rank seen within the upper limit, and
 * returns it as a find task for the analyzer. The first call on an instance checks whether the
 * upper limit has been tried. If it has not, the call sets NewBid to the upper limit and returns
 * Skip with the counter reset, so the probe runs before the search. Later calls reuse the last
 * task's expected rank. Ranks above 10 are rejected with a PositionRange error, and a missing rank
 * gives NoChange.
 */
using System;
using System.Linq;

using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class LeftOptimalStrategy : PhoenixStrategy
    {
        /// <summary>
        /// Counts calls on this instance; 1 means the rank still has to be derived from history.
        /// </summary>
        private int _optimalCount;
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            _optimalCount++;
            // The history must hold at least one task, because Last throws on an empty sequence.
            var model = keywordModel.FindTaskHistory.Last();
            var optimalRank = 0;
            strategyResult = StrategyResult.Analyzer;
            if (_optimalCount <= 1)
            {
                // The upper limit counts as tried if the current bid equals it or any history
                // entry was priced at it.
                if (keywordModel.CurrentBid == model.UpperLimit
                    || keywordModel.FindTaskHistory.Any(i => i.CurrentPrice == model.UpperLimit))
                {

                    // DefaultIfEmpty supplies int.MaxValue so Min does not throw. For example,
                    // with positions 4 at 2.0 and 2 at 3.0 and an upper limit of 3.0, ranking is
                    // 2. A current bid of 3.0 at position 3 then leaves optimalRank at 2.
                    var ranking = keywordModel.FindTaskHistory.Where(i => i.CurrentPrice <= model.UpperLimit).
                        DefaultIfEmpty(new FindTask { CurrentPosition = int.MaxValue }).
                        Min(i => i.CurrentPosition);
                    optimalRank = Math.Min(ranking,
                        keywordModel.CurrentBid <= model.UpperLimit
                            ? Extensioncs.StandardizationPostion(keywordModel)
                            : int.MaxValue);
                }
                else
                {
                    // Resetting the counter makes the next call repeat the first-call check once
                    // the upper-limit bid has been applied.
                    _optimalCount = 0;
                    strategyResult = StrategyResult.Skip;
                    keywordModel.NewBid = model.UpperLimit;
                    return null;
                }
            }
            else optimalRank = model.ExpectedRank;

            // int.MaxValue here means no bid within the upper limit reached any position.
            if (optimalRank < int.MaxValue)
            {
                if (optimalRank <= 10)
                {
                    // The current bid and position are unioned in, so First always has an element.
                    // OrderBy is stable, so among equally priced entries history entries come
                    // before the current bid.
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
                else
                {
                    // Returning null with an Analyzer result makes BidProcess store a Search
                    // result that carries this error, and BidPostProcess then advances the chain.
                    keywordModel.LastFindResult.Type = ResultType.Search;
                    keywordModel.LastFindResult.Error = ErrorType.PositionRange;
                }
            }
            else
            {
                keywordModel.LastFindResult.Type = ResultType.Search;
                keywordModel.LastFindResult.Error = ErrorType.NoChange;
            }

            return null;
        }
    }
}
