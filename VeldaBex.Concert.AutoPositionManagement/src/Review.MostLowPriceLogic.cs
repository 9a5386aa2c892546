/*
 * Rechecks keywords that are active or invalid and have a pending lowest-price review time. When
 * the crawled rank number has fallen by at least two places, it lowers the bid to the smaller of
 * OriginalBid and MemoryMaxBid. Review clears each keyword's run time and queues one thread-pool
 * work item per keyword. A shared counter keeps at most five work items in flight. Each work item
 * records a baseline rank, runs the crawler handler, and on a non-transport result uploads the new
 * bid and persists price, status and a log through provider. Review returns only after the counter
 * is back at zero.
 */
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System;

using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;

using VeldaBex.Hosting.APOModel;

namespace VeldaBex.Concert.AutoPositionManagement
{
    /// <summary>
    /// 最低价顾虑
    /// </summary>
    public class ReviewMostLowPricLogic : ReviewMechanismBase
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="task">任务</param>
        /// <param name="handler">爬虫</param>
        /// <param name="checkStrategy">核查策略</param>
        /// <param name="groupEntity">分组</param>
        public ReviewMostLowPricLogic(AutoPositionTask task, CrawlerHandler handler,
    Dictionary<long, int> checkStrategy, AutoPositionGroup groupEntity)
            : base(task, handler, checkStrategy, groupEntity) { }
        /// <summary>
        /// 核查
        /// </summary>
        /// <param name="keywords"></param>
        public override void Review(IEnumerable<VeldaBex.Concert.AutoPosition.Model.AutoPositionKeyword> keywords, bool flag = false)
        {
            //任务关键词锁
            object lockObj = new object();
            // Counts queued work items that have not finished. The loop waits while it is at five,
            // each work item decrements it in finally, and the end of Review polls it until zero.
            int threadCount = 0;
            //错误码
            int errorCode = 0;
            //要刷最低限价关键词
            var waitForRevews = from c in keywords
                                where (c.Status == AutoPositionStatus.Active || c.Status == AutoPositionStatus.InValid)
                                && c.MostLowPriceReivewRunTime != null
                                select c;

            //存在要调整的词
            if (waitForRevews.Any())
            {
                //遍历每个关键词
                foreach (var keyword in waitForRevews)
                    try
                    {
                        if (keyword.MostLowPriceReivewRunTime == null)
                            continue;
                        // Cleared before queueing; the work item uses the copy taken here.
                        var runTime = keyword.MostLowPriceReivewRunTime;
                        keyword.MostLowPriceReivewRunTime = null;
                        //写Debug信息
                        HandleMessage.DebugAdd(keyword.TaskId, "刷最低限价【" + keyword.KeywordId + ":" + keyword.KeywordName + "】");
                        //写爬虫执行信息
                        HandleMessage.Add(keyword.TaskId, "刷最低限价复查【" + keyword.KeywordName + "】", false);
                        // The loop blocks here, polling every two seconds, until fewer than five
                        // work items are running.
                        lock (lockObj)
                        {
                            //如果当前的线程数大于5就休眠
                            while (threadCount >= 5)
                                Thread.Sleep(2000);
                        }
                        // The counter is incremented before queueing, so a work item that finishes
                        // at once cannot decrement it before it was counted.
                        Interlocked.Increment(ref threadCount);

                        //线程队列
                        ThreadPool.QueueUserWorkItem(obj =>
                        {
                            try
                            {
                            // When the scheduled run time is still ahead, the work item pauses
                            // before crawling.
                            if (DateTime.Now < runTime)
                            {
                                Thread.Sleep((int)(runTime.Value - DateTime.Now).Seconds);
                            }
                            // Sets the baseline rank from before the crawl. No position gives 99,
                            // a downward-type position of 10 or less gets 10 added (3 becomes 13),
                            // and anything else is used as is.
                            int newRank = keyword.CurrentPosition == null ? 99 :
                                (keyword.PositionType == (int)DowngradePositionType.PositionTypeDown && (int)keyword.CurrentPosition <= 10 ? (int)keyword.CurrentPosition + 10 : (int)keyword.CurrentPosition);
                            HandleMessage.Add(keyword.TaskId, "刷最低限价复查【" + keyword.KeywordName + "】获取排名", false);
                            //调用方法 获取排名
                            int itemErrorCode;
                            // The code that follows reads the new rank from the keyword's
                            // CurrentPosition and PositionType after this call.
                            _handler.Execute(keyword, out itemErrorCode);
                            //复查错误
                            if (itemErrorCode != ErrorDetailInfo.TaskTimeOut
                                && itemErrorCode != ErrorDetailInfo.NetworkBroken
                                && itemErrorCode != ErrorDetailInfo.UnableAccessServer
                                && itemErrorCode != ErrorDetailInfo.UnableExpected)
                            {
                                #region 成功

                                // If the crawl leaves no position, the 99 default is never
                                // compared and the keyword is left unchanged.
                                int rank = 99;
                                //是否有排名
                                if (keyword.CurrentPosition != null)
                                {
                                    // Downward-type positions are shifted by ten so they can be
                                    // compared with the baseline.
                                    rank = keyword.PositionType == (int)DowngradePositionType.PositionTypeDown ? (int)keyword.CurrentPosition + 10 : (int)keyword.CurrentPosition;

                                    //写Debug信息
                                    HandleMessage.DebugAdd(task.ID, "复查有效关键词【" + keyword.KeywordName + "】最大出价复查得到的排名为" + rank);
                                    // The rebid needs the rank number to have fallen by at least
                                    // two. For example, a baseline of 8 and a new rank of 5 give 3
                                    // and rebid, while 6 against 5 does not; a rebid with
                                    // OriginalBid 120 and MemoryMaxBid 100 sets both bids to 100.
                                    if (newRank - rank >= 2)
                                    {
                                        //写爬虫执行
                                        HandleMessage.Add(keyword.TaskId, "刷最低限价复查【" + keyword.KeywordName + "】竞价", false);
                                        //数据库出价等于最低出价
                                        keyword.UploadBid = keyword.NewBid = keyword.OriginalBid > keyword.MemoryMaxBid ? (int)keyword.MemoryMaxBid : (int)keyword.OriginalBid;
                                        // The position falls back to OriginalPosition unless a
                                        // stored log at the same bid supplies one below.
                                        keyword.CurrentPosition = keyword.OriginalPosition;
                                        //得到当前关键词相关日志
                                        var currentLog = keyword.logs.Where(l => l.KeywordId == keyword.KeywordId && l.CurrentBid == keyword.NewBid).FirstOrDefault();
                                        //判断是否有相同出价的日志
                                        if (currentLog != null)
                                        {
                                            // Log position codes above ten are shifted back down
                                            // (13 becomes 3), except 99, which stays 99; codes of
                                            // ten or less are kept.
                                            keyword.CurrentPosition = currentLog.CurrentPositionCode > 10 ? (currentLog.CurrentPositionCode == 99 ? 99 : currentLog.CurrentPositionCode - 10) : currentLog.CurrentPositionCode;
                                            // A log without a position type is treated as upward.
                                            keyword.PositionType = currentLog.PositionType == null ? (int)DowngradePositionType.PositionTypeUp : (int)currentLog.PositionType;
                                            // The PC fields mirror the restored overall position
                                            // and type.
                                            keyword.PcCurrentPosition = keyword.CurrentPosition;
                                            keyword.PcPositionType = keyword.PositionType;
                                            keyword.AdvertisementDistribution = currentLog.AdDistribution;
                                            keyword.PCDistribution = currentLog.PcDistribution;
                                            keyword.MobileDistribution = currentLog.MobileDistribution;
                                            keyword.CompetitorDomain = currentLog.CompetitorDomain;
                                        }
                                        // The log captures the bid and position set above, with
                                        // status CommonLog.
                                        AutoPositionLog log = null;
                                        //生成日志
                                        log = new AutoPositionLog()
                                        {
                                            TaskId = keyword.TaskId,
                                            CurrentBid = (int)keyword.NewBid,
                                            KeywordId = keyword.KeywordId,
                                            KeywordName = keyword.KeywordName,
                                            SearchEngineId = 4,
                                            Status = (int)AutoPositionLogType.CommonLog,
                                            CreatedTime = DateTime.Now,
                                            CurrentPositionCode = keyword.CurrentPosition,
                                            PositionType = keyword.PositionType,
                                            NewBid = (int)keyword.NewBid,
                                        };

                                        // The upload happens first; then price, keyword state and
                                        // the log are written, each as a one-item list.
                                        AjaxUploadHandle(keyword, task);
                                        //更新关键词价格
                                        provider.UpdateKeywordPrice(new List<AutoPositionKeyword>() { keyword });
                                        //更新关键词状态
                                        provider.UpdateKeywords(keyword.TaskId, new List<AutoPositionKeyword>() { keyword });
                                        //记录日志
                                        provider.WriteLog(new List<AutoPositionLog>() { log });
                                    }
                                    else
                                    {
                                        //写爬虫执行
                                        HandleMessage.Add(keyword.TaskId, "刷最低限价复查【" + keyword.KeywordName + "】不竞价", false);
                                    }
                                }
                                #endregion
                            }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions are reported to the task's messages instead of
                                // propagating, since an unhandled exception on a pool thread would
                                // end the process.
                                HandleMessage.Add(keyword.TaskId, "刷最低限价复查【" + keyword.KeywordName + "】异常：" + ex.Message, false);
                            }
                            finally
                            {
                            // This runs on every path so that the final wait in Review can finish.
                            Interlocked.Decrement(ref threadCount);
                            }
                        });
                    }
                    catch
                    {
                        // Releases the counted slot when preparing or queueing the work item
                        // throws.
                        Interlocked.Decrement(ref threadCount);
                    }
                // Polls every half second, so Review returns only after every queued keyword has
                // finished its review.
                while (threadCount > 0)
                    Thread.Sleep(500);
            }
        }
    }
}
