/*
 * Downloads a Phoenix account's objects either one level at a time through the account, campaign,
 * adgroup, keyword and creative services or in bulk as files, reads keyword quality, and uploads
 * keyword price changes. GetChildObjects handles one level per call: it asks a service for objects
 * or ids, checks the response header with CheckResHeaderAndThrow, and passes id lists to a
 * four-argument GetChildObjects overload. When IsOverWrite is false, keyword and ad downloads use
 * the ids recorded in CampaignChangedList. The file downloads share the bulkJobService and
 * allfilePath fields, so their steps must run in the order written. The upload methods turn each
 * object into a KeywordType, send it with updateKeyword and gather per-object errors into one
 * exception.
 */
using LumenWorks.Framework.IO.Csv;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;


using VeldaBex.Common;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Logging;
using com.phoenix.vLatest;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.Permission;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {
        /// <summary>
        /// Returns the children of one parent for the requested detail type; Account, Campaign,
        /// AdGroup, PPC and Ad are handled and every other type throws NotImplementedException.
        /// </summary>
        public IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType)
        {
            // sb and error are shared by the header checks in this call; a non-empty sb after
            // CheckResHeaderAndThrow is taken as a failure, and error is passed as the inner
            // exception.
            StringBuilder sb = new StringBuilder();
            SearchEngineException error = new SearchEngineException();
            // The adgroup, keyword and creative services take id arrays, so the single parent id
            // is wrapped; since only one id is sent, each result is read at index 0.
            long[] parentIds = new[] { parent.ID };
            switch (childObjectType)
            {
                case SEMObjectDetailType.Account:
                    // Here parent must be a PhoenixUser; the account object is built fresh from
                    // that user, not taken from the account argument.
                    PhoenixAccount pAccount = new PhoenixAccount(parent as PhoenixUser);
                    pAccount.LastDownloadDate = DateTime.Now;
                    pAccount.LocalStatus = SEMObjectStatus.Active;
                    var svc = GetAccountService(parent as PhoenixUser);
                    var accountInfo = DoFunctionCall(() =>
                    {
                        return svc.getAccountInfo(null);
                    });
                    CheckResHeaderAndThrow(svc.ResHeaderValue, sb, error);
                    if (sb.Length > 0)
                    {
                        sb.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(new SEMObjectBase[] { pAccount }, (Exception)error);
                    }
                    pAccount.NativeObject = accountInfo;
                    pAccount.Balance = accountInfo.balance;
                    // A budget of 0 is stored as null rather than 0; any other value is converted
                    // to float.
                    if (accountInfo.budget == 0) pAccount.Budget = null;
                    else
                        pAccount.Budget = Convert.ToSingle(accountInfo.budget);
                    pAccount.Cost = accountInfo.cost;
                    pAccount.Payment = accountInfo.payment;
                    pAccount.OpenDomains = accountInfo.openDomains;
                    pAccount.RegionTarget = accountInfo.regionTarget;
                    pAccount.ExcludeIp = accountInfo.excludeIp;
                    // Both quota values come from the response header of the getAccountInfo call
                    // above.
                    pAccount.SetQuota(svc.ResHeaderValue.quota);
                    pAccount.SetRQuota(svc.ResHeaderValue.rquota);
                    return new SEMObjectBase[] { pAccount };
                case SEMObjectDetailType.Campaign:
                    // account must be a PhoenixAccount; the service is obtained for its
                    // ParentUser.
                    var _svc = GetCampaignService((account as PhoenixAccount).ParentUser);
                    var campaignIds = DoFunctionCall(_svc.getAllCampaignId);
                    CheckResHeaderAndThrow(_svc.ResHeaderValue, sb, error);
                    if (sb.Length > 0)
                    {
                        sb.Remove(0, 2);
                        // On a header error the exception still carries the objects the overload
                        // builds from the returned ids, so the caller gets partial results with
                        // the error.
                        throw new SEMObjectOnlineServiceDownloadException(GetChildObjects(account, parent, childObjectType, campaignIds), (Exception)error);
                    }
                    // A null or empty id array yields an empty sequence without calling the
                    // overload.
                    if (campaignIds != null && campaignIds.Length != 0)
                        return GetChildObjects(account, parent, childObjectType, campaignIds);
                    else
                        return new SEMObjectBase[] { };
                case SEMObjectDetailType.AdGroup:
                    var adGrpSvc = GetAdgroupService((account as PhoenixAccount).ParentUser);
                    var campaignAdGroup = DoFunctionCall(() =>
                    {
                        return adGrpSvc.getAdgroupIdByCampaignId(parentIds);
                    });
                    CheckResHeaderAndThrow(adGrpSvc.ResHeaderValue, sb, error);
                    if (sb.Length > 0)
                    {
                        sb.Remove(0, 2);
                        // If the service returned nothing, the exception carries an empty array
                        // instead of partial objects.
                        throw new SEMObjectOnlineServiceDownloadException(campaignAdGroup != null ? GetChildObjects(account, parent, childObjectType, campaignAdGroup[0].adgroupIds) : new SEMObjectBase[0], (Exception)error);
                    }
                    if (campaignAdGroup == null)
                        return new SEMObjectBase[0];
                    return GetChildObjects(account, parent, childObjectType, campaignAdGroup[0].adgroupIds);
                case SEMObjectDetailType.PPC:
                    var keywordService = GetKeywordService((account as PhoenixAccount).ParentUser);
                    // Incremental mode: only keywords recorded as changed for this adgroup are
                    // downloaded.
                    if (IsOverWrite == false)
                    {
                        // parent is the adgroup, so parent.ParentID is its campaign id; if
                        // GetCampaignDownloadStatus reports true for that campaign, the download
                        // fails at once with a plain exception.
                        if (GetCampaignDownloadStatus(parent.ParentID))
                            throw new Exception("error occured while download changes history ");
                        ChangedItemsForCampaign campaignChanged;
                        // TryGetValue leaves campaignChanged null when the campaign has no entry.
                        CampaignChangedList.TryGetValue(parent.ParentID, out campaignChanged);
                        if (campaignChanged != null)
                        {
                            long[] adGKeywords = null;
                            List<long> changedKeywordIds = null;
                            if (campaignChanged.AdGroupKeywordIds.TryGetValue(parent.ID, out changedKeywordIds))
                            {
                                adGKeywords = changedKeywordIds.ToArray();
                            }
                            else
                            {
                                // An adgroup with no recorded keyword changes still goes to the
                                // overload, with an empty id array.
                                adGKeywords = new long[0];
                            }
                            return GetChildObjects(account, parent, childObjectType, adGKeywords);
                        }
                        else
                        {
                            // A campaign with no change record yields no keywords and skips the
                            // full download below, unlike the Ad case.
                            return new SEMObjectBase[0];
                        }
                    }
                    // Full download first fetches whole keyword objects. The catch takes every
                    // exception raised in this block, including the download exception thrown for
                    // a header error, so any failure continues with the id-based request below.
                    try
                    {
                        var keywords = DoFunctionCall(() =>
                        {
                            return keywordService.getKeywordByAdgroupId(parentIds, 0, true);
                        });
                        CheckResHeaderAndThrow(keywordService.ResHeaderValue, sb, error);
                        if (sb.Length > 0)
                        {
                            sb.Remove(0, 2);
                            throw new SEMObjectOnlineServiceDownloadException(ConvertKeywords(parent, keywords[0].keywordTypes).Cast<SEMObjectBase>().Cast<SEMObjectBase>(), (Exception)error);
                        }
                        if (keywords != null)
                            return ConvertKeywords(parent, keywords[0].keywordTypes).Cast<SEMObjectBase>().Cast<SEMObjectBase>();
                        else
                            return new SEMObjectBase[0];
                    }
                    catch (Exception ex)
                    {
                        Logger.WriterLog(ex, "PhoenixKeywordDownloadError");
                        // Clears sb so that messages from the failed attempt are not read as
                        // failures of the fallback call.
                        sb.Length = 0;
                    }
                    // Fallback path: fetches only keyword ids and lets the overload build the
                    // objects.
                    var keywordIds = DoFunctionCall(() =>
                    {
                        return keywordService.getKeywordIdByAdgroupId(parentIds, 0, true);
                    });
                    CheckResHeaderAndThrow(keywordService.ResHeaderValue, sb, error);
                    if (sb.Length > 0)
                    {
                        sb.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(keywordIds != null ? GetChildObjects(account, parent, childObjectType, keywordIds[0].keywordIds) : new SEMObjectBase[0], (Exception)error);
                    }
                    if (keywordIds != null)
                        return GetChildObjects(account, parent, childObjectType, keywordIds[0].keywordIds);
                    return new SEMObjectBase[0];
                case SEMObjectDetailType.Ad:
                    var adService = GetCreativeService((account as PhoenixAccount).ParentUser);
                    // Incremental mode for ads: only ads recorded as changed for this adgroup are
                    // downloaded.
                    if (IsOverWrite == false)
                    {
                        if (GetCampaignDownloadStatus(parent.ParentID))
                            throw new Exception("error occured while download changes history ");
                        ChangedItemsForCampaign campaignChanged;
                        CampaignChangedList.TryGetValue(parent.ParentID, out campaignChanged);
                        if (campaignChanged != null)
                        {
                            long[] adGAds = null;
                            List<long> changedAdIds = null;
                            if (campaignChanged.AdGroupAdIds.TryGetValue(parent.ID, out changedAdIds))
                            {
                                adGAds = changedAdIds.ToArray();
                            }
                            else
                            {
                                adGAds = new long[0];
                            }
                            // Unlike keywords, an adgroup with no changed ads returns an empty
                            // array without calling the overload.
                            if (adGAds.Length > 0)
                            {
                                return GetChildObjects(account, parent, childObjectType, adGAds);
                            }
                            else
                            {
                                return new SEMObjectBase[0];
                            }
                        }
                    }

                    // Reached in full mode, and also in incremental mode when CampaignChangedList
                    // has no entry for the campaign, so then all ads of the adgroup are
                    // downloaded.
                    try
                    {
                        var ads = DoFunctionCall(() =>
                        {
                            return adService.getCreativeByAdgroupId(parentIds, 0, true);
                        });
                        CheckResHeaderAndThrow(adService.ResHeaderValue, sb, error);
                        if (sb.Length > 0)
                        {
                            sb.Remove(0, 2);
                            throw new SEMObjectOnlineServiceDownloadException(ConvertAds(parent, ads[0].creativeTypes).Cast<SEMObjectBase>().Cast<SEMObjectBase>(), (Exception)error);
                        }
                        if (ads != null)
                            return ConvertAds(parent, ads[0].creativeTypes).Cast<SEMObjectBase>().Cast<SEMObjectBase>();
                        else
                            return new SEMObjectBase[0];
                    }
                    catch (Exception ex)
                    {
                        Logger.WriterLog(ex, "PhoenixAdDownloadError");
                        // Clears sb so the fallback's header check starts from an empty message.
                        sb.Length = 0;
                    }

                    // Fallback path: fetches only creative ids and lets the overload build the
                    // ads.
                    var adIds = DoFunctionCall(() =>
                    {
                        return adService.getCreativeIdByAdgroupId(parentIds, 0, true);
                    });
                    CheckResHeaderAndThrow(adService.ResHeaderValue, sb, error);
                    if (sb.Length > 0)
                    {
                        sb.Remove(0, 2);
                        throw new SEMObjectOnlineServiceDownloadException(adIds != null ? GetChildObjects(account, parent, childObjectType, adIds[0].creativeIds) : new SEMObjectBase[0], (Exception)error);
                    }
                    if (adIds != null)
                        return GetChildObjects(account, parent, childObjectType, adIds[0].creativeIds);
                    return new SEMObjectBase[0];
                default: throw new NotImplementedException();
            }

        }

        /// <summary>
        /// Reads only the detail type of each input object. Every Account entry triggers a fresh
        /// account download for account.Parent, so two Account entries yield two downloaded
        /// accounts; any other type throws NotImplementedException and the objects collected so far
        /// are lost.
        /// </summary>
        public IEnumerable<SEMObjectBase> RefreshObjects(SEMAccountBase account, IEnumerable<SEMObjectBase> objects)
        {
            List<SEMObjectBase> allObjects = new List<SEMObjectBase>();
            foreach (var obj in objects)
            {
                switch (obj.ObjectDetailType)
                {
                    case SEMObjectDetailType.Account:
                        allObjects.AddRange(GetChildObjects(account, account.Parent, SEMObjectDetailType.Account));
                        break;
                    default: throw new NotImplementedException();
                }
            }
            return allObjects;
        }

        /// <summary>
        /// Collects keyword quality records for the given parents, one service request per id.
        /// </summary>
        public IList<QualityType> GetKeywordQualityType(PhoenixAccount account, Dictionary<SEMObjectDetailType, long[]> parentObjects)
        {
            KeywordService keywordService = GetKeywordService(account.ParentUser);
            StringBuilder errorMessage = new StringBuilder();
            SearchEngineException searchEngineException = new SearchEngineException();

            List<QualityType> list = new List<QualityType>();

            // One request plus a header check; errorMessage and searchEngineException are captured
            // and shared by every call, and a header error throws with the account as the affected
            // object, ending the whole query.
            Func<long[], int, QualityType[]> func = (long[] idArray, int idArrayType) =>
                {
                    QualityType[] rst = DoFunctionCall(() => keywordService.getKeywordQuality(idArray, idArrayType));

                    CheckResHeaderAndThrow(keywordService.ResHeaderValue, errorMessage, searchEngineException);
                    if (errorMessage.Length > 0)
                    {
                        throw new SEMObjectOnlineServiceDownloadException(new SEMObjectBase[] { account }, searchEngineException);
                    }

                    return rst;
                };


            // With a null dictionary or one without entries, a single request is sent with null
            // ids and the Campaign id type. A key mapped to an empty array makes Any() true and
            // then adds no requests.
            if (parentObjects == null || !parentObjects.Values.Any())
            {
                list.AddRange(func(null, (int)Phoenix_IDTypeEnum.Campaign));
            }
            else
            {
                foreach(var item in parentObjects)
                {
                    // Keys other than Campaign, AdGroup and PPC keep this Campaign default.
                    var idArrayType = (int)Phoenix_IDTypeEnum.Campaign;
                    
                    switch(item.Key)
                    {
                        case SEMObjectDetailType.Campaign:
                            {
                                idArrayType = (int)Phoenix_IDTypeEnum.Campaign;
                                break;
                            }
                        case SEMObjectDetailType.AdGroup:
                            {
                                idArrayType = (int)Phoenix_IDTypeEnum.Adgroup;
                                break;
                            }
                        case SEMObjectDetailType.PPC:
                            {
                                idArrayType = (int)Phoenix_IDTypeEnum.Keyword_Pair;
                                break;
                            }
                    }

                    // Each id is sent alone; for example AdGroup mapped to [5, 6] gives two
                    // requests, each with a one-element array, and their results are appended in
                    // that order.
                    foreach (var id in item.Value)
                    {
                        long[] idArray = new[] { id };                   

                        list.AddRange(func(idArray, idArrayType));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Builds a bulk file for the campaigns, downloads only its keyword part, then decompresses
        /// and formats it and returns the formatted file's path.
        /// </summary>
        public string DownloadKeywordQualityAndStatusByFile(PhoenixAccount account, long[] campaignIds)
        {
            // Both fields are replaced on each call; allfilePath starts empty, and its
            // KeywordFilePath is read once GetAllObjectsPath has run.
            bulkJobService = GetBulkJobService(account.ParentUser);
            allfilePath = new SEMObjectDownloaderFilePath();
            string fileId = GetAllObjects(campaignIds, true, true, 1);
            // Waits until the requested file is built; GetAllObjectsPath must follow it.
            WaitFileBuild(fileId);
            GetAllObjectsPath(fileId);
            string workingFolder = PerformanceWorkingFolder + "\\";
            string fileGuid = Guid.NewGuid().ToString();
            // The new GUID in the name keeps each download in its own local file, so repeated
            // downloads for the same account do not overwrite one another.
            string keywordFile = workingFolder + GenerateGzFileName("PhoenixKeyword", account.ID.ToString(), "v2", fileGuid);
            ActualDownloadObjectFiles(allfilePath.KeywordFilePath, keywordFile);
            // Download status is reported after each stage: downloaded, decompressed, formatted.
            updateDownloadStatus(this, ObjectDownloadFileStatus.Downloaded);
            // KeywordFilePath is switched to the local file before decompressing and then to the
            // formatted file, so the returned path is the final formatted file.
            allfilePath.KeywordFilePath = keywordFile;
            DecompressKeywordQualityFile(keywordFile);
            updateDownloadStatus(this, ObjectDownloadFileStatus.Decompressed);
            allfilePath.KeywordFilePath = PhoenixKeywordFormatterFile.FormatterKeywrodQualityAndStatusFiles(allfilePath.KeywordFilePath);
            updateDownloadStatus(this, ObjectDownloadFileStatus.Formatted);
            return allfilePath.KeywordFilePath;
        }

        /// <summary>
        /// Runs the same pipeline for all object files of the campaigns and returns the filled
        /// allfilePath.
        /// </summary>
        public SEMObjectDownloaderFilePath DownloadObjectsByFile(SEMObjectBase user, long[] campaginIds)
        {
            bulkJobService = GetBulkJobService(user as PhoenixUser);
            allfilePath = new SEMObjectDownloaderFilePath();
            string fileId = GetAllObjects(campaginIds, true, true, 1);
            WaitFileBuild(fileId);
            GetAllObjectsPath(fileId);
            DownloadObjectFiles(user.ID.ToString());
            DecompressObjectFiles();
            FormatterObjectFiles();
            return allfilePath;
        }

        /// <summary>
        /// For files already downloaded: only decompresses and formats the given paths, with no
        /// service calls.
        /// </summary>
        public void DownloadObjectsByFile(SEMObjectDownloaderFilePath path)
        {
            DecompressObjectFiles(path);
            FormatterObjectFiles(path);
        }

        #region ISEMOnlineService 成员




        /// <summary>
        /// 向竞价引擎提交优化的关键词价格
        /// </summary>
        public void UploadOptimizationKeyword(SEMUserBase phoenixUser, IEnumerable<SEMObjectBase> objects)
        {
            // Null or empty input, a null user or a null service ends the upload without error.
            if (objects == null || !objects.Any())
                return;
            if (phoenixUser == null)
                return;
            // The copy gives indexed access for the batch loop and the error handling.
            var objs = new List<SEMObjectBase>(objects);
            if (!objs.Any())
                return;
            var svc = GetKeywordService(phoenixUser as PhoenixUser);
            if (svc == null)
                return;
            var start = 0;
            var errorMessage = new StringBuilder(1024);
            var keywordsUpload = new List<KeywordType>(objs.Count);
            var errorInfo = new Dictionary<SEMObjectBase, List<Failure>>(objs.Count);
            SearchEngineException error = new SearchEngineException();

            // All batches go into one list that is sent in a single updateKeyword call. For
            // example, with a batch size of 1000 and 2500 objects, the ranges are [0,1000),
            // [1000,2000) and [2000,2500), and all 2500 keywords are sent together.
            while (start < objs.Count)
            {
                var end = Math.Min(start + MaxNumberOfKeywordsInBatch, objs.Count);
                for (var i = start; i < end; i++)
                {
                    // Each object must be a PhoenixOrderItem; the upload item is built from its ID
                    // and Price only.
                    var item = objs[i] as PhoenixOrderItem;
                    var newKeyword = new PhoenixOrderItem(item.ID);
                    newKeyword.Price = item.Price;
                    // A missing price is sent as an explicit 0 with priceSpecified set to true.
                    if (!item.Price.HasValue)
                    {
                        newKeyword.NativeKeyword.price = 0;
                        newKeyword.NativeKeyword.priceSpecified = true;
                    }
                    keywordsUpload.Add(newKeyword.NativeKeyword);
                }
                start = end;
            }
            try
            {
                var nativeKeywords = keywordsUpload.ToArray();
                if (nativeKeywords.Length == 0)
                {
                    return;
                }
                // updateKeyword takes the array by ref, so nativeKeywords may hold the service's returned
                // keywords afterwards; results and errors are read from ResHeaderValue.
                svc.updateKeyword(ref nativeKeywords);
                // The response header is passed to CollectErrorMessage with errorInfo, error and
                // errorMessage, which the final throw reads.
                CollectErrorMessage(svc.ResHeaderValue, errorInfo, error, errorMessage, objs);
            }
            catch (SoapException soapException)
            {
                Logger.WriterLog(soapException.Message, Level.Error);
                int value = -1;
                errorMessage.Append("\r\n").Append(soapException.Message);
                foreach (var phoenixOrderItem in objs)
                {
                    // A SOAP fault whose code name is not an integer is recorded with code -1.
                    int actionStatus = (Int32.TryParse(soapException.Code.Name, out value)) ? value : -1;
                    // For example, code 812345 gives "8"; -1 gives "-", which is why -1 is checked
                    // separately.
                    string actionStatusType = actionStatus.ToString().Substring(0, 1);

                    if (actionStatusType == "8" || actionStatus == -1)//实际错误码基本都是8xxxxx为操作单元错误
                    {
                        // In either case errorInfo becomes an empty dictionary, so the thrown
                        // exception lists no objects.
                        errorInfo = new Dictionary<SEMObjectBase, List<Failure>>();
                    }
                    // One error is recorded per uploaded object, with its name, id, status and
                    // detail type.
                    error.AddError(new SearchEngineError()
                    {
                        Message = soapException.Message,
                        ErrorCode = actionStatus
                    }, new SearchEngineErrorObject() { Name = phoenixOrderItem.Name, Id = phoenixOrderItem.ID, ObjectStatus = (int)phoenixOrderItem.LocalStatus, DetailType = (int)phoenixOrderItem.ObjectDetailType });
                }
            }
            catch (Exception ex)
            {
                Logger.WriterLog(ex.Message, Level.Error);
                errorMessage.Append("\r\n").Append(ex.Message);
                foreach (var phoenixOrderItem in objs)
                {
                    // A non-SOAP failure records one error per object, with the access-online code
                    // and no object details.
                    error.AddError(new SearchEngineError()
                    {
                        Message = ex.Message,
                        ErrorCode = (int)ExceptionType.AccessOnlineException
                    }, null);
                }
            }


            if (errorMessage.Length > 0)
            {
                // Each catch adds "\r\n" before its message, so removing the first two characters
                // drops the leading separator.
                errorMessage.Remove(0, 2);
                // The keys of errorInfo are passed as the failed objects, and error as the inner
                // exception.
                throw new SEMObjectOnlineServiceException(errorInfo.Select(obj => obj.Key), errorMessage.ToString(), (Exception)error);
            }
        }

        /// <summary>
        /// Uploads price, match type and pause state for each keyword, in chunks of 500 per service
        /// call.
        /// </summary>
        public void UploadAutoPositionKeyword(SEMUserBase user, IEnumerable<SEMObjectBase> autoPositionKeywords)
        {
            if (autoPositionKeywords == null || !autoPositionKeywords.Any())
                return;
            var start = 0;

            PhoenixUser phoeUser = user as PhoenixUser;
            var errorMessage = new StringBuilder(1024);
            var objs = new List<SEMObjectBase>(autoPositionKeywords);
            var keywordsUpload = new List<KeywordType>(objs.Count);
            // The service is disposed when the using block ends, after every chunk has been sent.
            using (var svc = GetKeywordService(phoeUser))
            {
                var errorInfo = new Dictionary<SEMObjectBase, List<Failure>>(objs.Count);
                SearchEngineException error = new SearchEngineException();
                while (start < objs.Count)
                {
                    var end = Math.Min(start + MaxNumberOfKeywordsInBatch, objs.Count);
                    for (var i = start; i < end; i++)
                    {
                        // Unlike the optimization upload, match type and pause state are copied
                        // along with the price.
                        var item = objs[i] as PhoenixOrderItem;
                        var newKeyword = new PhoenixOrderItem(item.ID);
                        newKeyword.Price = item.Price;
                        newKeyword.MatchType = item.MatchType;
                        newKeyword.Pause = item.Pause;
                        if (!item.Price.HasValue)
                        {
                            newKeyword.NativeKeyword.price = 0;
                            newKeyword.NativeKeyword.priceSpecified = true;
                        }
                        keywordsUpload.Add(newKeyword.NativeKeyword);
                    }
                    start = end;
                }

                // Each updateKeyword call sends at most 500 keywords with a 60000 ms timeout.
                var chunkStart = 0;
                const int max = 500;
                int iTimeOut = 60000;

                while(chunkStart < keywordsUpload.Count)
                {
                    // For example, 1200 keywords give the chunks [0,500), [500,1000) and
                    // [1000,1200).
                    var end = Math.Min(chunkStart + max, keywordsUpload.Count);
                    // Each object adds exactly one keyword, in order, so keywordsUpload and objs
                    // share indexes, and objs.GetRange in the catches names the objects of the
                    // failed chunk.
                    var update = keywordsUpload.GetRange(chunkStart, end - chunkStart).ToArray();
                    // A failing chunk is recorded and the loop goes on, so the later chunks are
                    // still uploaded.
                    try
                    {
                        svc.Timeout = iTimeOut;
                        svc.updateKeyword(ref update);
                
                        CollectErrorMessage(svc.ResHeaderValue, errorInfo, error, errorMessage, objs);
                    }
                    catch (SoapException soapException)
                    {
                        int value = -1;
                        errorMessage.Append("\r\n").Append(soapException.Message);
                        foreach (var phoenixOrderItem in objs.GetRange(chunkStart, end - chunkStart))
                        {
                            int actionStatus = (Int32.TryParse(soapException.Code.Name, out value)) ? value : -1;

                            error.AddError(new SearchEngineError()
                            {
                                Message = soapException.Message,
                                ErrorCode = actionStatus
                            }, new SearchEngineErrorObject() { Name = phoenixOrderItem.Name, Id = phoenixOrderItem.ID, ObjectStatus = (int)phoenixOrderItem.LocalStatus, DetailType = (int)phoenixOrderItem.ObjectDetailType });
                        }
                    }
                    catch (Exception ex)
                    {
                        errorMessage.Append("\r\n").Append(ex.Message);
                        foreach (var phoenixOrderItem in objs.GetRange(chunkStart, end - chunkStart))
                        {
                            error.AddError(new SearchEngineError()
                            {
                                Message = ex.Message,
                                ErrorCode = (int)ExceptionType.AccessOnlineException 
                            }, null);
                        }
                    }
                    chunkStart = end;
                }
                // Errors from all chunks are thrown together once every chunk has been tried.
                if (errorMessage.Length > 0)
                {
                    errorMessage.Remove(0, 2);
                    throw new SEMObjectOnlineServiceException(errorInfo.Select(obj => obj.Key), errorMessage.ToString(), (Exception)error);
                }
            }
        }

        #endregion
    }
}
