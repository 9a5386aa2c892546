using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Concert.Fenvitor.DradaLia.FenvitorToolsPermissionService;
using VeldaBex.Logging;

namespace VeldaBex.Concert.Fenvitor.DradaLia
{
    /// <summary>
    /// Main part of the Fenvitor online service: the shared instance, settings, login (access key)
    /// handling, call retry, failure collection, object creation, and the tools permission service
    /// (trial) calls.
    /// </summary>
    public sealed partial class DradaLia : ISEMOnlineService
    {
        private static DradaLia onlineService;

        private SEMObjectDownloaderFilePath allfilePath;

        private EventHandler<SEMManagementProgressEventArgs> progressEvent;

        public event UpdateObjDownloaderStatusHandler UpdateDownloadStatusEvent;

        public event EventHandler<SEMManagementProgressEventArgs> ProgressEventHandler
        {
            add { progressEvent += value; }
            remove { progressEvent -= value; }
        }

        public static DradaLia OnlineService
        {
            get
            {
                return onlineService ?? (onlineService = new DradaLia());
            }
        }

        public DradaLia()
        {
            MaxNumberOfKeywordsInBatch = 400;
            MaxNumberOfAdsInBatch = 400;
            MaxNumberOfPlansInBatch = 40;
            MaxNumberOfUnitsInBatch = 100;
            WaitMSecOnTimeoutException = 100;
            OnlineTimeOut = 15 * 60 * 1000;
            TimeoutRetryTimes = 3;
            PerformanceWorkingFolder = Path.GetTempPath();
            IsOverWrite = true;
            CampaignChangedList = new Dictionary<long, ChangedItemsForCampaign>(10);
        }

        public int MaxNumberOfKeywordsInBatch { get; set; }

        public int MaxNumberOfPlansInBatch { get; set; }

        public int MaxNumberOfUnitsInBatch { get; set; }

        public int MaxNumberOfAdsInBatch { get; set; }

        public int OnlineTimeOut { get; set; }

        private int TimeoutRetryTimes { get; set; }

        public int WaitMSecOnTimeoutException { get; set; }

        public string PerformanceWorkingFolder { get; set; }

        /// <summary>
        /// 是否全量下载（false 时只取变更记录中的对象）
        /// </summary>
        public bool IsOverWrite { get; set; }

        /// <summary>
        /// 各计划变更记录，键为计划ID
        /// </summary>
        public Dictionary<long, ChangedItemsForCampaign> CampaignChangedList { get; private set; }

        private readonly Dictionary<long, bool> campaignDownErrors = new Dictionary<long, bool>();

        private readonly object CampaignLocker = new object();

        /// <summary>
        /// True when the change history download of the campaign was recorded as failed.
        /// </summary>
        public bool GetCampaignDownloadStatus(long campaignID)
        {
            lock (CampaignLocker)
            {
                bool isError;
                return campaignDownErrors.TryGetValue(campaignID, out isError) && isError;
            }
        }

        public void SetCampaignDownLoadStatus(long campaignID, bool isError)
        {
            lock (CampaignLocker)
            {
                campaignDownErrors[campaignID] = isError;
            }
        }

        /// <summary>
        /// 是否取消当前操作
        /// </summary>
        public bool IsCancel { get; set; }

        /// <summary>
        /// 当前同步任务所属的广告主
        /// </summary>
        public long advertiserId { get; set; }

        /// <summary>
        /// Raises UpdateDownloadStatusEvent.
        /// </summary>
        private void OnUpdateDownloadStatus(object sender, ObjectDownloadFileStatus status)
        {
            var handler = UpdateDownloadStatusEvent;
            if (handler != null)
            {
                handler(sender, status);
            }
        }

        #region 登录

        /// <summary>
        /// The platform uid (the key of its token) of each user id that has logged in.
        /// </summary>
        private readonly Dictionary<long, long> userUids = new Dictionary<long, long>();

