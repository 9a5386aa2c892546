/*
 * Loads, creates and updates keywords through the objects provider, and attaches performance from
 * a keyword report read on a background worker. A query fetches keywords under the condition's
 * parent or reuses supplied objects. It cancels any still-running load of the same closed handler
 * type and returns the page at once; the worker later raises Queried with success or the error.
 * GetReport builds the report request from the parent's ID and type and logs its timing to the
 * console. Updates take two paths: a plain bulk update, and a property update that splits Deleted
 * status into remote deletes and updates.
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
    public class KeywordBaseHandler<T> : SEMObjectBaseHandler<T, Condition>
        where T : SEMOrderItemBase
    {
        #region Fields
        /// <summary>
        /// Static per closed generic type; every query replaces it with its own worker, and that
        /// worker is the one the next query cancels.
        /// </summary>
        static ThreadWorker performanceWorker;
        #endregion

        #region Constructors

        public KeywordBaseHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider)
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
                // A load still running from an earlier query is cancelled; one already cancelled
                // or completed is left as it is.
                if (performanceWorker != null && !performanceWorker.IsCancelled && performanceWorker.Status != ThreadWorkerStatus.Completed)
                {
                    performanceWorker.Cancel();
                }
                
                // Must be a Condition<T>; otherwise the null here makes the OriginalObjects read
                // throw and the catch reports failure.
                Condition<T> tempCondition = condition as Condition<T>;

                IEnumerable<T> result = null;

                SEMAccountBase account = GetTopAccount(condition.Parent);
                PerformanceRange tempPerformance = condition.PerfFilter;

                // Query the keywords based on condition
                if (tempCondition.OriginalObjects == null)
                {
                    // Cleared on the caller's condition so the fetch runs without a performance
                    // filter; the range stays in tempPerformance.
                    condition.PerfFilter = null;
                    var parent = condition.Parent;

                    result = SEMObjectsProvider.GetKeywords(account.ID, new long[] { parent.ID }, parent.ObjectType, condition.Filter, condition.PerfFilter).Cast<T>();
                }
                else
                {
                    result = tempCondition.OriginalObjects;
                }

                if (result != null)
                {
                    if (tempPerformance == null || this.ReportingProvider == null)
                    {
                        // With no range or no reporting provider, performance is reset with no
                        // reader, and no worker or later Queried event follows.
                        ResetObjectsPerformance(result.ToArray(), null);
                    }
                    else
                    {
                        if (loadPerfAction == null)
                        {
                            loadPerfAction = () =>
                            {
                                // The report request is built from the condition's parent ID and
                                // type, not from the IDs of the fetched keywords.
                                using (var reader = GetReport(account.ID, tempPerformance, tempCondition.Parent.ID, tempCondition.Parent.ObjectType))
                                {
                                    ResetObjectsPerformance(result.ToArray(), reader);
                                }
                                return;


                            };
                        }

                        performanceWorker = ThreadWorker.Start(loadPerfAction, (arg) =>
                        {


                            // Skipped when the caller cancelled or a newer query cancelled this
                            // worker, so only the latest load raises Queried.
                            if (!cancelEventArgs.Cancel && !arg.IsCancelled)
                            {
                                // Raise Queried event
                                RaiseQueried(arg.Error == null ? QuerySuccessful(null) : QueryFailed(arg.Error), false);
                            }
                        });
                    }
                }

                // No page is returned when the caller supplied the objects; otherwise the whole
                // result is wrapped as a single page sized by its real count.
                return QuerySuccessful((tempCondition.OriginalObjects != null) ? null : new PageOfList<T>(result, 0, Math.Max(result.Count(), 1), result.Count()));
            }
            catch (Exception ex)
            {
                return QueryFailed(ex);
            }
        }

        /// <summary>
        /// Builds one keyword report request for the range at Total granularity, and the parent's
        /// type decides which ID list gets objectId. For example, an AdGroup parent with ID 42
        /// gives adGroupIds {42} and leaves the others null. Any other type leaves every list null,
        /// and keywordIds is never filled. The caller owns the returned reader and disposes it.
        /// </summary>
        AFSCommandResultReader GetReport(long accountId, PerformanceRange performanceRange, long objectId, SEMObjectType objectType)
        {
            IEnumerable<long> campaignIds = null;
            IEnumerable<long> adGroupIds = null;
            IEnumerable<long> adIds = null;
            IEnumerable<long> keywordIds = null;

            switch (objectType)
            {
                case SEMObjectType.Campaign:
                    campaignIds = new long[] { objectId };
                    break;
                case SEMObjectType.AdGroup:
                    adGroupIds = new long[] { objectId };
                    break;
                case SEMObjectType.Ad:
                    adIds = new long[] { objectId };
                    break;
            }

            // The wall-clock time is written to the console before and after the report call,
            // followed by the elapsed span.
            var startTime = DateTime.Now;
            Console.WriteLine("[{0}]Begin load performance data from db.", startTime);
            var result = ReportingProvider.GetBasicKeywordReport(accountId,
                                                                       performanceRange.StartTime,
                                                                       performanceRange.EndTime,
                                                                       DateRange.DateTimeGranularity.Total,
                                                                       DateRange.DateRangeInfoType.Disaggregated,
                                                                       performanceRange.TrackingType,
                                                                       campaignIds,
                                                                       adGroupIds,
                                                                       adIds,
                                                                       keywordIds,
                                                                       SEMObjectPerformance.CurrentAdvertiserAllConversionIds);

            var endTime = DateTime.Now;
            Console.WriteLine("[{0}]End load performance data from db.", endTime);
            Console.WriteLine("Time spent: {0}", endTime - startTime);

            return result;

        }

        /// <summary>
        /// Bulk update with no property: items go to the provider as they are, with both flags
        /// false and no cache change; null or empty input succeeds without a call.
        /// </summary>
        protected override UpdateHandleResult<T> UpdateCore(T[] items)
        {
            if (items != null && items.Length > 0)
            {
                try
                {
                    // The first item's account is used for all items.
                    long accountId = GetTopAccount(items[0] as SEMObjectBase).ID;
                    SEMObjectsProvider.UpdateKeywords(accountId, items.Cast<SEMOrderItemBase>(), false, false);
                    return UpdateSuccessful(items);
                }
                catch (Exception ex)
                {
                    return UpdateFailed(items, ex);
                }
            }
            else
            {
                return UpdateSuccessful(items);
            }
        }

        /// <summary>
        /// Creates the keywords under the parent of the first item.
        /// </summary>
        protected override CreateHandleResult<T> CreateCore(T[] items)
        {
            try
            {
                // All keywords go under the first item's account and its parent cast to an ad
                // group; an empty array fails on items[0] inside the try.
                SEMObjectsProvider.CreateKeywords(GetTopAccount(items[0] as SEMObjectBase).ID, (SEMAdGroupBase)items[0].Parent, items.Cast<SEMOrderItemBase>());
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

                    //Batch Delete is comming
                    if (string.Compare(propertyName, "LocalStatus", StringComparison.InvariantCultureIgnoreCase) == 0 && string.Compare(propertyValue.ToString(), SEMObjectStatus.Deleted.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // Keywords that are not New are deleted by ID; for example, four items
                        // with one New send three IDs to DeleteKeywords.
                        var deleteItems = items.Where(p => p.LocalStatus != SEMObjectStatus.New).ToArray();
                        if (deleteItems.Any())
                        {
                            SEMObjectsProvider.DeleteKeywords(accountId, deleteItems.Select(p => p.ID));
                        }

                        //exclude delete items
                        var updateItems = deleteItems == null ? items : items.Except(deleteItems);
                        // The New items left by Except receive the cached value and are sent as an
                        // update instead.
                        if (updateItems.Any())
                        {
                            UpdateCachedObjects(updateItems.ToArray(), properties, propertyValue, isBatch);
                            SEMObjectsProvider.UpdateKeywords(accountId, updateItems.Cast<SEMOrderItemBase>(), true, true);
                        }
                    }
                    else //Batch Update coming
                    {
                        // Every item gets the cached value first, then all items are sent with
                        // both flags true.
                        UpdateCachedObjects(items, properties, propertyValue, isBatch);
                        SEMObjectsProvider.UpdateKeywords(accountId, items.Cast<SEMOrderItemBase>(), true, true);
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
                // Null or empty input reports failure with no exception, while the bulk update
                // above succeeds on the same input.
                return UpdateFailed(items, null);
            }
        }
        #endregion
    }
}
