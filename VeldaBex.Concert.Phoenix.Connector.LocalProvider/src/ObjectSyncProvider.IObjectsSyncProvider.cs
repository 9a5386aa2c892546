/*
 * Runs download and upload jobs that keep local Phoenix objects in step with the search engine.
 * Each entry point first checks whether the caller has full control of the account. If not, it
 * narrows the work to the campaigns assigned to the caller, either by filtering in place or by
 * handing off to the campaign-level entry point. It then sets the state that later steps share:
 * advertiserId, currentAccount, the online service's accountId, operateLeve and the static
 * isDownloadJob flag. Uploads load changed objects into uploadObject and validate them. Every job
 * that does work runs OnJobStart, InitOnlineService, the matching worker overload and then
 * OnJobCompleted, while Cancel and ClearJobResult adjust the static job state under locks.
 */
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using VeldaBex.Concert.Phoenix.Connector.LocalProvider.ObjectIdsUpdater;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        #region Members

        // declare the online service object
        private PhoenixOnlineService onlineService = PhoenixOnlineService.OnlineService;

        /// <summary>
        /// Resolved once per instance while fields initialize, by asking the shared container for
        /// the provider registered under "Phoenix".
        /// </summary>
        private ISEMObjectsProvider objectsProvider = SingleObjectContainer
            .Instance.Get<ISEMObjectsProvider>("Phoenix");

        /// <summary>
        /// Resolved at construction from the default connector service by a fixed connector Guid.
        /// </summary>
        private IAdvertiserProvider advertiserProvider = ConnectorService.Default
            .GetConnector<IAdvertiserProvider>(new Guid("09e98f48-ee7b-49be-a2e0-29141db6f4c6"));

        /// <summary>
        /// Makes the steps in Cancel run one thread at a time: set the flag, cancel the online
        /// service, report progress.
        /// </summary>
        private readonly object cancelLock = new object();
        private object adgLock = new object();

        //operate the object's leave
        private SEMObjectType operateLeve = SEMObjectType.SEMAccount;

        /// <summary>
        /// Filled by OnLoadChangedObject and keyed by detail type. The upload entry points read its
        /// PhoenixCampaign entry, and the indexer throws KeyNotFoundException if the load step did
        /// not add that key.
        /// </summary>
        private Dictionary<SEMObjectDetailType, IEnumerable<SEMObjectBase>> uploadObject =
            new Dictionary<SEMObjectDetailType, IEnumerable<SEMObjectBase>>();

        #endregion

        /// <summary>
        /// Prepares the online service first, then builds two filters that hold one element each:
        /// one keeps rows whose LocalStatus is not 0, the other keeps rows whose LocalState is not
        /// 8.
        /// </summary>
        public ObjectSyncProvider()
        {
            InitOnlineService();

            uploadStatusFilter = new FilterExpression(FilterLogicalOperator.And, FilterLogicalOperator.Or);
            FilterElement statusElement = new FilterElement("LocalStatus", 0, FilterComparer.NotEqual);
            uploadStatusFilter.AddFilterElement(statusElement);

            uploadStateFilter = new FilterExpression(FilterLogicalOperator.And, FilterLogicalOperator.Or);
            FilterElement stateElement = new FilterElement("LocalState", 8, FilterComparer.NotEqual);
            uploadStateFilter.AddFilterElement(stateElement);
        }

        /// <summary>
        /// Runs in the constructor and again before each job, so every job starts with the same
        /// timeout and working folder and with the service's IsCancel cleared. It does not reset
        /// this provider's own isCancel flag; ClearJobResult does that.
        /// </summary>
        public void InitOnlineService()
        {
            onlineService.OnlineTimeOut = 900000;
            onlineService.PerformanceWorkingFolder = ServiceSettings.PerfFileDownladPath;
            onlineService.IsCancel = false;
        }

        #region IObjectsSyncProvider Members
        /// <summary>
        /// Holds cancelLock for all three steps. The Fail progress report is raised only while
        /// isDownloadJob is true; upload entry points set it to false and ClearJobResult sets it
        /// back to true.
        /// </summary>
        void IObjectsSyncProvider.Cancel()
        {
            lock (cancelLock)
            {
                isCancel = true;

                if (onlineService != null)
                {
                    onlineService.Cancel();
                }

                if(isDownloadJob)
                {
                    this.OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Fail);
                }
            }
        }

        #region Download
        void IObjectsSyncProvider.DownloadAccounts(long advertiserId, SEMAccountBase parentAccount)
        {
            //1.如果已存在Campaign Activation表
            // 则AE只下载权限允许的Campaign

            //2.如果不存在Campaign Activation表
            // 则不下载属于其他AE的Campaign
            if (!SecurityService.Default.IsFullControl((int)parentAccount.SearchEngineID, parentAccount.ID))
            {
                // Limited path: campaigns come live from the search engine and are kept only if
                // their ID is in the caller's assigned list. For example, if the engine returns 1,
                // 2 and 3 and the assigned IDs are 2 and 5, only campaign 2 is passed on. A null
                // fetch or a null assigned list becomes an empty array, so the filter yields
                // nothing and does not throw.
                IEnumerable<SEMCampaignBase> tempCampaigns = this.GetCampaignInfoFromSearchEngine(parentAccount);
                if (tempCampaigns == null)
                {
                    tempCampaigns = new SEMCampaignBase[0];
                }
                IEnumerable<long> campaignIds = SecurityService.Default.GetAccountCampaignIds(
                    (int)parentAccount.SearchEngineID, parentAccount.ID) ?? new long[0];
                IEnumerable<SEMCampaignBase> tempfiter = tempCampaigns
                    .Where(c => campaignIds.Any(id => id == c.ID));
                // DownloadCampaigns repeats the permission check and also drops campaigns whose
                // LocalStatus is Deleted.
                this.DownloadCampaigns(advertiserId, parentAccount, tempfiter);
                return;
            }

            // set some global variant value
            this.advertiserId = advertiserId;
            // The online service is given AccountId, while the error clearing below keys on the
            // account's ID.
            onlineService.accountId = parentAccount.AccountId;

            OnJobStart();

            // set some default value for onlineservice
            this.InitOnlineService();

            DownloadAccounts(parentAccount);

            // A null campaign list clears stored validation errors for the whole account;
            // DownloadCampaigns passes only its campaign IDs.
            SEMObjectValidationResultManager.ClearExistErrors(
                SearchEngineType.Phoenix, parentAccount.ID, (IEnumerable<long>)null);

            OnJobCompleted();
        }

        /// <summary>
        /// Callable directly or from DownloadAccounts. It sets the shared account state before the
        /// PhoenixAccount type check, so a wrong account type throws only after advertiserId,
        /// accountId and currentAccount have been overwritten.
        /// </summary>
        public void DownloadCampaigns(long advertiserId, SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (!SecurityService.Default.IsFullControl((int)parentAccount.SearchEngineID, parentAccount.ID))
            {
                IEnumerable<long> tempCampaignIds = SecurityService.Default.GetAccountCampaignIds(
                    (int)parentAccount.SearchEngineID, parentAccount.ID) ?? new long[0];

                // A null or empty campaign sequence skips the filter and goes on unchanged.
                if (campaigns != null && campaigns.Any())
                {

                    // The Where is deferred, so the assigned-ID test runs each time the sequence
                    // is enumerated: in the worker call and again in the error clearing.
                    campaigns = campaigns.Where(campaign => campaign.LocalStatus != SEMObjectStatus.Deleted
                        && tempCampaignIds.Contains(campaign.ID));
                }
            }

            this.advertiserId = advertiserId;
            onlineService.accountId = parentAccount.AccountId;
            this.currentAccount = parentAccount;

            PhoenixAccount account = parentAccount as PhoenixAccount;
            if (account == null)
            {
                throw new ArgumentException("account is null or not a PhoenixAccount Instance");
            }

            OnJobStart();

            // set some default value for onlineservice
            this.InitOnlineService();

            DownloadCampaigns(account, campaigns);

            // Clears stored validation errors only for the campaigns this job downloaded.
            SEMObjectValidationResultManager.ClearExistErrors(
                SearchEngineType.Phoenix,
                parentAccount.ID,
                campaigns.Select(obj => obj.ID));

            this.OnJobCompleted();
        }

        void IObjectsSyncProvider.DownloadKeywordQualityAndStatus(SEMAccountBase parentAccount, long[] campaignIds)
        {
            //1.如果已存在Campaign Activation表
            // 则AE只下载权限允许的Campaign
            //2.如果不存在Campaign Activation表
            // 则不下载属于其他AE的Campaign
            if (!SecurityService.Default.IsFullControl((int)parentAccount.SearchEngineID, parentAccount.ID))
            {
                IEnumerable<long> tempCampaignIds = SecurityService.Default.GetAccountCampaignIds(
                    (int)parentAccount.SearchEngineID, parentAccount.ID);
                // When no campaigns are assigned, the job is marked started and completed with no
                // online call, so callers still see the job finish.
                if (tempCampaignIds == null || !tempCampaignIds.Any())
                {
                    OnJobStart();
                    OnJobCompleted();
                    return;
                }

                // An empty request means every assigned campaign.
                if (campaignIds == null || !campaignIds.Any())
                {
                    campaignIds = tempCampaignIds.ToArray();
                }
                else
                {
                    // Keeps only the requested IDs that are also assigned. For example, a request
                    // of 1 and 4 with assigned IDs 4 and 7 leaves 4. If nothing is left, the job
                    // ends empty as above.
                    campaignIds = campaignIds.Where((id => tempCampaignIds.Any(cid => cid == id))).ToArray();
                    if (campaignIds == null || !campaignIds.Any())
                    {
                        OnJobStart();
                        OnJobCompleted();
                        return;
                    }
                }
            }

            currentAccount = parentAccount;

            // The user check runs before OnJobStart, so a non-Phoenix user throws without the job
            // status ever moving to InProgress.
            PhoenixUser phoUser = parentAccount.ParentUser as PhoenixUser;
            if (phoUser == null)
            {
                throw new ArgumentException("user null or not a PhoenixUser Instance");
            }

            OnJobStart();

            // set some default value for onlineservice
            this.InitOnlineService();

            // Downloads a file of quality and status data for these campaigns and writes it to the
            // local keywords.
            UpdateKeywordQualityAndStatus(parentAccount, campaignIds);

            OnJobCompleted();
        }

        #endregion

        void IObjectsSyncProvider.UploadAccounts(long advertiserId, SEMAccountBase account)
        {
            if (!SecurityService.Default.IsFullControl((int)(account).SearchEngineID, (account).ID))
            {
                IEnumerable<SEMCampaignBase> _tempCampaigns = null;
                // Limited path: the campaigns come from the local objects provider for this
                // account's search engine. UploadCampaigns then keeps only the assigned,
                // non-deleted ones.
                var dataProvider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(
                    (account).SearchEngineID.ToString());
                _tempCampaigns = dataProvider.GetCampaigns((account).ID, new long[] { (account).ID }, (account).ObjectType, null);
                if (_tempCampaigns == null)
                {
                    _tempCampaigns = new SEMCampaignBase[0];
                }
                UploadCampaigns(advertiserId, account, _tempCampaigns);
                return;
            }

            // set some global variant value
            this.advertiserId = advertiserId;

            if (account.ParentUser as PhoenixUser == null)
            {
                throw new ArgumentException("parentuser is null or not a Phoenix user instance");
            }

            // set the operate leave
            operateLeve = SEMObjectType.SEMAccount;
            currentAccount = account;

            // Marks the job as an upload so that Cancel raises no download Fail progress.
            ObjectSyncProvider.isDownloadJob = false;
            // set the upload objects
            OnLoadChangedObject(account.ID, SEMObjectType.SEMAccount, null, null);

            // Validation and its completion event come before OnJobStart, so invalid objects are
            // recorded before the job is marked InProgress.
            ValidateAndSaveInvalidObjects(account as PhoenixAccount);

            OnValidationComplete();

            OnJobStart();

            // set some default value for onlineservice
            this.InitOnlineService();

            // upload the account object
            UploadAccounts(account as PhoenixAccount);

            OnJobCompleted();
        }

        /// <summary>
        /// Callable directly or from UploadAccounts. In the limited path a null campaign list is
        /// first replaced by all of the account's campaigns, so the assignment filter still
        /// applies.
        /// </summary>
        public void UploadCampaigns(long advertiserId, SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (!SecurityService.Default.IsFullControl((int)(parentAccount).SearchEngineID, (parentAccount).ID))
            {
                IEnumerable<long> camAssignIds = SecurityService.Default.GetAccountCampaignIds((int)(parentAccount).SearchEngineID, (parentAccount).ID) ?? new long[0];
                if (campaigns == null)
                {
                    campaigns = parentAccount.Campaigns.Cast<SEMCampaignBase>();
                }
                if (campaigns != null && campaigns.Any())
                {
                    campaigns = campaigns.Where(campaign => campaign.LocalStatus != SEMObjectStatus.Deleted
                        && camAssignIds.Contains(campaign.ID));
                }
            }

            // set some global variant value
            this.advertiserId = advertiserId;

            if (parentAccount as PhoenixAccount == null)
            {
                throw new ArgumentException("parentAccount is null or not a Phoenix account instance");
            }

            // set the operate leave
            operateLeve = SEMObjectType.SEMCampaign;

            // With full control, a null list means upload every campaign of the account.
            if (campaigns == null)
            {
                campaigns = parentAccount.Campaigns.Cast<SEMCampaignBase>();
            }

            currentAccount = parentAccount;

            ObjectSyncProvider.isDownloadJob = false;
            // Loads the changed objects into uploadObject, and later steps read the
            // PhoenixCampaign entry from it, so this call must come before validation and upload.
            OnLoadChangedObject(parentAccount.ID, SEMObjectType.SEMCampaign, campaigns.Select(obj => obj.ID), null);

            // Validates the campaigns that OnLoadChangedObject put into uploadObject, not the
            // campaigns argument.
            ValidateAndSaveInvalidObjects(
                uploadObject[SEMObjectDetailType.PhoenixCampaign].Cast<PhoenixCampaign>());

            OnValidationComplete();

            OnJobStart();

            // set some default value for onlineservice
            this.InitOnlineService();

            // The worker overload gets the loaded campaigns, so only changed objects found by the
            // load step are sent.
            UploadCampaigns(
                parentAccount,
                uploadObject[SEMObjectDetailType.PhoenixCampaign].Cast<SEMCampaignBase>());

            OnJobCompleted();
        }

        void IObjectsSyncProvider.UploadSpecifiedAdGroups(long advertiserId, long accountId, IEnumerable<SEMAdGroupBase> adGroups)
        {
            // Argument checks come before any shared state changes, so a bad call leaves the
            // provider as it was.
            if (adGroups == null)
            {
                throw new ArgumentNullException("adGroups");
            }

            if (adGroups.Any(a => a.ObjectDetailType != SEMObjectDetailType.PhoenixAdGroup))
            {
                throw new ArgumentException("campaigns has some element that is not phoenix campaign");
            }

            // set some global variant value
            this.advertiserId = advertiserId;
            // The account is taken from the first ad group's campaign.
            this.currentAccount = adGroups.First().ParentCampaign.ParentAccount;

            // set the operate leave
            operateLeve = SEMObjectType.SEMAdGroup;
            ObjectSyncProvider.isDownloadJob = false;

            // Loads by ad group IDs, with no campaign IDs given. Validation and upload then work
            // through the PhoenixCampaign entry, which holds the campaigns the load step returned.
            OnLoadChangedObject(accountId, SEMObjectType.SEMAdGroup, null, adGroups.Select(obj => obj.ID));
            ValidateAndSaveInvalidObjects(accountId, uploadObject[SEMObjectDetailType.PhoenixCampaign].Cast<PhoenixCampaign>());

            OnValidationComplete();

            OnJobStart();

            // set some default value for onlineservice
            this.InitOnlineService();

            // upload adgroup objects of specified campaigns            
            var campaigns = uploadObject[SEMObjectDetailType.PhoenixCampaign].Cast<PhoenixCampaign>();
            // Each loaded campaign uploads its own AdGroups collection. Which ad groups go is set
            // by what the load step attached to each campaign, not by the adGroups argument
            // directly.
            foreach (var campaign in campaigns)
            {
                this.UploadAdGroups(campaign, campaign.AdGroups.Cast<SEMAdGroupBase>());
            }

            OnJobCompleted();
        }

        /// <summary>
        /// The campaign's ParentID is used as the account ID for both loading and validation. A
        /// null adGroups means all of the campaign's ad groups.
        /// </summary>
        void IObjectsSyncProvider.UploadAdGroups(long advertiserId, SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            // set some global variant value
            this.advertiserId = advertiserId;

            if (parentCampaign as PhoenixCampaign == null)
            {
                throw new ArgumentException("parentCampaign is null or not a Phoenix campaign instance");
            }

            // set the operate leave
            operateLeve = SEMObjectType.SEMAdGroup;

            if (adGroups == null)
            {
                adGroups = parentCampaign.AdGroups.Cast<SEMAdGroupBase>();
            }

            currentAccount = parentCampaign.ParentAccount;

            ObjectSyncProvider.isDownloadJob = false;
            OnLoadChangedObject(
                parentCampaign.ParentID,
                SEMObjectType.SEMAdGroup,
                null,
                adGroups.Select(obj => obj.ID));

            // The Cast is lazy, so any element that is not a PhoenixAdGroup throws
            // InvalidCastException when validation enumerates it.
            ValidateAndSaveInvalidObjects(
                parentCampaign.ParentID,
                adGroups.Cast<PhoenixAdGroup>());

            OnValidationComplete();

            OnJobStart();

            // set some default value for onlineservice
            this.InitOnlineService();

            UploadAdGroups(parentCampaign, adGroups);

            OnJobCompleted();
        }

        #endregion

        /// <summary>
        /// Creates new ads online in one call and records the IDs the engine assigns. It returns at
        /// once if the job is cancelled or there are no ads.
        /// </summary>
        void UploadCreatedAds(IEnumerable<SEMObjectBase> ads, SEMAccountBase account)
        {
            IEnumerable<long> newIds = null;

            if (IsCanceled())
            {
                return;
            }

            if (!ads.Any())
            {
                return;
            }

            try
            {
                onlineService.CreateObjects(account, null, ads, out newIds);
            }
            catch (Exception e)
            {
                // On failure, ads named in the search engine's error entries move into succeed and
                // out of failed. For example, if ads 1, 2 and 3 are sent and the errors name ad 2,
                // then succeed holds 2 and failed holds 1 and 3.
                List<SEMObjectBase> succeed = new List<SEMObjectBase>();

                List<SEMObjectBase> failed = new List<SEMObjectBase>(ads);

                SEMObjectOnlineServiceException ex = e as SEMObjectOnlineServiceException;
                if (ex != null && ex.InnerException != null && ex.InnerException is SearchEngineException)
                {
                    foreach (var item in (ex.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in item.Value)
                        {
                            // The same ad can appear under several error keys; this check counts
                            // it once.
                            if (!succeed.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                succeed.Add(ads.Where(obj => obj.ID == errorObj.Id).First());
                                if (failed.Count != 0)
                                {
                                    failed.Remove(failed.Where(obj => obj.ID == errorObj.Id).First());
                                }
                            }
                        }
                    }
                }

                // The ads named in errors are reported with the exception, and their count is
                // logged as error-new progress.
                OnJobException(account.ID, e, SEMObjectDetailType.PhoenixAd, succeed);
                this.OnUploadProgressChanged(SEMObjectDetailType.PhoenixAd, succeed.Count(), ObjectSyncProvider.JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
                // newIds is still null unless CreateObjects assigned it before throwing. When it
                // holds values, the remaining ads in failed are matched to those IDs.
                if (newIds != null && newIds.Any())
                {
                    UpdateNewObjectIds(account.ID, SEMObjectDetailType.PhoenixAd, failed, newIds);
                    this.OnUploadProgressChanged(SEMObjectDetailType.PhoenixAd, newIds.Count(), ObjectSyncProvider.JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
                }

                return;
            }

            // On success every ad sent is matched to the returned IDs, and their count is reported
            // as new.
            UpdateNewObjectIds(account.ID, SEMObjectDetailType.PhoenixAd, ads, newIds);
            this.OnUploadProgressChanged(SEMObjectDetailType.PhoenixAd, newIds.Count(), ObjectSyncProvider.JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
        }

        /// <summary>
        /// Picks a database updater by object type and passes it the local objects with their new
        /// engine IDs. Types other than ads and keywords return without changes.
        /// </summary>
        static void UpdateNewObjectIds(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<SEMObjectBase> semObjects, IEnumerable<long> newIds)
        {
            //for updating the objends and reports
            ObjectIdUpdater dbUpdater = null;

            switch (objectDetailType)
            {

                    //PhoenixAd
                case SEMObjectDetailType.PhoenixAd:
                    dbUpdater = new PhoenixAdIdUpdater();
                    break;
                    //PhoenixKeyword
                case SEMObjectDetailType.PhoenixKeyword:
                    dbUpdater = new PhoenixKeywordIdUpdater();
                    break;
                default:
                    return;
            }

            dbUpdater.Update(accountId, semObjects, newIds);
        }

        /// <summary>
        /// Forwards the online service's download status events to this provider only while the
        /// download runs.
        /// </summary>
        void UpdateKeywordQualityAndStatus(SEMAccountBase parentAccount, long[] campaignIds)
        {
            onlineService.UpdateDownloadStatusEvent += new UpdateObjDownloaderStatusHandler(this.OnDownloadProgressChanged);

            string file;

            try
            {
                file = onlineService.DownloadKeywordQualityAndStatusByFile(parentAccount as PhoenixAccount, campaignIds);
            }
            catch (Exception e)
            {
                // The failure is recorded against the account with its parent user as the affected
                // object. Fail progress is raised and the job is marked failed. The calling entry
                // point still calls OnJobCompleted afterwards.
                OnJobException(parentAccount.ID, e,
                    SEMObjectDetailType.PhoenixAccount, new SEMObjectBase[] { parentAccount.ParentUser });
                this.OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Fail);
                OnJobFailed();

                return;
            }
            finally
            {
                // Unsubscribing in finally, on success or failure, keeps repeated jobs from piling
                // handlers onto the same service. Removing a new delegate with the same target and
                // method removes the earlier one.
                onlineService.UpdateDownloadStatusEvent -= new UpdateObjDownloaderStatusHandler(this.OnDownloadProgressChanged);
            }

            // update the keyword quality and status

            this.OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Uncompressed);

            // The downloaded file is applied to the account's keywords for these campaigns and
            // then deleted.
            ProviderHelper.UpdateKyewordQualityAndStatus(file, parentAccount.ID, campaignIds);
            File.Delete(file);

            this.OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Success);
        }

        #region Inner job event
        /// <summary>
        /// Locks the static jobDetail because every provider instance shares it. It stamps the
        /// start time and the InProgress status together.
        /// </summary>
        private void OnJobStart()
        {
            lock (ObjectSyncProvider.jobDetail)
            {
                ObjectSyncProvider.jobDetail.CreationTime = DateTime.Now;
                ObjectSyncProvider.jobDetail.Status = JobStatus.InProgress;
            }
        }

        /// <summary>
        /// Resets the shared job to Created and empties its detail lines and the invalid-object
        /// list, each under its own lock. It also clears cancellation and marks the next job as a
        /// download until an upload entry point sets isDownloadJob to false.
        /// </summary>
        void IObjectsSyncProvider.ClearJobResult()
        {
            lock (ObjectSyncProvider.jobDetail)
            {
                ObjectSyncProvider.jobDetail.Status = JobStatus.Created;
                ObjectSyncProvider.jobDetailLines.Clear();
            }

            lock (ObjectSyncProvider.invalidObjects)
            {
                ObjectSyncProvider.invalidObjects.Clear();
            }

            isCancel = false;
            ObjectSyncProvider.isDownloadJob = true;
        }
        #endregion
    }
}
