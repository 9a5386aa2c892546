/*
 * Wraps the Phoenix SOAP services behind a lazily created shared instance that holds batch sizes,
 * timeouts and per-campaign download flags. Factory methods build each service client from a
 * PhoenixUser, decrypting its password in place when it looks encoded and attaching its native
 * auth header, with the timeout read from the shared instance. DoProcedureCall runs a given call
 * and retries socket, web and invalid-operation failures a fixed number of times. Response headers
 * are scanned for failures, which are mapped back to the submitted objects by position and
 * gathered into a SearchEngineException and a message buffer. Converter methods turn returned
 * online types into local Phoenix objects marked Synchronized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.Services;
using VeldaBex.Utils;
using com.phoenix.vLatest;
using com.phoenix.v1;
using LumenWorks.Framework.IO.Csv;
using ExceptionType = VeldaBex.Concert.SEMObjects.ExceptionType;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {
        /// <summary>
        /// Backing field for OnlineService; created on the first read of that property and reused
        /// after that.
        /// </summary>
        private static PhoenixOnlineService onlineService;

        /// <summary>
        /// Per-campaign flag keyed by campaign ID, written by SetCampaignDownLoadStatus and read by
        /// GetCampaignDownloadStatus; every access takes CampaignLocker.
        /// </summary>
        private readonly Dictionary<long, bool> phoenixCampaignDownErrors;
        private AccountService accountService;
        private BulkJobService bulkJobService;
        private SEMObjectDownloaderFilePath allfilePath;

        /// <summary>
        /// Delegate behind UpdateDownloadStatusEvent; subscribers are combined here so code in this
        /// class can invoke the delegate directly.
        /// </summary>
        private UpdateObjDownloaderStatusHandler updateDownloadStatus;
        private EventHandler<SEMManagementProgressEventArgs> progressEvent;

        public event UpdateObjDownloaderStatusHandler UpdateDownloadStatusEvent { add { updateDownloadStatus += value; } remove { updateDownloadStatus -= value; } }
        public event EventHandler<RetryTimeEventArgs> RetryApiConnection;

        /// <summary>
        /// The static Get*Service factories read OnlineTimeOut from this shared instance, so
        /// changing the timeout on a separately constructed instance does not affect clients built
        /// by those factories.
        /// </summary>
        public static PhoenixOnlineService OnlineService
        {
            get
            {
                return onlineService ?? (onlineService = new PhoenixOnlineService());
            }
        }

        /// <summary>
        /// Forwards to a static switch, so setting it on any instance changes the value seen by
        /// every instance.
        /// </summary>
        public bool UseSandBox
        {
            get { return PhoenixSandBoxSwitcher.UseSandBox; }
            set { PhoenixSandBoxSwitcher.UseSandBox = value; }
        }

        public int MaxNumberOfKeywordsInBatch { get; set; }

        public int MaxNumberOfPlansInBatch { get; set; }

        public int MaxNumberOfUnitsInBatch { get; set; }

        public int MaxNumberOfAdsInBatch { get; set; }

        /// <summary>
        /// Client call timeout in milliseconds; the constructor sets 15 * 60 * 1000 = 900,000, that
        /// is 15 minutes.
        /// </summary>
        public int OnlineTimeOut { get; set; }

        /// <summary>
        /// Total attempts allowed by DoProcedureCall, counting the first one; only set in the
        /// constructor.
        /// </summary>
        private int TimeoutRetryTimes { get; set; }

        /// <summary>
        /// Pause in milliseconds between attempts in DoProcedureCall.
        /// </summary>
        public int WaitMSecOnTimeoutException { get; set; }

        public int PerformanceDownloadTimeout { get; set; }

        public string PerformanceWorkingFolder { get; set; }

        public Dictionary<long, ChangedItemsForCampaign> CampaignChangedList { get; private set; }

        /// <summary>
        /// Guards phoenixCampaignDownErrors in both the getter and the setter below.
        /// </summary>
        private readonly object CampaignLocker = new object();
        
        /// <summary>
        /// Sets defaults: batches of 400 keywords or ads, 40 plans and 100 units, a 100 ms retry
        /// pause, 3 attempts and a 15-minute call timeout.
        /// </summary>
        public PhoenixOnlineService()
        {
            MaxNumberOfKeywordsInBatch = 400;
            MaxNumberOfAdsInBatch = 400;
            MaxNumberOfPlansInBatch = 40;
            MaxNumberOfUnitsInBatch = 100;
            WaitMSecOnTimeoutException = 100;
            OnlineTimeOut = 15 * 60 * 1000;
            TimeoutRetryTimes = 3;
            CampaignChangedList = new Dictionary<long, ChangedItemsForCampaign>(10);
            phoenixCampaignDownErrors = new Dictionary<long, bool>();
        }

        /// <summary>
        /// Returns true for a campaign with no recorded entry, otherwise the value last stored; for
        /// example, after SetCampaignDownLoadStatus(5, false) this returns false for 5, while an
        /// unseen ID 6 gives true.
        /// </summary>
        public bool GetCampaignDownloadStatus(long campaignID)
        {
            lock (CampaignLocker)
            {
                bool status;
                return !phoenixCampaignDownErrors.TryGetValue(campaignID, out status) || status;
            }
        }

        /// <summary>
        /// Adds or overwrites the flag for the campaign ID, so repeated calls keep only the last
        /// value.
        /// </summary>
        public void SetCampaignDownLoadStatus(long camID, bool isError)
        {
            lock (CampaignLocker)
            {
                if (!phoenixCampaignDownErrors.ContainsKey(camID))
                {
                    phoenixCampaignDownErrors.Add(camID, isError);
                }
                else
                {
                    phoenixCampaignDownErrors[camID] = isError;
                }
            }
        }

        /// <summary>
        /// Throws ArgumentException with no message for a null user. A password containing "==" is
        /// taken as encrypted and replaced on the user object with its decrypted form, so later
        /// factory calls with the same user skip that step. The auth header is taken from
        /// NativeUser after that step.
        /// </summary>
        private static AccountService GetAccountService(PhoenixUser user)
        {
            if (user == null)
            {
                throw new ArgumentException();
            }
            var ret = new AccountService();
            ProxyHelper.EnsureIsProxySoapHttpClientProtocol(ret);
            ret.Timeout = OnlineService.OnlineTimeOut;
            if (user.Password.Contains("=="))
            {
                user.Password = CryptoHelper.Decrypt(user.Password);
            }
            ret.AuthHeaderValue = user.NativeUser;
            return ret;
        }

        /// <summary>
        /// Same steps as GetAccountService for the campaign client, with the timeout set after the
        /// header.
        /// </summary>
        private static CampaignService GetCampaignService(PhoenixUser user)
        {
            if (user == null)
            {
                throw new ArgumentException();
            }

            var ret = new CampaignService();
            ProxyHelper.EnsureIsProxySoapHttpClientProtocol(ret);
            if (user.Password.Contains("=="))
            {
                user.Password = CryptoHelper.Decrypt(user.Password);
            }
            ret.AuthHeaderValue = user.NativeUser;
            ret.Timeout = OnlineService.OnlineTimeOut;

            return ret;
        }

        /// <summary>
        /// Same steps as GetAccountService for the ad group client.
        /// </summary>
        private static AdgroupService GetAdgroupService(PhoenixUser user)
        {
            if (user == null)
            {
                throw new ArgumentException();
            }

            var ret = new AdgroupService();
            ProxyHelper.EnsureIsProxySoapHttpClientProtocol(ret);
            if (user.Password.Contains("=="))
            {
                user.Password = CryptoHelper.Decrypt(user.Password);
            }
            ret.AuthHeaderValue = user.NativeUser;
            ret.Timeout = OnlineService.OnlineTimeOut;
            return ret;
        }

        /// <summary>
        /// Same steps as GetAccountService for the keyword client.
        /// </summary>
        private static KeywordService GetKeywordService(PhoenixUser user)
        {
            if (user == null)
            {
                throw new ArgumentException();
            }

            var ret = new KeywordService();
            ProxyHelper.EnsureIsProxySoapHttpClientProtocol(ret);
            if (user.Password.Contains("=="))
            {
                user.Password = CryptoHelper.Decrypt(user.Password);
            }
            ret.AuthHeaderValue = user.NativeUser;
            ret.Timeout = OnlineService.OnlineTimeOut;
            return ret;
        }

        /// <summary>
        /// Same steps as GetAccountService for the creative client.
        /// </summary>
        private static CreativeService GetCreativeService(PhoenixUser user)
        {
            if (user == null)
            {
                throw new ArgumentException();
            }

            var ret = new CreativeService();
            ProxyHelper.EnsureIsProxySoapHttpClientProtocol(ret);
            if (user.Password.Contains("=="))
            {
                user.Password = CryptoHelper.Decrypt(user.Password);
            }
            ret.AuthHeaderValue = user.NativeUser;
            ret.Timeout = OnlineService.OnlineTimeOut;
            return ret;
        }

        /// <summary>
        /// Same steps as GetAccountService for the bulk job client.
        /// </summary>
        private static BulkJobService GetBulkJobService(PhoenixUser user)
        {
            if (user == null)
            {
                throw new ArgumentException();
            }
            var ret = new BulkJobService();
            ProxyHelper.EnsureIsProxySoapHttpClientProtocol(ret);
            if (user.Password.Contains("=="))
            {
                user.Password = CryptoHelper.Decrypt(user.Password);
            }
            ret.AuthHeaderValue = user.NativeUser;
            ret.Timeout = OnlineService.OnlineTimeOut;
            return ret;
        }

        /// <summary>
        /// Builds the report client's header as a field-by-field copy of the user's native header,
        /// with target set to the account name, or null when no account is given. Unlike the other
        /// factories it throws ArgumentNullException, does not check the password for encryption
        /// and leaves the client timeout unchanged.
        /// </summary>
        private static ReportService GetReportService(PhoenixUser user, PhoenixAccount account)
        {
            if (user == null)
            {
                throw new ArgumentNullException("user");
            }

            var ret = new ReportService();
            ProxyHelper.EnsureIsProxySoapHttpClientProtocol(ret);

            ret.AuthHeaderValue = new AuthHeader
                                      {
                                          Actor = user.NativeUser.Actor,
                                          DidUnderstand = user.NativeUser.DidUnderstand,
                                          EncodedMustUnderstand = user.NativeUser.EncodedMustUnderstand,
                                          EncodedMustUnderstand12 = user.NativeUser.EncodedMustUnderstand12,
                                          EncodedRelay = user.NativeUser.EncodedRelay,
                                          MustUnderstand = user.NativeUser.MustUnderstand,
                                          password = user.NativeUser.password,
                                          Relay = user.NativeUser.Relay,
                                          Role = user.NativeUser.Role,
                                          target = account == null ? null : account.Name,
                                          token = user.NativeUser.token,
                                          username = user.NativeUser.username
                                      };
            return ret;
        }

        /// <summary>
        /// Appends each failure's message, followed by its content when that is non-empty, to
        /// errorMessage on its own "\r\n"-prefixed line and records its code on
        /// searchEngineException with no error object. It does not throw; a null header or an empty
        /// failure list leaves both outputs unchanged.
        /// </summary>
        private void CheckResHeaderAndThrow(ResHeader rh, StringBuilder errorMessage, SearchEngineException searchEngineException)
        {
            if (rh != null && rh.failures != null && rh.failures.Length > 0)
            {
                foreach (var failure in rh.failures)
                {
                    var objmg = string.IsNullOrEmpty(failure.content) ? failure.message : failure.message + failure.content;
                    errorMessage.Append("\r\n").Append(objmg);

                    searchEngineException.AddError(new SearchEngineError
                    {
                        ErrorCode = failure.code
                    }, null);
                }
            }
        }

        /// <summary>
        /// Maps each failure in the header back to one of operatedObject by its position string,
        /// records it per object in failedObjects, and adds a SearchEngineError with message, code
        /// and content to searchEngineException. operatedObject must be non-empty whenever a
        /// failure has a non-indexed position, since those branches take its first element.
        /// </summary>
        private static void CollectErrorMessage(ResHeader header, Dictionary<SEMObjectBase, List<Failure>> failedObjects,
            SearchEngineException searchEngineException, StringBuilder errorMessage, List<SEMObjectBase> operatedObject)
        {
            if (!HasResponseError(header))
            {
                return;
            }

            var failures = header.failures;
            // Sorts the header's failure array in place with PosionCompare before mapping.
            Array.Sort(failures, PosionCompare.Instance);

            foreach (var f in failures)
            {
                var error = new SearchEngineError { Message = f.message, ErrorCode = f.code, ErrorContent = f.content };
                SearchEngineErrorObject erroObj = null;
                var objmg = string.IsNullOrEmpty(f.content) ? f.message : f.message + f.content;
                errorMessage.Append("\r\n").Append(objmg);

                SEMObjectBase toAddObj;
                // System- and user-level failures, matched ignoring case, are attributed to the
                // first operated object.
                if (f.position.Equals("_sys", StringComparison.CurrentCultureIgnoreCase) ||
                    f.position.Equals("_user", StringComparison.CurrentCultureIgnoreCase))
                {
                    toAddObj = operatedObject.First();
                    erroObj = new SearchEngineErrorObject
                    {
                        Name = toAddObj.Name,
                        Id = toAddObj.ID,
                        ObjectStatus = (int)toAddObj.LocalStatus,
                        DetailType = (int)toAddObj.ObjectDetailType
                    };

                }
                else if (Regex.IsMatch(f.position, ".*\\[|].*"))
                {
                    // The test above matches any position containing '[' or ']'. This pattern
                    // removes the name up to '[' and everything from ']' on, leaving the index:
                    // "keywordTypes[3].price" becomes "3", and "a[2].b[5]" becomes "2", so the
                    // outermost index picks the object. If anything non-numeric remains,
                    // Convert.ToInt32 throws.
                    var regexpatten = "[0-9a-zA-Z._]+\\[|\\][0-9a-zA-Z.\\[\\]]*";
                    var index = Convert.ToInt32(Regex.Replace(f.position, regexpatten, string.Empty));
                    // The index addresses operatedObject directly; an index at or past its Count
                    // throws ArgumentOutOfRangeException.
                    toAddObj = operatedObject[index];
                    erroObj = new SearchEngineErrorObject
                    {
                        Name = toAddObj.Name,
                        Id = toAddObj.ID,
                        ObjectStatus = (int)toAddObj.LocalStatus,
                        DetailType = (int)toAddObj.ObjectDetailType
                    };
                }
                else
                {
                    // Any other position is charged to the first object, and its SearchEngineError
                    // is recorded with a null error object.
                    toAddObj = operatedObject.First();
                    erroObj = null;
                }
                // Failures for the same object accumulate in one list; the first failure for an
                // object starts its extra message line with "\r\n", later ones with "\n".
                if (failedObjects.ContainsKey(toAddObj))
                    {
                        failedObjects[toAddObj].Add(f);
                        errorMessage.Append("\n").Append(f.message);
                    }
                    else
                    {
                        failedObjects.Add(toAddObj, new List<Failure> { f });
                        errorMessage.Append("\r\n").Append(f.message);
                    }

                    searchEngineException.AddError(error, erroObj);
            }
        }

        /// <summary>
        /// True only for a non-null header with a non-null, non-empty failures array.
        /// </summary>
        private static bool HasResponseError(ResHeader resHeader)
        {
            return resHeader != null && resHeader.failures != null && resHeader.failures.Length > 0;
        }

        /// <summary>
        /// Returns an empty array for null or no results. Each campaign takes its ID from
        /// campaignId and gets the given parent, and the parent cast to PhoenixAccount is passed to
        /// the constructor, which is null when the parent is not an account.
        /// </summary>
        private static IEnumerable<PhoenixCampaign> ConvertCampaign(SEMObjectBase parent, params CampaignType[] results)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixCampaign[0];
            }
            var ret = new List<PhoenixCampaign>(results.Length);

            foreach (var onlineObj in results)
            {
                var camp = new PhoenixCampaign(onlineObj, parent as PhoenixAccount)
                               {
                                   ID = onlineObj.campaignId,
                                   Parent = parent,
                                   LocalStatus = SEMObjectStatus.Synchronized
                               };
                ret.Add(camp);
            }
            return ret;
        }

        /// <summary>
        /// Wraps each ad group type with the given parent and Synchronized status; null or empty
        /// input yields an empty array.
        /// </summary>
        private static IEnumerable<PhoenixAdGroup> ConvertAdGroups(SEMObjectBase parent, params AdgroupType[] results)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixAdGroup[0];
            }
            IList<PhoenixAdGroup> ret = new List<PhoenixAdGroup>(results.Length);

            foreach (var onlineObj in results)
            {
                var group = new PhoenixAdGroup(onlineObj)
                                {
                                    Parent = parent,
                                    LocalStatus = SEMObjectStatus.Synchronized
                                };
                ret.Add(group);
            }
            return ret;
        }

        /// <summary>
        /// Flattens the ad group arrays of every CampaignAdgroup into one list under the single
        /// given parent; the capacity is the outer count, and the list grows when groups hold more.
        /// </summary>
        private static IEnumerable<PhoenixAdGroup> ConvertAdGroups(SEMObjectBase parent, CampaignAdgroup[] results)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixAdGroup[0];
            }
            IList<PhoenixAdGroup> ret = new List<PhoenixAdGroup>(results.Length);

            foreach (var grous in results)
            {
                foreach (var onlineObj in grous.adgroupTypes)
                {
                    var group = new PhoenixAdGroup(onlineObj)
                    {
                        Parent = parent,
                        LocalStatus = SEMObjectStatus.Synchronized
                    };
                    ret.Add(group);
                }
            }
            return ret;
        }

        /// <summary>
        /// Each keyword result becomes a Synchronized PhoenixOrderItem under parent; null or empty
        /// input yields an empty array.
        /// </summary>
        private static IEnumerable<PhoenixOrderItem> ConvertKeywords(SEMObjectBase parent, params KeywordType[] results)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixOrderItem[0];
            }
            IList<PhoenixOrderItem> ret = new List<PhoenixOrderItem>(results.Length);
            foreach (var key in results)
            {
                var keyword = new PhoenixOrderItem(key)
                                  {
                                      Parent = parent,
                                      LocalStatus = SEMObjectStatus.Synchronized
                                  };
                ret.Add(keyword);
            }
            return ret;
        }

        /// <summary>
        /// Wraps each creative as a Synchronized PhoenixAd under parent; null or empty input yields
        /// an empty array.
        /// </summary>
        private static IEnumerable<PhoenixAd> ConvertAds(SEMObjectBase parent, params CreativeType[] results)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixAd[0];
            }
            IList<PhoenixAd> ret = new List<PhoenixAd>(results.Length);
            foreach (var onlineAd in results)
            {
                var ad = new PhoenixAd(onlineAd)
                             {
                                 Parent = parent,
                                 LocalStatus = SEMObjectStatus.Synchronized
                             };
                ret.Add(ad);
            }
            return ret;
        }

        /// <summary>
        /// Flattens the creativeTypes of each GroupCreative into one list, all under the single
        /// given parent.
        /// </summary>
        private static IEnumerable<PhoenixAd> ConvertAds(SEMObjectBase parent, GroupCreative[] results)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixAd[0];
            }
            IList<PhoenixAd> ret = new List<PhoenixAd>(results.Length);
            foreach (var ads in results)
            {
                var alltype = ads.creativeTypes;
                foreach (var onlineAd in alltype)
                {
                    var ad = new PhoenixAd(onlineAd)
                    {
                        Parent = parent,
                        LocalStatus = SEMObjectStatus.Synchronized
                    };
                    ret.Add(ad);
                }

            }
            return ret;
        }

        /// <summary>
        /// Runs procedure, retrying only SocketException, WebException and
        /// InvalidOperationException; any other exception propagates at once without a pause.
        /// </summary>
        internal void DoProcedureCall(Action procedure)
        {
            // Counts failed attempts; with TimeoutRetryTimes at zero or below the loop body would
            // not run and procedure would not be called.
            var retryTimes = 0;
            // Runs the procedure at most TimeoutRetryTimes times in total (3 by default), not 1 +
            // 3. When every attempt fails with a retried exception type, the last exception is
            // rethrown to the caller.
            while (retryTimes < TimeoutRetryTimes)
            {
                try
                {
                    procedure();
                }
                catch (Exception ex)
                {
                    if (ex is SocketException || ex is WebException || ex is InvalidOperationException)
                    {
                        // With 3 attempts, failures at retryTimes 0 and 1 sleep and retry, while a
                        // failure at retryTimes 2 is rethrown with its original stack trace.
                        if (retryTimes + 1 >= TimeoutRetryTimes)
                        {
                            throw;
                        }
                        if (retryTimes < TimeoutRetryTimes)
                        {
                            // Fixed pause between attempts, with no backoff: three failing
                            // attempts with the default 100 ms wait add about 200 ms on top of the
                            // call time.
                            Thread.Sleep(WaitMSecOnTimeoutException);
                            retryTimes++;
                        }
                    }
                    else
                    {
                        throw;
                    }
                    continue;
                }
                // Reached only after procedure returns normally, which ends the loop.
                break;
            }
        }
    }
}
