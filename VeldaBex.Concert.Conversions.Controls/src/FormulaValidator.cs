/*
 * Base class for formula checks, plus a fixed, ordered list of checks and a helper that runs them.
 * ValidateFormula calls each validator in list order and returns the first non-null message. A
 * formula therefore reaches a later check only after passing every earlier one, and null means all
 * checks passed.
 */
using System.Collections.Generic;

using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Concert.StringManagement.Conversions;

namespace VeldaBex.Concert.Conversions.Controls
{
    public abstract class FormulaValidator
    {
        /// <summary>
        /// Returns a localized error message, or null when the formula passes this check.
        /// </summary>
        public abstract string Validate(ValidateFormulaContext context);
        static FormulaValidator()
        {
            Validators = new List<FormulaValidator>()
            {
                new UnexpectedCharValidator(),
                new UnexpectedOperatorValidator(),
                new UnexpectedStartAndEndValidator(),
                new UnexpectedParameterValidator(),
                new DividedOnlyByConstantValidator(),
                new UnexpectedFormatValidator(),
            };
        }
        public static IEnumerable<FormulaValidator> Validators { get; private set; }
        public static string ValidateFormula(ValidateFormulaContext context)
        {
            string message = null;
            foreach (var validator in Validators)
            {
                message = validator.Validate(context);
                if (message != null)
                {
                    break;
                }
            }
            return message;
        }

    }
}
