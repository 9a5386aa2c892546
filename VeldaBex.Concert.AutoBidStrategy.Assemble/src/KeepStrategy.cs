/*
 * Strategy that leaves a keyword's bid unchanged. GetFindTask refuses to build a find task.
 * AutoBid sets the new bid to the current bid, replaces the last find result with a Run result
 * that keeps the previous error, and adds the keyword to the second list of the array passed as
 * refence, without calling UpdatePrice.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class KeepStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            throw new NotSupportedException("KeepStrategy does not create find tasks");
        }

        public override void AutoBid(IKeywordModel keywordModel, object refence)
        {
            var keyword = (BaseKeyword)keywordModel;
            keyword.NewBid = keyword.CurrentBid;
            // LastFindResult.Error is read here, so LastFindResult must already be set.
            keyword.LastFindResult = new FindResult()
            {
                Type = ResultType.Run,
                Error = keyword.LastFindResult.Error
            };
            ((List<IKeywordModel>[])refence)[1].Add(keyword);
        }
    }
}
