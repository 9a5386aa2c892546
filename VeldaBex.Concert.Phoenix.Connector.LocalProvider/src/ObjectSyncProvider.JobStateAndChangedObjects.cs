/*
 * Gathers changed ads, keywords, ad groups and campaigns for an upload, links ad groups to their
 * campaigns, validates them, and records sync failures as object states or validation results.
 * OnLoadChangedObject fills uploadObject with four sequences, and ValidateAndSaveInvalidObjects
 * then reads its PhoenixAdGroup entry, so the load must run first. The job status, the
 * download-or-upload flag and the job detail collections are static, so every instance of the
 * provider shares them. Cancellation is read under a lock and checked once, between campaign
 * validation and the ad group pass.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Hosting.JobModel;
using System.Diagnostics;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        #region private field

        /// <summary>
        /// Picks download or upload handling: true makes UpdateObjectSyncError use DownFailed and
        /// makes StoreSyncErrorAsValidation do nothing; false gives UpFailed and stored validation
        /// errors.
        /// </summary>
        private static bool isDownloadJob = true;

        private static Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>> invalidObjects = new Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>();

        private static List<JobDetailLine2> jobDetailLines = new List<JobDetailLine2>();

        /// <summary>
        /// OnJobFailed locks on this instance, so replacing the reference would give different
        /// callers different lock objects.
        /// </summary>
        private static JobDetails jobDetail = new JobDetails();

        #endregion

        #region private methods

        /// <summary>
        /// Sets the shared job's status while holding the lock on jobDetail itself, so other code
        /// locking the same object sees the change whole.
        /// </summary>
        private void OnJobFailed()
        {
            lock (jobDetail)
            {
                jobDetail.Status = JobStatus.Failed;
            }
        }

        /// <summary>
        /// Reads the cancel flag inside cancelLock and returns that single snapshot.
        /// </summary>
        private bool IsCanceled()
        {
            bool value;
            lock (cancelLock)
            {
                value = isCancel;
            }
            return value;
        }

        /// <summary>
        /// Marks every listed ID of the given detail type as DownFailed on download jobs or
        /// UpFailed on uploads; the IDs are copied to an array first, so a lazy sequence is
        /// enumerated once here.
        /// </summary>
        private void UpdateObjectSyncError(long accountId, SEMObjectDetailType objectDetailType, IEnumerable<long> errorObjectIds)
        {
            var state = isDownloadJob ? SEMObjectState.DownFailed : SEMObjectState.UpFailed;
            objectsProvider.UpdateObjectState(accountId, objectDetailType, errorObjectIds.ToArray(), state);
        }

        /// <summary>
        /// Only upload jobs record anything; a download returns at once. Otherwise the object gets
        /// one validation error with an empty message and the given code, stored for the account in
        /// a single-entry map keyed by the object.
        /// </summary>
        private static void StoreSyncErrorAsValidation(long accountId, SEMObjectBase obj, int messageCode)
        {
            if (isDownloadJob) return;
            SEMObjectValidationError error = new SEMObjectValidationError(obj, "", messageCode);
            SEMObjectValidationResultManager.Default.SetValidationResult(accountId, new Dictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>>() { { obj, new SEMObjectValidationError[] { error } } });
        }

        /// <summary>
        /// Looks the object up by ID and detail type even on download jobs, then delegates to the
        /// static overload, which ignores it in that case.
        /// </summary>
        private void StoreSyncErrorAsValidation(long accountId, SEMObjectDetailType objectDetailType, long objectId, int messageCode)
        {
            SEMObjectBase obj = objectsProvider.GetObject(accountId, objectId, objectDetailType);
            StoreSyncErrorAsValidation(accountId, obj, messageCode);
        }

        /// <summary>
        /// Attaches each campaign's ad groups from uploadObject, validates the campaigns that are
        /// not paused, reports and drops those with errors, then validates the ad groups of each
        /// remaining campaign through the two-argument overload.
        /// </summary>
        private void ValidateAndSaveInvalidObjects(IEnumerable<PhoenixCampaign> phoenixCampaigns)
        {
            IEnumerable<SEMObjectBase> objects;

            #region add Adgroup to campaign

            foreach (PhoenixCampaign campaign in phoenixCampaigns)
            {
                // uploadObject must already hold a PhoenixAdGroup entry, which OnLoadChangedObject adds.
                // The Where is lazy and is read again on each enumeration, so ToList below takes
                // one fixed snapshot.
                objects = uploadObject[SEMObjectDetailType.PhoenixAdGroup].Where(obj => obj.ParentID == campaign.ID);
                if (objects != null && objects.Any())
                {
                    campaign.AdGroups.InternalList = objects.ToList();
                    foreach (SEMObjectBase adGroup in objects)
                    {
                        adGroup.Parent = campaign;
                    }
                }
                else
                {
                    campaign.AdGroups.InternalList = new List<SEMObjectBase>();
                }
            }
            // Runs after all ad group lists are rebuilt and before any validation starts.
            DuplicateObjectsCache.ResetDuplicateCache();

            #endregion

            #region Validation Campaign

            // Paused campaigns are skipped entirely: neither validated nor passed on to ad group
            // validation.
            var validCampaigns = phoenixCampaigns.Where(c => c.LocalStatus != SEMObjectStatus.Paused).ToList();

            // The count check also guards validCampaigns[0] below; the account ID for the whole
            // batch comes from the first campaign.
            if (validCampaigns.Count > 0)
            {
                IEnumerable<SEMObjectValidationResult> campaignResults;
                ((IValidationProvider)ValidationProvider.Default).TryValidate(validCampaigns[0].AccountId, validCampaigns.Cast<SEMObjectComponent>(), out campaignResults, true);
                // Results are grouped per validated object, so each failing campaign gets one
                // OnValidationError call with all its results; groups whose object matches no
                // listed campaign ID are ignored. Example: three results for campaign 12 and one
                // for 15 give two calls and remove both campaigns.
                foreach (var group in campaignResults.GroupBy(r => r.ValidateObject))
                {
                    // The match is by ID, not by reference.
                    int index = validCampaigns.FindIndex(c => c.ID == ((SEMObjectBase)group.Key).ID);
                    if (index >= 0)
                    {

                        OnValidationError((SEMObjectBase)group.Key, group);

                        // Removing the failed campaign keeps its ad groups out of the next pass.
                        validCampaigns.RemoveAt(index);
                    }
                }

                if (IsCanceled()) return;
                foreach (PhoenixCampaign validCampaign in validCampaigns)
                {
                    // Campaigns with no matching ad groups were given an empty list above, so they
                    // are skipped here.
                    if (validCampaign.AdGroups != null && validCampaign.AdGroups.Any())
                    {
                        ValidateAndSaveInvalidObjects(validCampaign.ParentID, validCampaign.AdGroups.Cast<PhoenixAdGroup>());
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Calls are dropped unless the DEBUG symbol is defined, and the msg argument is then not
        /// evaluated either.
        /// </summary>
        [Conditional("DEBUG")]
        private static void WriteLog(string msg)
        {
        }
        /// <summary>
        /// Gives the object a site backed by PhoenixServiceContainer.Default, so it can obtain
        /// services through IComponent.Site; a null object is left alone.
        /// </summary>
        public void BandingSerivce(SEMObjectBase obj)
        {
            IComponent component = obj;
            if (component != null)
            {
                component.Site = new SEMObjectSite(component, PhoenixServiceContainer.Default);
            }
        }
        /// <summary>
        /// Overwrites LocalStatus on each object in memory; nothing is saved here.
        /// </summary>
        public void UpdateLocalStatus(IEnumerable<SEMObjectBase> objectBases, SEMObjectStatus status)
        {
            foreach (SEMObjectBase objectBase in objectBases)
            {
                objectBase.LocalStatus = status;
            }
        }
        /// <summary>
        /// Loads changed items bottom-up: ads and keywords first, then the ad groups that own them,
        /// then the campaigns that own those ad groups, and stores the four sequences in
        /// uploadObject.
        /// </summary>
        private void OnLoadChangedObject(long accountId, SEMObjectType operateLevel, IEnumerable<long> campaignIds, IEnumerable<long> adgroupIds)
        {

            // One filter serves every query below; ObjectDetailType is reassigned before each call
            // so each query asks for the right kind of object.
            SEMObjectFilter uploadFilter = new SEMObjectFilter(uploadStatusFilter, SEMObjectDetailType.Account);
            uploadFilter.ObjectFilter.ExternalLogicalOperator = FilterLogicalOperator.Or;
            // These empty defaults mean any operateLevel other than Campaign, AdGroup or Order
            // stores four empty sequences.
            IEnumerable<SEMCampaignBase> campaigns = new SEMCampaignBase[0];
            IEnumerable<SEMAdGroupBase> adgroups = new SEMAdGroupBase[0];
            IEnumerable<SEMAdBase> ads = new SEMAdBase[0];
            IEnumerable<SEMOrderItemBase> keywords = new SEMOrderItemBase[0];
            IEnumerable<long> adAdgroupIds = new long[0];
            IEnumerable<long> adCampaignIds = new long[0];
            if (operateLevel == SEMObjectType.Campaign)
            {
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Ad;
                ads = objectsProvider.GetAds(accountId, null, SEMObjectType.Campaign, uploadFilter);
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Keyword;
                keywords = objectsProvider.GetKeywords(accountId, null, SEMObjectType.Campaign, uploadFilter);
                // Parent IDs from ads and keywords are merged without duplicates, e.g. ad parents
                // {5,5,7} and keyword parents {7,9} give {5,7,9}; these IDs are passed to the ad
                // group query.
                adAdgroupIds = ads.Select(obj => obj.ParentID).Distinct().Union(keywords.Select(obj => obj.ParentID).Distinct()).Distinct();

                uploadFilter.ObjectDetailType = SEMObjectDetailType.AdGroup;
                adgroups = objectsProvider.GetUploadAdGroups(accountId, null, SEMObjectType.Campaign, uploadFilter, adAdgroupIds);
                adCampaignIds = adgroups.Select(obj => obj.ParentID).Distinct();
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Campaign;
                campaigns = objectsProvider.GetUploadCampaigns(accountId, null, SEMObjectType.Campaign, uploadFilter, adCampaignIds);

            }
            // The AdGroup level passes campaignIds as the scope where the Campaign level passes
            // null.
            if (operateLevel == SEMObjectType.AdGroup)
            {
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Ad;
                ads = objectsProvider.GetAds(accountId, campaignIds, SEMObjectType.AdGroup, uploadFilter);
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Keyword;
                keywords = objectsProvider.GetKeywords(accountId, campaignIds, SEMObjectType.AdGroup, uploadFilter);
                adAdgroupIds = ads.Select(obj => obj.ParentID).Distinct().Union(keywords.Select(obj => obj.ParentID).Distinct()).Distinct();

                uploadFilter.ObjectDetailType = SEMObjectDetailType.AdGroup;
                adgroups = objectsProvider.GetUploadAdGroups(accountId, campaignIds, SEMObjectType.AdGroup, uploadFilter, adAdgroupIds);


                adCampaignIds = adgroups.Select(obj => obj.ParentID).Distinct();
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Campaign;
                campaigns = objectsProvider.GetUploadCampaigns(accountId, campaignIds, SEMObjectType.AdGroup, uploadFilter, adCampaignIds);
            }
            else if (operateLevel == SEMObjectType.Order)
            {
                // The Order level scopes ads, keywords and ad groups by adgroupIds, then queries
                // campaigns at the AdGroup type, scoped by the loaded ad groups' own parent IDs.
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Ad;
                ads = objectsProvider.GetAds(accountId, adgroupIds, SEMObjectType.Order, uploadFilter);
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Keyword;
                keywords = objectsProvider.GetKeywords(accountId, adgroupIds, SEMObjectType.Order, uploadFilter);
                adAdgroupIds = ads.Select(obj => obj.ParentID).Distinct().Union(keywords.Select(obj => obj.ParentID).Distinct()).Distinct();

                uploadFilter.ObjectDetailType = SEMObjectDetailType.AdGroup;
                adgroups = objectsProvider.GetUploadAdGroups(accountId, adgroupIds, SEMObjectType.Order, uploadFilter, adAdgroupIds);


                adCampaignIds = adgroups.Select(obj => obj.ParentID).Distinct();
                uploadFilter.ObjectDetailType = SEMObjectDetailType.Campaign;
                campaigns = objectsProvider.GetUploadCampaigns(accountId, adCampaignIds, SEMObjectType.AdGroup, uploadFilter, adCampaignIds);
            }
            // Existing entries are cleared so each of the four keys is added fresh; the stored
            // values are lazy casts of the query results.
            uploadObject.Clear();

            uploadObject.Add(SEMObjectDetailType.PhoenixCampaign, campaigns.Cast<SEMObjectBase>());
            uploadObject.Add(SEMObjectDetailType.PhoenixAdGroup, adgroups.Cast<SEMObjectBase>());
            uploadObject.Add(SEMObjectDetailType.PhoenixAd, ads.Cast<SEMObjectBase>());
            uploadObject.Add(SEMObjectDetailType.PhoenixKeyword, keywords.Cast<SEMObjectBase>());
        }
        #endregion
    }
}
