/*
 * Checks a Phoenix ad group against its limits: groups pending removal are skipped, and otherwise
 * one error is collected for each broken rule (keyword count, ad count, max price against the
 * parent account budget). The whole-object overload returns false with every error found, while
 * the property overload accepts any value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.SEMObjects;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixAdGroupSemanticValidator : SEMObjectBaseValidator
    {
        public PhoenixAdGroupSemanticValidator()
            : base()
        {
        }

        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            List<SEMObjectValidationResult> validateResult = new List<SEMObjectValidationResult>(10);
            PhoenixAdGroup adGroup = semComponent as PhoenixAdGroup;

            // Remove and Changed set together mark a pending removal, so no checks run and result
            // stays null.
            if ((adGroup.LocalStatus & (SEMObjectStatus.Remove | SEMObjectStatus.Changed)) == (SEMObjectStatus.Remove | SEMObjectStatus.Changed))
                return true;

            //Validate Keywords Count
            if (adGroup.Keywords.Count(item => item.IsServerDeleted == false && (item.LocalStatus & (SEMObjectStatus.Remove | SEMObjectStatus.Changed)) != (SEMObjectStatus.Remove | SEMObjectStatus.Changed)) > 5000)
                validateResult.Add(new SEMObjectValidationError(SR.AdGroupKeywordCountError, semComponent));            

            //Validate Ads Count
            if (adGroup.Ads.Count(item => item.IsServerDeleted == false && (item.LocalStatus & (SEMObjectStatus.Remove | SEMObjectStatus.Changed)) != (SEMObjectStatus.Remove | SEMObjectStatus.Changed)) > 50)
                validateResult.Add(new SEMObjectValidationError(SR.AdGroupAdCountError, semComponent));

            //Validate AdGroup MaxPrice < Account Budget
            if (adGroup.ParentCampaign.ParentAccount.Budget != null && adGroup.MaxPrice > adGroup.ParentCampaign.ParentAccount.Budget && adGroup.MaxPrice != null && adGroup.ParentCampaign.ParentAccount.Budget != null)
                validateResult.Add(new SEMObjectValidationError(SR.AdGroupMaxPriceError3(adGroup.ParentCampaign.ParentAccount.Budget.ToString()), semComponent));

            // No check stops the others, so result carries every failure; a null result means the
            // group passed.
            if (validateResult.Count > 0)
            {
                result = validateResult;
                return false;
            }

            return true;
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            return true;
        }


    }
}
