/*
 * Two-round strategy for the left side at its maximum bid, stepped by how many find tasks the
 * keyword's history holds. After one task it bids the left upper limit and puts a LeftStrategy in
 * front of the current strategy through Next. After two tasks it checks whether the keyword landed
 * on the left. If it did, it settles on the original bid or the left limit; if not, it bids the
 * right maximum and moves on to the strategy's Next. Every count ends in UpdatePrice.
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
    public class LeftMaxStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            throw new NotSupportedException("LeftMaxStrategy does not create find tasks");
        }

        public override void AutoBid(IKeywordModel keywordModel, object refence)
        {
            var keyword = (AutoPositionKeyword)keywordModel;
            switch (keyword.FindTaskHistory.Count)
            {
                case 1:
                    keyword.NewBid = keyword.GetLeftSetting().UpperLimit;
                    keyword.Strategy = new LeftStrategy() { Next = keyword.Strategy };
                    break;
                case 2:
                    // A standardized position of 10 or less means the keyword now sits on the left
                    // side.
                    if (keyword.StandardizationPostion() <= 10)
                    {
                        // Lower rank numbers are better, so OriginalPosition <= CurrentPosition
                        // means the original bid held a rank at least as good. The original bid is
                        // reused only if it also fits under the left limit.
                        if (keyword.OriginalBid <= keyword.GetLeftSetting().UpperLimit && keyword.OriginalPosition <= keyword.CurrentPosition)
                        {
                            keyword.NewBid = keyword.OriginalBid;
                        }
                        else
                        {
                            keyword.NewBid = keyword.GetLeftSetting().UpperLimit;
                        }
                        keyword.LastFindResult = new FindResult()
                        {
                            Type = ResultType.Run,
                            Error = keyword.LastFindResult.Error
                        };
                    }
                    else //右侧大出价
                    {
                        keyword.NewBid = keyword.GetRightSetting().UpperLimit;
                        keyword.Strategy = keyword.Strategy.Next;//切换到右侧
                    }
                    break;
            }
            //更新价格
            this.UpdatePrice(keyword, (List<IKeywordModel>[])refence);
        }
    }
}
