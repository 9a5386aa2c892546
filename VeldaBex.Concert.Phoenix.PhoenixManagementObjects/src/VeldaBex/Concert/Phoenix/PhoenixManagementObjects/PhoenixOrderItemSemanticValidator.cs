/*
 * Checks that an order item's Price is not higher than its parent campaign's Budget. It returns
 * false with the errors when the check fails, and true with a null result when it passes.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixOrderItemSemanticValidator : SEMObjectBaseValidator
    {
        #region IValidator Members

        /// <summary>
        /// semComponent must be a PhoenixOrderItem. Otherwise the "as" cast gives null and the
        /// GetParent call throws.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(10);

            var campaign = (semComponent as PhoenixOrderItem).GetParent<PhoenixCampaign>();

            if (campaign != null)
            {
                // An error is added only if all of these hold: a parent campaign exists, its
                // Budget has a value other than 0, the item is not marked for deletion, its Price
                // has a value, and that Price is greater than the Budget. Example: with a budget
                // of 100, a price of 120 fails, while a price of 100 passes.
                if (campaign.Budget.HasValue)
                {
                    // budget 不为null
                    if (campaign.Budget != 0 && (semComponent as PhoenixOrderItem).LocalStatus != SEMObjectStatus.Delete)
                    {
                        if ((semComponent as PhoenixOrderItem).Price.HasValue)
                        {
                            if ((semComponent as PhoenixOrderItem).Price > campaign.Budget)
                            {
                                errors.Add(SEMObjectValidationUtility.GenerateValidationError(semComponent as PhoenixOrderItem, null, SEMObjectErrorType.PhoenixKeyword_Price_OverCampaignBudget));
                            }
                        }
                    }
                }
            }

            if (errors.Count > 0)
            {
                result = errors;
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The per-property check accepts every value: it always returns true and leaves the result
        /// null.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;


            return true;
        }

        #endregion
    }
}
