/*
 * Loads, creates and updates ad groups on top of the shared SEM object handler. A query either
 * fetches ad groups under the condition's parent from the objects provider or reuses the objects
 * passed in, and returns them at once. When a performance filter and a reporting provider are both
 * present, report figures are then loaded on a worker thread and a second, list-less query result
 * is raised when it finishes. Updates that set LocalStatus to Deleted are split between provider
 * deletes and ordinary updates; every other update changes the cached objects and then sends them
 * to the provider under the first item's top account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using VeldaBex.Threading;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// 广告组的基础类
    /// </summary>
    /// <typeparam name="T">具体的广告组类型</typeparam>
    public class AdGroupBaseHandler<T> : SEMObjectBaseHandler<T, Condition>
        where T : SEMAdGroupBase
    {
        #region Fields

        /// <summary>
        /// Shared by all handlers of the same closed type, so a new ad group query cancels a report
        /// still running for an earlier one.
        /// </summary>
        private static ThreadWorker performanceWorker;
        #endregion

        #region Constructors

        public AdGroupBaseHandler(
            ISEMObjectsProvider semObjectsProvider,
            IValidationProvider validationProvider,
            IReportsProvider reportingProvider) : base(semObjectsProvider, validationProvider, reportingProvider)
        {

        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// 根据查询条件从数据库中获取符合条件的对象列表, 子类应该实现这个方法
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>对象列表</returns>
        protected override QueryHandleResult<T> QueryCore(Condition condition, CancelHandlerEventArgs cancelEventArgs)
        {
            try
            {
                // A pending report from the previous query is cancelled so its late result does
                // not overwrite the newer query.
                if (performanceWorker != null && !performanceWorker.IsCancelled && performanceWorker.Status != ThreadWorkerStatus.Completed)
                {
                    performanceWorker.Cancel();
                }

                // A condition that is not a Condition<T> leaves this null, so the check below
                // throws and the query ends as a failed result.
                var convertedCondition = condition as Condition<T>;
                IEnumerable<T> result = null;
                // A null parent throws here and is caught as a failed query; a null account only
                // fails later, inside the report worker, where it comes back as the worker's
                // error.
                var account = this.GetTopAccount(condition.Parent);

                var tempPerformance = condition.PerfFilter;

                if (convertedCondition.OriginalObjects == null)
                {
                    // The performance filter is saved, then cleared so the provider loads ad
                    // groups without it.
                    condition.PerfFilter = null;
                    var parent = condition.Parent;

                    // A null provider result makes Cast throw, which is reported as a failed
                    // query.
                    result = this.SEMObjectsProvider.GetAdGroups(account.ID, new[] { parent.ID }, parent.ObjectType, condition.Filter, condition.PerfFilter).Cast<T>();
                    // The caller's condition gets its performance filter back after the provider
                    // call.
                    condition.PerfFilter = tempPerformance;
                }
                else
                {
                    result = convertedCondition.OriginalObjects;
                }

                if (result != null)
                {
                    // 根据时间获取数据
                    if (tempPerformance == null || ReportingProvider == null)
                    {
                        this.ResetObjectsPerformance(result.ToArray(), null);
                    }
                    else
                    {
                        Action performanceReport = () =>
                        {
                            // The report is requested per day for the IDs of the same ad groups
                            // that are returned to the caller.
                            using (var reader = ReportingProvider.GetBasicAdGroupReport(account.ID,
                                tempPerformance.StartTime,
                                tempPerformance.EndTime,
                                DateTimeGranularity.Day,
                                DateRangeInfoType.Impression | DateRangeInfoType.Click | DateRangeInfoType.Cost | DateRangeInfoType.Conversion | DateRangeInfoType.Revenue,
                                tempPerformance.TrackingType,
                                null, null,
                                result.Select(obj => obj.ID),
                                SEMObjectPerformance.CurrentAdvertiserAllConversionIds))
                            {
                                // The figures are written into the returned objects in place, so
                                // the caller sees them without a new list.
                                this.ResetObjectsPerformance(result.ToArray(), reader);
                            }
                        };
                        Action<ThreadWorkerCompletedEventArg> compeletedAction = arg =>
                        {
                            // Cancelling the worker from the next query leads here with
                            // IsCancelled set, which keeps a stale result from being raised.
                            if (!cancelEventArgs.Cancel && !arg.IsCancelled)
                            {
                                // The second result has a null list, because the objects are
                                // already held by the caller.
                                this.RaiseQueried(arg.Error == null ? this.QuerySuccessful(null) : this.QueryFailed(arg.Error), false);
                            }
                        };

                        // The worker is kept so the next query can cancel it.
                        performanceWorker = ThreadWorker.Start(performanceReport, compeletedAction);
                    }
                }

                // With original objects no list is returned, because the caller already holds
                // them.
                return this.QuerySuccessful(convertedCondition.OriginalObjects != null ? null : new PageOfList<T>(result, 0, 10, 100));
            }
            catch (Exception ex)
            {
                return this.QueryFailed(ex);
            }
        }

        /// <summary>
        /// Creates the ad groups under the parent of the first item.
        /// </summary>
        protected override CreateHandleResult<T> CreateCore(T[] items)
        {
            try
            {
                // All items are created under the first item's account and parent. A parent that
                // is not a campaign, or an empty array, throws and becomes a failed create result.
                SEMObjectsProvider.CreateAdGroups(GetTopAccount(items[0] as SEMObjectBase).ID, (SEMCampaignBase)items[0].Parent, items.Cast<SEMAdGroupBase>());
                return CreateSuccessful(items);
            }
            catch (Exception ex)
            {
                return CreateFailed(items, ex);
            }
        }

        protected override UpdateHandleResult<T> UpdateCore(T[] items, string propertyName, object propertyValue, bool isBatch)
        {
            if (items != null && items.Length > 0 && propertyName != null && propertyName.Trim().Length > 0)
            {
                var properties = this.GetProperties(propertyName);
                // This runs before the try, so an exception while finding the account reaches the
                // caller instead of becoming a failed result.
                var accountId = GetTopAccount(items[0]).ID;

                // The delete branch is chosen when the property name matches LocalStatus and the
                // value's string form matches Deleted, both ignoring case. A null value throws and
                // ends as a failed update.
                try
                {
                    // 处理删除
                    if (string.Compare(propertyName, "LocalStatus", StringComparison.InvariantCultureIgnoreCase) == 0 && string.Compare(propertyValue.ToString(), SEMObjectStatus.Deleted.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // The filter is evaluated once, before any cached object is changed.
                        var statusDeletedObjects = items.Where(obj => obj.LocalStatus == SEMObjectStatus.Deleted).ToArray();
                        // For example, with three items of which one is already Deleted, that one
                        // is deleted through the provider and the other two get the new status and
                        // are updated.
                        if (statusDeletedObjects.Any())
                        {
                            SEMObjectsProvider.DeleteAdGroups(accountId, statusDeletedObjects.Select(obj => obj.ID));
                        }
                        IEnumerable<T> otherObjs;
                        if (statusDeletedObjects != null)
                        {
                            otherObjs = items.Except(statusDeletedObjects);
                        }
                        else
                        {
                            otherObjs = items;
                        }

                        // Skipped when every item was already marked Deleted, so no empty update
                        // is sent.
                        if (otherObjs.Any())
                        {
                            // Cached objects are changed before the provider call, so a provider
                            // failure leaves them changed but reports the update as failed.
                            this.UpdateCachedObjects(otherObjs.ToArray(), properties, propertyValue, isBatch);
                            this.SEMObjectsProvider.UpdateAdGroups(accountId, otherObjs, true, true);
                        }
                    }
                    else
                    {
                        // Every other property change goes to the cache first and then to the
                        // provider for all items.
                        this.UpdateCachedObjects(items, properties, propertyValue, isBatch);
                        this.SEMObjectsProvider.UpdateAdGroups(accountId, items, true, true);
                    }
                }
                catch (Exception e)
                {
                    return UpdateFailed(items, e);
                }
            }
            else
            {
                // Unlike the account handler, invalid input here is reported as a failure.
                return this.UpdateFailed(items, null);
            }

            // Success reports every input item, including those deleted through the provider.
            return UpdateSuccessful(items);
        }
        #endregion
    }
}
