/*
 * Applies one semantic rule to a campaign: it may hold at most 1000 ad groups, so 1000 passes and
 * 1001 reports one error. The per-property overload checks nothing and always succeeds.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public sealed class FenvitorCampaignSemanticValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorCampaign campaign = semComponent as FenvitorCampaign;
            if (campaign == null)
            {
                throw new ArgumentException();
            }

            List<SEMObjectValidationResult> finalResult = new List<SEMObjectValidationResult>(10);

            if (campaign.AdGroups.Count > 1000)
            {
                // The error is attached to the campaign as a whole, so the property name is null.
                finalResult.Add(SEMObjectValidationUtility.GenerateValidationError(campaign, null, SEMObjectErrorType.FENVITOR_SEM_ERROR_CAMPAIGN_MORE_THAN_CRITERION));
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
            // No property-level semantic rules exist, so every property passes with a null result.
            result = null;
            return true;
        }
    }
}
