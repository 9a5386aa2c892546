/*
 * Object-level validator for FenvitorKeyword components under the SEMObjectBaseValidator contract.
 * The whole-object overload rejects other component types with ArgumentException and otherwise
 * reports a result, while the property-level overload accepts every property and value.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public sealed class FenvitorKeywordSemanticValidator : SEMObjectBaseValidator
    {
        public FenvitorKeywordSemanticValidator()
            : base()
        {
        }

        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorKeyword keyword = semComponent as FenvitorKeyword;
            if (keyword == null)
            {
                // Any component that is not a FenvitorKeyword is rejected with an exception rather
                // than a failed result.
                throw new ArgumentException();
            }

            // Success is reported with a null result, not an empty list, so callers must test the
            // return value before enumerating result.
            List<SEMObjectValidationResult> resultList = new List<SEMObjectValidationResult>(10);

            if (resultList.Count > 0)
            {
                result = resultList;
                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            // Any component, including a null or non-keyword one, passes here, because no argument
            // is inspected.
            result = null;
            return true;
        }
    }
}
