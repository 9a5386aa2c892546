/*
 * Sends locally created keywords, ads and sublink ads, and changed sublink ads, to the online
 * service, writes the outcome back to local storage, and refreshes keyword quality and status from
 * a downloaded file. Each upload method returns early when the job is canceled or has nothing to
 * send. When the service throws a SEMObjectOnlineServiceException, the method splits its input
 * into failed and succeeded objects by the error ids in an inner SearchEngineException. New
 * objects get their service-assigned ids through UpdateNewObjectIds, and results are reported
 * through OnUploadProgressChanged and OnJobException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.Connector.LocalProvider.ObjectIdsUpdater;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using System.IO;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        /// <summary>
        /// Upload changed sublink ads
        /// </summary>
        private void UploadChangedSublinkAds(IEnumerable<SEMObjectBase> sublinkAds, SEMAccountBase account)
        {
            // Cancellation is checked before any service call, so a canceled job sends nothing and
            // reports no progress.
            if (IsCanceled())
                return;

            if (sublinkAds.Any() == false)
                return;

            // The count is taken up front because only the success path after the try block
            // reports it.
            var count = sublinkAds.Count();

            SEMObjectBase[] originalObjs;

            try
            {
                //Get original objects
                originalObjs = ((SEMObjectsProvider)objectsProvider).GetOriginalObjects(currentAccount.ID, sublinkAds.Select(obj => obj.ID).ToArray(), SEMObjectDetailType.FenvitorSublinkAd);

                DradaLia.DradaLia.OnlineService.UpdateObjects(account, null, sublinkAds, originalObjs);
            }
            catch (SEMObjectOnlineServiceException ex)
            {
                // The success list starts as a copy of every input object, and each id named in an
                // error moves from it to errors. For example, with A, B and C where B is reported
                // under two errors, errors ends as [B] and success as [A, C].
                List<SEMObjectBase> errors = new List<SEMObjectBase>();
                List<SEMObjectBase> success = new List<SEMObjectBase>(sublinkAds);

                // If the inner exception is missing or of another type, errors stays empty and
                // every object is handled as a success below.
                if (ex.InnerException != null && ex.InnerException is SearchEngineException)
                {
                    foreach (KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> item in (ex.InnerException as SearchEngineException).Errors)
                    {
                        foreach (SearchEngineErrorObject errorObj in item.Value)
                        {
                            // The same object id can appear under several error keys, so only its
                            // first appearance is recorded.
                            if (!errors.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                // First throws InvalidOperationException if an error id matches
                                // none of the input objects.
                                errors.Add(sublinkAds.Where(obj => obj.ID == errorObj.Id).First());

                                if (success.Count > 0)
                                    success.Remove(success.Where(obj => obj.ID == errorObj.Id).First());
                            }
                        }
                    }
                }

                OnJobException(account.ID, ex, SEMObjectDetailType.FenvitorSublinkAd, errors);
                // Counts for sublink ads are reported under the ad detail type here, as on the
                // success paths.
                OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, errors.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);

                //Handle success objects
                if (success.Count > 0)
                {
                    objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.FenvitorSublinkAd, success.Select(obj => obj.ID), SEMObjectState.Updated, SEMObjectStatus.Enabled);
                    OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, success.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }

                // Returning here keeps the plain success handling below from running again for all
                // objects.
                return;
            }

            //Handle success objects
            objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.FenvitorSublinkAd, sublinkAds.Select(obj => obj.ID), SEMObjectState.Updated, SEMObjectStatus.Enabled);
            OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, count, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
        }

        private void UploadCreatedKeyword(IEnumerable<SEMObjectBase> orderItems, SEMAccountBase account)
        {
            if (IsCanceled())
                return;

            if (orderItems.Any() == false)
                return;

            // The out argument is passed by reference. Any ids the service assigned before it
            // threw are still visible in the catch block, which is why the variable starts as null
            // and is checked there.
            IEnumerable<long> newOrderItemIds = null;

            try
            {
                DradaLia.DradaLia.OnlineService.CreateObjects(account, null, orderItems, out newOrderItemIds);
            }
            catch (SEMObjectOnlineServiceException ex)
            {
                List<SEMObjectBase> errors = new List<SEMObjectBase>();
                List<SEMObjectBase> success = new List<SEMObjectBase>(orderItems);

                if (ex.InnerException != null && ex.InnerException is SearchEngineException)
                {
                    foreach (KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> item in (ex.InnerException as SearchEngineException).Errors)
                    {
                        foreach (SearchEngineErrorObject errorObj in item.Value)
                        {
                            if (!errors.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errors.Add(orderItems.Where(obj => obj.ID == errorObj.Id).First());

                                if (success.Count > 0)
                                    success.Remove(success.Where(obj => obj.ID == errorObj.Id).First());
                            }
                        }
                    }
                }

                //Handle the situation where the keyword was actually created
                if (newOrderItemIds != null && newOrderItemIds.Any())
                {
                    UpdateNewObjectIds(account.ID, SEMObjectDetailType.FenvitorKeyword, success, newOrderItemIds);
                    // The new-item progress counts the returned ids, not the surviving objects.
                    OnUploadProgressChanged(SEMObjectDetailType.FenvitorKeyword, newOrderItemIds.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
                }

                // Errors are reported after the partial ids are saved, so created keywords get
                // their ids even when the job logs an exception.
                OnJobException(account.ID, ex, SEMObjectDetailType.FenvitorKeyword, errors);
                OnUploadProgressChanged(SEMObjectDetailType.FenvitorKeyword, errors.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
                return;
            }

            // On a normal return the service is expected to have set the ids. The input objects
            // and these ids are handed to the keyword id updater together.
            UpdateNewObjectIds(account.ID, SEMObjectDetailType.FenvitorKeyword, orderItems, newOrderItemIds);
            OnUploadProgressChanged(SEMObjectDetailType.FenvitorKeyword, newOrderItemIds.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
        }

        private void UploadCreatedAds(IEnumerable<SEMObjectBase> ads, SEMAccountBase account)
        {
            // This starts as null so the catch block can tell whether the service returned any ids
            // before throwing.
            IEnumerable<long> newIds = null;

            if (IsCanceled())
                return;

            if (ads.Any() == false)
                return;

            try
            {
                DradaLia.DradaLia.OnlineService.CreateObjects(account, null, ads, out newIds);
            }
            catch (SEMObjectOnlineServiceException ex)
            {
                List<SEMObjectBase> errors = new List<SEMObjectBase>();
                List<SEMObjectBase> success = new List<SEMObjectBase>(ads);

                if (ex.InnerException != null && ex.InnerException is SearchEngineException)
                {
                    foreach (KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> item in (ex.InnerException as SearchEngineException).Errors)
                    {
                        foreach (SearchEngineErrorObject errorObj in item.Value)
                        {
                            if (!errors.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errors.Add(ads.Where(obj => obj.ID == errorObj.Id).First());

                                if (success.Count > 0)
                                    success.Remove(success.Where(obj => obj.ID == errorObj.Id).First());
                            }
                        }
                    }
                }

                // As with keywords, ads created before the failure get their new ids from the
                // objects that were not reported as errors.
                if (newIds != null && newIds.Any())
                {
                    UpdateNewObjectIds(account.ID, SEMObjectDetailType.FenvitorAd, success, newIds);
                    OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, newIds.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
                }

                // The job exception and error count are raised after partial ids are stored,
                // matching the keyword order.
                OnJobException(account.ID, ex, SEMObjectDetailType.FenvitorAd, errors);
                OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, errors.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
                return;
            }

            // On success all ads are paired with the returned ids, and the progress count is the
            // number of ids.
            UpdateNewObjectIds(account.ID, SEMObjectDetailType.FenvitorAd, ads, newIds);
            OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, newIds.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
        }

        private void UploadCreatedSublinkAds(IEnumerable<SEMObjectBase> sublinkAds, SEMAccountBase account)
        {
            // This starts as null so the catch block can detect ids assigned before a failure.
            IEnumerable<long> newIds = null;

            if (IsCanceled())
                return;

            if (sublinkAds.Any() == false)
                return;

            try
            {
                DradaLia.DradaLia.OnlineService.CreateObjects(account, null, sublinkAds, out newIds);
            }
            catch (SEMObjectOnlineServiceException ex)
            {
                List<SEMObjectBase> errors = new List<SEMObjectBase>();
                List<SEMObjectBase> success = new List<SEMObjectBase>(sublinkAds);

                if (ex.InnerException != null && ex.InnerException is SearchEngineException)
                {
                    foreach (KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> item in (ex.InnerException as SearchEngineException).Errors)
                    {
                        foreach (SearchEngineErrorObject errorObj in item.Value)
                        {
                            if (!errors.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errors.Add(sublinkAds.Where(obj => obj.ID == errorObj.Id).First());

                                if (success.Count > 0)
                                    success.Remove(success.Where(obj => obj.ID == errorObj.Id).First());
                            }
                        }
                    }
                }

                // Unlike the keyword and ad uploads, this path reports the errors before it stores
                // any partially created ids.
                OnJobException(account.ID, ex, SEMObjectDetailType.FenvitorSublinkAd, errors);

                OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, errors.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);

                // Ids the service returned despite the exception are applied to the sublink ads
                // that were not reported as errors.
                if (newIds != null && newIds.Any())
                {
                    UpdateNewObjectIds(account.ID, SEMObjectDetailType.FenvitorSublinkAd, success, newIds);
                    OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, newIds.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
                }

                return;
            }

            // On success every sublink ad is updated with the returned ids, and progress is
            // counted under the ad detail type.
            UpdateNewObjectIds(account.ID, SEMObjectDetailType.FenvitorSublinkAd, sublinkAds, newIds);
            OnUploadProgressChanged(SEMObjectDetailType.FenvitorAd, newIds.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
        }

        /// <summary>
        /// Picks an id updater by detail type and hands it the local objects and the
        /// service-assigned ids. Any type other than ad, keyword or sublink ad returns without
        /// updating anything.
        /// </summary>
        private static void UpdateNewObjectIds(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<SEMObjectBase> semObjects, IEnumerable<long> newIds)
        {
            ObjectIdUpdater updater = null;
            switch (objectDetailType)
            {
                case SEMObjectDetailType.FenvitorAd:
                    updater = new FenvitorAdIdUpdater();
                    break;
                case SEMObjectDetailType.FenvitorKeyword:
                    updater = new FenvitorKeywordIdUpdater();
                    break;
                case SEMObjectDetailType.FenvitorSublinkAd:
                    updater = new FenvitorSublinkAdIdUpdater();
                    break;
                default:
                    return;
            }

            // The updater receives both sequences as given; this method does no matching or length
            // checking itself.
            updater.Update(accountId, semObjects, newIds);
        }

        /// <summary>
        /// Downloads keyword quality and status for the given campaigns into a file, applies the
        /// file to local storage and then deletes it. Download progress moves through Requested,
        /// Completed and Processed, or ends at Failed.
        /// </summary>
        private void UpdateKeywordQualityAndStatus(SEMAccountBase parentAccount, long[] campaignIds)
        {
            string file;

            // The subscription forwards the service's download status updates to this provider's
            // progress handler during the download.
            DradaLia.DradaLia.OnlineService.UpdateDownloadStatusEvent += new UpdateObjDownloaderStatusHandler(this.OnDownloadProgressChanged);

            try
            {
                OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Requested);
                var semProvider = new SEMObjectsProvider();
                // The locally stored keywords for the campaigns are the set whose quality and
                // status are requested.
                IEnumerable<SEMOrderItemBase> originalKeywords = semProvider.GetKeywords(parentAccount.ID, campaignIds, SEMObjectType.Keyword, null);
                file = DradaLia.DradaLia.OnlineService.DownloadKeywordQualityAndStatusByFile(parentAccount.ParentUser, originalKeywords);
            }
            catch (Exception ex)
            {
                // Any exception fails the whole job and is logged against the account's parent
                // user at campaign detail level.
                OnJobException(parentAccount.ID, ex, SEMObjectDetailType.FenvitorCampaign, new SEMObjectBase[] { parentAccount.ParentUser });
                OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Failed);
                OnJobFailed();

                return;
            }
            finally
            {
                // Removing a newly created delegate works because delegate equality compares
                // target and method. The finally block unsubscribes on both success and failure,
                // so repeated calls do not stack handlers.
                DradaLia.DradaLia.OnlineService.UpdateDownloadStatusEvent -= new UpdateObjDownloaderStatusHandler(this.OnDownloadProgressChanged);
            }

            // Completed is raised only after the download succeeded and the handler has been
            // removed.
            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Completed);
            ProviderHelper.UpdateKeywordQualityAndStatus(file, parentAccount.ID, campaignIds);
            // The downloaded file is deleted once its contents have been applied.
            File.Delete(file);

            OnDownloadProgressChanged(this, ObjectDownloadFileStatus.Processed);
        }
    }
}
