/*
 * Helpers that turn a keyword's settings and ranks into the bid targets the strategies use.
 * Left-side targets come from the promotion or top settings, chosen by the keyword's position
 * type, and right-side targets come from the right settings. Ranks go onto one standardized scale:
 * left positions keep their rank and right positions are shifted up by 10, so right rank 3 becomes
 * 13. AdzationPostion maps such a number back to a position type and rank.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.CrawlEngine.Parser;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    public static class Extensioncs
    {
        public static FindTask GetLeftSetting(this BaseKeyword keywordModel)
        {
            FindTask task = new FindTask();
            switch (keywordModel.PositionType)
            {
                case PositionType.Promotion:
                    task.ExpectedRank = keywordModel.PromotionDesiredPosition;
                    task.UpperLimit = keywordModel.PromotionMaxBid;
                    break;
                case PositionType.Top:
                    task.ExpectedRank = keywordModel.TopDesiredPosition;
                    task.UpperLimit = keywordModel.TopMaxBid;
                    break;
                default:
                    // For any other type, Right and Undefined included, the larger of the two
                    // desired ranks and the larger of the two max bids are used; e.g. top desired
                    // 2 and promotion desired 4 give expected rank 4.
                    task.ExpectedRank = Math.Max(keywordModel.TopDesiredPosition, keywordModel.PromotionDesiredPosition);
                    task.UpperLimit = Math.Max(keywordModel.TopMaxBid, keywordModel.PromotionMaxBid);
                    break;
            }
            return task;
        }

        public static FindTask GetRightSetting(this BaseKeyword keywordModel)
        {
            FindTask task = new FindTask()
            {
                ExpectedRank = keywordModel.RightDesiredPosition,
                UpperLimit = keywordModel.RightMaxBid
            };
            return task;
        }
        /// <summary>
        /// 获取当前所在处的所有广告
        /// </summary>
        /// <param name="keywordModel"></param>
        /// <returns></returns>
        public static List<AdItem> GetGroupAdItem(this BaseKeyword keywordModel)
        {
            var groupUrls = new HashSet<string>(new List<string>());
            return keywordModel.ParserResult.GetItems.Where(i => groupUrls.Contains(i.DisplayURL)).ToList();
        }

        /// <summary>
        /// 标准化期望
        /// </summary>
        /// <param name="keywordModel"></param>
        /// <returns></returns>
        public static int StandardizationExpectPostion(this BaseKeyword keywordModel)
        {
            // Zero in both left desired positions means there is no left target, so the right
            // desired position is moved onto the standardized scale instead; e.g. right desired 2
            // gives 12.
            if (keywordModel.PromotionDesiredPosition != 0 || keywordModel.TopDesiredPosition != 0)
            {
                return keywordModel.GetLeftSetting().ExpectedRank;
            }
            else
            {
                return keywordModel.RightDesiredPosition + 10;
            }
        }
        /// <summary>
        /// 标准化排名
        /// </summary>
        /// <param name="adItem"></param>
        /// <returns></returns>
        public static int StandardizationPostion(this AdItem adItem)
        {
            return (adItem.PositionType == PositionType.Right ? 10 : 0) + adItem.Rank;
        }

        public static int StandardizationPostion(this BaseKeyword keywordModel)
        {
            return (keywordModel.PositionType == PositionType.Right ? 10 : 0) + keywordModel.CurrentPosition;
        }

        /// <summary>
        /// Reverses the standardized scale: 13 gives Right rank 3, and 1 to 10 give Top with the
        /// same rank, so Promotion is never produced.
        /// </summary>
        public static AdItem AdzationPostion(this int rank)
        {
            return new AdItem()
            {
                PositionType = rank > 10 ? PositionType.Right : PositionType.Top,
                Rank = rank > 10 ? rank - 10 : rank
            };
        }
    }
}
