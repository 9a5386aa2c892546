/*
 * Checks a Phoenix ad group's Name and MaxPrice, collecting every failure instead of stopping at
 * the first. The whole-object TryValidate calls the per-property overload, which finds the parent
 * campaign and passes it to the static TryValidate that holds the rules; each returns true when no
 * result was produced.
 */
using System;
using System.Collections.Generic;
using VeldaBex.SEMObjects;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixAdGroupSyntaxValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Fixed bounds for MaxPrice, which the parent campaign's budget can lower further when one
        /// is set.
        /// </summary>
        public const float MaxBudget = 999.99F;
        public const float MinBudget = 0.01F;


        public PhoenixAdGroupSyntaxValidator()
            : base()
        {
        }

        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            PhoenixAdGroup adGroup = semComponent as PhoenixAdGroup;
            IEnumerable<SEMObjectValidationResult> subResult;
            List<SEMObjectValidationResult> validateResult = new List<SEMObjectValidationResult>(10);

            // Only the exact flag combination Remove|Changed skips validation; an object with more
            // flags set alongside those two is still checked.
            if (adGroup.LocalStatus != (SEMObjectStatus.Remove | SEMObjectStatus.Changed)) //过滤removed状态的数据
            {
                //Validate Name
                if (!this.TryValidate(adGroup, PhoenixAdGroupProperty.Name.ToString(), adGroup.Name, out subResult))
                    validateResult.AddRange(subResult);

                //Validate MaxPrice
                if (!this.TryValidate(adGroup, PhoenixAdGroupProperty.MaxPrice.ToString(), adGroup.MaxPrice, out subResult))
                    validateResult.AddRange(subResult);
            }

            if (validateResult.Count > 0)
            {
                result = validateResult;
                return false;
            }

            return true;
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            PhoenixAdGroup adGroup = semComponent as PhoenixAdGroup;
            return TryValidate(adGroup, propertyName, propertyValue, adGroup == null ? null : adGroup.Parent as PhoenixCampaign, out result);

        }

        public static bool TryValidate(PhoenixAdGroup adGroup, string propertyName, object propertyValue, PhoenixCampaign campaign, out IEnumerable<SEMObjectValidationResult> result)
        {
            
            // MaxPrice needs the campaign for its budget cap, so a missing campaign is rejected
            // here only for that property.
            if (adGroup == null || (campaign == null && propertyName == PhoenixAdGroupProperty.MaxPrice.ToString()))
                throw new ArgumentException();

            result = null;
            float maxPrice;

            switch (propertyName)
            {
                case "Name":
                    // The helper is given a length range of 1 to 30 for the name.
                    result = SEMObjectValidationUtility.SimpleValidateTextFieldContainsCN(adGroup, propertyName, propertyValue, 1, 30);
                    break;
                case "MaxPrice":
                    // Null, below 0.01, above 999.99 or above the campaign budget fails: with a
                    // budget of 50, a MaxPrice of 60 fails while 40 passes.
                    if ((propertyValue == null) || ((maxPrice = (float)propertyValue) < MinBudget || maxPrice > MaxBudget || (campaign.Budget != null && maxPrice > campaign.Budget.Value)))
                    {
                        // The message names the tighter upper limit: the fixed 999.99 when there
                        // is no budget or it is at least 999.99, otherwise the budget, so a budget
                        // of 50 reports 0.01 to 50.
                        if (campaign.Budget == null || campaign.Budget.Value >= MaxBudget) 
                            result = new SEMObjectValidationResult[] { new SEMObjectValidationError(SR.AdGroupMaxPriceError1(MinBudget.ToString(), MaxBudget.ToString())) };
                        else
                            result = new SEMObjectValidationResult[] { new SEMObjectValidationError(SR.AdGroupMaxPriceError2(MinBudget.ToString(), campaign.Budget.ToString())) };
                    }
                    break;
            }
            // Property names other than Name and MaxPrice produce no result and therefore pass.
            return result == null;
        }
    }
}
