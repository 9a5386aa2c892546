/*
 * Declares two validation contracts for SEMObjectComponent objects: an account-scoped service that
 * holds rules registered per component type, and the rule contract itself. Both can check a whole
 * component or one named property with a candidate value, either as a void call or as a Try call
 * that returns a bool and passes results out.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    public interface ISEMObjectSyntaxValidation
    {
        event EventHandler<SEMObjectValidationEventArgs> ValidationError;

        void Validate(long accountId, SEMObjectComponent semComponent);
        void Validate(long accountId, SEMObjectComponent semComponent, string propertyName, object propertyValue);

        bool TryValidate(long accountId, SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result);
        bool TryValidate(long accountId, SEMObjectComponent semComponent
                        , string propertyName
                        , object propertyValue
                        , out IEnumerable<SEMObjectValidationResult> result);

        /// <summary>
        /// Rules are added under the component's Type but removed by the rule's own Type.
        /// </summary>
        void AddRule(Type semComponentType, ISEMObjectValidation rule);
        void RemoveRule(Type ruleType);
    }

    public interface ISEMObjectValidation
    {
        /// <summary>
        /// Unlike the service, rules take no account id.
        /// </summary>
        void Validate(SEMObjectComponent semComponent);
        void Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue);

        bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result);
        bool TryValidate(SEMObjectComponent semComponent
                        , string propertyName
                        , object propertyValue
                        , out IEnumerable<SEMObjectValidationResult> result);
    }
}
