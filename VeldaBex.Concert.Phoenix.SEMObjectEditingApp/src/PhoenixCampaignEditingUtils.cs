/*
 * Creates new campaigns with default values and holds two option tables for the campaign editor.
 * One maps creative display style codes 1 and 2 to SR.GetString text; the other maps five campaign
 * status codes to ObjectExtensionUtils.GetCampaignStatus text. CreateCampaign gets its name by
 * passing the default name and GlobalCachedObject.Instance.CurrentAccount to
 * PhoenixObjectEditingUtils.GetUniqueObjectName, so it depends on that cached account as well as
 * on its argument.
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

    public static class PhoenixCampaignEditingUtils
    {
        public const int CAMPAIGN_NAME_MAX_LENGTH = 100;
        public const int CAMAIGN_BUDGET_MAX_LENGTH = 10;
        public const int CAMAPAIGN_PICERATIO_MAX_LENGTH = 5;

        public const string CampaignNameField = "Name";
        public const string CampaignStatusField = "Status";
        public const string CampaignDefaultName = "新建推广计划";

        static PhoenixCampaignEditingUtils()
        {
            // The setters are private, so within this class these tables are assigned only here.
            // Callers can still change their contents, because the properties expose plain
            // Dictionary instances.
            CampaignCreativeDisplayStyleOptions = new Dictionary<int, string>();
            CampaignCreativeDisplayStyleOptions.Add(1, SR.GetString("Common_CreativeDisplayStyleOpt"));
            CampaignCreativeDisplayStyleOptions.Add(2, SR.GetString("Common_CreativeDisplayStyleLoop"));

            CampaignStatusOptions = new Dictionary<int, string>();
            CampaignStatusOptions.Add((int)PCampaignStatus.Active, ObjectExtensionUtils.GetCampaignStatus((int)PCampaignStatus.Active));
            // All is offered here alongside the concrete states Active, Deleted, InActive and
            // OutDated.
            CampaignStatusOptions.Add((int)PCampaignStatus.All, ObjectExtensionUtils.GetCampaignStatus((int)PCampaignStatus.All));
            CampaignStatusOptions.Add((int)PCampaignStatus.Deleted, ObjectExtensionUtils.GetCampaignStatus((int)PCampaignStatus.Deleted));
            CampaignStatusOptions.Add((int)PCampaignStatus.InActive, ObjectExtensionUtils.GetCampaignStatus((int)PCampaignStatus.InActive));
            CampaignStatusOptions.Add((int)PCampaignStatus.OutDated, ObjectExtensionUtils.GetCampaignStatus((int)PCampaignStatus.OutDated));
        }

        public static Dictionary<int, string> CampaignStatusOptions { get; private set; }

        public static Dictionary<int, string> CampaignCreativeDisplayStyleOptions { get; private set; }

        /// <summary>
        /// A new campaign is attached to the given parent, unpaused, Active, with ShowProb 1 and
        /// PriceRatio 1.
        /// </summary>
        public static PhoenixCampaign CreateCampaign(SEMObjectBase parent)
        {
            PhoenixCampaign campaign = new PhoenixCampaign();
            campaign.Parent = parent;
            campaign.Pause = false;
            campaign.ShowProb = 1;
            campaign.Status = (int)PCampaignStatus.Active;
            campaign.PriceRatio = 1f;
            // The name is derived from the cached current account, not from parent, so a parent
            // other than the current account does not affect the generated name.
            campaign.Name = PhoenixObjectEditingUtils.GetUniqueObjectName(GlobalCachedObject.Instance.CurrentAccount, CampaignDefaultName);

            return campaign;
        }
    }
}
