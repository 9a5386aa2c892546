/*
 * Downloads the child objects of a parent from the remote services and converts them into
 * SEMObjectBase results. The parent-based overload works out which child ids to load: account
 * info, campaign ids, ad group ids by campaign, or keyword and ad ids by group or from a recorded
 * per-campaign change list. It then passes those ids to the id-list overload, which fetches
 * details for each object type and converts them with the parent attached. Both overloads first
 * set the service factory access key from the parent user. Each service call is followed by a
 * CheckResHeaderAndThrow call that shares a StringBuilder and a SearchEngineException; a non-empty
 * StringBuilder afterwards makes the method throw a download or login exception that still carries
 * whatever objects were obtained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using Keyword = VeldaBex.Concert.Fenvitor.EvriTo.Entity.NativeKeyword;
using Creative = VeldaBex.Concert.Fenvitor.EvriTo.Entity.NativeCreative;
using VeldaBex.Logging;

namespace VeldaBex.Concert.Fenvitor.DradaLia
{
    public sealed partial class DradaLia : VeldaBex.Concert.SEMObjects.ISEMOnlineService
    {
        /// <summary>
        /// Fetches full details for the given ids of one child type and converts them with the
        /// parent attached. Null or empty ids return an empty array before any service call. The
        /// account type ignores ids and goes to the parent-based overload.
        /// </summary>
        public IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType, IEnumerable<long> ids)
        {
            if (ids == null || ids.Count() == 0)
                return new SEMObjectBase[] { };
            // idsList is captured by the service lambdas below, and its count presizes the result
            // list.
            List<long> idsList = ids.ToList();
            List<SEMObjectBase> lstSEM = new List<SEMObjectBase>(idsList.Count);

            // failureString and queryEx are passed to CheckResHeaderAndThrow. A non-empty
            // failureString after that call signals that the service reported failures, and
            // queryEx is the inner exception the thrown download exception carries.
            StringBuilder failureString = new StringBuilder();
            SearchEngineException queryEx = new SearchEngineException();

            // The access key comes from the account's parent user, or from parent itself when no
            // account is given. A parent that is not a FenvitorUser is passed as null.
            UpdateServiceFactoryAccessKey(((account == null ? parent : account.Parent) as FenvitorUser), false);

            switch (childObjectType)
            {
                case SEMObjectDetailType.FenvitorAccount:
                    return GetChildObjects(account, parent, childObjectType);
                case SEMObjectDetailType.FenvitorCampaign:
                    // The service's Failures collection is read only after DoFunctionCall returns,
                    // so the check must follow the call it describes.
                    var campaisignList = DoFunctionCall(() => ServiceFactory.CampaignService.GetInfoByIdList(idsList));
                    CheckResHeaderAndThrow(ServiceFactory.CampaignService.Failures, failureString, queryEx);
                    // Converted objects are added before the failure test so that a partial
                    // download still reaches the caller inside the exception.
                    lstSEM.AddRange(ConvertCampaign(parent, campaisignList.ToArray()).Cast<SEMObjectBase>().ToList());
                    if (failureString.Length > 0)
                    {
                        failureString.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(lstSEM.Cast<SEMObjectBase>(), queryEx);
                    }

                    return lstSEM.Cast<SEMObjectBase>();
                case SEMObjectDetailType.FenvitorAdGroup:
                    var groupSEMs = DoFunctionCall(() => ServiceFactory.GroupService.GetInfoByIdList(idsList));
                    CheckResHeaderAndThrow(ServiceFactory.GroupService.Failures, failureString, queryEx);
                    lstSEM.AddRange(ConvertAdGroups(parent, groupSEMs).Cast<SEMObjectBase>().ToList());
                    if (failureString.Length > 0)
                    {
                        failureString.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(lstSEM.Cast<SEMObjectBase>(), queryEx);
                    }
                    // Unlike the other cases, an empty ad group result returns a fresh empty array
                    // instead of the empty list.
                    return lstSEM.Count > 0 ? lstSEM.Cast<SEMObjectBase>() : new SEMObjectBase[] { };
                case SEMObjectDetailType.FenvitorKeyword:
                    var keywordSEMs = DoFunctionCall(() => ServiceFactory.KeywordService.GetInfoByIdList(idsList));
                    CheckResHeaderAndThrow(ServiceFactory.KeywordService.Failures, failureString, queryEx);
                    lstSEM.AddRange(ConvertKeywords(parent, keywordSEMs).Cast<SEMObjectBase>());
                    if (failureString.Length > 0)
                    {
                        failureString.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(lstSEM.Cast<SEMObjectBase>(), queryEx);
                    }
                    return lstSEM.Cast<SEMObjectBase>();
                case SEMObjectDetailType.FenvitorAd:
                    var creativeSEMs = DoFunctionCall(() => ServiceFactory.CreativeService.GetInfoByIdList(idsList));
                    CheckResHeaderAndThrow(ServiceFactory.CreativeService.Failures, failureString, queryEx);
                    lstSEM.AddRange(ConvertAds(parent, creativeSEMs).Cast<SEMObjectBase>());
                    if (failureString.Length > 0)
                    {
                        failureString.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(lstSEM.Cast<SEMObjectBase>(), queryEx);
                    }
                    return lstSEM.Cast<SEMObjectBase>();
                case SEMObjectDetailType.FenvitorSublinkAd://子链
                    // Sublink ads follow the same fetch, check, convert and throw sequence as the
                    // other types.
                    var sublinkAdSEMs = DoFunctionCall(() => ServiceFactory.SublinkService.GetInfoByIdList(idsList));
                    CheckResHeaderAndThrow(ServiceFactory.SublinkService.Failures, failureString, queryEx);
                    lstSEM.AddRange(ConvertSublinkAds(parent, sublinkAdSEMs).Cast<SEMObjectBase>());
                    if (failureString.Length > 0)
                    {
                        failureString.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(lstSEM.Cast<SEMObjectBase>(), queryEx);
                    }
                    return lstSEM.Cast<SEMObjectBase>();
                default:
                    // Types with no detail fetch in this switch raise NotImplementedException.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Resolves the child ids under parent and returns their converted objects, mostly by
        /// handing them to the id-list overload. parent must be non-null because its ID is read at
        /// once. That ID is the single id used by the ad group, keyword and ad loops. Example: a
        /// parent with ID 42 gives parentIds {42}, so ad groups are listed for campaign 42.
        /// </summary>
        public IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType)
        {
            StringBuilder failureString = new StringBuilder();
            SearchEngineException queryEx = new SearchEngineException();
            long[] parentIds = new long[] { parent.ID };
            // Old AccountService failures are cleared first, so the check after the access key
            // update reflects only that update. Any failure there is reported as a login exception
            // for the account.
            if (ServiceFactory.AccountService.Failures != null && ServiceFactory.AccountService.Failures.Count > 0)
            {
                ServiceFactory.AccountService.Failures.Clear();
            }
            UpdateServiceFactoryAccessKey(((account == null ? parent : account.Parent) as FenvitorUser), false);
            CheckResHeaderAndThrow(ServiceFactory.AccountService.Failures, failureString, queryEx);
            if (failureString.Length > 0)
            {
                failureString.Remove(0, 2);
                throw new SEMObjectOnlineServiceLoginException(new SEMAccountBase[] { account }, queryEx);
            }

            switch (childObjectType)
            {
                case SEMObjectDetailType.FenvitorAccount:

                    // Account info and excluded IPs come from two calls, and failures from either
                    // are collected by the single check that follows.
                    var nativeAccount = DoFunctionCall(() => ServiceFactory.AccountService.GetAccountInfo());
                    var excludeIps = DoFunctionCall(() => ServiceFactory.AccountService.GetExcludeIp());
                    CheckResHeaderAndThrow(ServiceFactory.AccountService.Failures, failureString, queryEx);
                    var nq3Account = ConvertAccount(nativeAccount, excludeIps.ToArray());
                    nq3Account.ParentUser = parent as FenvitorUser;
                    // RQuota takes the remaining quota from the last response header, or -1 when
                    // there is no header; for example, a null ResHeader gives RQuota = -1.
                    nq3Account.RQuota = ServiceFactory.AccountService.ResHeader == null ? -1 : ServiceFactory.AccountService.ResHeader.QuotaRemain;
                    if (failureString.Length > 0)
                    {
                        failureString.Remove(0, 2);
                        // The converted account still travels inside the login exception, so the
                        // caller gets it despite the failures.
                        throw new SEMObjectOnlineServiceLoginException(new SEMObjectBase[] { nq3Account }, queryEx);
                    }
                    return new SEMObjectBase[] { nq3Account };
                case SEMObjectDetailType.FenvitorCampaign:
                    var campaignIds = DoFunctionCall(() => ServiceFactory.AccountService.GetCampaignIdList());
                    CheckResHeaderAndThrow(ServiceFactory.AccountService.Failures, failureString, queryEx);
                    if (failureString.Length > 0)
                    {
                        failureString.Remove(0, 2);
                        // On failure the detail download still runs for the listed ids, and its
                        // result becomes the exception's payload. That nested call can itself
                        // throw first.
                        throw new SEMObjectOnlineServiceDownloadException(GetChildObjects(account, parent, childObjectType, campaignIds), queryEx);
                    }
                    else
                    {
                        if (campaignIds != null && campaignIds.Count > 0)
                        {
                            return GetChildObjects(account, parent, childObjectType, campaignIds);
                        }
                        else
                        {
                            return new SEMObjectBase[] { };
                        }

                    }
                case SEMObjectDetailType.FenvitorAdGroup:
                    var allGroupIds = new List<long>();
                    foreach (var id in parentIds)
                    {
                        // The parent is treated as a campaign here: its ID names the campaign
                        // whose ad group ids are listed.
                        allGroupIds.AddRange(DoFunctionCall(() => ServiceFactory.GroupService.GetIdListByCampaignId(id, null, null)));
                    }
                    CheckResHeaderAndThrow(ServiceFactory.GroupService.Failures, failureString, queryEx);
                    if (failureString.Length > 0)
                    {
                        failureString.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(GetChildObjects(account, parent, childObjectType, allGroupIds), queryEx);
                    }
                    else
                    {
                        if (allGroupIds.Count > 0)
                        {
                            return GetChildObjects(account, parent, childObjectType, allGroupIds);
                        }
                        else
                        {
                            return new SEMObjectBase[] { };
                        }
                    }
                case SEMObjectDetailType.FenvitorKeyword:
                    // With IsOverWrite false, only keywords recorded as changed are downloaded;
                    // otherwise every keyword under the ad group is listed and fetched.
                    if (IsOverWrite == false)
                    {
                        // parent is an ad group here, so ParentID is its campaign. A true download
                        // status for that campaign stops the method with an exception.
                        if (GetCampaignDownloadStatus(parent.ParentID) == true)
                            throw new Exception("error occured while download changes history ");

                        ChangedItemsForCampaign q3campaign;
                        // A campaign without a change entry yields no keywords. An ad group
                        // without an entry in AdGroupKeywordIds yields an empty array, which the
                        // id-list overload turns into an empty result.
                        CampaignChangedList.TryGetValue(parent.ParentID, out q3campaign);
                        if (q3campaign != null)
                        {
                            long[] q3groupkeywordIds = null;
                            List<long> q3keywordIdslist = null;
                            if (q3campaign.AdGroupKeywordIds.TryGetValue(parent.ID, out q3keywordIdslist) == true)
                            {
                                q3groupkeywordIds = q3keywordIdslist.ToArray();
                            }
                            else
                            {
                                q3groupkeywordIds = new long[] { };
                            }
                            return GetChildObjects(account, parent, childObjectType, q3groupkeywordIds);

                        }
                        else
                        {
                            return new SEMObjectBase[] { };
                        }
                    }
                    else
                    {
                        var allKeywordIds = new List<long>();
                        // The first attempt lists the ids and fetches keyword details directly.
                        // Any exception in this block, including the download exception thrown
                        // inside it, is caught, logged and followed by the fallback below.
                        try
                        {
                            foreach (var id in parentIds)
                            {
                                allKeywordIds.AddRange(DoFunctionCall(() => ServiceFactory.KeywordService.GetIdListByGroupId(id, null, null)));
                            }
                            var allKeywords = DoFunctionCall(() => ServiceFactory.KeywordService.GetInfoByIdList(allKeywordIds));

                            CheckResHeaderAndThrow(ServiceFactory.KeywordService.Failures, failureString, queryEx);

                            if (failureString.Length > 0)
                            {
                                failureString.Remove(0, 2);
                                throw new SEMObjectOnlineServiceDownloadException(ConvertKeywords(parent, allKeywords).Cast<SEMObjectBase>().Cast<SEMObjectBase>(), queryEx);
                            }
                            if (allKeywords != null)
                            {

                                return ConvertKeywords(parent, allKeywords).Cast<SEMObjectBase>().Cast<SEMObjectBase>();
                            }
                            else
                            {
                                return new SEMObjectBase[] { };
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.WriterLog(ex, "FenvitorKeywordDownloadError");
                        }
                        // The fallback resets the ids and failureString and lists the ids again.
                        // It then leaves the detail fetch and conversion to the id-list overload,
                        // which sets the access key again and does its own failure check.
                        allKeywordIds.Clear();
                        failureString.Length = 0;
                        foreach (var id in parentIds)
                        {
                            allKeywordIds.AddRange(DoFunctionCall(() => ServiceFactory.KeywordService.GetIdListByGroupId(id, null, null)));
                        }
                        CheckResHeaderAndThrow(ServiceFactory.KeywordService.Failures, failureString, queryEx);

                        if (failureString.Length > 0)
                        {
                            failureString.Remove(0, 2);
                            throw new SEMObjectOnlineServiceDownloadException(GetChildObjects(account, parent, childObjectType, allKeywordIds).Cast<SEMObjectBase>(), queryEx);
                        }
                        if (allKeywordIds != null)
                        {
                            return GetChildObjects(account, parent, childObjectType, allKeywordIds).Cast<SEMObjectBase>();
                        }
                        else
                        {
                            return new SEMObjectBase[] { };
                        }
                    }
                case SEMObjectDetailType.FenvitorAd:
                    {
                        // Uses the same change-list filter as keywords, except that a campaign
                        // with no change entry falls through to the full download below instead of
                        // returning empty.
                        if (IsOverWrite == false)
                        {
                            if (GetCampaignDownloadStatus(parent.ParentID) == true)
                                throw new Exception("error occured while download changes history ");
                            ChangedItemsForCampaign q3campaign;
                            CampaignChangedList.TryGetValue(parent.ParentID, out q3campaign);

                            if (q3campaign != null)
                            {
                                long[] q3adgroupCreativeIds = null;
                                List<long> q3creativeIdslist = null;
                                if (q3campaign.AdGroupAdIds.TryGetValue(parent.ID, out q3creativeIdslist) == true)
                                {
                                    q3adgroupCreativeIds = q3creativeIdslist.ToArray();
                                }
                                else
                                {
                                    q3adgroupCreativeIds = new long[] { };
                                }

                                // An empty change list returns an empty array here without calling
                                // the id-list overload.
                                if (q3adgroupCreativeIds.Length > 0)
                                {
                                    return GetChildObjects(account, parent, childObjectType, q3adgroupCreativeIds);
                                }
                                else
                                {
                                    return new SEMObjectBase[] { };
                                }
                            }
                        }

                        var adIds = new List<long>();
                        // Uses the same two-stage pattern as keywords: a direct fetch whose
                        // exceptions, including the download exception thrown here, are logged,
                        // then a fallback through the id-list overload.
                        try
                        {
                            foreach (var id in parentIds)
                            {
                                adIds.AddRange(DoFunctionCall(() => ServiceFactory.CreativeService.GetIdListByGroupId(id, null)));
                            }
                            var allCreatives = DoFunctionCall(() => ServiceFactory.CreativeService.GetInfoByIdList(adIds));

                            CheckResHeaderAndThrow(ServiceFactory.CreativeService.Failures, failureString, queryEx);
                            if (failureString.Length > 0)
                            {
                                failureString.Remove(0, 2);
                                throw new SEMObjectOnlineServiceDownloadException(ConvertAds(parent, allCreatives).Cast<SEMObjectBase>().Cast<SEMObjectBase>(), queryEx);
                            }
                            if (allCreatives != null)
                            {
                                return ConvertAds(parent, allCreatives).Cast<SEMObjectBase>().Cast<SEMObjectBase>();

                            }
                            else
                            {
                                return new SEMObjectBase[] { };
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.WriterLog(ex, "FenvitorAdDownloadError");
                        }
                        // Clearing adIds first keeps ids from the failed attempt out of the retry
                        // list.
                        adIds.Clear();
                        failureString.Length = 0;
                        foreach (var id in parentIds)
                        {
                            adIds.AddRange(DoFunctionCall(() => ServiceFactory.CreativeService.GetIdListByGroupId(id, null)));
                        }
                        CheckResHeaderAndThrow(ServiceFactory.CreativeService.Failures, failureString, queryEx);
                        if (failureString.Length > 0)
                        {
                            failureString.Remove(0, 2);
                            throw new SEMObjectOnlineServiceDownloadException(GetChildObjects(account, parent, childObjectType, adIds), queryEx);
                        }
                        // An empty id list returns an empty array without another service call.
                        if (adIds != null && adIds.Count > 0)
                        {
                            return GetChildObjects(account, parent, childObjectType, adIds);
                        }
                        else
                        {
                            return new SEMObjectBase[] { };
                        }
                    }

                // Sublink ads have no parent-based path in this switch, so they and any other
                // unlisted type raise NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
