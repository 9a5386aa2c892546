/*
 * Settles a bid for keywords that earlier strategy steps left unresolved, then writes it back
 * through UpdatePrice. It only sets bids and never produces a find task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    /// <summary>
    /// 注意（用于流程结束调用最后一个） 对于在遍历keyword过程中 属于暂时不能后续操作的数据做的最后处理
    /// </summary>
    [Serializable]
    public class EndStrategy : PhoenixStrategy
    {

        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            throw new NotSupportedException("EndStrategy does not create find tasks");
        }

        public override void AutoBid(IKeywordModel keywordModel, object refence)
        {
            AutoPositionKeyword keyword = (AutoPositionKeyword)keywordModel;
            // A single history entry whose last result failed gives no usable search, so the
            // original bid is kept.
            if (keyword.FindTaskHistory.Count == 1 && keyword.LastFindResult.Error == ErrorType.TaskFailed)
            {
                keyword.NewBid = keyword.OriginalBid;
            }
            else if (!(keyword.OriginalPosition >= Int32.MaxValue)
                && (keyword.OriginalPosition != null)
                && keyword.FindTaskHistory.Skip(1).All(i => i.CurrentPosition == Int32.MaxValue))
            {
                // Skip(1) also makes this branch hold when the history has one or no entries.
                keyword.NewBid = keyword.OriginalBid;
            }
            else
            {
                // Picks the cheapest price among entries with a position: positions MaxValue, 3 at
                // 1.2 and 5 at 0.8 give 0.8. With no such entry, it takes the smallest positive
                // candidate, and Min throws if all are zero.
                keyword.NewBid = keyword.FindTaskHistory.Count(i => i.CurrentPosition < Int32.MaxValue) != 0
                    ? keyword.FindTaskHistory.Where(i => i.CurrentPosition < Int32.MaxValue).Min(i => i.CurrentPrice)
                    : new[] { keyword.OriginalBid, keyword.PromotionDesiredPosition == 0 ? 0 : keyword.PromotionMaxBid, keyword.TopDesiredPosition == 0 ? 0 : keyword.TopMaxBid, keyword.RightDesiredPosition == 0 ? 0 : keyword.RightMaxBid }.Where(i => i > 0).Min();
            }
            keyword.LastFindResult = new FindResult()
                                         {
                                             Type = ResultType.TaskSucceed,
                                             Error = keyword.LastFindResult.Error
                                         };
            // refence must be a List<IKeywordModel>[], or the cast throws.
            UpdatePrice(keyword, (List<IKeywordModel>[])refence);
        }
    }
}
