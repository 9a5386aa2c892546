/*
 * Checks a campaign's Name and Budget fields. The whole-object TryValidate runs the property check
 * on each field and merges their errors. The property overload takes the account from the
 * campaign's Parent and hands off to a static check, which can also be called with an explicit
 * account. Budget must lie between MinBudget and MaxBudget and must not exceed the account's
 * budget when one is set.
 */
using System;
using System.Collections.Generic;
using com.phoenix.v1;
using VeldaBex.SEMObjects;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixCampaignSyntaxValidator : SEMObjectBaseValidator
    {
        #region Campaign Constraint

        /// <summary>
        /// Both bounds are inclusive: 50 and 100000 pass, 49.9 fails.
        /// </summary>
        public const float MaxBudget = 100000;
        public const float MinBudget = 50;

        #endregion


        #region IValidator<SEMObjectComponent> Members

        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {


            result = null;

            #region check type

            PhoenixCampaign campaign = semComponent as PhoenixCampaign;

            #endregion

            #region check all validator result

            IEnumerable<SEMObjectValidationResult> tempResult;

            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(10);

            // Both fields are always checked, so a caller sees every failure at once rather than
            // only the first.
            if (!this.TryValidate(campaign, "Name", campaign.Name, out tempResult))
            {
                errors.AddRange(tempResult);
            }

            if (!this.TryValidate(campaign, "Budget", campaign.Budget, out tempResult))
            {
                errors.AddRange(tempResult);
            }


            if (errors.Count > 0)
            {
                result = errors;
                return false;
            }


            #endregion


            return true;
        }



        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            PhoenixCampaign cam = semComponent as PhoenixCampaign;


            // If Parent is not a PhoenixAccount, account is null and a Budget check throws.
            return TryValidate(cam, propertyName, propertyValue, cam == null ? null : cam.Parent as PhoenixAccount, out result);
        }

        public static bool TryValidate(PhoenixCampaign cam, string propertyName, object propertyValue, PhoenixAccount account, out IEnumerable<SEMObjectValidationResult> result)
        {
            // A campaign is always required, and an account is needed only for Budget.
            if (cam == null || (propertyName == "Budget" && account == null))
            {
                throw new ArgumentException();
            }


            result = null;

            // Property names other than Name and Budget leave result null and pass.
            switch (propertyName)
            {
                case "Name": //text
                    // The length bounds 1 and 30 are handed to the shared text check, which builds
                    // the error list.
                    result = SEMObjectValidationUtility.SimpleValidateTextFieldContainsCN(
                        cam, propertyName, propertyValue, 1, 30);

                    break;


                //  budget 不能超过账户可用预算
                // 特殊情况说明 system 反馈的账户预算可能为负 所以使用下列if 来判断
                case "Budget":
                    // A null value passes. Otherwise the boxed value must be a float, or the
                    // unboxing cast throws. For example, 40 fails the minimum, 120000 fails the
                    // maximum, and with an account budget of 500 a value of 600 fails.
                    if (propertyValue != null && ((float)propertyValue < MinBudget || (float)propertyValue > MaxBudget || (account.Budget.HasValue && (float)propertyValue > account.Budget.Value)))
                    {
                        // This picks the message. With no account budget, or one at least 100000,
                        // the message shows the range 50 to 100000. Otherwise it shows 50 up to
                        // the account budget, so 500 and 600 give "50" and "500".
                        if (!account.Budget.HasValue || account.Budget.Value >= MaxBudget)
                        {
                            result = new SEMObjectValidationError[] { 
                                            new SEMObjectValidationError(
                                                SR.CampaignBudgetError1(MinBudget.ToString(),MaxBudget.ToString()),
                                                cam, propertyName
                                                )
                                    };
                        }
                        else
                        {
                            result = new SEMObjectValidationError[] { 
                                            new SEMObjectValidationError(
                                                SR.CampaignBudgetError2(
                                                MinBudget.ToString(),
                                                account.Budget.ToString()),
                                                cam, propertyName
                                                )
                                    };
                        }
                    }

                    break;

            }

            // True exactly when no error array was built.
            return result == null;
        }

        #endregion


    }
}
