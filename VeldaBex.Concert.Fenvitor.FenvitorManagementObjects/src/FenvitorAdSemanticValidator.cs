using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// The FenvitorAd entity validator when performing semantic validation.
    /// </summary>
    public sealed class FenvitorAdSemanticValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Semantic validation for FenvitorAd currently applies no rules, so this always returns true
        /// with a null result.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorAd fenvitorAd = semComponent as FenvitorAd;
            if (fenvitorAd == null)
            {
                // The type check still runs, so passing a non-FenvitorAd component throws even though
                // no rules apply.
                throw new ArgumentException();
            }

            List<SEMObjectValidationResult> finalResult = new List<SEMObjectValidationResult>(10);
            if (finalResult.Count > 0)
            {
                result = finalResult;
                return false;
            }
            result = null;
            return true;
        }

        /// <summary>
        /// Property-level semantic checks accept any property and value without inspecting the
        /// component.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }

    }
}
