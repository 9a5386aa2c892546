/*
 * Cancelable event arguments that carry validation results. The constructor walks the results once
 * to fix the three counts. Errors and Warnings filter the stored sequence lazily each time they
 * are enumerated.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace VeldaBex.Concert.SEMObjects
{
    public class SEMObjectValidationEventArgs : CancelEventArgs
    {
        public SEMObjectValidationEventArgs()
            : base()
        {
        }

        public SEMObjectValidationEventArgs(bool cancel)
            : base(cancel)
        {
        }

        /// <summary>
        /// Every item raises ResultsCount, and only error or warning items raise their own count.
        /// For example, two errors, one warning and one other result give 4, 2 and 1. A lazy
        /// sequence is enumerated here and again on each read of Errors or Warnings.
        /// </summary>
        public SEMObjectValidationEventArgs(bool cancel, IEnumerable<SEMObjectValidationResult> results)
            : base(cancel)
        {
            this.Results = results;
            if (results != null)
            {
                foreach (var item in results)
                {
                    ResultsCount++;
                    // Because of the else, an item that is an error is counted only as an error,
                    // even if it also matches the warning type.
                    if (item is SEMObjectValidationError)
                    {
                        ErrorCount++;
                    }
                    else if (item is SEMObjectValidationWarning)
                    {
                        WarningCount++;
                    }
                }
            }
        }

        public IEnumerable<SEMObjectValidationResult> Results
        {
            get;
            private set;
        }

        public int ResultsCount
        {
            get;
            private set;
        }

        /// <summary>
        /// This is an iterator, so nothing runs until enumeration starts. Null Results gives an
        /// empty sequence.
        /// </summary>
        public IEnumerable<SEMObjectValidationError> Errors
        {
            get
            {
                if (Results != null)
                {
                    foreach (var item in Results)
                    {
                        if (item is SEMObjectValidationError)
                        {
                            yield return (SEMObjectValidationError)item;
                        }
                    }
                }
            }
        }

        public int ErrorCount
        {
            get;
            private set;
        }

        /// <summary>
        /// This works the same as Errors, selecting only the warning items.
        /// </summary>
        public IEnumerable<SEMObjectValidationWarning> Warnings
        {
            get
            {
                if (Results != null)
                {
                    foreach (var item in Results)
                    {
                        if (item is SEMObjectValidationWarning)
                        {
                            yield return (SEMObjectValidationWarning)item;
                        }
                    }
                }
            }
        }

        public int WarningCount
        {
            get;
            private set;
        }
    }
}
