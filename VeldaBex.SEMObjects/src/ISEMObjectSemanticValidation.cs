/*
 * Declares the contract for checking components against rules registered per component type, with
 * each check scoped by an account ID and offered both as whole-component and single-property
 * forms.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Rule-based validation. The Validate forms raise ValidationError, and the TryValidate forms
    /// return results.
    /// </summary>
    public interface ISEMObjectSemanticValidation
    { 
        event EventHandler<SEMObjectValidationEventArgs> ValidationError;

        void Validate(long accountId, SEMObjectComponent semComponent);

        /// <summary>
        /// The property form takes a property name and a value in addition to the component.
        /// </summary>
        void Validate(long accountId, SEMObjectComponent semComponent, string propertyName, object propertyValue);

        bool TryValidate(long accountId, SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result);

        bool TryValidate(long accountId, SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result);

        /// <summary>
        /// Rules are added under the component type they apply to, but RemoveRule takes the rule's
        /// own type instead.
        /// </summary>
        void AddRule(Type semComponentType, ISEMObjectValidation rule);

        void RemoveRule(Type ruleType);
    }
}
