/*
 * Checks whether a keyword now ranks below every history task that bid at least its current price.
 * If it does, the strategy is cleared, the result is marked Finish, the history is emptied and a
 * new strategy is assembled for the keyword. The keyword is added to the second refence list in
 * every case, without a price update.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class ReCheckStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            throw new NotSupportedException("ReCheckStrategy does not create find tasks");
        }

        public override void AutoBid(IKeywordModel keywordModel, object refence)
        {
            var keyword = (AutoPositionKeyword)keywordModel;
            keyword.CheckStrategy = null;
            int currentPostion = keyword.StandardizationPostion();
            // Takes the worst position among positioned tasks priced at or above the current bid.
            // With no such task the default Int32.MaxValue makes the check below false, so the
            // current strategy stays.
            int maxCommetitorPostion = keyword.FindTaskHistory.Where(
                i=>i.CurrentPrice>=keyword.CurrentBid&& i.CurrentPosition != Int32.MaxValue).DefaultIfEmpty(
                new FindTask()
                {
                    CurrentPosition = Int32.MaxValue
                }).Max(i => i.CurrentPosition);             
            if (currentPostion > maxCommetitorPostion)//已经完成转变,进入
            {
                keyword.Strategy = null;//进入新策略
                keyword.LastFindResult.Type = ResultType.Finish;
                keyword.FindTaskHistory.Clear();
                AssembleManagement.AssembleStartegy(keyword.Task, new AutoPositionKeyword[] { keyword });
                // Sets CheckStrategy to null again after reassembly, so it ends up null whatever
                // AssembleStartegy set.
                keyword.CheckStrategy = null;
            }
            ((List<IKeywordModel>[])refence)[1].Add(keyword);
        }
    }
}
