/*
 * Turns one bid search into a keyword's outcome. Execute builds a FindTask from the keyword's
 * Memory goal, bid limits, current bid and position, calls BidManager.Find, and copies the
 * returned price, rank, domains and codes back onto the keyword. A failure either reschedules the
 * keyword at another goal or settles on a fallback bid picked by the task's SpillModel. A
 * reschedule caches the keyword's state through AddFailLog in CacheRunningLog, and one fallback
 * reads those cached logs back. The fallback dictionary is shared with the caller and keeps retry
 * state for a keyword across calls. Every outcome other than a reschedule queues a progress
 * message through HandleMessage.
 */
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Hosting.APOModel;
using Veldabex.Crawler.ParseEngine;
using BidAnalyzer;
namespace VeldaBex.Concert.AutoPositionManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    partial class AutoPositionBinaryBiddingContent
    {
        /// <summary>
        /// Task whose SpillModel picks the failure strategy and which is handed to
        /// DesiredPostitionHandle.
        /// </summary>
        AutoPositionTask taskEntity;
        /// <summary>
        /// Per-keyword record of a fallback already tried, shared with the caller; value 4 marks a
        /// first right-side retry, any other value is the spill model cast to int.
        /// </summary>
        private  Dictionary<long, int> _checkStrategy  ;
        //主内容业务处理

        public AutoPositionBinaryBiddingContent(AutoPositionTask taskEntity,Dictionary<long,int> checkStrategy)
        {
            this.taskEntity = taskEntity;
            // The dictionary reference is kept, not copied, so entries added or changed in Execute
            // are seen by the caller. It must not be null, because Execute calls ContainsKey on it
            // for every result except OptimalSuccessed.
            _checkStrategy = checkStrategy;
        }
        /// <summary>
        /// Turns one bid-search result into the keyword's new bid, status, error code and progress
        /// message, or schedules a retry at a lower desired position.
        /// </summary>
        public void Execute(AutoPositionKeyword item, BidManager bidManager, AutoPositionTask task, CrawlerHandler handler, AutoPositionGroup groups)
        {
            // The search runs on the working Memory goal and limits. The right-side retry below
            // overwrites the goal and the max bid, so a later call for the same keyword searches
            // with the new values. Float fields are converted to decimal for the search.
            FindTask find = new FindTask()
            {
                CurrentPrice = Convert.ToDecimal(item.CurrentBid),
                Epsilon = item.KEpsilon,
                ExpectedRank = item.MemoryDesiredPosition,
                KeyWordId = item.KeywordId,
                UpperLimit = Convert.ToDecimal(item.MemoryMaxBid),
                LowerLimit = Convert.ToDecimal(item.MemoryMinBid),
                Domains = item.CompetitorDomain
            };
            // Position 99 and a missing position both mean no impression, so they become
            // int.MaxValue, which ranks below every real position.
            if (item.CurrentPosition != null)
                find.CurrentPosition = item.CurrentPosition == 99 ? int.MaxValue : Convert.ToInt32(item.CurrentPosition);
            else
                find.CurrentPosition = int.MaxValue;
            // Find returns the result type, price, rank, error kind and competitor domains that
            // the branches below read.
            var findResult = bidManager.Find(find);
            //算法返回结果
            switch (findResult.Type)
            {
                // The desired rank was reached, so the found price and rank replace the keyword's
                // bid and position and any earlier error is cleared.
                case ResultType.ExpectSuccessed:
                    {
                        item.NewBid = Convert.ToSingle(findResult.Price);
                        item.Status = AutoPositionStatus.Success;
                        // The position is overwritten before the checks below, so the rank-1-or-11
                        // test uses the found rank, not the incoming one.
                        item.CurrentPosition = findResult.Rank;
                        // Clearing the code first means a success reports 0 unless the min-limit
                        // case or the fallback check below sets another code.
                        item.ErrorCode = 0;
                        item.ErrorMessage = "";
                        // A rank off target because the bid hit the minimum is still success, but
                        // it is flagged with OverTheMinLimited and keeps its existing competitor
                        // domains.
                        if (findResult.Error == ErrorType.OverTheMinLimit && findResult.Rank != item.MemoryDesiredPosition)
                        {
                            item.ErrorCode = ErrorDetailInfo.OverTheMinLimited;
                            item.ErrorMessage = "over the min bid";
                        }
                        else if (item.CurrentPosition == 1 || item.CurrentPosition == 11)
                        {
                            // At rank 1 or 11, slot 0 is cleared and slot 1 takes the first
                            // non-empty returned domain. For example, returned domains "" and "b"
                            // give slot 1 "b", while "a" and "b" give "a".
                            item.CompetitorDomain[0] = string.Empty;
                            item.CompetitorDomain[1] = string.IsNullOrEmpty(findResult.Domains[0]) ? findResult.Domains[1] :findResult.Domains[0];
                        }
                        else
                        {
                            // Any other rank copies both returned domains as they are.
                            item.CompetitorDomain[0] = findResult.Domains[0];
                            item.CompetitorDomain[1] = findResult.Domains[1];
                        }
                        // A keyword that reached this point through a fallback retry is reported
                        // as a suggested rank, not as the originally desired one.
                        if (_checkStrategy.ContainsKey(item.KeywordId))
                        {
                            // This overrides the 0 or OverTheMinLimited code set above. The entry
                            // is only read here, so it stays in the dictionary.
                            item.ErrorCode = ErrorDetailInfo.SuggestRank;
                            item.ErrorMessage = "get max bid optimal position";
                            item.Status = AutoPositionStatus.Success;
                        }
                        // Message 30807003 shows the keyword and its old and new bids with two
                        // decimals; for example, bids 1.5 and 1.25 are shown as 1.50 and 1.25.
                        HandleMessage.Add(item.TaskId, string.Format(HandleMessage.GetMessage((long)30807003), item.KeywordName,item.CurrentBid.ToString("0.00"), item.NewBid.ToString("0.00")), false);
                    }
                    break;
                // An optimal but not expected result only sets NewBid. Status, error code,
                // position and domains keep their incoming values.
                case ResultType.OptimalSuccessed:
                    {
                        item.NewBid = Convert.ToSingle(findResult.Price);
                        // With only one log entry and the bid already at the maximum, the message
                        // is raised with the flag set to true and handling stops.
                        if (item.logs.Count==1&&item.CurrentBid==item.MemoryMaxBid)
                        {
                            // This break leaves the outer switch, so the false-flag message below
                            // is skipped and only one message is queued.
                            HandleMessage.Add(item.TaskId, string.Format(HandleMessage.GetMessage((long)30807004), item.KeywordName, item.CurrentBid.ToString("0.00"), item.NewBid.ToString("0.00")), true);
                            break;
                        }

                        HandleMessage.Add(item.TaskId, string.Format(HandleMessage.GetMessage((long)30807004), item.KeywordName, item.CurrentBid.ToString("0.00"), item.NewBid.ToString("0.00")), false);
                    }
                    break;
                // Every other result type failed to reach the goal and goes through the fallback
                // rules below.
                default:
                    {
                        // checkPropose is true only while a fallback other than the first
                        // right-side retry (4) is pending.
                        var checkPropose = false;
                        if (_checkStrategy.ContainsKey(item.KeywordId))
                        {
                            checkPropose = true;
                            if (_checkStrategy[item.KeywordId] == 4)
                            {
                                checkPropose = false;
                            }
                        }
                        // When the desired position can be moved to another target, the attempt is
                        // logged and the keyword is left for a later round without a message.
                        if (DesiredPostitionHandle.GetDesiredPositionByFailed(item, taskEntity))
                        {
                            // The logged bid and position go to CacheRunningLog, where the
                            // CareCost branch for an unknown position reads logs back with
                            // GetLogs.
                            AddFailLog(item);
                        }
                        else
                        {
                            // Only OverTheLimit, PositionIsNotFound and NoError change the keyword
                            // here. Any other error kind reaches the shared message with the
                            // keyword's fields untouched.
                            switch (findResult.Error)
                            {
                                case ErrorType.OverTheLimit:
                                    {
                                        // CareCost without a pending fallback keeps the current
                                        // bid and settles for a lower rank instead of reporting
                                        // failure.
                                        if (taskEntity.SpillModel == SpillModel.CareCost && checkPropose == false)
                                        {
                                            // pos is the value sent to Find, so int.MaxValue here
                                            // means the incoming position was null or 99.
                                            int pos = find.CurrentPosition;
                                            if (pos != int.MaxValue)
                                            {
                                                // Status is not set in this branch. The keyword
                                                // keeps its current bid and is tagged as a suggested
                                                // rank.
                                                item.ErrorCode = ErrorDetailInfo.SuggestRank;
                                                item.NewBid = item.CurrentBid;
                                                // Recording the original goal makes
                                                // DesiredOriginalPosition non-null, which later
                                                // failure passes use to restore the original
                                                // competitor domains.
                                                item.DesiredOriginalPosition = item.MemoryDesiredPosition;
                                                // With no promotion or top target the only retry is
                                                // the right side; the dictionary entry ensures that
                                                // retry happens once.
                                                if (item.PromotionDesiredPosition == 0 && item.TopDesiredPosition ==
                                                    0 
                                                   )
                                                {
                                                    if (!_checkStrategy.ContainsKey(item.KeywordId))
                                                    {
                                                        // Storing the spill model rather than 4 makes
                                                        // checkPropose true on a later call. A second
                                                        // OverTheLimit for this keyword then takes the else
                                                        // branch below instead of retrying again.
                                                        _checkStrategy.Add(item.KeywordId, (int)taskEntity.SpillModel);
                                                        GetExpectedRank(item, PostionType.Right);
                                                    }
                                                }
                                                else
                                                {
                                                    // Already on the right side (positions above 10)
                                                    // with a right target set: the first failure retries
                                                    // at the right-side goal, and a second pass after a
                                                    // 4 switches to the right-side expected rank.
                                                    if (pos > 10 && item.RightDesiredPosition != 0)
                                                    {
                                                        // checkType stays 0 unless the keyword already has
                                                        // an entry.
                                                        int checkType = 0;
                                                        //第二次进来，如果失败就按照最大出价记录此关键词
                                                        if (_checkStrategy.TryGetValue(item.KeywordId, out checkType))
                                                        {
                                                            // After the first right-side retry (4) has failed,
                                                            // the entry becomes the spill model, so checkPropose
                                                            // is true from then on. Any other stored value
                                                            // leaves the keyword unchanged here.
                                                            if (checkType == 4)
                                                            {
                                                                _checkStrategy[item.KeywordId] = (int)taskEntity.SpillModel;
                                                                GetExpectedRank(item, PostionType.Right);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // This is the first failure on the right side. The
                                                            // keyword is marked with 4, and its working goal and
                                                            // cap are moved for one more right-side attempt.
                                                            _checkStrategy.Add(item.KeywordId, 4);
                                                            //如果是组推广算出右侧位置降1位，否则为之相差一位
                                                            if (groups != null && item.MemoryDesiredPosition > 10)
                                                            {
                                                                // With a group and a goal already above 10, the goal
                                                                // becomes the position now held; for example, goal
                                                                // 12 at position 15 gives goal 15.
                                                                item.MemoryDesiredPosition = pos;
                                                            }
                                                            else
                                                            {
                                                                // Otherwise the goal is the right-side target moved
                                                                // into the above-10 range; for example, 3 becomes
                                                                // 13.
                                                                item.MemoryDesiredPosition = item.RightDesiredPosition + 10;
                                                            }
                                                            if (item.RightDesiredPosition != 0)
                                                            {
                                                                // The retry's upper bid limit becomes the right-side
                                                                // cap, which the next FindTask uses as UpperLimit.
                                                                item.MemoryMaxBid = item.RightMaxBid;
                                                            }
                                                            // Caching the failed state lets later rounds see the
                                                            // bid and position reached before the goal moved.
                                                            AddFailLog(item);
                                                        }
                                                    }
                                                    else if (!_checkStrategy.ContainsKey(item.KeywordId))//查看期望位是否是置顶，只难论控制期望位是否等于排名最低位
                                                    {
                                                        // Neither right-side case applies and no entry
                                                        // exists yet, so one top-side retry is scheduled.
                                                        // The stored spill model blocks a second one through
                                                        // checkPropose.
                                                        _checkStrategy.Add(item.KeywordId, (int)taskEntity.SpillModel);
                                                        GetExpectedRank(item, PostionType.Top);
                                                    }
                                                }
                                                // This is set whether or not a retry was scheduled,
                                                // so a CareCost failure with a known position
                                                // reports as a suggested rank.
                                                item.ErrorMessage = "get max bid optimal position";
                                            }
                                            else
                                            {
                                                //缓存日志
                                                var perfLogs = CacheRunningLog.GetLogs(item.TaskId, item.KeywordId);
                                                // Without any cached logs for this task and keyword,
                                                // the keyword falls back to the no-impression result
                                                // in the else branch.
                                                if (perfLogs != null)
                                                {
                                                    // ToList fixes the logs once, since they are
                                                    // filtered twice below.
                                                    var tmpLogs = perfLogs.ToList();
                                                    var tmpBids = new List<float>();
                                                    // Each side contributes its cap only if it has a
                                                    // goal. For example, promotion unset, top 1.50 and
                                                    // right 0.80 give 0, 1.50 and 0.80, so uplimit is
                                                    // 1.50.
                                                    var proMaxBid = item.PromotionDesiredPosition == 0
                                                                        ? 0
                                                                        : item.PromotionMaxBid;
                                                    var topMaxBid = item.TopDesiredPosition == 0
                                                                        ? 0
                                                                        : item.TopMaxBid;
                                                    var rightMaxBid = item.RightDesiredPosition == 0
                                                                          ? 0
                                                                          : item.RightMaxBid;
                                                    tmpBids.Add(proMaxBid);
                                                    tmpBids.Add(topMaxBid);
                                                    tmpBids.Add(rightMaxBid);

                                                    // Logs whose bid exceeds uplimit are ignored below.
                                                    // If all three sides are unset, uplimit is 0.
                                                    var uplimit = tmpBids.Max();
                                                    // Codes of 91 and above are left out; Min over an
                                                    // empty sequence of nullable ints returns null
                                                    // instead of throwing, which leads to the
                                                    // no-impression branch.
                                                    var logPosition = tmpLogs.Where(i => i.CurrentPositionCode != null && i.CurrentPositionCode < 91 &&
                                                                i.CurrentBid <= uplimit).Select(p => p.CurrentPositionCode).Min();
                                                    // A non-null minimum is the best, lowest-numbered
                                                    // rank below 91 seen at a bid within uplimit; for
                                                    // example, logged ranks 5 and 3 give 3.
                                                    if (logPosition != null)
                                                    {

                                                        // Of the logs at that best rank, the cheapest bid is
                                                        // taken; e.g. rank 3 seen at 1.20 and 1.50 gives
                                                        // 1.20.
                                                        var newBid = tmpLogs.Where(l => l.CurrentPositionCode == logPosition).Select(p => p.CurrentBid).Min();
                                                        // The keyword succeeds at the best rank it has
                                                        // already reached within the caps, bidding what was
                                                        // paid there.
                                                        item.Status = AutoPositionStatus.Success;
                                                        item.NewBid = newBid;
                                                        item.ErrorCode = ErrorDetailInfo.SuggestRank;
                                                        item.ErrorMessage = "get max bid optimal position";
                                                        // logPosition is non-null here, so the cast cannot
                                                        // throw.
                                                        item.CurrentPosition = (int)logPosition;
                                                    }
                                                    else
                                                    {
                                                        // With no usable log rank, the keyword is given up
                                                        // on and CurrentBid is reported as the working max
                                                        // bid.
                                                        item.Status = AutoPositionStatus.UnAutoposition;
                                                        item.CurrentBid = item.MemoryMaxBid;
                                                        // The fallback bid is the original bid capped at the
                                                        // memory max bid, e.g. original 2.00 and max 1.50
                                                        // give 1.50.
                                                        item.NewBid = item.OriginalBid > item.MemoryMaxBid
                                                                          ? item.MemoryMaxBid
                                                                          : item.OriginalBid;
                                                        // IsSearchInvalid decides between the search-invalid
                                                        // and no-impression codes.
                                                        item.ErrorCode = item.IsSearchInvalid ? ErrorDetailInfo.LimitedSeachInvild : ErrorDetailInfo.NoImpression;
                                                        item.ErrorMessage = "No Impression";
                                                    }
                                                }
                                                else
                                                {
                                                    // This gives the same outcome as the no-rank case
                                                    // above, but is used when the cache has no logs at
                                                    // all.
                                                    item.Status = AutoPositionStatus.UnAutoposition;
                                                    item.CurrentBid = item.MemoryMaxBid;
                                                    item.NewBid = item.OriginalBid > item.MemoryMaxBid
                                                                      ? item.MemoryMaxBid
                                                                      : item.OriginalBid;
                                                    item.ErrorCode = item.IsSearchInvalid ? ErrorDetailInfo.LimitedSeachInvild : ErrorDetailInfo.NoImpression;
                                                    item.ErrorMessage = "No Impression";
                                                }


                                            }
                                        }
                                        else
                                        {
                                            // The rank already meets the goal even though the
                                            // search hit the limit, so this counts as success and
                                            // returns before the shared failure message.
                                            if (item.CurrentPosition != null && item.CurrentPosition != 99 && item.CurrentPosition <= item.MemoryDesiredPosition)
                                            {
                                                // NewBid is left as it came in, so the message shows
                                                // that value as the new bid.
                                                item.ErrorCode = 0;
                                                item.Status = AutoPositionStatus.Success;
                                                item.ErrorMessage = "";
                                                HandleMessage.Add(item.TaskId, string.Format(HandleMessage.GetMessage((long)30807003), item.KeywordName, item.CurrentBid.ToString("0.00"), item.NewBid.ToString("0.00")), false);
                                                return;
                                            }
                                            else
                                            {
                                                // The position check runs only when the position is
                                                // not at the goal; a null position counts as no
                                                // impression, the same as 99.
                                                if (taskEntity.SpillModel == SpillModel.SideTaskFirst && (item.CurrentPosition ?? 99) != 99)
                                                {
                                                    // Side-first mode with a real position bids the
                                                    // working maximum. CareCost keeps NewBid unchanged,
                                                    // and every other mode uses the original bid capped
                                                    // at the max.
                                                    item.NewBid = item.MemoryMaxBid;
                                                }
                                                else if (taskEntity.SpillModel != SpillModel.CareCost)
                                                {
                                                    item.NewBid = item.OriginalBid > item.MemoryMaxBid ? item.MemoryMaxBid : item.OriginalBid;
                                                }
                                                //如果是关键词注意力分配并且没有完成算法
                                                if (taskEntity.SpillModel == SpillModel.CareCost)
                                                {
                                                    // CareCost reaches this branch only when
                                                    // checkPropose is true, meaning a fallback other
                                                    // than 4 is already recorded, so the keyword is
                                                    // accepted as a suggested rank.
                                                    item.Status = AutoPositionStatus.Success;
                                                    item.ErrorCode = ErrorDetailInfo.SuggestRank;
                                                    item.ErrorMessage = "over the limited and use the maxbid and log position";

                                                }
                                                else
                                                {
                                                    item.Status = AutoPositionStatus.UnAutoposition;
                                                    // A real position means the cap blocked the goal.
                                                    // Without one, the code depends on IsSearchInvalid;
                                                    // for example, position 99 with a valid search gives
                                                    // NoImpression.
                                                    item.ErrorCode = (item.CurrentPosition ?? 99) != 99
                                                                         ? ErrorDetailInfo.OverTheLimited
                                                                         : item.IsSearchInvalid
                                                                               ? ErrorDetailInfo.LimitedSeachInvild
                                                                               : ErrorDetailInfo.NoImpression;
                                                    item.ErrorMessage = "over the limited";
                                                    // Side-first and parallel modes keep the position
                                                    // just observed; other modes restore the original.
                                                    item.CurrentPosition = taskEntity.SpillModel == SpillModel.SideTaskFirst || taskEntity.SpillModel == SpillModel.InParallel ? item.CurrentPosition : item.OriginalPosition;
                                                }
                                                // A non-null DesiredOriginalPosition means the goal
                                                // was changed by a fallback, so the original
                                                // competitor domains are restored.
                                                if (item.DesiredOriginalPosition != null)
                                                {
                                                    // Slots are copied one at a time into the existing
                                                    // array, which must hold at least two entries. The
                                                    // same restore appears in the next two cases.
                                                    item.CompetitorDomain[0] = item.OriginalCompetitorDomian[0];
                                                    item.CompetitorDomain[1] = item.OriginalCompetitorDomian[1];
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // The position could not be pinned down. The bid falls back to the
                                // original capped at the working max, so original 2.00 and max
                                // 1.50 give 1.50, and the original position is restored.
                                case ErrorType.PositionIsNotFound:
                                    {
                                        item.NewBid = item.OriginalBid > item.MemoryMaxBid ? item.MemoryMaxBid : item.OriginalBid;
                                        item.CurrentPosition = item.OriginalPosition;
                                        item.Status = AutoPositionStatus.UnAutoposition;
                                        item.ErrorCode = ErrorDetailInfo.KeywordPositionUnstable;
                                        if (item.DesiredOriginalPosition != null)
                                        {
                                            item.CompetitorDomain[0] = item.OriginalCompetitorDomian[0];
                                            item.CompetitorDomain[1] = item.OriginalCompetitorDomian[1];
                                        }
                                    }
                                    break;
                                // A NoError error inside a failed result is reported as
                                // PositionFailed, with the original position restored.
                                case ErrorType.NoError:
                                    {

                                        // No cap is applied here, so the original bid stays even
                                        // above MemoryMaxBid; for example, original 2.00 with max
                                        // 1.50 stays 2.00.
                                        item.NewBid = item.OriginalBid;
                                        if (item.DesiredOriginalPosition != null)
                                        {
                                            item.CompetitorDomain[0] = item.OriginalCompetitorDomian[0];
                                            item.CompetitorDomain[1] = item.OriginalCompetitorDomian[1];
                                        }
                                        item.ErrorCode = ErrorDetailInfo.PositionFailed;
                                        item.Status = AutoPositionStatus.UnAutoposition;
                                        item.ErrorMessage = "algorithm unKnow";
                                        item.CurrentPosition = item.OriginalPosition;
                                    }
                                    break;
                            }
                            // The last argument adds the suggested-bid or suggested-rank message
                            // text, or nothing for other error codes.
                            HandleMessage.Add(item.TaskId, string.Format(HandleMessage.GetMessage(30807005), new object[] { item.KeywordName, item.CurrentBid.ToString("0.00"), item.NewBid.ToString("0.00"), (item.ErrorCode == ErrorDetailInfo.SuggestBid ? HandleMessage.GetMessage(30807013) : (item.ErrorCode == ErrorDetailInfo.SuggestRank ? HandleMessage.GetMessage(807014) : string.Empty)) }), false);

                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 将未计算出结果的关键词的当前出价和排名写入运行日志缓存
        /// </summary>
        /// <param name="item"></param>
        private AutoPositionLog AddFailLog(AutoPositionKeyword item)
        {
            // The entry snapshots the keyword's goal, position, bids and status as they are at the
            // call. The three timestamps are separate DateTime.Now reads and may differ slightly.
            var lastLog = new AutoPositionLog()
            {
                CreatedTime = DateTime.Now,
                InputCrawlerTime = DateTime.Now,
                OutputCrawlerTime = DateTime.Now,
                PositionGoalCode = item.MemoryDesiredPosition,
                KeywordId = item.KeywordId,
                CurrentPositionCode = item.CurrentPosition,
                CurrentBid = item.CurrentBid,
                NewBid = item.NewBid,
                Status = (int)item.Status,
                TaskId = item.TaskId,
            };
            // The entry is handed over in a one-element list keyed by task id. The CareCost branch
            // reads logs back per task and keyword through GetLogs.
            CacheRunningLog.Add(item.TaskId, new List<AutoPositionLog> { lastLog });
            // Both calls in Execute ignore the returned entry.
            return lastLog;
        }
    }
}
