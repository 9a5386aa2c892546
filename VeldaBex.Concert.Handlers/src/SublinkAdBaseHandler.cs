/*
 * Loads, creates and updates sublink ads through the SEM objects provider, and for queries fills
 * in ad performance from the reporting provider. A query returns the ad list at once. When a
 * performance range was given, it also starts a worker that loads the report, writes it into the
 * same ad objects and then raises a second Queried result. The worker is held in a static field,
 * so a new query on any handler of the same T cancels a performance load that is still running.
 * Create and update work on the account found above the first item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Threading;
using VeldaBex.Concert.SEMObjectManagement;

namespace VeldaBex.Concert.Handlers
{
    public class SublinkAdBaseHandler<T> : SEMObjectBaseHandler<T,Condition> where T : SEMAdBase
    {
        #region Performance Query      
        #region "Fields"
        /// <summary>
        /// Static, so it is shared by every SublinkAdBaseHandler&lt;T&gt; with the same T, and
        /// holds only the latest performance load.
        /// </summary>
        private static ThreadWorker performanceWorker = null;
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="SublinkAdBaseHandler&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="semObjectsProvider">The sem objects connector.</param>
        /// <param name="validationProvider">The validation connector.</param>
        /// <param name="reportingProvider">The reporting connector.</param>
        public SublinkAdBaseHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider)
            : base(semObjectsProvider, validationProvider, reportingProvider)
        {
        }
        /// <summary>
        /// Executes the <see cref="E:QueryCore"/> event action.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="cancelEventArgs">The <see cref="VeldaBex.Concert.Handlers.CancelHandlerEventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        protected override QueryHandleResult<T> QueryCore(Condition condition, CancelHandlerEventArgs cancelEventArgs)
        {
            try
            {

                // A previous load that has not completed and was not already cancelled is
                // cancelled before this query starts its own.
                if (performanceWorker != null && !performanceWorker.IsCancelled && performanceWorker.Status != ThreadWorkerStatus.Completed)
                {
                    performanceWorker.Cancel();
                }

                // condition must be a Condition<T>; otherwise ctn is null, the first access to it
                // throws, and the catch returns QueryFailed.
                Condition<T> ctn = condition as Condition<T>;
                IEnumerable<T> result = null;
                SEMAccountBase account = GetTopAccount(condition.Parent);

                // The range is saved before PerfFilter may be cleared below; the saved value
                // decides whether a report is loaded.
                PerformanceRange tempPerformance = condition.PerfFilter;

                if (ctn.OriginalObjects == null)
                {
                    // The ad list is fetched without the performance filter, and the caller's
                    // condition keeps PerfFilter as null after this call.
                    condition.PerfFilter = null;

                    SEMObjectBase parent = condition.Parent;
                    result = SEMObjectsProvider.GetSublinkAds(account.ID, new long[] { parent.ID }, parent.ObjectType, condition.Filter, condition.PerfFilter)
                                .Cast<T>();

                }
                else
                {
                    result = ctn.OriginalObjects;
                }

                if (result != null)
                {
                    // Without a range or a reporting provider, performance is reset at once with a
                    // null reader, and no worker or second Queried event follows.
                    if (tempPerformance == null || ReportingProvider == null)
                    {
                        ResetObjectsPerformance(result.ToArray(), null);
                    }
                    else
                    {
                        Action ac = () =>
                        {
                            // The report covers the saved range at DateTime granularity for
                            // exactly the IDs in result; the reader is disposed once
                            // ResetObjectsPerformance has read it.
                            using (var reader = ReportingProvider.GetBasicAdReport(account.ID, tempPerformance.StartTime, tempPerformance.EndTime,
                                        DateTimeGranularity.DateTime, DateRangeInfoType.Performance, tempPerformance.TrackingType, null, null, null,
                                        result.Select(it => it.ID), SEMObjectPerformance.CurrentAdvertiserAllConversionIds))
                            {
                                ResetObjectsPerformance(result.ToArray(), reader);
                            }
                        };

                        performanceWorker = ThreadWorker.Start(ac, delegate(ThreadWorkerCompletedEventArg arg)
                            {
                                // The second result is raised only if neither the query's Cancel
                                // flag nor the worker was cancelled. It carries no list, because
                                // the performance was written onto the ads already returned; a
                                // worker error becomes QueryFailed.
                                if (!cancelEventArgs.Cancel && !arg.IsCancelled)
                                {
                                    RaiseQueried(arg.Error == null ? QuerySuccessful(null) : QueryFailed(arg.Error), false);
                                }
                            });
                    }
                }

                // The first result is returned before performance arrives. All ads are returned as
                // a single page 0 sized to the actual count. Null is returned when the caller
                // supplied the objects.
                int count = ctn.OriginalObjects != null ? 0 : result.Count();
                // Example: 25 ads give PageOfList(result, 0, 25, 25), one page. No ads give page
                // size 1 and zero pages, because Math.Max keeps the divisor of the page count from
                // being 0.
                return QuerySuccessful(ctn.OriginalObjects != null ? null : new PageOfList<T>(result, 0, Math.Max(count, 1), count));
            }
            catch (Exception ex)
            {
                return QueryFailed(ex);
            }
        }
        #endregion
        /// <summary>
        /// Creates the sublink ads under the parent of the first item.
        /// </summary>
        protected override CreateHandleResult<T> CreateCore(T[] items)
        {
            try
            {
                // All items are created under the parent of items[0], cast to SEMAdGroupBase. An
                // empty array or a parent of another type throws and ends in CreateFailed.
                SEMObjectsProvider.CreateSublinkAds(GetTopAccount(items[0] as SEMObjectBase).ID, (SEMAdGroupBase)items[0].Parent, items.Cast<SEMAdBase>());
                return CreateSuccessful(items);
            }
            catch (Exception ex)
            {
                return CreateFailed(items, ex);
            }
        }

        /// <summary>
        /// Executes the <see cref="E:UpdateCore"/> action.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="isBatch">if set to <c>true</c> [is batch].</param>
        /// <returns></returns>
        protected override UpdateHandleResult<T> UpdateCore(T[] items, string propertyName, object propertyValue, bool isBatch)
        {
            // A null or empty array fails at once, with no exception and no provider call.
            if (items != null && items.Length > 0)
            {
                try
                {

                    long accountId = GetTopAccount(items[0]).ID;

                    string[] properties = GetProperties(propertyName);
                    // The cache is updated for every item before any provider call, so it already
                    // holds the new value even if that call then fails.
                    UpdateCachedObjects(items, properties, propertyValue, isBatch);
                    // Both comparisons ignore case. The value is matched by its string form
                    // against the name of SEMObjectStatus.Deleted, so an enum value or a string
                    // both work, while a null value throws and ends in UpdateFailed.
                    if (string.Compare(propertyName, "LocalStatus", StringComparison.InvariantCultureIgnoreCase) == 0
                        && string.Compare(propertyValue.ToString(), SEMObjectStatus.Deleted.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // Items whose corresponding object has a positive ID and Active status are
                        // deleted through that corresponding ID instead of being updated.
                        IEnumerable<T> goDeletes = items.Where(it => it.CorrespondObjectID != null && it.CorrespondObjectID > 0 && it.CorrespondObjectStatus == SEMObjectStatus.Active);
                        if (goDeletes.Any())
                        {
                            SEMObjectsProvider.DeleteSublinkAds(accountId, goDeletes.Select(it => it.CorrespondObjectID.Value));
                        }

                        IEnumerable<T> restItems;
                        if (goDeletes != null)
                        {
                            restItems = items.Except(goDeletes);
                        }
                        else
                        {
                            restItems = items;
                        }

                        if (restItems.Any())
                        {
                            UpdateCachedObjects(restItems.ToArray(), properties, propertyValue, isBatch);
                            SEMObjectsProvider.UpdateSublinkAds(accountId, restItems.Cast<SEMAdBase>(), true, true);
                        }
                    }
                    else
                    {
                        UpdateCachedObjects(items, properties, propertyValue, isBatch);
                        SEMObjectsProvider.UpdateSublinkAds(accountId, items.Cast<SEMAdBase>(), true, true);
                    }

                    // The success result lists every item, including those deleted through their
                    // corresponding ID.
                    return UpdateSuccessful(items);
                }
                catch (Exception ex)
                {
                    return UpdateFailed(items, ex);
                }
            }
            else
            {
                return UpdateFailed(items, null);
            }
        }

    }
}
