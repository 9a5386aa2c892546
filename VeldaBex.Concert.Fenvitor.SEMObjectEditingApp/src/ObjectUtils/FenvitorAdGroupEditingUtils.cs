/*
 * Builds new ad group objects with default values for editing and keeps a lookup from ad group
 * status to display text. The parameterless CreateAdGroup sets the defaults. The overload taking a
 * campaign calls it first and then, for a non-null campaign, attaches the group, copies the
 * account id and replaces the name with one from GetUniqueObjectName. The static constructor fills
 * AdGroupStatusOptions once, before the class is first used.
 */
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.StringManagement.Fenvitor;


using System.Collections.Generic;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils
{
    class FenvitorAdGroupEditingUtils
    {
        public const int NAME_MAX_LENGTH = 100;
        public const int PRICE_MAX_LENGTH = 10;
        public const string AdGroupNameField = "Name";
        /// <summary>
        /// Base name for new ad groups; when a parent campaign is given, GetUniqueObjectName
        /// receives it together with that campaign.
        /// </summary>
        public const string AdGroupDefaultName = "新建推广组";

        public static FenvitorAdGroup CreateAdGroup(FenvitorCampaign parentCampaign)
        {
            var adGroup = CreateAdGroup();

            // With a null campaign the group keeps every default from CreateAdGroup(): no parent,
            // AccountId left unset and the plain default name.
            if (parentCampaign != null)
            {
                adGroup.ParentCampaign = parentCampaign;
                adGroup.AccountId = parentCampaign.AccountId;
                // The name is chosen by GetUniqueObjectName from this campaign and
                // AdGroupDefaultName, replacing the name CreateAdGroup() set.
                adGroup.Name = FenvitorObjectEditingUtils.GetUniqueObjectName(parentCampaign, AdGroupDefaultName);
            }

            return adGroup;
        }

        /// <summary>
        /// Runs once before the first member access. Only Ok, Deleted and Invalid get entries, each
        /// labelled by ObjectExtensionUtils.GetAdGroupStatus, so any other status has no entry.
        /// </summary>
        static FenvitorAdGroupEditingUtils()
        {
            AdGroupStatusOptions = new Dictionary<FenvitorAdGroupStatus, string>();
            AdGroupStatusOptions.Add(FenvitorAdGroupStatus.Ok, ObjectExtensionUtils.GetAdGroupStatus(FenvitorAdGroupStatus.Ok));
            AdGroupStatusOptions.Add(FenvitorAdGroupStatus.Deleted, ObjectExtensionUtils.GetAdGroupStatus(FenvitorAdGroupStatus.Deleted));
            AdGroupStatusOptions.Add(FenvitorAdGroupStatus.Invalid, ObjectExtensionUtils.GetAdGroupStatus(FenvitorAdGroupStatus.Invalid));
        }

        /// <summary>
        /// Creates an new instance of the FenvitorAdGroup class and initializes its properties.
        /// </summary>
        /// <returns>
        /// The new instance.
        /// </returns>
        public static FenvitorAdGroup CreateAdGroup()
        {
            var adGroup = new FenvitorAdGroup();
            adGroup.Name = SR.GetString("AdGroupEditing_AdGroupName");
            adGroup.Pause = false;
            adGroup.Status = FenvitorAdGroupStatus.Ok;
            // Every new group starts with a price of 0.3, unpaused, with status Ok.
            adGroup.Price = 0.3;
            adGroup.Name = FenvitorAdGroupEditingUtils.AdGroupDefaultName;
            return adGroup;
        }

        /// <summary>
        /// The setter is private, so only the static constructor assigns it, but callers can still
        /// add or remove entries on the returned dictionary.
        /// </summary>
        public static Dictionary<FenvitorAdGroupStatus, string> AdGroupStatusOptions { get; private set; }
    }
}
