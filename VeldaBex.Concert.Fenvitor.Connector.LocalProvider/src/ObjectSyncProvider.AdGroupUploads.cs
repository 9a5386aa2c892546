/*
 * Pushes local ad group deletions, creations and changes for one campaign to the online service,
 * mirrors the outcome in the local store, and downloads campaign data into the database. Each
 * upload method returns early on cancellation or an empty batch, then sends the whole batch in one
 * service call. On success, the local step is applied to every ad group. When the service throws,
 * the batch is split into failed and succeeded ad groups using the per-object errors carried by a
 * wrapped SearchEngineException; only the succeeded part gets the local step, and the failed part
 * is reported through OnJobException and an error progress event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using VeldaBex.Hosting;
using VeldaBex.Hosting.ErrorHandling;

using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        /// <summary>
        /// Deletes online first and removes local rows only for ad groups the service did not
        /// report as failed, so a rejected online delete leaves its local row in place.
        /// </summary>
        private void UploadDeletedAdGroups(SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            if (IsCanceled()) return;

            if (adGroups.Any() == false) return;

            try
            {
                DradaLia.DradaLia.OnlineService.DeleteObjects(parentCampaign.ParentAccount, parentCampaign, adGroups.Cast<SEMObjectBase>());
            }
            catch (Exception ex)
            {
                // Starts with every ad group presumed uploaded and moves each reported ID across.
                // Example: batch IDs 1, 2, 3 with two error entries for ID 2 gives an error list
                // of [2] and an uploaded list of [1, 3].
                var adGroupsWithError = new List<SEMAdGroupBase>();
                var uploadedAdGroups = new List<SEMAdGroupBase>(adGroups);

                // Only SEMObjectOnlineServiceException (and subclasses) can carry a per-ad-group
                // error report; any other exception type leaves exception null.
                var exception = ex as SEMObjectOnlineServiceException;
                if (exception != null && (exception).InnerException != null && (exception).InnerException is SearchEngineException)
                {
                    foreach (var errors in ((SearchEngineException)(exception).InnerException).Errors)
                    {
                        foreach (var errorObj in errors.Value)
                        {
                            // Several error entries can name the same ad group; this check keeps
                            // it in the error list once so the error count stays per ad group.
                            if (adGroupsWithError.Select(x => x.ID).Contains(errorObj.Id) == false)
                            {
                                adGroupsWithError.Add(adGroups.Where(x => x.ID == errorObj.Id).First());
                            }

                            var uploadedAdGroup = uploadedAdGroups.Where(x => x.ID == errorObj.Id).FirstOrDefault();
                            if (uploadedAdGroups.Count != 0 && uploadedAdGroup != null)
                            {
                                uploadedAdGroups.Remove(uploadedAdGroup);
                            }
                        }
                    }
                }

                // Any failure that names no individual ad group, such as a login failure or a timeout,
                // is treated as a failure of the whole batch: everything still counted as uploaded
                // moves to the error list and nothing is deleted locally.
                if (adGroupsWithError.Count <= 0)
                {
                    adGroupsWithError = uploadedAdGroups.ToList();
                    uploadedAdGroups.Clear();
                }

                if (uploadedAdGroups.Any())
                {
                    // Rows are removed under the campaign's ParentID, so only the uploaded subset
                    // is removed locally and the failed ones stay for a later upload.
                    objectsProvider.DeleteAdGroups(parentCampaign.ParentID, uploadedAdGroups.Select(o => o.ID));

                    // Blocks the calling thread for three seconds, and only on this
                    // partial-success path; the plain success path does not pause.
                    Thread.Sleep(3 * 1000);

                    OnUploadProgressChanged(SEMObjectDetailType.AdGroup, uploadedAdGroups.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
                }

                OnJobException(parentCampaign.ParentID, ex, SEMObjectDetailType.AdGroup, adGroupsWithError.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.AdGroup, adGroupsWithError.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);

                return;
            }

            // Reached only when DeleteObjects returned normally, so every ad group in the batch is
            // removed locally and counted as deleted.
            objectsProvider.DeleteAdGroups(parentCampaign.ParentID, adGroups.Select(o => o.ID));

            OnUploadProgressChanged(SEMObjectDetailType.AdGroup, adGroups.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
        }

        /// <summary>
        /// Creates the batch online; the IDs the service returns are written back to the local ad
        /// groups through the Fenvitor ad group ID updater.
        /// </summary>
        private void UploadCreatedAdGroups(SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            if (IsCanceled()) return;

            if (adGroups.Any() == false) return;

            // Because ids is an out argument, a value the service assigned before throwing is
            // still visible in the catch block; otherwise it stays null there.
            IEnumerable<long> ids = null;
            // Created before the try so both the failure branch and the success path can use the
            // same updater.
            var adGroupIdUpdater = new ObjectIdsUpdater.FenvitorAdGroupIdUpdater();

            try
            {
                DradaLia.DradaLia.OnlineService.CreateObjects(parentCampaign.ParentAccount, parentCampaign, adGroups.Cast<SEMObjectBase>(), out ids);
            }
            catch (Exception ex)
            {
                var adGroupsWithError = new List<SEMAdGroupBase>();
                var uploadedAdGroups = new List<SEMAdGroupBase>(adGroups);

                var exception = ex as SEMObjectOnlineServiceException;
                if (exception != null && (exception).InnerException != null && (exception).InnerException is SearchEngineException)
                {
                    foreach (var errors in ((SearchEngineException)(exception).InnerException).Errors)
                    {
                        foreach (var errorObj in errors.Value)
                        {
                            if (adGroupsWithError.Select(x => x.ID).Contains(errorObj.Id) == false)
                            {
                                adGroupsWithError.Add(adGroups.Where(x => x.ID == errorObj.Id).First());
                            }

                            if (uploadedAdGroups.Count != 0)
                            {
                                uploadedAdGroups.Remove(uploadedAdGroups.Where(x => x.ID == errorObj.Id).FirstOrDefault());
                            }
                        }
                    }
                }

                // Unlike the delete path, only a login failure moves the whole batch to the error
                // list; any other failure that names no ad group leaves the error list empty and
                // every ad group in the uploaded list.
                if (adGroupsWithError.Count <= 0 && ex is SEMObjectOnlineServiceLoginException)
                {
                    adGroupsWithError = uploadedAdGroups.ToList();
                    uploadedAdGroups.Clear();
                }

                // This branch depends on whether the service handed back any IDs, not on how many
                // ad groups remain uploaded; the remaining ad groups are then updated with those
                // IDs.
                if (ids != null && ids.Any())
                {
                    adGroupIdUpdater.Update(parentCampaign.ParentID, uploadedAdGroups.Cast<SEMObjectBase>(), ids);

                    Thread.Sleep(3 * 1000);

                    OnUploadProgressChanged(SEMObjectDetailType.AdGroup, uploadedAdGroups.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
                }

                OnJobException(parentCampaign.ParentID, ex, SEMObjectDetailType.AdGroup, adGroupsWithError.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.AdGroup, adGroupsWithError.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);

                return;
            }

            adGroupIdUpdater.Update(parentCampaign.ParentID, adGroups.Cast<SEMObjectBase>(), ids);

            // The success count comes from the number of IDs returned, not from the size of the
            // submitted batch.
            OnUploadProgressChanged(SEMObjectDetailType.AdGroup, ids.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
        }

        /// <summary>
        /// Sends changed ad groups online together with their original versions read from the local
        /// store, then marks the accepted ones as UploadSucceeded in the database and locally.
        /// </summary>
        private void UploadChangedAdGroups(SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
        {
            if (IsCanceled()) return;

            if (adGroups.Any() == false) return;

            // Read before the online call because UpdateObjects needs the originals. The cast
            // requires objectsProvider to be a SEMObjectsProvider at run time, and the lookup uses
            // currentAccount.ID rather than the campaign.
            var originalObjs = ((SEMObjectsProvider)objectsProvider).GetOriginalObjects(currentAccount.ID, adGroups.Select(obj => obj.ID).ToArray(), SEMObjectDetailType.AdGroup);

            try
            {
                DradaLia.DradaLia.OnlineService.UpdateObjects(parentCampaign.ParentAccount, parentCampaign, adGroups.Cast<SEMObjectBase>(), originalObjs);
            }
            catch (Exception ex)
            {
                var adGroupsWithError = new List<SEMObjectBase>();
                var uploadedAdGroups = new List<SEMObjectBase>(adGroups.Cast<SEMObjectBase>());

                var exception = ex as SEMObjectOnlineServiceException;
                if (exception != null && (exception).InnerException != null && (exception).InnerException is SearchEngineException)
                {
                    foreach (var errors in ((SearchEngineException)(exception).InnerException).Errors)
                    {
                        foreach (var errorObj in errors.Value)
                        {
                            if (adGroupsWithError.Select(obj => obj.ID).Contains(errorObj.Id) == false)
                            {
                                adGroupsWithError.Add(adGroups.Where(obj => obj.ID == errorObj.Id).First());
                            }

                            if (uploadedAdGroups.Count != 0)
                            {
                                uploadedAdGroups.Remove(uploadedAdGroups.Where(obj => obj.ID == errorObj.Id).FirstOrDefault());
                            }
                        }
                    }
                }

                // A login failure, or any exception that is not a SEMObjectOnlineServiceException,
                // fails the whole batch. An online-service exception without per-object errors
                // leaves every ad group counted as changed.
                if (adGroupsWithError.Count <= 0 && (ex is SEMObjectOnlineServiceLoginException || exception == null))
                {
                    adGroupsWithError = uploadedAdGroups.ToList();
                    uploadedAdGroups.Clear();
                }

                var campIds = uploadedAdGroups.Select((obj) => obj.ID);

                if (uploadedAdGroups.Any())
                {              
                    objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.AdGroup, campIds, SEMObjectState.Normal, SEMObjectStatus.UploadSucceeded);
                    // This passes only the successful ad groups, matching the database update above.
                    UpdateLocalStatus(uploadedAdGroups, SEMObjectStatus.UploadSucceeded);

                    Thread.Sleep(3 * 1000);

                    OnUploadProgressChanged(SEMObjectDetailType.AdGroup, uploadedAdGroups.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }

                OnJobException(parentCampaign.ParentID, ex, SEMObjectDetailType.AdGroup, adGroupsWithError.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.AdGroup, adGroupsWithError.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);

                return;
            }

            // The success path takes IDs from originalObjs rather than from adGroups, so only ad
            // groups with a stored original get their database state reset here.
            objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.AdGroup, originalObjs.Select((obj) => obj.ID), SEMObjectState.Normal, SEMObjectStatus.UploadSucceeded);
            OnUploadProgressChanged(SEMObjectDetailType.AdGroup, adGroups.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
            UpdateLocalStatus(adGroups.Cast<SEMObjectBase>(), SEMObjectStatus.UploadSucceeded);
        }

        /// <summary>
        /// Passes the account both as owner and as parent, asking for its Fenvitor campaigns. The
        /// cast to SEMCampaignBase is lazy, so a non-campaign element fails only when the result is
        /// enumerated.
        /// </summary>
        public IEnumerable<SEMCampaignBase> GetCampaignInfoFromSearchEngine(SEMAccountBase account)
        {
            return DradaLia.DradaLia.OnlineService.GetChildObjects(account, account, SEMObjectDetailType.FenvitorCampaign).Cast<SEMCampaignBase>();
        }

        /// <summary>
        /// Runs in two phases, downloading to a file and then inserting it into the database. A
        /// failure in either phase reports the exception and a phase-specific status, marks the job
        /// failed and stops.
        /// </summary>
        private void DownloadCampaigns(FenvitorAccount account, IEnumerable<SEMCampaignBase> campaigns)
        {
            SEMObjectDownloaderFilePath downloaderFile;

            var ids = campaigns.Select(obj => obj.ID).ToArray();

            // Forwards the service's download status events to this provider's progress handler
            // while the download runs.
            DradaLia.DradaLia.OnlineService.UpdateDownloadStatusEvent += new UpdateObjDownloaderStatusHandler(OnDownloadProgressChanged);

            try
            {
                downloaderFile = DradaLia.DradaLia.OnlineService.DownloadObjectsByFile(account.ParentUser, ids);
            }
            catch (Exception ex)
            {
                OnJobException(account.ID, ex, SEMObjectDetailType.Campaign, campaigns.Cast<SEMObjectBase>());

                OnDownloadProgressChanged(this, ObjectDownloadFileStatus.GetBefound);
                OnJobFailed();
                return;
            }
            finally
            {
                // Runs on success and failure alike. Removing a new delegate instance works
                // because delegates with the same target and method compare equal, so the
                // subscription added above is dropped.
                DradaLia.DradaLia.OnlineService.UpdateDownloadStatusEvent -= new UpdateObjDownloaderStatusHandler(OnDownloadProgressChanged);
            }

            // The status sequence on full success is GetSuccessed, then DataInsertToDBSucceeded,
            // then Completed.
            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.GetSuccessed);

            try
            {
                // Uses the same campaign IDs that were requested, so the insert is scoped to the
                // downloaded campaigns.
                ProviderHelper.InsertObjectFileToDBNew(downloaderFile, account.ID, ids);
            }
            catch (Exception ex)
            {
                OnJobException(account.ID, ex, SEMObjectDetailType.Campaign, campaigns.Cast<SEMObjectBase>());

                OnDownloadProgressChanged(this, ObjectDownloadFileStatus.DataInsertToDBFailed);
                OnJobFailed();
                return;
            }

            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.DataInsertToDBSucceeded);

            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Completed);
        }
    }
}
