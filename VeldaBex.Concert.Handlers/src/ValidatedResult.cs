/*
 * Holds validation results, copied into an array at construction so later changes to the passed
 * sequence do not show. IsValid is true exactly when there are no results, so null input counts as
 * valid.
 */
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    public class ValidatedResult
    {
        public ValidatedResult(IEnumerable<SEMObjectValidationResult> results)
        {
            Results = results == null ? new SEMObjectValidationResult[] { } : results.ToArray();
        }

        public SEMObjectValidationResult[] Results
        {
            get;
            private set;
        }

        public bool IsValid
        {
            get { return Results.Length == 0; }
        }
    }
}
