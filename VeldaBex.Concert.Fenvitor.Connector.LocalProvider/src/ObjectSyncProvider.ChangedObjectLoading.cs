/*
 * Gathers the ads, sublink ads, keywords, ad groups and campaigns that match the upload-status
 * filter for one account, scoped by the operation level, and stores them in uploadObject keyed by
 * detail type. Loading runs bottom-up: children are fetched first, their parent IDs feed the ad
 * group query, and the loaded ad groups' parent IDs feed the campaign query. One filter object is
 * reused, with its detail type switched before each fetch. Finally each campaign's ad group list
 * is rebuilt from the stored ad groups, and each ad group's Parent is pointed back at its
 * campaign.
 */
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        /// <summary>
        /// Static, so every ObjectSyncProvider instance and every call shares this flag and the
        /// collections below.
        /// </summary>
        private static bool isDownloadJob = true;
        private static Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>> invalidObjects = new Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>();
        private static List<JobDetailLine2> jobDetailLines = new List<JobDetailLine2>();
        private static JobDetails jobDetail = new JobDetails();

        private void OnLoadChangedObject(long accountId, SEMObjectType operateLevel, IEnumerable<long> campaignIds, IEnumerable<long> adgroupIds)
        {
            // The detail type given here is replaced before every fetch, so it only matters if no
            // level branch runs.
            SEMObjectFilter condition = new SEMObjectFilter(uploadStatusFilter, SEMObjectDetailType.VeldaBexAccountReference);
            // External filter clauses are combined with OR rather than AND.
            condition.ObjectFilter.ExternalLogicalOperator = FilterLogicalOperator.Or;

            // Empty defaults mean an operateLevel matching none of the three branches still stores
            // five empty collections, and the linking loop does nothing.
            IEnumerable<SEMCampaignBase> campaigns = new SEMCampaignBase[] { };
            IEnumerable<SEMAdGroupBase> adGroups = new SEMAdGroupBase[] { };
            IEnumerable<SEMAdBase> ads = new SEMAdBase[] { };
            IEnumerable<SEMAdBase> sublinkads = new SEMAdBase[] { };
            IEnumerable<SEMOrderItemBase> keywords = new SEMOrderItemBase[] { };
            IEnumerable<long> adgroupId = new long[] { };
            IEnumerable<long> campaignId = new long[] { };

            // The scope argument is null at this level, so the fetches cover the whole account.
            if (operateLevel == SEMObjectType.TranslationAccount)
            {
                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexAdReference;
                ads = objectsProvider.GetAds(accountId, null, SEMObjectType.TranslationAccount, condition);

                condition.ObjectDetailType = SEMObjectDetailType.QHSublinkAdReference;
                sublinkads = objectsProvider.GetSublinkAds(accountId, null, SEMObjectType.TranslationAccount, condition);

                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexOrderItemReference;
                keywords = objectsProvider.GetKeywords(accountId, null, SEMObjectType.TranslationAccount, condition);

                // Union already drops duplicates, so parents {5,5,7} from ads, {7,9} from keywords
                // and none from sublink ads give {5,7,9}. The query is deferred and is only
                // enumerated when GetUploadAdGroups reads it.
                adgroupId = ads.Select(obj => obj.ParentID).Distinct().Union(keywords.Select(obj => obj.ParentID).Distinct()).Union(sublinkads.Select(obj => obj.ParentID).Distinct()).Distinct();
                
                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexAdGroupReference;
                // The parent IDs collected above are passed with the filter, which is why the
                // child objects must be loaded before the ad groups.
                adGroups = objectsProvider.GetUploadAdGroups(accountId, null, SEMObjectType.TranslationAccount, condition, adgroupId);

                // Campaign IDs come from the ad groups just loaded, so campaigns must be fetched
                // last.
                campaignId = adGroups.Select(obj => obj.ParentID).Distinct();

                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexCampaignReference;
                campaigns = objectsProvider.GetUploadCampaigns(accountId, null,SEMObjectType.TranslationAccount, condition, campaignId);
            }
            // Here the fetches are scoped by the caller's campaignIds.
            if (operateLevel == SEMObjectType.VeldaBexSEMAccount)
            {
                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexAdReference;
                ads = objectsProvider.GetAds(accountId, campaignIds, SEMObjectType.VeldaBexSEMAccount, condition);

                condition.ObjectDetailType = SEMObjectDetailType.QHSublinkAdReference;
                sublinkads = objectsProvider.GetSublinkAds(accountId, campaignIds, SEMObjectType.VeldaBexSEMAccount, condition);

                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexOrderItemReference;
                keywords = objectsProvider.GetKeywords(accountId, campaignIds, SEMObjectType.VeldaBexSEMAccount, condition);

                adgroupId = ads.Select(obj => obj.ParentID).Distinct().Union(keywords.Select(obj => obj.ParentID).Distinct()).Union(sublinkads.Select(obj => obj.ParentID).Distinct()).Distinct();

                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexAdGroupReference;
                adGroups = objectsProvider.GetUploadAdGroups(accountId, campaignIds, SEMObjectType.VeldaBexSEMAccount, condition, adgroupId);

                campaignId = adGroups.Select(obj => obj.ParentID).Distinct();

                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexCampaignReference;
                campaigns = objectsProvider.GetUploadCampaigns(accountId, campaignIds, SEMObjectType.VeldaBexSEMAccount, condition, campaignId);
            }
            else if (operateLevel == SEMObjectType.VeldaBexCampaign)
            {
                // At campaign level the scope list passed to the child fetches is adgroupIds.
                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexAdReference;
                ads = objectsProvider.GetAds(accountId, adgroupIds, SEMObjectType.VeldaBexCampaign, condition);

                condition.ObjectDetailType = SEMObjectDetailType.QHSublinkAdReference;
                sublinkads = objectsProvider.GetSublinkAds(accountId, adgroupIds, SEMObjectType.VeldaBexCampaign, condition);

                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexOrderItemReference;
                keywords = objectsProvider.GetKeywords(accountId, adgroupIds, SEMObjectType.VeldaBexCampaign, condition);

                adgroupId = ads.Select(obj => obj.ParentID).Distinct().Union(keywords.Select(obj => obj.ParentID).Distinct()).Union(sublinkads.Select(obj => obj.ParentID).Distinct()).Distinct();
                
                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexAdGroupReference;
                adGroups = objectsProvider.GetUploadAdGroups(accountId, adgroupIds, SEMObjectType.VeldaBexCampaign, condition, adgroupId);

                campaignId = adGroups.Select(obj => obj.ParentID).Distinct();

                condition.ObjectDetailType = SEMObjectDetailType.VeldaBexCampaignReference;
                campaigns = objectsProvider.GetUploadCampaigns(accountId, campaignId, SEMObjectType.VeldaBexSEMAccount, condition, campaignId);
            }

            // Results from an earlier call are dropped before the five kinds are stored again.
            uploadObject.Clear();
            uploadObject.Add(SEMObjectDetailType.VeldaBexCampaignReference, campaigns.Cast<SEMObjectBase>());
            uploadObject.Add(SEMObjectDetailType.VeldaBexAdGroupReference, adGroups.Cast<SEMObjectBase>());
            uploadObject.Add(SEMObjectDetailType.VeldaBexAdReference, ads.Cast<SEMObjectBase>());
            uploadObject.Add(SEMObjectDetailType.QHSublinkAdReference, sublinkads.Cast<SEMObjectBase>());
            uploadObject.Add(SEMObjectDetailType.VeldaBexOrderItemReference, keywords.Cast<SEMObjectBase>());

            foreach (var campaign in campaigns)
            {
                // Matches the stored ad groups against this campaign's ID. For example, campaign 3
                // with stored ad groups whose parents are 3, 3 and 8 receives the first two.
                var childadgroups = uploadObject[SEMObjectDetailType.VeldaBexAdGroupReference].Where(obj => obj.ParentID == campaign.ID);
                if (childadgroups != null && childadgroups.Any())
                {
                    // ToList copies the matches, so the campaign keeps a fixed list even though
                    // childadgroups is a deferred query.
                    campaign.AdGroups.InternalList = childadgroups.ToList();

                    foreach (var childadgroup in childadgroups)
                    {
                        // Cast does not copy reference-type objects, so the ad groups stored in
                        // uploadObject get this Parent link.
                        childadgroup.Parent = campaign;
                    }
                }
                else
                {
                    // Campaigns with no loaded ad groups get an empty list rather than keeping any
                    // earlier contents.
                    campaign.AdGroups.InternalList = new List<SEMObjectBase>();
                }
            }
        }
    }
}
