using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;



namespace VeldaBex.Concert.SEMObjectManagement
{
    /// <summary>
    /// Provides SEMObject syntax and semantic validation.
    /// </summary>
    public sealed class SEMObjectValidationEngine : ISEMObjectSyntaxValidation, ISEMObjectSemanticValidation
    {
        private static SEMObjectValidationEngine validationEngine;

        /// <summary>
        /// Validation error event.
        /// </summary>
        private EventHandler<SEMObjectValidationEventArgs> syntaxValidationError;

        /// <summary>
        /// Validation error event.
        /// </summary>
        private EventHandler<SEMObjectValidationEventArgs> semanticValidationError;

        /// <summary>
        /// The validation rules.
        /// </summary>
        private Dictionary<Type, List<ISEMObjectValidation>> syntaxValidationRules = new Dictionary<Type, List<ISEMObjectValidation>>();

        /// <summary>
        /// The validation rules.
        /// </summary>
        private Dictionary<Type, List<ISEMObjectValidation>> semanticValidationRules = new Dictionary<Type, List<ISEMObjectValidation>>();

        /// <summary>
        /// Prevent the external creation of the SEMObjectValidationEngine.
        /// </summary>
        private SEMObjectValidationEngine() { }

        /// <summary>
        /// Gets the ObjectConstraintValidationEngine instance.
        /// </summary>
        public static SEMObjectValidationEngine ValidationEngine
        {
            get
            {
                if (validationEngine == null)
                {
                    validationEngine = new SEMObjectValidationEngine();
                }
                return validationEngine;
            }
        }

        #region ISEMObjectSyntaxValidation
        /// <summary>
        /// Validation error event.
        /// </summary>
        event EventHandler<SEMObjectValidationEventArgs> ISEMObjectSyntaxValidation.ValidationError
        {
            add { syntaxValidationError += value; }
            remove { syntaxValidationError -= value; }
        }

        /// <summary>
        /// Adds a rule to the engine. The engine currently provides only per-type scoping of rules. No package scoping is provided.
        /// </summary>
        /// <param name="semComponentType">The subject type of the validation rule.</param>
        /// <param name="rule">The rule to perform constraint evaluation.</param>
        void ISEMObjectSyntaxValidation.AddRule(Type semComponentType, ISEMObjectValidation rule)
        {
            AddValidationRule(semComponentType, rule, this.syntaxValidationRules);
        }

        void ISEMObjectSyntaxValidation.RemoveRule(Type ruleType)
        {
            RemoveValidationRule(ruleType, this.syntaxValidationRules);
        }

        /// <summary>
        /// Performs syntax validation with the specified account context and query semantic component.
        /// </summary>
        /// <param name="accountId">The account context.</param>
        /// <param name="semComponent">The query semantic component.</param>
        void ISEMObjectSyntaxValidation.Validate(long accountId, SEMObjectComponent semComponent)
        {
            OnValidationError(this.Validate(semComponent
                , this.syntaxValidationRules
                , (ISEMObjectValidation rule) =>
                {
                    rule.Validate(semComponent);
                }), syntaxValidationError);
        }

        /// <summary>
        /// Performs syntax validation with the specified account context, query semantic component, propertyValue and propertyValue.
        /// </summary>
        /// <param name="accountId">The account context.</param>
        /// <param name="semComponent">The query semantic component.</param>
        /// <param name="propertyName">Property Name.</param>
        /// <param name="propertyValue">Property value.</param>
        void ISEMObjectSyntaxValidation.Validate(long accountId, SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            OnValidationError(this.Validate(semComponent
                , this.syntaxValidationRules
                , (ISEMObjectValidation rule) =>
                {
                    rule.Validate(semComponent, propertyName, propertyValue);
                }), syntaxValidationError);
        }

        /// <summary>
        /// Try the syntax validation with the specified account context and query semantic component.
        /// </summary>
        /// <param name="accountId">The account context.</param>
        /// <param name="semComponent">The query semantic component.</param>
        /// <param name="result">The validation result</param>
        bool ISEMObjectSyntaxValidation.TryValidate(long accountId, SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            return this.TryValidate(semComponent, this.syntaxValidationRules, (rule) =>
            {
                IEnumerable<SEMObjectValidationResult> results;
                rule.TryValidate(semComponent, out results);
                return results;
            }, out result);
        }

