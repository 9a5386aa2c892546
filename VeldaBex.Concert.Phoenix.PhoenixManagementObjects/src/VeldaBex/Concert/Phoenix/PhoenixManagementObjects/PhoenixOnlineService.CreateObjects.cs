/*
 * Part of a partial service class that talks to an online ad-management web service. It downloads
 * account information, waits for a report file address and checks each reply header for failures,
 * and unpacks a downloaded gzip file. Its main job is creating campaigns, ad groups, keywords or
 * creatives in one call of CreateObjects, which collects per-object failures and raises a single
 * exception that also carries the new ids. IsCancel is the state shared between Cancel and the
 * keyword batching loop, and Clone copies only the configuration values into a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.IO.Compression;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.Services;
using com.phoenix.vLatest;
using VeldaBex.Logging;
using VeldaBex.Hosting.ErrorHandling;
using System.Threading;
using VeldaBex.Concert.Tracking;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using LumenWorks.Framework.IO.Csv;
using System.Data.SqlClient;
using System.Data;
using VeldaBex.Common;
namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// 与搜狗账户做交互的服务类
    /// </summary>
    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {
        /// <summary>
        /// 进度改变时触发
        /// </summary>
        public event EventHandler<SEMManagementProgressEventArgs> ProgressEventHandler
        {
            // Subscriptions go straight onto the progressEvent delegate field, so handlers are
            // attached to and removed from that field.
            add { progressEvent += value; }
            remove { progressEvent -= value; }
        }

        /// <summary>
        /// 是否全量导入
        /// </summary>
        public bool IsOverWrite
        {
            get;
            set;
        }
        /// <summary>
        /// 是否点击了取消按钮
        /// </summary>
        public bool IsCancel
        {
            // Cancel only ever sets this to true; the keyword branch of CreateObjects stops before
            // its next batch while it is true.
            get;
            set;
        }
        /// <summary>
        /// 自定义数据库连接
        /// </summary>
        public string SqlConnectionString
        {
            // Carried over by Clone along with the other configuration values.
            get;
            set;
        }
        /// <summary>
        /// Clone does not copy this, so a cloned service starts with 0 here.
        /// </summary>
        public long accountId { get; set; }
        #region private


        /// <summary>
        /// 用来解压缩关键字质量分下载下来的gz文件
        /// </summary>
        /// <param name="filePath"></param>
        private void DecompressKeywordQualityFile(string filePath)
        {
            // Unpacks the gzip file at filePath into filePath plus ".decom" (for example "q.gz"
            // becomes "q.gz.decom"), deletes the compressed file, and records the new path in
            // allfilePath.KeywordFilePath for whatever reads the keyword file next.
            string zipPath = filePath;
            string unzipPath = zipPath + ".decom";

            using (FileStream stream = new FileStream(zipPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Each read uses only the first 100 bytes of this buffer; the extra 100 keeps it
                // at least 100 bytes long even when the input file is empty.
                byte[] buffer = new byte[stream.Length + 100];
                // Create truncates any existing ".decom" file, so only the new content remains.
                using (FileStream Ofs = new FileStream(unzipPath, FileMode.Create, FileAccess.Write))
                {
                    // leaveOpen is true because the outer using block already owns and disposes
                    // the input stream.
                    using (GZipStream m = new GZipStream(stream, System.IO.Compression.CompressionMode.Decompress, true))
                    {
                        int size = 0;
                        do
                        {
                            // Read returns 0 at end of data, which ends the loop after one final
                            // zero-length write.
                            size = m.Read(buffer, 0, 100);
                            Ofs.Write(buffer, 0, size);
                        } while (size > 0);
                    }
                }
            }
            // The delete comes after both using blocks have closed their handles, since the input
            // file is still open inside them.
            File.Delete(filePath);
            allfilePath.KeywordFilePath = unzipPath;
        }
        #endregion

        /// <summary>
        /// 得到账户信息[账户下载]
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public AccountInfoType GetAccountInfo(PhoenixUser user, out com.phoenix.vLatest.ResHeader resHeader)
        {
            AccountService accountService = GetAccountService(user);
            AccountInfoType accountInfo = accountService.getAccountInfo(null);
            // ResHeaderValue reflects the most recent call on this service object, so it is read
            // right after getAccountInfo. Failures are not checked here; the caller gets the
            // header and must inspect it.
            resHeader= accountService.ResHeaderValue;
            return accountInfo;
        }

        /// <summary>
        /// Order-sensitive comparison: the arrays are equal only if entries at the same index match
        /// on weekDay, startHour and endHour. For example [Mon 8-12, Tue 9-17] compared with [Tue
        /// 9-17, Mon 8-12] returns false.
        /// </summary>
        public static bool CompareScheduleWithOrder(com.phoenix.vLatest.ScheduleType[] scheduleA, com.phoenix.vLatest.ScheduleType[] scheduleB)
        {
            // Exactly one side null means the schedules differ.
            if ((scheduleA == null && scheduleB != null) || (scheduleA != null && scheduleB == null))
            {
                return false;
            }

            // Two nulls count as equal; two empty arrays also reach the final true through the
            // zero-length loop.
            if (scheduleA == null && scheduleB == null)
            {
                return true;
            }

            if (scheduleA.Length != scheduleB.Length)
            {
                return false;
            }

            for (int i = 0; i < scheduleA.Length; i++)
            {
                ScheduleType a = scheduleA[i];
                ScheduleType b = scheduleB[i];

                if (a.endHour != b.endHour)
                {
                    return false;
                }
                if (a.startHour != b.startHour)
                {
                    return false;
                }
                if (a.weekDay != b.weekDay)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Waits two seconds, asks for a report id, then polls the report state once a second until
        /// it equals 3, and finally fetches the file address. The loop has no attempt limit: it
        /// ends only when the state reaches 3 or when ValidateServiceResponse throws.
        /// </summary>
        public static string GetReportUrl(PhoenixAccount account, com.phoenix.vLatest.ReportRequestType reportRequestType)
        {
            // The service is built from the account's parent, cast to PhoenixUser, together with
            // the account itself.
            com.phoenix.vLatest.ReportService reportService = GetReportService(account.Parent as PhoenixUser, account);
            System.Threading.Thread.Sleep(2000);
            string reportId = reportService.getProfessionalReportId(reportRequestType);
            // Each service call is followed by a header check, so a failed request throws before
            // its result (id, state or address) is used.
            ValidateServiceResponse(reportService.ResHeaderValue,reportRequestType);
            int state;
            while(true)
            {
                state =
                  reportService.getReportState(reportId);
                ValidateServiceResponse(reportService.ResHeaderValue, reportRequestType);
                if (state == 3)
                {
                    break;
                }
                System.Threading.Thread.Sleep(1000);
            }

            string url = reportService.getReportFileUrl(reportId);
            ValidateServiceResponse(reportService.ResHeaderValue, reportRequestType);
            return url;
        }
        private static void ValidateServiceResponse(com.phoenix.vLatest.ResHeader resHeader, com.phoenix.vLatest.ReportRequestType reportRequestType)
        {
            // Created on every call but only filled and thrown when the header reports failures.
            SearchEngineException serviceException = new SearchEngineException();
            // A null header, null failures or an empty failures array means success and the method
            // simply returns.
            if (resHeader != null && resHeader.failures != null && resHeader.failures.Length > 0)
            {
                //创建大于一天的日报告时，URL未生成
                if (Math.Abs((reportRequestType.endDate - reportRequestType.startDate).Days) >= 1)
                {
                    if (Array.Exists(resHeader.failures, f => (f.code == 901911 || f.code == 901912)))
                    {
                        throw new VeldaBex.Concert.SEMObjects.NeedRetryException();
                    }
                }
                // Every failure message is preceded by "\r\n", so the final message starts with a
                // line break; unlike CreateObjects, nothing strips it here.
                StringBuilder message = new StringBuilder(1024);
                foreach (com.phoenix.vLatest.Failure failure in resHeader.failures)
                {
                    message.Append("\r\n").Append(failure.message);
                    serviceException.AddError(new SearchEngineError { Message = failure.message, ErrorCode =  failure.code}
                        ,null);
                }

                throw new SEMObjectOnlineServiceException(message.ToString(), serviceException);
            }
        }

        #region ISEMOnlineService 成员
        /// <summary>
        /// Requests a fixed address resolved through SearchEngines.GetAddress, applies the proxy
        /// settings, and disposes the response at once. Any network failure surfaces as the
        /// exception from GetResponse.
        /// </summary>
        public void TestConnection()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(SearchEngines.GetAddress("http://www.baidu.com"));
            ProxyHelper.UpdateHttpWebRequest(request);
            using (request.GetResponse())
            {
            }
        }

        public void Cancel()
        {
            // The guard makes repeated calls harmless: only the first call sets the flag and
            // writes the log entry.
            if (IsCancel == false)
            {
                IsCancel = true; //点击取消按钮时 
                VeldaBex.Logging.Logger.WriterLog("PhoenixOnlineService is to cancel", Level.Information);
            }
        } 

        /// <summary>
        /// 新建几种系统对象
        /// </summary>
        /// <param name="account"></param>
        /// <param name="parent"></param>
        /// <param name="objects"></param>
        /// <returns></returns>
        public IEnumerable<long> CreateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {
            // This overload is unsupported; the overload with an out parameter below does the
            // actual creation.
            throw new NotSupportedException();
        }


        public bool Download(SEMAccountBase account, SEMObjectType downObjType, DateTime startDay, DateTime endDay, string fullFilePath)
        {
            throw new NotSupportedException();
        }

        public ISEMOnlineService Clone()
        {
            // Only configuration values are copied. IsOverWrite, IsCancel and accountId keep their
            // defaults, so a clone of a cancelled service starts with IsCancel false.
            return new PhoenixOnlineService
            {
                 OnlineTimeOut=OnlineTimeOut,
                  PerformanceWorkingFolder=PerformanceWorkingFolder,
                   SqlConnectionString=SqlConnectionString,
                    TimeoutRetryTimes=TimeoutRetryTimes,
                     WaitMSecOnTimeoutException=WaitMSecOnTimeoutException,
                      UseSandBox=UseSandBox,
                       MaxNumberOfAdsInBatch=MaxNumberOfAdsInBatch,
                        MaxNumberOfKeywordsInBatch=MaxNumberOfKeywordsInBatch,
                         MaxNumberOfPlansInBatch=MaxNumberOfPlansInBatch,
                          MaxNumberOfUnitsInBatch=MaxNumberOfUnitsInBatch
            };
        }
        /// <summary>
        /// The first object's detail type chooses the branch, and every object is converted to that
        /// branch's Phoenix type. Each branch calls the matching service, collects ids greater than
        /// zero, and records failures in error2Object and errbll. If any message was collected, it
        /// throws SEMObjectOnlineServiceCreateException after assigning newIds.
        /// </summary>
        public void CreateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects, out IEnumerable<long> newIds)
        {
            // Assigned first so callers get a non-null, empty sequence on the early returns.
            newIds = new long[0];

            if (objects == null)
            {
                return;
            }
            // Copied into a list so the branches can index it and take ranges of it.
            var os = new List<SEMObjectBase>(objects);
            if (os.Count == 0)
            {
                return;
            }

            // objects is counted again here, so this matches os.Count only when the sequence
            // yields the same items each time it is enumerated.
            var allObjectCount = objects.Count();
            var ids = new List<long>();
            StringBuilder errorMessage = new StringBuilder();

            var tmpobj = os[0];
            var com = tmpobj.ObjectDetailType;

            SearchEngineException errbll = new SearchEngineException();
            // Keys are the failed objects; the catch blocks below store null values, and the keys
            // become the failed-object list of the thrown exception.
            var error2Object = new Dictionary<SEMObjectBase, List<Failure>>(os.Count);

            switch (com)
            {
                case SEMObjectDetailType.BaiduUserPlanFilter:
                    throw new NotSupportedException();
                case SEMObjectDetailType.Campaign:
                    #region 计划
                    {
                        var campaignService = GetCampaignService(account.ParentUser as PhoenixUser);
                        var phoenixCampaigns = objects.Cast<PhoenixCampaign>().ToList();
                        var nativeCampaigns = phoenixCampaigns.Select(c => c.NativeCampaign).ToArray();
                        #region 执行调用
                        try
                        {
                            // The array is passed by ref, so ids are read from whatever array the
                            // service leaves in nativeCampaigns after the call.
                            campaignService.addCampaign(ref nativeCampaigns);
                            // Receives the reply header and the full object list so that reported
                            // failures can be tied to these objects.
                            CollectErrorMessage(campaignService.ResHeaderValue, error2Object, errbll, errorMessage, os);
                            if (nativeCampaigns != null)
                            {
                                // Only positive ids are kept, so ids can be shorter than the input
                                // and is not aligned with it by position. For example, three
                                // campaigns with the second rejected and returned with id 0 give
                                // two ids.
                                ids.AddRange(nativeCampaigns.Select(x => x.campaignId).Where(c => c > 0));
                            }
                        }
                        #region 异常处理
                        //超时异常
                        catch (System.Web.Services.Protocols.SoapException soapEx)
                        {
                            int errCode;
                            errorMessage.Append("\r\n").Append(soapEx.Message);
                            foreach (SEMObjectBase obj in os)
                            {
                                // On a thrown call, every object in the call is marked as failed,
                                // because the service returned nothing usable.
                                error2Object.Add(obj, null);
                                // A numeric SOAP fault code name becomes the error code; any other
                                // name gives -1.
                                errbll.AddError(new SearchEngineError { Message = soapEx.Message, ErrorCode = int.TryParse(soapEx.Code.Name, out errCode) ? errCode : -1 },
                                    new SearchEngineErrorObject { Name = obj.Name, Id = obj.ID, ObjectStatus = (int)obj.LocalStatus, DetailType = (int)obj.ObjectDetailType });
                            }
                        }
                        catch (Exception e)
                        {
                            errorMessage.Append("\r\n").Append(e.Message);
                            foreach (SEMObjectBase obj in os)
                            {
                                error2Object.Add(obj, null);
                                // General exceptions use the UpdateUnknow code and carry no object
                                // details.
                                errbll.AddError(new SearchEngineError { Message = e.Message, ErrorCode = (int)SearchEngineError.ErrorType.UpdateUnknow }, null);
                            }
                        }
                        #endregion
                        #endregion

                        // newIds is set before the throw, and the same ids also travel inside the
                        // exception, so ids from the successful part remain available.
                        newIds = ids;
                        if (errorMessage.Length > 0)
                        {
                            // Drops the two-character "\r\n" separator that precedes the first
                            // collected message.
                            errorMessage.Remove(0, 2);
                            throw new SEMObjectOnlineServiceCreateException(error2Object.Select(obj => obj.Key), ids, errorMessage.ToString(), errbll);
                        }
                    }
                    return;
                #endregion
                case SEMObjectDetailType.AdGroup:
                    #region 创意组
                    {
                        System.Threading.Thread.Sleep(1500);
                        // Created after a 1.5-second pause, as in the keyword and creative
                        // branches.
                        var adGroupService = GetAdgroupService(account.ParentUser as PhoenixUser);

                        var nativeAdGroups = new AdgroupType[allObjectCount];
                        for (int i = 0; i < allObjectCount; i++)
                        {
                            // Each element is converted with "as", so every object must be a
                            // PhoenixAdGroup for NativeAdGroup to be read.
                            var nativeAdGroup = (os.ElementAt(i) as PhoenixAdGroup).NativeAdGroup;
                            nativeAdGroups[i] = nativeAdGroup;
                        }
                        #region 执行调用
                        try
                        {
                            adGroupService.addAdgroup(ref nativeAdGroups);
                            CollectErrorMessage(adGroupService.ResHeaderValue, error2Object, errbll, errorMessage, os);
                            if (nativeAdGroups != null)
                            {
                                ids.AddRange(nativeAdGroups.Select(x => x.adgroupId).Where(c => c > 0));
                            }

                        }
                        #region 异常处理
                        //超时异常
                        catch (System.Web.Services.Protocols.SoapException soapEx)
                        {
                            int errCode;
                            errorMessage.Append("\r\n").Append(soapEx.Message);
                            foreach (SEMObjectBase obj in os)
                            {
                                error2Object.Add(obj, null);
                                errbll.AddError(new SearchEngineError { Message = soapEx.Message, ErrorCode = int.TryParse(soapEx.Code.Name, out errCode) ? errCode : -1 },
                                    new SearchEngineErrorObject { Name = obj.Name, Id = obj.ID, ObjectStatus = (int)obj.LocalStatus, DetailType = (int)obj.ObjectDetailType }
                                    );
                            }
                        }
                        catch (Exception e)
                        {
                            errorMessage.Append("\r\n").Append(e.Message);
                            foreach (SEMObjectBase obj in os)
                            {
                                error2Object.Add(obj, null);
                                errbll.AddError(new SearchEngineError { Message = e.Message, ErrorCode = (int)SearchEngineError.ErrorType.UpdateUnknow }, null);
                            }
                        }
                        #endregion
                        #endregion

                        newIds = ids;
                        if (errorMessage.Length > 0)
                        {
                            errorMessage.Remove(0, 2);
                            throw new SEMObjectOnlineServiceCreateException(error2Object.Select(obj => obj.Key), ids, errorMessage.ToString(), errbll);
                        }
                    }
                    return;
                #endregion
                case SEMObjectDetailType.PhoenixOrderItem:
                    #region 关键字
                    {
                        System.Threading.Thread.Sleep(1500);
                        var keywordservice = GetKeywordService(account.ParentUser as PhoenixUser);
                        // Allows each addKeyword call up to 60000 ms.
                        keywordservice.Timeout = 60000;

                        var keywords = new List<KeywordType>();
                        foreach (var obj in objects)
                        {
                            var nativeKeyword = (obj as PhoenixOrderItem).NativeKeyword;
                            keywords.Add(nativeKeyword);
                        }
                        int realCount;
                        // Keywords are sent in batches of at most 500, and i jumps to the end of
                        // each batch. For 1200 keywords the batches are [0,500), [500,1000) and
                        // [1000,1200), that is 500, 500 and 200 items.
                        for (int i = 0; i < keywords.Count; i = realCount)
                        {
                            // Cancellation is checked only between batches. Leaving the loop here
                            // still reports the ids and errors from earlier batches below.
                            if (IsCancel)
                            {
                                break;
                            }
                            // Caps the batch end at the list size so the last batch can be
                            // shorter.
                            realCount = Math.Min(i + 500, keywords.Count);
                            var extractCnt = realCount - i; //这次要提取的数量
                            KeywordType[] keywordsArray = keywords.GetRange(i, extractCnt).ToArray();
                            #region 执行调用

                            try
                            {
                                keywordservice.addKeyword(ref keywordsArray);
                                // Only this batch's part of os is passed, matching the keywords
                                // actually sent in this call.
                                CollectErrorMessage(keywordservice.ResHeaderValue, error2Object, errbll, errorMessage, os.GetRange(i, extractCnt));
                                if (keywordsArray != null)
                                {
                                    ids.AddRange(keywordsArray.Select(x => x.keywordId).Where(c => c > 0));
                                }

                            }
                            #region 异常处理
                            //超时异常
                            catch (System.Web.Services.Protocols.SoapException soapEx)
                            {
                                int errCode;
                                errorMessage.Append("\r\n").Append(soapEx.Message);
                                // Only the current batch is marked failed, and the loop goes on
                                // with the next batch. Ids from batches that succeeded stay in
                                // ids.
                                foreach (SEMObjectBase obj in os.GetRange(i, extractCnt))
                                {
                                    error2Object.Add(obj, null);
                                    errbll.AddError(new SearchEngineError { Message = soapEx.Message, ErrorCode = int.TryParse(soapEx.Code.Name, out errCode) ? errCode : -1 },
                                        new SearchEngineErrorObject { Name = obj.Name, Id = obj.ID, ObjectStatus = (int)obj.LocalStatus, DetailType = (int)obj.ObjectDetailType });
                                }
                            }
                            catch (Exception e)
                            {
                                errorMessage.Append("\r\n").Append(e.Message);
                                foreach (SEMObjectBase obj in os.GetRange(i, extractCnt))
                                {
                                    error2Object.Add(obj, null);
                                    errbll.AddError(new SearchEngineError { Message = e.Message, ErrorCode = (int)SearchEngineError.ErrorType.UpdateUnknow }, null);
                                }
                            }
                            #endregion
                            #endregion
                        }

                        // Reached after all batches or after a cancel break, so the result covers
                        // every batch that was attempted.
                        newIds = ids;
                        if (errorMessage.Length > 0)
                        {
                            errorMessage.Remove(0, 2);
                            throw new SEMObjectOnlineServiceCreateException(error2Object.Select(obj => obj.Key), ids, errorMessage.ToString(), errbll);
                        }
                    }
                    return;
                #endregion
                case SEMObjectDetailType.PhoenixAd:
                    #region 创意
                    {
                        System.Threading.Thread.Sleep(1500);
                        var adservice = GetCreativeService(account.ParentUser as PhoenixUser);

                        var nativeAds = new CreativeType[allObjectCount];
                        for (int i = 0; i < allObjectCount; i++)
                        {
                            // Every element must be a PhoenixAd so that its NativeAd can be read
                            // into the array sent to addCreative.
                            var nativeAd = (os.ElementAt(i) as PhoenixAd).NativeAd;
                            nativeAds[i] = nativeAd;
                        }

                        #region 执行调用
                        try
                        {
                            adservice.addCreative(ref nativeAds);
                            CollectErrorMessage(adservice.ResHeaderValue, error2Object, errbll, errorMessage, os);
                            if (nativeAds != null)
                            {
                                // As with the other types, only positive creative ids are reported
                                // as new ids.
                                ids.AddRange(nativeAds.Select(x => x.creativeId).Where(c => c > 0));
                            }
                        }
                        #region 异常处理
                        //超时异常
                        catch (System.Web.Services.Protocols.SoapException soapEx)
                        {
                            int errCode;
                            errorMessage.Append("\r\n").Append(soapEx.Message);
                            foreach (SEMObjectBase obj in os)
                            {
                                error2Object.Add(obj, null);
                                errbll.AddError(new SearchEngineError { Message = soapEx.Message, ErrorCode = int.TryParse(soapEx.Code.Name, out errCode) ? errCode : -1 },
                                    new SearchEngineErrorObject { Name = obj.Name, Id = obj.ID, ObjectStatus = (int)obj.LocalStatus, DetailType = (int)obj.ObjectDetailType });
                            }
                        }
                        catch (Exception e)
                        {
                            errorMessage.Append("\r\n").Append(e.Message);
                            foreach (SEMObjectBase obj in os)
                            {
                                error2Object.Add(obj, null);
                                errbll.AddError(new SearchEngineError { Message = e.Message, ErrorCode = (int)SearchEngineError.ErrorType.UpdateUnknow }, null);
                            }
                        }
                        #endregion
                        #endregion

                        newIds = ids;
                        if (errorMessage.Length > 0)
                        {
                            errorMessage.Remove(0, 2);
                            throw new SEMObjectOnlineServiceCreateException(error2Object.Select(obj => obj.Key), ids, errorMessage.ToString(), errbll);
                        }
                    }
                    return;
                #endregion
                // Any other detail type is rejected before a service call is made.
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Updating objects is not supported by this service.
        /// </summary>
        public void UpdateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {
            throw new NotSupportedException();
        }
        #endregion

    }
}
