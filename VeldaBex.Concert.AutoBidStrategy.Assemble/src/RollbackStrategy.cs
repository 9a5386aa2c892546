/*
 * Restores a keyword's original bid. GetFindTask refuses to build a find task. AutoBid sets the
 * new bid back to OriginalBid, replaces the last find result with a Run result that keeps the
 * previous error, and hands the keyword to UpdatePrice with refence cast to an array of keyword
 * lists.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using System;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class RollbackStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            throw new NotSupportedException("RollbackStrategy does not create find tasks");
        }

        public override void AutoBid(IKeywordModel keywordModel, object refence)
        {
            var keyword = (AutoPositionKeyword)keywordModel;
            keyword.NewBid = keyword.OriginalBid;
            keyword.LastFindResult = new FindResult()
            {
                Type = ResultType.Run,
                Error = keyword.LastFindResult.Error
            };
            //更新价格
            this.UpdatePrice(keyword, (System.Collections.Generic.List<IKeywordModel>[])refence);
        }
    }
}