        /// <summary>
        /// Try the syntax validation with the specified account context, query semantic component, propertyValue and propertyValue.
        /// </summary>
        /// <param name="accountId">The account context.</param>
        /// <param name="semComponent">The query semantic component.</param>
        /// <param name="propertyName">Property Name.</param>
        /// <param name="propertyValue">Property value.</param>
        /// <param name="result">The validation result</param>
        bool ISEMObjectSyntaxValidation.TryValidate(long accountId, SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            return this.TryValidate(semComponent, this.syntaxValidationRules, (rule) =>
            {
                IEnumerable<SEMObjectValidationResult> results;
                rule.TryValidate(semComponent, propertyName, propertyValue, out results);
                return results;
            }, out result);
        }
        #endregion

        #region ISEMObjectSemanticValidation
        /// <summary>
        /// Validation semantic error event.
        /// </summary>
        event EventHandler<SEMObjectValidationEventArgs> ISEMObjectSemanticValidation.ValidationError
        {
            add { semanticValidationError += value; }
            remove { semanticValidationError -= value; }
        }

        /// <summary>
        /// Adds a rule to the engine. The engine currently provides only per-type scoping of rules. No package scoping is provided.
        /// </summary>
        /// <param name="semComponentType">The subject type of the validation rule.</param>
        /// <param name="rule">The rule to perform constraint evaluation.</param>
        void ISEMObjectSemanticValidation.AddRule(Type semComponentType, ISEMObjectValidation rule)
        {
            AddValidationRule(semComponentType, rule, this.semanticValidationRules);
        }

        void ISEMObjectSemanticValidation.RemoveRule(Type ruleType)
        {
            RemoveValidationRule(ruleType, this.semanticValidationRules);
        }

        /// <summary>
        /// Performs semantic validation with the specified account context and query semantic component.
        /// </summary>
        /// <param name="accountId">The account context.</param>
        /// <param name="semComponent">The query semantic component.</param>
        void ISEMObjectSemanticValidation.Validate(long accountId, SEMObjectComponent semComponent)
        {
            OnValidationError(this.Validate(semComponent
                , this.semanticValidationRules
                , (ISEMObjectValidation rule) =>
                {
                    rule.Validate(semComponent);
                }), semanticValidationError);
        }

        /// <summary>
        /// Performs syntax validation with the specified account context, query semantic component, propertyValue and propertyValue.
        /// </summary>
        /// <param name="accountId">The account context.</param>
        /// <param name="semComponent">The query semantic component.</param>
        /// <param name="propertyName">Property Name.</param>
        /// <param name="propertyValue">Property value.</param>
        void ISEMObjectSemanticValidation.Validate(long accountId, SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            OnValidationError(this.Validate(semComponent
                , this.semanticValidationRules
                , (ISEMObjectValidation rule) =>
                {
                    rule.Validate(semComponent, propertyName, propertyValue);
                }), semanticValidationError);
        }

        /// <summary>
        /// try the semantic validation with the specified account context and query semantic component.
        /// </summary>
        /// <param name="accountId">The account context.</param>
        /// <param name="semComponent">The query semantic component.</param>
        /// <param name="result">The validation result</param>
        bool ISEMObjectSemanticValidation.TryValidate(long accountId, SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            return this.TryValidate(semComponent, this.semanticValidationRules, (rule) =>
            {
                IEnumerable<SEMObjectValidationResult> results;
                rule.TryValidate(semComponent, out results);
                return results;
            }, out result);
        }

        /// <summary>
        /// Try the syntax validation with the specified account context, query semantic component, propertyValue and propertyValue.
        /// </summary>
        /// <param name="accountId">The account context.</param>
        /// <param name="semComponent">The query semantic component.</param>
        /// <param name="propertyName">Property Name.</param>
        /// <param name="propertyValue">Property value.</param>
        /// <param name="result">The validation result</param>
        bool ISEMObjectSemanticValidation.TryValidate(long accountId, SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            return this.TryValidate(semComponent, this.semanticValidationRules, (rule) =>
            {
                IEnumerable<SEMObjectValidationResult> results;
                rule.TryValidate(semComponent, propertyName, propertyValue, out results);
                return results;
            }, out result);
        }
        #endregion

