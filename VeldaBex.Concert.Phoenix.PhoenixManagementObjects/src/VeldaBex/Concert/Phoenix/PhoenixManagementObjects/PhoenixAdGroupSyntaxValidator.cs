/*
 * Checks ad-group fields. The whole-object overload runs the property overload for Name and
 * MaxPrice and merges any errors, while the property overload validates one named value. Deleted
 * ad groups are not checked. Each overload returns false with errors in result, or true with
 * result left null.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAdGroupSyntaxValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            PhoenixAdGroup adgroup = semComponent as PhoenixAdGroup;
            IEnumerable<SEMObjectValidationResult> validationResult;
            List<SEMObjectValidationResult> fullValidationResult = new List<SEMObjectValidationResult>(10);

            if (adgroup.LocalStatus != SEMObjectStatus.Deleted)
            {
                // validationResult is reused for both calls. AddRange runs only on failure, when
                // the variable holds the errors from that call.
                if (!TryValidate(adgroup, "Name", adgroup.Name, out validationResult))
                    fullValidationResult.AddRange(validationResult);
                
                if (!TryValidate(adgroup, "MaxPrice", adgroup.MaxPrice, out validationResult))
                    fullValidationResult.AddRange(validationResult);
            }
            if (fullValidationResult.Count > 0)
            {
                result = fullValidationResult;
                return false;
            }
            return true;
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            PhoenixAdGroup adgroup = semComponent as PhoenixAdGroup;
            // Anything that is not a PhoenixAdGroup, including null, is rejected with
            // ArgumentException.
            if (adgroup == null)
            {
                throw new ArgumentException();
            }

            switch (propertyName)
            {
                case "Name":
                    string name = propertyValue as string;
                    // A null or empty name reports only AdGroupNameIsEmpty, because the length
                    // check below runs just when result is still null.
                    if (string.IsNullOrEmpty(name))
                    {
                        result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(adgroup, propertyName, SEMObjectErrorType.AdGroupNameIsEmpty) };
                    }
                    // CheckTextFieldLengthContainsCN is given bounds of 1 and 30. Failing it
                    // reports AdGroupNameIsTooLong.
                    if (result == null && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(name,1,30))
                    {
                        result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(adgroup, propertyName, SEMObjectErrorType.AdGroupNameIsTooLong) };
                    }
                    break;
                case "MaxPrice":
                    if (propertyValue != null)
                    {
                        float maxPrice = System.Convert.ToSingle(propertyValue);
                        // The valid range is 0.01 to 999.99 inclusive: 0.01 passes, while 0.005
                        // and 1000 fail. Too-large values also use the
                        // AdGroupMaxPriceIsLessThanZero error type.
                        if (maxPrice < 0.01f || maxPrice > 999.99f)
                        {
                            result = new SEMObjectValidationResult[] { SEMObjectValidationUtility.GenerateValidationError(adgroup, propertyName, SEMObjectErrorType.AdGroupMaxPriceIsLessThanZero) };
                        }
                    }
                    else
                    {
                        // A null price gets the same error as an out-of-range one.
                        result = new SEMObjectValidationResult[] { SEMObjectValidationUtility.GenerateValidationError(adgroup, propertyName, SEMObjectErrorType.AdGroupMaxPriceIsLessThanZero) };
                    }
                    break;
            }

            // Property names other than Name and MaxPrice fall through the switch and pass.
            if (result == null)
                return true;
            else
                return false;
        }
    }
}
