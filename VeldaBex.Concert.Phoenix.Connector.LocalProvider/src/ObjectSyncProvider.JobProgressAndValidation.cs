/*
 * Reports job progress and records upload validation failures for a sync job. Event handlers
 * append JobDetailLine2 entries to the shared jobDetailLines list, and GetJobStatus hands them out
 * to callers in pages under a lock on jobDetail. Validation walks campaigns, then their ad groups
 * on worker threads, then ads and keywords as batches, collecting failures in invalidObjects keyed
 * by object. OnValidationComplete must run after that walk to turn the collected failures into
 * error and count lines per object detail type, while online service errors become error lines
 * directly and also mark the failing objects through UpdateObjectSyncError and
 * StoreSyncErrorAsValidation.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Hosting.JobModel;
using System.Data;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        /// <summary>
        /// Offset added to download status values to form progress type codes; see
        /// ConvertToObjectDownloadStatus.
        /// </summary>
        private const int DownloadProgressTypeBase = 42000000;

        /// <summary>
        /// Returns the shared jobDetail with DetailLines replaced by a window of the collected
        /// lines, so a caller passing the number of lines it has already read gets only newer ones.
        /// The same instance is returned on every call.
        /// </summary>
        JobDetails IObjectsSyncProvider.GetJobStatus(int startIndex, int count)
        {
            lock (jobDetail)
            {
                // A start at or past the end yields an empty line array rather than an
                // out-of-range error from GetRange.
                if (startIndex >= jobDetailLines.Count)
                {
                    jobDetail.DetailLines = new JobDetailLine2[] { };
                    return jobDetail;
                }

                int remainingCount = jobDetailLines.Count - startIndex;
                // Zero means all remaining lines, and an oversized count is clamped. Example with
                // 10 lines and startIndex 4: count 0 or 9 gives 6 lines (indexes 4 to 9), while
                // count 3 gives indexes 4 to 6.
                count = (count == 0 || count > remainingCount)
                            ? jobDetailLines.Count - startIndex
                            : count;
                jobDetail.DetailLines = jobDetailLines.GetRange(startIndex, count).ToArray();

                return jobDetail;
            }
        }

        /// <summary>
        /// Appends one progress line per download status change. The status becomes a progress type
        /// code, is turned into a message string, then parsed back; Enum.Parse also accepts the
        /// numeric text an unnamed value prints, so the line's type code equals
        /// ConvertToObjectDownloadStatus(status) either way.
        /// </summary>
        private void OnDownloadProgressChanged(object obj, ObjectDownloadFileStatus status)
        {
            SEMManagementProgressEventArgs e = new SEMManagementProgressEventArgs(currentAccount, ConvertToObjectDownloadStatus(status).ToString());

            // Each change reports a count of 1 under the "DownloadObjects" external type with a
            // fixed detail type value.
            SEMObjectProgressData data = new SEMObjectProgressData(40200, 1);
            data.ExternalType = "DownloadObjects";

            string progressType = e.Message;
            SEMObjectProgressType objectProgressType = (SEMObjectProgressType)Enum.Parse(typeof(SEMObjectProgressType), progressType);
            JobDetailLine2 line = new JobDetailLine2(JobDetailLineType.ProgressUpdateObjectData,
                                                     (int)objectProgressType, data);

            jobDetailLines.Add(line);
        }

        /// <summary>
        /// Maps download statuses into their own range above DownloadProgressTypeBase, shifted by
        /// one, so status value 0 becomes 42000001 and status value 2 becomes 42000003.
        /// </summary>
        public static SEMObjectProgressType ConvertToObjectDownloadStatus(ObjectDownloadFileStatus status)
        {
            return (SEMObjectProgressType)(DownloadProgressTypeBase + (int)status + 1);

        }

        /// <summary>
        /// The job is marked Canceled if a cancel was requested and Finished otherwise, and the
        /// completion time is local time; isDownloadJob is also set here.
        /// </summary>
        private void OnJobCompleted()
        {
            jobDetail.Status = IsCanceled() ? JobStatus.Canceled : JobStatus.Finished;
            jobDetail.CompletionTime = DateTime.Now;
            isDownloadJob = true;
        }

        /// <summary>
        /// Only online service exceptions are turned into job error lines; every other exception is
        /// rethrown to the caller.
        /// </summary>
        private void OnJobException(long accountId, Exception ex, SEMObjectDetailType objectDetailType, IEnumerable<SEMObjectBase> originalObjects)
        {
            if (ex is SEMObjectOnlineServiceException)
            {
                OnSEMObjectOnlineServiceError(accountId, (SEMObjectOnlineServiceException)ex, objectDetailType, originalObjects);
                return;
            }

            throw ex;
        }

        /// <summary>
        /// Builds one ProgressError per object detail type, shared across all reported errors, so
        /// details from different errors accumulate under the same type; one ProgressErrorMessage
        /// line per type is appended at the end. If the exception has neither a
        /// SearchEngineException inner exception nor FailedObjects, no lines are added.
        /// </summary>
        private void OnSEMObjectOnlineServiceError(long accountId, SEMObjectOnlineServiceException ex, SEMObjectDetailType objectDetailType, IEnumerable<SEMObjectBase> originalObjects)
        {
            Dictionary<SEMObjectDetailType, ProgressError> progressErrors = new Dictionary<SEMObjectDetailType, ProgressError>();
            // A SearchEngineException maps each error (code and message) to the objects it names;
            // this branch wins over FailedObjects when both are present.
            if (ex.InnerException != null && ex.InnerException is SearchEngineException)
            {
                var se = (SearchEngineException)ex.InnerException;
                foreach (var sove in se.Errors)
                {
                    // The service's error code is mapped into the Phoenix code space, and that
                    // mapped code is used both for the detail lines and for the stored validation
                    // entries.
                    int errorCode = SEMObjectUtils.GenerateErrorCode(SearchEngineType.Phoenix, sove.Key.ErrorCode);

                    // With no objects named, the error is charged to every original object, each
                    // under its own detail type.
                    if (sove.Value == null || sove.Value.Count() == 0)
                    {
                        foreach (var o in originalObjects)
                        {
                            ProgressError pe;
                            if (!progressErrors.TryGetValue(o.ObjectDetailType, out pe))
                            {
                                pe = new ProgressError((int)o.ObjectDetailType);
                                progressErrors.Add(o.ObjectDetailType, pe);
                            }
                            var ed = new ProgressErrorDetail(errorCode, sove.Key.Message);
                            ed.AddSEMObjects(new[] { o.ID }, new[] { o.Name });
                            pe.AddErrorDetail(ed);
                        }
                    }
                    else
                    {
                        // Named objects are grouped by the detail type the service reported for
                        // them, cast to SEMObjectDetailType.
                        foreach (var o in sove.Value)
                        {
                            ProgressError pe;
                            if (!progressErrors.TryGetValue((SEMObjectDetailType)o.DetailType, out pe))
                            {
                                pe = new ProgressError((int)o.DetailType);
                                progressErrors.Add((SEMObjectDetailType)o.DetailType, pe);
                            }
                            var ed = new ProgressErrorDetail(errorCode, sove.Key.Message);
                            ed.AddSEMObjects(new[] { o.Id }, new[] { o.Name });
                            pe.AddErrorDetail(ed);
                        }
                    }

                    // This runs even when the service listed no objects for the error. A null
                    // sove.Value is treated as an empty list, as the check above allows.
                    long[] ids = sove.Value == null ? new long[0] : sove.Value.Select(o => o.Id).ToArray();
                    if (ids == null || !ids.Any())
                        ids = originalObjects.Select(obj => obj.ID).ToArray();

                    // Sync error status is updated under the objectDetailType passed in, not each
                    // object's own type. Only service-named objects are stored as validation
                    // entries, so the fallback to the original objects affects only the sync error
                    // update.
                    UpdateObjectSyncError(accountId, objectDetailType, ids);
                    if (sove.Value != null)
                        sove.Value.ForEach(o => StoreSyncErrorAsValidation(accountId, objectDetailType, o.Id, errorCode));
                }
            }
            else if (ex.FailedObjects != null)
            {
                // Without a search engine breakdown, each failed object gets a detail with code -1
                // and the exception's own message.
                foreach (var o in ex.FailedObjects)
                {
                    ProgressError pe;
                    if (!progressErrors.TryGetValue(o.ObjectDetailType, out pe))
                    {
                        pe = new ProgressError((int)o.ObjectDetailType);
                        progressErrors.Add(o.ObjectDetailType, pe);
                    }
                    ProgressErrorDetail ed = new ProgressErrorDetail(-1, ex.Message);
                    ed.AddSEMObject(o.ID, o.FullName);
                    pe.AddErrorDetail(ed);
                }

                // Unlike the branch above, validation entries here are stored with the whole
                // object rather than its id.
                UpdateObjectSyncError(accountId, objectDetailType, ex.FailedObjects.Select(o => o.ID));
                foreach (var o in ex.FailedObjects)
                    StoreSyncErrorAsValidation(accountId, o, -1);
            }

            // One line is appended per detail type, in dictionary iteration order.
            foreach (var ee in progressErrors)
                jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.ProgressErrorMessage, 0, ee.Value));
        }

        /// <summary>
        /// Appends a count line for a detail type under the given external type label; the line's
        /// type code is 0 in every call here.
        /// </summary>
        private void OnUploadProgressChanged(SEMObjectDetailType objectDetailType, int count, string type)
        {
            SEMObjectProgressData data = new SEMObjectProgressData((int)objectDetailType, count) { ExternalType = type };
            jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.ProgressUpdateObjectData, 0, data));
        }

        /// <summary>
        /// Called from the validation worker threads, hence the lock. Only the first result set
        /// recorded for an object is kept; later ones for the same key are dropped.
        /// </summary>
        private void OnValidationError(SEMObjectBase errorObject, IEnumerable<SEMObjectValidationResult> errors)
        {
            lock (invalidObjects)
            {
                if (!invalidObjects.ContainsKey(errorObject))
                    invalidObjects.Add(errorObject, errors);
            }
        }

        /// <summary>
        /// Must run after validation has stopped adding to invalidObjects. For each detail type it
        /// appends the error line first, then the per-status count lines.
        /// </summary>
        private void OnValidationComplete()
        {
            var groupedErrors = from o in invalidObjects
                                group o by o.Key.ObjectDetailType;

            foreach (var g in groupedErrors)
            {
                CalculateValidationErrors(g);
                UpdateJobStatusOfValidation(g);
            }
        }

        /// <summary>
        /// Builds one detail per validation result, with the result's message code and an empty
        /// message. The failing object is attached when the detail has no id list, or when its id
        /// is already listed. A group whose results are all null or empty adds no line.
        /// </summary>
        private void CalculateValidationErrors(IGrouping<SEMObjectDetailType, KeyValuePair<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>> groupedErrors)
        {
            ProgressError error = new ProgressError((int)groupedErrors.Key);
            List<ProgressErrorDetail> errorDetails = new List<ProgressErrorDetail>();

            foreach (var e in groupedErrors)
            {
                if (e.Value != null)
                {
                    foreach (var v in e.Value)
                    {
                        var errDetail = new ProgressErrorDetail(v.MessageCode, string.Empty);
                        errorDetails.Add(errDetail);
                    
                        // Because Phoenix has two levelsmanagement objects to calculate validation, these management
                        // objects may have the same name and id with ones that other levels have. So differs from other
                        // managementobjects, SEMObjectBase needs to be added to improve the precision of JobDetailLine 
                        if (errDetail.SEMObjectIds == null)
                        {
                            errDetail.AddSEMObject(e.Key.ID, e.Key.Name);
                        }
                        else if (errDetail.SEMObjectIds.Contains(e.Key.ID))
                        {
                            errDetail.AddSEMObject(e.Key.ID, e.Key.Name);
                        }
                    }
                }
            }

            // Only groups that produced at least one detail add an error line.
            if (errorDetails.Count > 0)
            {
                error.AddErrorDetails(errorDetails);
                jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.ProgressErrorMessage, 0, error));
            }
        }

        /// <summary>
        /// Counts the group's invalid objects by local status and reports each nonzero count.
        /// Example: 3 New, 1 Modified and 2 None objects give an ERRORNEW line of 3 and an
        /// ERRORCHANGED line of 3, with no deleted line, because None counts as changed.
        /// </summary>
        private void UpdateJobStatusOfValidation(IGrouping<SEMObjectDetailType, KeyValuePair<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>> groupedErrors)
        {
            int newCount = groupedErrors.Count(o => o.Key.LocalStatus == SEMObjectStatus.New);
            if (newCount > 0)
                OnUploadProgressChanged(groupedErrors.Key, newCount, ObjectSyncProvider.JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);

            int updatedCount = groupedErrors.Count(o => o.Key.LocalStatus == SEMObjectStatus.Modified || o.Key.LocalStatus == SEMObjectStatus.None);
            if (updatedCount > 0)
                OnUploadProgressChanged(groupedErrors.Key, updatedCount, ObjectSyncProvider.JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);

            int deletedCount = groupedErrors.Count(o => o.Key.LocalStatus == SEMObjectStatus.Deleted);
            if (deletedCount > 0)
                OnUploadProgressChanged(groupedErrors.Key, deletedCount, ObjectSyncProvider.JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);
        }

        /// <summary>
        /// Top of the validation walk. Each non-deleted campaign is validated on its own; if it
        /// fails, it is recorded and its ad groups are neither attached nor checked. Otherwise its
        /// ad groups are taken from uploadObject by ParentID, linked to the campaign in both
        /// directions and validated through the ad group overload. A cancel stops the walk before
        /// the next campaign.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(long accountId, IEnumerable<PhoenixCampaign> phoenixCampaigns)
        {
            // Each overload clears the duplicate cache on entry, so the nested calls for ad
            // groups, ads and keywords each start with an empty cache.
            DuplicateObjectsCache.ResetDuplicateCache();

            foreach (var campaign in phoenixCampaigns)
            {
                if (IsCanceled())
                    return;

                //Validate Campaign
                IEnumerable<SEMObjectValidationResult> validationResults;
                if (campaign.LocalStatus == SEMObjectStatus.Deleted)
                    continue;

                if (!ValidationProvider.Default.TryValidate(accountId, campaign, out validationResults))
                {
                    OnValidationError(campaign, validationResults);
                    continue;
                }

                //Validate AdGroup                  
                var adgroups = uploadObject[SEMObjectDetailType.PhoenixAdGroup].Where(obj => obj.ParentID == campaign.ID);
                // A campaign with no ad groups still gets an empty list, so AdGroups is reset
                // rather than left as it was.
                if (adgroups != null && adgroups.Any())
                {
                    campaign.AdGroups.InternalList = adgroups.ToList();
                    foreach (var adgroup in adgroups)
                        adgroup.Parent = campaign;

                    // The cast selects the threaded ad group overload rather than the leaf one.
                    ValidateAndSaveInvalidObjects(accountId, adgroups.Cast<PhoenixAdGroup>());
                }
                else
                    campaign.AdGroups.InternalList = new List<SEMObjectBase>();
            }
        }

        /// <summary>
        /// Runs one thread per non-deleted ad group. runningWorkers counts the live ones, and each
        /// worker decrements it in finally so a failing worker still releases its slot. The method
        /// returns only when all workers have finished, or early on cancel, which leaves any
        /// started workers running.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(long accountId, IEnumerable<PhoenixAdGroup> phoenixAdGroups)
        {
            DuplicateObjectsCache.ResetDuplicateCache();
            // Captured by the worker lambda; incremented here before each start and decremented by
            // each worker with Interlocked.
            int runningWorkers = 0;
            const int THREAD_LIMIT = 25;
            // Worker body: attaches the ad group's ads and keywords from uploadObject, validates
            // the ad group, and only if it passes validates the ads and keywords. Those are
            // SEMObjectBase sequences, so they go to the leaf overload.
            Action<object> act = (state) =>
            {
                try
                {
                    var adGroup = state as PhoenixAdGroup;

                    var keywords = uploadObject[SEMObjectDetailType.PhoenixKeyword].Where(obj => obj.ParentID == adGroup.ID);
                    var ads = uploadObject[SEMObjectDetailType.PhoenixAd].Where(obj => obj.ParentID == adGroup.ID);

                    if (ads != null && ads.Any())
                    {
                        adGroup.Ads.InternalList = ads.ToList();
                        foreach (var ad in ads)
                            ad.Parent = adGroup;
                    }
                    else
                        adGroup.Ads.InternalList = new List<SEMObjectBase>();

                    if (keywords != null && keywords.Any())
                    {
                        adGroup.Keywords.InternalList = keywords.ToList();
                        foreach (var keyword in keywords)
                            keyword.Parent = adGroup;
                    }
                    else
                        adGroup.Keywords.InternalList = new List<SEMObjectBase>();

                    IEnumerable<SEMObjectValidationResult> validationResults;
                    // A failing ad group keeps its ads and keywords attached, but they are not
                    // validated; the finally block still releases the slot.
                    if (!ValidationProvider.Default.TryValidate(accountId, adGroup, out validationResults))
                    {
                        OnValidationError(adGroup, validationResults);
                        return;
                    }

                    if (ads != null && ads.Any())
                        ValidateAndSaveInvalidObjects(accountId, ads);

                    if (keywords != null && keywords.Any())
                        ValidateAndSaveInvalidObjects(accountId, keywords);
                }
                finally
                {
                    Interlocked.Decrement(ref runningWorkers);
                }
            };

            int count = phoenixAdGroups.Count();
            for (int i = 0; i < count; i++)
            {
                if (IsCanceled()) { return; }

                // Deleted ad groups get no worker, so their children are neither attached nor
                // validated.
                if (phoenixAdGroups.ElementAt(i).LocalStatus != SEMObjectStatus.Deleted)
                {
                    lock (adgLock) 
                    {
                        // The wait runs only while more than THREAD_LIMIT workers are live, so
                        // with 25 running the next one still starts and up to 26 can run at once.
                        while (runningWorkers > THREAD_LIMIT)
                            Thread.Sleep(200);
                    }

                    Thread t = new Thread(new ParameterizedThreadStart(act));
                    t.Name = "(" + i + ") " + phoenixAdGroups.ElementAt(i).Name;
                    // Incremented before Start so the count cannot reach zero, and end the final
                    // wait, before this worker has run.
                    Interlocked.Increment(ref runningWorkers);
                    t.Start(phoenixAdGroups.ElementAt(i));
                }
            }

            // Polls every 200 ms until every started worker has decremented the count; after a
            // cancel this loop is not reached.
            while (true)
            {
                Thread.Sleep(200);
                lock (adgLock)
                {
                    if (runningWorkers == 0)
                        break;
                }
            }
        }

        /// <summary>
        /// Validates ads or keywords as one batch. Deleted and None objects are skipped, and the
        /// results are grouped by the object they refer to, so each failing object is recorded once
        /// with all its results. Objects with no results add nothing.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(long accountId, IEnumerable<SEMObjectBase> leafObjects)
        {
            DuplicateObjectsCache.ResetDuplicateCache();
            var changedObjects = leafObjects.Where(o => o.LocalStatus != SEMObjectStatus.Deleted && o.LocalStatus != SEMObjectStatus.None);
            IEnumerable<SEMObjectValidationResult> errors;
            ((IValidationProvider)ValidationProvider.Default).TryValidate(accountId, changedObjects.Cast<SEMObjectComponent>(), out errors, true);
            var groups = from e in errors
                         group e by e.ValidateObject;

            foreach (var group in groups)
                OnValidationError((SEMObjectBase)group.Key, group);
        }

        /// <summary>
        /// Matches on ID plus detail type rather than object identity, so an object with the same
        /// ID but a different type does not count: ID 7 as an ad group does not match ID 7 as a
        /// keyword.
        /// </summary>
        private bool IsInvalidObject(SEMObjectBase obj)
        {
            return invalidObjects.Keys.Any(k => k.ID == obj.ID && k.ObjectDetailType == obj.ObjectDetailType);
        }
    }
}
