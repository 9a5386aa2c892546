/*
 * Checks whole-campaign rules that no single field shows. A campaign marked deleted fails
 * outright, and one with more than 1000 non-deleted ad groups gets an error. Checks on single
 * properties accept everything.
 */
using System;
using System.Collections.Generic;
using VeldaBex.SEMObjects;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixCampaignSemanticValidator : SEMObjectBaseValidator
    {
        #region IValidator<SEMObjectComponent> Members

        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(10);


            PhoenixCampaign campaign = semComponent as PhoenixCampaign;
            // A deleted campaign returns false while result stays null, so callers get a failure
            // with no error list.
            if ((campaign.LocalStatus & SEMObjectStatus.Deleted) == SEMObjectStatus.Deleted)
            {
                return false;
            }

            // Deleted ad groups are left out of the count, so 1000 live groups pass and 1001 fail
            // however many deleted ones exist.
            if (System.Linq.Enumerable.Count(campaign.AdGroups,
                item => (item.LocalStatus & SEMObjectStatus.Deleted) != SEMObjectStatus.Deleted) > 1000)
            {
                errors.Add(new SEMObjectValidationError(SR.CampaignAdgroupCountError, semComponent));
            }



            if (errors.Count > 0)
            {
                result = errors;
                return false;
            }


            return true;
        }

        /// <summary>
        /// Every property and value is accepted and no result list is built.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;




            return true;


        }

        #endregion
    }
}
