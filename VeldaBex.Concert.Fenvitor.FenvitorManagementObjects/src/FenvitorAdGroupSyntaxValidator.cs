/*
 * Validates the syntax of an ad group's name and price. The whole-object overload passes each of
 * the two fields to the per-property overload and joins every error they report, so a caller sees
 * all problems at once. The per-property overload switches on the property name and returns false
 * with a list of errors, or true with a null result. Names it does not recognise produce no
 * errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// Syntax validator for FenvitorAdGroup: checks the name and the price, collecting every failure
    /// rather than stopping at the first.
    /// </summary>
    public sealed class FenvitorAdGroupSyntaxValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Both checks always run. An empty list at the end means success, and result is then null
        /// rather than an empty sequence, so callers must test the return value before reading it.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorAdGroup adGroup = semComponent as FenvitorAdGroup;
            if (adGroup == null)
            {
                // Only FenvitorAdGroup instances are accepted; any other component type or null is a
                // caller error.
                throw new ArgumentException();
            }
            PropertyInfo[] properties = semComponent.GetType().GetProperties();
            IEnumerable<SEMObjectValidationResult> eachResult;
            // The property count only sets the list's starting capacity; the checks below are
            // fixed and do not iterate these properties.
            List<SEMObjectValidationResult> finalResult = new List<SEMObjectValidationResult>(properties.Count());
            if (!TryValidate(adGroup, "AdGroupName", adGroup.AdGroupName, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
            if (!TryValidate(adGroup, "Price", adGroup.Price, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
            if (finalResult.Count > 0)
            {
                result = finalResult;
                return false;
            }
            result = null;
            return true;
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorAdGroup adGroup = semComponent as FenvitorAdGroup;
            if (adGroup == null)
            {
                throw new ArgumentException();
            }
            List<SEMObjectValidationResult> finalResult = new List<SEMObjectValidationResult>(10);

            switch (propertyName)
            {
                case "AdGroupName":
                    string name = propertyValue as string;
                    // Null, empty and whitespace-only names report the empty-name error and skip
                    // the length check, so at most one name error is produced.
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(adGroup, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_GRP_NAME_EMPTY));
                    }
                    // The shared utility checks a length of 1 to 32, and only when no empty-name
                    // error was added.
                    if (finalResult.Count == 0
                        && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(name, 1, 32))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(adGroup, propertyName, SEMObjectErrorType.SEM_ERROR_GRP_NAME_LENGTH_ILLEGAL));
                    }
                    break;
                

                case "Price":
                    // This cast requires the ad group's Parent to be a FenvitorCampaign; any other
                    // parent throws InvalidCastException.
                    var budget = ((FenvitorCampaign)adGroup.Parent).Budget;
                    // Convert.ToSingle turns a null value into 0, which then fails the lower
                    // bound; a value that is not numeric throws instead of producing an error.
                    var price = Convert.ToSingle(propertyValue);
                    // The accepted range is 0.3 to 999.99 inclusive. For example, 0.29 gives the
                    // null-price error and 1000 gives the illegal-price error; the ranges do not
                    // overlap, so at most one of them is added.
                    if (propertyValue == null || price < 0.3f)
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(adGroup, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_PRICE_NULL));
                    }
                    if (propertyValue != null && price > 999.99f)
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(adGroup, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_PRICE_ILLEGAL));
                    }
                    break;
            }
            if (finalResult.Count > 0)
            {
                result = finalResult;
                return false;
            }
            result = null;
            return true;
        }
    }
}
