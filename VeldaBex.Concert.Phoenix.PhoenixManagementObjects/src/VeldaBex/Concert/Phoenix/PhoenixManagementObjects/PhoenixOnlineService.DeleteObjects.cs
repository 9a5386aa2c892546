/*
 * Deletes and fetches campaigns, ad groups, keywords and creatives at the Phoenix ad engine,
 * choosing the engine service from the object detail type. DeleteObjects sends every ID in one
 * request. It folds engine-reported failures, SOAP faults or other exceptions into one
 * SEMObjectOnlineServiceException, which carries the failed objects, the joined messages and a
 * SearchEngineException. GetChildObject wraps GetChildObjects for a single ID. GetChildObjects
 * fetches records by ID, converts them to SEM objects and, when the response header left error
 * text behind, throws a download exception carrying what was converted. Both methods build
 * messages with a "\r\n" prefix each and strip the first two characters before throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Concert.StringManagement;
using com.phoenix.vLatest;
using System.Web.Services.Protocols;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {

        /// <summary>
        /// Delete SEM objects (campaigns, ad groups, keywords or creatives) at the ad engine.
        /// The caller should catch the SEMObjectOnlineServiceException and use the FailedObjects
        /// property which will return all SEMObjects that failed to be deleted.
        /// </summary>
        /// <param name="account">The SEMAccount itself</param>
        /// <param name="parent">The parent SEMObject</param>
        /// <param name="objects">The SEMObjects to delete</param>
        public void DeleteObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {
            // A null sequence is treated as nothing to delete: the method returns without calling
            // the engine or throwing.
            if (objects == null)
            {
                return;
            }
            // Copies the sequence so it is enumerated only once; the count check, the ID array and
            // the failure loops all work on this list. An empty list returns before any service is
            // created.
            var list = new List<SEMObjectBase>(objects);
            if (list.Count == 0)
            {
                return;
            }
            // The first element alone decides which engine service handles the whole batch. The
            // other elements are not checked, so every ID goes to that one delete call.
            SEMObjectDetailType objectDetailType = list[0].ObjectDetailType;
            // Maps each failed object to its failures; only the keys are used for the exception.
            // Dictionary.Add throws ArgumentException on a key already present, so the same object
            // listed twice would raise that inside the catch loops.
            var failedObjects = new Dictionary<SEMObjectBase, List<Failure>>(list.Count);
            // Each failure message is appended with a leading "\r\n". A non-empty builder is what
            // signals that deletion failed and an exception must be thrown.
            var errorInfo = new StringBuilder(1024);
            // Collects one SearchEngineError per failed object and is passed as the inner detail
            // of the thrown exception.
            var sblException = new SearchEngineException();
            switch (objectDetailType)
            {
                // Deleting an ad engine account is not supported and throws before any service
                // call.
                case SEMObjectDetailType.AdEngineAccount:
                    throw new NotImplementedException();
                case SEMObjectDetailType.Campaign:
                    // The "as" cast yields null when ParentUser is not a PhoenixUser; that null is
                    // passed on to GetCampaignService.
                    var campaignService = GetCampaignService(account.ParentUser as PhoenixUser);
                    int campaignsDeleted = 0;
                    bool campaignResult = true;
                    try
                    {
                        // All IDs go in one request. Only the reported deleted count decides the
                        // next step: for example, 3 IDs with campaignsDeleted 2 leads to header
                        // errors being collected.
                        campaignService.deleteCampaign(list.Select(x => x.ID).ToArray(), out campaignsDeleted, out campaignResult);
                        // Campaign deletion is treated as failed when the engine reports fewer
                        // deleted than requested, so a partial deletion of several campaigns also
                        // reaches CollectErrorMessage. Per-object failures then come from the
                        // response header.
                        if (campaignsDeleted < list.Count)
                        {
                            CollectErrorMessage(campaignService.ResHeaderValue, failedObjects, sblException, errorInfo, list);
                        }
                    }
                    catch (SoapException exc)
                    {
                        // Receives the fault code parsed as an integer. A non-numeric code name
                        // such as "Client" fails the parse and gives -1, while a name like "1001"
                        // gives 1001.
                        var errorCode = -1;
                        errorInfo.Append("\r\n").Append(exc.Message);
                        // A SOAP fault fails the whole request, so every object in the batch is
                        // recorded as failed, each with its name, ID, local status and detail
                        // type.
                        foreach (var failedObject in list)
                        {
                            failedObjects.Add(failedObject, null);
                            sblException.AddError(new SearchEngineError {Message = exc.Message, ErrorCode = int.TryParse(exc.Code.Name, out errorCode) ? errorCode : -1 }
                                                  , new SearchEngineErrorObject { Name = failedObject.Name, Id = failedObject.ID, ObjectStatus = (int)failedObject.LocalStatus, DetailType = (int) failedObject.ObjectDetailType });
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any other exception also marks every object failed, but with the fixed
                        // code 447702 and no error object attached.
                        errorInfo.Append("\r\n").Append(exc.Message);
                        foreach (var failedObject in list)
                        {
                            failedObjects.Add(failedObject, null);
                            sblException.AddError(new SearchEngineError { Message = exc.Message, ErrorCode = 447702 }, null);
                        }
                    }
                    // Example: messages "A" and "B" give "\r\nA\r\nB". Removing two characters
                    // leaves "A\r\nB", the text passed to the exception.
                    if (errorInfo.Length > 0)
                    {
                        errorInfo.Remove(0, 2);
                        // The keys of failedObjects become the FailedObjects of the exception that
                        // the caller is expected to catch.
                        throw new SEMObjectOnlineServiceException(failedObjects.Select(obj => obj.Key), errorInfo.ToString(), sblException);
                    }
                    break;
                case SEMObjectDetailType.AdGroup:
                    // Ad groups follow the same pattern as campaigns. deleteAdgroup returns no
                    // count, so header errors are always collected after the call.
                    var adgroupService = GetAdgroupService(account.ParentUser as PhoenixUser);
                    try
                    {
                        adgroupService.deleteAdgroup(list.Select(x => x.ID).ToArray());
                        // Runs after every successful ad group delete call, so any error listed in
                        // the response header becomes a per-object failure.
                        CollectErrorMessage(adgroupService.ResHeaderValue, failedObjects, sblException, errorInfo, list);
                    }
                    catch (SoapException exc)
                    {
                        var errorCode = -1;
                        errorInfo.Append("\r\n").Append(exc.Message);
                        foreach (var failedObject in list)
                        {
                            failedObjects.Add(failedObject, null);
                            sblException.AddError(new SearchEngineError { Message = exc.Message, ErrorCode = int.TryParse(exc.Code.Name, out errorCode) ? errorCode : -1 }
                                                  , new SearchEngineErrorObject { Name = failedObject.Name, Id = failedObject.ID, ObjectStatus = (int)failedObject.LocalStatus, DetailType = (int)failedObject.ObjectDetailType });
                        }
                    }
                    catch (Exception exc)
                    {
                        // Non-SOAP exceptions again mark the whole batch failed with code 447702.
                        errorInfo.Append("\r\n").Append(exc.Message);
                        foreach (var failedObject in list)
                        {
                            failedObjects.Add(failedObject, null);
                            sblException.AddError(new SearchEngineError { Message = exc.Message, ErrorCode = 447702 }, null);
                        }
                    }
                    // Same stripping of the first "\r\n" as for campaigns before throwing.
                    if (errorInfo.Length > 0)
                    {
                        errorInfo.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects.Select(obj => obj.Key), errorInfo.ToString(), sblException);
                    }
                    break;
                case SEMObjectDetailType.Keyword:
                    // Keywords, like ad groups, have no deleted count, so CollectErrorMessage
                    // always inspects the response header.
                    var keywordService = GetKeywordService(account.ParentUser as PhoenixUser);
                    try
                    {
                        // All keyword IDs are sent in a single request; a fault fails the whole
                        // batch.
                        keywordService.deleteKeyword(list.Select(x => x.ID).ToArray());
                        CollectErrorMessage(keywordService.ResHeaderValue, failedObjects, sblException, errorInfo, list);
                    }
                    catch (SoapException exc)
                    {
                        var errorCode = -1;
                        errorInfo.Append("\r\n").Append(exc.Message);
                        foreach (var failedObject in list)
                        {
                            failedObjects.Add(failedObject, null);
                            sblException.AddError(new SearchEngineError { Message = exc.Message, ErrorCode = int.TryParse(exc.Code.Name, out errorCode) ? errorCode : -1 }
                                                  , new SearchEngineErrorObject { Name = failedObject.Name, Id = failedObject.ID, ObjectStatus = (int)failedObject.LocalStatus, DetailType = (int)failedObject.ObjectDetailType });
                        }
                    }
                    catch (Exception exc)
                    {
                        errorInfo.Append("\r\n").Append(exc.Message);
                        foreach (var failedObject in list)
                        {
                            failedObjects.Add(failedObject, null);
                            sblException.AddError(new SearchEngineError { Message = exc.Message, ErrorCode = 447702 }, null);
                        }
                    }
                    // Throws only if the header or an exception produced error text; otherwise the
                    // switch ends normally.
                    if (errorInfo.Length > 0)
                    {
                        errorInfo.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects.Select(obj => obj.Key), errorInfo.ToString(), sblException);
                    }
                    break;
                case SEMObjectDetailType.Creative:
                    // Creatives follow the campaign pattern: a count is returned and header errors
                    // are collected only when it falls short.
                    var creativeService = GetCreativeService(account.ParentUser as PhoenixUser);
                    try
                    {
                        int countDeleted = 0;
                        bool creativeResult = true;
                        // Example: 5 creative IDs with countDeleted 5 skip CollectErrorMessage
                        // entirely, so header errors are not read.
                        creativeService.deleteCreative(list.Select(x => x.ID).ToArray(), out countDeleted, out creativeResult);
                        // As for campaigns, header errors are collected when the engine reports
                        // fewer deleted than requested.
                        if (countDeleted < list.Count)
                        {
                            CollectErrorMessage(creativeService.ResHeaderValue, failedObjects, sblException, errorInfo, list);
                        }
                    }
                    catch (SoapException exc)
                    {
                        var errorCode = -1;
                        errorInfo.Append("\r\n").Append(exc.Message);
                        foreach (var failedObject in list)
                        {
                            failedObjects.Add(failedObject, null);
                            sblException.AddError(new SearchEngineError { Message = exc.Message, ErrorCode = int.TryParse(exc.Code.Name, out errorCode) ? errorCode : -1 }
                                                  , new SearchEngineErrorObject { Name = failedObject.Name, Id = failedObject.ID, ObjectStatus = (int)failedObject.LocalStatus, DetailType = (int)failedObject.ObjectDetailType });
                        }
                    }
                    catch (Exception exc)
                    {
                        errorInfo.Append("\r\n").Append(exc.Message);
                        foreach (var failedObject in list)
                        {
                            failedObjects.Add(failedObject, null);
                            sblException.AddError(new SearchEngineError { Message = exc.Message, ErrorCode = 447702 }, null);
                        }
                    }
                    // Same throw pattern as the other detail types, with the failed creatives as
                    // keys.
                    if (errorInfo.Length > 0)
                    {
                        errorInfo.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects.Select(obj => obj.Key), errorInfo.ToString(), sblException);
                    }
                    break;
                default:
                    // Any other detail type is not supported and throws without calling the
                    // engine.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Get A SEM Object From AdEngine without children objects (KeywordText, CreativeTitle...etc)
        /// </summary>
        /// <param name="account">The AdEngine Account</param>
        /// <param name="parent">The parent SEMObject</param>
        /// <param name="childObjectType">The SEMObjectType</param>
        /// <param name="childObjectId">The id of this SEMObject</param>
        /// <returns></returns>
        public SEMObjectBase GetChildObject(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType, long childObjectId)
        {
            // Wraps the single ID in a one-element array so the batch lookup and its error
            // handling are reused.
            var children = GetChildObjects(account, parent, childObjectType, new long[] { childObjectId });
            // A null or empty result becomes null rather than an exception; otherwise the first
            // converted object is returned.
            if (children == null || children.Count() == 0)
            {
                return null;
            }
            return children.FirstOrDefault();
        }

        /// <summary>
        /// Get list of SEM Objects From AdEngine without children objects (KeywordText, CreativeTitle...etc)
        /// </summary>
        /// <param name="account">The AdEngine Account</param>
        /// <param name="parent">The parent SEMObject</param>
        /// <param name="childObjectType">The SEMObjectType</param>
        /// <param name="ids">The ids of these SEMObjects</param>
        /// <returns></returns>
        public IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType, IEnumerable<long> ids)
        {
            // Null or empty IDs return an empty array at once, with no service call.
            if (ids == null || ids.Count() == 0)
            {
                return new SEMObjectBase[0];
            }
            // Materializes the IDs once so each case can build its request array from the list.
            var idsList = ids.ToList();
            var objects = new List<SEMObjectBase>(idsList.Count);
            var errorInfo = new StringBuilder();
            var sblException = new SearchEngineException();
            switch (childObjectType)
            {
                case SEMObjectDetailType.AdEngineAccount:
                    // For ad engine accounts the IDs are ignored and the lookup is delegated to
                    // the three-argument GetChildObjects overload.
                    return GetChildObjects(account, parent, childObjectType);
                case SEMObjectDetailType.Campaign:
                    // A direct cast: an account that is not a PhoenixAccount throws
                    // InvalidCastException here, before any request is sent.
                    var campaignService = GetCampaignService(((PhoenixAccount)account).ParentUser);
                    var phoenixCampaigns = DoFunctionCall(() => campaignService.getCampaignByCampaignId(idsList.ToArray()));
                    // The response header is checked before the engine records are converted;
                    // error text added to errorInfo by this call is tested below.
                    CheckResHeaderAndThrow(campaignService.ResHeaderValue, errorInfo, sblException);
                    objects.AddRange(ConvertCampaign(parent, phoenixCampaigns).Cast<SEMObjectBase>().ToList());
                    if (errorInfo.Length > 0)
                    {
                        errorInfo.Remove(0, 2);
                        // The download exception still carries the objects converted so far, so a
                        // caller can keep what was fetched alongside the errors.
                        throw new SEMObjectOnlineServiceDownloadException(objects.Cast<SEMObjectBase>()
                                                                          , sblException);
                    }
                    return objects.Cast<SEMObjectBase>();
                case SEMObjectDetailType.AdGroup:
                    var adGroupService = GetAdgroupService(((PhoenixAccount)account).ParentUser);
                    var adGroups = DoFunctionCall(() => adGroupService.getAdgroupByAdgroupId(idsList.ToArray()));
                    CheckResHeaderAndThrow(adGroupService.ResHeaderValue, errorInfo, sblException);
                    // Ad group records are converted after the header check, as for campaigns.
                    objects.AddRange(ConvertAdGroups(parent, adGroups).Cast<SEMObjectBase>().ToList());
                    if (errorInfo.Length > 0)
                    {
                        errorInfo.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(objects.Cast<SEMObjectBase>()
                                                                          , sblException);
                    }
                    // When nothing was converted, a new empty array is returned instead of the
                    // empty list.
                    if (objects.Count > 0)
                    {
                        return objects.Cast<SEMObjectBase>();
                    }
                    return new SEMObjectBase[0];
                case SEMObjectDetailType.Keyword:
                    var keywordService = GetKeywordService(((PhoenixAccount)account).ParentUser);
                    var keywords = DoFunctionCall(() => keywordService.getKeywordByKeywordId(idsList.ToArray(), 0, true));
                    // Unlike campaigns and ad groups, keywords are converted before the response
                    // header is checked.
                    objects.AddRange(ConvertKeywords(parent, keywords).Cast<SEMObjectBase>());
                    CheckResHeaderAndThrow(keywordService.ResHeaderValue, errorInfo, sblException);
                    if (errorInfo.Length > 0)
                    {
                        errorInfo.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(objects.Cast<SEMObjectBase>()
                                                                          , sblException);
                    }
                    // Returns the converted keywords when the header left no error text.
                    return objects.Cast<SEMObjectBase>();
                case SEMObjectDetailType.Creative:
                    var CreativeService = GetCreativeService(((PhoenixAccount)account).ParentUser);
                    var ads = DoFunctionCall(() => CreativeService.getCreativeByCreativeId(idsList.ToArray(), 0, true));

                    // Creatives check the header before conversion, the same order as campaigns
                    // and ad groups.
                    CheckResHeaderAndThrow(CreativeService.ResHeaderValue, errorInfo, sblException);

                    objects.AddRange(ConvertAds(parent, ads).Cast<SEMObjectBase>());
                    if (errorInfo.Length > 0)
                    {
                        errorInfo.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(objects.Cast<SEMObjectBase>()
                                                                          , sblException);
                    }
                    // On success every converted creative is returned, in the order ConvertAds
                    // produced them.
                    return objects.Cast<SEMObjectBase>();
                default:
                    // Any other detail type throws NotImplementedException without calling the
                    // engine.
                    throw new NotImplementedException();
            }
        }
    }
}
