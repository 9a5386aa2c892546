/*
 * Sets the target rank and maximum bid a keyword pursues in its Memory fields. GetDesiredPosition
 * lets group strategy choose first, then falls back to the keyword's own promotion, top or right
 * settings. GetDesiredPositionByFailed moves a keyword from a failed top target to its right-side
 * target and sets it back to Pending.
 */
using System;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPositionManagement
{
    public static class DesiredPostitionHandle
    {
        /// <summary>
        /// 获取关键词目标位置,优先团队策略
        /// </summary>
        /// <param name="keyword">关键词实体</param>
        /// <param name="group">关键词所属的团队实体</param>
        /// <param name="task">任务实体</param>
        public static void GetDesiredPosition(AutoPositionKeyword keyword, AutoPositionGroup group, AutoPositionTask task)
        {
            // A nonzero MemoryDesiredPosition counts as already chosen, so nothing below
            // overwrites it. The keyword's own settings apply only while the value is still 0
            // after the group call.
            if (group != null && keyword.MemoryDesiredPosition == 0)
            {
                GroupStrategyManager.GetDesiredPositionByGroup(keyword, group, task);
            }

            if (keyword.MemoryDesiredPosition == 0)
            {
                // When PositionType names a slot whose target is 0, the final else takes whichever
                // target is nonzero, preferring promotion; for example, type 1, promotion 0 and
                // top 4 gives target 4 with TopMaxBid.
                if (keyword.PromotionDesiredPosition != 0 && keyword.PositionType == 1)
                    //PromotionDesiredPosition != 0 && PositionType==1  (目标位置>0 & 优先导航推广位)
                {
                    keyword.MemoryDesiredPosition = keyword.PromotionDesiredPosition;
                    keyword.MemoryMaxBid = keyword.PromotionMaxBid;
                }
                else if (keyword.TopDesiredPosition != 0 && keyword.PositionType == 2)
                    //topdesiredposition !=0 &&PositionType ==2(目标位置>0&优先热门推广位)
                {
                    keyword.MemoryDesiredPosition = keyword.TopDesiredPosition;
                    keyword.MemoryMaxBid = keyword.TopMaxBid;
                }
                else if (keyword.TopDesiredPosition == 0 && keyword.PromotionDesiredPosition == 0)
                    //topdesiredposition=0 &&promotiondesiredposition=0(目标位置=0)
                {
                    // Right-side ranks are stored with 10 added, so right rank 3 becomes 13,
                    // outside the 1 to 10 range that the failure retry tests.
                    keyword.MemoryDesiredPosition = keyword.RightDesiredPosition + 10;
                    keyword.MemoryMaxBid = keyword.RightMaxBid;
                }
                else
                {
                    //(目标位置>0 & 优先导航推广位 || (目标位置>0&优先热门推广位&PromotionDesiredPosition == 0))
                    keyword.MemoryDesiredPosition = keyword.PromotionDesiredPosition == 0
                                                        ? keyword.TopDesiredPosition
                                                        : keyword.PromotionDesiredPosition;
                    keyword.MemoryMaxBid = keyword.PromotionDesiredPosition == 0
                                               ? keyword.TopMaxBid
                                               : keyword.PromotionMaxBid;
                }
           }
        }

        public static Boolean GetDesiredPositionByFailed(AutoPositionKeyword keyword, AutoPositionTask task)
        {
            // Only a target of 10 or less moves, and only if a right rank is set and the task
            // allows spilling; a target already on the right returns false.
            if (keyword.MemoryDesiredPosition <= 10 && keyword.RightDesiredPosition != 0 && task.SpillModel!=SpillModel.DontSpill)
            {
                keyword.MemoryDesiredPosition = keyword.RightDesiredPosition + 10;
                keyword.MemoryMaxBid = keyword.RightMaxBid;

                keyword.Status = AutoPositionStatus.Pending;
                // Resets the pending bid to the current bid, discarding any bid computed for the
                // failed target.
                keyword.NewBid = keyword.CurrentBid;
                return true;

            }
            return false;
        }
    }
}
