#define DEBUG
#undef DEBUG
using System;
using System.Collections.Generic;
using System.Linq;
using Veldabex.Net;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.Load;
using System.Web;
using System.Threading;
using VeldaBex.Hosting.APOModel;
using Veldabex.Net.SharedService;
using VeldaBex.Concert.PhoenixManagementObjects.Utils;
using Veldabex.Net.Common;

namespace VeldaBex.Concert.AutoPositionManagement
{
    /// <summary>
    /// 抓取信息及解析
    /// </summary>
    public class CrawlerHandler
    {
        string areaName;
        /// <summary>
        /// Area sent to the crawler; it is replaced by -1 whenever isLocalBid is true, so it only
        /// matters for non-local bids.
        /// </summary>
        int areaCode;
        bool isLocalBid;
        /// <summary>
        /// When true, a successful crawl in CrawlerCallBack leaves the keyword's existing ErrorCode
        /// and ErrorMessage untouched instead of clearing them.
        /// </summary>
        bool _isReview;
        /// <summary>
        /// Leaves _context unset; the crawl methods here read only _task, _group, areaCode,
        /// isLocalBid and _isReview, so _task must not be null before any crawl that reads
        /// BidDevice or LocalAutoBidMobileOSType.
        /// </summary>
        public CrawlerHandler(int areaId, bool isLocalBid, AutoPositionTask task, bool isReview, AutoPositionGroup group)
        {
            this.areaCode = areaId;
            this.isLocalBid = isLocalBid;
            _task = task;
            _isReview = isReview;
            _group = group;
        }

        AutoContext _context;
        AutoPositionTask _task;
        AutoPositionGroup _group;
        /// <summary>
        /// Same as the public constructor, but also keeps an AutoContext.
        /// </summary>
        internal CrawlerHandler(int areaId, bool isLocalBid, AutoContext context, AutoPositionTask task, bool isReview, AutoPositionGroup group)
        {
            this.areaCode = areaId;
            this.isLocalBid = isLocalBid;
            _context = context;
            _task = task;
            _isReview = isReview;
            _group = group;
        }

        /// <summary>
        /// 执行取对应的PC和MOBILE区投放数据
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="errorCode"></param>
        public void Execute(AutoPositionKeyword keyword, out int errorCode)
        {
             // errorCode is 0 unless the crawl reports a state-level failure. Per-keyword problems
             // such as an invalid area are written onto the keyword itself.
             CallCrawlerEngine(keyword, out errorCode);           
        }

