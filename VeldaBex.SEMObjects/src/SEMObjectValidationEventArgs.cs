/*
 * Cancelable validation event data that carries a set of validation results and how many of them
 * are errors or warnings. The three counts are computed once in the constructor. The Errors and
 * Warnings properties instead filter Results again each time they are enumerated.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace VeldaBex.SEMObjects
{
    public class SEMObjectValidationEventArgs : CancelEventArgs
    {
        public SEMObjectValidationEventArgs()
            : base()
        { }

        public SEMObjectValidationEventArgs(bool cancel)
            : base(cancel)
        { }

        /// <summary>
        /// Cancel is set from the argument alone; having errors does not set it. A null results
        /// leaves all counts at zero.
        /// </summary>
        public SEMObjectValidationEventArgs(bool cancel, IEnumerable<SEMObjectValidationResult> results)
            : base(cancel)
        {
            Results = results;

            if (results != null)
            {
                foreach (SEMObjectValidationResult r in results)
                {
                    // Every result counts here, including types that are neither error nor
                    // warning. For example, two errors, one warning and one other result give
                    // ResultsCount 4, ErrorCount 2 and WarningCount 1.
                    ResultsCount++;

                    if (r is SEMObjectValidationError)
                        ErrorCount++;
                    else if (r is SEMObjectValidationWarning)
                        WarningCount++;
                }
            }
        }

        public IEnumerable<SEMObjectValidationResult> Results { get; private set; }

        public int ResultsCount { get; private set; }

        /// <summary>
        /// This is an iterator, so each enumeration walks Results again. If Results is a lazy
        /// sequence, it is re-run and may yield a different number of errors than ErrorCount.
        /// </summary>
        public IEnumerable<SEMObjectValidationError> Errors
        {
            get
            {
                if (Results == null)
                    yield break;

                foreach (SEMObjectValidationResult result in Results)
                    if (result is SEMObjectValidationError)
                        yield return (SEMObjectValidationError)result;
            }
        }

        public int ErrorCount { get; private set; }

        /// <summary>
        /// Like Errors, this re-filters Results on every enumeration, and it yields nothing when
        /// Results is null.
        /// </summary>
        public IEnumerable<SEMObjectValidationWarning> Warnings
        {
            get
            {
                if (Results == null)
                    yield break;

                foreach (SEMObjectValidationResult result in Results)
                    if (result is SEMObjectValidationWarning)
                        yield return (SEMObjectValidationWarning)result;
            }
        }

        public int WarningCount { get; private set; }
    }
}
