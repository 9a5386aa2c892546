/*
 * Validates an account's SEM objects through a syntax engine and a semantic engine, and registers
 * per-type rules the first time an instance is built in the process. Syntax passes only collect
 * results. Semantic passes first reset the local state and stored errors of objects that already
 * have a state, then validate, and on failure store the results and mark the failing objects
 * Error. The combined TryValidate runs syntax first and reaches semantic checks only if syntax
 * passes; without semantic checks it reports errors stored by earlier runs.
 * PhoenixDuplicateExecutor supplies the duplicate checks with child objects whose names repeat
 * under one parent, read from the account's SQLite database.
 */
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// Validation provider implementation
    /// </summary>
    [AppInfo("94387397-F0ED-4E65-AF36-2854093EF593", "PhoenixLocalValidationProvider", "1.0", "veldaBex LLC")]
    public sealed class ValidationProvider : AppBase, IValidationProvider
    {
        #region private fields

        /// <summary>
        /// Both engine fields are read from the same static ValidationEngine property, so the
        /// syntax and semantic rules are registered through that one shared source.
        /// </summary>
        private readonly ISEMObjectSyntaxValidation syntaxValidationEngine;

        private readonly ISEMObjectSemanticValidation semanticValidationEngine;

        /// <summary>
        /// Used only to write local object states back, one call per object detail type, in
        /// UpdateObjectsLocalState.
        /// </summary>
        private readonly ISEMObjectsProvider objectProvider;

        /// <summary>
        /// Operation cancel
        /// </summary>
        private bool isCancel;

        /// <summary>
        /// The cancel object lock
        /// </summary>
        private readonly object cancelSync;

        /// <summary>
        /// 是否已经添加规则.默认为false,运行后当且仅当为true
        /// </summary>
        static bool rulesAdded = false;

        #endregion private fields

        #region constructor

        /// <summary>
        /// Engines and the duplicate cache are static, so every instance shares them. The static
        /// rulesAdded flag keeps later instances from registering the same validators again, while
        /// the duplicate-cache setup below runs on every construction.
        /// </summary>
        public ValidationProvider()
        {
            this.syntaxValidationEngine = SEMObjectManagement.SEMObjectValidationEngine.ValidationEngine;
            this.semanticValidationEngine = SEMObjectManagement.SEMObjectValidationEngine.ValidationEngine;
            this.objectProvider = new SEMObjectsProvider();

            this.cancelSync = new object();
            // Registration runs only while rulesAdded is false; after the first instance, later
            // constructors skip straight to the cache setup.
            if (!rulesAdded)
            {
                this.AddSyntaxRules();
                this.AddSemanticRules();
                rulesAdded = true;
            }

            //add support for duplicate validate cache
            SEMObjectDuplicateValidate.EnableCache();
            // Points the shared cache's child lookup at GetChildren below, so duplicate checks
            // read sibling objects from the local SQLite views.
            DuplicateExecutor duplicatedManager = new PhoenixDuplicateExecutor();
            DuplicateObjectsCache.DuplicateObjectsGetter = duplicatedManager.GetChildren;
        }

        /// <summary>
        /// Registers one syntax validator each for accounts, campaigns, ad groups, ads and order
        /// items.
        /// </summary>
        private void AddSyntaxRules()
        {
            #region Add riles for Account
            this.syntaxValidationEngine.AddRule(typeof(PhoenixAccount), new PhoenixAccountSyntaxValidator());
            #endregion Add riles for Account

            #region Add riles for Campaign
            this.syntaxValidationEngine.AddRule(typeof(PhoenixCampaign), new PhoenixCampaignSyntaxValidator());
            #endregion

            #region Add riles for Ad Group
            this.syntaxValidationEngine.AddRule(typeof(PhoenixAdGroup), new PhoenixAdGroupSyntaxValidator());
            #endregion

            #region Add riles for Ad
            this.syntaxValidationEngine.AddRule(typeof(PhoenixAd), new PhoenixAdSyntaxValidator());
            #endregion

            #region Add riles for OrderItem
            this.syntaxValidationEngine.AddRule(typeof(PhoenixOrderItem), new PhoenixOrderItemSyntaxValidator());
            #endregion
        }

        /// <summary>
        /// Campaigns, ad groups and order items each get two semantic rules, one of them the
        /// duplicate check. Accounts and ads get no semantic rule here, so the semantic engine's
        /// rules never cover them.
        /// </summary>
        private void AddSemanticRules()
        {
            //Add riles for Campaign
            this.semanticValidationEngine.AddRule(typeof(PhoenixCampaign), new PhoenixCampaignSemanticValidator());

            //Add riles for Ad Group
            this.semanticValidationEngine.AddRule(typeof(PhoenixAdGroup), new PhoenixAdGroupSemanticValidator());

            //Add riles for Campaign Duplicate
            this.semanticValidationEngine.AddRule(typeof(PhoenixCampaign), new SEMObjectDuplicateValidate());
            //Add riles for AdGroup Duplicate
            this.semanticValidationEngine.AddRule(typeof(PhoenixAdGroup), new SEMObjectDuplicateValidate());
            //Add riles for OrderItem Duplicate
            this.semanticValidationEngine.AddRule(typeof(PhoenixOrderItem), new SEMObjectDuplicateValidate());
            //Add riles for OrderItem Specific
            this.semanticValidationEngine.AddRule(typeof(PhoenixOrderItem), new PhoenixOrderItemSemanticValidator());
        }

        #endregion constructor

        #region IValidationProvider members

        /// <summary>
        /// Cancel the current operation
        /// </summary>
        void IValidationProvider.Cancel()
        {
            // A running pass sees the flag before its next component and returns true. The flag
            // stays set until the next pass calls ResetCancel.
            lock (this.cancelSync)
            {
                isCancel = true;
            }
        }

        /// <summary>
        /// Each component is validated on its own, and every failure's results are appended to one
        /// list, so a single call reports all syntax errors. Returns false if any component failed.
        /// An empty input returns true with an empty result. Nothing is stored, and no object state
        /// changes.
        /// </summary>
        bool IValidationProvider.TryValidateSyntax(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result)
        {
            if (semComponents == null)
            {
                throw new ArgumentNullException("semComponents");
            }

            // Clearing first means a Cancel left over from an earlier pass cannot stop this one.
            this.ResetCancel();
            bool success = true;
            List<SEMObjectValidationResult> resultList = new List<SEMObjectValidationResult>();
            // The out value is the same list that gets filled, so it is set on every return path,
            // including an early cancel with partial results.
            result = resultList;
            IEnumerable<SEMObjectValidationResult> tempResult;
            foreach (SEMObjectComponent semComponent in semComponents)
            {
                // When cancelled, the method returns true even though some components were never
                // checked. The cancel flag is cleared when the next validation call starts.
                if (this.IsCanceled())
                {
                    return true;
                }

                // Only failing components contribute results; passing ones add nothing to the
                // list.
                if (!this.syntaxValidationEngine.TryValidate(accountId, semComponent, out tempResult))
                {
                    resultList.AddRange(tempResult);
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Order matters. First, stored errors and the local state of objects that already have a
        /// state are cleared. Then the duplicate cache is reset, and the checks run. For example,
        /// given three components with states NONE, Error and Error, only the last two are reset to
        /// NONE before validation. Every component must be a SEMObjectBase, or the casts throw
        /// InvalidCastException.
        /// </summary>
        bool IValidationProvider.TryValidateSemantic(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result)
        {
            if (semComponents == null)
            {
                throw new ArgumentNullException("semComponents");
            }
            this.ResetCancel();
            this.ClearExistValidations(accountId, from obj in semComponents.Cast<SEMObjectBase>()
                                                  where obj.LocalState != SEMObjectState.NONE
                                                  select obj);
            // Resetting before the loop makes duplicate rules fetch children afresh instead of
            // reusing entries cached by an earlier pass.
            DuplicateObjectsCache.ResetDuplicateCache();
            bool success = true;
            result = new List<SEMObjectValidationResult>();
            Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>> invalidObjectTempList = new Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>();
            IEnumerable<SEMObjectValidationResult> tempResult;
            foreach (SEMObjectComponent semComponent in semComponents)
            {
                if (this.IsCanceled())
                {
                    // A cancelled pass returns before the storing step below, so failures found so
                    // far are neither stored nor marked Error.
                    return true;
                }

                if (!this.semanticValidationEngine.TryValidate(accountId, semComponent, out tempResult))
                {
                    ((List<SEMObjectValidationResult>)result).AddRange(tempResult);
                    success = false;
                    // A component that compares equal to one already added here makes Add throw
                    // ArgumentException.
                    invalidObjectTempList.Add((SEMObjectBase)semComponent, tempResult);
                }
            }
            if (!success)
            {
                // Runs only when something failed. Failing objects get their results stored and
                // their state set to Error. Objects that passed keep the NONE state set by the
                // clearing step.
                SEMObjectValidationResultManager.Default.SetValidationResult(accountId, invalidObjectTempList);
                UpdateObjectsLocalState(accountId, invalidObjectTempList.Keys, SEMObjectState.Error);
            }
            return success;
        }

        /// <summary>
        /// Checks whether propertyValue would be valid for propertyName on each component,
        /// collecting every failure. It does not store results or change any state.
        /// </summary>
        bool IValidationProvider.TryValidateSyntax(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            this.ResetCancel();
            result = new List<SEMObjectValidationResult>();
            if (semComponents == null)
            {
                throw new ArgumentNullException("semComponents");
            }
            // An empty property name is rejected the same way as null.
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            bool success = true;
            IEnumerable<SEMObjectValidationResult> tempResult;
            foreach (SEMObjectComponent semComponent in semComponents)
            {
                if (this.IsCanceled())
                {
                    return true;
                }

                if (!this.syntaxValidationEngine.TryValidate(accountId, semComponent, propertyName, propertyValue, out tempResult))
                {
                    ((List<SEMObjectValidationResult>)result).AddRange(tempResult);
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Same flow as the whole-object semantic pass, except the engine checks one proposed
        /// property value and the duplicate cache is not reset here.
        /// </summary>
        bool IValidationProvider.TryValidateSemantic(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            if (semComponents == null)
            {
                throw new ArgumentNullException("semComponents");
            }
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            this.ResetCancel();
            this.ClearExistValidations(accountId, from obj in semComponents.Cast<SEMObjectBase>()
                                                  where obj.LocalState != SEMObjectState.NONE
                                                  select obj);
            bool success = true;
            result = new List<SEMObjectValidationResult>();
            Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>> invalidObjectTempList = new Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>();
            IEnumerable<SEMObjectValidationResult> tempResult;
            foreach (SEMObjectComponent semComponent in semComponents)
            {
                if (this.IsCanceled())
                {
                    return true;
                }

                if (!this.semanticValidationEngine.TryValidate(accountId, semComponent, propertyName, propertyValue, out tempResult))
                {
                    ((List<SEMObjectValidationResult>)result).AddRange(tempResult);
                    success = false;
                    invalidObjectTempList.Add((SEMObjectBase)semComponent, tempResult);
                }
            }
            if (!success)
            {
                SEMObjectValidationResultManager.Default.SetValidationResult(accountId, invalidObjectTempList);
                UpdateObjectsLocalState(accountId, invalidObjectTempList.Keys, SEMObjectState.Error);
            }
            return success;
        }

        /// <summary>
        /// A syntax failure returns only the syntax results. Because a cancelled syntax pass
        /// returns true, the cancel flag is checked again before going on. With includeSemantic,
        /// the semantic result replaces the syntax result. Otherwise, errors stored by earlier
        /// semantic runs decide the outcome. For example, if syntax passes and an object was
        /// flagged as a duplicate earlier, the call returns false with that stored result.
        /// </summary>
        bool IValidationProvider.TryValidate(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result, bool includeSemantic)
        {
            if (!((IValidationProvider)this).TryValidateSyntax(accountId, semComponents, out result))
            {
                return false;
            }
            if (this.IsCanceled())
            {
                return true;
            }
            // 测试要求：进行数据验证的时候，不需要semantic验证
            if (includeSemantic)
            {
                return ((IValidationProvider)this).TryValidateSemantic(accountId, semComponents, out result);
            }
            // Stored results are looked up for every component, so each must be a SEMObjectBase.
            var existedResults = SEMObjectValidationResultManager.Default.GetValidationResult(accountId, semComponents.Cast<SEMObjectBase>());
            if (existedResults.Any())
            {
                result = existedResults;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Property-level counterpart. When semantic checks are skipped, only stored results for
        /// the same property count. For example, stored errors on "Name" and "Budget" with
        /// propertyName "Name" return false with just the "Name" error.
        /// </summary>
        bool IValidationProvider.TryValidate(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result, bool includeSemantic)
        {
            if (!((IValidationProvider)this).TryValidateSyntax(accountId, semComponents, propertyName, propertyValue, out result))
            {
                return false;
            }
            if (this.IsCanceled())
            {
                return true;
            }
            // 测试要求：进行数据验证的时候，不需要semantic验证
            if (includeSemantic)
            {
                return ((IValidationProvider)this).TryValidateSemantic(accountId, semComponents, propertyName, propertyValue, out result);
            }
            var existedResults = SEMObjectValidationResultManager.Default.GetValidationResult(accountId, semComponents.Cast<SEMObjectBase>());
            // string.Equals is an ordinal, case-sensitive comparison, so "name" does not match
            // "Name".
            if (existedResults.Where(r => r.PropertyName.Equals(propertyName)).Any())
            {
                // The filter is a deferred query, evaluated again each time the caller enumerates
                // the result.
                result = existedResults.Where(r=>r.PropertyName.Equals(propertyName));
                return false;
            }
            return true;
        }

        #endregion IValidationProvider members
        
        /// <summary>
        /// Validates a single component by syntax and semantic rules
        /// </summary>
        internal bool TryValidate(long accountId, SEMObjectBase semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            // syntax verifying signle component
            if (!syntaxValidationEngine.TryValidate(accountId, semComponent, out result))
            {
                // A syntax failure returns here with the syntax results, leaving stored results
                // and state untouched; semantic checks run only for syntax-valid objects.
                return false;
            }
            // clear existing validation results when the object has a state
            if (semComponent.LocalState != SEMObjectState.NONE)
            {
                // Same rule as the batch passes: an object with state NONE has nothing to clear.
                // This path neither resets the duplicate cache nor reads the cancel flag.
                ClearExistValidations(accountId, new SEMObjectBase[] { semComponent });
            }

            // semantic verifying signle component
            var isSuccess = semanticValidationEngine.TryValidate(accountId, semComponent, out result);
            if (!isSuccess)
            {
                // On semantic failure, the single object's results are stored and its state is set
                // to Error, mirroring the batch semantic passes.
                Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>> invalidObject = new Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>
                {
                    {semComponent,result}
                };
                SEMObjectValidationResultManager.Default.SetValidationResult(accountId, invalidObject);
                UpdateObjectsLocalState(accountId, new SEMObjectBase[] { semComponent }, SEMObjectState.Error);
            }
            return isSuccess;
        }

        /// <summary>
        /// Called at the start of each batch pass, so a Cancel issued between passes is discarded.
        /// </summary>
        private void ResetCancel()
        {
            lock (this.cancelSync)
            {
                this.isCancel = false;
            }
        }

        /// <summary>
        /// Reads under the same lock that Cancel writes under, so a cancel from another thread is
        /// seen by the validation loop.
        /// </summary>
        private bool IsCanceled()
        {
            bool operateCancel;
            lock (this.cancelSync)
            {
                operateCancel = this.isCancel;
            }
            return operateCancel;
        }

        /// <summary>
        /// Groups objects by detail type and makes one UpdateObjectState call per group. For
        /// example, two campaigns and one ad group give two calls, with IDs [c1, c2] and [g1]. An
        /// empty input makes no call.
        /// </summary>
        private void UpdateObjectsLocalState(long accountId, IEnumerable<SEMObjectBase> semObjects, SEMObjectState localStateValue)
        {
            if (!semObjects.Any())
            {
                return;
            }
            var groupDetailTypeResult = from o in semObjects
                                        group o by o.ObjectDetailType;
            IEnumerable<long> updatedObjIds;
            foreach (var group in groupDetailTypeResult)
            {
                // Deferred query over the group; the IDs are enumerated when the provider consumes
                // them.
                updatedObjIds = from o in @group
                                select o.ID;
                switch (group.Key)
                {
                    case SEMObjectDetailType.Campaign:
                        this.objectProvider.UpdateObjectState(accountId, group.Key, updatedObjIds, localStateValue);
                        break;
                    case SEMObjectDetailType.AdGroup:
                        this.objectProvider.UpdateObjectState(accountId, group.Key, updatedObjIds, localStateValue);
                        break;
                    case SEMObjectDetailType.OrderItem:
                        this.objectProvider.UpdateObjectState(accountId, group.Key, updatedObjIds, localStateValue);
                        break;
                    case SEMObjectDetailType.Keyword:
                        this.objectProvider.UpdateObjectState(accountId, group.Key, updatedObjIds, localStateValue);
                        break;
                    // Other detail types, such as accounts or ads, are not written back; their
                    // local state is left as is.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Resets objects to state NONE, then drops their stored errors, so later lookups in the
        /// result manager see none for them. An empty input does nothing.
        /// </summary>
        private void ClearExistValidations(long accountId, IEnumerable<SEMObjectBase> semObjectComponents)
        {
            if (!semObjectComponents.Any())
            {
                return;
            }
            //update object state to none first
            this.UpdateObjectsLocalState(accountId, semObjectComponents, SEMObjectState.NONE);
            //clear the existed invalid result of object
            SEMObjectValidationResultManager.Default.ClearExistErrors(accountId, semObjectComponents);
        }

        #region Singleton
        /// <summary>
        /// The instance is created by the nested class's type initializer, which the runtime runs
        /// once. The public constructor can still create other instances, each with its own cancel
        /// flag but sharing the engines and rules.
        /// </summary>
        private static class NestedSingleton
        {
            internal static readonly ValidationProvider instance = new ValidationProvider();
        }
        
        public static ValidationProvider Default
        {
            get
            {
                return NestedSingleton.instance;
            }
        }
        #endregion
    }

    /// <summary>
    /// Finds child objects of a parent that share a name with a sibling, for the
    /// duplicate-validation cache.
    /// </summary>
    public class PhoenixDuplicateExecutor : DuplicateExecutor
    {
        /// <summary>
        /// Works in two queries. The first finds child names used more than once under the parent.
        /// The second loads the count and the full rows for those names, ordered by name. For
        /// example, a campaign 7 with ad groups A, A and B yields A, then a count of 2 and both A
        /// rows. With no duplicates, the empty chunk created below is returned.
        /// </summary>
        public override SEMObjectResultChunk<SEMObjectBase> GetChildren(long accountId, SEMObjectBase parent, SEMObjectDetailType childrenType)
        {
            // The connection string is chosen by the parent's search engine and the account, so
            // each account reads its own database.
            var connString = CuteHelper.GetConnectionString(parent.SearchEngineID, accountId);
            SEMObjectResultChunk<SEMObjectBase> result = new SEMObjectResultChunk<SEMObjectBase>(0, 0, new SEMObjectBase[] { }, null);
            var viewName = CuteHelper.GetViewName(childrenType);
            var nameColumn = CuteHelper.GetNameColumn(childrenType);
            var columns = ProviderHelper.GetColumnsByObjectDetailType(childrenType);
            using (DbConnectionWrapper<SQLiteConnection> connObj = SQLiteConnectionManager.GetConnection(connString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var commandProxy = connObj.CreateCommand())
                    {
                        // The filter column is the parent's detail type name followed by "Id", and
                        // HAVING count(1)>1 keeps only repeated names.
                        commandProxy.CommandText = string.Format(@"select {0} from {1} where {2}Id={3} group by {0} having count(1)>1", nameColumn, viewName, parent.ObjectDetailType, parent.ID);
                        List<string> duplicatedNames = new List<string>();
                        using (var reader = commandProxy.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Rows with a null name are skipped, so null names never count as
                                // duplicates here.
                                if (!reader.IsDBNull(0))
                                {
                                    // Each name is wrapped in single quotes with embedded quotes
                                    // doubled, making an SQL string literal; for example, it's
                                    // becomes 'it''s'.
                                    duplicatedNames.Add(string.Format("'{0}'", reader[0].ToString().Replace("'", "''")));
                                }
                            }
                        }
                        // Returning from the lambda leaves result as the empty chunk.
                        if (!duplicatedNames.Any())
                        {
                            return;
                        }

                        // Both statements run in one command, so the reader holds two result sets:
                        // the matching row count first, then the selected columns ordered by name.
                        commandProxy.CommandText = string.Format(@"select count(1) from {0} where {1} in ({2}) and {3}Id={4};
                                select {5} from {0} where {1} in ({2}) and {3}Id={4} order by {1}", viewName, nameColumn,
                                                                 string.Join(",", duplicatedNames.ToArray()), parent.ObjectDetailType, parent.ID, columns);
                        using (var reader = commandProxy.ExecuteReader())
                        {
                            // The lambda assigns the captured outer variable, so the value
                            // returned after the connection closes is this chunk.
                            result = GetObjects(reader, childrenType);
                        }
                    }
                });
            }
            return result;
        }
    }
}
