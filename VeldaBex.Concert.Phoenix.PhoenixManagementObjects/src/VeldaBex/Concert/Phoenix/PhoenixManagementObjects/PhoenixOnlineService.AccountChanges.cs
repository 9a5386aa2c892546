/*
 * Takes an incremental snapshot of one advertising account from the Phoenix web services: the
 * account's balance, budget and quota figures, then the campaigns, adgroups, keywords and ads
 * changed since a given time, plus the ids of objects reported as deleted.
 * GetAccountChangedObjects walks this hierarchy top-down, and each level's change query covers
 * only ids kept at the level above. Full objects are fetched only for ids not also reported
 * deleted, and each fetch goes through DoFunctionCall, which retries failed calls after a sleep.
 * After each service call the response header is checked into a shared StringBuilder and error
 * object, and a non-empty builder aborts the whole download with an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Services.Protocols;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using System.Runtime.CompilerServices;
using com.phoenix.vLatest;
using LumenWorks.Framework.IO.Csv;
using System.Threading;
using VeldaBex.Common;
using Logger = VeldaBex.Logging.Logger;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {
        /// <summary>
        /// Runs a remote call, retrying on InvalidOperationException or SoapException up to
        /// TimeoutRetryTimes extra times. For example, TimeoutRetryTimes = 2 allows three attempts
        /// in total: the two retries follow one-second waits after InvalidOperationException, or
        /// waits of one and then two seconds after SoapException.
        /// </summary>
        internal T DoFunctionCall<T>(System.Func<T> function)
        {
            int retryTimes = 0;
            T result = default(T);
            // The bound is TimeoutRetryTimes + 1 attempts, so a negative setting skips the loop
            // entirely and the method returns default(T) without calling the function.
            while (retryTimes < this.TimeoutRetryTimes + 1)
            {
                try
                {
                    result = function.Invoke();
                    break;
                }
                catch (InvalidOperationException)
                {
                    // Once the retries are used up the original exception is rethrown unchanged
                    // with its stack.
                    if (retryTimes < TimeoutRetryTimes)
                    {
                        ++retryTimes;
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        throw;
                    }
                }
                catch (SoapException ex)
                {
                    if (retryTimes < TimeoutRetryTimes)
                    {
                        ++retryTimes;
                        // SOAP failures back off linearly: the wait grows by one second with each
                        // retry.
                        Thread.Sleep(retryTimes * 1000);
                    }
                    else
                    {
                        int errorCode;

                        // On the final SOAP failure, a fault code whose local name parses as an
                        // integer becomes a SearchEngineError. Any other code rethrows the
                        // SoapException itself.
                        if (!ex.Code.IsEmpty && int.TryParse(ex.Code.Name, out errorCode))
                        {
                            SearchEngineException searchEngineException = new SearchEngineException();

                            searchEngineException.AddError(new SearchEngineError() { ErrorCode = errorCode }, null);

                            // The wrapper carries an empty object list because no objects were
                            // downloaded, and the parsed error code is its only error detail.
                            throw new SEMObjectOnlineServiceDownloadException(new SEMObjectBase[] { }, searchEngineException);
                        }

                        throw;
                    }
                }
            }

            // Reached only after a successful invocation, or with default(T) when the loop never
            // ran.
            return result;
        }


        /// <summary>
        /// Each out parameter for objects stays null when its level is not reached or has nothing
        /// to fetch. deleteObjectIds is always a fresh dictionary that gains at most one entry per
        /// object type, so its Add calls cannot hit a duplicate key. The method returns early when
        /// the campaign or adgroup level yields no object to fetch, so no lower level is queried.
        /// </summary>
        public void GetAccountChangedObjects(PhoenixAccount account, DateTime startTime,
            out IEnumerable<PhoenixCampaign> changedCampaigns,
            out IEnumerable<PhoenixAdGroup> changedAdGroups,
            out IEnumerable<PhoenixOrderItem> changedKeywords,
            out IEnumerable<PhoenixAd> changedAds,
            out Dictionary<SEMObjectDetailType, long[]> deleteObjectIds)
        {
            changedCampaigns = null;
            changedAdGroups = null;
            changedKeywords = null;
            changedAds = null;
            // The dictionary is created up front so that callers get deletions already recorded
            // even when a later level returns early.
            deleteObjectIds = new Dictionary<SEMObjectDetailType, long[]>();            
            
            StringBuilder sb = new StringBuilder();
            SearchEngineException se;

            se = new SearchEngineException();
            try
            {
                
                // These clients are stored on the instance, so the calls below and any other
                // member reading these fields share them.
                this.accountService = GetAccountService(account.Parent as PhoenixUser);
                this.bulkJobService = GetBulkJobService(account.Parent as PhoenixUser);
                
                // get account info                
                List<PhoenixCampaign> phoenixCampaigns = new List<PhoenixCampaign>();
                List<PhoenixAdGroup> phoenixAdgroups = new List<PhoenixAdGroup>();
                            
                com.phoenix.vLatest.AccountInfoType acountInfo = this.DoFunctionCall(() =>
                {
                    return this.accountService.getAccountInfo(null);
                });
                
                // sb and se accumulate errors from every check in this method. Each check throws
                // as soon as sb is non-empty, so reaching the next check means sb is still empty.
                CheckResHeaderAndThrow(this.accountService.ResHeaderValue, sb, se);
                if (sb.Length > 0) 
                { 
                    //maybe object list, just use empty
                    throw new SEMObjectOnlineServiceDownloadException(null, se); 
                }
                
                account.NativeObject = acountInfo;
                account.Balance = acountInfo.balance;

                // A budget of zero is stored as null, and any other value is converted through
                // single precision into a nullable double.
                if (acountInfo.budget == 0)
                {
                    account.Budget = null;
                }
                else
                {
                    account.Budget = (double?)Convert.ToSingle(acountInfo.budget);
                }
                account.Budget = acountInfo.budget == 0 ? account.Budget : (double?)Convert.ToSingle(acountInfo.budget);
                account.Cost = acountInfo.cost;
                account.Payment = acountInfo.payment;
                account.OpenDomains = acountInfo.openDomains;
                account.RegionTarget = acountInfo.regionTarget;
                account.ExcludeIp = acountInfo.excludeIp;
                // Quota figures come from the header of the account-info response, so they must be
                // read before the next account service call replaces ResHeaderValue.
                account.SetQuota(this.accountService.ResHeaderValue.quota);
                account.SetRQuota(this.accountService.ResHeaderValue.rquota);
                
                // get changed campaign
                bool hasMore;
                DateTime serverTime;

                // This change query is made directly, not through DoFunctionCall, so its failures
                // are not retried. serverTime and hasMore are received but not used.
                ChangedCampaignIdType[] changedCampaignIds = bulkJobService.getChangedCampaignId(startTime, true, true, true, true, //deleted
                    true, true, true, 0, false, out serverTime, out hasMore);

                // check return
                CheckResHeaderAndThrow(this.bulkJobService.ResHeaderValue, sb, se);
                if (sb.Length > 0) { throw new SEMObjectOnlineServiceDownloadException(null, se); }

                if (changedCampaignIds != null && changedCampaignIds.Length > 0)
                {
                    var campaignService = GetCampaignService(account.ParentUser);
                    List<long> changedIds = new List<long>();
                    List<long> deleteIds = new List<long>();
                    foreach (var campId in changedCampaignIds)
                    {
                        // Entries are split on the operator code. Anything other than 2 counts as
                        // changed, and 2 goes into the deletion list.
                        if (campId.@operator != 2) // not deleted
                        {
                            changedIds.Add(campId.campaignId);
                        }
                        else
                        {
                            deleteIds.Add(campId.campaignId);
                        }
                    }

                    // Drops every changed id that was also reported deleted. Decrementing i after
                    // a removal rechecks the element that slid into that slot. For example,
                    // changed [5, 7, 5] with deleted [7] becomes [5, 5], and Distinct later
                    // collapses the duplicate.
                    for (int i = 0; i < changedIds.Count; i++)
                    {
                        if (deleteIds.Contains(changedIds[i]))
                        {
                            changedIds.Remove(changedIds[i]);
                            i--;
                        }                            
                    }

                    if (deleteIds.Count > 0)
                    {
                        deleteObjectIds.Add(SEMObjectDetailType.campaign, deleteIds.ToArray());
                    }


                    // When every changed campaign was also deleted, the method returns here. Only
                    // the campaign deletions are recorded and no adgroups are queried.
                    if (changedIds.Count > 0)
                    {
                        //get the changed campaigns
                        CampaignType[] campaigns = this.DoFunctionCall(() =>
                        {
                            return campaignService.getCampaignByCampaignId(changedIds.Distinct().ToArray());
                        });
                        // check return
                        CheckResHeaderAndThrow(campaignService.ResHeaderValue, sb, se);
                        // The exception includes whatever campaigns were returned, so a caller can
                        // still see partial data.
                        if (sb.Length > 0) { throw new SEMObjectOnlineServiceDownloadException(campaigns != null ? campaigns.Cast<SEMObjectBase>() : null, se); }

                        phoenixCampaigns = ConvertCampaign(account, campaigns).ToList();
                        changedCampaigns = phoenixCampaigns;
                    }
                    else
                    {
                        return; //nothing new or changed 
                    }
                }
                else
                {
                    return; //nothing new or changed 
                }


                // get the changed adgroups
                ChangedAdgroupIdType[] changedAdGroupIds;
                // Adgroup changes are requested only under the campaigns that were just fetched as
                // changed.
                bulkJobService.getChangedAdgroupId(startTime, 
                    changedCampaigns.Select(camp => camp.ID).Distinct().ToArray(), //specific campaigns
                    true, true, true, //adgroup active, new, harged
                    true, //deleted
                    0, false, out serverTime, out hasMore, out changedAdGroupIds);

                // check return
                CheckResHeaderAndThrow(this.bulkJobService.ResHeaderValue, sb, se);
                if (sb.Length > 0) { throw new SEMObjectOnlineServiceDownloadException(null, se); }

                if (changedAdGroupIds != null && changedAdGroupIds.Length > 0)
                {
                    List<long> changedIds = new List<long>();
                    List<long> deleteIds = new List<long>();
                    foreach (var adGrId in changedAdGroupIds)
                    {
                        // At this level the deletion operator code is 5, not 2.
                        if (adGrId.@operator != 5) // not detete
                        {
                            changedIds.Add(adGrId.adgroupId);
                        }
                        else
                        {
                            deleteIds.Add(adGrId.adgroupId);
                        }
                    }

                    // The same in-place filtering as for campaigns: ids also reported deleted are
                    // removed from the fetch list.
                    for (int i = 0; i < changedIds.Count; i++)
                    {
                        if (deleteIds.Contains(changedIds[i]))
                        {
                            changedIds.Remove(changedIds[i]);
                            i--;
                        }
                    }

                    if (deleteIds.Count > 0)
                    {
                        deleteObjectIds.Add(SEMObjectDetailType.adGroup, deleteIds.ToArray());
                    }

                    if (changedIds.Count > 0)
                    {
                        var adGroupService = GetAdgroupService(account.ParentUser);
                        //get the adgroups
                        AdgroupType[] adGroups = this.DoFunctionCall(() =>
                        {
                            return adGroupService.getAdgroupByAdgroupId(changedIds.Distinct().ToArray());
                        });
                        // check return
                        CheckResHeaderAndThrow(adGroupService.ResHeaderValue, sb, se);
                        if (sb.Length > 0) { throw new SEMObjectOnlineServiceDownloadException(adGroups != null ? adGroups.Cast<SEMObjectBase>() : null, se); }

                        // Each adgroup is attached to its fetched campaign by campaignId. First
                        // throws InvalidOperationException when no campaign matches, and the outer
                        // catch logs and rethrows it.
                        foreach (AdgroupType adGroup in adGroups)
                        {
                            phoenixAdgroups.AddRange(ConvertAdGroups(phoenixCampaigns.Where(c => c.ID == adGroup.campaignId).First(), adGroup));
                        }
                        changedAdGroups = phoenixAdgroups;
                    }
                    else
                    {
                        // With no adgroup left to fetch, keywords and ads are never queried,
                        // although adgroup deletions stay recorded.
                        return; //nothing new or changed 
                    }
                }
                else
                {
                    return; //nothing new or changed 
                }

                // now get keyword and ad data
                ChangedItemType[] changedKeywordIds;
                ChangedItemType[] changedAdIds;

                // One call returns changed keyword ids and changed ad ids together, limited to the
                // fetched adgroups. Unlike the levels above, an empty result here does not end the
                // method early.
                bulkJobService.getChangedItemId(startTime, true, 5, true, 
                    changedAdGroups.Select(adgr => adgr.ID).Distinct().ToArray(), //specified adgroup
                    out serverTime, out hasMore, out changedKeywordIds, out changedAdIds);

                // check return
                CheckResHeaderAndThrow(bulkJobService.ResHeaderValue, sb, se);
                if (sb.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, se);
                }

                //1.   getDeltaKeyword
                if (changedKeywordIds != null && changedKeywordIds.Length > 0)
                {
                    List<ChangedItemType> changedItems = new List<ChangedItemType>();
                    List<ChangedItemType> removed = new List<ChangedItemType>();
                    foreach (var kwId in changedKeywordIds)
                    {
                        // For keywords and ads the deletion operator code is 8.
                        if (kwId.@operator != 8) // not delete
                        {
                            changedItems.Add(kwId);
                        }
                        else
                        {
                            removed.Add(kwId);
                        }
                    }

                    for (int i = 0; i < changedItems.Count; i++)
                    {
                        // A changed keyword is dropped when a deleted entry has the same itemId
                        // and adgroupId, not merely the same id.
                        if (removed.Exists(kw => kw.itemId == changedItems[i].itemId && kw.adgroupId == changedItems[i].adgroupId))
                        {
                            changedItems.Remove(changedItems[i]);
                            i--;
                        }
                    }

                    if (removed.Count > 0)
                    {
                        // Deletions are reported by each entry's id field, with duplicates
                        // removed.
                        deleteObjectIds.Add(SEMObjectDetailType.keyword, removed.Select(kw => kw.id).Distinct().ToArray());
                    }

                    if (changedItems.Count > 0)
                    {
                        var keywordService = GetKeywordService(account.ParentUser);
                        //get the keywords
                        KeywordType[] keywords = this.DoFunctionCall(() =>
                        {
                            // Keywords are fetched by the id field of the surviving entries. The
                            // trailing arguments are passed through as they stand.
                            return keywordService.getKeywordByKeywordId(changedItems.Select(kw => kw.id).Distinct().ToArray(), 0, false);
                        });
                        // check return
                        CheckResHeaderAndThrow(keywordService.ResHeaderValue, sb, se);
                        if (sb.Length > 0)
                        {
                            throw new SEMObjectOnlineServiceDownloadException(keywords != null ? keywords.Cast<SEMObjectBase>() : null, se);
                        }

                        List<PhoenixOrderItem> phoenixKeywords = new List<PhoenixOrderItem>();

                        foreach (KeywordType keyword in keywords)
                        {
                            // Each keyword must belong to one of the adgroups fetched above.
                            // Otherwise First throws and the whole download fails.
                            phoenixKeywords.AddRange(ConvertKeywords(phoenixAdgroups.Where(c => c.ID == keyword.adgroupId).First(), keyword));
                        }
                        changedKeywords = phoenixKeywords;
                    }
                }

                //2.  getDeltaCreativeAd
                if (changedAdIds != null && changedAdIds.Length > 0)
                {
                    // Ads follow the same steps as keywords: split on operator 8, filter on itemId
                    // and adgroupId, then record deletions by id.
                    List<ChangedItemType> changedItems = new List<ChangedItemType>();
                    List<ChangedItemType> removed = new List<ChangedItemType>();
                    foreach (var adId in changedAdIds)
                    {
                        if (adId.@operator != 8) // not delete
                        {
                            changedItems.Add(adId);
                        }
                        else
                        {
                            removed.Add(adId);
                        }
                    }

                    for (int i = 0; i < changedItems.Count; i++)
                    {
                        // The match requires both itemId and adgroupId to be equal, so a deletion
                        // in another adgroup does not drop a changed ad.
                        if (removed.Exists(ad => ad.itemId == changedItems[i].itemId && ad.adgroupId == changedItems[i].adgroupId))
                        {
                            changedItems.Remove(changedItems[i]);
                            i--;
                        }
                    }

                    if (removed.Count > 0)
                    {
                        deleteObjectIds.Add(SEMObjectDetailType.ad, removed.Select(ad => ad.id).Distinct().ToArray());
                    }
                    
                    if (changedItems.Count > 0)
                    {
                        var adService = GetCreativeService(account.ParentUser);
                        //get the ads
                        CreativeType[] ads = this.DoFunctionCall(() =>
                        {
                            // Ads are fetched by the id field of the surviving entries, with
                            // duplicates removed.
                            return adService.getCreativeByCreativeId(changedItems.Select(kw => kw.id).Distinct().ToArray(), 0, false);
                        });
                        // check return
                        CheckResHeaderAndThrow(adService.ResHeaderValue, sb, se);
                        if (sb.Length > 0)
                        {
                            throw new SEMObjectOnlineServiceDownloadException(ads != null ? ads.Cast<SEMObjectBase>() : null, se);
                        }

                        List<PhoenixAd> phoenixAds = new List<PhoenixAd>();

                        foreach (CreativeType ad in ads)
                        {
                            // Each ad is attached to its fetched adgroup. A missing adgroup makes
                            // First throw, and the outer catch logs and rethrows that.
                            phoenixAds.AddRange(ConvertAds(phoenixAdgroups.Where(c => c.ID == ad.adgroupId).First(), ad));
                        }
                        changedAds = phoenixAds;
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure, including the download exceptions thrown above, is logged and
                // then rethrown with its original stack.
                Logger.WriterLog(e);
                throw;
            }
        }
    }
}
