/*
 * Pushes local campaign edits to the online service and brings the local store in line with the
 * outcome. UploadCampaigns drives the flow: it sends a changed account first, then runs the
 * deleted, created and changed campaign batches, and finally uploads ad groups, sublink ads, text
 * ads and keywords per campaign on background workers. Each batch calls DradaLia.OnlineService,
 * then on success writes state, status or ids back through objectsProvider and reports counts via
 * OnUploadProgressChanged. On failure it passes the affected objects to OnJobException and reports
 * them with an error progress type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Threading;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider: AppBase, IObjectsSyncProvider
    {
        #region Upload

        /// <summary>
        /// Creates the campaigns online in one call and returns true on success. It returns false,
        /// without calling the service, when canceled or when the sequence is empty, and also when
        /// the call throws; in that case the whole batch is reported as failed.
        /// </summary>
        private bool CreateSimpleCampaigns(FenvitorAccount parentAccount, IEnumerable<FenvitorCampaign> campaigns)
        {
            if (IsCanceled() || !campaigns.Any()) return false;

            // Materialized once so the status changes below apply to these same objects, which are
            // then saved and counted.
            var campaignsWaitForOnline = campaigns.ToList();
            IEnumerable<long> campaignIds = null;
            try
            {
                DradaLia.DradaLia.OnlineService.CreateObjects(parentAccount, null, campaignsWaitForOnline.Cast<SEMObjectBase>(), out campaignIds);

                // Every campaign is marked Original/None before the new ids are applied and the
                // campaigns are saved locally, so the saved copies no longer count as pending.
                campaignsWaitForOnline.ForEach(c => { c.LocalStatus = SEMObjectStatus.None; c.LocalState = SEMObjectState.Original; });
                new ObjectIdsUpdater.FenvitorCampaignIdUpdater().Update(parentAccount.ID, campaigns.Cast<SEMObjectBase>(), campaignIds);
                objectsProvider.UpdateCampaigns(parentAccount.ID, campaignsWaitForOnline.Cast<SEMCampaignBase>(), true, false);

                OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaigns.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
            }
            catch (Exception e)
            {
                OnJobException(parentAccount.ID, e, SEMObjectDetailType.Campaign, campaigns.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaignsWaitForOnline.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);

                return false;
            }
            return true;
        }

        /// <summary>
        /// 上传推广计划及其下属对象到搜索引擎，并更新本地信息。
        /// </summary>
        /// <param name="parentAccount">所属账户</param>
        /// <param name="campaigns">待上传推广计划</param>
        public void UploadCampaigns(SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            //先上传账户信息
            if (parentAccount.LocalStatus == SEMObjectStatus.Changed)
            {
                // UpdateObjects receives both the edited and the original objects. Without an
                // original snapshot the original is a placeholder with id -1, and every field is
                // sent.
                var originalAccounts = ((SEMObjectsProvider)objectsProvider).GetOriginalObjects(
                parentAccount.ID, new[] { parentAccount.ID }, SEMObjectDetailType.Account);
                // With no original snapshot the account is not uploaded at all, and its Changed
                // status is left as it is.
                if (originalAccounts != null && originalAccounts.Any())
                {
                    try
                    {
                        DradaLia.DradaLia.OnlineService.UpdateObjects(parentAccount, parentAccount.ParentUser, new SEMObjectBase[] { parentAccount }, originalAccounts);
                        OnUploadProgressChanged(SEMObjectDetailType.Account, 1, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);

                        // Reset only after the service call succeeds; on failure the catch leaves
                        // the account Changed.
                        objectsProvider.UpdateObjectStateAndStatus(parentAccount.ID, SEMObjectDetailType.Account, new long[] { parentAccount.ID }, SEMObjectState.Original, SEMObjectStatus.None);
                    }
                    catch (Exception ex)
                    {
                        OnJobException(parentAccount.ID, ex, SEMObjectDetailType.Account, new SEMObjectBase[] { parentAccount });
                        OnUploadProgressChanged(SEMObjectDetailType.Account, 1, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
                    }
                }
            }

            // Deletes run first, then creates, then changes. Objects that IsInvalidObject rejects
            // are kept out of the create and change batches.
            UploadDeletedCampaigns(parentAccount, campaigns.Where(c => c.LocalStatus == SEMObjectStatus.Deleted));
            UploadCreatedCampaigns(parentAccount, campaigns.Where(c => c.LocalStatus == SEMObjectStatus.NEW && !IsInvalidObject(c)));
            UploadChangedCampaigns(parentAccount, campaigns.Where(c => c.LocalStatus == SEMObjectStatus.Changed && !IsInvalidObject(c)));

            // Shared counter of running workers; each worker decrements it in its finally block,
            // so it drops even when an upload throws.
            Int32 poolFlag = 0;
            Int32 maxthread = 5;
            Action<object> uploadAction = item =>
            {
                var campaign = item as SEMCampaignBase;
                UploadAdGroups(campaign, campaign.AdGroups.Cast<SEMAdGroupBase>());
                
                List<SEMObjectBase> ads = new List<SEMObjectBase>();
                List<SEMObjectBase> keywords = new List<SEMObjectBase>();
                List<SEMObjectBase> sublinkAds = new List<SEMObjectBase>();
                // UploadAdGroups runs first, so only ad groups that end with status None after
                // that call supply their sublink ads, ads and keywords.
                foreach (var adgroup in campaign.AdGroups)
                {
                    if (adgroup.LocalStatus == SEMObjectStatus.None)
                    {
                        sublinkAds.AddRange((adgroup as SEMAdGroupBase).SublinkAds);
                        ads.AddRange((adgroup as SEMAdGroupBase).Ads);
                        keywords.AddRange((adgroup as SEMAdGroupBase).Keywords);
                    }
                }
                UploadSublinkAds(sublinkAds, currentAccount);
                UploadTextAds(ads, currentAccount);
                UploadKeyword(keywords, currentAccount);
            };

            for (Int32 i = 0, count = campaigns.Count(); i < count; i++)
            {
                if (IsCanceled()) break;
                // Only campaigns whose status is None at this point get their children uploaded;
                // any still marked New, Changed or Deleted are skipped.
                if (campaigns.ElementAt(i).LocalStatus != SEMObjectStatus.None) continue;
                // The wait ends once the counter is 5 or lower, so a sixth worker can still start:
                // counter 5 passes the check and becomes 6.
                while (poolFlag > maxthread)
                {
                    Thread.Sleep(200);
                }
                Interlocked.Increment(ref poolFlag);
                // Copied into a local inside the loop body, so each worker closure gets its own
                // campaign rather than the loop index.
                var campaign = campaigns.ElementAt(i);
                ThreadWorker.Start(() =>
                {
                    try
                    {
                        uploadAction(campaign);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref poolFlag);
                    }
                });
                // Spaces worker starts at least 100 ms apart.
                Thread.Sleep(100);
            }
            // Polls every 200 ms until all workers have finished. On cancel it returns at once,
            // even if workers are still running.
            while (true)
            {
                Thread.Sleep(200);
                if (IsCanceled() || poolFlag == 0) break;
            }

        }

        /// <summary>
        /// Deletes the campaigns online and removes them from the local store. A per-object error
        /// keeps only the named campaigns locally and deletes the rest.
        /// </summary>
        private void UploadDeletedCampaigns(SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (IsCanceled() || !campaigns.Any()) return;
            try
            {
                DradaLia.DradaLia.OnlineService.DeleteObjects(parentAccount, parentAccount, campaigns.Cast<SEMObjectBase>());
            }
            catch (Exception e)
            {
                var errorCampaigns = new List<SEMCampaignBase>();
                var tmpCampaigns = new List<SEMCampaignBase>(campaigns);
                var onlineException = e as SEMObjectOnlineServiceException;
                // Per-object errors arrive only as a SearchEngineException wrapped inside
                // SEMObjectOnlineServiceException; any other exception leaves errorCampaigns
                // empty.
                if (onlineException != null && onlineException.InnerException != null && onlineException.InnerException is SearchEngineException)
                {
                    foreach (var error in (onlineException.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in error.Value)
                        {
                            // An id reported more than once is added only once. For example,
                            // deleting ids 1, 2 and 3 with id 2 reported in two errors gives
                            // errorCampaigns [2] and tmpCampaigns [1, 3].
                            if (!errorCampaigns.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorCampaigns.Add(campaigns.Where(obj => obj.ID == errorObj.Id).First());
                            }
                            var errorCampaign = tmpCampaigns.Where(obj => obj.ID == errorObj.Id);
                            if (tmpCampaigns.Count != 0 && errorCampaign != null && errorCampaign.Count() > 0)
                            {
                                tmpCampaigns.Remove(errorCampaign.First());
                            }
                        }
                    }
                }
                // Any failure that names no single object, such as a login failure or a timeout,
                // counts every remaining campaign as failed. Then nothing is removed from the
                // local store.
                if (errorCampaigns.Count <= 0)
                {
                    errorCampaigns = tmpCampaigns.ToList();
                    tmpCampaigns.Clear();
                }
                if (tmpCampaigns.Any())
                {
                    // Campaigns not named in any error count as deleted online. In the example
                    // above, ids 1 and 3 are removed locally and reported as 2 deleted, while id 2
                    // is reported as 1 failed.
                    objectsProvider.DeleteCampaigns(parentAccount.ID, tmpCampaigns.Select(o => o.ID));
                    OnUploadProgressChanged(SEMObjectDetailType.Campaign, tmpCampaigns.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
                }
                OnJobException(parentAccount.ID, e, SEMObjectDetailType.Campaign, errorCampaigns.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.Campaign, errorCampaigns.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);
                return;
            }
            objectsProvider.DeleteCampaigns(parentAccount.ID, campaigns.Select(o => o.ID));
            OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaigns.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
        }

        /// <summary>
        /// Creates the campaigns online and applies the returned ids through
        /// FenvitorCampaignIdUpdater.
        /// </summary>
        private void UploadCreatedCampaigns(SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (IsCanceled() || !campaigns.Any()) return;
            IEnumerable<long> campaignIds = null;
            // Materialized so the array sent to the service is the same one whose ids are updated
            // at the end.
            var waitingCampaigns = campaigns.ToArray();
            var updater = new ObjectIdsUpdater.FenvitorCampaignIdUpdater();
            try
            {
                DradaLia.DradaLia.OnlineService.CreateObjects(parentAccount, parentAccount,
                    waitingCampaigns, out campaignIds);
            }
            catch (Exception e)
            {
                var errorCampaigns = new List<SEMCampaignBase>();
                var tmpCampaigns = new List<SEMCampaignBase>(campaigns);
                var onlineException = e as SEMObjectOnlineServiceException;
                if (onlineException != null && onlineException.InnerException != null && onlineException.InnerException is SearchEngineException)
                {
                    foreach (var error in (onlineException.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in error.Value)
                        {
                            if (!errorCampaigns.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorCampaigns.Add(campaigns.Where(obj => obj.ID == errorObj.Id).First());
                            }
                            var errorCampaign = tmpCampaigns.Where(obj => obj.ID == errorObj.Id);
                            if (tmpCampaigns.Count != 0 && errorCampaign != null && errorCampaign.Count() > 0)
                            {
                                tmpCampaigns.Remove(errorCampaign.First());
                            }
                        }
                    }
                        
                }
                // Unlike the delete path, the whole batch counts as failed only on a login
                // failure. Any other exception without per-object errors leaves errorCampaigns
                // empty and keeps every campaign in tmpCampaigns.
                if (errorCampaigns.Count <= 0 && e is SEMObjectOnlineServiceLoginException) 
                { 
                    errorCampaigns = tmpCampaigns.ToList(); 
                    tmpCampaigns.Clear(); 
                }
                // campaignIds is an out argument, so any ids the service assigned before throwing
                // are visible here. They are then applied to the campaigns that were not named in
                // an error.
                if (campaignIds != null && campaignIds.Any())
                {
                    updater.Update(parentAccount.ID, tmpCampaigns.Cast<SEMObjectBase>(), campaignIds);
                    OnUploadProgressChanged(SEMObjectDetailType.Campaign, tmpCampaigns.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
                }
                OnJobException(parentAccount.ID, e, SEMObjectDetailType.Campaign, errorCampaigns.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.Campaign, errorCampaigns.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
                return;
            }
            // On success ids are matched against the full batch, and progress counts the returned
            // ids rather than the campaigns sent.
            updater.Update(parentAccount.ID, waitingCampaigns, campaignIds);
            OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaignIds.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
        }

        #endregion
    }
}
