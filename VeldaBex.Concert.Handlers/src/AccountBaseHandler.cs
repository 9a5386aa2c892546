/*
 * Handles account objects for the handler pipeline. A query loads the top account of the
 * condition's parent, or reuses objects already given on the condition. It then clears their
 * performance data, or fills it from a daily account report run on a background worker. The query
 * returns at once, and the worker later raises Queried with success or failure unless either side
 * was cancelled. Creating accounts is refused, and updates write new values into cached objects
 * before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using VeldaBex.Threading;
using VeldaBex.Concert.SEMObjectManagement;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// 客户对象处理
    /// </summary>
    /// <typeparam name="T">对象类型</typeparam>
    public class AccountBaseHandler<T> : SEMObjectBaseHandler<T, Condition>
        where T : SEMAccountBase
    {
        #region Constructors

        public AccountBaseHandler(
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
                // The condition is expected to be a Condition<T>; its OriginalObjects decide
                // whether accounts are loaded here or reused as given.
                var convertedCondition = condition as Condition<T>;
                IEnumerable<T> result = null;
                var account = this.GetTopAccount(condition.Parent);

                // The performance filter is kept aside before being cleared below, so the account
                // lookup runs without it while the report still gets the requested date range and
                // tracking type.
                var tempPerformance = condition.PerfFilter;

                if (convertedCondition.OriginalObjects == null)
                {
                    condition.PerfFilter = null;
                    IEnumerable<SEMAccountBase> accounts = this.SEMObjectsProvider.GetAccounts(new[] { account.ID }, condition.Filter, condition.PerfFilter) ?? new SEMAccountBase[0];
                    // A null provider result becomes an empty array, and only the account matching
                    // the top account's ID is kept, so the result holds at most one object.
                    result = accounts.Where(p => p.ID == account.ID).Cast<T>();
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
                        // The report asks for daily impressions, clicks, cost, conversions and
                        // revenue for the result's IDs; the reader is disposed once the objects
                        // are updated.
                        Action performanceReport = () =>
                        {
                            using (var reader = this.ReportingProvider.GetBasicAccountReport(
                                tempPerformance.StartTime,
                                tempPerformance.EndTime,
                                DateTimeGranularity.Day,
                                DateRangeInfoType.Impression | DateRangeInfoType.Click | DateRangeInfoType.Cost | DateRangeInfoType.Conversion | DateRangeInfoType.Revenue,
                                tempPerformance.TrackingType,
                                result.Select(obj => obj.ID),
                                SEMObjectPerformance.CurrentAdvertiserAllConversionIds))
                            {
                                this.ResetObjectsPerformance(result.ToArray(), reader);
                            }
                        };
                        Action<ThreadWorkerCompletedEventArg> compeletedAction = arg =>
                        {
                            // Results from a cancelled query or worker are dropped; otherwise the
                            // worker's error, if any, chooses between a success and a failure
                            // notice.
                            if (!cancelEventArgs.Cancel && !arg.IsCancelled)
                            {
                                this.RaiseQueried(arg.Error == null ? this.QuerySuccessful(null) : this.QueryFailed(arg.Error), false);
                            }
                        };

                        ThreadWorker.Start(performanceReport, compeletedAction);
                    }
                }

                // When objects came in on the condition, no page is returned because the caller
                // already holds them; otherwise the loaded accounts are wrapped in a page.
                return this.QuerySuccessful(convertedCondition.OriginalObjects != null ? null : new PageOfList<T>(result, 0, 10, 100));
            }
            catch (Exception ex)
            {
                return this.QueryFailed(ex);
            }
        }

        protected override CreateHandleResult<T> CreateCore(T[] items)
        {
            // Accounts can't be created through this handler; every call throws.
            throw new InvalidOperationException();
        }

        protected override UpdateHandleResult<T> UpdateCore(T[] items, string propertyName, object propertyValue, bool isBatch)
        {
            // An empty item list or a blank property name skips the update and still reports
            // success.
            if (items != null && items.Length > 0 && propertyName != null && propertyName.Trim().Length > 0)
            {
                var properties = this.GetProperties(propertyName);
                try
                {
                    // Every item gets the new value in the cache, but only the first item is saved
                    // through the provider; any exception becomes a failed result for all items.
                    this.UpdateCachedObjects(items, properties, propertyValue, isBatch);
                    SEMObjectsProvider.UpdateAccount(items[0]);
                }
                catch (Exception e)
                {
                    return this.UpdateFailed(items, e);
                }
            }

            return this.UpdateSuccessful(items);
        }
        #endregion
    }
}
