/*
 * Collects locally changed account, campaign, ad group, keyword and ad objects and validates them
 * level by level, reporting progress and results through events. ValidateChangedObjects first
 * fills one change list per level, raising FindChanges with running counts. It then validates the
 * lists top-down, so a child whose account, campaign or ad group carries the ValidateFailed flag
 * gets a parent-failed error instead of its own validation. Ancestors that are not themselves
 * queued are validated silently through AddHasValidateObjects, which sets the shared ignoreEvent
 * flag so ValidateObject updates state but raises no events. Cancel sets a flag that is checked
 * between steps, and at the end the campaigns of the passing objects are gathered into
 * WorkingCampaigns.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.Search.AdManagement
{
    internal class UploadObjectUtils
    {
        /// <summary>
        /// Per-level change lists filled during collection and walked during validation; nothing
        /// clears them, so another call on the same instance appends to the earlier contents.
        /// </summary>
        List<SEMObjectBase> uploadAccountChanges;
        List<SEMObjectBase> uploadCampaignChanges;
        List<SEMObjectBase> uploadAdGroupChanges;
        List<SEMObjectBase> uploadKeywordChanges;
        List<SEMObjectBase> uploadAdChanges;
        /// <summary>
        /// Objects already validated in this run, so a campaign or ad group shared by many children
        /// is validated at most once through AddHasValidateObjects.
        /// </summary>
        List<SEMObjectBase> hasValidatedObjects;
        ISEMObjectSemanticValidation validateSemanticService;
        ISEMObjectSyntaxValidation validateSyntaxService;

        /// <summary>
        /// Built in the constructor to match objects whose LocalStatus is not 0; its string form
        /// becomes the filter text for every level's query.
        /// </summary>
        FilterExpression filterExpression;

        /// <summary>
        /// Set only by Cancel and read only between steps, so a query or validation already running
        /// completes before the method returns early.
        /// </summary>
        bool isCanceled;

        /// <summary>
        /// Raised with the count of the list just extended, not a total across levels.
        /// </summary>
        public event Action<int> FindChanges;
        public event Action<SEMObjectBase, string> ValidateError;
        public event Action<SEMObjectBase> ValidateSuccess;

        public List<SEMCampaignBase> WorkingCampaigns { get; private set; }

        public List<SEMObjectBase> ValidateSuccessObjects { get; private set; }

        public UploadObjectUtils()
        {
            uploadAccountChanges = new List<SEMObjectBase>();
            uploadCampaignChanges = new List<SEMObjectBase>();
            uploadAdGroupChanges = new List<SEMObjectBase>();
            uploadKeywordChanges = new List<SEMObjectBase>();
            uploadAdChanges = new List<SEMObjectBase>();
            WorkingCampaigns = new List<SEMCampaignBase>();
            ValidateSuccessObjects = new List<SEMObjectBase>();
            hasValidatedObjects = new List<SEMObjectBase>();
            filterExpression = new FilterExpression(FilterLogicalOperator.And);
            // The single And element means a query returns every object of the requested detail
            // type whose LocalStatus differs from 0.
            FilterElement newlocalElement = new FilterElement("LocalStatus", 0, FilterComparer.NotEqual);
            filterExpression.AddFilterElement(newlocalElement);
            // Both validation services are resolved once here and reused for every object
            // validated by this instance.
            validateSemanticService = (ISEMObjectSemanticValidation)SEMObjectServicesContainer.GeneralServiceContainer.GetService(typeof(ISEMObjectSemanticValidation));
            validateSyntaxService = (ISEMObjectSyntaxValidation)SEMObjectServicesContainer.GeneralServiceContainer.GetService(typeof(ISEMObjectSyntaxValidation));
        }

        public void Cancel()
        {
            isCanceled = true;
        }

        /// <summary>
        /// With a non-empty campaigns argument, only those campaigns are scanned, and the ones
        /// whose LocalStatus is not Same become campaign changes. With null or empty, the account
        /// itself is scanned: it is queued when New, and the changed campaigns come from the
        /// filtered query. In both cases campaignBaseList holds the roots queried for ad groups,
        /// keywords and ads.
        /// </summary>
        public void ValidateChangedObjects(SEMObjectBase account, IEnumerable<SEMCampaignBase> campaigns)
        {
            List<SEMObjectBase> campaignBaseList;
            if (campaigns != null && campaigns.Count() > 0)
            {
                campaignBaseList = new List<SEMObjectBase>(campaigns.Cast<SEMObjectBase>());
                uploadCampaignChanges.AddRange(campaignBaseList.Where(item => item.LocalStatus != SEMObjectStatus.Same));
            }
            else
            {
                campaignBaseList = new List<SEMObjectBase>(new SEMObjectBase[] { account });
                if (account.LocalStatus == SEMObjectStatus.New)
                {
                    uploadAccountChanges.Add(account);
                    FindChanges(uploadAccountChanges.Count);
                }
                SEMObjectFilter campaignFilter = new SEMObjectFilter(filterExpression.ToString(), SEMObjectDetailType.AllCampaign);
                // Result blocks until the query's task completes, so collection runs synchronously
                // on the caller's thread.
                uploadCampaignChanges.AddRange(SEMObjectManagementManager.Manager.GetObjects(account, 0, -1, campaignFilter).Result);
            }
            FindChanges(uploadCampaignChanges.Count);
            if (isCanceled)
            {
                return;
            }
            SEMObjectFilter adgroupFilter = new SEMObjectFilter(filterExpression.ToString(), SEMObjectDetailType.AllAdGroup);
            foreach (var item in campaignBaseList)
            {
                // Ad groups whose parent is Deleted are dropped, so only ad groups under live
                // parents are queued.
                uploadAdGroupChanges.AddRange(SEMObjectManagementManager.Manager.GetObjects(item, 0, -1, adgroupFilter).Result.Where(adGroup => adGroup.Parent.LocalStatus != SEMObjectStatus.Deleted));
                FindChanges(uploadAdGroupChanges.Count);
                if (isCanceled)
                {
                    return;
                }
            }
            SEMObjectFilter keywordFilter = new SEMObjectFilter(filterExpression.ToString(), SEMObjectDetailType.AllKeyword);
            foreach (var item in campaignBaseList)
            {
                // Keywords are dropped when their parent or grandparent is Deleted.
                uploadKeywordChanges.AddRange(SEMObjectManagementManager.Manager.GetObjects(item, 0, -1, keywordFilter).Result.Where(keyword => keyword.Parent.LocalStatus != SEMObjectStatus.Deleted
                    && keyword.Parent.Parent.LocalStatus != SEMObjectStatus.Deleted));
                FindChanges(uploadKeywordChanges.Count);
                if (isCanceled)
                {
                    return;
                }
            }
            SEMObjectFilter adFilter = new SEMObjectFilter(filterExpression.ToString(), SEMObjectDetailType.AllAd);
            foreach (var item in campaignBaseList)
            {
                uploadAdChanges.AddRange(SEMObjectManagementManager.Manager.GetObjects(item, 0, -1, adFilter).Result.Where(ad => ad.Parent.LocalStatus != SEMObjectStatus.Deleted
                    && ad.Parent.Parent.LocalStatus != SEMObjectStatus.Deleted));
                FindChanges(uploadAdChanges.Count);
                if (isCanceled)
                {
                    return;
                }
            }
            // The duplicate cache is reset here, before any validation, and again after the last
            // object.
            DuplicateObjectsCache.ResetDuplicateCache();
            if (isCanceled)
            {
                return;
            }
            // A queued account is validated with events. Otherwise it is validated silently, so
            // that its ValidateFailed flag is current for the checks on every level below.
            if (uploadAccountChanges.Contains(account))
            {
                ValidateObject(account);
                hasValidatedObjects.Add(account);
            }
            else
            {
                AddHasValidateObjects(account);
            }
            foreach (var campaign in uploadCampaignChanges)
            {
                if (isCanceled)
                {
                    return;
                }
                // If the account failed, each campaign gets the account's failure message and is
                // not validated itself.
                if ((account.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(campaign, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(account.ObjectType), account.Name));
                }
                else
                {
                    ValidateObject(campaign);
                }
                hasValidatedObjects.Add(campaign);
            }
            foreach (var adgroup in uploadAdGroupChanges)
            {
                if (isCanceled)
                {
                    return;
                }
                if ((account.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(adgroup, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(account.ObjectType), account.Name));
                    continue;
                }
                // The parent is validated silently on first use before its flag is read. For
                // example, an unchanged campaign with three changed ad groups is validated once,
                // for the first ad group, and is then found in hasValidatedObjects for the other
                // two.
                AddHasValidateObjects(adgroup.Parent);
                if ((adgroup.Parent.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(adgroup, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(adgroup.Parent.ObjectType), adgroup.Parent.Name));
                }
                else
                {
                    ValidateObject(adgroup);
                }
                // Recorded whether it passed or not. Later keywords and ads under it then reuse
                // its state through AddHasValidateObjects instead of validating it again.
                hasValidatedObjects.Add(adgroup);
            }
            foreach (var keyword in uploadKeywordChanges)
            {
                if (isCanceled)
                {
                    return;
                }
                if ((account.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(keyword, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(account.ObjectType), account.Name));
                    continue;
                }
                // Grandparent before parent, so the error names the highest ancestor that failed
                // and lower checks are skipped.
                AddHasValidateObjects(keyword.Parent.Parent);
                if ((keyword.Parent.Parent.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(keyword, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(keyword.Parent.Parent.ObjectType), keyword.Parent.Parent.Name));
                    continue;
                }
                AddHasValidateObjects(keyword.Parent);
                if ((keyword.Parent.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(keyword, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(keyword.Parent.ObjectType), keyword.Parent.Name));
                    continue;
                }
                // Keywords are not added to hasValidatedObjects, since no object here has a
                // keyword as its parent.
                ValidateObject(keyword);
            }
            foreach (var ad in uploadAdChanges)
            {
                if (isCanceled)
                {
                    return;
                }
                if ((account.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(ad, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(account.ObjectType), account.Name));
                    continue;
                }
                // Same ancestor order as for keywords: account, then grandparent, then parent.
                AddHasValidateObjects(ad.Parent.Parent);
                if ((ad.Parent.Parent.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(ad, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(ad.Parent.Parent.ObjectType), ad.Parent.Parent.Name));
                    continue;
                }
                AddHasValidateObjects(ad.Parent);
                if ((ad.Parent.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    ValidateError(ad, SR.Upload_ParentValidateFailedInfo(SEMObjectUtils.GetObjectTypeText(ad.Parent.ObjectType), ad.Parent.Name));
                    continue;
                }
                ValidateObject(ad);
            }
            // Only objects that passed while events were enabled count, so silently validated
            // parents add no campaigns.
            AddWorkingCampaigns(ValidateSuccessObjects);
            DuplicateObjectsCache.ResetDuplicateCache();
        }

        /// <summary>
        /// Runs syntax validation and then semantic validation; the first stage that returns false
        /// with at least one SEMObjectValidationError sets ValidateFailed and stops. A false result
        /// that contains no error-typed entries falls through as a pass. Only semantic errors are
        /// stored with SetObjectsValidationErrors. The reported message comes from the first
        /// result, which need not be the error entry.
        /// </summary>
        void ValidateObject(SEMObjectBase semObject)
        {
            IEnumerable<SEMObjectValidationResult> result;
            if (!validateSyntaxService.TryValidate(semObject.AccountId, semObject, out result))
            {
                if (result.Count(res => res is SEMObjectValidationError) > 0)
                {
                    SEMObjectManagementManager.Manager.SetObjectState(semObject, semObject.LocalState | SEMObjectState.ValidateFailed);
                    if (ignoreEvent)
                    {
                        return;
                    }
                    ValidateError(semObject, result.FirstOrDefault().Message);
                    return;
                }
            }
            if (!validateSemanticService.TryValidate(semObject.AccountId, semObject, out result))
            {
                if (result.Count(res => res is SEMObjectValidationError) > 0)
                {
                    SEMObjectManagementManager.Manager.SetObjectState(semObject, semObject.LocalState | SEMObjectState.ValidateFailed);
                    SEMObjectManagementManager.Manager.SetObjectsValidationErrors(new List<SEMObjectBase>(new SEMObjectBase[] { semObject }), result);
                    if (ignoreEvent)
                    {
                        return;
                    }
                    ValidateError(semObject, result.FirstOrDefault().Message);
                    return;
                }
            }
            // An object flagged IgnoreDownloadError is reported through ValidateError even after
            // passing both stages, is never added to the success list, and keeps any existing
            // ValidateFailed flag.
            if ((semObject.LocalState & SEMObjectState.IgnoreDownloadError) == SEMObjectState.IgnoreDownloadError)
            {
                if (!ignoreEvent)
                {
                    ValidateError(semObject, SR.IgnoreDownloadErrorObject);
                }
            }
            else
            {
                if ((semObject.LocalState & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
                {
                    // A pass clears a ValidateFailed flag left from an earlier run by assigning
                    // LocalState directly rather than through SetObjectState.
                    semObject.LocalState = semObject.LocalState & ~SEMObjectState.ValidateFailed;
                }
                // In silent mode a passing object is neither recorded as a success nor announced.
                if (!ignoreEvent)
                {
                    AddVaidateSuccessObjects(semObject);
                    ValidateSuccess(semObject);
                }
            }
        }

        /// <summary>
        /// Keeps ValidateSuccessObjects free of repeats.
        /// </summary>
        void AddVaidateSuccessObjects(SEMObjectBase semObject)
        {
            if (!ValidateSuccessObjects.Contains(semObject))
            {
                ValidateSuccessObjects.Add(semObject);
            }
        }
        /// <summary>
        /// Validates an object once per run with events suppressed. Callers only need its
        /// ValidateFailed flag afterwards.
        /// </summary>
        void AddHasValidateObjects(SEMObjectBase semObject)
        {
            if (!hasValidatedObjects.Contains(semObject))
            {
                ignoreEvent = true;
                ValidateObject(semObject);
                hasValidatedObjects.Add(semObject);
                ignoreEvent = false;
            }
        }

        /// <summary>
        /// Shared between AddHasValidateObjects and ValidateObject; true only during a silent
        /// validation.
        /// </summary>
        bool ignoreEvent;
        /// <summary>
        /// Maps each object to itself when it is a campaign, or else to its SEMCampaignBase
        /// ancestor. Null results and repeats are skipped, so each campaign is added once.
        /// </summary>
        void AddWorkingCampaigns(IEnumerable<SEMObjectBase> semObjects)
        {
            SEMObjectBase campaign;
            foreach (var item in semObjects)
            {
                if (item is SEMCampaignBase)
                {
                    campaign = item;
                }
                else
                {
                    campaign = item.GetParent<SEMCampaignBase>();
                }
                if (campaign != null && !WorkingCampaigns.Contains(campaign as SEMCampaignBase))
                {
                    WorkingCampaigns.Add(campaign as SEMCampaignBase);
                }
            }
        }
    }
}
