using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// Validation provider of the local Fenvitor store, as the Phoenix one: syntax rules first,
    /// then semantic and duplicate rules; errors are kept by ValidationManager and the objects
    /// are marked as Error in the local database.
    /// </summary>
    [AppInfo("A84EC6EA-6E54-488D-88C9-559B0E315E00", "FenvitorLocalValidationProvider", "1.0", "veldaBex LLC")]
    public sealed class ValidationProvider : AppBase, IValidationProvider
    {
        private readonly ISEMObjectSyntaxValidation syntaxValidationEngine;
        private readonly ISEMObjectSemanticValidation semanticValidationEngine;
        private readonly ISEMObjectsProvider objectProvider;
        private readonly object cancelSync = new object();
        private bool isCancel;
        private static bool rulesAdded = false;

        public ValidationProvider()
        {
            this.syntaxValidationEngine = SEMObjectValidationEngine.ValidationEngine;
            this.semanticValidationEngine = SEMObjectValidationEngine.ValidationEngine;
            this.objectProvider = new SEMObjectsProvider();
            if (!rulesAdded)
            {
                this.AddSyntaxRules();
                this.AddSemanticRules();
                rulesAdded = true;
            }

            SEMObjectDuplicateValidate.EnableCache();
            DuplicateExecutor duplicatedManager = new FenvitorDuplicateExecutor();
            DuplicateObjectsCache.DuplicateObjectsGetter = duplicatedManager.GetChildren;
        }

        private void AddSyntaxRules()
        {
            this.syntaxValidationEngine.AddRule(typeof(FenvitorAccount), new FenvitorAccountSyntaxValidator());
            this.syntaxValidationEngine.AddRule(typeof(FenvitorCampaign), new FenvitorCampaignSyntaxValidator());
            this.syntaxValidationEngine.AddRule(typeof(FenvitorAdGroup), new FenvitorAdGroupSyntaxValidator());
            this.syntaxValidationEngine.AddRule(typeof(FenvitorAd), new FenvitorAdSyntaxValidator());
            this.syntaxValidationEngine.AddRule(typeof(FenvitorKeyword), new FenvitorKeywordSyntaxValidator());
            this.syntaxValidationEngine.AddRule(typeof(FenvitorSublinkAd), new FenvitorSublinkAdSyntaxValidator());
        }

        private void AddSemanticRules()
        {
            this.semanticValidationEngine.AddRule(typeof(FenvitorAccount), new FenvitorAccountSemanticValidator());
            this.semanticValidationEngine.AddRule(typeof(FenvitorCampaign), new FenvitorCampaignSemanticValidator());
            this.semanticValidationEngine.AddRule(typeof(FenvitorAdGroup), new FenvitorAdGroupSemanticValidator());
            this.semanticValidationEngine.AddRule(typeof(FenvitorAd), new FenvitorAdSemanticValidator());
            this.semanticValidationEngine.AddRule(typeof(FenvitorKeyword), new FenvitorKeywordSemanticValidator());
            this.semanticValidationEngine.AddRule(typeof(FenvitorSublinkAd), new FenvitorSublinkAdSemanticValidator());
            this.semanticValidationEngine.AddRule(typeof(FenvitorCampaign), new SEMObjectDuplicateValidate());
            this.semanticValidationEngine.AddRule(typeof(FenvitorAdGroup), new SEMObjectDuplicateValidate());
            this.semanticValidationEngine.AddRule(typeof(FenvitorKeyword), new SEMObjectDuplicateValidate());
        }

        void IValidationProvider.Cancel()
        {
            lock (this.cancelSync)
            {
                isCancel = true;
            }
        }

        bool IValidationProvider.TryValidateSyntax(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result)
        {
            this.ResetCancel();
            return ValidateSyntax(accountId, semComponents, null, null, out result);
        }

        bool IValidationProvider.TryValidateSyntax(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            this.ResetCancel();
            return ValidateSyntax(accountId, semComponents, propertyName, propertyValue, out result);
        }

        bool IValidationProvider.TryValidateSemantic(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result)
        {
            this.ResetCancel();
            DuplicateObjectsCache.ResetDuplicateCache();
            return ValidateSemantic(accountId, semComponents, null, null, out result);
        }

        bool IValidationProvider.TryValidateSemantic(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            this.ResetCancel();
            return ValidateSemantic(accountId, semComponents, propertyName, propertyValue, out result);
        }

        bool IValidationProvider.TryValidate(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result, bool includeSemantic)
        {
            if (!((IValidationProvider)this).TryValidateSyntax(accountId, semComponents, out result))
            {
                return false;
            }
            if (includeSemantic)
            {
                return ((IValidationProvider)this).TryValidateSemantic(accountId, semComponents, out result);
            }
            var existedResults = ValidationManager.GetValidationResult(accountId, semComponents.Cast<SEMObjectBase>());
            if (existedResults.Any())
            {
                result = existedResults;
                return false;
            }
            return true;
        }

        bool IValidationProvider.TryValidate(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result, bool includeSemantic)
        {
            if (!((IValidationProvider)this).TryValidateSyntax(accountId, semComponents, propertyName, propertyValue, out result))
            {
                return false;
            }
            if (includeSemantic)
            {
                return ((IValidationProvider)this).TryValidateSemantic(accountId, semComponents, propertyName, propertyValue, out result);
            }
            var existedResults = ValidationManager.GetValidationResult(accountId, semComponents.Cast<SEMObjectBase>())
                .Where(r => r.PropertyName == propertyName).ToList();
            if (existedResults.Any())
            {
                result = existedResults;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates one component by syntax and semantic rules, as the upload does before it
        /// sends an object.
        /// </summary>
        internal bool TryValidate(long accountId, SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            if (!syntaxValidationEngine.TryValidate(accountId, semComponent, out result))
            {
                return false;
            }
            return ValidateSemantic(accountId, new[] { semComponent }, null, null, out result);
        }

        private bool ValidateSyntax(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            if (semComponents == null)
            {
                throw new ArgumentNullException("semComponents");
            }
            var resultList = new List<SEMObjectValidationResult>();
            result = resultList;
            bool success = true;
            IEnumerable<SEMObjectValidationResult> tempResult;
            foreach (SEMObjectComponent semComponent in semComponents)
            {
                if (this.IsCanceled())
                {
                    return true;
                }
                bool valid = propertyName == null
                    ? this.syntaxValidationEngine.TryValidate(accountId, semComponent, out tempResult)
                    : this.syntaxValidationEngine.TryValidate(accountId, semComponent, propertyName, propertyValue, out tempResult);
                if (!valid)
                {
                    resultList.AddRange(tempResult);
                    success = false;
                }
            }
            return success;
        }

        private bool ValidateSemantic(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            if (semComponents == null)
            {
                throw new ArgumentNullException("semComponents");
            }
            this.ClearExistValidations(accountId, semComponents.Cast<SEMObjectBase>().Where(obj => obj.LocalState != SEMObjectState.NONE).ToList());
            var resultList = new List<SEMObjectValidationResult>();
            result = resultList;
            bool success = true;
            var invalidObjects = new Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>();
            IEnumerable<SEMObjectValidationResult> tempResult;
            foreach (SEMObjectComponent semComponent in semComponents)
            {
                if (this.IsCanceled())
                {
                    return true;
                }
                bool valid = propertyName == null
                    ? this.semanticValidationEngine.TryValidate(accountId, semComponent, out tempResult)
                    : this.semanticValidationEngine.TryValidate(accountId, semComponent, propertyName, propertyValue, out tempResult);
                if (!valid)
                {
                    resultList.AddRange(tempResult);
                    success = false;
                    invalidObjects[(SEMObjectBase)semComponent] = tempResult;
                }
            }
            if (!success)
            {
                ValidationManager.SetValidationResult(accountId, invalidObjects);
                UpdateObjectsLocalState(accountId, invalidObjects.Keys, SEMObjectState.Error);
            }
            return success;
        }

        private void ResetCancel()
        {
            lock (this.cancelSync)
            {
                this.isCancel = false;
            }
        }

        private bool IsCanceled()
        {
            lock (this.cancelSync)
            {
                return this.isCancel;
            }
        }

        private void UpdateObjectsLocalState(long accountId, IEnumerable<SEMObjectBase> semObjects, SEMObjectState localStateValue)
        {
            foreach (var group in semObjects.GroupBy(o => o.ObjectDetailType))
            {
                switch (group.Key)
                {
                    case SEMObjectDetailType.FenvitorCampaign:
                    case SEMObjectDetailType.FenvitorAdGroup:
                    case SEMObjectDetailType.FenvitorKeyword:
                    case SEMObjectDetailType.FenvitorAd:
                    case SEMObjectDetailType.FenvitorSublinkAd:
                        this.objectProvider.UpdateObjectState(accountId, group.Key, group.Select(o => o.ID).ToList(), localStateValue);
                        break;
                }
            }
        }

        private void ClearExistValidations(long accountId, IList<SEMObjectBase> semObjects)
        {
            if (semObjects.Count == 0)
            {
                return;
            }
            this.UpdateObjectsLocalState(accountId, semObjects, SEMObjectState.NONE);
            ValidationManager.ClearExistErrors(accountId, semObjects);
        }

        private static class NestedSingleton
        {
            internal static readonly ValidationProvider instance = new ValidationProvider();
        }

        public static ValidationProvider Default
        {
            get { return NestedSingleton.instance; }
        }
    }
}