        #region Utility Function
        /// <summary>
        /// Adds the specified validation rule
        /// </summary>
        /// <param name="semComponentType">The rule type</param>
        /// <param name="rule">The syntax validation rule</param>
        /// <param name="rules">The dictionary rules</param>
        private void AddValidationRule(Type semComponentType, ISEMObjectValidation rule, IDictionary<Type, List<ISEMObjectValidation>> rules)
        {
            List<ISEMObjectValidation> currentRules;
            if (!rules.TryGetValue(semComponentType, out currentRules))
            {
                currentRules = new List<ISEMObjectValidation>();
                foreach (var item in rules)
                {
                    if (item.Key != semComponentType && item.Key.IsAssignableFrom(semComponentType))
                    {
                        currentRules.AddRange(item.Value.Where(v => currentRules.All(c => c.GetType() != v.GetType())));
                    }
                }
                rules.Add(semComponentType, currentRules);
            }

            if (rule != null && currentRules.All(v => v.GetType() != rule.GetType()))
            {
                currentRules.Add(rule);
            }

            //Add the current rule to the rules that contain the new type as a subtype
            foreach (var item in rules)
            {
                if (item.Key != semComponentType && semComponentType.IsAssignableFrom(item.Key) && rule != null)
                {
                    List<ISEMObjectValidation> componentValidations = item.Value;
                    if (componentValidations.All(v => v.GetType() != rule.GetType()))
                    {
                        componentValidations.Add(rule);
                    }
                }
            }
        }

        /// <summary>
        /// In each type's list only the first rule assignable to ruleType is removed.
        /// </summary>
        private void RemoveValidationRule(Type ruleType, IDictionary<Type, List<ISEMObjectValidation>> rules)
        {
            foreach (var semComponentRules in rules)
            {
                foreach (var rule in semComponentRules.Value)
                {
                    if (ruleType.IsAssignableFrom(rule.GetType()))
                    {
                        semComponentRules.Value.Remove(rule);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// private Validation
        /// </summary>
        /// <param name="semComponent">The query semantic component.</param>
        /// <param name="rules">The dictionary rules</param>
        /// <param name="action">The action request</param>
        private IEnumerable<SEMObjectValidationResult> Validate(SEMObjectComponent semComponent, IDictionary<Type, List<ISEMObjectValidation>> rules, Action<ISEMObjectValidation> action)
        {
            List<ISEMObjectValidation> currentRules;
            if (rules.TryGetValue(semComponent.GetType(), out currentRules))
            {
                List<SEMObjectValidationResult> validationErrors = null;
                foreach (var rule in currentRules)
                {
                    try
                    {
                        action(rule);
                    }
                    catch (SEMObjectValidationException exception)
                    {
                        if (exception.ValidationErrors != null)
                        {
                            if (validationErrors == null)
                            {
                                validationErrors = new List<SEMObjectValidationResult>();
                            }
                            validationErrors.AddRange(exception.ValidationErrors);
                        }
                    }
                }

                return validationErrors;
            }
            return null;
        }

        /// <summary>
        /// private Validation
        /// </summary>
        /// <param name="semComponent">The query semantic component</param>
        /// <param name="rules">The dictionary rules</param>
        /// <param name="action">The action request</param>
        /// <param name="validationResults">return validation results</param>
        private bool TryValidate(SEMObjectComponent semComponent, IDictionary<Type, List<ISEMObjectValidation>> rules, Func<ISEMObjectValidation, IEnumerable<SEMObjectValidationResult>> action, out IEnumerable<SEMObjectValidationResult> validationResults)
        {
            bool result = true;
            validationResults = null;
            List<ISEMObjectValidation> currentRules;
            if (rules.TryGetValue(semComponent.GetType(), out currentRules))
            {
                List<SEMObjectValidationResult> validationErrors = null;
                foreach (var rule in currentRules)
                {
                    //execute validation action
                    var currentErrors = action(rule);
                    if (currentErrors != null)
                    {
                        result = false;
                        if (validationErrors == null)
                        {
                            validationErrors = new List<SEMObjectValidationResult>();
                        }
                        validationErrors.AddRange(currentErrors);
                    }
                }
                validationResults = validationErrors;
            }
            return result;
        }

        /// <summary>
        /// Helper to call an error handler with a result callback.
        /// </summary>
        /// <param name="results">The validation results</param>
        /// <param name="errorHandler">The error handler</param>
        private void OnValidationError(IEnumerable<SEMObjectValidationResult> results, EventHandler<SEMObjectValidationEventArgs> errorHandler)
        {
            if (results != null && errorHandler != null)
            {
                var e = new SEMObjectValidationEventArgs(false, results);
                errorHandler(this, e);
                if (e.Cancel)
                {
                    throw new SEMObjectValidationException(results, "SR.ValidationFailMessage", null);
                }
            }
        }
        #endregion
    }
}
