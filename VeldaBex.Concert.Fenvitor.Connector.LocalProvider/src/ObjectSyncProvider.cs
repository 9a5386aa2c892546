/*
 * Lists accounts from the online service, downloads an account's objects into the local store, and
 * pushes local edits back out level by level. A download subscribes a progress handler to the
 * service event only for the length of the call, then imports the downloaded file. Any failure
 * reports the exception, a progress status and a job failure, then stops. An upload walks from the
 * account to its campaigns, then to ad groups and, at ad level, to the ads and keywords of synced
 * groups, checking for cancellation along the way. DownloadAccounts stores its account in
 * currentAccount, which UploadAdGroups later passes to the ad-level uploads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Connector.Providers;

using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using Domain = VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    using System.Collections.Generic;
    using System.Linq;

    using VeldaBex.Common;
    using VeldaBex.Concert.Connector.Providers;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Concert.Fenvitor.EvriTo;
    using VeldaBex.Concert.Fenvitor.DradaLia;
    using VeldaBex.Concert.Reporting;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Hosting.ErrorHandling;

    using System.Data;
    using System.Data.SQLite;


    /// <summary>
    /// Sync provider for Fenvitor account.
    /// </summary>
    [AppInfo("DBD7889E-C8EA-4F48-AB0C-8AD6E1AEBF5A", "FenvitorLocalSyncProvider", "1.0", "veldaBex LLC")]
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        private bool isCancel;
        
        /// <summary>
        /// Progress kind labels passed to OnUploadProgressChanged; the Error variants mark failed
        /// items of the matching kind.
        /// </summary>
        const string JOBDETAIL_PROGRESS_EXTERALTYPE_NEW = "New";
        const string JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED = "Changed";
        const string JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED = "Deleted";

        const string JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW = "ErrorNew";
        const string JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED = "ErrorChanged";
        const string JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED = "ErrorDeleted";
        /// <summary>
        /// Assigned by DownloadAccounts and read by UploadAdGroups when uploading sublink ads, text
        /// ads and keywords.
        /// </summary>
        SEMAccountBase currentAccount;

        long advertiserId;

        public IEnumerable<SEMAccountBase> GetAccountInfoFromSearchEngine(SEMUserBase user)
        {
            // Cast is lazy, so an item that is not a SEMAccountBase throws InvalidCastException
            // only when the foreach reaches it.
            IEnumerable<SEMAccountBase> accounts = DradaLia.OnlineService.GetAccounts(user).Cast<SEMAccountBase>();
            foreach (SEMAccountBase item in accounts)
            {
                objectsProvider.BandingSerivce(item);
            }
            return accounts;
        }

        private static FilterExpression uploadStatusFilter;

        private static FilterExpression uploadStateFilter;

        public Boolean CheckAgencyInfo(SEMObjectBase agency)
        {
            // The as cast yields null for any agency that is not a FenvitorAgency, and that null
            // is passed on to the service.
            return DradaLia.OnlineService.CheckAgencyPassword(agency as FenvitorAgency);
        }

        private void DownloadAccounts(SEMAccountBase parentAccount)
        {
            FenvitorUser user = parentAccount.ParentUser as FenvitorUser;
            // This assignment comes before the user check, so currentAccount is set even when the
            // method then throws.
            currentAccount = parentAccount;

            if (user == null)
            {
                throw new ArgumentException("user null or not a FenvitorUser Instance");
            }

            // Service status updates now reach OnDownloadProgressChanged; the finally block
            // detaches the handler on both success and failure, so repeated downloads do not stack
            // handlers.
            DradaLia.OnlineService.UpdateDownloadStatusEvent += OnDownloadProgressChanged;

            SEMObjectDownloaderFilePath filePath;

            try
            {
                // The cast to long[] selects the overload taking an id array, and null is passed
                // as that array.
                filePath = DradaLia.OnlineService.DownloadObjectsByFile(user, (long[])null);
            }
            catch (Exception ex)
            {
                // A failed download is reported under UploadAccountObjects, marked DownloadError,
                // and fails the job before any import is tried.
                OnJobException(parentAccount.ID, ex, SEMObjectDetailType.UploadAccountObjects, new SEMObjectBase[] { parentAccount });
                OnDownloadProgressChanged(this, ObjectDownloadFileStatus.DownloadError);
                OnJobFailed();
                return;
            }
            finally
            {
                DradaLia.OnlineService.UpdateDownloadStatusEvent -= OnDownloadProgressChanged;
            }
            // The handler is already detached here, so the finish status is raised directly.
            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.DownloadFinish);

            try
            {
                OnDownloadProgressChanged(this, ObjectDownloadFileStatus.DecompressFileBegin);
                // Imports the downloaded file into the local database under the parent account's
                // ID.
                ProviderHelper.InsertObjectFileToDBNew(filePath, parentAccount.ID, null);
            }
            catch (Exception ex)
            {
                OnJobException(parentAccount.ID, ex, SEMObjectDetailType.UploadAccountObjects, new SEMObjectBase[] { parentAccount });
                OnDownloadProgressChanged(this, ObjectDownloadFileStatus.DecompressFileError);
                OnJobFailed();
                return;
            }
            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.DecompressFileFinish);
        }

        /// <summary>
        /// A Changed account uploads itself and then its children; a Synced account uploads only
        /// its children, and only if it is not invalid. Any other status uploads nothing.
        /// </summary>
        private void UploadAccounts(FenvitorAccount account)
        {
            if (IsCanceled())
            {
                return;
            }
            if (account.LocalStatus == SEMObjectStatus.Changed)
            {
                UploadChangedAccounts(account);
            }
            if (account.LocalStatus == SEMObjectStatus.Synced)
            {
                if (!IsInvalidObject(account))
                    UploadAccountChildren(account);
            }
        }

        private void UploadChangedAccounts(FenvitorAccount FenvitorAccount)
        {
            try
            {
                // When there are no original objects for the account, the remote update is skipped
                // but its children are still uploaded.
                SEMObjectBase[] objs = ((SEMObjectsProvider)objectsProvider).GetOriginalObjects(FenvitorAccount.ID, new long[] { FenvitorAccount.ID }, SEMObjectDetailType.UploadAccountObjects);
                if (objs.Length > 0)
                {
                    DradaLia.OnlineService.UpdateObjects(FenvitorAccount, FenvitorAccount.ParentUser, new FenvitorAccount[] { FenvitorAccount }, objs);
                    // After the remote update succeeds, the local copy is marked Normal and Synced
                    // so it is not sent again.
                    objectsProvider.UpdateObjectStateAndStatus(FenvitorAccount.ID, SEMObjectDetailType.UploadAccountObjects, new long[] { FenvitorAccount.ID }, SEMObjectState.Normal, SEMObjectStatus.Synced);
                }
                this.UploadAccountChildren(FenvitorAccount);
            }
            catch (Exception ex)
            {
                OnJobException(FenvitorAccount.ID, ex, SEMObjectDetailType.UploadAccountObjects, new SEMObjectBase[] { FenvitorAccount });
                OnUploadProgressChanged(SEMObjectDetailType.UploadAccountObjects, 1, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
            }
            // This runs whether or not the try failed, so a failed account reports ErrorChanged
            // and then Changed.
            OnUploadProgressChanged(SEMObjectDetailType.UploadAccountObjects, 1, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
        }

        private void UploadAccountChildren(FenvitorAccount account)
        {
            if (IsCanceled())
            {
                return;
            }
            // The campaigns come from uploadObject under UploadCampaignObjects; Cast throws if an
            // entry is not a SEMCampaignBase.
            UploadCampaigns(account, uploadObject[SEMObjectDetailType.UploadCampaignObjects].Cast<SEMCampaignBase>());
        }

        void ValidateAndSaveInvalidObjects(FenvitorAccount FenvitorAccounts)
        {
            if (IsCanceled())
            {
                return;
            }
            IEnumerable<SEMObjectValidationResult> errors;
            // The account's validation errors are recorded first, and its campaigns are then
            // validated through the overload.
            if (!ValidationProvider.Default.TryValidate(FenvitorAccounts.ID, FenvitorAccounts, out errors))
            {
                OnValidationError(FenvitorAccounts, errors);
            }

            ValidateAndSaveInvalidObjects(FenvitorAccounts.ID, uploadObject[SEMObjectDetailType.UploadCampaignObjects].Cast<FenvitorCampaign>());
        }

        public void UploadAdGroups(SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            // A new campaign must pass validation and be created remotely before its ad groups can
            // be sent; if either step fails, every group is skipped.
            if (parentCampaign.LocalStatus == SEMObjectStatus.New)
            {
                IEnumerable<SEMObjectValidationResult> errors;
                if (!ValidationProvider.Default.TryValidate(parentCampaign.ParentID, parentCampaign, out errors))
                {
                    return;
                }
                else
                {
                    if (!CreateSimpleCampaigns(parentCampaign.ParentAccount as FenvitorAccount, new FenvitorCampaign[] { parentCampaign as FenvitorCampaign }))
                    {
                        return;
                    }
                    foreach (SEMAdGroupBase item in adGroups)
                    {
                        // Each group is re-pointed at the campaign's ID as it stands after
                        // creation.
                        item.ParentID = parentCampaign.ID;
                    }
                }
            }
            // Deletes go first, then creates, then changes; invalid groups are filtered out of
            // each pass.
            UploadDeletedAdGroups(parentCampaign, adGroups.Where(a => a.LocalStatus == SEMObjectStatus.Deleted && !IsInvalidObject(a)));
            UploadCreatedAdGroups(parentCampaign, adGroups.Where(a => a.LocalStatus == SEMObjectStatus.New && !IsInvalidObject(a)));
            UploadChangedAdGroups(parentCampaign, adGroups.Where(a => a.LocalStatus == SEMObjectStatus.Changed && !IsInvalidObject(a)));

            // At ad level the children are gathered from parentCampaign.AdGroups rather than from
            // the adGroups argument.
            if (operateLeve == SEMObjectType.Ad)
            {
                List<SEMObjectBase> changedAds = new List<SEMObjectBase>();
                List<SEMObjectBase> changedKeywords = new List<SEMObjectBase>();
                List<SEMObjectBase> sublinks = new List<SEMObjectBase>();

                foreach (SEMObjectBase adgpItem in parentCampaign.AdGroups)
                {
                    // Ads and keywords are collected only from groups that are already Synced.
                    if (adgpItem.LocalStatus != SEMObjectStatus.Synced)
                    {
                        continue;
                    }
                    sublinks.AddRange((adgpItem as SEMAdGroupBase).SublinkAds);
                    changedAds.AddRange((adgpItem as SEMAdGroupBase).Ads);
                    changedKeywords.AddRange((adgpItem as SEMAdGroupBase).Keywords);
                }
                
                // Sublink ads, text ads and keywords are each uploaded as one batch per campaign,
                // with the account stored by DownloadAccounts.
                UploadSublinkAds(sublinks, currentAccount);
                
                UploadTextAds(changedAds, currentAccount);
                
                UploadKeyword(changedKeywords, currentAccount);
            }
        }
    }
}
