/*
 * Checks limits on a whole ad group that is not marked deleted: it may hold at most 5000 keywords
 * and 50 ads, counting only children that are not marked deleted. Errors are collected and
 * returned through result along with false. On success, result stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;


namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAdGroupSemanticValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            List<SEMObjectValidationResult> validationResult = new List<SEMObjectValidationResult>(10);
            PhoenixAdGroup adgroup = semComponent as PhoenixAdGroup;
            if (adgroup.LocalStatus != SEMObjectStatus.Deleted)
            {
                int kwCount = adgroup.Keywords.Count(item => item.LocalStatus != SEMObjectStatus.Deleted);
                // The test is strictly greater than: 5000 live keywords pass and 5001 fail. The ad
                // check below works the same way with 50.
                if (kwCount > 5000)
                {
                    validationResult.Add(SEMObjectValidationUtility.GenerateValidationError(adgroup, null,SEMObjectErrorType.AdGroupMaxNumberOfKeywords));
                }
                int adCount = adgroup.Ads.Count(ad => ad.LocalStatus != SEMObjectStatus.Deleted);
                if (adCount > 50)
                {
                    validationResult.Add(SEMObjectValidationUtility.GenerateValidationError(adgroup, null,SEMObjectErrorType.AdGroupMaxNumberOfAds));
                }
            }
            if (validationResult.Count > 0)
            {
                result = validationResult;
                return false;
            }
            return true;
        }

        /// <summary>
        /// No property-level checks are done here. This overload always reports success and leaves
        /// result null.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }
    }
}
