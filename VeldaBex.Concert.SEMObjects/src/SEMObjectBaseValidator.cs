/*
 * Gives validators a throwing form on top of two abstract Try methods. Each Validate overload
 * calls its matching TryValidate and, when it returns false, throws SEMObjectValidationException
 * carrying the results that TryValidate produced. Subclasses implement only the two TryValidate
 * methods, one for a whole component and one for a single property with a proposed value.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System.Collections.Generic;
    using VeldaBex.Concert.Common.Static;

    public abstract class SEMObjectBaseValidator : ISEMObjectValidation
    {
        #region ISEMObjectValidation Members

        public abstract bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result);

        public abstract bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result);

        public virtual void Validate(SEMObjectComponent semComponent)
        {
            IEnumerable<SEMObjectValidationResult> validatRes;
            if (!TryValidate(semComponent, out validatRes))
            {
                throw new SEMObjectValidationException(validatRes, SR.GeneralObjectValidationError);
            }
        }

        public virtual void Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            IEnumerable<SEMObjectValidationResult> validatRes;
            if (!TryValidate(semComponent, propertyName, propertyValue, out validatRes))
            {
                // The message names the property as mapped by semComponent.GetPropertyName, not by
                // the raw propertyName argument.
                throw new SEMObjectValidationException(validatRes, SR.GeneralPropertyValidationError(semComponent.GetPropertyName(propertyName)));
            }
        }

        #endregion
    }
}
