/*
 * Pushes local campaign, ad and keyword changes for an account to `onlineService`, then applies
 * each outcome to the local store through `objectsProvider`. Every upload step first returns early
 * when the job is canceled or the batch is empty. It then makes one online call for the whole
 * batch and, only if that call returns normally, updates local rows, reports counts through
 * `OnUploadProgressChanged` and, for campaigns, adjusts advertiser permissions. On failure it
 * reports through `OnJobException`. For campaign changes and keyword deletes, a
 * `SearchEngineException` wrapped in `SEMObjectOnlineServiceException` splits the batch into
 * objects named by the errors and the rest, which are handled as successes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using System.Data;
using VeldaBex.Concert.DbUpgradeManager;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Phoenix.Connector.LocalProvider.ObjectIdsUpdater;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        #region Private methods
        /// <summary>
        /// Deletes campaigns online, then from the local store, then removes their permissions. If
        /// the online call throws, no local data or permission changes and the whole batch is
        /// counted as error-deleted.
        /// </summary>
        private void UploadDeletedCampaigns(SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (IsCanceled() || (!campaigns.Any()))
                return;

            try
            {
                // The account is passed as both the account and the parent argument.
                onlineService.DeleteObjects(parentAccount, parentAccount, campaigns.Cast<SEMObjectBase>());
            }
            catch (Exception ex)
            {
                OnJobException(parentAccount.ID, ex, SEMObjectDetailType.Campaign, campaigns.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaigns.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);

                return;
            }
            objectsProvider.DeleteCampaigns(parentAccount.ID, campaigns.Select(o => o.ID));
            OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaigns.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
            // Permissions are keyed by `AccountId` and the current advertiser's Id, while the
            // local store above is keyed by the account's `ID`.
            advertiserProvider.DeleteCampaignPermission(SecurityService.Default.CurrentAdvertiser.Id, SEMAccountType.Phoenix, parentAccount.AccountId, campaigns.Select(obj => obj.ID));
        }
        /// <summary>
        /// Creates campaigns online and receives the new IDs through an out parameter.
        /// `PhoenixCampaignIdUpdater` applies those IDs to the local campaigns, and the new IDs
        /// then get permissions.
        /// </summary>
        private void UploadCreatedCampaigns(SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (IsCanceled() || (!campaigns.Any()))
                return;

            IEnumerable<long> createdCampaignsIdMap = null;
            // Materialized once so the service call, the ID update and error reporting all see the
            // same campaign instances.
            SEMCampaignBase[] campaignsArray = campaigns.ToArray();
            try
            {
                onlineService.CreateObjects(parentAccount, parentAccount, campaignsArray, out createdCampaignsIdMap);
                PhoenixCampaignIdUpdater campaignIdUpdater = new PhoenixCampaignIdUpdater();
                // Inside the try, so a failure while updating IDs also reports the whole batch as
                // error-new.
                campaignIdUpdater.Update(parentAccount.ID, campaignsArray, createdCampaignsIdMap);
            }
            catch (Exception ex)
            {
                OnJobException(parentAccount.ID, ex, SEMObjectDetailType.Campaign, campaignsArray);
                OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaignsArray.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);

                return;
            }
            // The count comes from the returned ID map, not from the input. If 3 campaigns are
            // sent and 3 IDs come back, 3 are reported as new.
            OnUploadProgressChanged(SEMObjectDetailType.Campaign, createdCampaignsIdMap.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
            advertiserProvider.AddCampaignPermission(SecurityService.Default.CurrentAdvertiser.Id, SEMAccountType.Phoenix, parentAccount.AccountId, createdCampaignsIdMap);
        }
        /// <summary>
        /// Sends the current campaigns together with their original snapshots from the local store.
        /// On success every campaign's local state is reset to `Default`/`Normal`.
        /// </summary>
        private void UploadChangedCampaigns(SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (IsCanceled() || (!campaigns.Any()))
                return;

            SEMCampaignBase[] campaignsArray = campaigns.ToArray();
            try
            {
                SEMObjectBase[] parentOriginalCampaigns = (objectsProvider as SEMObjectsProvider).GetOriginalObjects(parentAccount.ID, campaigns.Select(obj => obj.ID), SEMObjectDetailType.Campaign);
                onlineService.UpdateObjects(parentAccount, parentAccount, campaignsArray, parentOriginalCampaigns);
            }
            catch (Exception ex)
            {
                List<SEMObjectBase> errorCampaign = new List<SEMObjectBase>();
                // The split starts with no failures and every campaign presumed updated. Each
                // error object then moves its campaign across. For a batch A, B, C with errors
                // naming B twice and C once, `errorCampaign` ends as {B, C} and
                // `duplicateNameCampaign` as {A}.
                List<SEMObjectBase> duplicateNameCampaign = new List<SEMObjectBase>(campaigns.Cast<SEMObjectBase>());

                var se = ex as VeldaBex.Concert.SEMObjects.SEMObjectOnlineServiceException;
                if ((se != null) && (se.InnerException != null)
                    && (se.InnerException is VeldaBex.Hosting.ErrorHandling.SearchEngineException))
                {
                    VeldaBex.Hosting.ErrorHandling.SearchEngineException searchEngineException = se.InnerException as VeldaBex.Hosting.ErrorHandling.SearchEngineException;
                    foreach (KeyValuePair<VeldaBex.Hosting.ErrorHandling.SearchEngineError, List<VeldaBex.Hosting.ErrorHandling.SearchEngineErrorObject>> searchEngineError in searchEngineException.Errors)
                    {
                        foreach (VeldaBex.Hosting.ErrorHandling.SearchEngineErrorObject errorObj in searchEngineError.Value)
                        {
                            // The contains check keeps a campaign listed once even when several
                            // error types name it. `First` needs each error ID to match a campaign
                            // of this batch, or it throws from inside this catch block.
                            if (!errorCampaign.Select(obj => obj.ID).Contains(errorObj.Id))
                                errorCampaign.Add(campaigns.Where(obj => obj.ID == errorObj.Id).First());

                            // RemoveAll takes out every matching entry. A repeated error ID finds no
                            // entry in the list on its second visit and removes nothing.
                            if (duplicateNameCampaign.Count > 0)
                                duplicateNameCampaign.RemoveAll(obj => obj.ID == errorObj.Id);
                        }
                    }
                }
                else
                {
                    // Without per-campaign errors every campaign of the batch counts as failed.
                    errorCampaign.AddRange(campaigns.Cast<SEMObjectBase>());
                    // Cleared so that no campaign is handled as updated when the failure cannot be
                    // attributed per campaign.
                    duplicateNameCampaign.Clear();
                }

                if (duplicateNameCampaign.Any())
                {
                    // Keyed by the `currentAccount` field, not the `parentAccount` parameter used
                    // on the success path.
                    objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.Campaign, duplicateNameCampaign.Select(obj => obj.ID), SEMObjectState.Default, SEMObjectStatus.Normal);
                    // Only the campaigns not listed in errorCampaign are set to Normal here.
                    UpdateLocalStatus(duplicateNameCampaign, SEMObjectStatus.Normal);
                    OnUploadProgressChanged(SEMObjectDetailType.Campaign, duplicateNameCampaign.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }
                // Runs even when `errorCampaign` is empty, for example when the search engine
                // exception carries no entries. In that case the error count reported is 0.
                OnJobException(parentAccount.ID, ex, SEMObjectDetailType.Campaign, errorCampaign);
                OnUploadProgressChanged(SEMObjectDetailType.Campaign, errorCampaign.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);

                return;
            }
            objectsProvider.UpdateObjectStateAndStatus(parentAccount.ID, SEMObjectDetailType.Campaign, campaigns.Select(obj => obj.ID), SEMObjectState.Default, SEMObjectStatus.Normal);
            OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaignsArray.Length, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
            UpdateLocalStatus(campaigns.Cast<SEMObjectBase>(), SEMObjectStatus.Normal);
        }

        #endregion

        /// <summary>
        /// `parent` must be an `SEMAdGroupBase`, or the cast throws. Ads upload before keywords,
        /// both against the `currentAccount` field, which must be set first.
        /// </summary>
        public void UploadLeafObjectsByParent(SEMObjectBase parent)
        {
            UploadTextAds(((SEMAdGroupBase)parent).Ads, currentAccount);
            UploadKeyword(((SEMAdGroupBase)parent).Keywords, currentAccount);
        }
        /// <summary>
        /// Runs deletes, then creates, then changes, stopping at any cancellation in between. A
        /// valid item with status `New` matches both the delete and the create filter. `Deleted`
        /// keywords are not checked with `IsInvalidObject`.
        /// </summary>
        private void UploadKeyword(IEnumerable<SEMObjectBase> orderItems, SEMAccountBase account)
        {
            if (orderItems == null || !orderItems.Any())
                return;
            if (IsCanceled())
                return;

            // Each filter is a deferred query, so the callee re-evaluates it, `LocalStatus`
            // included, every time it enumerates it.
            this.UploadDeletedKeyword(orderItems.Where(o => o.LocalStatus == SEMObjectStatus.Deleted || (o.LocalStatus == SEMObjectStatus.New && !IsInvalidObject(o))), account);

            if (IsCanceled())
                return;
            this.UploadCreatedKeyword(orderItems.Where(o => (o.LocalStatus == SEMObjectStatus.Created || o.LocalStatus == SEMObjectStatus.New) && !IsInvalidObject(o)), account);

            if (IsCanceled())
                return;
            this.UploadChangedKeyword(orderItems.Where(o => o.LocalStatus == SEMObjectStatus.Changed && !IsInvalidObject(o)), account);
        }
        /// <summary>
        /// Same sequence as the keyword upload, except that `Deleted` ads are also passed through
        /// `IsInvalidObject`.
        /// </summary>
        private void UploadTextAds(IEnumerable<SEMObjectBase> ads, SEMAccountBase account)
        {
            if (ads == null || !ads.Any())
                return;
            if (IsCanceled())
                return;
            this.UploadDeletedAds(ads.Where(o => (o.LocalStatus == SEMObjectStatus.New || o.LocalStatus == SEMObjectStatus.Deleted) && !IsInvalidObject(o)), account);

            if (IsCanceled())
                return;
            this.UploadCreatedAds(ads.Where(o => (o.LocalStatus == SEMObjectStatus.Created || o.LocalStatus == SEMObjectStatus.New) && !IsInvalidObject(o)), account);

            if (IsCanceled())
                return;
            this.UploadChangedAds(ads.Where(o => o.LocalStatus == SEMObjectStatus.Changed && !IsInvalidObject(o)), account);
        }
        /// <summary>
        /// Deletes keywords online. On a partial failure, keywords not named in the errors are
        /// still deleted locally and counted as deleted.
        /// </summary>
        private void UploadDeletedKeyword(IEnumerable<SEMObjectBase> orderItems, SEMAccountBase account)
        {
            if (IsCanceled() || (!orderItems.Any()))
                return;

            try
            {
                // Passes null as the parent, unlike the campaign calls, which pass the account
                // twice.
                onlineService.DeleteObjects(account, null, orderItems);
            }
            catch (Exception ex)
            {
                List<SEMObjectBase> errorAdObject = new List<SEMObjectBase>();
                // Same split as for campaign changes. For keywords K1, K2 with an error naming K2,
                // K2 is reported as error-deleted and K1 is deleted locally.
                List<SEMObjectBase> duplicateNameOrderItem = new List<SEMObjectBase>(orderItems);

                var se = ex as VeldaBex.Concert.SEMObjects.SEMObjectOnlineServiceException;
                if ((se != null) && (se.InnerException != null)
                    && (se.InnerException is VeldaBex.Hosting.ErrorHandling.SearchEngineException))
                {
                    VeldaBex.Hosting.ErrorHandling.SearchEngineException searchEngineException = se.InnerException as VeldaBex.Hosting.ErrorHandling.SearchEngineException;
                    foreach (KeyValuePair<VeldaBex.Hosting.ErrorHandling.SearchEngineError, List<VeldaBex.Hosting.ErrorHandling.SearchEngineErrorObject>> searchEngineError in searchEngineException.Errors)
                    {
                        foreach (VeldaBex.Hosting.ErrorHandling.SearchEngineErrorObject errorObj in searchEngineError.Value)
                        {
                            if (!errorAdObject.Select(obj => obj.ID).Contains(errorObj.Id))
                                errorAdObject.Add(orderItems.Where(obj => obj.ID == errorObj.Id).First());

                            if (duplicateNameOrderItem.Count > 0)
                                duplicateNameOrderItem.RemoveAll(obj => obj.ID == errorObj.Id);
                        }
                    }
                }
                else
                {
                    // Without per-keyword errors every keyword of the batch counts as failed.
                    errorAdObject.AddRange(orderItems);
                    duplicateNameOrderItem.Clear();
                }

                // Unlike the campaign-change path, the error is reported before the remaining
                // keywords are processed.
                OnJobException(account.ID, ex, SEMObjectDetailType.Keyword, errorAdObject);
                OnUploadProgressChanged(SEMObjectDetailType.Keyword, errorAdObject.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);

                if (duplicateNameOrderItem.Any())
                {
                    objectsProvider.DeleteKeywords(account.ID, duplicateNameOrderItem.Select(obj => obj.ID));
                    OnUploadProgressChanged(SEMObjectDetailType.Keyword, duplicateNameOrderItem.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
                }

                return;
            }
            // Reached only when the online delete returned normally. The count is taken by
            // enumerating `orderItems` again.
            objectsProvider.DeleteKeywords(account.ID, orderItems.Select(obj => obj.ID));
            OnUploadProgressChanged(SEMObjectDetailType.Keyword, orderItems.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
        }
    }
}
