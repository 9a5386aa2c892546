/*
 * Reads the live state of campaigns, adgroups, keywords and ads and packs each record into a float
 * or string array in caller-supplied dictionaries keyed by id. Lookups go through cookie-based
 * online providers in batches of 5000; when the keyword provider returns nothing, keywords are
 * read instead from the SOAP keyword service of GetKeywordService in batches of 500. Ids requested
 * but not returned are gathered per object type in the returned dictionary. Errors from service
 * batches collect in a StringBuilder and a SearchEngineException, and AutoPositionCheckError
 * either turns error code 90113 into keyword ids or throws. Ads are read after adgroups, skipping
 * adgroups already reported missing.
 */
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum;
using System.Threading;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    using Phoenix = com.phoenix.vLatest;

    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {
        /// <summary>
        /// 同步优化师可以维护的参数：计划相关
        /// </summary>
        /// <param name="phoenixUser">SEM用户实体</param>
        /// <param name="cookie">标识</param>
        /// <param name="campaignIds">计划ids，为空或count=0时，不查询</param>
        /// <param name="adgroupIds">资源ids，为空或count=0时，不查询</param>
        /// <param name="keywordIds">关键词ids，为空或count=0时，不查询</param>
        /// <param name="campaignInfo">key:campaignId,value:[status,pauseStatus,deviceType,mPriceFactor]</param>
        /// <param name="adgroupInfo">资源信息，key:adgroupId,value:[adgroupbid,status,pause]</param>
        /// <param name="keywordInfo">keyword信息 key:keywordid,value:[bid,status,pause,matchtype,PCQualityScore,ExactPhrase,MobileQualityScore,PcQScore,MQScore]</param>
        /// <param name="adInfo">创意信息 key:adid,value;[status,pausestatus,showurl,url]</param>
        public IDictionary<SEMObjectDetailType, IEnumerable<long>> SyncAutoBidInfo(PhoenixUser phoenixUser, string cookie, long[] campaignIds, long[] adgroupIds, long[] keywordIds, ref IDictionary<long, float[]> campaignInfo, ref IDictionary<long, float[]> adgroupInfo, ref IDictionary<long, float[]> keywordInfo, ref IDictionary<long, string[]> adInfo)
        {

            StringBuilder errorMessage = new StringBuilder();
            // Each object type is added at most once, and only when at least one of its ids is
            // missing, so a caller can treat an absent key as "all found".
            IDictionary<SEMObjectDetailType, IEnumerable<long>> notfoundKeys = new Dictionary<SEMObjectDetailType, IEnumerable<long>>();

            // A null or empty id array skips that whole lookup and leaves the matching output
            // dictionary untouched.
            if (campaignIds != null && campaignIds.Any())
            {
                OnlineCampaignProvider aCampaignProvider = new OnlineCampaignProvider(cookie);
                // All campaign ids go in one provider request, while adgroups and keywords are
                // split into batches.
                List<CampaignProperty> campaignList = DoFunctionCall<List<CampaignProperty>>(() => aCampaignProvider.GetCampaignBaseInfo(campaignIds.ToList()));
                foreach (var c in campaignList)
                {
                    // Slot layout is [status, pauseStatus, deviceType, mPriceFactor]; a null or
                    // empty MPriceFactor becomes 1. Add throws if campaignInfo already holds the
                    // id, so callers must pass dictionaries without these ids.
                    campaignInfo.Add(c.CampaignId, new float[] { c.Status, Convert.ToSingle(c.PauseStatus), c.DeviceType, string.IsNullOrEmpty(c.MPriceFactor) ? 1 : float.Parse(c.MPriceFactor) });
                }
                // Missing ids are computed only when fewer rows came back than were asked for.
                // Example: asked [1,2,3], returned 1 and 3, so Except yields [2]. With duplicate
                // input such as [1,1] returning 1, the count test passes but Except is empty,
                // which is why Any is checked before adding.
                if (campaignIds.Count() > campaignList.Count)
                {
                    var notfoundCampaignIds = campaignIds.Except(campaignList.Select(p => p.CampaignId));
                    if (notfoundCampaignIds != null && notfoundCampaignIds.Any())
                    {
                        notfoundKeys.Add(SEMObjectDetailType.Campaign, notfoundCampaignIds.ToList());
                    }
                }
            }

            if (adgroupIds != null && adgroupIds.Any())
            {
                // Adgroups are fetched in 5000-id batches through GetAdgroupBaseInfo.
                var adgroupList = GetAdgroupBaseInfo(cookie, adgroupIds.ToList());
                foreach (AdgroupProperty g in adgroupList)
                {
                    // Slot layout is [bid, status, pauseStatus].
                    adgroupInfo.Add(g.Id, new float[] { Convert.ToSingle(g.Bid), g.Status, Convert.ToSingle(g.PauseStatus) });
                }
                if (adgroupIds.Count() > adgroupList.Count)
                {
                    var notfoundAdgroupIds = adgroupIds.Except(adgroupList.Select(p => p.Id));
                    if (notfoundAdgroupIds != null && notfoundAdgroupIds.Any())
                    {
                        notfoundKeys.Add(SEMObjectDetailType.Adgroup, notfoundAdgroupIds.ToList());
                    }
                }
            }

            if (keywordIds != null && keywordIds.Any())
            {
                // The provider is tried first, in 5000-id batches.
                var keywordList = GetKeywordBaseInfo(cookie, keywordIds.ToList());
                // A non-empty result takes the provider path; an empty result for a non-empty id
                // list switches to the SOAP keyword service below.
                if (keywordList.Count > 0)
                {
                    foreach (KeywordProperty k in keywordList)
                    {
                        // Nine slots: null PCQualityScore, PcQScore and MQScore become -1, while
                        // ExactPhrase and MobileQualityScore are copied as they are.
                        keywordInfo.Add(k.KeywordId, new float[] { Convert.ToSingle(k.Bid), k.Status, Convert.ToSingle(k.PauseStatus), k.MatchType, k.PCQualityScore == null ? -1 : (int)k.PCQualityScore, k.ExactPhrase, k.MobileQualityScore, k.PcQScore == null ? -1 : (int)k.PcQScore, k.MQScore == null ? -1 : (int)k.MQScore });
                    }
                    if (keywordIds.Count() > keywordList.Count)
                    {
                        var notfoundKeywordIds = keywordIds.Except(keywordList.Select(p => p.KeywordId));
                        if (notfoundKeywordIds != null && notfoundKeywordIds.Any())
                        {
                            notfoundKeys.Add(SEMObjectDetailType.Keyword, notfoundKeywordIds.ToList());
                        }
                    }
                }
                else
                {
                    // Both collections are handed to CollectErrorMessage on every batch;
                    // phoenixPricingItems gets one PhoenixOrderItem per requested keyword id.
                    var exceptionOperatiobObject = new Dictionary<SEMObjectBase, List<Phoenix.Failure>>();
                    var phoenixPricingItems = new List<SEMObjectBase>();

                    var ks = GetKeywordService(phoenixUser);
                    var keywordCs = new List<Phoenix.KeywordType>();
                    var qualityCs = new List<Phoenix.QualityType>();

                    // ex gathers errors from every batch, so the check after the loop sees all of
                    // them together.
                    errorMessage = new StringBuilder();
                    var ex = new SearchEngineException();
                    var keywordIdList = keywordIds.ToList();

                    phoenixPricingItems.Clear();
                    foreach (var kw in keywordIds)
                    {
                        phoenixPricingItems.Add(new PhoenixOrderItem(kw));
                    }

                    int start = 0;
                    int end;
                    // start always equals i here, and end = min(i + 500, count). Example: 1200 ids
                    // give ranges [0,500), [500,1000) and [1000,1200).
                    for (int i = 0; i < keywordIdList.Count; i = end)
                    {
                        end = Math.Min(i + 500, keywordIdList.Count);
                        var ids = keywordIdList.GetRange(start, end - start).ToArray();
                        try
                        {
                            // Keywords from each batch are appended to keywordCs; a null result
                            // adds nothing.
                            var keywordC = DoFunctionCall<Phoenix.KeywordType[]>(() => ks.getKeywordByKeywordId(ids, 0, true));
                            if (keywordC != null)
                            {
                                keywordCs.AddRange(keywordC);
                            }

                            // It runs right after getKeywordByKeywordId, so ks.ResHeaderValue is
                            // read as that call left it, before the quality request.
                            CollectErrorMessage(ks.ResHeaderValue, exceptionOperatiobObject, ex, errorMessage, phoenixPricingItems);

                            // Quality for the same batch; if this call throws, the keywords
                            // already appended for the batch stay in keywordCs.
                            var qualityC = DoFunctionCall<Phoenix.QualityType[]>(() => ks.getKeywordQuality(ids, 11));
                            if (qualityC != null)
                            {
                                qualityCs.AddRange(qualityC);
                            }
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            throw;
                        }
                        catch (System.Threading.ThreadInterruptedException)
                        {
                            throw;
                        }
                        #region soapEx
                        catch (System.Web.Services.Protocols.SoapException soapEx)
                        {
                            VeldaBex.Logging.Logger.WriterLog(soapEx.Message, VeldaBex.Logging.Level.Error);
                            var temp = -1;
                            errorMessage.Append("\r\n").Append(soapEx.Message);
                            // The SOAP fault code name becomes the error code when it parses as an
                            // int, otherwise -1.
                            var errorCode = int.TryParse(soapEx.Code.Name, out temp) ? temp : -1;
                            ex.AddError(new SearchEngineError
                            {
                                Message = soapEx.Message,
                                ErrorCode = errorCode
                            }, null);

                            // AutoPositionCheckError throws
                            // SEMObjectOnlineServiceDownloadException as soon as ex holds any
                            // error whose code is not 90113, which ends the remaining batches.
                            AutoPositionCheckError(errorMessage, ex, 90113);
                        }
                        #endregion
                        #region ex

                        catch (Exception busiEx)
                        {
                            VeldaBex.Logging.Logger.WriterLog(busiEx.Message, VeldaBex.Logging.Level.Error);
                            errorMessage.Append("\r\n").Append(busiEx.Message);
                            // Non-SOAP failures get the fixed code 447702, which is not 90113, so
                            // the check that follows always throws.
                            ex.AddError(new SearchEngineError
                            {
                                Message = busiEx.Message,
                                ErrorCode = 447702
                            }, null);

                            AutoPositionCheckError(errorMessage, ex, 90113);
                        }
                        #endregion
                        // start moves to end so the next GetRange begins where this batch stopped,
                        // including after a failed batch that did not throw.
                        start = end;
                    }

                    // After all batches, any collected errors are resolved once more: ids of
                    // failures with code 90113 are reported as missing keywords, and other codes
                    // throw.
                    if (errorMessage.Length > 0 && ex.Errors != null && ex.Errors.Count > 0)
                    {
                        notfoundKeys.Add(SEMObjectDetailType.Keyword, AutoPositionCheckError(errorMessage, ex, 90113));
                    }

                    // FirstOrDefault scans qualityCs again for each keyword, so the cost grows
                    // with the product of the two list sizes.
                    foreach (Phoenix.KeywordType kw in keywordCs)
                    {
                        // Keeps the nine-slot layout of the provider path. Slot 4 takes the
                        // quality of the matching QualityType, or -1 when there is none, and the
                        // remaining slots are set to 0, -1, -1, -1.
                        var kwQuality = qualityCs.Where(obj => obj.id == kw.keywordId).FirstOrDefault();
                        keywordInfo.Add(kw.keywordId, new float[] { Convert.ToSingle(kw.price), kw.status, Convert.ToSingle(kw.pause), kw.matchType, kwQuality == null ? -1 : kwQuality.quality, 0, -1, -1, -1 });
                    }
                }
            }

            // Ads are read per adgroup, after the adgroup pass so that its not-found list can be
            // reused.
            if (adgroupIds != null && adgroupIds.Any())
            {
                // The copy is trimmed instead of adgroupIds. Example: adgroupIds [10,11,12] with
                // [11] not found sends ads requests for [10,12].
                var exceptAdgroupIds = new List<long>(adgroupIds);
                IEnumerable<long> notfoundAdgroupIds;
                if (notfoundKeys.TryGetValue(SEMObjectDetailType.Adgroup, out notfoundAdgroupIds) && notfoundAdgroupIds.Any())
                {
                    foreach (var o in adgroupIds)
                    {
                        if (notfoundAdgroupIds.Contains(o))
                        {
                            exceptAdgroupIds.Remove(o);
                        }
                    }
                }

                if (exceptAdgroupIds != null && exceptAdgroupIds.Any())
                {
                    // GetAdBaseInfo looks ads up by adgroup id, in 5000-id batches.
                    var adList = GetAdBaseInfo(cookie, exceptAdgroupIds);
                    foreach (AdProperty k in adList)
                    {
                        // Slot layout is [status, pauseStatus, showUrl, url], all as strings.
                        adInfo.Add(k.Id, new string[] { k.Status.ToString(), k.PauseStatus.ToString(), k.ShowUrl, k.Url });
                    }
                    IEnumerable<long> adgroupIdResult = adList.Select(p => p.AdgroupId).Distinct();
                    // adgroupIdResult holds each adgroup that returned at least one ad once, even
                    // when it has several ads.
                    if (adgroupIdResult != null && exceptAdgroupIds.Count() > adgroupIdResult.Count())
                    {
                        var notfoundAdIds = exceptAdgroupIds.Except(adgroupIdResult);
                        if (notfoundAdIds != null && notfoundAdIds.Any())
                        {
                            notfoundKeys.Add(SEMObjectDetailType.Ad, notfoundAdIds.ToList());
                        }
                    }
                }
            }
            return notfoundKeys;
        }
        /// <summary>
        /// 获取自动品牌推广关键词暂停/开启状态
        /// </summary>
        /// <param name="keywordStatus">key：KeywordId  value:status   1：开启 0：暂停</param>
        public IDictionary<SEMObjectDetailType, IEnumerable<long>> GetAutoPositionKeywordStatus(PhoenixUser phoenixUser, long[] keywrodIds, ref IDictionary<long, float> keywordStatus)
        {
            StringBuilder errorMessage = new StringBuilder();
            SearchEngineException se = new SearchEngineException();
            var exceptionOperatiobObject = new Dictionary<SEMObjectBase, List<Phoenix.Failure>>();
            var phoenixPricingItems = new List<SEMObjectBase>();
            IDictionary<SEMObjectDetailType, IEnumerable<long>> notfoundKeys = new Dictionary<SEMObjectDetailType, IEnumerable<long>>();

            // A null or empty id array returns an empty dictionary and leaves keywordStatus
            // untouched.
            if (keywrodIds != null && keywrodIds.Any())
            {

                var keywordIdList = keywrodIds.ToList();
                phoenixPricingItems.Clear();
                foreach (var kw in keywrodIds)
                {
                    // One PhoenixOrderItem per requested id, passed to CollectErrorMessage for
                    // every batch.
                    phoenixPricingItems.Add(new PhoenixOrderItem(kw));
                }

                var ks = GetKeywordService(phoenixUser);
                var keywordCs = new List<Phoenix.KeywordType>();

                errorMessage = new StringBuilder();
                se = new SearchEngineException();


                int start = 0;
                int end;
                // Same 500-id batching as the fallback in SyncAutoBidInfo, but only keyword
                // records are fetched and no quality.
                for (int i = 0; i < keywordIdList.Count; i = end)
                {
                    end = Math.Min(i + 500, keywordIdList.Count);
                    var ids = keywordIdList.GetRange(start, end - start).ToArray();
                    try
                    {
                        var keywordC = DoFunctionCall<Phoenix.KeywordType[]>(() => ks.getKeywordByKeywordId(ids, 0, true));
                        if (keywordC != null)
                        {
                            keywordCs.AddRange(keywordC);
                        }

                        // Reads the response header of the getKeywordByKeywordId call that just
                        // returned.
                        CollectErrorMessage(ks.ResHeaderValue, exceptionOperatiobObject, se, errorMessage, phoenixPricingItems);

                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        throw;
                    }
                    catch (System.Threading.ThreadInterruptedException)
                    {
                        throw;
                    }
                    #region soapEx
                    catch (System.Web.Services.Protocols.SoapException soapEx)
                    {
                        VeldaBex.Logging.Logger.WriterLog(soapEx.Message, VeldaBex.Logging.Level.Error);
                        var temp = -1;
                        errorMessage.Append("\r\n").Append(soapEx.Message);
                        var errorCode = int.TryParse(soapEx.Code.Name, out temp) ? temp : -1;
                        se.AddError(new SearchEngineError
                        {
                            Message = soapEx.Message,
                            ErrorCode = errorCode
                        }, null);

                        // Throws at once if se holds any error with a code other than 90113.
                        AutoPositionCheckError(errorMessage, se, 90113);

                    }
                    #endregion
                    #region ex

                    catch (Exception busiEx)
                    {
                        VeldaBex.Logging.Logger.WriterLog(busiEx.Message, VeldaBex.Logging.Level.Error);
                        errorMessage.Append("\r\n").Append(busiEx.Message);
                        se.AddError(new SearchEngineError
                        {
                            Message = busiEx.Message,
                            ErrorCode = 447702
                        }, null);

                        // Code 447702 differs from 90113, so this call always throws.
                        AutoPositionCheckError(errorMessage, se, 90113);

                    }
                    #endregion
                    start = end;
                }

                // Ids that failed with code 90113 in any batch are reported as missing keywords;
                // any other code throws here.
                if (errorMessage.Length > 0 && se.Errors != null && se.Errors.Count > 0)
                {
                    notfoundKeys.Add(SEMObjectDetailType.Keyword, AutoPositionCheckError(errorMessage, se, 90113));
                }

                if (keywordCs != null && keywordCs.Any())
                {
                    foreach (Phoenix.KeywordType kw in keywordCs)
                    {
                        // Status is stored as a float. Add throws if the same keyword id comes
                        // back twice or keywordStatus already holds it.
                        keywordStatus.Add(kw.keywordId, (float)kw.status);
                    }
                }

            }
            return notfoundKeys;
        }
        /// <summary>
        /// Strips the first two characters of errorMessage, the "\r\n" that each append puts in
        /// front. It then walks every error: errors whose code equals errorCode add the Id of each
        /// entry in their value list, and any other code makes it throw
        /// SEMObjectOnlineServiceDownloadException with an empty object array and the whole
        /// exception. Example: only code 90113 with entries 5 and 7 returns [5,7]; adding any error
        /// coded 447702 throws instead.
        /// </summary>
        private IEnumerable<long> AutoPositionCheckError(StringBuilder errorMessage, SearchEngineException searchEngineException, int errorCode)
        {
            errorMessage.Remove(0, 2);
            bool existsOtherType = false;
            List<long> badKwIds = new List<long>();
            foreach (var e in searchEngineException.Errors)
            {
                if (e.Key.ErrorCode == errorCode)
                {
                    foreach (var op in e.Value)
                    {
                        badKwIds.Add(op.Id);
                    }
                    // continue skips the flag, so matching errors never cause the throw.
                    continue;
                }
                existsOtherType = true;
            }

            if (existsOtherType)
            {
                throw new SEMObjectOnlineServiceDownloadException(new SEMObjectBase[] { }, searchEngineException);
            }

            return badKwIds;
        }

        /// <summary>
        /// Splits the ids into 5000-id provider requests. Example: 12000 ids give batches of 5000,
        /// 5000 and 2000; null batch results are skipped, and rows keep batch order.
        /// </summary>
        private List<KeywordProperty> GetKeywordBaseInfo(string cookie, List<long> keywrodIdList)
        {
            OnlineKeywordProvider aKeywordProvider = new OnlineKeywordProvider(cookie);
            List<KeywordProperty> keywordList = new List<KeywordProperty>();
            int end;
            for (int i = 0, start = 0; i < keywrodIdList.Count; i = end)
            {
                end = Math.Min(i + 5000, keywrodIdList.Count);
                var ids = keywrodIdList.GetRange(start, end - start);
                var tmp = DoFunctionCall<List<KeywordProperty>>(() => aKeywordProvider.GetKeywordBaseInfo(ids));
                if (tmp != null)
                {
                    keywordList.AddRange(tmp);
                }
                start = end;

            }
            return keywordList;
        }

        /// <summary>
        /// Same 5000-id batching as GetKeywordBaseInfo, for adgroups.
        /// </summary>
        private List<AdgroupProperty> GetAdgroupBaseInfo(string cookie, List<long> adgroupIdList)
        {
            OnlineAdgroupProvider aAdgroupProvider = new OnlineAdgroupProvider(cookie);
            List<AdgroupProperty> adgroupList = new List<AdgroupProperty>();
            int end;
            for (int i = 0, start = 0; i < adgroupIdList.Count; i = end)
            {
                end = Math.Min(i + 5000, adgroupIdList.Count);
                var ids = adgroupIdList.GetRange(start, end - start);
                var tmp = DoFunctionCall<List<AdgroupProperty>>(() => aAdgroupProvider.GetAdgroupBaseInfo(ids));
                if (tmp != null)
                {
                    adgroupList.AddRange(tmp);
                }
                start = end;

            }
            return adgroupList;
        }

        /// <summary>
        /// Takes adgroup ids, not ad ids, and returns every ad found under them across 5000-id
        /// batches.
        /// </summary>
        private List<AdProperty> GetAdBaseInfo(string cookie, List<long> adgroupIdList)
        {
            OnlineAdProvider aAdProvider = new OnlineAdProvider(cookie);
            List<AdProperty> adList = new List<AdProperty>();
            int end;
            for (int i = 0, start = 0; i < adgroupIdList.Count; i = end)
            {
                end = Math.Min(i + 5000, adgroupIdList.Count);
                var ids = adgroupIdList.GetRange(start, end - start);
                var tmp = DoFunctionCall<List<AdProperty>>(() => aAdProvider.GetAdBaseInfoByAdgroupId(ids));
                if (tmp != null)
                {
                    adList.AddRange(tmp);
                }
                start = end;

            }
            return adList;
        }


        /// <summary>
        /// ConvertTime fills both empty strings from timeRange through ref before they are passed
        /// to GetCampaignInfo with a null third argument.
        /// </summary>
        public List<CampaignProperty> GetAllCampaigns(long accountId, string cookie, PerformanceTimeRange timeRange)
        {
            string startTime = "";
            string endTime = "";
            ConvertTime(ref startTime, ref endTime, timeRange);
            OnlineCampaignProvider aCampaignsProvider = new OnlineCampaignProvider(cookie);
            return aCampaignsProvider.GetCampaignInfo(startTime, endTime, null);
        }
    }
}
