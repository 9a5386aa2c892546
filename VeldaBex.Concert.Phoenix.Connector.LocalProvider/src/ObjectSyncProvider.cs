/*
 * Uploads and downloads Phoenix accounts, campaigns and ad groups between the online service and
 * the local object store, and reports each step as job progress. A download fetches the user's
 * objects as a file and inserts it into the local database. An upload walks from the account to
 * its campaigns and then to ad groups, ads and keywords. For each object it picks an online call
 * from the object's local status and then brings the local store into line with the result. Shared
 * instance state such as currentAccount and the uploadObject collections ties the steps of one job
 * together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;

using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary> 
    ///  Provider 的本地类
    /// </summary>
    [AppInfo("73786426-2FD8-5805-BF34-C437D6F683E1", "PhoenixLocalSyncProvider", "1.0", "veldaBex LLC")]
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        /// <summary>
        /// Phoenix has no agencies.
        /// </summary>
        public bool CheckAgencyInfo(SEMObjectBase agency)
        {
            return false;
        }

        #region private field
        /// <summary>
        /// Labels passed to OnUploadProgressChanged to say what kind of count is being reported;
        /// the Error variants are used when the online call for that operation fails.
        /// </summary>
        private const string JOBDETAIL_PROGRESS_EXTERALTYPE_NEW = "New";
        private const string JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED = "Changed";
        private const string JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED = "Deleted";
        private const string JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW = "ErrorNew";
        private const string JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED = "ErrorChanged";
        private const string JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED = "ErrorDeleted";

        private bool isCancel;
        private static FilterExpression uploadStatusFilter;
        private static FilterExpression uploadStateFilter;
        #endregion

        #region 
        /// <summary>
        /// Set by DownloadAccounts and read by UploadAdGroups as the account for ad and keyword
        /// uploads.
        /// </summary>
        private SEMAccountBase currentAccount;
        #endregion

        #region 
        /// <summary>
        /// Fetches the user's accounts from the online service and binds each one to the objects
        /// provider before returning them.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccountInfoFromSearchEngine(SEMUserBase user)
        {
            var accounts = onlineService.GetChildObjects(null, user, SEMObjectDetailType.Account).Cast<SEMAccountBase>();
            foreach (SEMAccountBase acct in accounts)
            {
                objectsProvider.BandingSerivce(acct);
            }
            return accounts;
        }

        #region validation
        private long advertiserId;
        #endregion

        #region download

        /// <summary>
        /// Downloads every object of the account's Phoenix user into a file, then inserts that file
        /// into the local database under the account's ID, raising a status event before and after
        /// the insert.
        /// </summary>
        private void DownloadAccounts(SEMAccountBase parentAccount)
        {
            var user = parentAccount.ParentUser as PhoenixUser;
            // Assigned before the user check, so it is updated even when the method then throws.
            currentAccount = parentAccount;
            if (user == null)
            {
                throw new ArgumentException("user null or not a PhoenixUser Instance");
            }
            // Lets the online service's status events flow through as download progress; the
            // finally block detaches the handler whether or not the download succeeds.
            onlineService.UpdateDownloadStatusEvent += OnDownloadProgressChanged;
            SEMObjectDownloaderFilePath filePath;
            try
            {
                filePath = onlineService.DownloadObjectsByFile(user, null);
            }
            catch (Exception ex)
            {
                // On a failed download the error is recorded, a DecompressionError status is
                // raised, the job is failed and nothing is inserted.
                OnJobException(parentAccount.ID, ex, SEMObjectDetailType.Account, new SEMObjectBase[] { parentAccount });
                OnDownloadProgressChanged(this, ObjectDownloadFileStatus.DecompressionError);
                OnJobFailed();
                return;
            }
            finally
            {
                onlineService.UpdateDownloadStatusEvent -= OnDownloadProgressChanged;
            }
            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Inserting);
            ProviderHelper.InsertObjectFileToDB(filePath, parentAccount.ID, null);
            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.InsertionCompleted);
        }
        #endregion

        #region upload
        /// <summary>
        /// A Changed account is updated online and its children follow through
        /// UploadChangedAccounts. A Normal, valid account uploads only its children. Any other
        /// status uploads nothing.
        /// </summary>
        private void UploadAccounts(PhoenixAccount account)
        {
            if (IsCanceled()) return;
            if (account.LocalStatus == SEMObjectStatus.Changed) { UploadChangedAccounts(account); }
            if (account.LocalStatus == SEMObjectStatus.Normal && !IsInvalidObject(account))
                UploadAccountChildren(account);
        }

        private void UploadChangedAccounts(PhoenixAccount phoenixAccount)
        {
            try
            {
                // The stored original copy is sent with the edited account; if none is found, no
                // online update or status change happens.
                var orgObjs = ((SEMObjectsProvider)objectsProvider).GetOriginalObjects(phoenixAccount.ID, new[] {phoenixAccount.ID},
                                                         SEMObjectDetailType.Account);
                if (orgObjs != null && orgObjs.Length > 0)
                {
                    onlineService.UpdateObjects(phoenixAccount, phoenixAccount.ParentUser, new SEMObjectBase[] { phoenixAccount }, orgObjs);
                    // After a successful online update the account is marked Normal in the local
                    // store, so it is not uploaded again.
                    objectsProvider.UpdateObjectStateAndStatus(phoenixAccount.ID, SEMObjectDetailType.Account,
                                                               new[] { phoenixAccount.ID },
                                                               SEMObjectState.Normal, SEMObjectStatus.Normal);
                    OnUploadProgressChanged(SEMObjectDetailType.Account, 1, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }
            }
            catch (Exception e)
            {
                OnJobException(phoenixAccount.ID, e, SEMObjectDetailType.Account, new SEMObjectBase[] { phoenixAccount });
                // On failure only the error is counted; the Changed count is raised only after a
                // successful update.
                OnUploadProgressChanged(SEMObjectDetailType.Account, 1, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
            }
            // Children are uploaded even if the account update failed or was skipped.
            UploadAccountChildren(phoenixAccount);
        }

        private void UploadAccountChildren(PhoenixAccount account)
        {
            if (IsCanceled()) return;
            // Campaigns come from the shared uploadObject collection for this job, keyed by detail
            // type.
            UploadCampaigns(account, uploadObject[SEMObjectDetailType.PhoenixCampaign].Cast<SEMCampaignBase>());
        }
        #endregion

        #region Validate And Save Invalid Object
        /// <summary>
        /// Validates the account and reports any errors, then validates the job's campaigns under
        /// the account's ID; a failing account does not stop campaign validation.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(PhoenixAccount phoenixAccounts)
        {
            if (IsCanceled()) { return; }
            IEnumerable<SEMObjectValidationResult> results;
            if (!ValidationProvider.Default.TryValidate(phoenixAccounts.ID, phoenixAccounts, out results))
            {
                OnValidationError(phoenixAccounts, results);
            }
            ValidateAndSaveInvalidObjects(phoenixAccounts.ID, uploadObject[SEMObjectDetailType.PhoenixCampaign].Cast<PhoenixCampaign>());
        }
        #endregion

        #region
        /// <summary>
        /// A locally new campaign must first pass validation and be created online; if either step
        /// fails, none of its ad groups are uploaded.
        /// </summary>
        public void UploadAdGroups(SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            #region Create PhoenixCampaign First If A Campaign Is Locally New
            if (parentCampaign.LocalStatus == SEMObjectStatus.Locally)
            {
                IEnumerable<SEMObjectValidationResult> results;
                if (!ValidationProvider.Default.TryValidate(parentCampaign.ParentID, parentCampaign, out results)) { return; }
                if (!CreateSimpleCampaigns(parentCampaign.ParentAccount as PhoenixAccount, new[] { parentCampaign as PhoenixCampaign }))
                    return;
                foreach (SEMAdGroupBase phoenixAdGroup in adGroups)
                {
                    // Creating the campaign gives it its ID, so the ad groups are re-pointed to
                    // that ID before they are uploaded.
                    phoenixAdGroup.ParentID = parentCampaign.ID;
                }
            }
            #endregion

            // Deletes run first, then creates, then changes; objects marked invalid are left out
            // of each step.
            UploadDeletedAdGroups(parentCampaign,
                adGroups.Where(a => a.LocalStatus == SEMObjectStatus.Deleted && !IsInvalidObject(a)));
            UploadCreatedAdGroups(parentCampaign,
                adGroups.Where(a => a.LocalStatus == SEMObjectStatus.Locally && !IsInvalidObject(a)));
            UploadChangedAdGroups(parentCampaign,
                adGroups.Where(a => a.LocalStatus == SEMObjectStatus.Changed && !IsInvalidObject(a)));

            // At Ad operation level, ads and keywords are taken from the campaign's own AdGroups
            // list, not from the adGroups argument, and only from ad groups whose status is
            // Normal.
            if (operateLeve == SEMObjectType.Ad)
                {
                    var ads = new List<SEMObjectBase>();
                    var keywords = new List<SEMObjectBase>();
                    foreach (SEMObjectBase adGroup in parentCampaign.AdGroups) {
                        if (adGroup.LocalStatus == SEMObjectStatus.Normal) {
                            ads.AddRange((adGroup as SEMAdGroupBase).Ads);
                            keywords.AddRange((adGroup as SEMAdGroupBase).Keywords);
                        }
                    }
                    UploadTextAds(ads, currentAccount);
                    UploadKeyword(keywords, currentAccount);
                }

            return;
        }

        private void UploadDeletedAdGroups(SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            if (IsCanceled()) return;
            // An empty set makes no online call and reports no progress.
            if (!adGroups.Any()) return;

            try
            {
                onlineService.DeleteObjects(parentCampaign.ParentAccount, parentCampaign, adGroups.Cast<SEMObjectBase>());
            }
            catch (Exception e)
            {
                // errorObjs starts empty and otherObjs starts as a copy of every ad group; each ID
                // named in an error moves from the second list to the first.
                var errorObjs = new List<SEMAdGroupBase>();
                var otherObjs = new List<SEMAdGroupBase>(adGroups);
                var smeObjOlsException = e as SEMObjectOnlineServiceException;
                if (smeObjOlsException != null && smeObjOlsException.InnerException != null && smeObjOlsException.InnerException is SearchEngineException)
                {
                    foreach (var item in ((SearchEngineException)smeObjOlsException.InnerException).Errors)
                    {
                        foreach (var errorObj in item.Value)
                        {
                            // The ID check stops an ad group named in several errors from being
                            // counted twice. For example, with A, B and C where errors name B
                            // twice, errorObjs is {B} and otherObjs is {A, C}. That gives one
                            // ErrorDeleted, while A and C are deleted locally and counted as two
                            // Deleted.
                            if (!errorObjs.Select(obj => obj.ID).Contains(errorObj.Id))
                                errorObjs.Add(adGroups.Where(obj => obj.ID == errorObj.Id).First());
                            if (otherObjs.Count != 0)
                            {
                                // Objects not named in any error count as deleted online. If the
                                // inner exception is not a SearchEngineException, all objects are
                                // treated as failed.
                                var remaining = otherObjs.Where(obj => obj.ID == errorObj.Id).FirstOrDefault();
                                if (remaining != null)
                                    otherObjs.Remove(remaining);
                            }
                        }
                    }
                }
                else
                {
                    errorObjs.AddRange(adGroups);
                    otherObjs.Clear();
                }
                OnJobException(parentCampaign.ParentID, e, SEMObjectDetailType.AdGroup, errorObjs.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.AdGroup, errorObjs.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);

                // Only ad groups that the online service did not report as failed are removed from
                // the local store.
                if (otherObjs.Any())
                {
                    objectsProvider.DeleteAdGroups(parentCampaign.ParentID,
                           otherObjs.Select(o => o.ID));
                    OnUploadProgressChanged(SEMObjectDetailType.AdGroup, otherObjs.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
                }
                return;
            }
            // On full success every ad group is removed locally and all of them are counted as
            // Deleted.
            objectsProvider.DeleteAdGroups(parentCampaign.ParentID,
                           adGroups.Select(o => o.ID));
            OnUploadProgressChanged(SEMObjectDetailType.AdGroup, adGroups.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
        }
        #endregion
        #endregion
    }
}//namespace
