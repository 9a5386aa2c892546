/*
 * Event argument pairing items with validation results. The base outcome is always successful,
 * uncancelled and without an exception, whatever the results say. A null results array becomes
 * empty, so IsValid then reports true. IsShowOKMessage is a settable flag, false by default.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    public class ValidatedResultEventArgs<T> : HandleItemsResultEventArgs<T> where T:class 
    {
        public ValidatedResultEventArgs(T[] items, SEMObjectValidationResult[] results)
            : base(items, true, false, null)
        {
            Results = results ?? new SEMObjectValidationResult[] { };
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

        public bool IsShowOKMessage
        {
            get;
            set;
        }
    }
}
