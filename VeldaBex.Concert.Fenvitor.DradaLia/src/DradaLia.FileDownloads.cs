/*
 * Part of a search-ad service class that refreshes sublink objects, checks for an upgrade and
 * downloads account, keyword-quality and object data into files under PerformanceWorkingFolder.
 * Each public download method first sets the service access key from the user, then replaces the
 * instance field allfilePath with a new SEMObjectDownloaderFilePath. The private helpers record
 * their file paths and the MD5 in that field and report progress through OnUpdateDownloadStatus.
 * Because all of them share that one field, each call's results stay there only until the next
 * download call on the same instance replaces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using System.Text;
using System.IO;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using System.Runtime;
using VeldaBex.Hosting.DateModel;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.Collections;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using ServiceProxy = VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;

namespace VeldaBex.Concert.Fenvitor.DradaLia
{
    /// <summary>
    /// 360推广在线服务
    /// </summary>
    public sealed partial class DradaLia : ISEMOnlineService
    {
        private static readonly char[] speicifyChars = new char[] { '\"', ',', '\n', '\r' };

        private enum FenvitorFileDownloadStatus : int
        {
            /// <summary>
            /// 未开始
            /// </summary>
            PENDING = 0,
            /// <summary>
            /// 开始
            /// </summary>
            PROCESS = 1,
            /// <summary>
            /// 成功
            /// </summary>
            SUCCESS = 2,
            /// <summary>
            /// 失败
            /// </summary>
            FAIL = 3
        }

        #region 创意下方链产品管理

        /// <summary>
        /// 刷新全部对象
        /// </summary>
        /// <param name="account">当前账户</param>
        /// <returns>实体列表</returns>
        public IEnumerable<SEMObjectBase> RefreshObjects(SEMAccountBase account, IEnumerable<SEMObjectBase> objects)
        {
            // Each FenvitorSublink entry adds every sublink under account.Parent, so passing two
            // such entries adds the same children twice. An empty input returns an empty list, and
            // any other detail type throws even after earlier entries were handled.
            var list = new List<SEMObjectBase>();
            foreach (var semObj in objects)
            {
                // 标识当前处理的是什么？
                var handle = semObj.ObjectDetailType;
                switch (handle)
                {
                    case SEMObjectDetailType.FenvitorSublink:
                        list.AddRange(GetChildObjects(account, account.Parent, SEMObjectDetailType.FenvitorSublink));
                        break;

                    default:
                        throw new NotSupportedException();
                }
            }
            return list;
        }

        #endregion

        #region 下载

        public string DownloadKeywordQualityAndStatusByFile(SEMObjectBase user, IEnumerable<SEMOrderItemBase> keywordIds)
        {
            // `user as FenvitorUser` yields null when the user is some other type, and that null
            // is passed on unchanged.
            UpdateServiceFactoryAccessKey(user as FenvitorUser, false);
            allfilePath = new SEMObjectDownloaderFilePath();
            DownloadKeywordQualityAndStatus(user as FenvitorUser, keywordIds);
            // The returned path points to the tab-separated file written by
            // DownloadKeywordQualityAndStatus.
            return allfilePath.KeywordFilePath;
        }
        /// <summary>
        /// 下载对象数据
        /// </summary>
        /// <param name="user">渠道账户</param>
        /// <param name="campaignIds">消耗时反馈的计划列表</param>
        /// <returns>下载的下载文件路径</returns>
        public SEMObjectDownloaderFilePath DownloadObjectsByFile(SEMObjectBase user, long[] campaignIds)
        {
            UpdateServiceFactoryAccessKey(user as FenvitorUser, false);
            allfilePath = new SEMObjectDownloaderFilePath();

            string fileName;
            string md5;
            // The task id from GetAllObjects goes to WaitFileBuild, which returns the built file's
            // name and MD5. The MD5 is stored before the download starts.
            var taskid = GetAllObjects(campaignIds);
            WaitFileBuild(taskid, out fileName, out md5);
            allfilePath.CampaignFileMd5 = md5;
            DownloadObjectFiles(user.ID.ToString(), fileName);

            // The account file is written only when no campaign ids are given (null or empty),
            // that is, for a whole-account download.
            if (campaignIds == null||campaignIds.Length ==0) 
            
            {
                DownLoadAccount(user as FenvitorUser);
            }
            // DecompressObjectFiles reads CampaignFilePath from allfilePath, so it must run after
            // the download step.
            DecompressObjectFiles();
            FormatterObjectFiles();
            return allfilePath;
        }


        #endregion

        /// <summary>
        /// 检查是否有可升级的版本
        /// </summary>
        /// <param name="user"></param>
        /// <param name="currentAppId"></param>
        /// <param name="appId"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool GetUpgradeUrl(SEMUserBase user, string currentAppId, out string appId, out string url)
        {
            UpdateServiceFactoryAccessKey(user as FenvitorUser, false);
            var returnValue = ServiceProxy.ServiceFactory.UpgradeService.CheckUpdate(currentAppId);

            // appId and url are assigned before the failure check, so they hold the response
            // values even when false is returned.
            appId = returnValue.appid;
            url = returnValue.url;
            if (ServiceProxy.ServiceFactory.UpgradeService.Failures.Count > 0)
            {
                return false;
            }
            return true;
        }
      

        private static object tokenLock = new object();

        /// <summary>
        /// Fetches the account info and the excluded IP list, then writes them as a header plus one
        /// tab-separated row to a new file whose path is stored in AccountFilePath.
        /// </summary>
        private NativeAccount DownLoadAccount(FenvitorUser downloadUser)
        {
            var errorMsg = new StringBuilder();
            SearchEngineException seEx = new SearchEngineException();
            StringBuilder sb = new StringBuilder();
            // 账户预算

            var obj = this.DoFunctionCall(() => ServiceProxy.ServiceFactory.AccountService.GetAccountInfo());
            var values = this.DoFunctionCall(() => ServiceProxy.ServiceFactory.AccountService.GetExcludeIp());
            // Joins the values with commas, and the trailing comma is removed afterwards:
            // ["a","b"] builds "a,b," and becomes "a,b".
            foreach (var item in values)
            {
                sb.Append(item + ",");
            }
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            // Failures from both account calls are checked only once, after both calls. Any
            // collected message makes the method throw before a file is written.
            CheckResHeaderAndThrow(ServiceProxy.ServiceFactory.AccountService.Failures, errorMsg, seEx);
            if (errorMsg.Length > 0)
            {
                throw new SEMObjectOnlineServiceDownloadException(null, seEx);
            }

            this.allfilePath.AccountFilePath = Path.Combine(this.PerformanceWorkingFolder, GenerateGzFileName("FenvitorAccount", downloadUser.ID.ToString(), "v1", Guid.NewGuid().ToString()));
            {
                StringBuilder resultBuilder = new StringBuilder();
                resultBuilder.AppendLine("Uid\tUserName\tBalance\tBudget\tResources\tAllowDomain\tExcludeIpList");
                // With a null account object the file holds only the header row.
                if (obj != null)
                {
                    resultBuilder.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", obj.uid, obj.userName, obj.balance, obj.budget, obj.resources, obj.allowDomain, sb));
                }
                // The file is deleted first because AppendAllText would otherwise add to its
                // existing content.
                if (File.Exists(this.allfilePath.AccountFilePath))
                {
                    File.Delete(this.allfilePath.AccountFilePath);
                }
                File.AppendAllText(this.allfilePath.AccountFilePath, resultBuilder.ToString());
                return obj;
            }
        }

        private void DownloadKeywordQualityAndStatus(SEMObjectBase user, IEnumerable<SEMOrderItemBase> keywordIds)
        {
            var errorMsg = new StringBuilder();
            SearchEngineException seEx = new SearchEngineException();

            var keywordQualitys = new List<NativeKeywordQuality>();

            // Requests go in batches of at most 700. For 1500 ids, start/end run 0–700, 700–1400
            // and 1400–1500, and the loop stops when start reaches the count.
            int start, end = 0;
            for (start = 0; start < keywordIds.Count(); start = end)
            {
                end = Math.Min(start + 700, keywordIds.Count());
                var items = keywordIds.ToList().GetRange(start, end - start);
                // Deleted keywords are left out of the request but stay in items. That batch may
                // then send fewer ids, or none.
                var ids = items.Where(p => p.LocalStatus != SEMObjectStatus.Deleted).Select(p => p.ID).ToArray();

                var returnValue = this.DoFunctionCall(() => ServiceProxy.ServiceFactory.KeywordService.GetStatusByIdList(ids));
                // The shared errorMsg and seEx are passed along on each batch, so failures are
                // checked per batch rather than once at the end.
                CheckResHeaderAndThrow(ServiceProxy.ServiceFactory.KeywordService.Failures, errorMsg, seEx);
                if (returnValue != null)
                {
                    returnValue.ToList().ForEach(item =>
                    {
                        // Each returned status is matched to its keyword by ID. The campaign id is
                        // taken from the keyword's parent's ParentID and the ad group id from its
                        // ParentID. Unmatched items keep whatever ids the service returned.
                        var keyword = items.Find(p => p.ID == item.id);
                        if (keyword != null)
                        {
                            item.campaignId = keyword.Parent.ParentID;
                            item.adgroupId = keyword.ParentID;
                        }
                    });
                    keywordQualitys.AddRange(returnValue);
                }
            }
            // Progress is reported before the keyword file is written.
            this.OnUpdateDownloadStatus(this, ObjectDownloadFileStatus.KeywordFilePath);
            this.allfilePath.KeywordFilePath = Path.Combine(this.PerformanceWorkingFolder, GenerateGzFileName("FenvitorKeywordQuality", user.ID.ToString(), "v1", Guid.NewGuid().ToString()));
            StringBuilder resultBuilder = new StringBuilder();
            resultBuilder.AppendLine("CampaignId\tAdgroupId\tId\tQualityScore\tStatus");
            foreach (var keywordQuality in keywordQualitys)
            {
                // Null entries in the service results are skipped and produce no row.
                if (keywordQuality != null)
                {
                    resultBuilder.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}", keywordQuality.campaignId, keywordQuality.adgroupId, keywordQuality.id, keywordQuality.qualityScore, keywordQuality.status));
                }
            }

            if (File.Exists(this.allfilePath.KeywordFilePath))
            {
                File.Delete(this.allfilePath.KeywordFilePath);
            }
            File.AppendAllText(this.allfilePath.KeywordFilePath, resultBuilder.ToString());
        }


        /// <summary>
        /// 解压文件
        /// </summary>
        private void DecompressObjectFiles()
        {
            // The original archive path is saved in val because CampaignFilePath is overwritten
            // below and the archive must still be deleted.
            string bootpath = this.allfilePath.CampaignFilePath + ".decom";
            var val = this.allfilePath.CampaignFilePath.ToString();
            try
            {
                // Unpacks into a folder named after the archive with ".decom" appended. Any error
                // is passed on to the caller, and progress is reported only after a successful
                // unpack.
                GZipUnZipFile(this.allfilePath.CampaignFilePath, bootpath);

                // Only the first extracted file is used. If the folder is empty, CampaignFilePath
                // keeps the archive path, which is then deleted on the next line.
                string[] fileList = Directory.GetFiles(bootpath);
                if (fileList != null && fileList.Length > 0)
                {
                    this.allfilePath.CampaignFilePath = fileList.First();
                }
                System.IO.File.Delete(val);
            }
            catch
            {
                throw;
            }
            this.OnUpdateDownloadStatus(this, ObjectDownloadFileStatus.CampaignFilePath);
        }

        /// <summary>
        /// 格式化文件
        /// </summary>
        private void FormatterObjectFiles()
        {
            // This step only raises the CampaignLineFilePath status and does not change any file.
            this.OnUpdateDownloadStatus(this, ObjectDownloadFileStatus.CampaignLineFilePath);
        }

        private static string GenerateGzFileName(string objectDetialName, string accountId, string version, string guid)
        {
            // For ("FenvitorAccount", "123", "v1", g) the result is
            // "afs_FenvitorAccount_4_123_<day id>_v1_<g>", with no extension added. The day id
            // comes from DateHelper.GetDayId for today, and the GUID makes each name unique.
            return string.Format("afs_{0}_{1}_{2}_{3}_{4}_{5}", objectDetialName, 4, accountId, DateHelper.GetDayId(DateTime.Today), version, guid);
        }
    }
}
