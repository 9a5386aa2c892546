using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 语义检错
    /// </summary>
    public sealed class FenvitorSublinkAdSemanticValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Checks only that the object is a FenvitorSublinkAd and then reports success. An object of
        /// any other type throws ArgumentException.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorSublinkAd semObject = semComponent as FenvitorSublinkAd;
            if (semObject == null)
            {
                //The parameter should be FenvitorSublinkAd instance.
                throw new ArgumentException();
            }

            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(10);

            if (errors.Count > 0)
            {
                result = errors;
                return false;
            }

            result = null;
            return true;
        }

        /// <summary>
        /// Accepts every property without checking it.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }
    }
}
