/*
 * Loads, creates and updates ads of a generic ad type through the objects provider, and attaches
 * performance figures from the reports provider. A query either fetches ads under the condition's
 * parent or reuses objects supplied in the condition, then returns at once. When a performance
 * range is set, the report is read on a background worker, and that worker's completion raises the
 * Queried event separately. One worker is tracked per closed handler type, and each query cancels
 * the one still running. An update that sets LocalStatus to Deleted is split into remote deletes
 * and plain updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.Threading;

using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;

using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using DateRange = VeldaBex.Hosting.DateRange;


namespace VeldaBex.Concert.Handlers
{
    public class AdBaseHandler<T> : SEMObjectBaseHandler<T,Condition>
        where T : SEMAdBase
    {
        #region Fields
        /// <summary>
        /// Static, so every handler instance of the same closed generic type shares this one
        /// worker; each query overwrites it with the newest worker.
        /// </summary>
        static ThreadWorker performanceWorker;
        #endregion

        #region Constructors

        public AdBaseHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider)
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
                // A worker that is already cancelled or completed is left alone; only a load that
                // is still running is cancelled before a new one may start.
                if (performanceWorker != null && !performanceWorker.IsCancelled && performanceWorker.Status != ThreadWorkerStatus.Completed)
                {
                    performanceWorker.Cancel();
                }

                // A plain Condition gives null here, so reading OriginalObjects below throws and
                // the catch returns a failed result.
                Condition<T> tempCondition = condition as Condition<T>;

                IEnumerable<T> result = null;
                // Query the ads based on condition
                SEMAccountBase account = GetTopAccount(condition.Parent);
                PerformanceRange tempPerformance = condition.PerfFilter;

                if (tempCondition.OriginalObjects == null)
                {
                    // The range is kept in tempPerformance and cleared on the caller's condition,
                    // so the provider fetch gets no performance filter and the condition stays
                    // cleared after the call.
                    condition.PerfFilter = null;
                    var parent = condition.Parent;
                    result = SEMObjectsProvider.GetAds(account.ID, new long[] { parent.ID }, parent.ObjectType, condition.Filter, condition.PerfFilter).Cast<T>();
                }
                else
                {
                    // Caller-supplied objects skip the provider fetch; only their performance is
                    // refreshed.
                    result = tempCondition.OriginalObjects;
                }

                if (result != null)
                {
                    //load performance
                    if (tempPerformance == null || this.ReportingProvider == null)
                    {
                        // With no range or no reporting provider, performance is reset without a
                        // reader and no worker starts, so no later Queried event follows.
                        ResetObjectsPerformance(result.ToArray(), null);
                    }
                    else
                    {
                        if (loadPerfAction == null)
                        {
                            loadPerfAction = () =>
                            {
                                // The report is for the account over the range at Total
                                // granularity and receives the IDs of the queried ads; the reader
                                // is disposed once the objects are refreshed.
                                using (var reader = ReportingProvider.GetBasicAdReport(account.ID, tempPerformance.StartTime, tempPerformance.EndTime, DateRange.DateTimeGranularity.Total, DateRange.DateRangeInfoType.Disaggregated, tempPerformance.TrackingType, null, null, null, result.Select(p => p.ID), SEMObjectPerformance.CurrentAdvertiserAllConversionIds))
                                {
                                    ResetObjectsPerformance(result.ToArray(), reader);
                                }
                                return;

                            };
                        }

                        // The callback raises Queried with an empty success result or with the
                        // worker's error, unless the caller's cancel flag is set or a newer query
                        // cancelled this worker.
                        performanceWorker = ThreadWorker.Start(loadPerfAction, (arg) =>
                        {


                            if (!cancelEventArgs.Cancel && !arg.IsCancelled)
                            {
                                // Raise Queried event
                                RaiseQueried(arg.Error == null ? QuerySuccessful(null) : QueryFailed(arg.Error), false);
                            }
                        });
                    }
                }


                // Returns before the background load finishes; supplied objects give a success
                // with no page, and fetched ones are wrapped in a page built with the fixed
                // arguments 0, 10 and 100.
                return QuerySuccessful((tempCondition.OriginalObjects != null) ? null : new PageOfList<T>(result, 0, 10, 100));
            }
            catch (Exception ex)
            {
                return QueryFailed(ex);
            }
        }

        /// <summary>
        /// Creates the ads under the parent of the first item.
        /// </summary>
        protected override CreateHandleResult<T> CreateCore(T[] items)
        {
            try
            {
                // Every item uses the first item's account and that item's parent cast to an ad
                // group; an empty array throws on items[0] and becomes a failed result.
                SEMObjectsProvider.CreateAds(GetTopAccount(items[0] as SEMObjectBase).ID, (SEMAdGroupBase)items[0].Parent, items.Cast<SEMAdBase>());
                return CreateSuccessful(items);
            }
            catch (Exception ex)
            {
                return CreateFailed(items, ex);
            }
        }

        protected override UpdateHandleResult<T> UpdateCore(T[] items, string propertyName, object propertyValue, bool isBatch)
        {
            if (items != null && items.Length > 0)
            {
                try
                {
                    long accountId = GetTopAccount(items[0] as SEMObjectBase).ID;

                    //each property could split
                    string[] properties = GetProperties(propertyName); 

                    // Cached objects receive the new property values before anything is sent to
                    // the provider.
                    UpdateCachedObjects(items, properties, propertyValue, isBatch);

                    //Batch Delete is comming
                    if (string.Compare(propertyName, "LocalStatus", StringComparison.InvariantCultureIgnoreCase) == 0 && string.Compare(propertyValue.ToString(), SEMObjectStatus.Deleted.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // Only items that are not New are deleted by ID; for example, three items
                        // with one New give two deletes.
                        var deleteItems = items.Where(p => p.LocalStatus != SEMObjectStatus.New);
                        if (deleteItems.Any())
                        {
                            SEMObjectsProvider.DeleteAds(accountId, deleteItems.Select(p => p.ID));
                        }

                        //exclude delete items
                        var updateItems = deleteItems == null ? items : items.Except(deleteItems);
                        // The New items that remain are sent as an update rather than a delete.
                        if (updateItems.Any())
                        {
                            UpdateCachedObjects(updateItems.ToArray(), properties, propertyValue, isBatch);

                            SEMObjectsProvider.UpdateAds(accountId, updateItems.Cast<SEMAdBase>(), true, true);
                        }
                    }
                    else //Batch Update coming
                    {
                        UpdateCachedObjects(items, properties, propertyValue, isBatch);
                        SEMObjectsProvider.UpdateAds(accountId, items.Cast<SEMAdBase>(), true, true);
                    }
                    return UpdateSuccessful(items);
                }
                catch (Exception ex)
                {
                    return UpdateFailed(items, ex);
                }
            }
            else
            {
                // Null or empty input sends nothing and reports failure with no exception.
                return UpdateFailed(items, null);
            }
        }
        #endregion
    }
}