        /// <summary>
        /// Makes the user's access token the access key of every service proxy. A token already
        /// held for the user's account is reused unless forceLogin is set; otherwise the user logs
        /// in with name and password. A null user keeps the current key. A failed login throws.
        /// </summary>
        public void UpdateServiceFactoryAccessKey(FenvitorUser user, bool forceLogin)
        {
            if (user == null)
            {
                return;
            }

            long uid;
            lock (userUids)
            {
                if (!userUids.TryGetValue(user.ID, out uid))
                {
                    uid = user.ID;
                }
            }

            NativeAccountToken token = forceLogin ? null : ServiceFactory.GetAccountToken(uid);
            if (token == null)
            {
                StringBuilder errorMessage = new StringBuilder();
                var exception = new SearchEngineException();
                token = DoFunctionCall(() => ServiceFactory.AccountService.ClientLogion(user.UserName, user.Password));
                CheckResHeaderAndThrow(ServiceFactory.AccountService.Failures, errorMessage, exception);
                if (errorMessage.Length > 0 || token == null)
                {
                    throw new SEMObjectOnlineServiceException("登录失败：" + errorMessage, exception);
                }
                ServiceFactory.AddAccountToken(token);
                lock (userUids)
                {
                    userUids[user.ID] = token.uid;
                }
            }

            ServiceFactory.UserId = token.uid;
            ServiceFactory.TokenLastUpdateTime = token.lastUpdateTime;
            ServiceFactory.AccessKey = token.accessToken;
        }

        /// <summary>
        /// 获取用户下的账户（每个用户即一个账户）
        /// </summary>
        public IEnumerable<SEMObjectBase> GetAccounts(SEMUserBase user)
        {
            FenvitorUser fenvitorUser = user as FenvitorUser;
            UpdateServiceFactoryAccessKey(fenvitorUser, false);
            return GetChildObjects(null, user, SEMObjectDetailType.FenvitorAccount);
        }

        /// <summary>
        /// 代理商登录并获取其管理的账户
        /// </summary>
        public IEnumerable<FenvitorAccount> GetAgencyAccounts(FenvitorAgency agency)
        {
            StringBuilder errorMessage = new StringBuilder();
            var exception = new SearchEngineException();
            var tokens = DoFunctionCall(() => ServiceFactory.AccountService.ManagerLogion(agency.Name, agency.Password));
            CheckResHeaderAndThrow(ServiceFactory.AccountService.Failures, errorMessage, exception);
            if (errorMessage.Length > 0)
            {
                throw new SEMObjectOnlineServiceException("登录失败：" + errorMessage, exception);
            }

            var accounts = new List<FenvitorAccount>();
            foreach (var token in tokens)
            {
                ServiceFactory.AddAccountToken(token);
                ServiceFactory.AccessKey = token.accessToken;
                var nativeAccount = DoFunctionCall(() => ServiceFactory.AccountService.GetAccountInfo());
                CheckResHeaderAndThrow(ServiceFactory.AccountService.Failures, errorMessage, exception);
                if (errorMessage.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, exception);
                }
                accounts.Add(ConvertAccount(nativeAccount, null));
            }
            return accounts;
        }

        /// <summary>
        /// 校验代理商的用户名和密码
        /// </summary>
        public bool CheckAgencyPassword(FenvitorAgency agency)
        {
            if (agency == null)
            {
                return false;
            }
            var tokens = DoFunctionCall(() => ServiceFactory.AccountService.ManagerLogion(agency.Name, agency.Password));
            return ServiceFactory.AccountService.Failures.Count == 0 && tokens != null && tokens.Count > 0;
        }

        #endregion

        #region 调用与错误处理

