/*
 * Checks the syntax of a campaign's name, budget and start date. The whole-object overload calls
 * the per-property overload once per field and gathers all reported errors. The per-property
 * overload switches on the name, returns false with its errors or true with a null result, and
 * ignores names it does not know. The start-date rule reads both dates from the campaign itself
 * rather than from the passed value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public sealed class FenvitorCampaignSyntaxValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorCampaign campaign = semComponent as FenvitorCampaign;
            if (campaign == null)
            {
                throw new ArgumentException();
            }
            PropertyInfo[] properties = semComponent.GetType().GetProperties();
            IEnumerable<SEMObjectValidationResult> eachResult;
            // The capacity comes from the property count, but only the three fields below are
            // checked.
            List<SEMObjectValidationResult> finalResult = new List<SEMObjectValidationResult>(properties.Count());
            if (!TryValidate(campaign, "CampaignName", campaign.CampaignName, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
            if (!TryValidate(campaign, "Budget", campaign.Budget, out eachResult))
            {
                finalResult.AddRange(eachResult);
            }
            if (!TryValidate(campaign, "StartDate", campaign.StartDate, out eachResult))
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
            FenvitorCampaign campaign = semComponent as FenvitorCampaign;
            if (campaign == null)
            {
                throw new ArgumentException();
            }

            List<SEMObjectValidationResult> finalResult = new List<SEMObjectValidationResult>(10);

            switch (propertyName)
            {
                case "CampaignName":
                    var name = propertyValue as string;
                    // A blank name yields only the empty-name error; the 1 to 32 length check runs
                    // only when that error was not added.
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_CAMP_NAME_EMPTY));
                    }
                    if (finalResult.Count == 0
                        && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(name, 1, 32))
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.SEM_ERROR_CAMP_NAME_LENGTH_ILLEGAL));
                    }
                    break;
                case "Budget":
                    // A null or zero budget passes without checks, so the parent account cast
                    // below is reached only for nonzero values.
                    if (propertyValue == null)
                    {
                        break;
                    }
                    var budget = Convert.ToDouble(propertyValue);
                    if (budget == 0)
                    {
                        break;
                    }
                    // The cast requires the campaign's Parent to be a FenvitorAccount, or it throws.
                    var accountBudget = ((FenvitorAccount)campaign.Parent).Budget;
                    // Valid budgets run from 30 up to but not including 1000000. For example,
                    // 29.99 or any negative value gives the low-budget error and 1000000 gives the
                    // high-budget error; the two can never both fire.
                    if (budget < 30)
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_BUDGET_ILLEGAL));
                    }
                    if (budget >= 1000000)
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_BUDGET_ILLEGAL_RIGHT));
                    }
                    break;

                case "StartDate":
                    // An end date of DateTime.MinValue counts as unset, so only a start strictly
                    // after a real end date is an error. A start one day after the end fails, and
                    // equal dates pass.
                    if (campaign.StartDate != null && campaign.EndDate != null
                        && campaign.StartDate > campaign.EndDate
                        && campaign.EndDate != DateTime.MinValue)
                    {
                        finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.FENVITOR_SEM_ERROR_CAMP_ENDDATE_EXPIRED_IN_ADD));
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