        /// <summary>
        /// Crawls the device opposite to the one CallCrawlerEngine uses: PC when the task bids on
        /// BothBidDevice, Mobile otherwise. Only the device-specific position fields are filled,
        /// apart from the failure cases. The call blocks until OtherCrawlerCallBack has finished.
        /// </summary>
        public void GetOtherDevicePostiton(AutoPositionKeyword keyword)
        {
            try
            {
                var domains = new List<string>();
                domains = keyword.Domains.ToList();
                for (int i = 0; i < domains.Count; i++)
                {
                    if (domains[i].StartsWith("http://"))
                    {
                        domains[i] = domains[i].Remove(0, 7);
                    }
                }
                string key = string.IsNullOrEmpty(keyword.ReplaceKeyword) ? keyword.KeywordName : keyword.ReplaceKeyword;
                // Signalled by the crawl callback after the keyword has been updated, so WaitOne
                // below returns only once the results are on the keyword.
                ManualResetEvent isCompleted = new ManualResetEvent(false);
                DisplayDevice device = _task.BidDevice == BidDevice.BothBidDevice ? DisplayDevice.PC : DisplayDevice.Mobile;
                CrawlerEngine.AsyncCrawl((act) =>
                {
                    OtherCrawlerCallBack(act, keyword, device);
                    isCompleted.Set();
                }, keyword.TaskId, key, !keyword.IsSEMKeywords, isLocalBid ? -1 : areaCode, device, domains, null, keyword.SpecifiedDomainsOnly ? MatchPattern.TotalMatch : MatchPattern.Regular, _task.LocalAutoBidMobileOSType);

                try
                {
                    isCompleted.WaitOne();
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the other-device result onto the keyword. Rank 0 marks the shared CurrentPosition
        /// and OriginalPosition as GetFailed. A missing item or a crawler error sets that device's
        /// current position and the shared OriginalPosition to NoImpressions.
        /// </summary>
        void OtherCrawlerCallBack(object obj, AutoPositionKeyword _keyword, DisplayDevice device)
        {
            CrawlerState state = obj as CrawlerState;
            try
            {
                if (state != null && state.Error == null)
                {
                    CrawlItem crawlItem = CrawlerEngine.DoOnlineETL(state);
                    if (crawlItem != null && crawlItem.AdPositionItem != null)
                    {
                        if (crawlItem.AdPositionItem.Value.Rank == 0)
                        {
                            _keyword.CurrentPosition = _keyword.OriginalPosition = VeldaBex.Concert.AutoPosition.Model.PostitonStatus.GetFailed;
                            _keyword.PositionType = 0;
                            return;
                        }
                        // The int value of ItemType is stored as-is; type 3 is shifted by 10 for
                        // the original position. For example, type 3 at rank 2 gives current 2 and
                        // original 12, while type 1 at rank 2 gives 2 for both.
                        int postionType = (int)crawlItem.AdPositionItem.Value.ItemType;
                        int rank = crawlItem.AdPositionItem.Value.Rank;
                        var orirank = postionType == 3 ? rank + 10 : rank;
                        if (device == DisplayDevice.Mobile)
                        {
                            _keyword.MobliePositionType = postionType;
                            _keyword.MoblieCurrentPosition = rank;
                            _keyword.MoblieOriginalPosition = orirank;
                        }
                        else
                        {
                            _keyword.PcPositionType = postionType;
                            _keyword.PcCurrentPosition = rank;
                            _keyword.PcOriginalPosition = orirank;
                        }
                    }
                    else
                    {
                        if (device == DisplayDevice.Mobile)
                        {
                            _keyword.MoblieCurrentPosition = _keyword.OriginalPosition = VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NoImpressions;
                        }
                        else
                        {
                            _keyword.PcCurrentPosition = _keyword.OriginalPosition = VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NoImpressions;
                        }
                    }
                }
                else
                {
                    if (device == DisplayDevice.Mobile)
                    {
                        _keyword.MoblieCurrentPosition = _keyword.OriginalPosition = VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NoImpressions;
                    }
                    else
                    {
                        _keyword.PcCurrentPosition = _keyword.OriginalPosition = VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NoImpressions;
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are only printed, so the caller still gets its event signalled and
                // carries on with whatever fields were set before the failure.
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// 调用爬虫
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="errorCode"></param>
        void CallCrawlerEngine(AutoPositionKeyword keyword, out int errorCode)
        {
            try
            {
                var domains = new List<string>();
                domains = keyword.Domains.ToList();
                for (int i = 0; i < domains.Count; i++)
                {
                    if (domains[i].StartsWith("http://"))
                    {
                        domains[i] = domains[i].Remove(0, 7);
                    }
                }
                string key = string.IsNullOrEmpty(keyword.ReplaceKeyword) ? keyword.KeywordName : keyword.ReplaceKeyword;

                ManualResetEvent isCompleted = new ManualResetEvent(false);
                int error = 0;
                // The lambda writes error through a captured local. Reading it after WaitOne gives
                // the value set by CrawlerCallBack.
                CrawlerEngine.AsyncCrawl((act) =>
                {
                    CrawlerCallBack(act, keyword, out error);
                    isCompleted.Set();

                }, keyword.TaskId, key, !keyword.IsSEMKeywords, isLocalBid ? -1 : areaCode, _task.BidDevice == BidDevice.BothBidDevice ? DisplayDevice.Mobile : DisplayDevice.PC, domains, _group == null ? null : _group.GroupDomain.ToList(), keyword.SpecifiedDomainsOnly ? MatchPattern.TotalMatch : MatchPattern.Regular, _task.LocalAutoBidMobileOSType);
                

                try
                {
                    isCompleted.WaitOne();
                }
                catch
                {
                }
                errorCode = error;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 爬虫回调
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="_keyword"></param>
        /// <returns></returns>
        void CrawlerCallBack(object obj, AutoPositionKeyword _keyword, out int errorCode)
        {
            CrawlerState state = obj as CrawlerState;
            errorCode = 0;
            try
            {
                if (state != null)
                {
                    if (state.Error == null)
                    {
                        CrawlItem crawlItem = CrawlerEngine.DoOnlineETL(state);
                        if (crawlItem != null)
                        {
                            if (crawlItem.Device == DisplayDevice.PC)
                            {
                                // Builds a number by joining the decimal text of the left, right
                                // and top counts. For example, left 3, right 0, top 4 gives "304",
                                // which becomes 304. Left 0, right 2, top 5 gives "025", which
                                // becomes 25.
                                _keyword.PCDistribution = Convert.ToInt32(crawlItem.LeftCount.ToString() + crawlItem.RightCount.ToString() + crawlItem.TopCount.ToString());
                            }
                            else
                            {
                                // The mobile value is the same joined number negated, so left 3,
                                // right 0, top 4 becomes -304.
                                _keyword.MobileDistribution = -Convert.ToInt32(crawlItem.LeftCount.ToString() + crawlItem.RightCount.ToString() + crawlItem.TopCount.ToString());

                            }
                            if (crawlItem.PartnerSearchEngineItems != null && crawlItem.PartnerSearchEngineItems.Any())
                            {
                                var rankList = new List<int>();
                                foreach (var item in crawlItem.PartnerSearchEngineItems)
                                {
                                    // Special3 items are shifted by 10, so a Special3 item at rank
                                    // 2 becomes 12 in GroupCurrentPosition.
                                    rankList.Add(item.ItemType == Veldabex.Crawler.ParseEngine.PostionType.Special3 ? (item.Rank + 10) : item.Rank);
                                }
                                _keyword.GroupCurrentPosition = rankList;
                            }
                            if (crawlItem.AdPositionItem != null)
                            {
                                // Computed before PositionType is overwritten on the next line, so
                                // the previous type decides the shift. For example, previous type
                                // 3 at position 4 gives PrivatePosition 14, while position 11 is
                                // kept as 11.
                                _keyword.PrivatePosition = _keyword.CurrentPosition == null ? null : (_keyword.PositionType == 3 && _keyword.CurrentPosition <= 10) ? _keyword.CurrentPosition + 10 : _keyword.CurrentPosition;
                                _keyword.PositionType = (int)crawlItem.AdPositionItem.Value.ItemType;
                                if (crawlItem.AdPositionItem.Value.Rank == 0)
                                {
                                    // On rank 0 the shift is dropped and the previous position is
                                    // kept raw. The return below also skips updating the
                                    // competitor domains.
                                    _keyword.PrivatePosition = _keyword.CurrentPosition == null ? null : _keyword.CurrentPosition;
                                    _keyword.CurrentPosition = PostitonStatus.NoImpressions;
                                    _keyword.PositionType = 0;
                                    _keyword.Status = AutoPositionStatus.Paused;
                                    _keyword.ErrorCode = ErrorDetailInfo.PositionFailed;
                                    _keyword.ErrorMessage = "Rank is null";
                                    return;
                                }
                                else
                                {
                                    _keyword.CurrentPosition = crawlItem.AdPositionItem.Value.Rank;
                                    // Set only when still null, so it records the first position
                                    // ever seen, with type 3 shifted by 10. Later crawls do not
                                    // change it.
                                    _keyword.OriginalPosition = _keyword.OriginalPosition == null ? (_keyword.PositionType == 3 ? _keyword.CurrentPosition + 10 : _keyword.CurrentPosition) : _keyword.OriginalPosition;
                                    //仅检词不修改错误信息，其他情况需要修改
                                    if (!_isReview)
                                    {
                                        _keyword.ErrorCode = 0;
                                        _keyword.ErrorMessage = "";
                                    }
                                }
                                //竞争对手展现域名
                                _keyword.CompetitorDomain = new string[] { crawlItem.AdPositionItem.LastItem == null ? string.Empty : crawlItem.AdPositionItem.LastItem.DisplayURL, crawlItem.AdPositionItem.NextItem == null ? string.Empty : crawlItem.AdPositionItem.NextItem.DisplayURL };
                                // Like OriginalPosition, the original competitor pair is captured
                                // once and then kept.
                                if (_keyword.OriginalCompetitorDomian == null)
                                {
                                    _keyword.OriginalCompetitorDomian = new string[] { crawlItem.AdPositionItem.LastItem == null ? string.Empty : crawlItem.AdPositionItem.LastItem.DisplayURL, crawlItem.AdPositionItem.NextItem == null ? string.Empty : crawlItem.AdPositionItem.NextItem.DisplayURL }; ;

                                }

                            }
                            else
                            {
                                // With no ad item the crawl still counts as a check. The position
                                // becomes NoImpressions, and OriginalPosition takes that value
                                // only if it had none yet.
                                _keyword.CheckTime += 1;
                                _keyword.PrivatePosition = _keyword.CurrentPosition == null ? null : (_keyword.PositionType == 3 && _keyword.CurrentPosition <= 10) ? _keyword.CurrentPosition + 10 : _keyword.CurrentPosition;
                                _keyword.CurrentPosition = PostitonStatus.NoImpressions;
                                _keyword.OriginalPosition = _keyword.OriginalPosition ?? _keyword.CurrentPosition;
                                _keyword.PositionType = 0;
                                _keyword.ErrorCode = ErrorDetailInfo.NoImpression;
                                _keyword.ErrorMessage = "No Impression";
                                _keyword.CompetitorDomain = new string[] { string.Empty, string.Empty };
                                // Unlike the branch above, an existing but empty array is also
                                // replaced here with a pair of empty strings.
                                if (_keyword.OriginalCompetitorDomian == null || _keyword.OriginalCompetitorDomian.Any() != true)
                                {
                                    _keyword.OriginalCompetitorDomian = new string[] { string.Empty, string.Empty }; ;
                                }
                            }
                        }
                        else
                        {
                            // A null parse result only records a tracking log (tag 10) built from
                            // the keyword's logs. The keyword and the out code are left unchanged,
                            // so the caller sees 0.
                            try
                            {
                                #region 添加日志
                                string message = "log开始10";
                                if (_keyword.logs != null)
                                {
                                    foreach (var item in _keyword.logs)
                                    {
                                        message += item.KeywordId + ":" + item.KeywordName + (!item.CurrentPositionCode.HasValue ? "null" : item.CurrentPositionCode.ToString()) + Environment.NewLine;
                                    }
                                }
                                HandleMessage.SpecialExceptionTracking(new Exception("爬虫解析返回null"), "特殊异常跟踪10", message, _keyword.TaskId.ToString(), _keyword.KeywordId.ToString());
                                #endregion 
                            }
                            catch
                            {
                                
                            }
                        }
                    }
                    else
                    {
                        // Every crawler error is first logged with tag 11, then mapped by URN
                        // below. Afterwards CheckTime is incremented whatever the code.
                        try
                        {
                            #region 添加日志
                            string message = "log开始11";
                            if (_keyword.logs != null)
                            {
                                foreach (var item in _keyword.logs)
                                {
                                    message += item.KeywordId + ":" + item.KeywordName + (!item.CurrentPositionCode.HasValue ? "null" : item.CurrentPositionCode.ToString()) + Environment.NewLine;
                                }

                            }
                            HandleMessage.SpecialExceptionTracking(new Exception("爬虫解析返回null"), "特殊异常跟踪11", message, _keyword.TaskId.ToString(), _keyword.KeywordId.ToString());
                            #endregion 
                        }
                        catch
                        {

                        }
                        // URNs not listed here change nothing besides CheckTime and leave the out
                        // code at 0.
                        switch (state.Error.ErrorCode)
                        {
                            case "urn:network:004":
                            case "urn:network:006":
                                {
                                    //系统网络检测错误
                                    Thread.Sleep(2000);
                                    if (CheckNetwork.Instance.CheckLocalNetwork())
                                    {
                                        errorCode = ErrorDetailInfo.UnableExpected;
                                    }
                                    else
                                    {
                                        errorCode = ErrorDetailInfo.NetworkBroken;
                                    }
                                    break;
                                }
                            case "urn:network:003":
                                {
                                    //无法访问服务器/无法建立与服务器的连结
                                    errorCode = ErrorDetailInfo.UnableAccessServer;
                                    break;
                                }
                            case "urn:argument:003":
                                {
                                    //登录异常区域参数无效，可能是已删除、已下线、失效等
                                    _keyword.NewBid = _keyword.CurrentBid;
                                    _keyword.Status = AutoPositionStatus.Paused;
                                    _keyword.PositionType = 0;
                                    _keyword.ErrorCode = ErrorDetailInfo.InvalidArea;
                                    _keyword.ErrorMessage = "Invalid Area";
                                    break;
                                }
                            case "urn:customtype:001":
                                {
                                    //获取相关数据超时
                                    errorCode = ErrorDetailInfo.TaskTimeOut;
                                    break;
                                }
                            case "urn:network:002":
                            case "urn:network:001":
                                {
                                    //请求异常
                                    errorCode = ErrorDetailInfo.NetworkBroken;
                                    break;
                                }
                            case "urn:network:005":
                                {
                                    _keyword.NewBid = _keyword.CurrentBid;
                                    _keyword.Status = AutoPositionStatus.Paused;
                                    _keyword.PositionType = 0;
                                    _keyword.ErrorCode = ErrorDetailInfo.PositionFailed;
                                    _keyword.ErrorMessage = "Unkown Error";
                                    break;
                                }
                            case "urn:argument:002":
                                {
                                    //非法参数
                                    _keyword.NewBid = _keyword.CurrentBid;
                                    _keyword.Status = AutoPositionStatus.Paused;
                                    _keyword.PositionType = 0;
                                    _keyword.ErrorCode = ErrorDetailInfo.PositionFailed;
                                    _keyword.ErrorMessage = "Invaild Argument";
                                    break;
                                }
                            case "urn:argument:001":
                                {
                                    _keyword.NewBid = _keyword.CurrentBid;
                                    _keyword.Status = AutoPositionStatus.Paused;
                                    _keyword.PositionType = 0;
                                    _keyword.ErrorCode = ErrorDetailInfo.PositionFailed;
                                    _keyword.ErrorMessage = "Null or Empty";
                                    break;
                                }
                        }
                        // Counts this crawl as a check even though it failed.
                        _keyword.CheckTime += 1;

                    }
                }
                else
                {
                    try
                    {
                        #region 添加日志
                        string message = "log开始12";
                        if (_keyword.logs != null)
                        {
                            foreach (var item in _keyword.logs)
                            {
                                message += item.KeywordId + ":" + item.KeywordName + (!item.CurrentPositionCode.HasValue ? "null" : item.CurrentPositionCode.ToString()) + Environment.NewLine;
                            }
                        }
                        HandleMessage.SpecialExceptionTracking(new Exception("爬虫解析返回null"), "特殊异常跟踪12", message, _keyword.TaskId.ToString(), _keyword.KeywordId.ToString());
                        #endregion 
                    }
                    catch
                    {

                    }
                    // A callback argument that is not a CrawlerState is the only case in which
                    // UnableExpected is returned without a network probe.
                    errorCode = ErrorDetailInfo.UnableExpected; 
                }
            }
            catch (Exception ex)
            {
                // Logging failures are swallowed so the outer handler always reaches the console
                // write.
                try
                {
                    #region 添加日志
                    string message = "log开始13";
                    if (_keyword.logs != null)
                    {
                        foreach (var item in _keyword.logs)
                        {
                            message += item.KeywordId + ":" + item.KeywordName + (!item.CurrentPositionCode.HasValue ? "null" : item.CurrentPositionCode.ToString()) + Environment.NewLine;
                        }
                    }
                    HandleMessage.SpecialExceptionTracking(ex, "特殊异常跟踪13", message, _keyword.TaskId.ToString(), _keyword.KeywordId.ToString());
                    #endregion 
                }
                catch
                {

                }
                // The exception is not rethrown. errorCode keeps whatever value it had reached,
                // and the event in CallCrawlerEngine is still set afterwards.
                Console.WriteLine(ex.Message);
                //日志返回 继续执行              
            }
        }
        public bool CheckPromotionCookie(string cookie)
        {
            // Passes the cookie straight to the crawler engine and returns its result.
            return CrawlerEngine.CheckPromotionCookie(cookie);            
        }

        /// <summary>
        /// 获取文章Html
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="device"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public string GetKeywordHtml(AutoPositionKeyword keyword, BidDevice device, MobileOSType MobileOSType, out int error)
        {
            try
            {
                error = 0;
                string key = string.IsNullOrEmpty(keyword.ReplaceKeyword) ? keyword.KeywordName : keyword.ReplaceKeyword;

                return CrawlerEngine.RealTimeCrawlHtmlPage(key, isLocalBid ? -1 : areaCode, device == BidDevice.BothBidDevice ? DisplayDevice.Mobile : DisplayDevice.PC, MobileOSType);
            }
            catch (CrawlException err)
            {
                error = GetErrorPositionCode(err.ErrorCode);
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取城市排名(换同类型，同城市pc或mobile设备地区投放数据)
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="device"></param>
        /// <param name="action">动作方法</param>
        public void GetKeywordPosition(AutoPositionKeyword keyword, Action action, BidDevice device)
        {
            string key = string.IsNullOrEmpty(keyword.ReplaceKeyword) ? keyword.KeywordName : keyword.ReplaceKeyword;
            if (isLocalBid)
            {
                // Only called for local bids; its result is not used here.
                HandleMessage.GetMessage(30806011);
            }

            //需要处理一下域名
            var domains = keyword.Domains.ToList();
            for (int i = 0; i < domains.Count; i++)
            {
                if (domains[i].StartsWith("http://"))
                {
                    domains[i] = domains[i].Remove(0, 7);
                }
            }
            CrawlerEngine.AsyncCrawl(state =>
            {
                GetPositionCallBack(state, keyword, device);
                action.Invoke();
            }, keyword.TaskId, key, !keyword.IsSEMKeywords, isLocalBid ? -1 : areaCode, device == BidDevice.BothBidDevice ? DisplayDevice.Mobile : DisplayDevice.PC, domains, null, keyword.SpecifiedDomainsOnly ? MatchPattern.TotalMatch : MatchPattern.Regular, _task.LocalAutoBidMobileOSType);
        }

        /// <summary>
        /// Sets CurrentPosition, PositionType, the device's distribution and the competitor pair,
        /// but never OriginalPosition or error fields. Any exception, or a callback argument that
        /// is not a CrawlerState, leaves the keyword as it was.
        /// </summary>
        void GetPositionCallBack(object obj, AutoPositionKeyword keyword, BidDevice device)
        {
            CrawlerState state = obj as CrawlerState;
            try
            {
                if (state != null)
                {
                    string[] competitorDomain;
                    if (state.Error == null)
                    {
                        var crawlItem = CrawlerEngine.DoOnlineETL(state);
                        if (crawlItem != null && crawlItem.AdPositionItem != null)
                        {
                            // Set before the rank check, so on rank 0 it is reset to 0 a few lines
                            // below.
                            keyword.PositionType = (int)crawlItem.AdPositionItem.Value.ItemType;
                            if (crawlItem.AdPositionItem.Value.Rank == 0)
                            {
                                keyword.CurrentPosition = PostitonStatus.NoImpressions;
                                competitorDomain = new string[] { string.Empty, string.Empty };
                                keyword.PositionType = 0;
                            }
                            else
                            {
                                keyword.CurrentPosition = crawlItem.AdPositionItem.Value.Rank;
                                competitorDomain = new string[] { crawlItem.AdPositionItem.LastItem == null ? string.Empty : crawlItem.AdPositionItem.LastItem.DisplayURL, crawlItem.AdPositionItem.NextItem == null ? string.Empty : crawlItem.AdPositionItem.NextItem.DisplayURL };
                            }
                        }
                        else
                        {
                            keyword.CurrentPosition = PostitonStatus.NoImpressions;
                            competitorDomain = new string[] { string.Empty, string.Empty };
                            keyword.PositionType = 0;
                        }
                        // Distribution is updated whenever a parse result exists, even when no ad
                        // item was found.
                        if (crawlItem != null)
                        {
                            var distributionStatus = Convert.ToInt32(crawlItem.LeftCount.ToString() + crawlItem.RightCount.ToString() + crawlItem.TopCount.ToString());
                            if (crawlItem.Device == DisplayDevice.PC)
                            {
                                keyword.PCDistribution = distributionStatus;
                            }
                            else
                            {
                                // Mobile values are stored as negatives: 304 becomes -304, while a
                                // value that is already negative is kept.
                                keyword.MobileDistribution = distributionStatus >= 0 ? -distributionStatus : distributionStatus;
                            }
                        }
                    }
                    else
                    {
                        keyword.PositionType = 0;
                        competitorDomain = new string[] { string.Empty, string.Empty }; ;
                        // A crawler error becomes a PostitonStatus code in CurrentPosition. For
                        // example, "urn:argument:003" stores InvalidArea.
                        keyword.CurrentPosition = GetErrorPositionCode(state.Error.ErrorCode);
                    }

                    // The competitor pair goes to the mobile field for BothBidDevice and to the PC
                    // field for PCBidDevice. Any other BidDevice value stores no pair.
                    if (device == BidDevice.BothBidDevice)
                    {
                        keyword.MobileCompetitorDomain = competitorDomain;
                    }
                    if (device == BidDevice.PCBidDevice)
                    {
                        keyword.PCCompetitorDomain = competitorDomain;
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Maps crawler error URNs to PostitonStatus values. Unlisted codes, such as
        /// "urn:network:005", "urn:customtype:001", "urn:argument:001" and "urn:argument:002", and
        /// a null string all fall through to GetFailed. Here "urn:network:006" counts as
        /// NetWorkError, whereas CrawlerCallBack groups it with "urn:network:004".
        /// </summary>
        int GetErrorPositionCode(string errorCode)
        {
            switch (errorCode)
            {
                case "urn:network:004":
                    {
                        //系统网络检测错误
                        return PostitonStatus.VisitBusy;
                    }
                case "urn:network:003":
                    {
                        //无法访问服务器/无法建立与服务器的连结
                        return PostitonStatus.TokenInvalid;
                    }
                case "urn:argument:003":
                    {
                        //登录异常区域参数无效，可能是已删除、已下线、失效等
                        return PostitonStatus.InvalidArea;
                    }
                case "urn:network:006":
                case "urn:network:002":
                case "urn:network:001":
                    {
                        //请求异常
                        return PostitonStatus.NetWorkError;
                    }

            }
            return PostitonStatus.GetFailed;
        }


    }
}
