/*
 * Runs one bidding cycle for a single keyword on a worker thread. It unpacks its collaborators
 * from a Hashtable and asks the crawler handler for the keyword's current ad position. It then
 * either reschedules the keyword, reports a failure, or lets the bidding content compute a new
 * bid. The outcome is recorded in an AutoPositionLog that is added to the keyword's own logs and
 * to CacheRunningLog, and the keyword is either queued on the upload process's WatingKeywords or
 * saved at once through the business provider. Between most steps it rechecks the shared
 * AutoContext's stop list and cancel flag, leaving early through CallBack_Event or
 * CancelCallBack_Event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.AutoPosition.Model;
using System.IO;
using VeldaBex.Concert.AutoPosition.Business;
using BidAnalyzer;
using VeldaBex.Hosting.APOModel;

namespace VeldaBex.Concert.AutoPositionManagement
{
    /// <summary>
    /// 自动排位出价任务执行器
    /// </summary>
    internal class AutoPositionExecuter
    {
        //没有展现时定义关键词的位置
        private const int _NOIMPRESSIONS = 2;
        //执行线程使用的关键词
        private AutoPositionKeyword _keyword;
        //出价管理者
        private BidAnalyzer.BidManager _bidManager;
        //爬虫处理者
        private CrawlerHandler _handler;
        //出价内容
        private AutoPositionBinaryBiddingContent _biddingContent;
        //关键词任务数据
        private AutoPositionTask _taskEntity;
        //关键词分组数据
        private AutoPositionGroup _gourpEntity;
        /// <summary>
        /// 存储worker回调函数
        /// </summary>
        public event CallBackThread CallBack_Event;
        /// <summary>
        /// 存储worker取消时回调函数
        /// </summary>
        public event CancelCallBackThread CancelCallBack_Event;

        /// <summary>
        /// Raised with a message text when the server cannot be reached, when the retry budget for
        /// timeouts runs out, or when an exception is caught; the receiver gets this executer and
        /// that text.
        /// </summary>
        public event CallBackFailed Failed_Event;

        public event CallBackCrawlerFailed CrawlerFailed_Event;
        /// <summary>
        /// 存储worker不可访问时回调函数
        /// </summary>
        public event CallBackIPUnaccessible IPUnaccessible_Event;
        //当前任务的关键词key
        private List<long> _conextMap;

        /// <summary>
        /// Shared run context. Its stopAutoPositionBidID list and cancelType are polled between
        /// steps to abort this keyword, and its IntoPendingQueue takes keywords that must be
        /// retried later.
        /// </summary>
        private AutoContext _autoContext;

        /// <summary>
        /// Its WatingKeywords list collects keywords whose new bid should be uploaded; every
        /// addition in this class is made while holding a lock on that list, so additions from
        /// concurrent executers do not interleave.
        /// </summary>
        private AutoPositionProcess _uploadProcess;

        /// <summary>
        /// Used only to save a keyword directly when it needs no upload.
        /// </summary>
        private AutoPositionBusiness provider;

        /// <summary>
        /// 标记线程不可达到目标的重试次数
        /// </summary>
        private int retryTimes = 0;

        /// <summary>
        /// Signature of CallBack_Event, raised when this executer is done with the keyword, whether
        /// it was bid, rescheduled, reversed or stopped.
        /// </summary>
        public delegate void CallBackThread(AutoPositionExecuter e);

        /// <summary>
        /// The second argument carries a message text looked up by number or built from an
        /// exception, not a numeric code.
        /// </summary>
        public delegate void CallBackFailed(AutoPositionExecuter e, string errorCde);
        public delegate void CallBackCrawlerFailed(AutoPositionExecuter e);

        /// <summary>
        /// Signature of CancelCallBack_Event, raised through CancelCallback whenever the context's
        /// cancelType is above zero.
        /// </summary>
        public delegate void CancelCallBackThread(AutoPositionExecuter e);
        public delegate void CallBackIPUnaccessible(AutoPositionExecuter e, string errorCde);

        /// <summary>
        /// 执行爬虫出价
        /// </summary>
        /// <param name="obj"></param>
        public void Executer(object obj)
        {
            // The argument must be a Hashtable holding these keys; a missing key or a value of
            // another type leaves the field null. These reads sit before the try block, so a null
            // or non-Hashtable argument throws out of the method instead of reaching the
            // trace-file handlers.
            Hashtable context = obj as Hashtable;
            _bidManager = context["bidManager"] as BidManager;
            _taskEntity = context["taskEntity"] as AutoPositionTask;
            _biddingContent = context["biddingContent"] as AutoPositionBinaryBiddingContent;
            _keyword = context["keyword"] as AutoPositionKeyword;
            _handler = context["crawlerHandler"] as CrawlerHandler;
            _conextMap = context["contextMap"] as List<long>;
            _gourpEntity = context["groupEntity"] as AutoPositionGroup;
            _autoContext = context["Context"] as AutoContext;
            _uploadProcess = context["uploadProcess"] as AutoPositionProcess;
            provider = context["provider"] as AutoPositionBusiness;
            // From here on, any exception is written to a daily trace file and reported through
            // Failed_Event.
            try
            {
                AutoPositionLog currentLog = null;
                // The log snapshots the keyword before crawling. Its CurrentBid is compared with
                // NewBid later to tell whether this cycle changed the bid.
                currentLog = new AutoPositionLog
                {
                    TaskId = _keyword.TaskId,
                    CurrentBid = _keyword.CurrentBid,
                    KeywordId = _keyword.KeywordId,
                    KeywordName = _keyword.KeywordName,
                    SearchEngineId = (int)SearchEngineEnum.百度,
                    Status = (int)_keyword.Status,
                    CreatedTime = DateTime.Now
                };
                #region 调试
                currentLog.InputCrawlerTime = DateTime.Now;
                #endregion
                // Crawler result code; it stays 0 unless the crawler call sets it.
                int code = 0;
                // A keyword listed in stopAutoPositionBidID is released (IsRunning false) and
                // reported as finished without crawling or bidding. The same check is repeated
                // before each costly step below.
                if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                {
                    _keyword.IsRunning = false;
                    if (CallBack_Event != null)
                        CallBack_Event(this);
                    return;
                }
                // A positive cancelType aborts the whole run; unlike the stop-list case, IsRunning
                // is not reset here.
                if (_autoContext.cancelType > 0)
                {
                    CancelCallback();
                    return;
                }
                // Progress message for the task; the template is looked up by number and filled
                // with the keyword name.
                HandleMessage.Add(_keyword.TaskId, string.Format(HandleMessage.GetMessage(30807007), _keyword.KeywordName));
                // Keywords of the listed KeywordStatus kinds whose device matches the task's and
                // that have no CurrentPosition yet, or any keyword flagged IsSearchInvalid, are
                // crawled but then recorded as having no impression, whatever the crawler found.
                if (((_keyword.KeywordStatus == (int)KeywordRunLogType.招商估价
                    || (_keyword.KeywordStatus == (int)KeywordRunLogType.招商出价 && _taskEntity.BidDevice == BidDevice.PC)
                    || (_keyword.KeywordStatus == (int)KeywordRunLogType.招商移动出价 && _taskEntity.BidDevice == BidDevice.Mobile))
                    && _keyword.CurrentPosition == null)
                    || _keyword.IsSearchInvalid
                    )
                {
                    //获取关键词广告数据
                    _handler.Execute(_keyword, out code);
                    // The crawler's code is discarded, so the retry and failure branches below do
                    // not fire on this path.
                    code = 0;
                    //不满足触发条件时，将关键词排位记为无展现
                    _keyword.CurrentPosition = 99;
                    // 99 is the no-impression position code in this class; the +10 shifts and
                    // TheReverse treat it specially. PositionType 0 goes with it.
                    _keyword.OriginalPosition = 99;
                    _keyword.PositionType = 0;
                    _keyword.ErrorCode = ErrorDetailInfo.NoImpression;
                    _keyword.ErrorMessage = "No Impression";
                    // Two empty competitor entries. The original competitor list is filled only
                    // when empty, so an earlier value survives.
                    _keyword.CompetitorDomain = new string[] { string.Empty, string.Empty };
                    if (_keyword.OriginalCompetitorDomian == null || !_keyword.OriginalCompetitorDomian.Any())
                        _keyword.OriginalCompetitorDomian = new string[] { string.Empty, string.Empty };
                }
                else if (!_keyword.IsSearchInvalid)
                {
                    // Stop check right before the crawler call, so a stopped keyword is not
                    // crawled.
                    if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                    {
                        _keyword.IsRunning = false;
                        _keyword.ErrorCode = 0;
                        if (CallBack_Event != null)
                            CallBack_Event(this);
                        return;
                    }
                    //获取关键词广告数据
                    _handler.Execute(_keyword, out code);
                    // Stop check right after the crawl, before its result is used.
                    if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                    {
                        _keyword.IsRunning = false;
                        _keyword.ErrorCode = 0;
                        if (CallBack_Event != null)
                            CallBack_Event(this);
                        return;
                    }
                    // A keyword still without impression after crawling is put back in the queue
                    // while CheckTime is at most ConfigInit.RetryTime, unless its status is
                    // NoHaveTakePosition. CheckTime is only compared here; reaching the else
                    // branch resets it to 0.
                    if (_keyword.CurrentPosition == 99 && _keyword.CheckTime <= ConfigInit.RetryTime && _keyword.Status != AutoPositionStatus.NoHaveTakePosition)
                    {
                        if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                        {
                            _keyword.IsRunning = false;
                            _keyword.ErrorCode = 0;
                            if (CallBack_Event != null)
                                CallBack_Event(this);
                            return;
                        }
                        // Times 1 with delay kind 2, so NextRunTime becomes now plus
                        // NoImpressionTime seconds, e.g. a setting of 60 schedules the retry one
                        // minute ahead.
                        IntoPendingQueue(1, _NOIMPRESSIONS);
                        if (CallBack_Event != null)
                            CallBack_Event(this);
                        // The half-second pause comes after the callback but before IsRunning is
                        // cleared.
                        System.Threading.Thread.Sleep(500);
                        _keyword.IsRunning = false;
                        return;
                    }
                    else
                    {
                        _keyword.CheckTime = 0;
                    }
                }

                // Timeouts, broken network and unexpected results are retried. The code is kept on
                // the keyword only for local bids or a broken network.
                if (code == ErrorDetailInfo.TaskTimeOut || code == ErrorDetailInfo.NetworkBroken || code == ErrorDetailInfo.UnableExpected)
                {
                    if (_taskEntity.IsLocalBid || code == ErrorDetailInfo.NetworkBroken)
                    {
                        _keyword.ErrorCode = code;
                    }
                    // retryTimes belongs to this executer instance, starts at 0 and grows by one
                    // per retry; with the <= 8 test, nine reschedules are allowed and the tenth
                    // such failure raises Failed_Event.
                    if (retryTimes <= 8)
                    {
                        // Uses delay kind 2 (NoImpressionTime), not the generic DelayTime.
                        IntoPendingQueue(1, _NOIMPRESSIONS);
                        retryTimes++;
                    }
                    else
                    {
                        // Once the retry budget is spent, only Failed_Event is raised;
                        // CallBack_Event is not.
                        if (Failed_Event != null)
                            Failed_Event(this, HandleMessage.GetMessage(30806002));

                        _keyword.IsRunning = false;
                        return;
                    }
                    if (CallBack_Event != null)
                        CallBack_Event(this);
                    System.Threading.Thread.Sleep(500);
                    _keyword.IsRunning = false;
                    return;
                }

                // A transient error code left from an earlier cycle is cleared once a crawl gets
                // past the retry branch; any other code is kept.
                _keyword.ErrorCode = (_keyword.ErrorCode == ErrorDetailInfo.TaskTimeOut ||
                                        _keyword.ErrorCode == ErrorDetailInfo.NetworkBroken ||
                                        _keyword.ErrorCode == ErrorDetailInfo.UnableExpected) ? 0 : _keyword.ErrorCode;

                // An unreachable server fails the keyword at once, with no retry.
                if (code == ErrorDetailInfo.UnableAccessServer)
                {
                    if (Failed_Event != null)
                        Failed_Event(this, HandleMessage.GetMessage(30806000));

                    _keyword.IsRunning = false;
                    return;
                }

                #region 调试
                currentLog.OutputCrawlerTime = DateTime.Now;
                #endregion
                if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                {
                    _keyword.IsRunning = false;
                    if (CallBack_Event != null)
                        CallBack_Event(this);
                    return;
                }
                if (_autoContext.cancelType > 0)
                {
                    CancelCallback();
                    return;
                }

                // Progress message, then the desired position is worked out from keyword, group
                // and task before the position comparisons below.
                HandleMessage.Add(_keyword.TaskId, string.Format(HandleMessage.GetMessage(30807006), _keyword.KeywordName));
                DesiredPostitionHandle.GetDesiredPosition(_keyword, _gourpEntity, _taskEntity);

                #region 记录当前排位

                // For PositionType 3, positions of 10 or less are shifted into 11 to 20, e.g.
                // position 2 becomes 12; codes above 10 and 99 stay. Code that reads positions
                // back from logs undoes this by subtracting 10.
                if (_keyword.Status != AutoPositionStatus.NoHaveTakePosition)
                {
                    if (_keyword.CurrentPosition != null)
                    {
                        _keyword.CurrentPosition = _keyword.CurrentPosition != 99 ?
                                       ((_keyword.PositionType != 3 || _keyword.CurrentPosition > 10) ? (_keyword.CurrentPosition) : (_keyword.CurrentPosition + 10)) : (_keyword.CurrentPosition);
                    }
                }

                #endregion

                // The log stores the position after the shift, together with the distribution and
                // competitor data from the crawl.
                currentLog.CurrentPositionCode = _keyword.CurrentPosition;
                currentLog.PositionType = _keyword.PositionType;
                currentLog.AdDistribution = _keyword.AdvertisementDistribution;
                currentLog.PcDistribution = _keyword.PCDistribution;
                currentLog.MobileDistribution = _keyword.MobileDistribution;
                currentLog.CompetitorDomain = _keyword.CompetitorDomain;
                // DynamicAccuracy acts only on a keyword's first cycle and may raise KEpsilon.
                // TheReverse may end the cycle itself; if it does, it has already queued the
                // keyword for upload and raised CallBack_Event.
                DynamicAccuracy(_keyword);
                if (TheReverse(_keyword))
                {
                    return;
                }
                // CheckIsReached also returns false when the keyword is already in _conextMap,
                // which forces the bidding branch instead of watching.
                if (!CheckIsReached())
                {
                    // PositionFailed, UnableAccessServer and InvalidArea skip the bid search; the
                    // log is then marked NeedLog with the unchanged bid.
                    if (_keyword.ErrorCode != ErrorDetailInfo.PositionFailed && 
                        _keyword.ErrorCode != ErrorDetailInfo.UnableAccessServer &&
                        _keyword.ErrorCode != ErrorDetailInfo.InvalidArea)
                    {
                        if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                        {
                            _keyword.IsRunning = false;
                            if (CallBack_Event != null)
                                CallBack_Event(this);
                            return;
                        }
                        if (_autoContext.cancelType > 0)
                        {
                            CancelCallback();
                            return;
                        }

                        // Lets the max-bid jump below happen at most once per call.
                        bool firstStep = true;
                        // Each pass computes a NewBid. If CacheRunningLog holds an entry for
                        // exactly that bid and Status is still NeedBid, the logged position is
                        // taken as the result of that bid and the search steps again without
                        // crawling. The loop ends when no such entry exists or the status changes.
                        while (true)
                        {
                            #region 出价（步幅搜索法）
                            // First-step jump: with the switch on, no logs yet, an original bid
                            // below MemoryMaxBid and a position number above the target, the
                            // keyword bids the maximum at once, e.g. target 3, position 8, max
                            // 5.00 gives NewBid 5.00.
                            if (firstStep && ConfigInit.SwichTheHighestPriceStep == 1 && _keyword.logs.Count == 0 && _keyword.OriginalBid < _keyword.MemoryMaxBid
                                && _keyword.CurrentPosition > _keyword.MemoryDesiredPosition)
                            {
                                _keyword.NewBid = _keyword.MemoryMaxBid;
                                HandleMessage.Add(_keyword.TaskId, string.Format(HandleMessage.GetMessage(30807004), _keyword.KeywordName, _keyword.CurrentBid.ToString("0.00"), _keyword.NewBid.ToString("0.00")), true);
                                HandleMessage.DebugAdd(_taskEntity.ID, "关键词【" + _keyword.KeywordName + "】第一步为升价出最高价" + _keyword.NewBid);
                                firstStep = false;
                            }
                            else
                            {
                                // Otherwise the bidding content computes NewBid and may change
                                // Status, using keyword, bid manager, task, crawler and group.
                                _biddingContent.Execute(_keyword, _bidManager, _taskEntity, _handler, _gourpEntity);
                            }
                            // On mobile tasks the uploaded bid is NewBid divided by MPriceFactor
                            // through MyDivided, e.g. 3.00 with factor 1.5 gives 2.00.
                            // MPriceFactor must have a value here, or .Value throws.
                            _keyword.UploadBid =
                                _taskEntity.BidDevice == BidDevice.Mobile ? 
                                _keyword.NewBid.MyDivided(_keyword.MPriceFactor.Value)
                                : _keyword.NewBid;
                            #endregion

                            // Cached logs for this task and keyword; with none, the computed bid
                            // stands.
                            var logs = CacheRunningLog.GetLogs(_keyword.TaskId, _keyword.KeywordId);
                            if (logs == null || !logs.Any())
                                break;
                            // Exact equality between bids, so only a bid logged with the same
                            // value matches.
                            var log = logs.Where(c => c.CurrentBid == _keyword.NewBid).FirstOrDefault();
                            if ((log == null) || !(_keyword.Status == AutoPositionStatus.NeedBid))
                                break;
                            // The matched bid becomes current, so the next pass steps from it and
                            // its logged position.
                            _keyword.CurrentBid = _keyword.NewBid;
                            _keyword.CurrentPosition = log.CurrentPositionCode;
                        }
                        // The log records the status and bid the loop ended with.
                        if (_keyword.Status != AutoPositionStatus.NeedWatcher)
                        {
                            currentLog.Status = (int)_keyword.Status;
                            currentLog.NewBid = _keyword.NewBid;
                        }
                        else
                        {
                            currentLog.Status = (int)AutoPositionStatus.NeedWatcher;
                            currentLog.NewBid = _keyword.NewBid;
                        }
                    }
                    else
                    {
                        if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                        {
                            _keyword.IsRunning = false;
                            if (CallBack_Event != null)
                                CallBack_Event(this);
                            return;
                        }

                        if (_autoContext.cancelType > 0)
                        {
                            CancelCallback();
                            return;
                        }
                        // The log is marked NeedLog and keeps the current bid as its new bid.
                        HandleMessage.Add(_keyword.TaskId, string.Format(HandleMessage.GetMessage(30807010), _keyword.KeywordName));
                        currentLog.Status = (int)AutoPositionStatus.NeedLog;
                        currentLog.NewBid = _keyword.CurrentBid;
                    }
                    //出价反馈的下一步操作
                    if (_keyword.Status == AutoPositionStatus.NeedLog || _keyword.Status == AutoPositionStatus.NeedWatcher)           //如果不需要爬到排位则直接出的细分价格
                    {
                        // For NeedLog or NeedWatcher, a fresh crawl after bidding is avoided when
                        // a position for NewBid can be read from an earlier log or the bid did not
                        // change; otherwise TheCrawlerAfterBidding is set true.
                        _keyword.TheCrawlerAfterBidding = false;
                        // Suggestion-based results look the position up in the keyword's own logs.
                        if (_keyword.ErrorCode == ErrorDetailInfo.SuggestRank
                            || _keyword.ErrorCode == ErrorDetailInfo.SuggestBid)
                        {
                            int? suggestCurrentPostion = null;
                            // Latest log of this keyword whose bid is within 0.001 of NewBid, e.g.
                            // a logged 2.3004 matches 2.30.
                            var sameBidLog = _keyword.logs.Where(l => l.KeywordId == _keyword.KeywordId
                                && Math.Abs(l.CurrentBid - _keyword.NewBid) < 0.001).LastOrDefault();
                            if (sameBidLog != null)
                            {
                                suggestCurrentPostion = sameBidLog.CurrentPositionCode;
                            }
                            if (suggestCurrentPostion.HasValue)
                            {
                                if (suggestCurrentPostion.Value != PostitonStatus.NoImpressions)
                                {
                                    // Logged codes above 10 are shifted back down, e.g. 13 becomes
                                    // 3.
                                    _keyword.CurrentPosition = suggestCurrentPostion.Value > 10 ?
                                        (suggestCurrentPostion.Value - 10) : suggestCurrentPostion.Value;
                                    // A log without a position type defaults to type 1.
                                    _keyword.PositionType = sameBidLog.PositionType ?? 1;
                                    _keyword.AdvertisementDistribution = sameBidLog.AdDistribution;
                                    _keyword.MobileDistribution = sameBidLog.MobileDistribution;
                                    _keyword.PCDistribution = sameBidLog.PcDistribution;
                                    _keyword.CompetitorDomain = sameBidLog.CompetitorDomain;

                                    currentLog.CurrentPositionCode = suggestCurrentPostion;
                                }
                                else
                                {
                                    _keyword.CurrentPosition = 99;
                                    currentLog.CurrentPositionCode = 99;
                                }
                            }
                            else if (currentLog.CurrentBid == _keyword.NewBid)
                            {
                                // NewBid equals the bid at cycle start, so the crawled position
                                // still applies; only the +10 shift is undone and 99 is kept.
                                _keyword.CurrentPosition = _keyword.CurrentPosition > 10 && _keyword.CurrentPosition != 99 ? _keyword.CurrentPosition - 10 : _keyword.CurrentPosition;
                                _keyword.PositionType = _keyword.PositionType;
                            }
                            else
                            {
                                // The bid changed and no log covers it, so the position must be
                                // crawled again after the upload.
                                _keyword.TheCrawlerAfterBidding = true;
                            }
                        }
                        else
                        {
                            if (_keyword.CurrentPosition != null)
                            {
                                var sameBidLog = _keyword.logs.Where(l => l.KeywordId == _keyword.KeywordId
                                                    && Math.Abs(l.CurrentBid - _keyword.NewBid) < 0.001).LastOrDefault();
                                if (sameBidLog != null)
                                {
                                    currentLog.CurrentPositionCode = sameBidLog.CurrentPositionCode;
                                    // Here 99 is excluded from the −10 shift, e.g. 12 becomes 2
                                    // but 99 stays 99.
                                    _keyword.CurrentPosition = sameBidLog.CurrentPositionCode > 10 && sameBidLog.CurrentPositionCode != 99
                                        ? sameBidLog.CurrentPositionCode - 10 : sameBidLog.CurrentPositionCode;
                                    _keyword.PositionType = sameBidLog.PositionType ?? 1;
                                    _keyword.AdvertisementDistribution = sameBidLog.AdDistribution;
                                    _keyword.MobileDistribution = sameBidLog.MobileDistribution;
                                    _keyword.PCDistribution = sameBidLog.PcDistribution;
                                    _keyword.CompetitorDomain = sameBidLog.CompetitorDomain;
                                }
                                else if (currentLog.CurrentBid == _keyword.NewBid)
                                {
                                    _keyword.CurrentPosition = _keyword.CurrentPosition > 10 && _keyword.CurrentPosition != 99 ? _keyword.CurrentPosition - 10 : _keyword.CurrentPosition;
                                    _keyword.PositionType = _keyword.PositionType;
                                }
                                else
                                {
                                    _keyword.TheCrawlerAfterBidding = true;
                                }
                            }
                            else
                            {
                                // With no current position at all, the keyword is recorded as
                                // having no impression.
                                currentLog.CurrentPositionCode = 99;
                                _keyword.CurrentPosition = 99;
                                _keyword.PositionType = 0;
                            }
                        }
                    }
                    // Every path through the bidding branch marks the keyword for upload.
                    _keyword.IsUpload = true;
                }
                else
                {
                    if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                    {
                        _keyword.IsRunning = false;
                        if (CallBack_Event != null)
                            CallBack_Event(this);
                        return;
                    }
                    if (_autoContext.cancelType > 0)
                    {
                        CancelCallback();
                        return;
                    }
                    HandleMessage.Add(_keyword.TaskId, string.Format(HandleMessage.GetMessage(30807015), _keyword.KeywordName));
                    // Target reached: the keyword is watched, its bid stays unchanged, and it is
                    // not uploaded.
                    _keyword.Status = AutoPositionStatus.NeedWatcher;
                    _keyword.NewBid = _keyword.CurrentBid;
                    _keyword.IsUpload = false;
                    currentLog.Status = (int)_keyword.Status;
                    currentLog.NewBid = _keyword.NewBid;
                }
                // The target goes into the log for later comparison.
                currentLog.PositionGoalCode = _keyword.MemoryDesiredPosition;

                // IsNoWriteLog suppresses exactly one entry in the keyword's own logs and then
                // clears itself; the cache below still gets the entry.
                if (_keyword.IsNoWriteLog)
                    _keyword.IsNoWriteLog = false;
                else
                    _keyword.logs.Add(currentLog);

                if (_autoContext.stopAutoPositionBidID.Contains(_keyword.KeywordId))
                {
                    _keyword.IsRunning = false;
                    if (CallBack_Event != null)
                        CallBack_Event(this);
                    return;
                }
                if (_autoContext.cancelType > 0)
                {
                    CancelCallback();
                    return;
                }

                // The snapshot also goes into CacheRunningLog, which the bid search loop reads in
                // later cycles by task and keyword.
                CacheRunningLog.Add(_keyword.TaskId, new List<AutoPositionLog> { currentLog });

                // Results are copied into device-specific fields; the original position is set
                // only the first time, while its field is still null.
                if (_taskEntity.BidDevice == BidDevice.Mobile)
                {
                    _keyword.MoblieCurrentPosition = _keyword.CurrentPosition;
                    _keyword.MoblieOriginalPosition = _keyword.MoblieOriginalPosition == null ? _keyword.OriginalPosition : _keyword.MoblieOriginalPosition;
                    _keyword.MobliePositionType = _keyword.PositionType;
                    // On mobile, AdvertisementDistribution holds the mobile distribution as a
                    // negative number: a negative value is kept, a positive one negated, e.g. 5
                    // becomes −5, and null stays null. The PC branch copies PCDistribution
                    // unchanged.
                    _keyword.AdvertisementDistribution = _keyword.MobileDistribution < 0 ? _keyword.MobileDistribution : (_keyword.MobileDistribution == null ? null : (int?)-_keyword.MobileDistribution.Value);
                }
                else
                {
                    _keyword.PcCurrentPosition = _keyword.CurrentPosition;
                    _keyword.PcOriginalPosition = _keyword.PcOriginalPosition == null ? _keyword.OriginalPosition : _keyword.PcOriginalPosition;
                    _keyword.PcOriginalPositionType = _keyword.PcOriginalPositionType ?? (int?)_keyword.PositionType;
                    _keyword.PcPositionType = _keyword.PositionType;
                    _keyword.AdvertisementDistribution = _keyword.PCDistribution;
                }
                // On the upload path IsRunning is not cleared here. Keywords that need no upload
                // are saved at once, counted, and released.
                if (_keyword.IsUpload)
                {
                    lock (_uploadProcess.WatingKeywords)
                        _uploadProcess.WatingKeywords.Add(_keyword);
                }
                else
                {
                    // When the task shows the other device, that device's position is fetched
                    // before the save so it is saved too.
                    if (_taskEntity.IsOtherDeviceShowed)
                    {
                        _handler.GetOtherDevicePostiton(_keyword);
                    }
                    provider.UpdateKeywords(_taskEntity.ID, new List<AutoPositionKeyword> { _keyword });
                    CacheKeywordCount.SetStatusCount(_keyword.TaskId, true);
                    _keyword.IsRunning = false;
                }
                if (CallBack_Event != null)
                    CallBack_Event(this);
                System.Threading.Thread.Sleep(500);
            }
            catch (AccessViolationException ave)
            {
                // AccessViolationException is handled apart only to use a different file prefix
                // and a fixed failure message.
                string logFileName = string.Empty;

                // Traces go to a backup folder under the user's local application data, created if
                // missing.
                logFileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"AFS Desktop\backup");
                if (!Directory.Exists(logFileName))
                {
                    Directory.CreateDirectory(logFileName);
                }
                // One file per task and day, named with task name, task ID and date, so repeated
                // failures on the same day add to the same file.
                logFileName = System.IO.Path.Combine(logFileName, ("特殊异常跟踪6_" + _taskEntity.Name + "_" + _taskEntity.ID + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"));
                if (!File.Exists(logFileName))
                {
                    // The empty file is created and closed first, then the writer below appends to
                    // it.
                    var fs = File.Create(logFileName);
                    fs.Close();
                    fs.Dispose();
                }

                // Opened in append mode with the GB2312 code page.
                using (StreamWriter sw = new StreamWriter(logFileName, true, Encoding.GetEncoding("GB2312")))
                {
                    // Message, keyword status and running flag are joined without separators,
                    // followed by the stack trace and a block of blank lines.
                    sw.WriteLine((
                        string.Format("[{0}]{1}", DateTime.Now, ave.Message)
                        + "\r\n"
                        + _keyword.Status
                        + _keyword.IsRunning
                        + ave.StackTrace
                        + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n"
                        ));
                }
                // The receiver gets a fixed message looked up by number, not the exception text.
                if (Failed_Event != null) Failed_Event(this, HandleMessage.GetMessage(30806000));
            }
            catch (Exception e)
            {
                // Same trace handling as above for any other exception, with file prefix 5; the
                // receiver gets the exception message and stack trace.
                string logFileName = string.Empty;

                logFileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"AFS Desktop\backup");
                if (!Directory.Exists(logFileName))
                {
                    Directory.CreateDirectory(logFileName);
                }
                logFileName = System.IO.Path.Combine(logFileName, ("特殊异常跟踪5_" + _taskEntity.Name + "_" + _taskEntity.ID + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"));
                if (!File.Exists(logFileName))
                {
                    var fs = File.Create(logFileName);
                    fs.Close();
                    fs.Dispose();
                }

                using (StreamWriter sw = new StreamWriter(logFileName, true, Encoding.GetEncoding("GB2312")))
                {
                    sw.WriteLine((
                        string.Format("[{0}]{1}", DateTime.Now, e.Message)
                        + "\r\n"
                        + _keyword.Status
                        + _keyword.IsRunning
                        + e.StackTrace
                        + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n"
                        ));
                }
                if (Failed_Event != null)
                    Failed_Event(this, e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// 进入待处理队列
        /// </summary>
        /// <param name="times"></param>
        private void IntoPendingQueue(int times, int delayKind = 1)
        {
            // delayKind picks which configured number of seconds is multiplied by times, e.g.
            // times 1, kind 3 and NoChangeDelayedTime 30 give now plus 30 seconds. Any other
            // delayKind leaves NextRunTime unchanged.
            switch (delayKind)
            {
                case 1:
                    _keyword.NextRunTime = DateTime.Now.AddSeconds(ConfigInit.DelayTime * times);
                    break;
                case 2:
                    _keyword.NextRunTime = DateTime.Now.AddSeconds(ConfigInit.NoImpressionTime * times);
                    break;
                case 3:
                    _keyword.NextRunTime = DateTime.Now.AddSeconds(ConfigInit.NoChangeDelayedTime * times);
                    break;
            }

            // The keyword is queued whatever delayKind was.
            _autoContext.IntoPendingQueue(_keyword);
        }

        /// <summary>
        /// Raises CancelCallBack_Event when it has subscribers; the keyword's IsRunning is left as
        /// it is.
        /// </summary>
        private void CancelCallback()
        {
            if (CancelCallBack_Event != null)
            {
                CancelCallBack_Event(this);
            }
        }
        /// <summary>
        /// 检查关键词是否已到达目标排位
        /// </summary>
        /// <returns></returns>
        private bool CheckIsReached()
        {
            // _conextMap comes from the context hashtable. A keyword already in it is never
            // treated as reached, which forces a bid; its first check adds it, so only that first
            // check can report the target as reached.
            if (_conextMap.Count == 0)
                _conextMap.Add(_keyword.KeywordId);
            else
            {
                // 接受worker叠加排位的行为后，严禁worker在两次连续完成例如：1-2-1-2循环，会导致死循环没有出价的现象
                if (_conextMap.Exists(element => element == _keyword.KeywordId))
                    return false;
                else
                    _conextMap.Add(_keyword.KeywordId);
            }
            //忽略视线化的到达排位限制类型
            if (_taskEntity.IsIgnoredBackground)
            {
                // With IsIgnoredBackground, an unrestricted setting is changed to 第一步不出价 on the
                // task itself. Otherwise the type is reset from ReachedPositionHandleTypeForUI on
                // every call.
                if (_taskEntity.ReachedPositionHandleType == ReachedPositionHandleType.不限制)
                {
                    _taskEntity.ReachedPositionHandleType = ReachedPositionHandleType.第一步不出价;
                }
            }
            else
            {
                _taskEntity.ReachedPositionHandleType = _taskEntity.ReachedPositionHandleTypeForUI;
            }
            // 第一步不出价 counts as reached only when the position equals the target, 第一步或第二步不出价 only
            // when it is smaller, 到达目标位置 when equal or smaller. For target 3, position 3 is
            // reached under the first and third, position 2 under all three; other types return
            // false. Positions here carry the +10 shift for type 3.
            switch (_taskEntity.ReachedPositionHandleType)
            {
                case ReachedPositionHandleType.第一步不出价:
                    if (_keyword.CurrentPosition == _keyword.MemoryDesiredPosition)
                    {
                        return true;
                    }
                    break;
                case ReachedPositionHandleType.第一步或第二步不出价:
                    if (_keyword.CurrentPosition < _keyword.MemoryDesiredPosition)
                    {
                        return true;
                    }
                    break;
                case ReachedPositionHandleType.到达目标位置:
                    if (_keyword.CurrentPosition <= _keyword.MemoryDesiredPosition)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }
        /// <summary>
        /// Detects a bid and position that moved the wrong way against the keyword's last log. If
        /// one is found, it settles on a logged bid, queues the keyword for upload, raises
        /// CallBack_Event and returns true, so Executer stops. It acts only when
        /// ConfigInit.TheReverse is 1 and logs exist.
        /// </summary>
        public bool TheReverse(AutoPositionKeyword _keyword)
        {
            if (VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheReverse != 1 || _keyword.logs.Count == 0)
            {
                return false;
            }

            bool b = false;
            // Takes the last log in the list.
            var theLastLog = _keyword.logs.Where(l => l.Id == l.Id).LastOrDefault();
            // The bid must have moved by at least four times the task Epsilon, e.g. Epsilon 0.05
            // needs a change of 0.20 or more.
            if (Convert.ToDecimal(Math.Abs(theLastLog.CurrentBid - _keyword.CurrentBid)) >= Convert.ToDecimal(4) * _taskEntity.Epsilon)
            {
                b = true;
            }
            if (b)
            {
                // No impression both then and now is not treated as a reversal.
                if (_keyword.CurrentPosition == 99 && theLastLog.CurrentPositionCode == 99)
                {                    
                    b = false;
                }
                else if ((_keyword.CurrentPosition == 99 && _keyword.CurrentBid > theLastLog.CurrentBid) ||
                    (_keyword.logs.Count > 1 && theLastLog.CurrentPositionCode == 99 && _keyword.CurrentBid < theLastLog.CurrentBid))
                {
                    // Losing impression after a raise, or gaining one after a cut when there is
                    // more than one log, counts as a reversal.
                    b = true;
                }
                else if ((theLastLog.CurrentBid > _keyword.CurrentBid && theLastLog.CurrentPositionCode > _keyword.CurrentPosition) ||
                    (theLastLog.CurrentBid < _keyword.CurrentBid && theLastLog.CurrentPositionCode < _keyword.CurrentPosition))
                {
                    // Otherwise a reversal is a lower bid with a better position or a higher bid
                    // with a worse one, e.g. last log 3.00 at position 5, now 2.50 at position 3.
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            if (b)
            {
                VeldaBex.Concert.AutoPosition.Model.HandleMessage.DebugAdd(_taskEntity.ID, "逆向关键词【" + _keyword.KeywordId + ":" + _keyword.KeywordName + "】");
                // Takes the earliest log whose position code is below 91 and not null and whose
                // bid does not exceed MemoryMaxBid.
                var finalLog = _keyword.logs.Where(l => l.CurrentPositionCode < 91 && l.CurrentPositionCode != null && l.CurrentBid <= _keyword.MemoryMaxBid)
                    .FirstOrDefault();
                if (finalLog != null)
                {
                    // The keyword becomes NeedWatcher at that logged bid, with the +10 shift
                    // undone on its position.
                    _keyword.Status = AutoPositionStatus.NeedWatcher;
                    _keyword.UploadBid = _keyword.NewBid = finalLog.CurrentBid;
                    _keyword.CurrentPosition = finalLog.CurrentPositionCode <= 10 || finalLog.CurrentPositionCode == 99 ? finalLog.CurrentPositionCode : finalLog.CurrentPositionCode - 10;
                    _keyword.PositionType = finalLog.PositionType.HasValue ? finalLog.PositionType.Value : 1;
                    // The PC position fields are written whatever the task's device.
                    _keyword.PcCurrentPosition = _keyword.CurrentPosition;
                    _keyword.PcPositionType = _keyword.PositionType;
                    _keyword.AdvertisementDistribution = finalLog.AdDistribution;
                    _keyword.PCDistribution = finalLog.PcDistribution;
                    _keyword.MobileDistribution = finalLog.MobileDistribution;
                    _keyword.CompetitorDomain = finalLog.CompetitorDomain;
                    _keyword.ErrorCode = 0;
                }
                else
                {                    
                    VeldaBex.Concert.AutoPosition.Model.HandleMessage.DebugAdd(_taskEntity.ID, "逆向关键词【" + _keyword.KeywordId + ":" + _keyword.KeywordName + "】没有log出价");
                    // With no usable log, the keyword goes back to its original bid and asks for a
                    // crawl after bidding.
                    _keyword.UploadBid = _keyword.NewBid = _keyword.OriginalBid;
                    _keyword.TheCrawlerAfterBidding = true;
                }
                // The decision is recorded as a log with status 9, in both the keyword's logs and
                // CacheRunningLog.
                AutoPositionLog log = null;
                log = new AutoPositionLog
                {
                    TaskId = _keyword.TaskId,
                    CurrentBid = _keyword.CurrentBid,
                    KeywordId = _keyword.KeywordId,
                    KeywordName = _keyword.KeywordName,
                    SearchEngineId = (int)SearchEngineEnum.百度,
                    Status = 9,
                    CreatedTime = DateTime.Now,
                    CurrentPositionCode = _keyword.CurrentPosition,
                    PositionType = _keyword.PositionType,
                    NewBid = _keyword.NewBid
                };
                _keyword.logs.Add(log);
                CacheRunningLog.Add(_keyword.TaskId, new List<AutoPositionLog> { log });
                // Queued for upload under the same lock as in Executer.
                lock (_uploadProcess.WatingKeywords)
                    _uploadProcess.WatingKeywords.Add(_keyword);

                if (CallBack_Event != null)
                    CallBack_Event(this);

                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 动态精度
        /// </summary>
        private void DynamicAccuracy(AutoPositionKeyword _keyword)
        {
            // Any exception is swallowed, leaving KEpsilon as it was.
            try
            {
                // Acts only on the keyword's first cycle (no logs) and only with the switch on.
                if (VeldaBex.Concert.AutoPosition.Model.ConfigInit.SwitchDynamicAccuracy != 1 || _keyword.logs.Count != 0)
                {
                    return;
                }
                // Within the min–max range, the gap toward the bound the search will move to is
                // divided by 2 to the power of the step setting. For example, on target with bid
                // 3.00, min 1.00 and 4 steps: 2.00/16 = 0.125, capped by MaxDynamicAccuracy.
                // KEpsilon only ever grows.
                if (_keyword.CurrentBid <= _keyword.MemoryMaxBid && _keyword.CurrentBid >= _keyword.MemoryMinBid)
                {
                    float value = 0;
                    double step = 16;
                    if (_keyword.CurrentPosition <= _keyword.MemoryDesiredPosition)
                    {
                        value = Math.Abs(_keyword.CurrentBid - _keyword.MemoryMinBid);
                        if (value == 0 || VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheOriginalIsTargetSteps < 1)
                        {
                            return;
                        }
                        step = Math.Pow(2, VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheOriginalIsTargetSteps);
                        decimal accuracy = (Convert.ToDecimal(value) / Convert.ToDecimal(step));
                        accuracy = (decimal)Math.Min(Convert.ToDecimal(VeldaBex.Concert.AutoPosition.Model.ConfigInit.MaxDynamicAccuracy), accuracy);
                        _keyword.KEpsilon = Math.Max(_keyword.KEpsilon, accuracy);
                        VeldaBex.Concert.AutoPosition.Model.HandleMessage.DebugAdd(_taskEntity.ID, "关键词【" + _keyword.KeywordName + "】动态精度" + accuracy + "采用精度" + _keyword.KEpsilon);
                    }
                    else
                    {
                        // Not yet on target, so the gap up to MemoryMaxBid is used with
                        // TheOriginalNotToTargetSteps; a zero gap or fewer than one step changes
                        // nothing.
                        value = Math.Abs(_keyword.MemoryMaxBid - _keyword.CurrentBid);

                        if (value == 0 || VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheOriginalNotToTargetSteps < 1)
                        {
                            return;
                        }
                        step = Math.Pow(2, VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheOriginalNotToTargetSteps);
                        decimal accuracy = (Convert.ToDecimal(value) / Convert.ToDecimal(step));
                        accuracy = (decimal)Math.Min(Convert.ToDecimal(VeldaBex.Concert.AutoPosition.Model.ConfigInit.MaxDynamicAccuracy), accuracy);
                        _keyword.KEpsilon = Math.Max(_keyword.KEpsilon, accuracy);
                        VeldaBex.Concert.AutoPosition.Model.HandleMessage.DebugAdd(_taskEntity.ID, "关键词【" + _keyword.KeywordName + "】动态精度" + accuracy + "采用精度" + _keyword.KEpsilon);
                    }
                }
                else if (_keyword.CurrentBid > _keyword.MemoryMaxBid)
                {
                    if (_keyword.CurrentPosition <= _keyword.MemoryDesiredPosition)
                    {
                        // Above max while on target, the next bid is projected as the smaller of
                        // 90% of the bid and the bid minus KEpsilon, clamped to the min–max range.
                        // For example, bid 6.00, KEpsilon 0.05, min 1, max 5: min(5.40, 5.95) =
                        // 5.40, clamped to 5.00, a gap of 4.00 to min. Above max and not on
                        // target, nothing changes.
                        decimal newCurrentBid = Math.Min(Math.Max(Math.Min(Convert.ToDecimal(_keyword.CurrentBid) * 0.9m, Convert.ToDecimal(_keyword.CurrentBid) - _keyword.KEpsilon), Convert.ToDecimal(_keyword.MemoryMinBid)), Convert.ToDecimal(_keyword.MemoryMaxBid));
                        decimal value = Math.Abs(newCurrentBid - Convert.ToDecimal(_keyword.MemoryMinBid));
                        if (value == 0 || VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheOriginalIsTargetSteps < 1)
                        {
                            return;
                        }
                        double step = Math.Pow(2, VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheOriginalIsTargetSteps);
                        decimal accuracy = (value / Convert.ToDecimal(step));
                        accuracy = Math.Min(Convert.ToDecimal(VeldaBex.Concert.AutoPosition.Model.ConfigInit.MaxDynamicAccuracy), accuracy);
                        _keyword.KEpsilon = Math.Max(_keyword.KEpsilon, accuracy);
                        VeldaBex.Concert.AutoPosition.Model.HandleMessage.DebugAdd(_taskEntity.ID, "关键词【" + _keyword.KeywordName + "】动态精度" + accuracy + "采用精度" + _keyword.KEpsilon);
                    }
                }
                else if (_keyword.CurrentBid < _keyword.MemoryMinBid)
                {
                    // Below min and not on target, the whole min–max range is divided. Below min
                    // while on target, nothing changes.
                    if (_keyword.CurrentPosition > _keyword.MemoryDesiredPosition)
                    {
                        float value = Math.Abs(_keyword.MemoryMaxBid - _keyword.MemoryMinBid);
                        if (value == 0 || (decimal)VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheOriginalNotToTargetSteps < 1)
                        {
                            return;
                        }
                        double step = Math.Pow(2, VeldaBex.Concert.AutoPosition.Model.ConfigInit.TheOriginalNotToTargetSteps);
                        decimal accuracy = (Convert.ToDecimal(value) / Convert.ToDecimal(step));
                        accuracy = Math.Min(Convert.ToDecimal(VeldaBex.Concert.AutoPosition.Model.ConfigInit.MaxDynamicAccuracy), accuracy);
                        _keyword.KEpsilon = Math.Max(_keyword.KEpsilon, accuracy);
                        VeldaBex.Concert.AutoPosition.Model.HandleMessage.DebugAdd(_taskEntity.ID, "关键词【" + _keyword.KeywordName + "】动态精度" + accuracy + "采用精度" + _keyword.KEpsilon);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
