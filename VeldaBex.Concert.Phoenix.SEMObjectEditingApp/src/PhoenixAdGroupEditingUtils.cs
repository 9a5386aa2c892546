/*
 * Supplies defaults for new ad groups: name and price length limits, a zero default price, and a
 * table of three status codes to text from ObjectExtensionUtils.GetAdGroupStatus. The
 * campaign-aware CreateAdGroup first calls the plain factory, then links the new group to its
 * campaign and account.
 */
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    using System.Collections.Generic;

    using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
    using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
    using VeldaBex.Concert.SEMObjectEditing;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.StringManagement.Phoenix;

    public static class PhoenixAdGroupEditingUtils
    {
        public const int NAME_MAX_LENGTH = 100;
        public const int PRICE_MAX_LENGTH = 10;

        public const int DEFAULT_PRICE = 0;

        private static readonly Dictionary<int, string> adGroupStatusOptions;

        static PhoenixAdGroupEditingUtils()
        {
            adGroupStatusOptions = new Dictionary<int, string>();
            // The keys are enum values cast to int. Only Active, Deleted and InActive are offered
            // as choices.
            adGroupStatusOptions.Add((int)PAdGroupStatus.Active, ObjectExtensionUtils.GetAdGroupStatus((int)PAdGroupStatus.Active));
            adGroupStatusOptions.Add((int)PAdGroupStatus.Deleted, ObjectExtensionUtils.GetAdGroupStatus((int)PAdGroupStatus.Deleted));
            adGroupStatusOptions.Add((int)PAdGroupStatus.InActive, ObjectExtensionUtils.GetAdGroupStatus((int)PAdGroupStatus.InActive));
        }

        public static PhoenixAdGroup CreateAdGroup()
        {
            PhoenixAdGroup adGroup = new PhoenixAdGroup();
            adGroup.Name = string.Empty;
            adGroup.Pause = false;
            // A new group starts with an empty name, unpaused, and Active.
            adGroup.Status = (int)PAdGroupStatus.Active;
            return adGroup;
        }

        public static PhoenixAdGroup CreateAdGroup(PhoenixCampaign parentCampaign)
        {
            var adGroup = CreateAdGroup();
            // With a null campaign, the result is exactly the plain factory's output, with no
            // ParentCampaign and no AccountId.
            if (parentCampaign != null)
            {
                adGroup.ParentCampaign = parentCampaign;
                // The account id is copied from the campaign so the new group is tied to the same
                // account as its parent.
                adGroup.AccountId = parentCampaign.AccountId;
            }

            return adGroup;
        }

        public static IDictionary<int, string> AdGroupStatusOptions { get { return adGroupStatusOptions; } }
    }
}
