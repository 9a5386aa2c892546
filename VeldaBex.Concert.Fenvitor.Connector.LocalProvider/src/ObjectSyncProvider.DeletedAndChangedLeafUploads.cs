/*
 * Pushes three kinds of local edits for one account to the online service and then makes the local
 * object store match what the service accepted: deleted sublink ads, keywords whose max CPC
 * changed, and changed ad content. Each method returns at once when the job is canceled or its
 * input is empty, then calls the service inside a try block. On success it applies the local
 * change to the whole batch and reports progress. On failure it splits the batch into rejected and
 * accepted items, using the per-object errors of an inner SearchEngineException. It reports the
 * rejected items through OnJobException and an error progress event, and applies the local change
 * only to the accepted ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Static;
using System.Data;
using System.Data.Common;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IConnectorProvider, IObjectsSyncProvider
    {
        #region Upload deleted sublink ads
        /// <summary>
        /// Upload sublink ads which has been deleted
        /// </summary>
        private void UploadDeletedSublinkAds(IEnumerable<SEMObjectBase> sublinkAds, SEMAccountBase account)
        {
            // Returning here leaves the local store untouched and reports nothing for a canceled
            // job or an empty batch.
            if (IsCanceled() || !sublinkAds.Any())
                return;

            try
            {
                // On success control skips the catch block, and every ad is then removed locally
                // below.
                DradaLia.DradaLia.OnlineService.DeleteObjects(account, null, sublinkAds);
            }
            catch (Exception ex)
            {
                // The split starts with every ad counted as accepted; each ad the service names
                // moves from the success list to the error list.
                List<SEMObjectBase> errorSublinkAds = new List<SEMObjectBase>();
                List<SEMObjectBase> successSublinkAds = new List<SEMObjectBase>(sublinkAds);

                // Only a service exception that wraps a SearchEngineException carries per-object
                // errors. A failure that names no ad, such as a timeout, leaves every ad undeleted.
                SEMObjectOnlineServiceException ose = ex as SEMObjectOnlineServiceException;
                if (ose != null
                    && ose.InnerException != null
                    && ose.InnerException is SearchEngineException)
                {
                    foreach (var kvp in (ose.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in kvp.Value)
                        {
                            // Errors maps keys to lists of error objects matched to ads by Id, and
                            // an ad named twice is added once. Example: five ads, with errors
                            // naming ad 2 twice and ad 4, give errors [2, 4] and successes [1, 3,
                            // 5].
                            if (!errorSublinkAds.Select(obj => obj.ID).Contains(errorObj.Id))
                                errorSublinkAds.Add(sublinkAds.Where(obj => obj.ID == errorObj.Id).First());
                            // Once an ad has been removed, FirstOrDefault yields null and
                            // List.Remove(null) just returns false, so repeated ids do no harm.
                            if (successSublinkAds.Count != 0)
                                successSublinkAds.Remove(successSublinkAds.Where(obj => obj.ID == errorObj.Id).FirstOrDefault());
                        }
                    }
                }

                // This is also reached when the inner exception lists no errors: the whole batch
                // moves to the error list and nothing is deleted locally.
                if (errorSublinkAds.Count <= 0)
                {
                    errorSublinkAds = successSublinkAds.ToList();
                    successSublinkAds.Clear();
                }

                // The rejected ads are reported together with the exception before any local
                // deletion; in the example, two ads go to OnJobException.
                OnJobException(account.ID, ex, SEMObject.SEMObjectDetailType_DeleteSublinkAd, errorSublinkAds);
                OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeAdContent, errorSublinkAds.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);

                if (successSublinkAds.Any())
                {
                    // Ads the service did not name are taken as deleted online, so only they are
                    // removed from the local store; in the example, ads 1, 3 and 5.
                    objectsProvider.DeleteSublinkAds(account.ID, successSublinkAds.Select(obj => obj.ID));
                    OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeAdContent, successSublinkAds.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
                }

                // Returning skips the whole-batch deletion below, which would also remove the
                // rejected ads.
                return;
            }

            // The count is taken before the local deletion, and sublinkAds is enumerated again for
            // it and for the ids.
            int totalCount = sublinkAds.Count();
            objectsProvider.DeleteSublinkAds(account.ID, sublinkAds.Select(obj => obj.ID));
            OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeAdContent, totalCount, JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
        }
        #endregion

        #region Upload changed keywords
        /// <summary>
        /// Upload keyword which has been changed
        /// </summary>
        private void UploadChangedKeyword(IEnumerable<SEMObjectBase> orderItems, SEMAccountBase account)
        {
            if (IsCanceled() || !orderItems.Any())
                return;

            int totalCount;

            try
            {
                // The stored originals for the same ids are read inside the try block, so a
                // failure while reading them goes through the same catch block as a service
                // rejection.
                var originalObjects = (objectsProvider as SEMObjectsProvider).GetOriginalObjects(account.ID, orderItems.Select(obj => obj.ID), SEMObject.SEMObjectDetailType_ChangeKeywordMaxCPC);
                // The service receives both the edited keywords and their stored originals.
                DradaLia.DradaLia.OnlineService.UpdateObjects(account, null, orderItems, originalObjects);
            }
            catch (Exception ex)
            {
                List<SEMObjectBase> errorOrderItems = new List<SEMObjectBase>();
                List<SEMObjectBase> successOrderItems = new List<SEMObjectBase>(orderItems);

                // Unlike the two ad methods, this checks any exception type, as long as its inner
                // exception is a SearchEngineException.
                if (ex.InnerException != null
                    && ex.InnerException is SearchEngineException)
                {
                    foreach (var kvp in (ex.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in kvp.Value)
                        {
                            // The removal sits inside the duplicate check, so a keyword named
                            // several times is moved only once.
                            if (!errorOrderItems.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorOrderItems.Add(orderItems.Where(obj => obj.ID == errorObj.Id).First());
                                if (successOrderItems.Count != 0)
                                    successOrderItems.Remove(successOrderItems.Where(obj => obj.ID == errorObj.Id).First());
                            }
                        }
                    }
                }
                if (errorOrderItems.Count <= 0)
                {
                    errorOrderItems = successOrderItems.ToList();
                    successOrderItems.Clear();
                }
                // Accepted keywords are marked as a normal server copy before the failure is
                // reported, the reverse of the order in the sublink ad path.
                if (successOrderItems.Any())
                {
                    objectsProvider.UpdateObjectStateAndStatus(
                        currentAccount.ID,
                        SEMObject.SEMObjectDetailType_ChangeKeywordMaxCPC,
                        successOrderItems.Select(obj => obj.ID),
                        SEMObjectBase.SEMObjectState_ServerCopy,
                        SEMObject.SEMObjectStatus_Normal);
                    OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeKeywordMaxCPC, successOrderItems.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }

                OnJobException(account.ID, ex, SEMObject.SEMObjectDetailType_ChangeKeywordMaxCPC, errorOrderItems);
                OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeKeywordMaxCPC, errorOrderItems.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);

                return;
            }

            // On full success every keyword is marked in one call, keyed by the currentAccount
            // field rather than the account argument.
            objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObject.SEMObjectDetailType_ChangeKeywordMaxCPC, orderItems.Select(obj => obj.ID),
                SEMObjectBase.SEMObjectState_ServerCopy, SEMObject.SEMObjectStatus_Normal);

            // A cancel arriving after the state update leaves the keywords marked but skips the
            // progress report.
            if (IsCanceled())
                return;

            // totalCount is declared before the try block but is only assigned here.
            totalCount = orderItems.Count();
            OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeKeywordMaxCPC, totalCount, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
        }
        #endregion

        #region Upload changed ads
        private void UploadChangedAds(IEnumerable<SEMObjectBase> ads, SEMAccountBase account)
        {
            if (IsCanceled() || !ads.Any())
                return;

            // Counted before the upload, yet only the success path uses it; the catch path reports
            // its own list sizes.
            int totalCount = ads.Count();

            try
            {
                // Originals are looked up with currentAccount.ID, while the service call below
                // uses the account argument.
                SEMObjectBase[] originalAds = (objectsProvider as SEMObjectsProvider).GetOriginalObjects(currentAccount.ID, ads.Select(obj => obj.ID).ToArray(), SEMObject.SEMObjectDetailType_ChangeAdContent);
                DradaLia.DradaLia.OnlineService.UpdateObjects(account, null, ads, originalAds);
            }
            catch (Exception ex)
            {
                List<SEMObjectBase> errorAds = new List<SEMObjectBase>();
                List<SEMObjectBase> successAds = new List<SEMObjectBase>(ads);

                // If the exception has no per-object details, no ad is known to be accepted, so
                // every ad is counted as rejected.
                SEMObjectOnlineServiceException ose = ex as SEMObjectOnlineServiceException;
                if (ose != null
                    && ose.InnerException != null
                    && ose.InnerException is SearchEngineException)
                {
                    foreach (var kvp in (ose.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in kvp.Value)
                        {
                            // Example: three ads, with errors naming only ad 7, leave errors [7],
                            // and the other two are marked as normal server copies below.
                            if (!errorAds.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorAds.Add(ads.Where(obj => obj.ID == errorObj.Id).First());
                                if (successAds.Count != 0)
                                    successAds.Remove(successAds.Where(obj => obj.ID == errorObj.Id).First());
                            }
                        }
                    }
                }

                // When no ad could be matched to an error, the whole batch is reported as failed
                // and no stored state changes.
                if (errorAds.Count <= 0)
                {
                    errorAds = successAds.ToList();
                    successAds.Clear();
                }

                if (successAds.Count > 0)
                {
                    objectsProvider.UpdateObjectStateAndStatus(
                        currentAccount.ID,
                        SEMObject.SEMObjectDetailType_ChangeAdContent,
                        successAds.Select(obj => obj.ID),
                        SEMObjectBase.SEMObjectState_ServerCopy,
                        SEMObject.SEMObjectStatus_Normal);
                    OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeAdContent, successAds.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }

                // The exception is reported once per call, with all rejected ads, after the
                // accepted ones have been stored.
                OnJobException(account.ID, ex, SEMObject.SEMObjectDetailType_ChangeAdContent, errorAds);
                OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeAdContent, errorAds.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);

                return;
            }

            // With no exception, every ad in the batch is taken as accepted and marked as a normal
            // server copy in one call.
            objectsProvider.UpdateObjectStateAndStatus(
                currentAccount.ID,
                SEMObject.SEMObjectDetailType_ChangeAdContent,
                ads.Select(obj => obj.ID),
                SEMObjectBase.SEMObjectState_ServerCopy,
                SEMObject.SEMObjectStatus_Normal);

            OnUploadProgressChanged(SEMObject.SEMObjectDetailType_ChangeAdContent, totalCount, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
        }
        #endregion
        
    }
}