        /// <summary>
        /// Runs the call, retrying socket and web failures up to TimeoutRetryTimes times with a
        /// growing pause; the last failure is rethrown.
        /// </summary>
        internal T DoFunctionCall<T>(Func<T> function)
        {
            int retryTimes = 0;
            while (true)
            {
                try
                {
                    return function.Invoke();
                }
                catch (Exception ex)
                {
                    if ((ex is WebException || ex is SocketException || ex is IOException) && retryTimes < TimeoutRetryTimes)
                    {
                        ++retryTimes;
                        Thread.Sleep(retryTimes * WaitMSecOnTimeoutException);
                        continue;
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Records every failure's text and code; attaches no object to any error. It never throws:
        /// the caller decides from errorMessage what to do.
        /// </summary>
        private void CheckResHeaderAndThrow(ICollection<Failure> failures, StringBuilder errorMessage, SearchEngineException searchEngineException)
        {
            if (failures != null && failures.Count > 0)
            {
                foreach (var failure in failures)
                {
                    var msg = string.IsNullOrEmpty(failure.Description) ? failure.Message : failure.Message + failure.Description;
                    errorMessage.Append("\r\n").Append(msg);

                    searchEngineException.AddError(new SearchEngineError
                    {
                        Message = failure.Message,
                        ErrorCode = failure.Code,
                        ErrorContent = failure.Description
                    }, null);
                }
            }
        }

        /// <summary>
        /// Runs the procedure with the same retries as DoFunctionCall.
        /// </summary>
        internal void DoProcedureCall(Action procedure)
        {
            DoFunctionCall(() => { procedure(); return true; });
        }

        /// <summary>
        /// The platform's failures carry no object index, so each failure is charged to every
        /// operated object.
        /// </summary>
        private void CollectErrorMessage(ICollection<Failure> failures, Dictionary<SEMObjectBase, List<Failure>> failedObjects,
            SearchEngineException searchEngineException, StringBuilder errorMessage, List<SEMObjectBase> operatedObject)
        {
            if (failures == null || failures.Count == 0)
            {
                return;
            }

            foreach (var f in failures)
            {
                errorMessage.Append("\r\n").Append(string.IsNullOrEmpty(f.Description) ? f.Message : f.Message + f.Description);
                var error = new SearchEngineError { Message = f.Message, ErrorCode = f.Code, ErrorContent = f.Description };
                if (operatedObject == null || operatedObject.Count == 0)
                {
                    searchEngineException.AddError(error, null);
                    continue;
                }
                foreach (var o in operatedObject)
                {
                    List<Failure> list;
                    if (failedObjects.TryGetValue(o, out list))
                    {
                        if (list != null)
                        {
                            list.Add(f);
                        }
                    }
                    else
                    {
                        failedObjects.Add(o, new List<Failure> { f });
                    }
                    searchEngineException.AddError(error, new SearchEngineErrorObject
                    {
                        Name = o.Name,
                        Id = o.ID,
                        ObjectStatus = (int)o.LocalStatus,
                        DetailType = (int)o.ObjectDetailType
                    });
                }
            }
        }

        private void CollectErrorMessage(ICollection<Failure> failures, Dictionary<SEMObjectBase, List<Failure>> failedObjects,
            SearchEngineException searchEngineException, StringBuilder errorMessage, SEMObjectBase operatedObject)
        {
            CollectErrorMessage(failures, failedObjects, searchEngineException, errorMessage, new List<SEMObjectBase> { operatedObject });
        }

        /// <summary>
        /// True when both schedules hold the same days with the same hours, in the same order; two
        /// null lists are equal.
        /// </summary>
        private bool CompareScheduleWithOrder(List<Schedule> scheduleA, List<Schedule> scheduleB)
        {
            if (scheduleA == null || scheduleB == null)
            {
                return scheduleA == scheduleB;
            }
            if (scheduleA.Count != scheduleB.Count)
            {
                return false;
            }
            for (int i = 0; i < scheduleA.Count; i++)
            {
                if (scheduleA[i].week != scheduleB[i].week
                    || !(scheduleA[i].hour ?? new int[0]).SequenceEqual(scheduleB[i].hour ?? new int[0]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the table as CSV with a header line; fields holding a comma, quote or line break
        /// are quoted.
        /// </summary>
        private static void SaveToCsvFile(DataTable dataTable, string csvFileName)
        {
            using (var writer = new StreamWriter(csvFileName, false, Encoding.UTF8))
            {
                writer.WriteLine(string.Join(",", dataTable.Columns.Cast<DataColumn>().Select(c => CsvField(c.ColumnName))));
                foreach (DataRow row in dataTable.Rows)
                {
                    writer.WriteLine(string.Join(",", row.ItemArray.Select(v => CsvField(Convert.ToString(v)))));
                }
            }
        }

        private static string CsvField(string value)
        {
            if (value != null && value.IndexOfAny(speicifyChars) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }

        #endregion

        #region ISEMOnlineService

        public void Cancel()
        {
            if (IsCancel == false)
            {
                IsCancel = true;
                Logger.WriterLog("DradaLia is to cancel", Level.Information);
            }
        }

        /// <summary>
        /// Checks that the platform answers: an upgrade check with an empty app id must come back.
        /// </summary>
        public void TestConnection()
        {
            DoFunctionCall(() => ServiceFactory.UpgradeService.CheckUpdate(string.Empty));
        }

        public IEnumerable<long> CreateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {
            IEnumerable<long> newIds;
            CreateObjects(account, parent, objects, out newIds);
            return newIds;
        }

        /// <summary>
        /// Creates the objects online; all must be of the first object's type. newIds is in input
        /// order and is set even when the call throws (ids of objects that failed are 0).
        /// </summary>
        public void CreateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects, out IEnumerable<long> newIds)
        {
            var ids = new List<long>();
            newIds = ids;
            var os = objects == null ? new List<SEMObjectBase>() : objects.ToList();
            if (os.Count == 0)
            {
                return;
            }

            UpdateServiceFactoryAccessKey((account == null ? parent : account.Parent) as FenvitorUser, false);

            StringBuilder errorMessage = new StringBuilder();
            var exception = new SearchEngineException();
            var failedObjects = new Dictionary<SEMObjectBase, List<Failure>>();

            foreach (var obj in os)
            {
                if (IsCancel)
                {
                    break;
                }
                long id = 0;
                BaseService service;
                switch (obj.ObjectDetailType)
                {
                    case SEMObjectDetailType.FenvitorCampaign:
                        service = ServiceFactory.CampaignService;
                        id = DoFunctionCall(() => ServiceFactory.CampaignService.Add(((FenvitorCampaign)obj).NativeCampaign));
                        break;
                    case SEMObjectDetailType.FenvitorAdGroup:
                        service = ServiceFactory.GroupService;
                        id = DoFunctionCall(() => ServiceFactory.GroupService.Add(((FenvitorAdGroup)obj).NativeAdGroup));
                        break;
                    case SEMObjectDetailType.FenvitorKeyword:
                        service = ServiceFactory.KeywordService;
                        id = DoFunctionCall(() => ServiceFactory.KeywordService.Add(new[] { ((FenvitorKeyword)obj).NativeKeyword })).FirstOrDefault();
                        break;
                    case SEMObjectDetailType.FenvitorAd:
                        service = ServiceFactory.CreativeService;
                        id = DoFunctionCall(() => ServiceFactory.CreativeService.Add(((FenvitorAd)obj).NativeAd));
                        break;
                    case SEMObjectDetailType.FenvitorSublinkAd:
                        service = ServiceFactory.SublinkService;
                        id = DoFunctionCall(() => ServiceFactory.SublinkService.Add(new[] { ((FenvitorSublinkAd)obj).NativeSublinkAd })).FirstOrDefault();
                        break;
                    default:
                        throw new NotSupportedException(obj.ObjectDetailType.ToString());
                }
                CollectKeywordErrorMessage(service.Failures, failedObjects, exception, errorMessage, new List<SEMObjectBase> { obj });
                ids.Add(service.Failures != null && service.Failures.Count > 0 ? 0 : id);
            }

            if (errorMessage.Length > 0)
            {
                throw new SEMObjectOnlineServiceException(errorMessage.ToString(), exception);
            }
        }

        /// <summary>
        /// Updates need the original objects to send only the changed fields: use the overload
        /// that takes them.
        /// </summary>
        public void UpdateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 工具权限服务（试用期）

        /// <summary>
        /// The client of the tools permission service, from the endpoint in the program's config.
        /// </summary>
        private static ToolsPermissionServiceClient CreatePermissionClient()
        {
            return new ToolsPermissionServiceClient();
        }

        /// <summary>
        /// The call runs without the caller's synchronization context: under Mono, a call made on the
        /// window's thread with its context could wait for a reply that had already come, for good.
        /// </summary>
        private static T CallPermissionService<T>(Func<ToolsPermissionServiceClient, T> call)
        {
            var client = CreatePermissionClient();
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                T result = call(client);
                client.Close();
                return result;
            }
            catch
            {
                client.Abort();
                throw;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// 检查账户是否有使用权限；Value 为服务给出的说明
        /// </summary>
        public KeyValuePair<bool, string> CheckPermission(string account)
        {
            return CallPermissionService(c => c.CheckPermission(account));
        }

        /// <summary>
        /// 记录账户的一次登录（附带本机网卡地址）
        /// </summary>
        public void LoginInfoStat(string account)
        {
            CallPermissionService(c => { c.LoginInfoStat(account, GetMacAddress()); return true; });
        }

        /// <summary>
        /// 记录账户的登录信息
        /// </summary>
        public void LoginInfo(string account, int type)
        {
            CallPermissionService(c => { c.LoginInfo(account, type); return true; });
        }

        /// <summary>
        /// 账户首次登录的时间；DateTime.MaxValue 表示尚无记录
        /// </summary>
        public DateTime GetLoginInfo(string account)
        {
            return CallPermissionService(c => c.GetLoginInfo(account));
        }

        public DateTime GetServerTime()
        {
            return CallPermissionService(c => c.GetServerTime());
        }

        private static string GetMacAddress()
        {
            var nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
        }

        #endregion
    }
}
