/*
 * Creates new campaigns with default settings and holds display-text lookups for campaign status
 * and for the on/off pause state. CreateCampaign attaches the campaign to the given parent. It
 * picks the campaign's unique name against the current account held by GlobalCachedObject, so the
 * name depends on that cached account rather than on the parent. The static constructor fills
 * CampaignStatusOptions with six statuses, labelled through ObjectExtensionUtils, and fills Pause
 * with two fixed labels.
 */
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.StringManagement.Fenvitor;
using System.Collections.Generic;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils
{
    public static class FenvitorCampaignEditingUtils
    {
        public const int CAMPAIGN_NAME_MAX_LENGTH = 100;
        public const int CAMAIGN_BUDGET_MAX_LENGTH = 8;
        public const string CampaignNameField = "Name";
        public const string CampaignStatusField = "Status";
        /// <summary>
        /// Base name passed to GetUniqueObjectName each time a campaign is created.
        /// </summary>
        public const string CampaignDefaultName = "新建推广计划";

        /// <summary>
        /// Runs once before first use; both dictionaries are filled here, and their private setters
        /// keep other code from replacing them.
        /// </summary>
        static FenvitorCampaignEditingUtils()
        {
            CampaignStatusOptions = new Dictionary<FenvitorCampaignStatus, string>();
            CampaignStatusOptions.Add(FenvitorCampaignStatus.Ok, ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Ok));
            CampaignStatusOptions.Add(FenvitorCampaignStatus.EffectRatioInsufficient, ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.EffectRatioInsufficient)); 
            CampaignStatusOptions.Add(FenvitorCampaignStatus.WithdrawalOfFunds, ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.WithdrawalOfFunds));
            CampaignStatusOptions.Add(FenvitorCampaignStatus.DailyBudgetTwoTimes, ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.DailyBudgetTwoTimes));
            CampaignStatusOptions.Add(FenvitorCampaignStatus.Audit, ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Audit));
            CampaignStatusOptions.Add(FenvitorCampaignStatus.Pause, ObjectExtensionUtils.GetCampaignStatus(FenvitorCampaignStatus.Pause));

            // Keyed by FenvitorObjectStatus, not FenvitorCampaignStatus; only Ok and Pause have a
            // label.
            Pause = new Dictionary<FenvitorObjectStatus, string>();
            Pause.Add(FenvitorObjectStatus.Ok, "启用");
            Pause.Add(FenvitorObjectStatus.Pause, "暂停");
        }

        /// <summary>
        /// Creates an new instance of the FenvitorCampaign class and initializes its properties.
        /// </summary>
        /// <param name="parent">Parent object of the new campaign.</param>
        /// <returns>
        /// The new instance.
        /// </returns>
        public static FenvitorCampaign CreateCampaign(SEMObjectBase parent)
        {
            var campaign = new FenvitorCampaign();
            campaign.Parent = parent;
            campaign.Pause = false;
            campaign.Status = FenvitorCampaignStatus.Ok;
            campaign.Schedules = FenvitorObjectEditingUtils.DefaultSchedules;
            // Uniqueness is checked against GlobalCachedObject.Instance.CurrentAccount, not
            // against parent, even when a parent is given.
            campaign.Name = FenvitorObjectEditingUtils.GetUniqueObjectName(GlobalCachedObject.Instance.CurrentAccount, CampaignDefaultName);
            // Regions starts as a one-element array holding 0.
            campaign.Regions = new[] { 0 };
            return campaign;
        }

        public static Dictionary<int, string> CampaignCreativeDisplayStyleOptions { get; private set; }
        public static Dictionary<FenvitorCampaignStatus, string> CampaignStatusOptions { get; private set; }
        public static Dictionary<FenvitorObjectStatus, string> Pause { get; private set; }
    }
}
