/*
 * Multi-round strategy stepped by the number of find tasks in the keyword's history. Round one
 * bids the latest task's upper limit and puts LeftStrategy or RightStrategy in front of the
 * current strategy. Rounds two and three choose among the original bid, the limits and earlier
 * tried prices, treat Int32.MaxValue as no position, and mark the result Run. Any other count
 * leaves the bid alone, but UpdatePrice still runs.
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
    public class MaxStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            throw new NotSupportedException("MaxStrategy does not create find tasks");
        }

        public override void AutoBid(IKeywordModel keywordModel, object refence)
        {
            var keyword = (AutoPositionKeyword)keywordModel;
            switch (keyword.FindTaskHistory.Count)
            {
                case 1:
                    keyword.NewBid = keyword.FindTaskHistory.Last().UpperLimit;
                    //判断出价的左右
                    if (keyword.FindTaskHistory.Last().ExpectedRank <= 10)
                    {
                        keyword.Strategy = new LeftStrategy() { Next = keyword.Strategy };
                    }
                    else
                    {
                        keyword.Strategy = new RightStrategy() { Next = keyword.Strategy };
                    }
                    break;
                case 2:
                    if (keyword.StandardizationPostion() < Int32.MaxValue)
                    {
                        if (keyword.OriginalBid <= keyword.FindTaskHistory.Last().UpperLimit && keyword.OriginalPosition <= keyword.CurrentPosition)
                            {
                                keyword.NewBid = keyword.OriginalBid;
                            }else{
                                keyword.NewBid = keyword.FindTaskHistory.Last().UpperLimit;
                            }
                    }
                    else
                    {
                        // No position was reached at the max bid. If the keyword had a position
                        // originally, its original bid is restored; otherwise the lower of the
                        // original and current bids is kept.
                        keyword.NewBid = (keyword.OriginalPosition < Int32.MaxValue ?
                            keyword.OriginalBid : Math.Min(keyword.OriginalBid, keyword.CurrentBid));
                    }
                    keyword.LastFindResult = new FindResult()
                    {
                        Type = ResultType.Run,
                        Error = keyword.LastFindResult.Error
                    };
                    break;
                case 3:
                    if (keyword.FindTaskHistory.Any(i => i.CurrentPosition != Int32.MaxValue))
                    {
                        // Finds the best rank reached at a price within RightMaxBid, then bids the
                        // cheapest price seen at that rank. E.g. tasks (price 5, position 12) and
                        // (price 8, position 3) with RightMaxBid 6 give rank 12 and bid 5. If no
                        // task qualifies, the cheapest price among positioned tasks is used
                        // instead.
                        int rank = keyword.FindTaskHistory.Where(i => i.CurrentPrice <= keyword.RightMaxBid).Select(i => i.CurrentPosition).DefaultIfEmpty(Int32.MaxValue).Min();
                        keyword.NewBid = rank < Int32.MaxValue ?
                            keyword.FindTaskHistory.Where(i => i.CurrentPosition == rank).Min(i => i.CurrentPrice) :
                            keyword.FindTaskHistory.Where(i => i.CurrentPosition < Int32.MaxValue).Min(i => i.CurrentPrice);
                    }
                    else
                    {
                        // No round found a position, so the bid is the lowest of the original bid
                        // and the two side limits.
                        keyword.NewBid = new[] { keyword.OriginalBid, keyword.GetLeftSetting().UpperLimit, keyword.RightMaxBid }.Min();
                    }
                    keyword.LastFindResult = new FindResult()
                    {
                        Type = ResultType.Run,
                        Error = keyword.LastFindResult.Error
                    };
                    break;
            }
            //更新价格
            this.UpdatePrice(keyword, (List<IKeywordModel>[])refence);
        }
    }
}
