/*
 * Validates a campaign → ad group → keyword/creative hierarchy that is about to be uploaded and
 * turns the failures into job report lines. The ValidateAndSaveInvalidObjects overloads look up
 * child objects in uploadObject by ParentID, attach them to their parents, validate each level
 * through ValidationProvider.Default and record every failing object in the shared invalidObjects
 * dictionary through OnValidationError. Ad groups are validated on separate threads, so that
 * dictionary is written under a lock. After validation, OnValidationComplete groups the recorded
 * failures by object detail type and adds error and per-status progress lines to jobDetailLines.
 * Cancellation is polled between items through IsCanceled.
 */
namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    #region Using declarations
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading;


    using VeldaBex.Concert.Connector.Providers;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.Data;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Concert.Fenvitor.EvriTo;
    using VeldaBex.Concert.Fenvitor.DradaLia;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.ObjectContainer;
    using VeldaBex.Common;
using System.Diagnostics;
using VeldaBex.Hosting.JobModel;
    #endregion


    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        #region Private methods
        /// <summary>
        /// Adds one Output line to the job report that carries a count for an object detail type;
        /// type becomes the line's ExternalType, which the validation code sets to the error-new,
        /// error-changed or error-deleted tag.
        /// </summary>
        private void OnUploadProgressChanged(SEMObjectDetailType objectDetailType, int count, string type)
        {
            SEMObjectProgressData objectProgressData = new SEMObjectProgressData((int)objectDetailType, count);

            objectProgressData.ExternalType = type;

            jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.Output, 0, objectProgressData));
        }

        /// <summary>
        /// Records the validation results for one failing object. Only the first set of results for
        /// an object is kept; later calls for the same key are ignored. The lock is needed because
        /// ad group threads call this at the same time.
        /// </summary>
        private void OnValidationError(SEMObjectBase errorObject, IEnumerable<SEMObjectValidationResult> errors)
        {
            lock (invalidObjects)
            {
                if (!invalidObjects.ContainsKey(errorObject))
                {
                    invalidObjects.Add(errorObject, errors);
                }
            }
        }

        /// <summary>
        /// Runs once all validation has finished and builds the report in one pass per object
        /// detail type: the error details first, then the progress counts.
        /// </summary>
        private void OnValidationComplete()
        {
            foreach (var groupedErrors in invalidObjects.GroupBy(o => o.Key.ObjectDetailType))
            {
                CalculateValidationErrors(groupedErrors);
                UpdateJobStatusOfValidation(groupedErrors);
            }
        }

        /// <summary>
        /// Builds one ProgressError for a detail type, holding one ProgressErrorDetail per
        /// validation result. Each result gets its own detail, so an object with three results adds
        /// three details, each carrying that object's ID and name. Objects whose result set is null
        /// are skipped, and if no details remain, no Error line is written.
        /// </summary>
        private void CalculateValidationErrors(IGrouping<SEMObjectDetailType, KeyValuePair<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>> groupedErrors)
        {
            ProgressError progressError = new ProgressError((int)groupedErrors.Key);
            List<ProgressErrorDetail> errorDetails = new List<ProgressErrorDetail>();

            foreach (var error in groupedErrors)
            {
                if (error.Value == null)
                {
                    continue;
                }

                foreach (SEMObjectValidationResult result in error.Value)
                {
                    ProgressErrorDetail errorDetail = new ProgressErrorDetail(result.MessageCode, string.Empty, new string[0]);
                    errorDetails.Add(errorDetail);

                    // The ID check keeps the object from being attached twice to the same detail.
                    if (errorDetail.SEMObjectIds == null)
                    {
                        errorDetail.AddSEMObject(error.Key.ID, error.Key.Name);
                    }
                    else if (!errorDetail.SEMObjectIds.Contains(error.Key.ID))
                    {
                        errorDetail.AddSEMObject(error.Key.ID, error.Key.Name);
                    }
                }
            }

            if (errorDetails.Count > 0)
            {
                progressError.AddErrorDetails(errorDetails);
                jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.Error, 0, progressError));
            }
        }

        /// <summary>
        /// Reports how many failing objects of this type were new, changed or deleted, with one
        /// progress line per non-zero count. Changed and Normal objects share the changed tag.
        /// Mobile creatives are always reported under FenvitorCreative. Example: a group of five
        /// with 2 New and 3 Changed objects gives two lines, with counts 2 and 3.
        /// </summary>
        private void UpdateJobStatusOfValidation(IGrouping<SEMObjectDetailType, KeyValuePair<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>> groupedErrors)
        {
            int newCount = groupedErrors.Count(o => o.Key.LocalStatus == SEMObjectStatus.New);
            if (newCount > 0)
            {
                if (groupedErrors.Key == SEMObjectDetailType.FenvitorMobileCreative)
                {
                    OnUploadProgressChanged(SEMObjectDetailType.FenvitorCreative, newCount, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
                }
                else
                {
                    OnUploadProgressChanged(groupedErrors.Key, newCount, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
                }
            }

            int changedCount = groupedErrors.Count(o => o.Key.LocalStatus == SEMObjectStatus.Changed || o.Key.LocalStatus == SEMObjectStatus.Normal);
            if (changedCount > 0)
            {
                if (groupedErrors.Key == SEMObjectDetailType.FenvitorMobileCreative)
                {
                    OnUploadProgressChanged(SEMObjectDetailType.FenvitorCreative, changedCount, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
                }
                else
                {
                    OnUploadProgressChanged(groupedErrors.Key, changedCount, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
                }
            }

            int deletedCount = groupedErrors.Count(o => o.Key.LocalStatus == SEMObjectStatus.Deleted);
            if (deletedCount > 0)
            {
                if (groupedErrors.Key == SEMObjectDetailType.FenvitorMobileCreative)
                {
                    OnUploadProgressChanged(SEMObjectDetailType.FenvitorCreative, deletedCount, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);
                }
                else
                {
                    OnUploadProgressChanged(groupedErrors.Key, deletedCount, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);
                }
            }
        }

        /// <summary>
        /// Validates the given campaigns one by one and then walks down into their ad groups.
        /// Deleted campaigns are skipped. A campaign that fails validation is recorded, and its ad
        /// groups are neither attached nor validated.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(long accountId, IEnumerable<FenvitorCampaign> FenvitorCampaigns)
        {
            // Every overload clears the shared duplicate cache before it validates its own batch.
            FenvitorDuplicateObjectsCache.Default.ResetDuplicateCache();

            foreach (FenvitorCampaign campaign in FenvitorCampaigns)
            {
                if (IsCanceled())
                {
                    return;
                }

                if (campaign.LocalStatus == SEMObjectStatus.Deleted)
                {
                    continue;
                }

                IEnumerable<SEMObjectValidationResult> errors;
                if (!ValidationProvider.Default.TryValidate(accountId, campaign, out errors))
                {
                    OnValidationError(campaign, errors);
                    continue;
                }

                // Ad groups are found by ParentID among all ad groups queued for upload. They are
                // stored as the campaign's list and given a Parent reference before validation
                // starts.
                IEnumerable<SEMObjectBase> adGroups = uploadObject[SEMObjectDetailType.FenvitorAdGroup].Where(obj => obj.ParentID == campaign.ID);
                if (adGroups != null && adGroups.Any())
                {
                    campaign.AdGroups.InternalList = adGroups.ToList();
                    foreach (SEMObjectBase adGroup in adGroups)
                    {
                        adGroup.Parent = campaign;
                    }

                    ValidateAndSaveInvalidObjects(accountId, adGroups.Cast<FenvitorAdGroup>());
                }
                else
                {
                    // A campaign with no matching ad groups still gets an empty list rather than
                    // keeping an old one.
                    campaign.AdGroups.InternalList = new List<SEMObjectBase>();
                }
            }
        }

        /// <summary>
        /// Validates each ad group that is not deleted on its own thread and waits until all of
        /// them have finished. poolFlag counts the threads still running. It is raised before a
        /// thread starts and lowered in the thread's finally block, so a thread that throws is
        /// still counted out.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(long accountId, IEnumerable<FenvitorAdGroup> FenvitorAdGroups)
        {
            FenvitorDuplicateObjectsCache.Default.ResetDuplicateCache();

            int poolFlag = 0;
            int maxThreads = 25;

            // Thread body: collects the ad group's keywords, creatives and mobile creatives by
            // ParentID and makes sure its Ads and Keywords lists are not null. If the ad group
            // itself fails, it is recorded and its children are not validated.
            Action<object> validateAdGroup = item =>
            {
                try
                {
                    FenvitorAdGroup adGroup = item as FenvitorAdGroup;

                    IEnumerable<SEMObjectBase> keywords = uploadObject[SEMObjectDetailType.FenvitorKeyword].Where(obj => obj.ParentID == adGroup.ID);
                    IEnumerable<SEMObjectBase> creatives = uploadObject[SEMObjectDetailType.FenvitorCreative].Where(obj => obj.ParentID == adGroup.ID);
                    IEnumerable<SEMObjectBase> mobileCreatives = uploadObject[SEMObjectDetailType.FenvitorMobileCreative].Where(obj => obj.ParentID == adGroup.ID);

                    if (adGroup.Ads.InternalList == null)
                    {
                        adGroup.Ads.InternalList = new List<SEMObjectBase>();
                    }

                    if (adGroup.Keywords.InternalList == null)
                    {
                        adGroup.Keywords.InternalList = new List<SEMObjectBase>();
                    }

                    IEnumerable<SEMObjectValidationResult> errors;
                    if (!ValidationProvider.Default.TryValidate(accountId, adGroup, out errors))
                    {
                        OnValidationError(adGroup, errors);
                        return;
                    }

                    if (creatives != null && creatives.Any())
                    {
                        ValidateAndSaveInvalidObjects(accountId, creatives);
                    }

                    if (mobileCreatives != null && mobileCreatives.Any())
                    {
                        ValidateAndSaveInvalidObjects(accountId, mobileCreatives);
                    }

                    if (keywords != null && keywords.Any())
                    {
                        ValidateAndSaveInvalidObjects(accountId, keywords);
                    }
                }
                finally
                {
                    Interlocked.Decrement(ref poolFlag);
                }
            };

            int count = FenvitorAdGroups.Count();
            for (int i = 0; i < count; i++)
            {
                if (IsCanceled())
                {
                    return;
                }

                FenvitorAdGroup current = FenvitorAdGroups.ElementAt(i);
                if (current.LocalStatus == SEMObjectStatus.Deleted)
                {
                    continue;
                }

                // Throttling: while more than maxThreads threads are running, the loop polls every
                // 200 ms before it starts another. Holding adgLock keeps the final wait loop and
                // this check from running together.
                lock (adgLock)
                {
                    while (poolFlag > maxThreads)
                    {
                        Thread.Sleep(200);
                    }
                }

                Thread thread = new Thread(new ParameterizedThreadStart(validateAdGroup.Invoke));
                // The thread name holds the loop index and the ad group name.
                thread.Name = "(" + i + ") " + current.Name;
                Interlocked.Increment(ref poolFlag);
                thread.Start(current);
            }

            // Polls every 200 ms until every started thread has lowered poolFlag to zero. Because
            // of this wait, the method returns only after all of its results are in
            // invalidObjects. An early return on cancel skips the wait.
            while (true)
            {
                Thread.Sleep(200);
                lock (adgLock)
                {
                    if (poolFlag == 0)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Validates child objects in one batch. Deleted and Normal (unchanged) objects are left
        /// out, so only pending changes are checked. The returned results are grouped by the object
        /// they belong to, and each group is recorded as that object's errors. The Boolean return
        /// of TryValidate is not used; only the results are read.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(long accountId, IEnumerable<SEMObjectBase> leafObjects)
        {
            FenvitorDuplicateObjectsCache.Default.ResetDuplicateCache();

            IEnumerable<SEMObjectBase> objectsToValidate = leafObjects.Where(o => o.LocalStatus != SEMObjectStatus.Deleted && o.LocalStatus != SEMObjectStatus.Normal);

            IEnumerable<SEMObjectValidationResult> results;
            ((IValidationProvider)ValidationProvider.Default).TryValidate(accountId, objectsToValidate.Cast<SEMObjectComponent>(), out results, true);

            foreach (var group in results.GroupBy(v => v.ValidateObject))
            {
                OnValidationError((SEMObjectBase)group.Key, group);
            }
        }

        /// <summary>
        /// Matches by ID and detail type rather than by reference, so a different instance of the
        /// same object also counts as invalid.
        /// </summary>
        private bool IsInvalidObject(SEMObjectBase obj)
        {
            return invalidObjects.Keys.Any(k => k.ID == obj.ID && k.ObjectDetailType == obj.ObjectDetailType);
        }

        private void OnJobFailed()
        {
            lock (jobDetail)
            {
                jobDetail.Status = JobStatus.Failed;
            }
        }

        private bool IsCanceled()
        {
            lock (cancelLock)
            {
                return isCancel;
            }
        }

        private void UpdateObjectSyncError(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> errorObjectIds)
        {
            // The error state depends on the job's direction: DownloadError for download jobs and
            // UploadError otherwise.
            SEMObjectState state = isDownloadJob ? SEMObjectState.DownloadError : SEMObjectState.UploadError;
            objectsProvider.UpdateObjectState(accountId, objectDetailType, errorObjectIds.ToArray(), state);
        }

        /// <summary>
        /// For upload jobs, stores a sync failure as a single validation error with the given
        /// message code and an empty second argument, so it appears with the object's validation
        /// results. Download jobs return at once.
        /// </summary>
        private static void StoreSyncErrorAsValidation(long accountId, SEMObjectBase obj, int messageCode)
        {
            if (isDownloadJob)
            {
                return;
            }

            SEMObjectValidationError error = new SEMObjectValidationError(obj, "", messageCode);
            ValidationManager.SetValidationResult(accountId, new Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>
            {
                { obj, new SEMObjectValidationError[] { error } }
            });
        }

        /// <summary>
        /// Loads the object from objectsProvider by account, ID and detail type, then stores the
        /// error as above.
        /// </summary>
        private void StoreSyncErrorAsValidation(long accountId, SEMObjectDetailType objectDetailType, long objectId, int messageCode)
        {
            SEMObjectBase obj = objectsProvider.GetObject(accountId, objectId, objectDetailType);
            StoreSyncErrorAsValidation(accountId, obj, messageCode);
        }

        /// <summary>
        /// Batch variant of campaign validation. It first attaches matching ad groups (or an empty
        /// list) to every campaign, deleted ones included. It then validates all campaigns that are
        /// not deleted in one call, using the account of the first campaign. Failing campaigns are
        /// recorded and removed, and the ad groups of the remaining campaigns are then validated on
        /// threads.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(IEnumerable<FenvitorCampaign> FenvitorCampaigns)
        {
            foreach (FenvitorCampaign campaign in FenvitorCampaigns)
            {
                IEnumerable<SEMObjectBase> adGroups = uploadObject[SEMObjectDetailType.FenvitorAdGroup].Where(obj => obj.ParentID == campaign.ID);
                if (adGroups != null && adGroups.Any())
                {
                    campaign.AdGroups.InternalList = adGroups.ToList();
                    foreach (SEMObjectBase adGroup in adGroups)
                    {
                        adGroup.Parent = campaign;
                    }
                    continue;
                }

                campaign.AdGroups.InternalList = new List<SEMObjectBase>();
            }

            FenvitorDuplicateObjectsCache.Default.ResetDuplicateCache();

            List<FenvitorCampaign> campaigns = FenvitorCampaigns.Where(c => c.LocalStatus != SEMObjectStatus.Deleted).ToList();
            // If nothing is left after filtering, nothing is validated and campaigns[0] is never
            // read.
            if (campaigns.Count <= 0)
            {
                return;
            }

            IEnumerable<SEMObjectValidationResult> results;
            ((IValidationProvider)ValidationProvider.Default).TryValidate(campaigns[0].AccountId, campaigns.Cast<SEMObjectComponent>(), out results, true);

            foreach (var group in results.GroupBy(r => r.ValidateObject))
            {
                // The copy gives the lambda its own variable for this iteration. A result is
                // recorded only if its object's ID is still in the list, and the campaign is then
                // removed so that its ad groups are skipped below.
                var currentGroup = group;
                int index = campaigns.FindIndex(c => c.ID == ((FenvitorCampaign)currentGroup.Key).ID);
                if (index >= 0)
                {
                    OnValidationError((SEMObjectBase)group.Key, group);
                    campaigns.RemoveAt(index);
                }
            }

            if (IsCanceled())
            {
                return;
            }

            foreach (FenvitorCampaign campaign in campaigns)
            {
                if (campaign.AdGroups != null && campaign.AdGroups.Any())
                {
                    // ParentID of the campaign is passed as the account argument for its ad
                    // groups.
                    ValidateAndSaveInvalidObjects(campaign.ParentID, campaign.AdGroups.Cast<FenvitorAdGroup>());
                }
            }
        }

        /// <summary>
        /// Calls to this method are compiled only when DEBUG is defined, and its body is empty.
        /// </summary>
        [Conditional("DEBUG")]
        private static void WriteLog(string msg)
        {
        }
        #endregion

        #region Public methods
        public void BandingSerivce(SEMObjectBase obj)
        {
        }

        /// <summary>
        /// Sets the same local status on every object in the sequence.
        /// </summary>
        public void UpdateLocalStatus(IEnumerable<SEMObjectBase> objectBases, SEMObjectStatus status)
        {
            foreach (SEMObjectBase objectBase in objectBases)
            {
                objectBase.LocalStatus = status;
            }
        }
        #endregion
    }
}
