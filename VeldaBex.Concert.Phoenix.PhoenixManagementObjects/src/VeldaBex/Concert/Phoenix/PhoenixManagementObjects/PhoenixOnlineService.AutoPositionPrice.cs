/*
 * Reads current bidding data for campaigns, ad groups and keywords from the Phoenix SOAP services
 * and writes one float row per returned id into caller-supplied dictionaries. The three sections
 * run in order: campaign, ad group, keyword. Each is skipped when its id array is null or empty,
 * and a failure in one section does not stop the next. Campaign ids go in one call, while ad group
 * and keyword ids are sent in batches of 500. Each section collects its errors in a message buffer
 * and a SearchEngineException, and any section that ends with errors gets an entry in the returned
 * dictionary, built by AutoPositionCheckError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Services;
using VeldaBex.Concert.SEMObjects;
using com.phoenix.vLatest;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Logging;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {
        /// <summary>
        /// 获取自动排名竞价信息
        /// </summary>
        /// <param name="phoenixUser">账号信息</param>
        /// <param name="cookie">cookie信息</param>
        /// <param name="campaignIds">推广计划Id</param>
        /// <param name="adgroupIds">推广组Id</param>
        /// <param name="keywordIds">关键词Id</param>
        /// <param name="campaignPrice">推广计划竞价对应关系</param>
        /// <param name="adgroupPrice">推广组竞价对应关系</param>
        /// <param name="keywordPrice">关键词竞价对应关系</param>
        public IDictionary<SEMObjectDetailType, IEnumerable<long>> GetAutoPositionKeywordPrice(PhoenixUser phoenixUser, string cookie,
            long[] campaignIds, long[] adgroupIds, long[] keywordIds,
            ref IDictionary<long, float[]> campaignPrice, ref IDictionary<long, float[]> adgroupPrice, 
            ref IDictionary<long, float[]> keywordPrice)
        {
            // errorMessage and exception hold the campaign section's errors. The ad group and
            // keyword sections replace both with fresh instances, so each result entry reflects
            // only its own section's errors.
            StringBuilder errorMessage = new StringBuilder();
            SearchEngineException exception = new SearchEngineException();
            // CollectErrorMessage fills this and it is never reset, so it accumulates failures
            // from all three sections.
            Dictionary<SEMObjectBase, List<Failure>> allFailure = new Dictionary<SEMObjectBase, List<Failure>>();
            // At the start of each section this is cleared and refilled with wrappers for that
            // section's ids. It is then passed to CollectErrorMessage with every response header.
            List<SEMObjectBase> processObjects = new List<SEMObjectBase>();
            // Gets an entry only for sections that ended with errors. When every call succeeds,
            // the method returns it empty.
            IDictionary<SEMObjectDetailType, IEnumerable<long>> result = new Dictionary<SEMObjectDetailType, IEnumerable<long>>();

            #region 获取推广计划的信息
            if (campaignIds != null && campaignIds.Any())
            {
                CampaignType[] campaignInfo = null;
                {
                    processObjects.Clear();
                    foreach (long item in campaignIds)
                    {
                        processObjects.Add(new PhoenixCampaign(item));
                    }
                    CampaignService campaignService = GetCampaignService(phoenixUser);
                    // Starts empty so that, if the call below throws, the price loop finds nothing
                    // and campaignPrice is left untouched.
                    campaignInfo = new CampaignType[0];
                    try
                    {
                        // All campaign ids go in a single request, unlike the ad group and keyword
                        // sections, which split their ids into batches of 500.
                        campaignInfo = DoFunctionCall(()=>campaignService.getCampaignByCampaignId(campaignIds));
                        // This reads the response header of the call just made, so it must run
                        // after getCampaignByCampaignId and before any other call on this service.
                        CollectErrorMessage(campaignService.ResHeaderValue, allFailure, exception, errorMessage, processObjects);
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        // Thread abort and interrupt are rethrown here so the general Exception
                        // handler below cannot swallow them.
                        throw;
                    }
                    catch (System.Threading.ThreadInterruptedException)
                    {
                        throw;
                    }
                    catch (System.Web.Services.Protocols.SoapException soapException)
                    {
                        Logger.WriterLog(soapException.Message, Level.Error);
                        int errorIdentity = -1;
                        errorMessage.Append("\r\n").Append(soapException.Message);
                        // The SOAP fault code name becomes the error code when it parses as an
                        // int. A non-numeric name gives -1.
                        int errorCode = int.TryParse(soapException.Code.Name, out errorIdentity) ? errorIdentity : -1;
                        exception.AddError(new SearchEngineError() { Message = soapException.Message, ErrorCode = errorCode }, null);

                        // The return value is discarded here. The value stored in result comes
                        // from the call after this block.
                        AutoPositionCheckError(errorMessage, exception, (int)ProcessType.UpdatePause);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriterLog(ex.Message, Level.Error);
                        errorMessage.Append("\r\n").Append(ex.Message);
                        exception.AddError(new SearchEngineError() { Message = ex.Message, ErrorCode = 447702 }, null);

                        AutoPositionCheckError(errorMessage, exception, (int)ProcessType.UpdatePause);
                    }
                }
                if (errorMessage.Length > 0 && exception.Errors != null && exception.Errors.Count > 0)
                {
                    // Drops the first two characters, matching the \r\n that the catch blocks put
                    // before each message. The ad group and keyword sections keep that leading
                    // separator.
                    errorMessage.Remove(0, 2);
                    result.Add(SEMObjectDetailType.CampaignResult, AutoPositionCheckError(errorMessage, exception, (int)ProcessType.UpdatePause));
                }
                // campaignInfo can also be null when DoFunctionCall returns null, hence the null
                // check as well as the Any check.
                if (campaignInfo != null && campaignInfo.Any())
                {
                    var campaignIdList = campaignInfo.Select(p => p.campaignId).ToList();
                    OnlineCampaignProvider onlineProvider = new OnlineCampaignProvider(cookie);
                    // Fetches a price factor per campaign through the cookie-based online
                    // provider. Campaigns missing from its answer keep the default of 0.1.
                    IDictionary<long, float> mPriFactorInfo = onlineProvider.GetMPriceFactor(campaignIdList);
                    foreach (CampaignType campaign in campaignInfo)
                    {
                        float maximumPri = 0.1f;
                        if (mPriFactorInfo.ContainsKey(campaign.campaignId))
                        {
                            maximumPri = mPriFactorInfo[campaign.campaignId];
                        }
                        // Campaign row layout: status, pause converted to float, the fixed value
                        // 1, then the price factor. Add throws if campaignPrice already holds the
                        // id, and campaignPrice must not be null whenever campaignIds is
                        // non-empty.
                        campaignPrice.Add(campaign.campaignId, new float[] { campaign.status, Convert.ToSingle(campaign.pause), 1F, maximumPri });
                    }
                }
            }
            #endregion
            #region 获取推广组的竞价信息
            if (adgroupIds != null && adgroupIds.Any())
            {
                processObjects.Clear();
                foreach (long item in adgroupIds)
                {
                    processObjects.Add(new PhoenixAdGroup(item));
                }
                var cIds = adgroupIds.ToList();
                // Fresh error holders, so campaign errors do not appear in the ad group result.
                exception = new SearchEngineException();
                errorMessage = new StringBuilder();
                AdgroupService AdGroupService = GetAdgroupService(phoenixUser);
                AdgroupType[] adgroupInfo = new AdgroupType[0];
                // Batch loop: posEnd caps each batch at 500 ids, and both i and posStart advance
                // to posEnd. For 1200 ids the ranges are 0–500, 500–1000 and 1000–1200, giving
                // three service calls.
                for (int i = 0, limitSize = 500, posStart = 0, posEnd = 0; i < cIds.Count; i = posEnd)
                {
                    posEnd = Math.Min(i + limitSize, cIds.Count);
                    long[] runIds = cIds.GetRange(posStart, (posEnd - posStart)).ToArray();
                    try
                    {
                        // An exception in one batch is logged and recorded, then the loop moves
                        // on, so the remaining batches still contribute rows.
                        var cAdgroupInfo = DoFunctionCall(() => AdGroupService.getAdgroupByAdgroupId(runIds));
                        if (cAdgroupInfo != null)
                            adgroupInfo = adgroupInfo.Concat(cAdgroupInfo).ToArray();
                        // Runs after every successful batch, always with the full processObjects
                        // list of all ad group ids rather than just this batch.
                        CollectErrorMessage(AdGroupService.ResHeaderValue, allFailure, exception, errorMessage, processObjects);
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        throw;
                    }
                    catch (System.Threading.ThreadInterruptedException)
                    {
                        throw;
                    }
                    catch (System.Web.Services.Protocols.SoapException soapException)
                    {
                        Logger.WriterLog(soapException.Message, Level.Error);
                        int errorIdentity = -1;
                        errorMessage.Append("\r\n").Append(soapException.Message);
                        int errorCode = int.TryParse(soapException.Code.Name, out errorIdentity) ? errorIdentity : -1;
                        exception.AddError(new SearchEngineError() { Message = soapException.Message, ErrorCode = errorCode }, null);

                        AutoPositionCheckError(errorMessage, exception, (int)ProcessType.AdGroupRelate);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriterLog(ex.Message, Level.Error);
                        errorMessage.Append("\r\n").Append(ex.Message);
                        exception.AddError(new SearchEngineError() { Message = ex.Message, ErrorCode = 447702 }, null);

                        AutoPositionCheckError(errorMessage, exception, (int)ProcessType.AdGroupRelate);
                    }
                    posStart = posEnd;
                }
                if (errorMessage.Length > 0 && exception.Errors != null && exception.Errors.Count > 0)
                {
                    // Unlike the campaign section, the buffer is passed on with its leading \r\n.
                    result.Add(SEMObjectDetailType.AdGropResult, AutoPositionCheckError(errorMessage, exception, (int)ProcessType.AdGroupRelate));
                }
                if (adgroupInfo != null && adgroupInfo.Any())
                {
                    foreach (AdgroupType adGroup in adgroupInfo)
                    {
                        // Ad group row layout: maxPrice, status and pause, each converted to
                        // float. Add throws on a duplicate id, and adgroupPrice must not be null
                        // here.
                        adgroupPrice.Add(adGroup.adgroupId, new float[] { Convert.ToSingle(adGroup.maxPrice), adGroup.status, Convert.ToSingle(adGroup.pause) });
                    }
                }
            }
            #endregion
            #region 获取单元关键词的竞价信息

            {
                if (keywordIds != null && keywordIds.Any())
                {
                    // The keyword section reuses the same 500-id batching as the ad group loop. It
                    // calls the service twice per batch, once for keywords and once for quality.
                    var cIds = keywordIds.ToList();
                    processObjects.Clear();
                    foreach (long item in keywordIds)
                    {
                        processObjects.Add(new PhoenixOrderItem(item));
                    }
                    KeywordService keywordService = GetKeywordService(phoenixUser);
                    List<KeywordType> keywordInfo = new List<KeywordType>();
                    List<QualityType> qualityInfo = new List<QualityType>();
                    errorMessage = new StringBuilder();
                    exception = new SearchEngineException();
                    for (int i = 0, limitSize = 500, posStart = 0, posEnd = 0; i < cIds.Count; i = posEnd)
                    {
                        posEnd = Math.Min(i + limitSize, cIds.Count);
                        long[] runIds = cIds.GetRange(posStart, (posEnd - posStart)).ToArray();
                        try
                        {
                            // The arguments 0 and true are passed unchanged to the keyword
                            // service.
                            var cKeyWordInfo = DoFunctionCall(() => keywordService.getKeywordByKeywordId(runIds, 0, true));
                            if (cKeyWordInfo != null)
                                keywordInfo.AddRange(cKeyWordInfo);
                            // Placed between the two calls so it reads the header left by
                            // getKeywordByKeywordId before getKeywordQuality runs.
                            CollectErrorMessage(keywordService.ResHeaderValue, allFailure, exception, errorMessage, processObjects);
                            // If the keyword fetch above throws, this call is skipped for that
                            // batch, so those keywords get no quality entry.
                            var cKeyQuality = DoFunctionCall(() => keywordService.getKeywordQuality(runIds, 11));
                            if (cKeyQuality != null)
                                qualityInfo.AddRange(cKeyQuality);
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            throw;
                        }
                        catch (System.Threading.ThreadInterruptedException)
                        {
                            throw;
                        }
                        catch (System.Web.Services.Protocols.SoapException soapException)
                        {
                            Logger.WriterLog(soapException.Message, Level.Error);
                            int errorIdentity = -1;
                            errorMessage.Append("\r\n").Append(soapException.Message);
                            int errorCode = int.TryParse(soapException.Code.Name, out errorIdentity) ? errorIdentity : -1;
                            exception.AddError(new SearchEngineError() { Message = soapException.Message, ErrorCode = errorCode }, null);

                            AutoPositionCheckError(errorMessage, exception, (int)ProcessType.KeywordRelate);
                        }
                        catch (Exception ex)
                        {
                            Logger.WriterLog(ex.Message, Level.Error);
                            errorMessage.Append("\r\n").Append(ex.Message);
                            exception.AddError(new SearchEngineError() { Message = ex.Message, ErrorCode = 447702 }, null);

                            AutoPositionCheckError(errorMessage, exception, (int)ProcessType.KeywordRelate);
                        }
                        posStart = posEnd;
                    }
                    if (errorMessage.Length > 0 && exception.Errors != null && exception.Errors.Count > 0)
                    {
                        result.Add(SEMObjectDetailType.KeywordResult, AutoPositionCheckError(errorMessage, exception, (int)ProcessType.KeywordRelate));
                    }
                    // Only keywords returned by the service get a row. Quality is found by a
                    // linear search over all collected quality entries for each keyword, and the
                    // first match wins.
                    foreach (KeywordType kw in keywordInfo)
                    {
                        // Keyword row layout: price, status, pause as 0/1, matchType, quality of
                        // the matching id or -1 when there is none, then the fixed values 0 and
                        // -1. Dictionary.Add throws if the id is already present.
                        QualityType kwQuality = qualityInfo.Where(obj => obj.id == kw.keywordId).FirstOrDefault();
                        keywordPrice.Add(kw.keywordId, new float[] { Convert.ToSingle(kw.price), kw.status, Convert.ToSingle(kw.pause),
                            kw.matchType, kwQuality == null ? -1 : kwQuality.quality,
                            0f, -1f });
                    }
                }
                // Returned from inside the block. result holds at most three entries, one per
                // section that ended with errors.
                return result;
            }
            #endregion
        }
    }
}
