/*
 * Pushes locally deleted ads, changed keywords and ads, and newly created keywords to
 * `onlineService`, then brings the local store held by `objectsProvider` in line with whatever the
 * service accepted. Each method follows the same path: return early on cancellation or an empty
 * batch, make one batch call to the service, then on success update local data for the whole batch
 * and raise `OnUploadProgressChanged`. On failure, a `SearchEngineException` inside a
 * `SEMObjectOnlineServiceException` splits the batch into failed and succeeded objects by ID.
 * Failed objects go to `OnJobException` and an error progress count, and only the succeeded ones
 * are applied locally. The methods share `onlineService`, `objectsProvider`, `currentAccount`,
 * `advertiserId` and the `IsCanceled` state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.ApplicationServices;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        #region Private Methods
        /// <summary>
        /// Deletes a batch of ads online and then locally, removing an ad from the local store only
        /// after the service has not reported it as failed.
        /// </summary>
        void UploadDeletedAds(IEnumerable<SEMObjectBase> ads, SEMAccountBase account)
        {
            //if cancel directlly return
            if (IsCanceled() || !ads.Any())
            {
                return;
            }

            int currentCount;

            try
            {
                // Runs before any local delete, so a failure here leaves every ad still present
                // locally unless it is later moved to the success list.
                onlineService.DeleteObjects(account, null, ads);
            }
            catch (Exception ex)
            {

                List<SEMObjectBase> errorObjects = new List<SEMObjectBase>();
                // When the service names errors, every other ad is treated as deleted. If the
                // inner exception is not a SearchEngineException, all ads count as errors.
                List<SEMObjectBase> successObjects = new List<SEMObjectBase>(ads);

                var cudObjEx = ex as SEMObjectOnlineServiceException;
                // Without per-object errors from the search engine, the whole batch is failed and
                // nothing is deleted locally.
                if (cudObjEx == null || !(cudObjEx.InnerException is SearchEngineException))
                {
                    errorObjects.AddRange(ads);
                    successObjects.Clear();
                }
                if (cudObjEx != null && cudObjEx.InnerException != null && cudObjEx.InnerException is SearchEngineException)
                {
                    var sengineEx = (SearchEngineException)cudObjEx.InnerException;
                    // Every error ID must belong to `ads`, since `First()` throws otherwise. For
                    // example, with ads 1, 2 and 3 and error entries naming ad 2 under two keys,
                    // the ID check keeps 2 out of `errorObjects` a second time, leaving error [2]
                    // and success [1, 3].
                    foreach (var kv in sengineEx.Errors)
                    {

                        foreach (var errorObj in kv.Value)
                        {
                            if (!errorObjects.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorObjects.Add(ads.Where(obj => obj.ID == errorObj.Id).First());
                                if (successObjects.Count != 0)
                                {
                                    successObjects.Remove(successObjects.Where(obj => obj.ID == errorObj.Id).First());
                                }
                            }
                        }
                    }
                }

                //output error objects via exception event
                OnJobException(account.ID, ex, SEMObjectDetailType.Ad, errorObjects);

                //Output result via progress changed event
                OnUploadProgressChanged(SEMObjectDetailType.Ad, errorObjects.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);
                // Only ads the service did not name as failed are deleted locally and counted as
                // deleted.
                if (successObjects.Any())
                {
                    objectsProvider.DeleteAds(account.ID, successObjects.Select(obj => obj.ID));
                    OnUploadProgressChanged(SEMObjectDetailType.Ad, successObjects.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
                }
                return;
            }

            //delete object in local 
            currentCount = ads.Count();
            // Local deletion happens only after the whole online call returned without throwing.
            objectsProvider.DeleteAds(account.ID, ads.Select(obj => obj.ID));

            //Output result via progress changed event
            OnUploadProgressChanged(SEMObjectDetailType.Ad, currentCount, JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
        }

        /// <summary>
        /// Uploads changed keywords, first wrapping their PC and mobile link URLs in tracking
        /// redirects, then marks them Normal locally once the service accepts them.
        /// </summary>
        void UploadChangedKeyword(IEnumerable<SEMObjectBase> orderItems, SEMAccountBase account)
        {
            //if cancel directlly return
            if (IsCanceled() || !orderItems.Any())
            {
                return;
            }

            foreach (var obj in orderItems)
            {
                // Only items with a tracking ID get redirect URLs. The cast assumes each such item
                // is a `PhoenixOrderItem` with a `MatchType` value.
                if (obj.TrackingId != null)
                {
                    var phobj = obj as PhoenixOrderItem;
                    // `utils` captures the PC URL before it is overwritten, so the redirect wraps
                    // the item's own link rather than an earlier redirect.
                    var utils = new SimpleTrackingUtils
                    {
                        AccountId=obj.AccountId,
                        MatchType = phobj.MatchType.Value,
                        ObjectDetailType = (int)obj.ObjectDetailType,
                        SearchEngineId = (int)obj.SearchEngineID,
                        TrackingId = obj.TrackingId,
                        URL = phobj.PcLinkUrl
                    };
                    if(!string.IsNullOrEmpty(phobj.PcLinkUrl))
                        phobj.PcLinkUrl = ObjectExtensionUtils.GenerateRedirectUrl(advertiserId, utils);
                    // The same tracking data is reused for the mobile link, with only `URL`
                    // swapped to the mobile address.
                    if (!string.IsNullOrEmpty(phobj.MobileLinkUrl))
                    {
                        utils.URL = phobj.MobileLinkUrl;
                        phobj.MobileLinkUrl = ObjectExtensionUtils.GenerateRedirectUrl(advertiserId, utils);
                    }
                }
            }
            // The rewritten URLs are held on the items themselves, so the service receives the
            // redirect form even if the upload later fails.
            try
            {
                // The stored original versions of these keywords are read from the local provider
                // and sent with the changed ones to `UpdateObjects`.
                var originalObjects = ((SEMObjectsProvider)objectsProvider).GetOriginalObjects(account.ID, orderItems.Select(obj => obj.ID), SEMObjectDetailType.Keyword);
                onlineService.UpdateObjects(account, null, orderItems, originalObjects);
            }
            catch (Exception ex)
            {
                // A cancellation during the upload drops the failure without reporting errors or
                // updating local state.
                if (IsCanceled())
                {
                    return;
                }
                List<SEMObjectBase> errorObjects = new List<SEMObjectBase>();
                List<SEMObjectBase> successObjects = new List<SEMObjectBase>(orderItems);

                var cudObjEx = ex as SEMObjectOnlineServiceException;
                if (cudObjEx == null || !(cudObjEx.InnerException is SearchEngineException))
                {
                    errorObjects.AddRange(orderItems);
                    successObjects.Clear();
                }
                if (cudObjEx != null && cudObjEx.InnerException != null && cudObjEx.InnerException is SearchEngineException)
                {
                    var sengineEx = (SearchEngineException)cudObjEx.InnerException;
                    foreach (var kv in sengineEx.Errors)
                    {

                        foreach (var errorObj in kv.Value)
                        {
                            // Error entries are matched by ID as in the delete path, so an ID
                            // listed under several keys is counted once.
                            if (!errorObjects.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorObjects.Add(orderItems.Where(obj => obj.ID == errorObj.Id).First());
                                if (successObjects.Count != 0)
                                {
                                    successObjects.Remove(successObjects.Where(obj => obj.ID == errorObj.Id).First());
                                }
                            }
                        }
                    }
                }

                //output error objects via exception event
                OnJobException(account.ID, ex, SEMObjectDetailType.Keyword, errorObjects);

                //Output result via progress changed event
                OnUploadProgressChanged(SEMObjectDetailType.Keyword, errorObjects.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
                // Keywords not reported as failed are marked Normal in both state and status,
                // which is how the local store records them as synced.
                if (successObjects.Any())
                {
                    objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.Keyword, successObjects.Select(obj => obj.ID), SEMObjectState.Normal, SEMObjectStatus.Normal);
                    OnUploadProgressChanged(SEMObjectDetailType.Keyword, successObjects.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }
                return;
            }

            // Cancellation checks after the upload and after the local update skip the remaining
            // steps. If cancelled after the upload, local state stays unchanged even though the
            // service already holds the changes.
            if (IsCanceled())
            {
                return;
            }

            objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.Keyword, orderItems.Select(obj => obj.ID), SEMObjectState.Normal, SEMObjectStatus.Normal);


            if (IsCanceled())
            {
                return;
            }

            //current uploaded objects count
            var currentCount = orderItems.Count();

            //Output result via progress changed event
            OnUploadProgressChanged(SEMObjectDetailType.Keyword, currentCount, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
        }

        /// <summary>
        /// Uploads changed ads with their stored originals, then marks the accepted ads Normal
        /// locally. Unlike the keyword path, it does not check for cancellation after the upload.
        /// </summary>
        void UploadChangedAds(IEnumerable<SEMObjectBase> ads, SEMAccountBase account)
        {
            //if cancel directlly return
            if (IsCanceled() || !ads.Any())
            {
                return;
            }
            //previous uploaded objects count
            var previousCount = ads.Count();

            try
            {
                // The IDs are materialised to an array before the original ads are read from the
                // local provider.
                var originalObjects = ((SEMObjectsProvider)objectsProvider).GetOriginalObjects(currentAccount.ID, ads.Select(obj => obj.ID).ToArray(), SEMObjectDetailType.Ad);
                onlineService.UpdateObjects(account, null, ads, originalObjects);
            }
            catch (Exception ex)
            {

                List<SEMObjectBase> errorObjects = new List<SEMObjectBase>();
                List<SEMObjectBase> successObjects = new List<SEMObjectBase>(ads);

                var cudObjEx = ex as SEMObjectOnlineServiceException;
                // Any failure other than per-object search engine errors marks all ads as failed.
                if (cudObjEx == null || !(cudObjEx.InnerException is SearchEngineException))
                {
                    errorObjects.AddRange(ads);
                    successObjects.Clear();
                }
                if (cudObjEx != null && cudObjEx.InnerException != null && cudObjEx.InnerException is SearchEngineException)
                {
                    var sengineEx = (SearchEngineException)cudObjEx.InnerException;
                    foreach (var kv in sengineEx.Errors)
                    {

                        foreach (var errorObj in kv.Value)
                        {
                            if (!errorObjects.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorObjects.Add(ads.Where(obj => obj.ID == errorObj.Id).First());
                                if (successObjects.Count != 0)
                                {
                                    successObjects.Remove(successObjects.Where(obj => obj.ID == errorObj.Id).First());
                                }
                            }
                        }
                    }
                }

                OnJobException(account.ID, ex, SEMObjectDetailType.Ad, errorObjects);
                OnUploadProgressChanged(SEMObjectDetailType.Ad, errorObjects.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
                // Only ads not named in the error list are marked Normal and reported as changed.
                if (successObjects.Count > 0)
                {
                    objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.Ad, successObjects.Select(obj => obj.ID), SEMObjectState.Normal, SEMObjectStatus.Normal);
                    OnUploadProgressChanged(SEMObjectDetailType.Ad, successObjects.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }
                return;
            }


            // With no exception, every ad in the batch is marked Normal in both state and status.
            objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.Ad, ads.Select(obj => obj.ID), SEMObjectState.Normal, SEMObjectStatus.Normal);


            //Output result via progress changed event
            OnUploadProgressChanged(SEMObjectDetailType.Ad, previousCount, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
        }

        /// <summary>
        /// Creates keywords online and records the service's new IDs against the local items
        /// through `UpdateNewObjectIds`.
        /// </summary>
        void UploadCreatedKeyword(IEnumerable<SEMObjectBase> orderItems, SEMAccountBase account)
        {
            //if cancel directlly return
            if (IsCanceled() || !orderItems.Any())
            {
                return;
            }

            // Filled by `CreateObjects` through its out parameter. In the failure path it is
            // non-null only if the service set it before throwing.
            IEnumerable<long> objIdList = null;
            try
            {
                onlineService.CreateObjects(account, null, orderItems, out objIdList);
            }
            catch (Exception ex)
            {
                // A cancellation during creation ends the method without reporting errors or
                // recording IDs.
                if (IsCanceled())
                {
                    return;
                }

                List<SEMObjectBase> errorObjects = new List<SEMObjectBase>();
                List<SEMObjectBase> successObjects = new List<SEMObjectBase>(orderItems);

                var cudObjEx = ex as SEMObjectOnlineServiceException;
                // Only per-object search engine errors move items into `errorObjects`. Any other
                // exception leaves the error list empty and every item in `successObjects`.
                if (cudObjEx != null && cudObjEx.InnerException != null && cudObjEx.InnerException is SearchEngineException)
                {
                    var sengineEx = (SearchEngineException)cudObjEx.InnerException;
                    foreach (var kv in sengineEx.Errors)
                    {

                        foreach (var errorObj in kv.Value)
                        {
                            if (!errorObjects.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorObjects.Add(orderItems.Where(obj => obj.ID == errorObj.Id).First());
                                if (successObjects.Count != 0)
                                {
                                    successObjects.Remove(successObjects.Where(obj => obj.ID == errorObj.Id).First());
                                }
                            }
                        }
                    }
                }

                //output error objects via exception event
                OnJobException(account.ID, ex, SEMObjectDetailType.Keyword, errorObjects);

                //Output result via progress changed event
                OnUploadProgressChanged(SEMObjectDetailType.Keyword, errorObjects.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
                // New IDs are recorded for the succeeded items only when the service returned
                // some. The progress count uses the number of returned IDs, not the size of
                // `successObjects`.
                if (objIdList != null && objIdList.Any())
                {
                    UpdateNewObjectIds(account.ID, SEMObjectDetailType.PhoenixKeyword, successObjects, objIdList);
                    OnUploadProgressChanged(SEMObjectDetailType.Keyword, objIdList.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
                }
                return;
            }

            // A cancellation after a successful create skips recording the new IDs locally.
            if (IsCanceled())
            {
                return;
            }

            //update object id in local
            UpdateNewObjectIds(account.ID, SEMObjectDetailType.PhoenixKeyword, orderItems, objIdList);


            // Returning here leaves the IDs recorded but reports no progress for them.
            if (IsCanceled())
            {
                return;
            }
            //output new objects count
            OnUploadProgressChanged(SEMObjectDetailType.Keyword, objIdList.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
        }

        #endregion
    }
}
