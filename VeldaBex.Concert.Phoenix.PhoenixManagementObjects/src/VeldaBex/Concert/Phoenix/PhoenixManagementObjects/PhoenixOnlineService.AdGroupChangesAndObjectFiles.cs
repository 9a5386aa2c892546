/*
 * Downloads a Phoenix (凤巢) account's objects in two ways: the changes to one ad group since a
 * given time, or full-account object files. GetAdGroupChangObjects refreshes the account and
 * campaign, asks the bulk job service which ad groups changed, and then, only for the requested ad
 * group, fetches its changed keywords (with quality scores) and creatives, collecting deleted ids
 * per object type. The full-account path is chained through the shared bulkJobService and
 * allfilePath fields: GetAllObjects returns a file id, WaitFileBuild polls until it is built,
 * GetAllObjectsPath stores the download URLs, DownloadObjectFiles replaces them with local .gz
 * paths, DecompressObjectFiles appends ".decom", and FormatterObjectFiles swaps in the formatted
 * outputs. Each stage reads the paths the stage before left in allfilePath, so the calls must run
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using com.phoenix.vLatest;
using System.IO;
using System.IO.Compression;
using VeldaBex.Logging;
using VeldaBex.Hosting.ErrorHandling;
using System.Net;
using VeldaBex.Hosting.Services;
using System.Threading;
using VeldaBex.Hosting.DateModel;
using VeldaBex.Concert.Tracking;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// 凤巢网络服务类
    /// </summary>
    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {
        #region CDN 内部接口
        /// <summary>
        /// 增量下载
        /// </summary>
        /// <param name="account"></param>
        /// <param name="campaign"></param>
        /// <param name="adGroup"></param>
        /// <param name="keywords"></param>
        /// <param name="ads"></param>
        /// <param name="deleteObjectIds"></param>
        /// <param name="startTime"></param>
        public void GetAdGroupChangObjects(ref PhoenixAccount account, ref PhoenixCampaign campaign, ref PhoenixAdGroup adGroup, DateTime startTime, out IEnumerable<PhoenixOrderItem> keywords, out IEnumerable<PhoenixAd> ads,
            out Dictionary<SEMObjectDetailType, long[]> deleteObjectIds)
        {
            #region 参数初始化
            // Both services are stored in fields rather than locals, so later calls that use
            // bulkJobService see the service of this account's user.
            accountService = GetAccountService(account.Parent as PhoenixUser);
            bulkJobService = GetBulkJobService(account.Parent as PhoenixUser);
            keywords = new List<PhoenixOrderItem>();
            ads = new List<PhoenixAd>();
            deleteObjectIds = new Dictionary<SEMObjectDetailType, long[]>();
            // err and semException are shared by every response-header check below; each check is
            // followed at once by a throw when err is non-empty, so the checks that follow start
            // with an empty err.
            StringBuilder err = new StringBuilder();
            SearchEngineException semException = new SearchEngineException();
            // Ref parameters cannot be used inside a lambda, so the ad group is copied to a local
            // for the keyword query and the ID comparisons below; campaign is copied to
            // phoenixCampaign for the same reason.
            PhoenixAdGroup tempAdGroup = adGroup;
            #endregion
            try
            {
                #region 获取账户信息
                AccountInfoType accountinfo =
                    DoFunctionCall<AccountInfoType>(() => accountService.getAccountInfo(null));
                CheckResHeaderAndThrow(accountService.ResHeaderValue, err, semException);
                if (err.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, semException);
                }
                account.NativeObject = accountinfo;

                // A budget of 0 is stored as null; any other value is converted to float, so a
                // budget of 500 becomes 500f.
                account.Balance = accountinfo.balance;
                if (accountinfo.budget == 0)
                {
                    account.Budget = null;
                }
                else
                {
                    account.Budget = Convert.ToSingle(accountinfo.budget);
                }
                account.Budget = accountinfo.budget == 0 ? account.Budget : Convert.ToSingle(accountinfo.budget);
                account.Cost = accountinfo.cost;
                account.Payment = accountinfo.payment;
                account.OpenDomains = accountinfo.openDomains;
                account.RegionTarget = accountinfo.regionTarget;
                account.ExcludeIp = accountinfo.excludeIp;
                // Quota and remaining quota come from the response header of the getAccountInfo
                // call, not from the account info itself.
                account.SetQuota(accountService.ResHeaderValue.quota);
                account.SetRQuota(accountService.ResHeaderValue.rquota);

                #endregion

                #region 获取Campaign信息

                CampaignService campaignService = GetCampaignService(account.ParentUser);
                PhoenixCampaign phoenixCampaign = campaign;

                CampaignType[] campaigntypes = DoFunctionCall(() =>
                campaignService.getCampaigns(new long[] { phoenixCampaign.ID }, null, null, null));

                CheckResHeaderAndThrow(campaignService.ResHeaderValue, err, semException);
                if (err.Length > 0)
                {
                    List<SEMObjectBase> objLs = new List<SEMObjectBase>();
                    objLs.Add(campaign);
                    throw new SEMObjectOnlineServiceDownloadException(objLs, semException);
                }

                // First throws when the conversion yields no campaign, so a campaign that cannot
                // be fetched ends the download with an exception, which the catch below logs and
                // rethrows.
                campaign = ConvertCampaign(account, campaigntypes).First();

                #endregion

                #region 获取变化 AdGroup 列表
                DateTime newStartTime;
                bool includeDeletedId;
                ChangedAdgroupIdType[] changedAdgroups = null;

                // The new start time and the deleted-id flag returned here are not used by this
                // method; only changedAdgroups drives the rest.
                bulkJobService.getChangedAdgroupId(startTime, new long[] { campaign.ID }, true, true, true, true, 0, true, out newStartTime, out includeDeletedId, out changedAdgroups);
                CheckResHeaderAndThrow(bulkJobService.ResHeaderValue, err, semException);
                if (err.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, semException);
                }

                if (changedAdgroups != null && changedAdgroups.Length > 0)
                {
                    List<long> adchangedIds = new List<long>();
                    List<long> deletedIds = new List<long>();
                    // Entries whose operator is 5 are collected as deleted ad group ids; every
                    // other operator counts as a change.
                    foreach (ChangedAdgroupIdType adgr in changedAdgroups)
                    {
                        if (adgr.@operator != 5)
                        {
                            adchangedIds.Add(adgr.adgroupId);
                        }
                        else
                        {
                            deletedIds.Add(adgr.adgroupId);
                        }
                    }

                    //当一个adgroupID同时操作状态为：增加和删除时，则记为删除状态
                    for (int i = 0; i < adchangedIds.Count; i++)
                    {
                        if (deletedIds.Contains(adchangedIds[i]))
                        {
                            adchangedIds.Remove(adchangedIds[i]);
                            i--;
                        }
                    }

                    // Ad group deletions are reported as delete ids. The method returns right away
                    // only when the requested ad group itself was deleted.
                    if (deletedIds.Count > 0)
                    {
                        // Distinct is needed because the same ad group can appear in several
                        // change entries.
                        deleteObjectIds.Add(SEMObjectDetailType.PhoenixAdGroup, deletedIds.Distinct().ToArray());
                        if (deletedIds.Contains(tempAdGroup.ID))
                        {
                            return;
                        }
                    }
                    // If every changed ad group was deleted, the else branch returns with empty
                    // keywords and ads and only the ad group delete ids filled.
                    if (adchangedIds.Count() > 0)
                    {
                        #region 获取变化 AdGroup 明细

                        AdgroupService adGroupService = GetAdgroupService(account.ParentUser);

                        // The query asks for all changed ad groups of the campaign, and the
                        // requested one is then picked out of the result.
                        AdgroupType[] adgrouptypes = DoFunctionCall(() =>
                        adGroupService.getAdgroupsForSearch(adchangedIds.ToArray(), null, new long[] { phoenixCampaign.ID }, null, null));
                        CheckResHeaderAndThrow(adGroupService.ResHeaderValue, err, semException);
                        if (err.Length > 0)
                        {
                            throw new SEMObjectOnlineServiceDownloadException(adgrouptypes.Cast<SEMObjectBase>(), semException);
                        }

                        // When the passed-in ad group is not among the fetched changed ad groups,
                        // for example when only other ad groups in the campaign changed, it is
                        // kept as passed in.
                        adGroup = ConvertAdGroups(campaign, adgrouptypes).Where(ad => ad.ID == tempAdGroup.ID).FirstOrDefault() ?? adGroup;

                        // If no change entry has an operator of 7 or more, the method returns here
                        // without querying keyword or creative changes.
                        int count = changedAdgroups.Where(adgr => adgr.@operator >= 7).Count();
                        if (count == 0)
                        {
                            return;
                        }
                        #endregion
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // No changed ad groups since startTime: keywords, ads and deleteObjectIds all
                    // stay empty.
                    return;
                }
                #endregion

                #region 获取AdGroup下变化的关键词信息

                // Keyword and creative changes are requested for the requested ad group only,
                // using the same startTime as the ad group query.
                bulkJobService.getChangedItemId(startTime, true, 5, true, new long[] { adGroup.ID }, out newStartTime, out includeDeletedId, out ChangedItemType[] changedKeywordTypes, out ChangedItemType[] changedCreativeTypes);
                CheckResHeaderAndThrow(bulkJobService.ResHeaderValue, err, semException);
                if (err.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, semException);
                }
                if (changedKeywordTypes != null && changedKeywordTypes.Length > 0)
                {
                    #region  过滤掉变更类型为DELETE的对象
                    List<ChangedItemType> chagnedDeleteKeys = new List<ChangedItemType>();
                    List<ChangedItemType> chagnedOthersKeys = new List<ChangedItemType>();

                    // Operator 8 marks a deleted keyword; every other operator is treated as a
                    // change whose details must be fetched.
                    foreach (ChangedItemType obj in changedKeywordTypes)
                    {
                        if (obj.@operator == 8)
                        {
                            chagnedDeleteKeys.Add(obj);
                        }
                        else
                        {
                            chagnedOthersKeys.Add(obj);
                        }

                    }

                    Predicate<ChangedItemType> match = null;
                    // Same rule as for ad groups: a keyword id that is also among the deleted ones
                    // is dropped from the changed list, and i-- followed by i++ keeps the loop on
                    // the same index after a removal. The lambda captures the copy ii so it reads
                    // the index of this pass.
                    for (int i = 0; i < chagnedOthersKeys.Count; )
                    {
                        int ii = i;
                        match = (key) =>
                        {
                            return key.id == chagnedOthersKeys[ii].id;
                        };


                        if (chagnedDeleteKeys.Exists(match))
                        {
                            chagnedOthersKeys.Remove(chagnedOthersKeys[i]);
                            i--;
                        }

                        i++;
                    }
                    if (chagnedDeleteKeys.Count > 0)
                    {
                        deleteObjectIds.Add(SEMObjectDetailType.PhoenixKeyword, chagnedDeleteKeys.Select(obj => obj.id).Distinct().ToArray());
                    }

                    if (chagnedOthersKeys.Count > 0)
                    {
                        KeywordService keywordService = GetKeywordService(account.ParentUser);

                        // Keyword details are fetched for the surviving changed ids, limited to
                        // the requested ad group's ID.
                        KeywordType[] keyword = DoFunctionCall(() => keywordService.getKeywords(chagnedOthersKeys.Select(key => key.id).ToArray(),
                            new long[] { tempAdGroup.ID }, null, null, null));

                        CheckResHeaderAndThrow(keywordService.ResHeaderValue, err, semException);
                        if (err.Length > 0)
                        {
                            throw new SEMObjectOnlineServiceDownloadException(keyword.Cast<SEMObjectBase>(), semException);
                        }

                        List<PhoenixOrderItem> lstChangedKeywords = new List<PhoenixOrderItem>();
                        // Keywords are converted under adGroup, which by now may be the freshly
                        // fetched ad group rather than the one passed in.
                        lstChangedKeywords.AddRange(ConvertKeywords(adGroup, keyword));

                        // Quality is requested for the same id list with type 0, and merged by
                        // keyword id in SuperadditionQuality.
                        QualityType[] qty = DoFunctionCall(() => keywordService.getKeywordQuality(chagnedOthersKeys.Select(key => key.id).ToArray(), 0));
                        CheckResHeaderAndThrow(keywordService.ResHeaderValue, err, semException);
                        if (err.Length > 0)
                        {
                            throw new SEMObjectOnlineServiceDownloadException(keywords.Cast<SEMObjectBase>(), semException);
                        }

                        SuperadditionQuality(qty, lstChangedKeywords);

                        // keywords is only replaced when at least one changed keyword survives the
                        // filter; otherwise it keeps the empty list assigned at the start.
                        keywords = lstChangedKeywords;
                    }
                    #endregion
                }
                else
                {
                    keywords = new List<PhoenixOrderItem>();
                }

                #region 获取变化的创意对象
                if (changedCreativeTypes != null && changedCreativeTypes.Length > 0)
                {
                    #region  过滤掉变更类型为DELETE的对象
                    List<ChangedItemType> chagnedDeleteAds = new List<ChangedItemType>();
                    List<ChangedItemType> chagnedOthersAds = new List<ChangedItemType>();

                    // Creatives are split the same way as keywords: operator 8 means deleted,
                    // anything else means changed.
                    foreach (ChangedItemType obj in changedCreativeTypes)
                    {
                        if (obj.@operator == 8)
                        {
                            chagnedDeleteAds.Add(obj);
                        }
                        else
                        {
                            chagnedOthersAds.Add(obj);
                        }

                    }

                    Predicate<ChangedItemType> match = null;
                    // A creative id present among the deleted ones is removed from the changed
                    // list, so it is reported only in deleteObjectIds.
                    for (int i = 0; i < chagnedOthersAds.Count; )
                    {
                        int ii = i;
                        match = (ad) =>
                        {
                            return ad.id == chagnedOthersAds[ii].id;
                        };

                        if (chagnedDeleteAds.Exists(match))
                        {
                            chagnedOthersAds.Remove(chagnedOthersAds[i]);
                            i--;
                        }
                        i++;
                    }


                    if (chagnedDeleteAds.Count > 0)
                    {
                        deleteObjectIds.Add(SEMObjectDetailType.PhoenixAd, chagnedDeleteAds.Select(ad => ad.id).Distinct().ToArray());
                    }

                    if (chagnedOthersAds.Count > 0)
                    {


                        #region 获取变化的创意对象
                        CreativeService adService = GetCreativeService(account.ParentUser);

                        // Creatives are fetched by id alone, without an ad group filter, and
                        // objects that no longer exist are not requested.
                        CreativeType[] adtypes = DoFunctionCall(() =>
                        adService.getCreativeByIds(chagnedOthersAds.Select(obj => obj.id).ToArray(), _retrieveNolongerExistObjects: false));

                        CheckResHeaderAndThrow(adService.ResHeaderValue, err, semException);
                        if (err.Length > 0)
                        {
                            throw new SEMObjectOnlineServiceDownloadException(adtypes.Cast<SEMObjectBase>(), semException);
                        }
                        ads = ConvertAds(adGroup, adtypes);
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    ads = new List<PhoenixAd>();
                }
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with its original stack trace, so callers
                // still receive the same exception type.
                Logger.WriterLog(ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Matches each keyword to its quality entry by id. For qualities [{id 1, quality 3}] and
        /// keywords with ids 1 and 2, keyword 1 gets 3 and keyword 2 gets null.
        /// </summary>
        private static void SuperadditionQuality(IEnumerable<QualityType> qualityType, List<PhoenixOrderItem> keywords)
        {
            // SingleOrDefault throws when a keyword id appears more than once in the quality
            // result. A keyword with no quality entry gets no quality score.
            keywords.ForEach(k => k.QualityScore = qualityType.Where(qt => qt.id == k.ID).Select(qt => (int?)qt.quality).SingleOrDefault());
        }

        /// <summary>
        /// Fetches keyword quality of the given type and throws a download exception when the
        /// response header reports an error; it uses its own err buffer for each call.
        /// </summary>
        private QualityType[] GetQuality(KeywordService keywordService, long[] ids, int type)
        {
            QualityType[] qualitytype = DoFunctionCall(() => keywordService.getKeywordQuality(ids, type));

            StringBuilder err = new StringBuilder();
            SearchEngineException semException = new SearchEngineException();

            CheckResHeaderAndThrow(keywordService.ResHeaderValue, err, semException);
            if (err.Length > 0)
            {
                throw new SEMObjectOnlineServiceDownloadException(null, semException);
            }
            return qualitytype;
        }

        /// <summary>
        /// Starts a server-side full-object export for the given campaigns and returns the file id
        /// that WaitFileBuild and GetAllObjectsPath take. It relies on the bulkJobService field
        /// having been assigned beforehand.
        /// </summary>
        private string GetAllObjects(long[] campaginIds, bool includeQuality, bool includeTemp, int format)
        {
            #region 获取所有的账户信息
            StringBuilder err = new StringBuilder();
            SearchEngineException semException = new SearchEngineException();

            string fileId = DoFunctionCall(() => bulkJobService.getAllObjects(campaginIds, includeQuality, false, includeTemp, true, format, false,
                null, 0, false, 0, false));

            CheckResHeaderAndThrow(bulkJobService.ResHeaderValue, err, semException);
            if (err.Length > 0)
            {
                throw new SEMObjectOnlineServiceDownloadException(null, semException);
            }
            return fileId;

            #endregion
        }

        private void WaitFileBuild(string fileId)
        {
            #region 等待状态为 success 的报表文件
            int fileState = -1;
            bool hasData = false;

            StringBuilder err = new StringBuilder();
            SearchEngineException semException = new SearchEngineException();

            // The Compiling status is reported before polling starts.
            updateDownloadStatus(this, ObjectDownloadFileStatus.Compiling);

            // Polls the file state once a second until it equals 3; the hasData output is not
            // checked, and any header error during polling ends the wait with an exception.
            while (fileState != 3)
            {
                bulkJobService.getFileState(fileId, out fileState, out hasData);

                CheckResHeaderAndThrow(bulkJobService.ResHeaderValue, err, semException);
                if (err.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, semException);
                }
                Thread.Sleep(1000);
            } // end while

            #endregion
        }

        /// <summary>
        /// Copies the five object-file URLs and their MD5 values from the built export into the
        /// shared allfilePath field, which DownloadObjectFiles then reads.
        /// </summary>
        private void GetAllObjectsPath(string fileId)
        {
            #region 结果输出
            StringBuilder err = new StringBuilder();
            SearchEngineException semException = new SearchEngineException();

            FilePathType allobjectstypes = bulkJobService.getFilePath(fileId);
            allfilePath.AccountFilePath = allobjectstypes.accountFilePath;
            allfilePath.AccountFileMd5 = allobjectstypes.accountFileMd5;
            allfilePath.CampaignFilePath = allobjectstypes.campaignFilePath;
            allfilePath.CampaignFileMd5 = allobjectstypes.campaignFileMd5;
            allfilePath.AdgroupFilePath = allobjectstypes.adgroupFilePath;
            allfilePath.AdgroupFileMd5 = allobjectstypes.adgroupFileMd5;
            allfilePath.KeywordFilePath = allobjectstypes.keywordFilePath;
            allfilePath.KeywordFileMd5 = allobjectstypes.keywordFileMd5;
            allfilePath.CreativeFilePath = allobjectstypes.creativeFilePath;
            allfilePath.CreativeFileMd5 = allobjectstypes.creativeFileMd5;
            // The header is checked after the copy, so on an error allfilePath already holds the
            // values from this response when the exception is thrown.
            CheckResHeaderAndThrow(bulkJobService.ResHeaderValue, err, semException);
            if (err.Length > 0)
            {
                throw new SEMObjectOnlineServiceDownloadException(null, semException);
            }
            #endregion
        }

        /// <summary>
        /// Downloads the five files in the order account, campaign, ad group, creative, keyword.
        /// Each URL in allfilePath is replaced by the local file path once that file is saved, so
        /// if one download throws, the earlier entries already hold local paths and the later ones
        /// still hold URLs.
        /// </summary>
        private void DownloadObjectFiles(string accountId)
        {
            //接收路径
            string perFolder = PerformanceWorkingFolder + "\\";
            // One guid is shared by all five file names, so the files of one download carry the
            // same suffix and differ only in the object name.
            string guid = Guid.NewGuid().ToString();
            string refilePath;

            #region 处理AccountFilePath

            refilePath = perFolder + GenerateGzFileName("PhoenixAccount", accountId, "v3", guid);
            ActualDownloadObjectFiles(allfilePath.AccountFilePath, refilePath);
            allfilePath.AccountFilePath = refilePath;

            #endregion

            #region 处理CampaignFilePath

            refilePath= perFolder + GenerateGzFileName("PhoenixCampaign", accountId,"v3",guid);
            ActualDownloadObjectFiles(allfilePath.CampaignFilePath, refilePath);
            allfilePath.CampaignFilePath = refilePath;

            #endregion

            #region 处理AdgroupFilePath

            refilePath= perFolder + GenerateGzFileName("PhoenixAdGroup", accountId, "v3", guid);
            ActualDownloadObjectFiles(allfilePath.AdgroupFilePath, refilePath);
            allfilePath.AdgroupFilePath = refilePath;

            #endregion

            #region 处理CreativeFilePath

            refilePath= perFolder + GenerateGzFileName("PhoenixAd", accountId, "v3", guid);
            ActualDownloadObjectFiles(allfilePath.CreativeFilePath, refilePath);
            allfilePath.CreativeFilePath = refilePath;

            #endregion

            #region 处理KeywordFilePath

            refilePath= perFolder + GenerateGzFileName("PhoenixKeyword", accountId, "v3", guid);
            ActualDownloadObjectFiles(allfilePath.KeywordFilePath, refilePath);
            allfilePath.KeywordFilePath = refilePath;
            #endregion

            // Decompressing is reported only after all five files are on disk.
            updateDownloadStatus(this, ObjectDownloadFileStatus.Decompressing);

            return;
        }

        /// <summary>
        /// Streams the response at reportUrl into fullFilePath, creating or overwriting it, and
        /// throws when the response body is empty.
        /// </summary>
        private static void ActualDownloadObjectFiles(string reportUrl, string fullFilePath)
        {
            try
            {
                // Chunks are 50 KB (51200 bytes). ReadBytes returns fewer bytes only at the end of
                // the stream, so the loop ends after the first short chunk; a body that is an
                // exact multiple of the size ends with an extra read of 0 bytes.
                const int size = 1024 * 50;
                bool hasbeenhandled = false;

                System.Net.HttpWebRequest webRequest
                    = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(reportUrl);
                ProxyHelper.UpdateHttpWebRequest(webRequest);
                // The timeout is given in milliseconds, so 999999 is about 16.7 minutes.
                webRequest.Timeout = 999999;
                using (System.Net.HttpWebResponse webResponse
                    = (System.Net.HttpWebResponse)webRequest.GetResponse())
                {
                    byte[] data;

                    using (Stream responseStream = webResponse.GetResponseStream())
                    {
                        using (BinaryReader bReader = new BinaryReader(responseStream))
                        {
                            using (BinaryWriter bWriter = new BinaryWriter(new FileStream(fullFilePath, FileMode.Create)))
                            {
                                do
                                {
                                    data = bReader.ReadBytes(size);
                                    if (data != null && data.Length > 0)
                                    {
                                        hasbeenhandled = true;
                                    }
                                    bWriter.Write(data);
                                } while (data.Length == size); // end while
                            } // end BinaryWriter
                        } // end BinaryReader
                    } // end responseStream
                }

                // hasbeenhandled is set only when some chunk held data, so a response with no body
                // ends in an exception even though an empty file was already created.
                if (!hasbeenhandled)
                {
                    throw new SEMObjectOnlineServiceException("下载整账户文件失败");
                }
            }
            catch (IOException ex)
            {
                // IO errors are logged together with the target path and then rethrown; any other
                // exception is logged and rethrown as is.
                Logger.WriterLog(ex.Message + "(fullFilePath=" + fullFilePath + ")", VeldaBex.Logging.Level.Error);
                throw;
            }
            catch (Exception ex)
            {
                Logger.WriterLog(ex, VeldaBex.Logging.Level.Error);
                throw;
            }
        }

        /// <summary>
        /// Unzips each of the five files in allfilePath into a file with ".decom" appended, deletes
        /// the compressed file whatever the outcome, then points allfilePath at the .decom files
        /// and reports Parsing.
        /// </summary>
        private void DecompressObjectFiles()
        {
            /*
             *  解压后的文件名格式为：
             * accountfilepath.decom
             * campaignfilepath.decom
             */

            string[] files = { allfilePath.AccountFilePath, 
                                 allfilePath.CampaignFilePath, 
                                 allfilePath.AdgroupFilePath, 
                                 allfilePath.CreativeFilePath,
                                 allfilePath.KeywordFilePath
                             };
            int buffSize = 100;

            foreach (var str in files)
            {
                string dfilePath = str + ".decom";//解压后的文件
                try
                {
                    using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // The buffer is sized to the compressed length plus 100, but each read
                        // fills at most buffSize (100) bytes of it.
                        byte[] dfileData = new byte[fs.Length + buffSize];
                        using (FileStream writeStream = new FileStream(dfilePath, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            // leaveOpen is true, so the GZipStream does not close fs; the outer
                            // using closes it.
                            using (GZipStream fvin = new GZipStream(fs, CompressionMode.Decompress, true))
                            {
                                int readCount = 0;
                                do
                                {
                                    readCount = fvin.Read(dfileData, 0, buffSize);
                                    writeStream.Write(dfileData, 0, readCount);

                                } while (readCount > 0); // end while

                            } // end using
                        }
                    }
                }
                finally
                {
                    // Runs even when decompression throws, so a failed file is removed and the
                    // exception still propagates, stopping the remaining files.
                    File.Delete(str);
                }

            }

            // The paths are updated only after all five files were decompressed without an
            // exception.
            allfilePath.AccountFilePath += ".decom";
            allfilePath.CampaignFilePath += ".decom";
            allfilePath.AdgroupFilePath += ".decom";
            allfilePath.CreativeFilePath += ".decom";
            allfilePath.KeywordFilePath += ".decom";

            updateDownloadStatus(this, ObjectDownloadFileStatus.Parsing);

        }
        /// <summary>
        /// Same decompression as the overload without a parameter, but it works on the passed paths
        /// object instead of the field and reports no status.
        /// </summary>
        private void DecompressObjectFiles(SEMObjectDownloaderFilePath allfilePath)
        {
            /*
             *  解压后的文件名格式为：
             * accountfilepath.decom
             * campaignfilepath.decom
             */

            string[] files = { allfilePath.AccountFilePath, 
                                 allfilePath.CampaignFilePath, 
                                 allfilePath.AdgroupFilePath, 
                                 allfilePath.CreativeFilePath,
                                 allfilePath.KeywordFilePath
                             };
            int buffSize = 100;

            foreach (var str in files)
            {
                string dfilePath = str + ".decom";//解压后的文件
                try
                {

                    using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        byte[] dfileData = new byte[fs.Length + buffSize];
                        using (FileStream writeStream = new FileStream(dfilePath, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            using (GZipStream fvin = new GZipStream(fs, CompressionMode.Decompress, true))
                            {
                                int readCount = 0;
                                do
                                {
                                    readCount = fvin.Read(dfileData, 0, buffSize);
                                    writeStream.Write(dfileData, 0, readCount);

                                } while (readCount > 0); // end while

                            } // end using
                        }
                    }

                }
                finally
                {
                    // A null path is not deleted; the paths object is logged instead, and the
                    // exception FileStream raised for it still propagates.
                    if (str != null)
                        File.Delete(str);
                    else
                    {
                        Logger.WriterLog(new Exception(allfilePath.ToString()));
                    }
                }

            }

            allfilePath.AccountFilePath += ".decom";
            allfilePath.CampaignFilePath += ".decom";
            allfilePath.AdgroupFilePath += ".decom";
            allfilePath.CreativeFilePath += ".decom";
            allfilePath.KeywordFilePath += ".decom";
        }

        /// <summary>
        /// Runs each object type's formatter on its decompressed file and stores the returned path
        /// in allfilePath. The keyword formatter also receives the accountId field.
        /// </summary>
        private void FormatterObjectFiles()
        {
            // The input paths are saved first because the assignments below overwrite allfilePath,
            // and the finally block must delete these inputs.
            string accountFilePath = allfilePath.AccountFilePath;
            string campaignFilePath = allfilePath.CampaignFilePath;
            string adgroupfilePath = allfilePath.AdgroupFilePath;
            string creativeFilePath = allfilePath.CreativeFilePath;
            string keywordfilePath = allfilePath.KeywordFilePath;

            try
            {
                allfilePath.AccountFilePath = PhoenixAccountFormatterFile.FormatterObjectFiles(allfilePath.AccountFilePath);
                allfilePath.CampaignFilePath = PhoenixCampaignFormatterFile.FormatterObjectFiles(allfilePath.CampaignFilePath);
                allfilePath.AdgroupFilePath = PhoenixAdGroupFormatterFile.FormatterObjectFiles(allfilePath.AdgroupFilePath);
                allfilePath.CreativeFilePath = PhoenixAdFormatterFile.FormatterObjectFiles(allfilePath.CreativeFilePath);
                allfilePath.KeywordFilePath = PhoenixKeywordFormatterFile.FormatterObjectFiles(accountId, allfilePath.KeywordFilePath);

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The decompressed inputs are deleted whether formatting succeeded or not.
                File.Delete(accountFilePath);
                File.Delete(campaignFilePath);
                File.Delete(adgroupfilePath);
                File.Delete(creativeFilePath);
                File.Delete(keywordfilePath);
            }
            // UnCompressed is reported only when formatting and the deletes all finished without
            // an exception.
            updateDownloadStatus(this, ObjectDownloadFileStatus.UnCompressed);
        }
        /// <summary>
        /// Same formatting as the overload without a parameter, applied to the passed paths object;
        /// it reports no status.
        /// </summary>
        private void FormatterObjectFiles(SEMObjectDownloaderFilePath allfilePath)
        {
            string accountFilePath = allfilePath.AccountFilePath;
            string campaignFilePath = allfilePath.CampaignFilePath;
            string adgroupfilePath = allfilePath.AdgroupFilePath;
            string creativeFilePath = allfilePath.CreativeFilePath;
            string keywordfilePath = allfilePath.KeywordFilePath;
            try
            {
                allfilePath.AccountFilePath = PhoenixAccountFormatterFile.FormatterObjectFiles(allfilePath.AccountFilePath);
                allfilePath.CampaignFilePath = PhoenixCampaignFormatterFile.FormatterObjectFiles(allfilePath.CampaignFilePath);
                allfilePath.AdgroupFilePath = PhoenixAdGroupFormatterFile.FormatterObjectFiles(allfilePath.AdgroupFilePath);
                allfilePath.CreativeFilePath = PhoenixAdFormatterFile.FormatterObjectFiles(allfilePath.CreativeFilePath);
                allfilePath.KeywordFilePath = PhoenixKeywordFormatterFile.FormatterObjectFiles(accountId, allfilePath.KeywordFilePath);

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Delete failures here are logged and not rethrown, so they cannot hide an
                // exception from formatting.
                try
                {
                    File.Delete(accountFilePath);
                    File.Delete(campaignFilePath);
                    File.Delete(adgroupfilePath);
                    File.Delete(creativeFilePath);
                    File.Delete(keywordfilePath);

                }
                catch (Exception ex)
                {
                    Logger.WriterLog(ex);
                }

            }
        }

        /// <summary>
        /// Builds names like afs_PhoenixAccount_{Api product type as int}_{accountId}_{day id of
        /// today}_v3_{guid}; the day id comes from DateHelper for the local date when the call
        /// runs.
        /// </summary>
        private static string GenerateGzFileName(string objectDetialName, string accountId, string version, string guid)
        {
            return string.Format("afs_{0}_{1}_{2}_{3}_{4}_{5}", objectDetialName
                , (int)ProductTrackingType.Api
                , accountId
                , DateHelper.GetDayId(DateTime.Today)
                , version
                 , guid
                );
        }
    }
}
