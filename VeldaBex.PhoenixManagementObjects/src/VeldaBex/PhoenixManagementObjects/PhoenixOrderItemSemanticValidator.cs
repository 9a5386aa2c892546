/*
 * Checks an order item's price against the budgets of its ancestor account and campaign. Exceeding
 * the account budget returns at once with that single error. Exceeding the campaign budget adds an
 * error and returns false at the end. The per-property overload accepts everything, so budgets are
 * checked only in whole-object validation.
 */
using System.Collections.Generic;
using VeldaBex.SEMObjects;
using com.phoenix.v1;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixOrderItemSemanticValidator : SEMObjectBaseValidator
    {
        public PhoenixOrderItemSemanticValidator()
        {
        }

        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            var results = new List<SEMObjectValidationResult>(10);
            PhoenixOrderItem keywordObj = semComponent as PhoenixOrderItem;
            PhoenixAccount account = keywordObj.GetParent<PhoenixAccount>();
            if (account.Budget != null)
            {
                // A nullable > comparison is false when either side is null. For example, price
                // 3.0 against budget 2.5 produces the error, and 2.5 against 2.5 does not.
                if (keywordObj.Price > account.Budget && keywordObj.Price != null && account.Budget != null)
                {
                    results.Add(new SEMObjectValidationError(SR.KeywordPriceError4(account.Budget.ToString())) { });
                    result = results;
                    return false;
                }
            }
            PhoenixCampaign campaign = keywordObj.GetParent<PhoenixCampaign>();
            if (campaign.Budget != null)
            {
                if (keywordObj.Price > campaign.Budget && keywordObj.Price != null && campaign.Budget != null)
                {
                    results.Add(new SEMObjectValidationError(SR.KeywordPriceError1(campaign.Budget.ToString())) { });
                }
            }
            if (results.Count > 0)
            {
                result = results;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts every property unconditionally, with no results.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }
    }
}
