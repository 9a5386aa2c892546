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

        void Validate(SEMObjectComponent semComponent);

        void Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue);

        bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result);

        bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result);

        void AddRule(Type semComponentType, ISEMObjectValidation rule);

        void RemoveRule(Type ruleType);
    }
}
