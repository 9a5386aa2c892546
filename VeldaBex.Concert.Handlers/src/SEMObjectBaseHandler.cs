/*
 * Base handler shared by object handlers; it holds the objects, validation and report providers
 * and turns provider calls into success or failure results. Most operations find the top account
 * from the first item and pass its ID to the provider, so all items in one call are treated as
 * belonging to that account. Revert merges fresh copies back into the caller's objects. The
 * performance helpers fill each object's performance data from a report reader, including
 * per-conversion counts and revenue read from columns prefixed c_ and r_.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VeldaBex.Common;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.Services.PersistenceService;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// SEMObject handler
    /// </summary>
    /// <typeparam name="T">SEMObject type</typeparam>
    /// <typeparam name="TCondition">SEMObject condition</typeparam>
    public abstract partial class SEMObjectBaseHandler<T, TCondition> : ObjectHandler<T, TCondition>
        where T : SEMObjectBase
        where TCondition : class
    {
        #region Contructors and Destructors

        /// <summary>
        /// Initializes a new instance of the SEMObjectBaseHandler class.
        /// </summary>
        public SEMObjectBaseHandler(
            ISEMObjectsProvider semObjectsProvider,
            IValidationProvider validationProvider,
            IReportsProvider reportingProvider)
        {
            // The objects and validation providers are required; the report provider may be null,
            // and callers check for that before running reports.
            if (semObjectsProvider == null)
            {
                throw new ArgumentNullException("semObjectsProvider");
            }

            if (validationProvider == null)
            {
                throw new ArgumentNullException("validationProvider");
            }

            this.SEMObjectsProvider = semObjectsProvider;
            this.ValidationProvider = validationProvider;
            this.ReportingProvider = reportingProvider;
        }

        #endregion

        #region Properties

        /// <summary>
        /// 验证Provider
        /// </summary>
        protected IValidationProvider ValidationProvider { get; private set; }

        /// <summary>
        /// 访问数据库Provider
        /// </summary>
        protected ISEMObjectsProvider SEMObjectsProvider { get; private set; }

        /// <summary>
        /// 报表Provider
        /// </summary>
        protected IReportsProvider ReportingProvider { get; private set; }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Delete object
        /// </summary>
        /// <param name="deleteItems">delete items</param>
        /// <returns>delete handler result</returns>
        protected override DeleteHandleResult<T> DeleteCore(T[] deleteItems)
        {
            // Deleting is done as an update that moves the objects to a deleted status instead of
            // removing them here.
            return this.UpdateObjectToDeleteStatus(deleteItems);
        }

        /// <summary>
        /// Validate core
        /// </summary>
        /// <param name="items">validate items</param>
        /// <returns>validate result</returns>
        protected override ValidatedResult ValidateCore(T[] items, bool semantic)
        {
            IEnumerable<SEMObjectValidationResult> allResults = null;

            // An empty array skips validation and yields a result built from null.
            if (items.Length > 0)
            {
                SEMAccountBase account = this.GetTopAccount(items[0]);
                // All items are validated against the first item's account, and the results then
                // update each object's local state.
                this.ValidationProvider.TryValidate(account.ID, items, out allResults, semantic);
                this.UpdateObjectLocalState(items, allResults);
            }

            return new ValidatedResult(allResults);
        }

        /// <summary>
        /// Validate core
        /// </summary>
        /// <param name="items">validate items</param>
        /// <param name="propertyName">property name</param>
        /// <returns>validate result</returns>
        protected override ValidatedResult ValidateCore(T[] items, string propertyName, object propertyValue)
        {
            IEnumerable<SEMObjectValidationResult> resultStore = null;

            if (items.Length > 0)
            {
                SEMAccountBase account = this.GetTopAccount(items[0]);
                // Validates a single property value; the semantic flag comes from the class
                // constant, not from the caller.
                this.ValidationProvider.TryValidate(account.ID, items, propertyName, propertyValue, out resultStore, INCLUDE_SEMANTIC_VALIDATE);
                this.UpdateObjectLocalState(items, resultStore);
            }

            return new ValidatedResult(resultStore);
        }

        /// <summary>
        /// 粘贴对象
        /// </summary>
        /// <param name="items">要操作的对象</param>
        protected override CreateHandleResult<T> PasteCore(T[] items, SEMObjectBase toParent, bool deep)
        {
            if (items != null && items.Length > 0)
            {
                try
                {
                    SEMAccountBase account = this.GetTopAccount(items[0]);
                    // With no target parent, items are pasted into their own account; otherwise
                    // they go under the target parent, using that parent's account ID.
                    CreateHandleResult<T> result = this.CreateSuccessful(toParent == null ?
                        SEMObjectsProvider.PasteSelfObjects(account.ID, items, deep).Cast<T>().ToArray() :
                        SEMObjectsProvider.PasteObjects(toParent.AccountId, toParent, items, deep).Cast<T>().ToArray());
                    return result;
                }
                catch (Exception ex)
                {
                    return this.CreateFailed(items, ex);
                }
            }
            else
            {
                // A null or empty list fails with no exception attached.
                return CreateFailed(items, null);
            }
        }

        /// <summary>
        /// Revert core
        /// </summary>
        /// <param name="items">revert items</param>
        /// <returns>update handler result</returns>
        protected override UpdateHandleResult<T> RevertCore(T[] items)
        {
            if (items != null && items.Length > 0)
            {
                try
                {
                    SEMAccountBase account = this.GetTopAccount(items[0]);
                    // The provider returns fresh copies of the saved objects, looked up by the
                    // first item's detail type and all item IDs.
                    T[] list = SEMObjectsProvider.RevertObjects(account.ID, items.First().ObjectDetailType, items.Select(obj => obj.ID), false).Cast<T>().ToArray();
                    T item = null;
                    // Items are indexed by ID so each returned copy can find the caller's object;
                    // duplicate IDs make Add throw, which ends in a failed result.
                    Dictionary<long, T> dictionary = new Dictionary<long, T>(items.Length);
                    for (var i = 0; i < items.Length; i++)
                    {
                        item = items[i];
                        dictionary.Add(item.ID, item);
                    }

                    for (var i = 0; i < list.Length; i++)
                    {
                        item = list[i];
                        T temp;
                        if (dictionary.TryGetValue(item.ID, out temp))
                        {
                            // The copy takes over the current performance data and passes its
                            // tracking flag to the caller's object. CopyTo then writes its values
                            // into that object, so references held elsewhere see the reverted
                            // state; the local status is copied last.
                            item.PerformanceObject = temp.PerformanceObject;
                            if (temp is ITrackingEnable && item is ITrackingEnable)
                            {
                                ((ITrackingEnable)temp).EnableTracking = ((ITrackingEnable)item).EnableTracking;
                            }
                            item.CopyTo(temp);
                            temp.LocalStatus = item.LocalStatus;
                        }
                    }

                    // The result lists the provider's copies, not the caller's objects; a returned
                    // ID that isn't among the items leaves nothing changed.
                    return this.UpdateSuccessful(list);
                }
                catch (Exception ex)
                {
                    return this.UpdateFailed(items, ex);
                }
            }
            else
            {
                return this.UpdateFailed(items, null);
            }
        }

        protected override void BindingService(T[] items)
        {
            foreach (var item in items)
            {
                SEMObjectsProvider.BandingSerivce(item);
            }
        }

        /// <summary>
        /// 根据给定的属性名字（可以包含多个属性名字）获取相应的属性列表
        /// </summary>
        /// <param name="propertyName">属性名字</param>
        /// <returns>属性列表</returns>
        protected string[] GetProperties(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("property name can't be empty.");
            }

            // Splits on commas and drops empty parts, so "Name,,Status" gives two names; spaces
            // around names are kept.
            return propertyName.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 获得top客户
        /// </summary>
        /// <param name="item">对象</param>
        /// <returns>客户对象</returns>
        protected SEMAccountBase GetTopAccount(SEMObjectBase item)
        {
            // An account is its own top account; anything else walks up to its account parent, and
            // the as cast gives null if the found object isn't a SEMAccountBase.
            if (item.ObjectType == SEMObjectType.Account)
            {
                return item as SEMAccountBase;
            }
            else
            {
                return item.GetParent(SEMObjectType.Account) as SEMAccountBase;
            }
        }

        /// <summary>
        /// 设置对象状态
        /// </summary>
        protected virtual void SetItemStatus(T item, string[] properties)
        {
            // Only an object with status None becomes Modified; any other status is kept as it is.
            if (item.LocalStatus == SEMObjectStatus.None)
            {
                item.LocalStatus = SEMObjectStatus.Modified;
            }
        }

        #endregion

        #region Private Methods

        private IEnumerable<SEMObjectValidationResult> MergeValidationResult(IEnumerable<SEMObjectValidationResult> validateSemanticResult, IEnumerable<SEMObjectValidationResult> validateSyntaxResult)
        {
            // Semantic results come first, then syntax results; a null input adds nothing, so two
            // nulls give an empty list.
            List<SEMObjectValidationResult> allResult = new List<SEMObjectValidationResult>();
            if (validateSemanticResult != null)
            {
                allResult.AddRange(validateSemanticResult);
            }

            if (validateSyntaxResult != null)
            {
                allResult.AddRange(validateSyntaxResult);
            }

            return allResult;
        }

        private bool ContainSEMObjectState(SEMObjectState oldState, SEMObjectState newState)
        {
            // True when every flag of newState is also set in oldState: with oldState A|B,
            // newState B gives true and newState A|C gives false.
            return (oldState & newState) == newState;
        }

        protected virtual void ResetObjectsPerformance(T[] objects, IDataReader reader)
        {
            // A null reader clears performance data for every object.
            if (reader == null)
            {
                foreach (var item in objects)
                {
                    item.PerformanceObject = null;
                }
            }
            else
            {
                int count = 0;
                IDictionary<long, T> objDictionary = new Dictionary<long, T>(objects.Count());
                foreach (var item in objects)
                {
                    // Each object first gets an empty performance object, so objects with no
                    // report row show empty data instead of old figures; duplicate IDs make Add
                    // throw.
                    item.PerformanceObject = new SEMObjectPerformance(null);
                    objDictionary.Add(item.ID, item);
                }

                int idOrdinal = -1;
                bool idOrdinalIsSetup = false;
                while (reader.Read())
                {
                    // The Id column's position is looked up once, on the first row, and reused for
                    // the rest.
                    if (!idOrdinalIsSetup)
                    {
                        idOrdinal = reader.GetOrdinal("Id");
                        idOrdinalIsSetup = true;
                    }

                    var id = reader.GetInt64(idOrdinal);
                    T obj;
                    // Rows whose ID isn't among the objects are skipped.
                    if (objDictionary.TryGetValue(id, out obj))
                    {
                        obj.PerformanceObject = ReadPerformanceObject(reader);
                        obj.PerformanceObject.Owner = objDictionary[id];
                    }

                    count++;
                }
            }
        }

        public static SEMObjectPerformance ReadPerformanceObject(IDataReader reader)
        {
            // A reader with no columns or a null first column yields empty performance data.
            if (reader.FieldCount < 1 || reader[0] == DBNull.Value)
            {
                return new SEMObjectPerformance(null);
            }

            #region create statistc object
            SEMObjectPerformance performanceObject = new SEMObjectPerformance(null);
            var fieldCount = reader.FieldCount;
            for (int i = 0; i < fieldCount; i++)
            {
                var field = reader[i];
                if (!reader.IsDBNull(i))
                {
                    // Column names are lowercased, so matching ignores case.
                    var fieldName = reader.GetName(i).ToLowerInvariant();
                    switch (fieldName)
                    {
                        case "impressions":
                            performanceObject.Impressions = Convert.ToInt64(field);
                            // continue moves to the next column, so known columns never reach the
                            // conversion-prefix check.
                            continue;
                        case "clicks":
                            performanceObject.Clicks = Convert.ToInt64(field);
                            continue;
                        case "totalcost":
                            performanceObject.TotalCost = Convert.ToDecimal(field);
                            continue;
                        case "conversions":
                            performanceObject.Conversions = Convert.ToInt32(field);
                            continue;
                        case "revenue":
                            performanceObject.Revenue = Convert.ToDecimal(field);
                            continue;
                        case "averageposition":
                            performanceObject.AveragePosition = Convert.ToDecimal(field);
                            continue;
                    }

                    // Other columns starting with c_ or r_ hold per-conversion count and revenue.
                    if (!string.IsNullOrEmpty(fieldName) && (fieldName.StartsWith("c_") || fieldName.StartsWith("r_")))
                    {
                        SetConversionObject(performanceObject, fieldName, field);
                    }
                }
            }
            #endregion

            return performanceObject;
        }

        private static long GetConversionId(string text)
        {
            long id;
            var index = text.IndexOf('_');
            // Takes the text after the first underscore, so "c_42" gives 42. Text that isn't a
            // whole number, such as "7_x" from "r_7_x", gives 0, because TryParse sets the result
            // to 0 on failure.
            string idString = text.Substring(index + 1);
            long.TryParse(idString, out id);
            return id;
        }

        private static void SetConversionObject(SEMObjectPerformance performanceObject, string fieldName, object field)
        {
            long id = GetConversionId(fieldName);
            SEMConversionStats item = null;
            // c_ and r_ columns for the same ID share one stats entry, so "c_42" sets its Count
            // and "r_42" sets its Revenue.
            if (!performanceObject.ConversionStats.TryGetValue(id, out item))
            {
                item = new SEMConversionStats() { ConversionId = id };
                performanceObject.ConversionStats.Add(id, item);
            }
            if (fieldName.StartsWith("c_"))
            {
                item.Count = Convert.ToInt64(field);
            }
            else if (fieldName.StartsWith("r_"))
            {
                item.Revenue = Convert.ToDecimal(field);
            }
        }
        #endregion
    }
}
