/*
 * Carries the formula text and the conversion steps it may refer to into each validator. A null
 * formula is rejected at construction. A null list becomes an empty array, so validators can
 * enumerate it without a null check.
 */
using System;
using System.Collections.Generic;

using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
    public class ValidateFormulaContext
    {
        public ValidateFormulaContext(string formula, IEnumerable<TrackingConversionStepObject> avaliable)
        {
            if (formula == null)
            {
                throw new ArgumentNullException("formula", "The formula to validate cannot be null.");
            }
            this.Formula = formula;
            this.AvailableConversions = avaliable ?? new TrackingConversionStepObject[0];
        }
        public string Formula { get; private set; }
        public IEnumerable<TrackingConversionStepObject> AvailableConversions { get; private set; }
    }
}
