/*
 * Loads, creates and updates campaigns through the objects provider, and defines the Condition
 * types that the query methods take. A query climbs from the condition's parent to the nearest
 * ancestor at or below the AdGroup type value. It fetches campaigns there or reuses supplied
 * objects, and returns at once while a background worker reads the campaign report. One static
 * worker per closed handler type is shared, and each query cancels a running one. Condition
 * carries the parent, filter and performance range; Condition<T> adds caller-supplied objects that
 * bypass the fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.Threading;

using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using DateRange = VeldaBex.Hosting.DateRange;

namespace VeldaBex.Concert.Handlers
{
    public class CampaignBaseHandler<T> : SEMObjectBaseHandler<T,Condition>
        where T : SEMCampaignBase
    {
        #region Fields
        /// <summary>
        /// Static per closed generic type, so campaign handlers of one type cancel each other's
        /// pending loads but not those of other handler types.
        /// </summary>
        static ThreadWorker performanceWorker;
        #endregion

        #region Constructors
        public CampaignBaseHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider)
            : base(semObjectsProvider, validationProvider, reportingProvider)
        {
        }
        #endregion

        #region Overrides
        protected override QueryHandleResult<T> QueryCore(Condition condition, CancelHandlerEventArgs cancelEventArgs)
        {
            try
            {
                //every time, when query performance data, must cancel previous query.
                //performance query is processed in a thread
                //the performance data belongs to the optimizing objects
                //if the current query is to get the performance data
                //it must be canceled by other query
                Action loadPerfAction = null;
                if (performanceWorker != null && !performanceWorker.IsCancelled && performanceWorker.Status != ThreadWorkerStatus.Completed)
                {
                    performanceWorker.Cancel();
                }

                Condition<T> tempCondition = condition as Condition<T>;

                IEnumerable<T> result = null;

                SEMAccountBase account = GetTopAccount(condition.Parent);
                PerformanceRange tempPerformance = condition.PerfFilter;

                // Query the campaings based on condition
                if (tempCondition.OriginalObjects == null)
                {
                    // Cleared on the caller's condition; the original range survives in
                    // tempPerformance for the report.
                    condition.PerfFilter = null;
                    var parent = condition.Parent;
                    // Climbs parents until it finds one whose type compares at or below AdGroup,
                    // each step moving to the parent. If the chain runs out, parent becomes null,
                    // parent.ID throws, and the catch turns this into a failed result.
                    while (parent != null)
                    {
                        if (parent.ObjectType <= SEMObjectType.AdGroup)
                        {
                            break;
                        }
                        else
                        {
                            parent = parent.Parent;
                        }
                    }

                    result = SEMObjectsProvider.GetCampaigns(account.ID, new long[] { parent.ID }, parent.ObjectType, condition.Filter, condition.PerfFilter).Cast<T>();
                }
                else
                {
                    result = tempCondition.OriginalObjects;
                }

                //load performance
                if (result != null)
                {
                    if (tempPerformance == null || this.ReportingProvider == null)
                    {
                        // With no range or no reporting provider, performance is reset without a
                        // reader and no Queried event follows later.
                        ResetObjectsPerformance(result.ToArray(), null);
                    }
                    else
                    {
                        if (loadPerfAction == null)
                        {
                            loadPerfAction = () =>
                            {
                                // The campaign report receives the IDs of the queried campaigns,
                                // and its reader is disposed after the objects are refreshed.
                                using (var reader = ReportingProvider.GetBasicCampaignReport(account.ID, tempPerformance.StartTime, tempPerformance.EndTime, DateRange.DateTimeGranularity.Total, DateRange.DateRangeInfoType.Disaggregated, tempPerformance.TrackingType, null, result.Select(p => p.ID), SEMObjectPerformance.CurrentAdvertiserAllConversionIds))
                                {
                                    ResetObjectsPerformance(result.ToArray(), reader);
                                }
                                return;
                            };
                        }

                        performanceWorker = ThreadWorker.Start(loadPerfAction, (arg) =>
                            {


                            // Skipped when the caller cancelled or a newer query cancelled this
                            // worker, so only the latest load reports.
                            if (!cancelEventArgs.Cancel && !arg.IsCancelled)
                            {
                                // Raise Queried event
                                RaiseQueried(arg.Error == null ? QuerySuccessful(null) : QueryFailed(arg.Error), false);
                            }});
                    }
            }

                // The page is returned before performance arrives; supplied objects give a success
                // without a page.
                return QuerySuccessful((tempCondition.OriginalObjects != null) ? null : new PageOfList<T>(result, 0, 10, 100));
            }
            catch (System.Exception ex)
            {
                return QueryFailed(ex);
            }
        }

        /// <summary>
        /// Creates the campaigns under the parent of the first item.
        /// </summary>
        protected override CreateHandleResult<T> CreateCore(T[] items)
        {
            try
            {
                // Campaigns are created with the account object itself rather than its ID; an
                // empty array throws on items[0] and is reported as a failure.
                SEMObjectsProvider.CreateCampaigns(GetTopAccount(items[0] as SEMObjectBase), items.Cast<SEMCampaignBase>());
                return CreateSuccessful(items);
            }
            catch (Exception ex)
            {
                return CreateFailed(items, ex);
            }
        }

        protected override UpdateHandleResult<T> UpdateCore(T[] items, string propertyName, object propertyValue, bool isBatch)
        {
            // Input that is null, empty or has a blank property name skips all provider calls and
            // falls through to a success result.
            if (items != null && items.Length > 0 && propertyName != null && propertyName.Trim().Length > 0)
            {
                string[] properties = GetProperties(propertyName);

                // This runs outside the try, so a failure here to split the property or resolve
                // the account reaches the caller instead of becoming a failed result.
                long accountId = GetTopAccount(items[0] as SEMObjectBase).ID;

                try
                {
                    //Batch Delete is coming
                    if (string.Compare(propertyName, "LocalStatus", StringComparison.InvariantCultureIgnoreCase) == 0 && string.Compare(propertyValue.ToString(), SEMObjectStatus.Deleted.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // Materialized once so the delete call and the Except below see the same
                        // items; New campaigns have no remote copy and are kept for updating.
                        var deleteItems = items.Where(p => p.LocalStatus != SEMObjectStatus.New).ToArray();
                        if (deleteItems.Any())
                        {
                            SEMObjectsProvider.DeleteCampaigns(accountId, deleteItems.Select(p => p.ID));
                        }

                        //exclude delete items
                        var updateItems = deleteItems == null ? items : items.Except(deleteItems);
                        if (updateItems.Any())
                        {
                            // Only the remaining New items get the cached value and a provider
                            // update.
                            UpdateCachedObjects(updateItems.ToArray(), properties, propertyValue, isBatch);
                            SEMObjectsProvider.UpdateCampaigns(accountId, updateItems.Cast<SEMCampaignBase>(), true, true);
                        }
                    }
                    else //Batch Update coming
                    {
                        UpdateCachedObjects(items, properties, propertyValue, isBatch);
                        SEMObjectsProvider.UpdateCampaigns(accountId, items.Cast<SEMCampaignBase>(), true, true);
                    }
                }

                catch (Exception ex)
                {
                    return UpdateFailed(items, ex);
                }
            }
            // Reached both after a completed update and for skipped input; failures return earlier
            // from the catch.
            return UpdateSuccessful(items);
        }
        #endregion
    }

    /// <summary>
    /// Query input for the handlers: the parent to search under, the object filter and an optional
    /// performance range.
    /// </summary>
    public class Condition
    {
        public Condition(SEMObjectBase parent, SEMObjectFilter filter, PerformanceRange perfFilter)
        {
            this.Parent = parent;
            this.Filter = filter;
            this.PerfFilter = perfFilter;
        }
        public SEMObjectBase Parent { get; private set; }

        public SEMObjectFilter Filter { get; private set; }

        /// <summary>
        /// Settable because QueryCore clears it on the caller's instance before fetching; Parent
        /// and Filter are fixed at construction.
        /// </summary>
        public PerformanceRange PerfFilter
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The handlers cast their condition to this type, so a query needs a Condition&lt;T&gt; whose
    /// T matches the handler's T.
    /// </summary>
    public class Condition<T> : Condition
        where T : SEMObjectBase
    {
        public Condition(SEMObjectBase parent, SEMObjectFilter filter, PerformanceRange perfFilter, T[] originalObjects)
            : base(parent, filter, perfFilter)
        {
            this.OriginalObjects = originalObjects;
        }

        /// <summary>
        /// When non-null, the query skips the provider fetch, refreshes performance for these
        /// objects only and returns no page.
        /// </summary>
        public T[] OriginalObjects
        {
            get;
            private set;
        }
    }

}
