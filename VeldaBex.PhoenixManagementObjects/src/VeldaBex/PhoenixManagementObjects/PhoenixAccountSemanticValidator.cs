/*
 * Semantic check for accounts. The whole-object overload rejects an account with more than 100
 * campaigns, and the per-property overload accepts every value.
 */
namespace VeldaBex.PhoenixManagementObjects
{
    using System.Collections.Generic;

    using VeldaBex.SEMObjects;

    public class PhoenixAccountSemanticValidator : SEMObjectBaseValidator
    {
        #region Constructors and Destructors

        public PhoenixAccountSemanticValidator()
            : base()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// semComponent is cast with as and used at once, so it must be a PhoenixAccount. Exactly
        /// 100 campaigns passes with a null result. With 101 campaigns, one
        /// SEMObjectValidationError carrying SR.AccountCampaignCountError is returned and the
        /// method returns false.
        /// </summary>
        public override bool TryValidate(
            SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            var results = new List<SEMObjectValidationResult>(10);
            var account = semComponent as PhoenixAccount;
            if (account.Campaigns.Count > 100)
            {
                results.Add(
                    new SEMObjectValidationError(
                        SR.AccountCampaignCountError, semComponent, null));
            }

            if (results.Count > 0)
            {
                result = results;
                return false;
            }

            return true;
        }

        /// <summary>
        /// No per-property rules: every property and value passes with a null result.
        /// </summary>
        public override bool TryValidate(
            SEMObjectComponent semComponent, 
            string propertyName, 
            object propertyValue, 
            out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }

        #endregion
    }
}
