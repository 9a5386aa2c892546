/*
 * Batches keywords waiting to have their bids uploaded, applies a price-protection rule, and
 * uploads the bids. The upload first goes through the account's cookie-based bulk call and falls
 * back to an API call. The constructor starts a background loop that polls the shared waiting list
 * every two seconds and starts worker threads that run Upload. Upload drains that list under its
 * lock, calls AjaxUploadHandle for up to two attempts, sends keyword IDs that still fail to
 * APIUpload, then hands the whole batch to Uploadedhandle. Uploadedhandle writes the cached logs
 * and persists keyword state; on failure, keywords go back through IntoPendingQueue with a delay.
 * Caught exceptions are appended to per-task, per-day GB2312 text files under local application
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.PhoenixManagementObjects;
using System.IO;
using System.Net;
using System.Collections;
using System.Diagnostics;
using VeldaBex.Hosting.APOModel;
using VeldaBex.BaiduLoginOCR;
using VeldaBex.Crawler.ParseEngine;
using Veldabex.Crawler.NetCrawlerEngine;

namespace VeldaBex.Concert.AutoPositionManagement
{
    internal class AutoPositionProcess
    {
        /// <summary>
        /// Multiplier passed as the times argument of IntoPendingQueue; with value 1, a kind-1
        /// delay is just ConfigInit.DelayTime seconds plus any backlog extra.
        /// </summary>
        const int _DELAYEDTIME = 1;
        /// <summary>
        /// Upload loops while its counter is at most this value, so a value of 1 gives two
        /// bulk-upload attempts per batch.
        /// </summary>
        const int AjaxUploadRetryTimes = 1;
        private AutoPositionBusiness provider;
        public AutoPositionTask _task;
        private AutoContext _context;
        private CrawlerHandler _handler;
        /// <summary>
        /// Queue filled by callers and drained by Upload workers; the polling loop and Upload both
        /// lock on the list instance itself.
        /// </summary>
        public IList<AutoPositionKeyword> WatingKeywords
        {
            set
            {
                _watingKeywords = value;
            }
            get
            {
                return _watingKeywords;
            }
        }
        private IList<AutoPositionKeyword> _watingKeywords = new List<AutoPositionKeyword>();
        /// <summary>
        /// Number of Upload worker threads currently running; changed only through Interlocked.
        /// </summary>
        private int _threadCount = 0;
        /// <summary>
        /// 自动竞价类构造函数
        /// </summary>
        /// <param name="bus">业务处理对象</param>
        /// <param name="taskId">任务ID</param>
        /// <param name="context">运行上下文</param>
        /// <param name="handler">抓取处理对象</param>
        public AutoPositionProcess(AutoPositionBusiness bus, int taskId, AutoContext context, CrawlerHandler handler)
        {
            _context = context;
            provider = bus;
            _handler = handler;
            _task = provider.GetTaskById(taskId);
            // This polling thread's loop never ends on its own; it is marked background below and
            // otherwise stops only through Exit.
            uploadThread = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(2000);
                    lock (_watingKeywords)
                    {
                        // The continue runs inside the lock, but leaving the lock block releases
                        // it before the next two-second sleep.
                        if (_watingKeywords.Count == 0)
                        {
                            continue;
                        }
                    }

                    // Only this polling thread increments, so the count can climb to at most 4: at
                    // 3 the check passes and the count becomes 4. Each worker decrements in its
                    // finally block.
                    if (_threadCount <= 3)
                    {
                        Interlocked.Increment(ref _threadCount);
                        Thread thread = new Thread(() =>
                        {
                            try
                            {
                                Upload();
                            }
                            catch (Exception ex)
                            {
                                // The inner try swallows any failure while logging, so an
                                // exception escaping the worker thread cannot end the process.
                                try
                                {
                                var logPath = (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AFS Desktop\\backup"));
                                if (!Directory.Exists(logPath))
                                {
                                    Directory.CreateDirectory(logPath);
                                }
                                // The file name holds the task name, task ID and date, giving one
                                // file per task per day. Tag 1 marks worker-level failures; tags 2
                                // to 4 are used inside Upload and Uploadedhandle.
                                logPath = Path.Combine(logPath, string.Format("特殊异常跟踪1_{0}_{1}_{2}.txt", _task.Name, _task.ID.ToString(), DateTime.Now.ToString("yyyy-MM-dd")));
                                if (!File.Exists(logPath))
                                {
                                    var file = File.Create(logPath);
                                    file.Close();
                                    file.Dispose();
                                }
                                using (StreamWriter sw = new StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("GB2312")))
                                {
                                    sw.WriteLine(string.Format("[{0}]{1}", DateTime.Now, ex.Message) + "\r\n" + ex.StackTrace + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                                }
                                }
                                catch { }
                            }
                            finally
                            {
                                // Runs even when both Upload and the logging fail, so a failed
                                // worker still frees its slot.
                                Interlocked.Decrement(ref _threadCount);
                            }
                        });
                        thread.Start();
                    }
                }
            });
            uploadThread.IsBackground = true;
            uploadThread.Start();
        }

        /// <summary>
        /// Stops only the polling loop. Worker threads already started are not tracked and run to
        /// completion. Any exception raised by Abort is swallowed.
        /// </summary>
        public void Exit()
        {
            if (uploadThread != null && uploadThread.IsAlive)
            {
                try
                {
                    uploadThread.Abort();
                }
                catch (Exception) { }
                    
            }
        }

        private Thread uploadThread;
        /// <summary>
        /// 上传
        /// </summary>
        private void Upload()
        {
            List<AutoPositionKeyword> list = new List<AutoPositionKeyword>();
            // Snapshot and clear happen under one lock, so each queued keyword is taken by exactly
            // one worker even with several workers running.
            lock (_watingKeywords)
            {
                if ((_watingKeywords != null) && _watingKeywords.Any())
                {
                    // Keywords whose IDs are in the stop set are filtered out, and because the
                    // queue is then cleared they are dropped rather than requeued.
                    var tmp = _watingKeywords.Where(k => !_context.stopAutoPositionBidID.Contains(k.KeywordId)).ToList();
                    if (tmp != null)
                    {
                        list.AddRange(tmp);
                    }
                    _watingKeywords.Clear();
                }
                else
                {
                    return;
                }
            }
            #region upload
            // Only Success or Set keywords get the price check and an UploadBid; keywords in other
            // states still travel through the upload and Uploadedhandle unchanged here.
            foreach (var keyword in list)
            {
                if (keyword.Status == AutoPositionStatus.Success || keyword.Status == AutoPositionStatus.Set)
                {
                    // Reverts to the original bid when the new bid falls below a percentage of the
                    // original bid and the position is no worse. For ST positions, 10 is added to
                    // the current position before comparing. Example: original 2.00 and protection
                    // 80 gives a threshold of 1.60; a new bid of 1.50 at ST position 2 compares 12
                    // with an original code of 13, so the original bid is restored.
                    bool useOriginalBid =
                        (ConfigInit.PriceProtectionStatus == (int)CommonConstants.PriceProtectionStatus.Switchon
                        && keyword.NewBid < keyword.OriginalBid * (ConfigInit.PriceProtection * 0.01)
                        && ((keyword.PositionType == (int)AutoPosition.Model.PositionType.STPosition ? keyword.CurrentPosition + 10 :
                        keyword.CurrentPosition)
                        <= keyword.OriginalPosition))
                        || (ConfigInit.PriceProtectionStatus == (int)CommonConstants.PriceProtectionStatus.Switchoff
                        && keyword.NewBid < keyword.OriginalBid * (ConfigInit.DefaultPriceProtection * 0.01)
                        && ((keyword.PositionType == (int)AutoPosition.Model.PositionType.STPosition ? keyword.CurrentPosition + 10 :
                        keyword.CurrentPosition)
                        <= keyword.OriginalPosition));
                    if (useOriginalBid)
                    {
                        float currentBid = keyword.NewBid;
                        // The cap below lowers only NewBid; UploadBid is recomputed from NewBid
                        // after this block, so the cap also reaches the uploaded value.
                        keyword.NewBid = keyword.UploadBid = keyword.OriginalBid;
                        if (keyword.NewBid > keyword.MemoryMaxBid)
                        {
                            keyword.NewBid = keyword.MemoryMaxBid;
                        }
                        // Looks for an earlier log whose bid matches the restored bid within
                        // 0.001, so that the position recorded at that price can be reused instead
                        // of crawling again.
                        var currentLog = keyword.logs.Where(l => l.KeywordId == keyword.KeywordId && Math.Abs(l.CurrentBid - keyword.NewBid) < 0.001).FirstOrDefault();
                        if (currentLog != null)
                        {
                            // Log codes above 10 (except 99) carry the ST offset, so for example
                            // 12 becomes position 2; a null position type falls back to 1.
                            keyword.CurrentPosition = currentLog.CurrentPositionCode > 10 && currentLog.CurrentPositionCode != 99 ?
                                currentLog.CurrentPositionCode - 10 : currentLog.CurrentPositionCode;
                            keyword.PositionType = currentLog.PositionType ?? 1;
                            keyword.PcCurrentPosition = keyword.CurrentPosition;
                            keyword.PcPositionType = keyword.PositionType;
                            keyword.AdvertisementDistribution = currentLog.AdDistribution;
                            keyword.PCDistribution = currentLog.PcDistribution;
                            keyword.MobileDistribution = currentLog.MobileDistribution;
                            keyword.CompetitorDomain = currentLog.CompetitorDomain;
                        }
                        else
                        {
                            // With no earlier record at this price, Uploadedhandle will run the
                            // crawler to find the position after bidding.
                            keyword.TheCrawlerAfterBidding = true;
                        }
                        // The log keeps the discarded bid as CurrentBid and the restored bid as
                        // NewBid. It is added to the keyword's own logs and to the running-log
                        // cache, which Uploadedhandle later flushes.
                        var log = new AutoPositionLog
                        {
                            TaskId = keyword.TaskId,
                            CurrentBid = currentBid,
                            KeywordId = keyword.KeywordId,
                            KeywordName = keyword.KeywordName,
                            SearchEngineId = 4,
                            Status = (int)AutoPositionLogStatus.Bidding,
                            CreatedTime = System.DateTime.Now,
                            CurrentPositionCode = keyword.CurrentPosition,
                            PositionType = keyword.PositionType,
                            NewBid = keyword.NewBid
                        };
                        keyword.logs.Add(log);
                        CacheRunningLog.Add(keyword.TaskId, new List<AutoPositionLog> { log });
                        HandleMessage.Add(keyword.TaskId, "关键词【" + keyword.KeywordName + "】竞价中，价格：" + decimal.Round(Convert.ToDecimal(currentBid), 2) + "-->" + keyword.NewBid, false);
                    }
                    // For the app device, UploadBid is derived from NewBid and MPriceFactor
                    // through MyDivided; otherwise it equals NewBid.
                    keyword.UploadBid = _task.BidDevice == BidDevice.App
                        ? AutoPositionCommon.MyDivided(keyword.NewBid, keyword.MPriceFactor.Value) : keyword.NewBid;
                }
            }

            #endregion

            // Receives the IDs the bulk call reported as failed; it stays null if every attempt
            // leaves it unset.
            IList<long> retryIds = null;
            int repeat = 0;
            IEnumerable<AutoPositionKeyword> tmpList = list;
            while (repeat <= AjaxUploadRetryTimes)
            {
                try
                {
                    repeat++;
                    // AjaxUploadHandle may already have sent the whole batch through APIUpload
                    // when the bulk call failed or the cookie was invalid.
                    AjaxUploadHandle(tmpList, out retryIds);

                    if (retryIds == null || !retryIds.Any())
                    {//所有关键词均已上传OK, goto 写入数据库
                        break;
                    }
                    // 重新assign临时队列
                    tmpList = tmpList.Where(c => retryIds.Contains(c.KeywordId)).ToList();
                }
                catch (Exception ex)
                {
                    // A thrown attempt, including the missing-cookie case from AjaxUploadHandle,
                    // logs with tag 3 and requeues the full batch rather than just the pending
                    // part.
                    var logPath = (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AFS Desktop\\backup"));
                    if (!Directory.Exists(logPath))
                    {
                        Directory.CreateDirectory(logPath);
                    }
                    logPath = Path.Combine(logPath, string.Format("特殊异常跟踪3_{0}_{1}_{2}.txt", _task.Name, _task.ID.ToString(), DateTime.Now.ToString("yyyy-MM-dd")));
                    if (!File.Exists(logPath))
                    {
                        var file = File.Create(logPath);
                        file.Close();
                        file.Dispose();
                    }
                    using (StreamWriter sw = new StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("GB2312")))
                    {
                        sw.WriteLine(string.Format("[{0}]{1}", DateTime.Now, ex.Message)
                            + "\r\n" + ex.StackTrace + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                    }

                    // When an attempt throws, every keyword in the batch is released and requeued,
                    // and the upload of this batch ends there.
                    foreach (var keyword in list)
                    {
                        keyword.IsRunning = false;
                        IntoPendingQueue(_DELAYEDTIME, 1, keyword);
                    }
                    return;
                }
            }

            try
            {
                // IDs still failing after both bulk attempts go to the API upload; once that
                // succeeds, the whole batch, including keywords that never needed a retry, goes on
                // to Uploadedhandle.
                if(retryIds != null && retryIds.Any())
                {
                    //将请求失败的关键词加载到API上传
                    APIUpload(tmpList.Where(c => retryIds.Contains(c.KeywordId)));
                }
            }
            catch (Exception ex)
            {
                var logPath = (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AFS Desktop\\backup"));
                if (!Directory.Exists(logPath))
                {
                    Directory.CreateDirectory(logPath);
                }
                logPath = Path.Combine(logPath, string.Format("特殊异常跟踪4_{0}_{1}_{2}.txt", _task.Name, _task.ID.ToString(), DateTime.Now.ToString("yyyy-MM-dd")));
                if (!File.Exists(logPath))
                {
                    var file = File.Create(logPath);
                    file.Close();
                    file.Dispose();
                }
                using (StreamWriter sw = new StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    sw.WriteLine(string.Format("[{0}]{1}", DateTime.Now, ex.Message)
                        + "\r\n" + ex.StackTrace + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                }

                // As with a failed attempt, an API failure requeues every keyword in the batch and
                // skips Uploadedhandle.
                foreach (var keyword in list)
                {
                    keyword.IsRunning = false;
                    IntoPendingQueue(_DELAYEDTIME, 1, keyword);
                }
                return;
            }

            //写入数据库
            Uploadedhandle(list);
        }
        /// <summary>
        /// 上传成功后处理逻辑
        /// </summary>
        /// <param name="list"></param>
        public void Uploadedhandle(IEnumerable<AutoPositionKeyword> list)
        {

            // An empty batch, or a context with cancelType above zero, returns with no logs
            // written and no keyword released or requeued.
            if (list == null || !list.Any())
            {
                return;
            }
            if (_context.cancelType > 0)
            {
                return;
            }
            // Collects keywords whose state is persisted in one pass after the loop.
            IList<AutoPositionKeyword> updateKeywordList = new List<AutoPositionKeyword>();
            foreach (var keyword in list)
            {
                try
                {
                    if (keyword.Status == AutoPositionStatus.Success || keyword.Status == AutoPositionStatus.Set)
                    {

                        // Set by Upload when no earlier log matched the restored bid; the crawl
                        // fills CurrentPosition and PositionType.
                        if (keyword.TheCrawlerAfterBidding)
                        {
                            int Delay;
                            _handler.Execute(keyword, out Delay);
                            if (_task.BidDevice == BidDevice.App)
                            {
                                keyword.MoblieCurrentPosition = keyword.CurrentPosition;
                                keyword.MobliePositionType = keyword.PositionType;
                            }
                            else
                            {
                                keyword.PcCurrentPosition = keyword.CurrentPosition;
                                keyword.PcPositionType = keyword.PositionType;
                                // Copies the crawled PC position into the most recent cached log
                                // for this keyword, so the written log reflects the position after
                                // bidding.
                                var log = CacheRunningLog.GetLogs(keyword.TaskId, keyword.KeywordId).LastOrDefault();
                                log.CurrentPositionCode = keyword.PcCurrentPosition;
                                log.PositionType = keyword.PositionType;
                            }
                        }
                        if (_task.IsOtherDeviceShowed)
                        {
                            _handler.GetOtherDevicePostiton(keyword);
                        }
                        // Adds a log whose position code carries the ST offset (a position below
                        // 10, other than 99, gains 10), so position 3 is stored as 13.
                        if (keyword.IsSearchInvalid)
                        {
                            var log = new AutoPositionLog
                                {
                                    TaskId = keyword.TaskId,
                                    CurrentBid = keyword.CurrentBid,
                                    NewBid = keyword.NewBid,
                                    KeywordId = keyword.KeywordId,
                                    KeywordName = keyword.KeywordName,
                                    SearchEngineId = 4,
                                    Status = (int)keyword.Status,
                                    InputCrawlerTime = System.DateTime.Now,
                                    OutputCrawlerTime = System.DateTime.Now,
                                    CurrentPositionCode = keyword.PositionType == (int)AutoPosition.Model.PositionType.STPosition && keyword.CurrentPosition != 99 && keyword.CurrentPosition < 10 ? keyword.CurrentPosition + 10 : keyword.CurrentPosition,
                                    PositionGoalCode = keyword.MemoryDesiredPosition,
                                    CreatedTime = System.DateTime.Now
                                };
                            CacheRunningLog.Add(keyword.TaskId, new List<AutoPositionLog> { log });
                            var currentLog = keyword.logs.Where(l => l.KeywordId == keyword.KeywordId && Math.Abs(l.CurrentBid - keyword.NewBid) < 0.001).FirstOrDefault();
                            if (currentLog != null)
                            {
                                keyword.CompetitorDomain = currentLog.CompetitorDomain;
                            }
                        }

                        // ReviewInterval is in minutes: 5 gives a review 300 seconds from now.
                        keyword.ReivewRunTime = DateTime.Now.AddSeconds(_task.ReviewInterval * 60);

                        // Must run before the cached logs are flushed and the keyword is released,
                        // so the task's completion counts include this keyword.
                        SetKeywordFinished(keyword);

                        // Logs are written through the provider and then removed from the cache,
                        // so they are written only once.
                        var logs = CacheRunningLog.GetLogs(keyword.TaskId, keyword.KeywordId);
                        if (logs != null && logs.Any())
                        {
                            provider.WriteLog(logs);
                            CacheRunningLog.RemoveLogsById(keyword.TaskId, keyword.KeywordId);
                        }

                        updateKeywordList.Add(keyword);

                        // Turns the bid back into its device scale (for the app, NewBid times
                        // MPriceFactor) and rounds it to 2 decimals away from zero before
                        // comparing it with the floor.
                        float maxBid = Convert.ToSingle(Math.Round(Convert.ToDecimal(_task.BidDevice == BidDevice.App ? keyword.NewBid * keyword.MPriceFactor.Value : keyword.NewBid), 2, MidpointRounding.AwayFromZero));
                        // A keyword sitting at its minimum bid, more than four epsilons below its
                        // original bid, is scheduled for an extra review 180 seconds later.
                        if (maxBid == keyword.MemoryMinBid && Convert.ToDecimal(keyword.OriginalBid - maxBid) > 4 * _task.Epsilon)
                        {
                            keyword.MostLowPriceReivewRunTime = DateTime.Now.AddSeconds(180);
                        }
                    }
                    else
                    {
                        // Stopped keywords that did not succeed are still logged and persisted;
                        // all others are retried after the kind-1 delay.
                        if (_context.stopAutoPositionBidID.Contains(keyword.KeywordId))
                        {
                            var logs = CacheRunningLog.GetLogs(keyword.TaskId, keyword.KeywordId);
                            if (logs != null && logs.Any())
                            {
                                provider.WriteLog(logs);
                                CacheRunningLog.RemoveLogsById(keyword.TaskId, keyword.KeywordId);
                            }
                            updateKeywordList.Add(keyword);
                        }
                        else
                        {
                            IntoPendingQueue(_DELAYEDTIME, 1, keyword);
                        }
                    }

                    // A NewBid of 0 leaves CurrentBid untouched.
                    if (keyword.NewBid != 0)
                    {
                        //出价失败下次在上传时重新上传
                        if (_task.BidDevice == BidDevice.App && keyword.Status == AutoPositionStatus.Success && keyword.ErrorCode == ErrorDetailInfo.UploadFailed)
                        {
                            // For an app keyword whose upload failed, both UploadBid and
                            // CurrentBid take the factor-adjusted value, so the next upload sends
                            // it again.
                            keyword.UploadBid = _task.BidDevice == BidDevice.App
                                ? AutoPositionCommon.MyDivided(keyword.NewBid, keyword.MPriceFactor.Value) : keyword.NewBid;
                            keyword.CurrentBid = _task.BidDevice == BidDevice.App
                                ? AutoPositionCommon.MyDivided(keyword.NewBid, keyword.MPriceFactor.Value)
                                : keyword.NewBid;
                        }
                        else
                        {
                            keyword.CurrentBid = keyword.NewBid;
                        }
                    }
                    // Releasing the keyword last lets the pending queue pick it up again only
                    // after its bids are settled.
                    keyword.IsRunning = false;
                }
                catch (Exception ex)
                {
                    var logPath = (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AFS Desktop\\backup"));
                    if (!Directory.Exists(logPath))
                    {
                        Directory.CreateDirectory(logPath);
                    }
                    logPath = Path.Combine(logPath, string.Format("特殊异常跟踪2_{0}_{1}_{2}.txt", _task.Name, _task.ID.ToString(), DateTime.Now.ToString("yyyy-MM-dd")));
                    if (!File.Exists(logPath))
                    {
                        var file = File.Create(logPath);
                        file.Close();
                        file.Dispose();
                    }
                    using (StreamWriter sw = new StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("GB2312")))
                    {
                        sw.WriteLine(string.Format("[{0}]{1}", DateTime.Now, ex.Message)
                            + "\r\n" + ex.StackTrace + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                    }
                    // After a failure, keywords in the stop set are left as they are; all others
                    // are released and requeued.
                    if (!_context.stopAutoPositionBidID.Contains(keyword.KeywordId))
                    {
                        keyword.IsRunning = false;
                        IntoPendingQueue(_DELAYEDTIME, 1, keyword);
                    }
                }
            }
            // Prices are updated before the keyword records, and only when at least one keyword
            // qualified.
            if (updateKeywordList.Count > 0)
            {
                //更新关键词状态、投放状态、时间等信息
                provider.UpdateKeywordPrice(updateKeywordList);
                provider.UpdateKeywords(_task.ID, updateKeywordList);
            }
        }

        /// <summary>
        /// 更新关键词完成数
        /// </summary>
        /// <param name="keyword"></param>
        private void SetKeywordFinished(AutoPositionKeyword keyword)
        {
            // Review runs do not touch the counts. A success whose error code is not
            // OverTheLimited is counted with false; every other outcome is counted with true.
            if (!keyword.IsReview && !keyword.ImmediateReview)
            {
                if (keyword.Status == AutoPositionStatus.Success && keyword.ErrorCode != ErrorDetailInfo.OverTheLimited)
                {
                    CacheKeywordCount.SetStatusCount(keyword.TaskId, false);
                }
                else
                {
                    CacheKeywordCount.SetStatusCount(keyword.TaskId, true);
                }
            }
        }

        /// <summary>
        /// 将关键词重新推入任务队列延时N分钟后再执行任务
        /// </summary>
        /// <param name="times"></param>
        private void IntoPendingQueue(int times, int delayKind, AutoPositionKeyword keyword)
        {
            switch (delayKind)
            {
                case 1:
                    // Kind 1 delay in seconds: DelayTime times the multiplier, plus an extra
                    // amount chosen by the task's backlog.
                    int delayTime = ConfigInit.DelayTime * times;
                    try
                    {
                        var countDatum = CacheKeywordCount.GetCount(keyword.TaskId);
                        // Element 0 is taken as a maximum and elements 1 and 2 are summed. With a
                        // count of [100, 20, 10], the remainder is 70; with Level1 at 50,
                        // Variable1 is added. Level1 is tested before Level2.
                        int countSum = countDatum == null ? 0 : (countDatum.ElementAt(1) + countDatum.ElementAt(2));
                        int maxSum = countDatum == null ? 0 : countDatum.ElementAt(0);
                        if (maxSum - countSum >= ConfigInit.CPCDelayedSecondsLevel1)
                        {
                            delayTime += ConfigInit.CPCDelayedSecondsVariable1;
                        }
                        else if (maxSum - countSum >= ConfigInit.CPCDelayedSecondsLevel2)
                        {
                            delayTime += ConfigInit.CPCDelayedSecondsVariable2;
                        }
                    }
                    catch { }
                    keyword.NextRunTime = System.DateTime.Now.AddSeconds(delayTime);
                    break;
                case 2:
                    // Kind 2 uses the no-impression interval instead of the backlog-based delay.
                    keyword.NextRunTime = System.DateTime.Now.AddSeconds(ConfigInit.NoImpressionTime * times);
                    break;
            }
            // Scheduling happens by setting NextRunTime and then handing the keyword to the
            // context's queue.
            _context.IntoPendingQueue(keyword);
        }

        #region 关键词相关操作
        /// <summary>
        /// 处理自动出价重试逻辑
        /// </summary>
        /// <param name="keywords">需处理的所有关键词</param>
        /// <param name="errorlist">请求失败的关键词ID集合</param>
        public void AjaxUploadHandle(IEnumerable<AutoPositionKeyword> keywords, out IList<long> errorlist)
        {
            // Stays null when the cookie is invalid, so Upload treats that batch as fully done
            // after the API upload.
            errorlist = null;
            // The shared cookie collection is read only under its lock, and the finally block
            // releases the lock even if the lookup throws.
            PhoenixAccountCookie.LockCookies();
            bool success;
            PhoenixAccountCookie cookie;
            try
            {
                success = PhoenixAccountCookie.Collection.TryGetValue(_task.AccountId, out cookie);
            }
            finally
            {
                PhoenixAccountCookie.UnlockCookies();
            }
            if (success)
            {
                if (cookie.IsValid)
                {
                    IList<long> errorKeywordIds;
                    // Returns an overall error code and passes back the IDs that failed
                    // individually; Upload retries those IDs.
                    var errorCode = provider.BulkUploadKeywordBid(cookie.Cookie, keywords, _task, out errorKeywordIds);
                    errorlist = errorKeywordIds;
                    if (errorCode != AjaxError.Success)
                    {
                        // An invalid-cookie result marks the cookie unusable, so later batches go
                        // straight to the API path.
                        if (errorCode == AjaxError.InvalidCookie)
                        {
                            cookie.SetCookieInvalid();
                        }
                        // Any bulk failure resends the entire batch through the API, while the
                        // failed IDs are still returned to Upload.
                        APIUpload(keywords);
                    }
                }
                else
                {
                    APIUpload(keywords);
                }
            }
            else
            {
                // A missing account cookie is raised as an exception; Upload catches it, logs it
                // and requeues the batch.
                throw new AccessViolationException("Invlid upload cookies!");
            }
        }

        public void APIUpload(IEnumerable<AutoPositionKeyword> keywords)
        {
            // Sends the keywords through ProcessBaiduData, then clears IsSearchInvalid, so
            // Uploadedhandle writes no search-invalid log for keywords sent this way.
            provider.ProcessBaiduData(keywords);
            foreach (var keyword in keywords)
            {
                keyword.IsSearchInvalid = false;
            }
        }

        #endregion
    }
}
