/*
 * Implements the Fenvitor sync entry points: downloading accounts, campaigns and keyword quality,
 * uploading accounts, campaigns and ad groups, cancelling, and reporting job status. Most entry
 * points first check whether the user has full control of the account. If not, they narrow the
 * work to the campaign IDs the user may use, and the account-level methods hand off to the
 * campaign-level ones. Each job then sets shared fields (advertiserId, currentAccount,
 * operateLeve, isDownloadJob). Uploads fill uploadObject through OnLoadChangedObject and
 * OnValidationComplete, then the job is marked running, the online service is reset, the work runs
 * and the job is marked complete. Progress and error lines collect in jobDetailLines, which
 * GetJobStatus returns in pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.SQLiteManager;
using System.Data;
using LumenWorks.Framework.IO.Csv;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        /// <summary>
        /// Objects provider taken from the container under the Fenvitor search engine key when the
        /// instance is created.
        /// </summary>
        private ISEMObjectsProvider objectsProvider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.Fenvitor.ToString());

        /// <summary>
        /// Advertiser connector looked up by a fixed connector Guid when the instance is created.
        /// </summary>
        private IAdvertiserProvider advertiserProvider = ConnectorService.Default.GetConnector<IAdvertiserProvider>(new Guid("09e98f48-ee7b-49be-a2e0-29141db6f4c6"));

        /// <summary>
        /// Used only by Cancel, so two cancels never set the flag and write a cancel progress line
        /// at the same time.
        /// </summary>
        private readonly object cancelLock = new object();
        private object adgLock = new object();

        /// <summary>
        /// Level of the current upload, set by each upload entry point before it loads changed
        /// objects; starts at Account.
        /// </summary>
        private SEMObjectType operateLeve = SEMObjectType.Account;

        /// <summary>
        /// Changed objects grouped by detail type; the campaign and ad group uploads read the
        /// FenvitorCampaign entry after OnLoadChangedObject has run.
        /// </summary>
        private Dictionary<SEMObjectDetailType, IEnumerable<SEMObjectBase>> uploadObject = new Dictionary<SEMObjectDetailType, IEnumerable<SEMObjectBase>>();

        public ObjectSyncProvider()
        {
            // Resets the timeout, working folder and cancel flag of the shared online service
            // before any job runs.
            InitOnlineService();

            // Each upload filter holds a single equality element: one matches LocalStatus Valid,
            // the other LocalState Pending.
            uploadStatusFilter = new FilterExpression(FilterLogicalOperator.Or, FilterLogicalOperator.And);
            FilterElement statusFilterElement = new FilterElement("LocalStatus", (int)SEMObjectStatus.Valid, FilterComparer.Equal);
            uploadStatusFilter.AddFilterElement(statusFilterElement);

            uploadStateFilter = new FilterExpression(FilterLogicalOperator.Or, FilterLogicalOperator.And);
            FilterElement stateFilterElement = new FilterElement("LocalState", (int)SEMObjectLocalState.Pending, FilterComparer.Equal);
            uploadStateFilter.AddFilterElement(stateFilterElement);
        }

        public void InitOnlineService()
        {
            // 15 * 60 * 1000 = 900,000, which is 15 minutes when read as milliseconds.
            DradaLia.DradaLia.OnlineService.OnlineTimeOut = 15*60*1000;
            DradaLia.DradaLia.OnlineService.PerformanceWorkingFolder
                = ServiceSettings.PerfFileDownladPath;

            // Clears a cancel left by an earlier Cancel call; every job calls this after
            // OnJobStart, so a new job is not stopped at once.
            DradaLia.DradaLia.OnlineService.IsCancel = false;
        }

        #region IObjectsSyncProvider Members

        void IObjectsSyncProvider.Cancel()
        {
            lock (cancelLock)
            {
                // OnJobCompleted reads this flag through IsCanceled(), so a job cancelled midway
                // ends with Canceled status.
                isCancel = true;

                if (DradaLia.DradaLia.OnlineService != null)
                {
                    DradaLia.DradaLia.OnlineService.Cancel();
                }

                // Only download jobs get a CancelDownload progress line; uploads set isDownloadJob
                // to false, and ClearJobResult and OnJobCompleted set it back to true.
                if (isDownloadJob)
                {
                    OnDownloadProgressChanged(this, ObjectDownloadFileStatus.CancelDownload);
                }
            }
        }

        void IObjectsSyncProvider.DownloadAccounts(long advertiserId, SEMAccountBase parentAccount)
        {
            // Without full control, campaigns come from the search engine and are cut to the
            // permitted IDs, then go to DownloadCampaigns, which starts and completes the job
            // itself. Null permitted IDs leave no campaigns.
            if (!SecurityService.Default.IsFullControl((int)parentAccount.SearchEngineID, parentAccount.ID))
            {
                var campaigns = GetCampaignInfoFromSearchEngine(parentAccount);

                if (campaigns == null)
                {
                    campaigns = new SEMCampaignBase[] { };
                }

                
                var campaignIds = SecurityService.Default.GetAccountCampaignIds((int)parentAccount.SearchEngineID, parentAccount.ID);
                // Deferred query; it is first evaluated inside DownloadCampaigns.
                var temp = from c in campaigns
                         where campaignIds != null && campaignIds.Any(id => id == c.ID)
                         select c;

                DownloadCampaigns(advertiserId, parentAccount, temp);
                return;
            }

            this.advertiserId = advertiserId;
            DradaLia.DradaLia.OnlineService.advertiserId = advertiserId;
            OnJobStart();

            InitOnlineService();
            DownloadAccounts(parentAccount);

            // A null campaign list clears stored validation errors for the whole account.
            ValidationManager.ClearExistErrors(SearchEngineType.Fenvitor, parentAccount.ID, null);
            OnJobCompleted();
        }

        public void DownloadCampaigns(long advertiserId, SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {

            // On the restricted path, campaigns with LocalStatus Local or outside the permitted
            // IDs are dropped; a null or empty input is passed on unchanged.
            if (!SecurityService.Default.IsFullControl((int)parentAccount.SearchEngineID, parentAccount.ID))
            {
                var campaignIds = SecurityService.Default.GetAccountCampaignIds((int)parentAccount.SearchEngineID, parentAccount.ID);
                if (campaigns != null && campaigns.Any())
                {
                    campaigns = campaigns.Where(campaign => (campaign.LocalStatus != SEMObjectStatus.Local)
                        && campaignIds != null && campaignIds.Any(id => id == campaign.ID));
                }
            }

            this.advertiserId = advertiserId;
            DradaLia.DradaLia.OnlineService.advertiserId = advertiserId;
            currentAccount = parentAccount;

            // The type check comes after advertiserId and currentAccount are assigned, so a
            // failing call still leaves both fields changed.
            var account = parentAccount as FenvitorAccount;
            if (account == null)
            {
                throw new ArgumentException("account is null or not a FenvitorAccount Instance");
            }
            OnJobStart();
            InitOnlineService();

            DownloadCampaigns(account, campaigns);

            // Clears validation errors only for the IDs of the downloaded campaigns.
            ValidationManager.ClearExistErrors(SearchEngineType.Fenvitor, parentAccount.ID, campaigns.Select(obj => obj.ID));
            OnJobCompleted();
        }

        void IObjectsSyncProvider.DownloadKeywordQualityAndStatus(SEMAccountBase parentAccount, long[] campaignIds)
        {
            // Without full control: no permitted IDs gives an empty job that is marked started and
            // completed. No requested IDs means all permitted ones. Otherwise the two sets are
            // intersected; for example, requested {1,2,3} and permitted {2,5} give {2}, and an
            // empty result also ends as an empty job.
            if (!SecurityService.Default.IsFullControl((int)parentAccount.SearchEngineID, parentAccount.ID))
            {
                var camIds = SecurityService.Default.GetAccountCampaignIds((int)parentAccount.SearchEngineID, parentAccount.ID);
                if (camIds == null || !camIds.Any())
                {
                    OnJobStart();
                    OnJobCompleted();
                    return;
                }
                if (campaignIds == null || !campaignIds.Any())
                {
                    campaignIds = camIds.ToArray();
                }
                else
                {
                    campaignIds = campaignIds.Where(id => camIds.Any(cid => cid == id)).ToArray();

                    if (campaignIds == null || !campaignIds.Any())
                    {
                        OnJobStart();
                        OnJobCompleted();
                        return;
                    }
                }
            }

            currentAccount = parentAccount;

            // This checks the account's parent user, not the account itself.
            var account = parentAccount.ParentUser as FenvitorUser;
            if (account == null)
            {
                throw new ArgumentException("user null or not a FenvitorUser Instance");
            }

            OnJobStart();
            InitOnlineService();

            UpdateKeywordQualityAndStatus(parentAccount, campaignIds);

            OnJobCompleted();
        }

        void IObjectsSyncProvider.UploadAccounts(long advertiserId, SEMAccountBase account)
        {
            // Restricted account uploads load the account's campaigns from the provider for its
            // search engine and hand off to UploadCampaigns, which applies the permission filter.
            if (!SecurityService.Default.IsFullControl((int)account.SearchEngineID, account.ID))
            {
                var objectProvider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(account.SearchEngineID.ToString());
                var campaigns = objectProvider.GetCampaigns(account.ID,
                    new[] { account.ID }, account.ObjectType, null);

                if (campaigns == null)
                {
                    campaigns = new SEMCampaignBase[] { };
                }

                UploadCampaigns(advertiserId, account, campaigns);

                return;
            }

            this.advertiserId = advertiserId;

            if (!(account.ParentUser is FenvitorUser))
            {
                throw new ArgumentException("parentuser is null or not a Fenvitor user instance");
            }

            operateLeve = SEMObjectType.Account;
            currentAccount = account;
            isDownloadJob = false;
            // Fills uploadObject with the changed objects of the whole account;
            // OnValidationComplete has to follow before the job starts.
            OnLoadChangedObject(account.ID, SEMObjectType.Account, null, null);
            OnValidationComplete();

            OnJobStart();
            InitOnlineService();

            // The cast can give null, because the check above only tests the parent user.
            UploadAccounts(account as FenvitorAccount);

            OnJobCompleted();
        }

        public void UploadCampaigns(long advertiserId, SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (!SecurityService.Default.IsFullControl((int)parentAccount.SearchEngineID, parentAccount.ID))
            {
                var campaignIds = SecurityService.Default.GetAccountCampaignIds((int)parentAccount.SearchEngineID, parentAccount.ID);
                // On the restricted path a null list means every campaign of the account, which is
                // then filtered.
                if (campaigns == null)
                {
                    campaigns = parentAccount.Campaigns.Cast<SEMCampaignBase>();
                }
                if (campaigns.Any())
                {
                    campaigns = campaigns.Where(campaign => (campaign.LocalStatus != SEMObjectStatus.Local)
                        && campaignIds != null && campaignIds.Any(id => id == campaign.ID));
                }
            }
            this.advertiserId = advertiserId;
            if (!(parentAccount is FenvitorAccount))
            {
                throw new ArgumentException("parentAccount is null or not a Fenvitor account instance");
            }

            operateLeve = SEMObjectType.Campaign;

            // Callers with full control who pass null also get every campaign of the account.
            if (campaigns == null)
            {
                campaigns = parentAccount.Campaigns.Cast<SEMCampaignBase>();
            }
            currentAccount = parentAccount;
            isDownloadJob = false;
            // Only campaign IDs are passed; what ends up in uploadObject depends on the loader.
            OnLoadChangedObject(parentAccount.ID, SEMObjectType.Campaign, campaigns.Select(obj => obj.ID), null);
            OnValidationComplete();

            OnJobStart();
            InitOnlineService();
            // This uses the campaigns gathered into uploadObject, not the passed sequence. The
            // FenvitorCampaign key must be present after loading, or the indexer throws.
            UploadCampaigns(parentAccount, uploadObject[SEMObjectDetailType.FenvitorCampaign].Cast<SEMCampaignBase>());

            OnJobCompleted();
        }

        void IObjectsSyncProvider.UploadSpecifiedAdGroups(long advertiserId, long accountId, IEnumerable<SEMAdGroupBase> adGroups)
        {
            // Null is rejected, and every element must have detail type FenvitorAdGroup.
            if (adGroups == null)
            {
                throw new ArgumentNullException("adGroups");
            }

            if (adGroups.Any(a => a.ObjectDetailType != SEMObjectDetailType.FenvitorAdGroup))
            {
                throw new ArgumentException("campaigns has some element that is not Fenvitor campaign");
            }

            // The account comes from the first ad group, so the sequence needs at least one
            // element or First throws.
            currentAccount = adGroups.First().ParentCampaign.ParentAccount;
            operateLeve = SEMObjectType.AdGroup;
            isDownloadJob = false;

            OnLoadChangedObject(accountId, SEMObjectType.AdGroup, null, adGroups.Select(obj => obj.ID));
            OnValidationComplete();

            OnJobStart();
            InitOnlineService();
            // Uploads per campaign found in uploadObject, using each campaign's AdGroups
            // collection rather than the passed sequence.
            var campaigns = uploadObject[SEMObjectDetailType.FenvitorCampaign].Cast<FenvitorCampaign>();
            foreach (var c in campaigns)
            {
                UploadAdGroups(c, c.AdGroups.Cast<SEMAdGroupBase>());
            }

            OnJobCompleted();
        }

        void IObjectsSyncProvider.UploadAdGroups(long advertiserId, SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            this.advertiserId = advertiserId;
            if (!(parentCampaign is FenvitorCampaign))
            {
                throw new ArgumentException("parentCampaign is null or not a Fenvitor campaign instance");
            }

            operateLeve = SEMObjectType.AdGroup;

            // A null list means every ad group of the campaign.
            if (adGroups == null)
            {
                adGroups = parentCampaign.AdGroups.Cast<SEMAdGroupBase>();
            }

            currentAccount = parentCampaign.ParentAccount;
            isDownloadJob = false;
            // The campaign's ParentID is passed as the account ID for loading changed objects.
            OnLoadChangedObject(parentCampaign.ParentID, SEMObjectType.AdGroup, null, adGroups.Select(obj => obj.ID));
            OnValidationComplete();

            OnJobStart();
            InitOnlineService();

            UploadAdGroups(parentCampaign, adGroups);
            OnJobCompleted();
        }

        #endregion

        private void OnJobStart()
        {
            // Job state is changed under the jobDetail lock, which ClearJobResult and GetJobStatus
            // also take.
            lock (jobDetail)
            {
                jobDetail.CreationTime = DateTime.Now;
                jobDetail.Status = JobStatus.Running;
            }
        }

        /// <summary>
        /// Resets state between jobs: status Uninitialized, no lines or invalid objects, cancel
        /// cleared, and isDownloadJob back to its default of true.
        /// </summary>
        void IObjectsSyncProvider.ClearJobResult()
        {
            lock (jobDetail)
            {
                jobDetail.Status = JobStatus.Uninitialized;
                jobDetailLines.Clear();
            }

            lock (invalidObjects)
            {
                invalidObjects.Clear();
            }

            isCancel = false;
            isDownloadJob = true;
        }

        JobDetails IObjectsSyncProvider.GetJobStatus(int startIndex, int count)
        {
            lock (jobDetail)
            {
                // A start index past the end returns the current status with no lines.
                if (startIndex >= jobDetailLines.Count)
                {
                    jobDetail.DetailLines = new JobDetailLine2[] { };
                    return jobDetail;
                }

                int restCount = jobDetailLines.Count - startIndex;
                count = (count == 0 || count > restCount) ? jobDetailLines.Count - startIndex : count;

                // The range is copied to an array, but the same jobDetail object is returned on
                // every call.
                jobDetail.DetailLines = jobDetailLines.GetRange(startIndex, count).ToArray();
                return jobDetail;
            }
        }

        private void OnDownloadProgressChanged(object obj, ObjectDownloadFileStatus status)
        {
            // The mapped progress type is turned into its name and parsed back to the enum, so
            // progressType equals the converted status.
            var data = new SEMManagementProgressEventArgs(currentAccount, (ConvertToObjectDownloadStatus(status)).ToString());
            // Each line reports one FenvitorAccount object, tagged DownloadObjects.
            var progressData = new SEMObjectProgressData((int)SEMObjectDetailType.FenvitorAccount, 1) { ExternalType = "DownloadObjects" };

            SEMObjectProgressType progressType = (SEMObjectProgressType)Enum.Parse(typeof(SEMObjectProgressType), data.Message);

            var jobDetailLine = new JobDetailLine2(JobDetailLineType.Completion, (int)progressType, progressData);
            jobDetailLines.Add(jobDetailLine);
        }

        public static SEMObjectProgressType ConvertToObjectDownloadStatus(ObjectDownloadFileStatus status)
        {
            // Maps each file status to the progress type just after DownloadingPerformanceData,
            // offset by the status value: status 0 maps to DownloadingPerformanceData + 1, and
            // status 2 to + 3.
            return (SEMObjectProgressType)((int)SEMObjectProgressType.DownloadingPerformanceData + (int)status + 1);
        }

        private void OnJobCompleted()
        {
            // Canceled if the cancel flag was set during the job, otherwise Completed.
            jobDetail.Status = IsCanceled() ? JobStatus.Canceled : JobStatus.Completed;
            jobDetail.CompletionTime = DateTime.Now;
            // Puts the download flag back to its default once the job ends.
            isDownloadJob = true;
        }

        private void OnJobException(long accountId, Exception ex, SEMObjectDetailType objectDetailType, IEnumerable<SEMObjectBase> originalObjects)
        {
            // Only online service exceptions become error lines; any other exception is thrown
            // again to the caller.
            if (ex is SEMObjectOnlineServiceException)
            {
                OnSEMObjectOnlineServiceError(accountId, (SEMObjectOnlineServiceException)ex, objectDetailType, originalObjects);
                return;
            }

            throw ex;
        }

        private void OnSEMObjectOnlineServiceError(long accountId, SEMObjectOnlineServiceException ex, SEMObjectDetailType objectDetailType, IEnumerable<SEMObjectBase> originalObjects)
        {
            // Errors with this code still add error lines and sync errors, but they are not stored
            // as validation errors.
            const int objectsNotExistErrorCode = 18447703;
            var errorDict = new Dictionary<SEMObjectDetailType, ProgressError>();

            // Errors come either from an inner SearchEngineException with per-error object lists
            // or from FailedObjects on the exception; if neither is present, no lines are added.
            var searchEngineException = ex.InnerException as SearchEngineException;
            if (searchEngineException != null)
            {
                foreach (KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> error in searchEngineException.Errors)
                {
                    int errorCode = SEMObjectUtils.GenerateErrorCode(SearchEngineType.Fenvitor, error.Key.ErrorCode);

                    // An error that lists no objects is attached to every original object, grouped
                    // by that object's detail type.
                    if (error.Value == null || !error.Value.Any())
                    {
                        foreach (SEMObjectBase objectBase in originalObjects)
                        {
                            var detail = new ProgressErrorDetail(errorCode, error.Key.Message, new string[0]);
                            detail.AddSEMObjects(new[] { objectBase.ID }, new[] { objectBase.Name });
                            GetProgressError(errorDict, objectBase.ObjectDetailType).AddErrorDetail(detail);
                        }
                    }
                    else
                    {
                        // Otherwise each listed object gets a detail under the detail type it
                        // reports.
                        foreach (SearchEngineErrorObject errorObject in error.Value)
                        {
                            var detail = new ProgressErrorDetail(errorCode, error.Key.Message, new string[0]);
                            detail.AddSEMObjects(new[] { errorObject.Id }, new[] { errorObject.Name });
                            GetProgressError(errorDict, (SEMObjectDetailType)errorObject.DetailType).AddErrorDetail(detail);
                        }
                    }

                    // Sync errors go to the listed objects; for example, an error listing objects
                    // 7 and 9 marks those two. With no list, every original object is marked.
                    long[] errorObjectIds = error.Value == null ? null : error.Value.Select(o => o.Id).ToArray();
                    if (errorObjectIds == null || !errorObjectIds.Any())
                    {
                        errorObjectIds = originalObjects.Select(obj => obj.ID).ToArray();
                    }

                    // Uses the detail type passed in, not the types of the individual objects.
                    UpdateObjectSyncError(accountId, objectDetailType, errorObjectIds);
                    if (errorCode != objectsNotExistErrorCode && error.Value != null)
                    {
                        // One validation is stored per listed object, so an error that lists no
                        // objects stores none.
                        error.Value.ForEach(o => StoreSyncErrorAsValidation(accountId, objectDetailType, o.Id, errorCode));
                    }
                }
            }
            else if (ex.FailedObjects != null)
            {
                foreach (SEMObjectBase failedObject in ex.FailedObjects)
                {
                    // Failed objects get error code -1 with the exception message, keyed by their
                    // full name.
                    var detail = new ProgressErrorDetail(-1, ex.Message, new string[0]);
                    detail.AddSEMObject(failedObject.ID, failedObject.FullName);
                    GetProgressError(errorDict, failedObject.ObjectDetailType).AddErrorDetail(detail);
                }

                UpdateObjectSyncError(accountId, objectDetailType, ex.FailedObjects.Select(o => o.ID));

                foreach (SEMObjectBase failedObject in ex.FailedObjects)
                {
                    StoreSyncErrorAsValidation(accountId, failedObject, -1);
                }
            }

            // Adds one Error line per detail type, holding every detail gathered for that type.
            foreach (KeyValuePair<SEMObjectDetailType, ProgressError> error in errorDict)
            {
                jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.Error, 0, error.Value));
            }
        }

        /// <summary>
        /// Get or create, so each detail type has exactly one ProgressError in the dictionary.
        /// </summary>
        private static ProgressError GetProgressError(Dictionary<SEMObjectDetailType, ProgressError> errorDict, SEMObjectDetailType detailType)
        {
            ProgressError progressError;
            if (!errorDict.TryGetValue(detailType, out progressError))
            {
                progressError = new ProgressError((int)detailType);
                errorDict.Add(detailType, progressError);
            }
            return progressError;
        }
    }
}
