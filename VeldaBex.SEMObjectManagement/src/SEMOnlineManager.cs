/*
 * Moves the SEM object tree (user, account, campaign, ad group, keyword and ad) between the local
 * store and the online service, covering upload of local changes, download of server data and
 * refresh of single objects. Each public entry point runs only when no work is pending. Under a
 * lock on the instance it resets the per-run state, sets the account, overwrite mode, error state
 * and active handler table, and then queues a root object. Handlers registered in that table push
 * or merge objects through SEMObjectManagementManager.Manager and queue child items with
 * OnWorkItemQueued, so work moves down the tree one level at a time. All handlers of a run share
 * campaignWorkItems, adgroupWorkItems and downloadEntireAccount, and the next Reset replaces them.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VeldaBex.PhoenixManagementObjects;
    using VeldaBex.SEMObjects;
    using VeldaBex.Shared.ConfigManage;
    using com.phoenix.v1;
    using VeldaBex.OptionConfig;

    /// <summary>
    /// Two lazily created shared instances are exposed, one general and one for uploads.
    /// GetTransientPhoenixOnlineManager builds further independent instances, and every instance
    /// has its own run state and handler tables.
    /// </summary>
    public sealed class SEMOnlineManager : SEMOnlineManagerBase
    {
        #region Static Singleton Instance

        /// <summary>
        /// A single lock object guards the lazy creation of both shared instances, so the two
        /// properties never build their instances at the same moment.
        /// </summary>
        private static object syncObject = new object();
        /// <summary>
        /// Read once from the OnlineManager configuration section when the type is first used.
        /// Every instance built later takes this value as both its worker thread limit and its
        /// error limit.
        /// </summary>
        private static int maxWorkerThread;
        /// <summary>
        /// Shared instance for general work, created on first access to PhoenixOnlineManager and
        /// kept for the life of the process.
        /// </summary>
        private static SEMOnlineManager phoenixOnlineManager;
        /// <summary>
        /// Shared instance for uploads. It is separate from phoenixOnlineManager, so each holds its
        /// own run state and pending-work check.
        /// </summary>
        private static SEMOnlineManager phoenixUploadOnlineManager;
        #endregion

        #region Constructors

        /// <summary>
        /// The constructor is private, so instances come only from the factory method and the
        /// shared properties. All three handler tables are built once here, and each run picks one
        /// of them by assigning JobHandlers.
        /// </summary>
        private SEMOnlineManager(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            BuildUploadHandlers();
            BuildDownloadHandlers();
            BuildRefreshObjectsHandlers();
        }

        /// <summary>
        /// The static constructor runs before the type is first used, so maxWorkerThread is set
        /// before any instance exists. If reading the configuration fails, the failure surfaces as
        /// a type initialization error on that first use.
        /// </summary>
        static SEMOnlineManager()
        {
            IConfigService service = DefaultConfigService.GetConfigService();

            OnlineManagerSection OnlineManagerConfig = service.GetUserConfig<OnlineManagerSection>();
            maxWorkerThread = OnlineManagerConfig.ThreadCount;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Double-checked locking. The unlocked null test skips the lock once the instance exists.
        /// The second test inside the lock stops two racing threads from each creating an instance.
        /// </summary>
        public static SEMOnlineManager PhoenixOnlineManager
        {
            get
            {
                if (phoenixOnlineManager == null)
                {
                    lock (syncObject)
                    {
                        if (phoenixOnlineManager == null)
                        {
                            phoenixOnlineManager = GetTransientPhoenixOnlineManager();
                        }
                    }
                }
                return phoenixOnlineManager;
            }
        }

        /// <summary>
        /// Nothing is cached here: every call returns a new manager bound to the Phoenix service
        /// container. Such a manager shares no run state with the two singletons.
        /// </summary>
        public static SEMOnlineManager GetTransientPhoenixOnlineManager()
        {
            return new SEMOnlineManager(SEMObjectServicesContainer.PhoenixServiceContainer) 
                {
                    MaximumWorkerThreads = maxWorkerThread,
                    MaximumErrors = maxWorkerThread                    
                };
        }

        /// <summary>
        /// Uses the same double-checked pattern and the same lock object as PhoenixOnlineManager,
        /// but stores a different instance, so the two properties never return the same object.
        /// </summary>
        public static SEMOnlineManager PhoenixUploadOnlineManager
        {
            get
            {
                if (phoenixUploadOnlineManager == null)
                {
                    lock (syncObject)
                    {
                        if (phoenixUploadOnlineManager == null)
                        {
                            phoenixUploadOnlineManager = GetTransientPhoenixOnlineManager();
                        }
                    }
                }
                return phoenixUploadOnlineManager;
            }
        }

        #endregion

        #region Private Instance Methods

        /// <summary>
        /// Build the dictionary of upload handlers for SEM object types.
        /// </summary>
        private void BuildUploadHandlers()
        {
            // Keys are SEM levels and values are the handler run for a work item of that level. A
            // repeated key would make Add throw, so each level appears once. The SEMObjectBase
            // entry registers the generic parent-and-children upload.
            uploadHandlers = new Dictionary<Type, Action<SEMObjectBase, IList<SEMObjectBase>>>();
            // The method group binds to the two-argument private UploadAccount, the overload that
            // matches the delegate signature, and not to the public overload that takes a bool.
            uploadHandlers.Add(typeof(SEMAccountBase), UploadAccount);
            uploadHandlers.Add(typeof(SEMCampaignBase), UploadCampaign);
            uploadHandlers.Add(typeof(SEMAdGroupBase), UploadAdGroup);
            uploadHandlers.Add(typeof(SEMObjectBase), UploadChildrenChanges);
        }

        /// <summary>
        /// Build the dictionary of download handlers for SEM objects.
        /// </summary>
        private void BuildDownloadHandlers()
        {
            // Only the download table has a user level, which DownloadAccounts uses as its root.
            // The SEMObjectBase entry downloads children generically.
            downloadHandlers = new System.Collections.Generic.Dictionary<Type, Action<SEMObjectBase, IList<SEMObjectBase>>>();
            downloadHandlers.Add(typeof(SEMUserBase), DownloadUser);
            downloadHandlers.Add(typeof(SEMAccountBase), DownloadAccount);
            downloadHandlers.Add(typeof(SEMCampaignBase), DownloadCampaign);
            downloadHandlers.Add(typeof(SEMAdGroupBase), DownloadAdGroup);
            downloadHandlers.Add(typeof(SEMObjectBase), DownloadChildren);
        }

        /// <summary>
        /// Build the dictionary of refresh handlers for SEM objects.
        /// </summary>
        private void BuildRefreshObjectsHandlers()
        {
            // Refresh has a single generic entry because RefreshObjectsHandler treats every queued
            // object in the same way.
            refreshObjectsHandlers = new Dictionary<Type, Action<SEMObjectBase, IList<SEMObjectBase>>>();
            refreshObjectsHandlers.Add(typeof(SEMObjectBase), RefreshObjectsHandler);
        }
        private DateTime PerformanceStartDate { get; set; }
        private DateTime PerformanceEndDate { get; set; }
        private int ChunkSize { get; set; }

        /// <summary>
        /// Returns silently if work is already pending. Reset runs first, so the settings assigned
        /// after it are the ones in force for this run. The given objects are queued as work items
        /// and handled by RefreshObjectsHandler.
        /// </summary>
        public void RefreshObjects(SEMAccountBase account, IEnumerable<SEMObjectBase> objects)
        {
            if (!IsWorkPending())
            {
                lock (this)
                {
                    Reset();

                    CurrentAccount = account;
                    IsOverwrite = true;
                    downloadEntireAccount = false;
                    // ErrorState decides how HandleError labels failed objects. With DownloadError
                    // set, failures are recorded as download errors.
                    ErrorState = SEMObjectState.DownloadError;
                    OnlineService = GetService<ISEMOnlineService>();
                    JobHandlers = this.refreshObjectsHandlers;

                    this.QueueWorkItems(objects, WorkerProc);
                }
            }
        }

        public void UploadChanges(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns)
        {
            UploadChanges(account, campaigns, null);
        }

        /// <summary>
        /// Derives the distinct parent campaigns of the ad groups, in the order first seen. An ad
        /// group without a parent adds no campaign but is still passed on. Example: A1 and A2 under
        /// C1 plus A3 under C2 gives campaigns [C1, C2].
        /// </summary>
        public void UploadChanges(SEMAccountBase account, IEnumerable<SEMAdGroupBase> adgroups)
        {
            List<SEMCampaignBase> campaigns = new List<SEMCampaignBase>();

            foreach (SEMAdGroupBase adgroup in adgroups)
            {
                if (adgroup.ParentCampaign != null && !campaigns.Contains(adgroup.ParentCampaign))
                {
                    campaigns.Add(adgroup.ParentCampaign);
                }
            }

            UploadChanges(account, campaigns, adgroups);
        }

        /// <summary>
        /// Upload the changes of the specified object and children.
        /// </summary>
        /// <param name="account"></param>
        private void UploadChanges(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns, IEnumerable<SEMAdGroupBase> adgroups)
        {
            // The call does nothing when work is already pending. Otherwise the whole setup and
            // queueing happen under the instance lock.
            if (!IsWorkPending())
            {
                lock (this)
                {
                    Reset();

                    CurrentAccount = account;
                    IsOverwrite = false;
                    ErrorState = SEMObjectState.UploadError;
                    OnlineService = GetService<ISEMOnlineService>();
                    JobHandlers = this.uploadHandlers;
                    // A null campaigns argument uploads every campaign of the account. The
                    // campaign overload passes its caller's argument straight through, so null
                    // there has the same effect.
                    campaignWorkItems.AddRange(campaigns ?? account.Campaigns.Cast<SEMCampaignBase>());

                    // When explicit ad groups are given, UploadCampaign handles only those groups.
                    // Without them, each campaign uploads all of its children.
                    if (adgroups != null)
                    {
                        adgroupWorkItems.AddRange(adgroups);
                    }

                    // The account is the root work item. Its handler uploads campaign changes, and
                    // UploadCampaign then queues ad groups below each campaign.
                    QueueWorkItems(account, WorkerProc);
                }
            }
        }

        /// <summary>
        /// Download accounts of the given user.
        /// </summary>
        /// <param name="user"></param>
        public void DownloadAccounts(SEMUserBase user)
        {
            // Starts from the user, with no current account and whole-account mode on.
            // DownloadUser then fetches the user's children and drops the cached descendants of
            // the user.
            if (!IsWorkPending())
            {
                lock (this)
                {
                    Reset();

                    CurrentAccount = null;
                    IsOverwrite = true;
                    downloadEntireAccount = true;
                    ErrorState = SEMObjectState.DownloadError;
                    OnlineService = GetService<ISEMOnlineService>();
                    JobHandlers = this.downloadHandlers;

                    this.QueueWorkItems(user, this.WorkerProc);
                }
            }
        }

        public void DownloadChanges(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns, bool isOverwrite)
        {
            DownloadChanges(account, campaigns, null, isOverwrite);
        }

        /// <summary>
        /// Collects parent campaigns the same way as the ad-group upload overload, so the campaign
        /// handler knows which campaigns to visit for the given ad groups.
        /// </summary>
        public void DownloadChanges(SEMAccountBase account, IEnumerable<SEMAdGroupBase> adgroups, bool isOverwrite)
        {
            List<SEMCampaignBase> campaigns = new List<SEMCampaignBase>();

            foreach (SEMAdGroupBase adgroup in adgroups)
            {
                if (adgroup.ParentCampaign != null && !campaigns.Contains(adgroup.ParentCampaign))
                {
                    campaigns.Add(adgroup.ParentCampaign);
                }
            }

            DownloadChanges(account, campaigns, adgroups, isOverwrite);
        }

        /// <summary>
        /// Download changes of the specified object and children.
        /// </summary>
        /// <param name="account"></param>
        private void DownloadChanges(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns, IEnumerable<SEMAdGroupBase> adgroups, bool isOverwrite)
        {
            // The call does nothing while work is pending. Non-overwrite mode first runs a
            // change-list stage, which may finish the run without queueing anything.
            if (!IsWorkPending())
            {
                lock (this)
                {
                    Reset();

                    CurrentAccount = account;
                    IsOverwrite = isOverwrite;
                    ErrorState = SEMObjectState.DownloadError;
                    OnlineService = GetService<ISEMOnlineService>();
                    JobHandlers = this.downloadHandlers;

                    if (campaigns != null)
                    {
                        campaignWorkItems.AddRange(campaigns);
                    }

                    // The run downloads the whole account when no campaign list is given or the
                    // list is empty. Example: passing an empty campaign array with isOverwrite
                    // true takes the whole-account path in DownloadAccount.
                    downloadEntireAccount = campaigns == null || campaigns.Count() == 0;

                    // Marks the run as a download; the public UploadAccount sets this flag back to
                    // false.
                    IsDownload = true;

                    // Remove the item before destroyed in PhoenixOnlineService.DownloadChangedList method
                    lock(PhoenixOnlineService.AccountChangedList)
                        PhoenixOnlineService.AccountChangedList.Remove(account.ID);

                    // A non-overwrite download first fetches the account's change list and applies
                    // keyword and ad statuses before any item is queued. An overwrite download
                    // skips this stage and refetches everything through the handlers.
                    if (!IsOverwrite)
                    {
                        try
                        {
                            // A progress event is raised before each stage, so a listener can
                            // follow the change-list fetch and both status updates.
                            OnProgressChanging(new SEMManagementProgressEventArgs(account, SR.Download_Process_GetUserInfo));
                            IEnumerable<ItemIdType> changedLists = ((PhoenixOnlineService)OnlineService).DownloadChangedList(account, campaigns);

                            OnProgressChanging(new SEMManagementProgressEventArgs(account, SR.Download_Process_UpdateKeywordStatus));
                            // The status maps are keyed by integer ID and applied to keywords here
                            // and to ads below. Both are applied before the change list is
                            // checked, so statuses are refreshed even when nothing else changed.
                            Dictionary<int, string> keywordDics = PhoenixOnlineService.OnlineService.GetLeafObjectsStatus(account,SEMObjectDetailType.PhoenixOrderItem_Keyword);

                            SEMObjectManagementManager.Manager.UpdateObjectStatusByIds(account, keywordDics, SEMObjectDetailType.PhoenixOrderItem_Keyword);

                            OnProgressChanging(new SEMManagementProgressEventArgs(account, SR.Download_Process_UpdateAdStatus));
                            Dictionary<int, string> adDics = PhoenixOnlineService.OnlineService.GetLeafObjectsStatus(account, SEMObjectDetailType.PhoenixOrder_Ad);

                            SEMObjectManagementManager.Manager.UpdateObjectStatusByIds(account, adDics, SEMObjectDetailType.PhoenixOrder_Ad);

                            // With no changes, no work is queued. The status is set to
                            // NotNeedWork, then to Idle, and the method returns while still inside
                            // the instance lock.
                            if (changedLists == null || changedLists.Count() <= 0)
                            {
                                Status = OnlineManagerStatus.NotNeedWork;
                                Status = OnlineManagerStatus.Idle;
                                return;
                            }

                            // Builds the per-account record of the change list: the combined
                            // status of each item, the surviving item IDs for each ad group, local
                            // objects to delete grouped by parent, and the distinct campaign IDs
                            // touched.
                            ChangedItemsForAccount temp = new ChangedItemsForAccount();
                            // The change-list count is used only as an initial capacity. The
                            // dictionaries still grow if one entry carries many IDs.
                            temp.AdItems = new Dictionary<long, SEMObjectServerStatus>(changedLists.Count());
                            temp.KeywordItems = new Dictionary<long, SEMObjectServerStatus>(changedLists.Count());
                            temp.AdGroupAdIds = new Dictionary<long, List<int>>();
                            temp.AdGroupKeywordIds = new Dictionary<long, List<int>>();
                            temp.DeletedAds = new Dictionary<long, List<SEMObjectBase>>();
                            temp.DeletedKeywords = new Dictionary<long, List<SEMObjectBase>>();
                            List<int> deleteKeywordIds = new List<int>();
                            List<int> deleteAdIds = new List<int>();
                            temp.CampaignIds = new List<int>(changedLists.Count());

                            // The Remove done under the same lock earlier in this method cleared
                            // any earlier entry for this account ID, so this Add does not meet an
                            // existing key.
                            lock(PhoenixOnlineService.AccountChangedList)
                                PhoenixOnlineService.AccountChangedList.Add(account.ID, temp);

                            // Each entry may carry ad changes in IdeaIds and keyword changes in
                            // KeywordIds. The two are processed by identical rules into their own
                            // collections.
                            foreach (ItemIdType idType in changedLists)
                            {
                                if (idType.IdeaIds != null)
                                {
                                    foreach (ChangedIdType id in idType.IdeaIds)
                                    {
                                        // Campaign IDs are kept distinct with a linear Contains
                                        // check, in the order first seen.
                                        if (!temp.CampaignIds.Contains(id.planid))
                                        {
                                            temp.CampaignIds.Add(id.planid);
                                        }
                                        // A delete operation goes only to the delete list, which
                                        // is resolved against local objects after the loop. Any
                                        // other operation records the ID under its ad group,
                                        // identified by unitid.
                                        if (id.@operator.Contains("delete"))
                                            deleteAdIds.Add(id.id);
                                        else
                                        {
                                            List<int> adGroupAdIds = null;
                                            if (!temp.AdGroupAdIds.TryGetValue(id.unitid, out adGroupAdIds))
                                            {
                                                // The new list is sized to the whole IdeaIds batch.
                                                // This is only a capacity hint, not a limit.
                                                adGroupAdIds = new List<int>(idType.IdeaIds.Count());
                                                temp.AdGroupAdIds.Add(id.unitid, adGroupAdIds);
                                            }

                                            adGroupAdIds.Add(id.id);
                                        }

                                        // Combine items
                                        SEMObjectServerStatus objectStatus = SEMObjectServerStatus.Default;

                                        // When an ad ID appears again, a delete always wins, an
                                        // add following Modified upgrades the status to Added, and
                                        // any other case keeps the earlier status. Example: update
                                        // then add on ad 7 gives Modified, then Added; a later
                                        // delete makes it Deleted; an update after Added keeps
                                        // Added.
                                        if (temp.AdItems.TryGetValue(id.id, out objectStatus))
                                        {
                                            if (id.@operator.Contains("delete"))
                                            {
                                                objectStatus = SEMObjectServerStatus.Deleted;
                                            }
                                            else if (id.@operator.Contains("add") && objectStatus == SEMObjectServerStatus.Modified)
                                            {
                                                objectStatus = SEMObjectServerStatus.Added;
                                            }

                                            temp.AdItems[id.id] = objectStatus;
                                        }
                                        else
                                        {
                                            // Check the operator
                                            if (id.@operator.Contains("delete"))
                                            {
                                                objectStatus = SEMObjectServerStatus.Deleted;
                                            }
                                            else if (id.@operator.Contains("add"))
                                            {
                                                objectStatus = SEMObjectServerStatus.Added;
                                            }
                                            else if (id.@operator.Contains("update"))
                                            {
                                                objectStatus = SEMObjectServerStatus.Modified;
                                            }

                                            // On the first sighting, delete, add and update map to
                                            // Deleted, Added and Modified, tested in that order by
                                            // substring. An operator containing none of them
                                            // stores Default.
                                            temp.AdItems.Add(id.id, objectStatus);
                                        }                                        
                                    }
                                }
                                // Keyword changes follow the same rules as the ad changes above,
                                // writing into KeywordItems, AdGroupKeywordIds and
                                // deleteKeywordIds.
                                if (idType.KeywordIds != null)
                                {
                                    foreach (ChangedIdType id in idType.KeywordIds)
                                    {
                                        if (!temp.CampaignIds.Contains(id.planid))
                                        {
                                            temp.CampaignIds.Add(id.planid);
                                        }
                                        if (id.@operator.Contains("delete"))
                                            deleteKeywordIds.Add(id.id);
                                        else
                                        {
                                            List<int> adGroupKeywordIds = null;
                                            if (!temp.AdGroupKeywordIds.TryGetValue(id.unitid, out adGroupKeywordIds))
                                            {
                                                adGroupKeywordIds = new List<int>(idType.KeywordIds.Count());
                                                temp.AdGroupKeywordIds.Add(id.unitid, adGroupKeywordIds);
                                            }

                                            adGroupKeywordIds.Add(id.id);
                                        }

                                        // Combine items
                                        SEMObjectServerStatus objectStatus = SEMObjectServerStatus.Default;

                                        if (temp.KeywordItems.TryGetValue(id.id, out objectStatus))
                                        {
                                            if (id.@operator.Contains("delete"))
                                            {
                                                objectStatus = SEMObjectServerStatus.Deleted;
                                            }
                                            else if (id.@operator.Contains("add") && objectStatus == SEMObjectServerStatus.Modified)
                                            {
                                                objectStatus = SEMObjectServerStatus.Added;
                                            }

                                            temp.KeywordItems[id.id] = objectStatus;
                                        }
                                        else
                                        {
                                            // Check the operator
                                            if (id.@operator.Contains("delete"))
                                            {
                                                objectStatus = SEMObjectServerStatus.Deleted;
                                            }
                                            else if (id.@operator.Contains("add"))
                                            {
                                                objectStatus = SEMObjectServerStatus.Added;
                                            }
                                            else if (id.@operator.Contains("update"))
                                            {
                                                objectStatus = SEMObjectServerStatus.Modified;
                                            }

                                            temp.KeywordItems.Add(id.id, objectStatus);
                                        }

                                    }
                                }
                            }

                            // Deleted ad IDs are looked up among the local ads and grouped by
                            // local ParentID, so each ad group's pending removals can be found by
                            // the parent's ID.
                            foreach (SEMObjectBase semObject in SEMObjectManagementManager.Manager.GetObjects(account, deleteAdIds, SEMObjectDetailType.PhoenixOrder_Ad).Result)
                            {
                                List<SEMObjectBase> objectWillDelete = null;
                                if (!temp.DeletedAds.TryGetValue(semObject.ParentID, out objectWillDelete)) {
                                    objectWillDelete = new List<SEMObjectBase>();
                                    temp.DeletedAds.Add(semObject.ParentID, objectWillDelete);
                                }

                                objectWillDelete.Add(semObject);
                            }
                            // Deleted keyword IDs are grouped by their local parent in the same
                            // way as the ads above.
                            foreach (SEMObjectBase semObject in SEMObjectManagementManager.Manager.GetObjects(account, deleteKeywordIds, SEMObjectDetailType.PhoenixOrderItem_Keyword).Result)
                            {
                                List<SEMObjectBase> objectWillDelete = null;
                                if (!temp.DeletedKeywords.TryGetValue(semObject.ParentID, out objectWillDelete))
                                {
                                    objectWillDelete = new List<SEMObjectBase>();
                                    temp.DeletedKeywords.Add(semObject.ParentID, objectWillDelete);
                                }

                                objectWillDelete.Add(semObject);
                            }
                            
                        }
                        catch (Exception e)
                        {
                            // Any failure in the change-list stage is reported against the
                            // account. The status then goes to WorkCompleted and to Idle, the
                            // method returns, and nothing is queued.
                            base.HandleError(account, e);
                            Status = OnlineManagerStatus.WorkCompleted;
                            Status = OnlineManagerStatus.Idle;
                            return;
                        }
                    }

                    // Ad groups are added only after the change-list stage. An early return
                    // therefore leaves the empty list that Reset created.
                    if (adgroups != null)
                    {
                        adgroupWorkItems.AddRange(adgroups);
                    }

                    // The account is the root item, handled by DownloadAccount. That handler
                    // merges campaigns and reports each campaign of the run as queued.
                    QueueWorkItems(account, WorkerProc);
                }
            }
        }

        /// <summary>
        /// Initial the lists of previous queued SEM objects.
        /// This is to reset the online management steatus
        /// </summary>
        protected override void Reset()
        {
            // A new list replaces the old one instead of being cleared, so each run starts with no
            // explicit ad groups. Base Reset then resets the shared run state.
            adgroupWorkItems = new List<SEMAdGroupBase>();
            base.Reset();
        }

        /// <summary>
        /// Override the base functionality of OnWorkItemStarted to obtain the status 
        /// of the workItem group is currently being processed.
        /// </summary>
        /// <param name="workItem">SEMObjectBase item that is currently being processed to updata the status.</param>
        protected override void OnWorkItemStarted(SEMObjectBase workItem)
        {
            base.OnWorkItemStarted(workItem);
        }

        /// <summary>
        /// Override the base functionality of Handling Error to handle specially for Upload objects.
        /// </summary>
        protected override void HandleError(SEMObjectBase objectBeingProcessed, Exception error)
        {
            // Base handling runs first. If the error is an online-service exception that names
            // failed objects, each of those objects then gets a validation result holding its
            // message.
            base.HandleError(objectBeingProcessed, error);

            SEMObjectOnlineServiceException onlineServiceError = error as SEMObjectOnlineServiceException;
            if (onlineServiceError != null &&
                onlineServiceError.FailedObjectsWithMessage != null)
            {
                try
                {
                    // Locks on the shared manager during the batch update. Results are UploadError
                    // when ErrorState has the UploadError bit and DownloadError otherwise. Any
                    // exception from the batch update is swallowed, so error handling itself does
                    // not throw.
                    lock (SEMObjectManagementManager.Manager)
                    {
                        SEMObjectManagementManager.Manager.BatchSetObjectsValidationErrors(
                            onlineServiceError.FailedObjectsWithMessage.Keys,
                            ((ErrorState & SEMObjectState.UploadError) == SEMObjectState.UploadError)
                                ? onlineServiceError.FailedObjectsWithMessage.Values.Select<string, SEMObjectValidationResult>(item => new UploadError(item))
                                : onlineServiceError.FailedObjectsWithMessage.Values.Select<string, SEMObjectValidationResult>(item => new DownloadError(item)),
                            ErrorState,
                            true);
                    }
                }
                catch { }
            }
        }

        private bool IsIgnoredUploadObject(SEMObjectBase semObject)
        {
            // An object is skipped for upload if it has a validation error, or if its LocalState
            // has the DownloadError bit or the LocalChanged bit. Example: an Updated campaign
            // whose state includes DownloadError is reported as ignored, not uploaded.
            return semObject.ObjectHasValidationError() || (semObject.LocalState & SEMObjectState.DownloadError) == SEMObjectState.DownloadError ||
                (semObject.LocalState & SEMObjectState.LocalChanged) == SEMObjectState.LocalChanged;
        }

        /// <summary>
        /// Upload changes of the account.
        /// </summary>
        /// <param name="account"></param>
        public void UploadAccount(SEMAccountBase account, bool hasChildren)
        {
            // Uploads only the account's own fields. It acts only when no cancel is pending, the
            // service test passes and the account is Updated; otherwise it returns without
            // changing the status.
            IsDownload = false;
            OnlineService = GetService<ISEMOnlineService>();

            if (!IsCancelPending() &&
                TestOnlineService() &&
                account.LocalStatus == SEMObjectStatus.Updated
                )
            {
                Status = OnlineManagerStatus.Working;

                // The same one-element list is used for the service call, the local status update
                // and any wrapped error.
                IEnumerable<SEMObjectBase> objectsToUpdate = new SEMObjectBase[] { account }.ToList();

                try
                {
                    // An online-service failure from the update becomes an ErrorOccurred event
                    // naming the failed objects. The outer catch wraps any other exception in
                    // UploadErrorException and rethrows it. An online-service exception escaping
                    // the inner catch goes to HandleError.
                    try
                    {
                        OnlineService.UpdateObjects(account, account.Parent, objectsToUpdate);
                        UpdateLocalObjects(objectsToUpdate);
                        SEMObjectManagementManager.Manager.ResetObjectState(account, ErrorState);

                        // Notify event for account upload.
                        OnProgressChanged(new SEMManagementUploadProgressEventArgs(account.Parent, null));
                    }
                    catch (SEMObjectOnlineServiceException e)
                    {
                        OnErrorOccurred(new SEMManagementErrorEventArgs(account.Parent, e.FailedObjectsWithMessage.Keys, null, e));
                    }
                }
                catch (Exception e)
                {
                    if (e is SEMObjectOnlineServiceException)
                    {
                        HandleError(account.Parent, e);
                    }
                    else
                    {
                        throw new UploadErrorException(account.Parent, objectsToUpdate, null, e);
                    }
                }
                finally
                {
                    // hasChildren selects Idle as the final status instead of WorkCompleted. The
                    // finally block sets it on success, after a handled error, and when
                    // UploadErrorException is thrown.
                    Status = hasChildren ? OnlineManagerStatus.Idle : OnlineManagerStatus.WorkCompleted;
                }
            }
        }

        /// <summary>
        /// Handles the account work item in upload runs. It reports which campaigns with pending
        /// changes are ignored or queued, then uploads the account's campaign changes in the order
        /// changed, new, deleted.
        /// </summary>
        private void UploadAccount(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            SEMAccountBase account = (SEMAccountBase)parentObject;

            if (!IsCancelPending() && TestOnlineService())
            {
                bool hasError = false;

                // Only New, Updated and Deleted campaigns are reported here. Ignored campaigns are
                // still passed to the phases below, which filter them out again.
                foreach (SEMObjectBase campaign in campaignWorkItems.Cast<SEMObjectBase>()
                    .Where(item =>
                        item.LocalStatus == SEMObjectStatus.New ||
                        item.LocalStatus == SEMObjectStatus.Updated ||
                        item.LocalStatus == SEMObjectStatus.Deleted))
                {
                    if (IsIgnoredUploadObject(campaign))
                    {
                        OnObjectsIgnored(new SEMManagementProgressEventArgs(campaign, null));
                    }
                    else
                    {
                        OnObjectQueued(new SEMManagementProgressEventArgs(campaign, null));
                    }
                }

                // Each phase has its own try, so an UploadErrorException in one phase is handled
                // and the remaining phases still run. A cancel returns at once and leaves the
                // account state unchanged.
                try
                {
                    UploadChangedObjects(parentObject, campaignWorkItems.Cast<SEMObjectBase>());

                    if (IsCancelPending())
                    {
                        return;
                    }
                }
                catch (UploadErrorException e)
                {
                    HandleError(parentObject, e);
                    hasError = true;
                }

                try
                {
                    UploadNewObjects(parentObject, campaignWorkItems.Cast<SEMObjectBase>());

                    if (IsCancelPending())
                    {
                        return;
                    }
                }
                catch (UploadErrorException e)
                {
                    HandleError(parentObject, e);
                    hasError = true;
                }

                try
                {
                    UploadDeletedObjects(parentObject, campaignWorkItems.Cast<SEMObjectBase>());

                    if (IsCancelPending())
                    {
                        return;
                    }
                }
                catch (UploadErrorException e)
                {
                    HandleError(parentObject, e);
                    hasError = true;
                }

                // The account is set Ready, both locally and in the store, only if no phase threw
                // UploadErrorException. Errors that a phase already handled through HandleError do
                // not block this.
                if (!hasError)
                {
                    account.LocalState = SEMObjectState.Ready;

                    lock (SEMObjectManagementManager.Manager)
                    {
                        SEMObjectManagementManager.Manager.SetObjectState(account, SEMObjectState.Ready);
                    }
                }
            }
        }

        /// <summary>
        /// Queues this campaign's ad groups from the explicit list, skipping ignored ones and
        /// keeping list order. A cancel stops the loop early.
        /// </summary>
        private void QueueUploadAdGroupWorkItems(SEMCampaignBase campaign, IList<SEMObjectBase> workItemsList)
        {
            foreach (SEMAdGroupBase adgroup in adgroupWorkItems)
            {
                if (IsCancelPending()) { break; }

                if (adgroup.ParentCampaign == campaign &&
                    !IsIgnoredUploadObject(adgroup))
                {
                    OnWorkItemQueued(adgroup, WorkerProc, workItemsList);
                }
            }
        }

        private void UploadCampaign(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            // Deleted campaigns and campaigns already carrying an upload error are left alone, so
            // their children are neither uploaded nor queued.
            if (parentObject.LocalStatus == SEMObjectStatus.Deleted || (parentObject.LocalState & SEMObjectState.UploadError) == SEMObjectState.UploadError)
            {
                return;
            }

            // With explicit ad groups only this campaign's are uploaded, in the order deleted, changed, new.
            // Each is then queued for its keywords and ads. Without explicit ad groups all
            // children of the campaign are processed.
            if (adgroupWorkItems.Count > 0)
            {
                // campaignAdGroups is a deferred query. Each phase below re-filters
                // adgroupWorkItems for this campaign when it enumerates it.
                var campaignAdGroups = adgroupWorkItems.Where(a => a.ParentCampaign == parentObject).Cast<SEMObjectBase>();
                UploadDeletedObjects(parentObject, campaignAdGroups);
                if (IsCancelPending()) { return; }

                UploadChangedObjects(parentObject, campaignAdGroups);
                if (IsCancelPending()) { return; }

                UploadNewObjects(parentObject, campaignAdGroups);
                if (IsCancelPending()) { return; }

                // After the campaign-level ad group changes, the non-ignored ad groups are queued,
                // and UploadAdGroup handles their own contents.
                QueueUploadAdGroupWorkItems((SEMCampaignBase)parentObject, workItemsList);
            }
            else
            {
                UploadChildrenChanges(parentObject, workItemsList);
            }
        }

        /// <summary>
        /// Downloads ads first and then keywords. Both are merged with the run's overwrite mode,
        /// and nothing is queued below them.
        /// </summary>
        private void DownloadAdGroup(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            if (IsCancelPending()) { return; }
            DownloadChildObjects(parentObject, SEMObjectDetailType.PhoenixOrder_Ad, false);

            if (IsCancelPending()) { return; }
            DownloadChildObjects(parentObject, SEMObjectDetailType.PhoenixOrderItem_Keyword, false);
        }

        private void UploadAdGroup(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            // Deleted ad groups and ad groups with an upload error are skipped, so their ads and
            // keywords are not sent.
            if (parentObject.LocalStatus == SEMObjectStatus.Deleted || (parentObject.LocalState & SEMObjectState.UploadError) == SEMObjectState.UploadError)
            {
                return;
            }

            SEMAdGroupBase adgroup = (SEMAdGroupBase)parentObject;
            
            // Children go through the generic children upload first. The Keywords collection is
            // then uploaded separately in the order deleted, changed, new, with a cancel check
            // after each step.
            UploadChildrenChanges(parentObject, workItemsList);

            if (!IsCancelPending() && adgroup.Keywords.Count > 0)
            {          
                UploadDeletedObjects(parentObject, adgroup.Keywords.Cast<SEMObjectBase>());
                if (IsCancelPending()) { return; }   

                UploadChangedObjects(parentObject, adgroup.Keywords.Cast<SEMObjectBase>());
                if (IsCancelPending()) { return; }

                UploadNewObjects(parentObject, adgroup.Keywords.Cast<SEMObjectBase>());
                if (IsCancelPending()) { return; }
            }
        }

        /// <summary>
        /// Finds the parent's outstanding-work entry under the dictionary lock, then updates it
        /// under the entry's own lock, so the dictionary lock is not held during the update. A
        /// parent with no entry is skipped silently.
        /// </summary>
        private void UpdateUploadCount(SEMObjectBase parentObject, Action<OutstandingWorkItemsInfo> updateCount)
        {
            OutstandingWorkItemsInfo info;
            bool found;
            lock (outstandingWorkItems)
            {
                found = outstandingWorkItems.TryGetValue(parentObject, out info);
            }

            if (found)
            {
                lock (info)
                {
                    // Completion event args are created lazily on first use. The parent's type
                    // chooses account, ad group, campaign or generic upload args, tested in that
                    // order.
                    if (info.CompletionEventArg == null)
                    {
                        if (parentObject is SEMAccountBase)
                        {
                            info.CompletionEventArg = new SEMManagementUploadAccountProgressEventArgs(parentObject, null);
                        }
                        else if (parentObject is SEMAdGroupBase)
                        {
                            info.CompletionEventArg = new SEMManagementUploadAdGroupProgressEventArgs(parentObject, null);
                        }
                        else if (parentObject is SEMCampaignBase)
                        {
                            info.CompletionEventArg = new SEMManagementUploadCampaignProgressEventArgs(parentObject, null);
                        }
                        else
                        {
                            info.CompletionEventArg = new SEMManagementUploadProgressEventArgs(parentObject, null);
                        }
                    }

                    // Update the information.
                    updateCount(info);
                }
            }
        }

        /// <summary>
        /// Uploads the children that are New and not ignored. It writes the returned IDs back,
        /// marks the objects synced and adds the created count to the parent's completion args.
        /// </summary>
        private void UploadNewObjects(SEMObjectBase parentObject, IEnumerable<SEMObjectBase> children)
        {
            NotifyIgnoredUploadObjects(
                children.Where(item => item.LocalStatus == SEMObjectStatus.New && IsIgnoredUploadObject(item)));
            // A deferred query: Count, ElementAt and later enumerations each re-run the filter
            // over children.
            IEnumerable<SEMObjectBase> objectsToUpdate = children.Where(
                item => item.LocalStatus == SEMObjectStatus.New && !IsIgnoredUploadObject(item));

            Exception partialSuccessError = null;
            IEnumerable<long> ids = null;
            int count = objectsToUpdate.Count();

            if (count > 0)
            {
                // The first object's detail type labels the whole batch when the counts are
                // updated.
                SEMObjectDetailType objectType = objectsToUpdate.ElementAt(0).ObjectDetailType;

                ValidateObjects(objectsToUpdate);

                try
                {
                    try
                    {
                        ids = OnlineService.CreateObjects(CurrentAccount, parentObject, objectsToUpdate);
                    }
                    catch (SEMObjectOnlineServiceCreateException e)
                    {
                        // Cleanup non-successful create.
                        objectsToUpdate = GetPartialSuccessList(objectsToUpdate, e.FailedObjectsWithMessage.Keys);
                        // Example: for five new keywords with two failures, three stay in
                        // objectsToUpdate, count becomes 3 and SuccessfulIds supplies their IDs.
                        count = objectsToUpdate.Count();
                        partialSuccessError = e;

                        // When every object failed, objectsToUpdate becomes the failed set.
                        // Non-leaf objects rethrow to the outer catch. For leaf objects the error
                        // is kept and reported once further down.
                        if (count == 0)
                        {
                            objectsToUpdate = e.FailedObjectsWithMessage.Keys;

                            if (!objectsToUpdate.FirstOrDefault().IsLeafObject)
                            {
                                throw;
                            }
                        }
                        else
                        {
                            ids = e.SuccessfulIds;
                        }
                    }

                    // IDs are written back before the local status updates. The delegate reads
                    // count when UpdateUploadCount calls it, so it adds the success count.
                    if (ids != null && ids.Count() != 0)
                    {
                        SEMObjectManagementManager.Manager.UpdateObjectIds(objectsToUpdate, ids);
                        UpdateAllowInheritPrice(objectsToUpdate);
                        UpdateLocalObjects(objectsToUpdate);
                        UpdateUploadCount(parentObject,
                            delegate(OutstandingWorkItemsInfo info)
                            {
                                ((SEMManagementUploadProgressEventArgs)info.CompletionEventArg).IncrementNewObjectsCount(count, objectType);
                            });
                    }

                    // A partial failure is reported after the successful part has been saved, so
                    // successful objects keep their IDs and synced state.
                    if (partialSuccessError != null)
                    {
                        HandleError(parentObject, partialSuccessError);
                    }
                }
                catch (Exception error)
                {
                    // Online-service errors are handled in place, so the caller continues. Any
                    // other exception becomes UploadErrorException, carrying the parent and the
                    // objects being sent.
                    if (error is SEMObjectOnlineServiceException)
                    {
                        HandleError(parentObject, error);
                    }
                    else
                    {
                        throw new UploadErrorException(parentObject, objectsToUpdate, null, error);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same scheme as UploadNewObjects for Updated children, but no IDs come back.
        /// Only the objects the service accepted are marked synced and counted.
        /// </summary>
        private void UploadChangedObjects(SEMObjectBase parentObject, IEnumerable<SEMObjectBase> children)
        {
            NotifyIgnoredUploadObjects(
                children.Where(item => item.LocalStatus == SEMObjectStatus.Updated && IsIgnoredUploadObject(item)));
            IEnumerable<SEMObjectBase> objectsToUpdate = children.Where(
                item => item.LocalStatus == SEMObjectStatus.Updated && !IsIgnoredUploadObject(item));

            Exception partialSuccessError = null;
            int count = objectsToUpdate.Count();

            if (count > 0)
            {
                SEMObjectDetailType objectType = objectsToUpdate.ElementAt(0).ObjectDetailType;

                ValidateObjects(objectsToUpdate);

                try
                {
                    try
                    {
                        OnlineService.UpdateObjects(CurrentAccount, parentObject, objectsToUpdate);
                    }
                    catch (SEMObjectOnlineServiceException e)
                    {
                        // Cleanup non-successful update.
                        objectsToUpdate = GetPartialSuccessList(objectsToUpdate, e.FailedObjectsWithMessage.Keys);
                        count = objectsToUpdate.Count();
                        partialSuccessError = e;

                        if (count == 0)
                        {
                            objectsToUpdate = e.FailedObjectsWithMessage.Keys;

                            if (!objectsToUpdate.FirstOrDefault().IsLeafObject)
                            {
                                throw;
                            }
                        }
                    }

                    // count is the number of accepted objects. It is 0 when all objects failed,
                    // and then nothing is marked synced or counted.
                    if (count > 0)
                    {
                        UpdateAllowInheritPrice(objectsToUpdate);
                        UpdateLocalObjects(objectsToUpdate);
                        UpdateUploadCount(parentObject,
                            delegate(OutstandingWorkItemsInfo info)
                            {
                                ((SEMManagementUploadProgressEventArgs)info.CompletionEventArg).IncrementChangedObjectsCount(count, objectType);
                            });
                    }

                    if (partialSuccessError != null)
                    {
                        HandleError(parentObject, partialSuccessError);
                    }
                }
                catch (Exception error)
                {
                    if (error is SEMObjectOnlineServiceException)
                    {
                        HandleError(parentObject, error);
                    }
                    else
                    {
                        throw new UploadErrorException(parentObject, objectsToUpdate, null, error);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same scheme for Deleted children. Objects the service accepted are removed
        /// locally instead of being marked synced.
        /// </summary>
        private void UploadDeletedObjects(SEMObjectBase parentObject, IEnumerable<SEMObjectBase> children)
        {
            NotifyIgnoredUploadObjects(children.Where(item =>
                item.LocalStatus == SEMObjectStatus.Deleted && IsIgnoredUploadObject(item)));
            IEnumerable<SEMObjectBase> objectsToUpdate = children.Where(item =>
                item.LocalStatus == SEMObjectStatus.Deleted && !IsIgnoredUploadObject(item));

            Exception partialSuccessError = null;
            int count = objectsToUpdate.Count();

            if (count > 0)
            {
                SEMObjectDetailType objectType = objectsToUpdate.ElementAt(0).ObjectDetailType;

                ValidateObjects(objectsToUpdate);

                try
                {
                    try
                    {
                        OnlineService.DeleteObjects(CurrentAccount, parentObject, objectsToUpdate);
                    }
                    catch (SEMObjectOnlineServiceException e)
                    {
                        // Cleanup non-successful delete.
                        objectsToUpdate = GetPartialSuccessList(objectsToUpdate, e.FailedObjectsWithMessage.Keys);
                        count = objectsToUpdate.Count();
                        partialSuccessError = e;

                        if (count == 0)
                        {
                            objectsToUpdate = e.FailedObjectsWithMessage.Keys;

                            if (!objectsToUpdate.FirstOrDefault().IsLeafObject)
                            {
                                throw;
                            }
                        }
                    }

                    if (count > 0)
                    {
                        // Successful deletes are removed from the store and the parent's children
                        // reloaded. Later phases and the first-child check in
                        // UploadChildrenChanges then see the reduced collection.
                        SEMObjectManagementManager.Manager.DeleteObjects(objectsToUpdate);
                        parentObject.ReloadAllChildren();
                        UpdateUploadCount(parentObject,
                            delegate(OutstandingWorkItemsInfo info)
                            {
                                ((SEMManagementUploadProgressEventArgs)info.CompletionEventArg).IncrementDeletedObjectsCount(count, objectType);
                            });
                    }

                    if (partialSuccessError != null)
                    {
                        HandleError(parentObject, partialSuccessError);
                    }
                }
                catch (Exception error)
                {
                    if (error is SEMObjectOnlineServiceException)
                    {
                        HandleError(parentObject, error);
                    }
                    else
                    {
                        throw new UploadErrorException(parentObject, objectsToUpdate, null, error);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the failed objects from the input by walking both sequences together and
        /// comparing references, so failedObjects must follow the input order. Example: input [A,
        /// B, C, D] with failed [B, D] gives [A, C]; failed [D, B] gives [A, B, C].
        /// </summary>
        private IEnumerable<SEMObjectBase> GetPartialSuccessList(IEnumerable<SEMObjectBase> inputObjects, IEnumerable<SEMObjectBase> failedObjects)
        {
            // A null failure list leaves the input unchanged, so every object counts as
            // successful.
            if (failedObjects == null)
            {
                return inputObjects;
            }

            List<SEMObjectBase> partialSuccessList = new List<SEMObjectBase>();
            IEnumerator<SEMObjectBase> failedEnumerator = failedObjects.GetEnumerator();

            SEMObjectBase current = failedEnumerator.MoveNext() ? failedEnumerator.Current : null;

            foreach (SEMObjectBase semObject in inputObjects)
            {
                if (current != null &&
                    semObject == current)
                {
                    current = failedEnumerator.MoveNext() ? failedEnumerator.Current : null;
                }
                else
                {
                    partialSuccessList.Add(semObject);
                }
            }

            return partialSuccessList;
        }

        /// <summary>
        /// Update the local objects to no-change status
        /// </summary>
        /// <param name="objectsToUpdate"></param>
        private void UpdateLocalObjects(IEnumerable<SEMObjectBase> objectsToUpdate)
        {
            // The input is copied once, so all four calls act on one fixed set even when the input
            // is a deferred query.
            List<SEMObjectBase> objects = objectsToUpdate.ToList();
            SEMObjectManagementManager.Manager.UpdateObjects(objects, "LocalStatus", SEMObjectStatus.Normal);
            SEMObjectManagementManager.Manager.UpdateObjects(objects, "LocalState", SEMObjectState.Ready);
            SEMObjectManagementManager.Manager.SetParentState(objects, SEMObjectState.Ready);
            // Parent state and status are derived from the children, so these two calls must
            // follow the children's updates.
            SEMObjectManagementManager.Manager.UpdateParentsStatusByChildren(objects);
        }

        /// <summary>
        /// Update the keyword's AllowInheritPrice from true to false while we upload the
        /// modified keywords that has a specific price 
        /// </summary>
        /// <param name="objectsToUpdate"></param>
        private void UpdateAllowInheritPrice(IEnumerable<SEMObjectBase> objectsToUpdate)
        {
            // Only batches containing PhoenixOrderItem objects are checked. Keywords with a Price
            // value and AllowInheritPrice true get AllowInheritPrice set to false in the store.
            if (objectsToUpdate.OfType<PhoenixOrderItem>().Count() > 0)
            {
                List<SEMObjectBase> keywords = objectsToUpdate.Where<SEMObjectBase>(keyword => (keyword as PhoenixOrderItem).Price.HasValue 
                    && (keyword as PhoenixOrderItem).AllowInheritPrice).ToList();
                if (keywords != null && keywords.Count() > 0)
                {
                    SEMObjectManagementManager.Manager.UpdateObjects(keywords, "AllowInheritPrice", false);
                }
            }
        }

        /// <summary>
        /// Use progress event to notify caller of ignored objects during upload.
        /// </summary>
        /// <param name="objectsIgnored"></param>
        private void NotifyIgnoredUploadObjects(IEnumerable<SEMObjectBase> objectsIgnored)
        {
            // Raises one ignored event for the whole batch; an empty batch raises none.
            if (objectsIgnored.Count() > 0)
            {
                OnObjectsIgnored(new SEMManagementProgressEventArgs(objectsIgnored, null));
            }
        }

        private void ValidateObjects(IEnumerable<SEMObjectBase> objectsToValidate)
        {
        }

        /// <summary>
        /// Queues every non-ignored child of the parent as a work item. A cancel stops the loop
        /// early.
        /// </summary>
        private void QueueUploadChildWorkItems(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            foreach (SEMObjectBase child in parentObject.Children)
            {
                if (IsCancelPending()) { break; }

                if (!IsIgnoredUploadObject(child))
                {
                    OnWorkItemQueued(child, WorkerProc, workItemsList);
                }
            }
        }

        /// <summary>
        /// Upload changes of the specified object and children.
        /// </summary>
        private void UploadChildrenChanges(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            // Returns when a cancel is pending, the parent has no children or the parent is
            // Deleted.
            if (IsCancelPending() ||
                parentObject.Children.Count == 0 ||
                parentObject.LocalStatus == SEMObjectStatus.Deleted)
            {
                return;
            }

            UploadDeletedObjects(parentObject, parentObject.Children);
            if (IsCancelPending()) { return; }

            UploadChangedObjects(parentObject, parentObject.Children);
            if (IsCancelPending()) { return; }

            UploadNewObjects(parentObject, parentObject.Children);
            if (IsCancelPending()) { return; }

            // Count is checked again because the delete phase reloads Children. The first child's
            // leaf flag decides for the whole collection whether the children are queued.
            if (parentObject.Children.Count > 0 && !parentObject.Children[0].IsLeafObject)
            {
                QueueUploadChildWorkItems(parentObject, workItemsList);
            }
        }

        /// <summary>
        /// Children that are New or Deleted locally are not queued for download; all other children
        /// are.
        /// </summary>
        private void QueueDownloadChildWorkItems(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            foreach (SEMObjectBase child in parentObject.Children)
            {
                if (IsCancelPending()) { break; }

                if (child.LocalStatus != SEMObjectStatus.New && child.LocalStatus != SEMObjectStatus.Deleted)
                {
                    OnWorkItemQueued(child, WorkerProc, workItemsList);
                }
            }
        }

        /// <summary>
        /// Download changes of the children objects.
        /// </summary>
        /// <param name="parentObject"></param>
        /// <param name="childObjectType"></param>
        private void DownloadChildObjects(SEMObjectBase parentObject, SEMObjectDetailType childObjectType, bool removeDescendantFromCache)
        {
            // Fetches the parent's children of one type and merges them into the store. A null
            // result changes nothing, not even the parent's children.
            if (IsCancelPending())
            {
                return;
            }

            IEnumerable<SEMObjectBase> semObjects = OnlineService.GetChildObjects(CurrentAccount, parentObject, childObjectType);

            if (semObjects != null)
            {
                // Keyword and ad counts are written straight onto the parent's completion args
                // through the indexer, so the parent must already have an outstanding-work entry.
                if (childObjectType == SEMObjectDetailType.PhoenixOrderItem_Keyword
                    || childObjectType == SEMObjectDetailType.PhoenixOrder_Ad)
                {
                    lock (outstandingWorkItems)
                    {
                        if (childObjectType == SEMObjectDetailType.PhoenixOrderItem_Keyword)
                        {
                            outstandingWorkItems[parentObject].CompletionEventArg.CompletedKeywords = semObjects.Count();
                        }
                        else
                        {
                            outstandingWorkItems[parentObject].CompletionEventArg.CompletedAds = semObjects.Count();
                        }
                    }
                }

                // Setting and region children are always merged in overwrite mode, and the setting
                // type first cleans the parent's children.
                if (childObjectType == SEMObjectDetailType.PhoenixCampaign_STAndNetworkSetting
                    || childObjectType == SEMObjectDetailType.PhoenixCampaign_STAndNetworkRegion)
                {
                    if (childObjectType == SEMObjectDetailType.PhoenixCampaign_STAndNetworkSetting)
                    {
                        SEMObjectManagementManager.Manager.CleanAccountChildren(parentObject);
                    }
                    SEMObjectManagementManager.Manager.MergeObjects(parentObject, semObjects, childObjectType, true, true);
                }
                else
                {
                    // All other child types merge using the run's IsOverwrite value for both merge
                    // flags.
                    SEMObjectManagementManager.Manager.MergeObjects(parentObject, semObjects, childObjectType, IsOverwrite, IsOverwrite);
                }

                SEMObjectBase firstChild = semObjects.FirstOrDefault();

                // The first fetched child decides whether this level is a leaf. Only non-leaf
                // objects enter the cache.
                if (firstChild != null && !firstChild.IsLeafObject)
                {
                    lock (ObjectCache)
                    {
                        ObjectCache.Add(semObjects.Cast<SEMObjectBase>());
                    }
                }

                // Reloading lets later handlers and queue steps see the merged children through
                // parentObject.Children.
                parentObject.Children.Reload();
            }
        }

        private void DownloadAccount(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            SEMAccountBase account = (SEMAccountBase)parentObject;

            // On cancel or a failed service test, the campaign work list is cleared and nothing is
            // reported as queued.
            if (IsCancelPending() || !TestOnlineService())
            {
                campaignWorkItems.Clear();
                return;
            }

            List<SEMCampaignBase> campaigns = new List<SEMCampaignBase>();
            IEnumerable<SEMObjectBase> accounts = null;
            IEnumerable<SEMObjectBase> campaignsInAccount = null;

            try
            {
                // In whole-account mode, the account itself is fetched from its parent's level and
                // all of its campaigns are fetched.
                if (downloadEntireAccount)
                {
                    accounts = OnlineService.GetChildObjects(CurrentAccount,
                       CurrentAccount.Parent,
                       CurrentAccount.ObjectDetailType);

                    campaignsInAccount = OnlineService.GetChildObjects(CurrentAccount,
                       parentObject,
                       parentObject.ChildObjectDetailType);
                }
                else
                {
                    // Outside whole-account mode, only the campaigns in the work list are
                    // requested, by ID.
                    var campaignListIds = new List<long>(campaignWorkItems.Count);

                    foreach (SEMCampaignBase campaign in campaignWorkItems)
                    {
                        campaignListIds.Add(campaign.ID);
                    }

                    campaignsInAccount = OnlineService.GetChildObjects(CurrentAccount,
                        parentObject,
                        parentObject.ChildObjectDetailType,
                        campaignListIds);
                }
            }
            catch
            {
                // The work list is cleared before the fetch error is rethrown to the caller.
                campaignWorkItems.Clear();
                throw;
            }

            if (campaignsInAccount != null)
            {
                campaigns.AddRange(campaignsInAccount.Cast<SEMCampaignBase>());
            }

            if (downloadEntireAccount)
            {
                // Change notifications are disabled while the fetched account is copied onto
                // CurrentAccount and saved; the account is then marked Normal.
                using (ChangeNotificationDisabler disabler = new ChangeNotificationDisabler(ChangeService))
                {
                    SEMAccountBase downloadAccount = accounts.FirstOrDefault() as SEMAccountBase;

                    if (downloadAccount != null)
                    {
                        downloadAccount.CopyTo(CurrentAccount);
                        SEMObjectManagementManager.Manager.UpdateObject(CurrentAccount, null, null);
                        SEMObjectManagementManager.Manager.UpdateObject(CurrentAccount, "LocalStatus", SEMObjectStatus.Normal);
                    }
                }
                // In overwrite mode the account's existing children are cleaned before the fetched
                // campaigns are merged. The cached descendants are then dropped and the children
                // reloaded.
                if (IsOverwrite)
                {
                    SEMObjectManagementManager.Manager.CleanAccountChildren(account);
                }
                SEMObjectManagementManager.Manager.MergeObjects(parentObject, campaigns.Cast<SEMObjectBase>(), parentObject.ChildObjectDetailType, true, true);

                lock (ObjectCache)
                {
                    ObjectCache.RemoveDescendant(parentObject);
                }

                parentObject.Children.Reload();
            }
            else
            {
                // The loop runs backwards, so RemoveAt never shifts an entry not yet visited.
                // Example: with [c1, c2, c3] and c2 missing online, c3 is updated, c2 is removed
                // and reported as missing, and then c1 is updated.
                for (int i = campaignWorkItems.Count - 1; i >= 0; i--)
                {
                    SEMCampaignBase campaign = campaignWorkItems[i];

                    SEMCampaignBase item = campaigns.FirstOrDefault(c => campaign.ID == c.ID);
                    if (item == null)
                    {
                        campaignWorkItems.RemoveAt(i);
                        HandleError(campaign, new ApplicationException(SR.CampaignNotExist(campaign.Name)));
                    }
                    else
                    {
                        item.CopyTo(campaign, false);
                        campaign.LocalStatus = item.LocalStatus;
                    }
                }
                // The campaigns that remain are merged under the account with the run's overwrite
                // mode.
                SEMObjectManagementManager.Manager.MergeObjects(parentObject, campaignWorkItems.Cast<SEMObjectBase>(), parentObject.ChildObjectDetailType, IsOverwrite, false);
            }

            // Clean out keywords recently removed in other campaigns and adgroups
            if (downloadEntireAccount)
            {
                // Old campaign instances leave the cache together with their descendants. The
                // fetched campaigns replace them in the cache and as the run's campaign work
                // items.
                foreach (SEMCampaignBase campaign in campaignWorkItems)
                {
                    lock (ObjectCache)
                    {
                        ObjectCache.RemoveDescendant(campaign);
                        ObjectCache.Remove(campaign);
                    }
                }
                lock (ObjectCache)
                {
                    ObjectCache.Add(campaigns.Cast<SEMObjectBase>());
                }

                campaignWorkItems.Clear();
                campaignWorkItems.AddRange(campaigns);
            }

            // Every campaign left in the work list is reported as queued, in whichever mode the
            // run used.
            foreach (SEMCampaignBase campaign in campaignWorkItems)
            {
                OnObjectQueued(new SEMManagementProgressEventArgs(campaign, null));
            }
        }

        private void DownloadUser(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            // Downloads the user's children, drops all cached descendants of the user and reloads
            // the children, all only when no cancel is pending and the service test passes.
            if (!IsCancelPending() && TestOnlineService())
            {
                DownloadChildObjects(parentObject, parentObject.ChildObjectDetailType, true);

                lock (ObjectCache)
                {
                    ObjectCache.RemoveDescendant(parentObject);
                }

                parentObject.Children.Reload();
            }
        }

        private void QueueDownloadAdGroupWorkItems(SEMCampaignBase campaign, IList<SEMObjectBase> workItemsList)
        {
            if (IsCancelPending()) { return; }

            // campaignListIds collects the IDs of every explicit ad group, including those under
            // other campaigns. The fetched result is filtered per campaign below.
            List<long> campaignListIds = new List<long>(adgroupWorkItems.Count);

            foreach (SEMAdGroupBase adgroup in adgroupWorkItems)
            {
                campaignListIds.Add(adgroup.ID);
            }

            IEnumerable<SEMObjectBase> adgroups = OnlineService.GetChildObjects(CurrentAccount,
                campaign,
                campaign.ChildObjectDetailType,
                campaignListIds);

            foreach (SEMAdGroupBase adgroup in adgroupWorkItems)
            {
                if (IsCancelPending()) { break; }

                // Handles only this campaign's ad groups that are not New. A found group is merged
                // into its parent and copied onto the local instance; a missing one is reported.
                // Either way it is queued for its ads and keywords.
                if (adgroup.ParentCampaign == campaign &&
                    adgroup.LocalStatus != SEMObjectStatus.New)
                {
                    SEMObjectBase item = adgroups.FirstOrDefault(a => a.ID == adgroup.ID);
                    if (item != null)
                    {
                        SEMObjectManagementManager.Manager.MergeObjects(item.Parent, new SEMObjectBase[] { item }, item.ObjectDetailType, true, false);
                        item.CopyTo(adgroup);
                        adgroup.LocalStatus = item.LocalStatus;
                    }
                    else
                    {
                        HandleError(adgroup, new ApplicationException(SR.AdGroupNotExist(adgroup.Name)));
                    }
                    OnWorkItemQueued(adgroup, WorkerProc, workItemsList);
                }
            }
        }

        private void DownloadCampaign(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            // Returns when a cancel is pending or the service test fails. Otherwise explicit ad
            // groups restrict the download to those groups, and without them all of the campaign's
            // children are downloaded.
            if (IsCancelPending() || !TestOnlineService())
            {
                return;
            }

            if (adgroupWorkItems.Count > 0)
            {
                QueueDownloadAdGroupWorkItems((SEMCampaignBase)parentObject, workItemsList);
            }
            else
            {
                DownloadChildren(parentObject, workItemsList);
            }
        }

        private void DownloadChildren(SEMObjectBase parentObject, IList<SEMObjectBase> workItemsList)
        {
            if (IsCancelPending()) { return; }

            // Fetches and merges the children first, so the store lookup below sees them.
            DownloadChildObjects(parentObject, parentObject.ChildObjectDetailType, true);

            if (IsCancelPending()) { return; }

            // Reads at most one stored child, from offset 0 with size 1, to test whether this
            // level is a leaf. Only a non-leaf level queues the children. The using block disposes
            // the chunk.
            using (SEMObjectResultChunk<SEMObjectBase> result = 
                SEMObjectManagementManager.Manager.GetObjects(parentObject, parentObject.ChildObjectDetailType, 0, 1))
            {
                foreach (SEMObjectBase semObject in result.Result)
                {
                    if (!semObject.IsLeafObject)
                    {
                        QueueDownloadChildWorkItems(parentObject, workItemsList);
                    }
                    break;
                }
            }
        }

        private void RefreshObjectsHandler(SEMObjectBase objectToRefresh, IList<SEMObjectBase> workItemsList)
        {
            if (IsCancelPending())
            {
                return;
            }

            // The object is refreshed by itself. Every returned object is merged in overwrite
            // mode, and the one with a matching ID is also copied onto the caller's instance along
            // with its LocalStatus.
            IEnumerable<SEMObjectBase> refreshedObjects = OnlineService.RefreshObjects(CurrentAccount, new SEMObjectBase[] { objectToRefresh });

            if (refreshedObjects != null)
            {
                foreach (SEMObjectBase semObject in refreshedObjects)
                {
                    SEMObjectManagementManager.Manager.MergeObjects(semObject.Parent, new SEMObjectBase[] { semObject }, semObject.ObjectDetailType, true, true);

                    if (semObject.ID == objectToRefresh.ID)
                    {
                        semObject.CopyTo(objectToRefresh);
                        objectToRefresh.LocalStatus = semObject.LocalStatus;
                    }
                }
            }
        }

        /// <summary>
        /// Raises an online-service progress event again as this manager's progress event, without
        /// changing it.
        /// </summary>
        private void onlineService_ProgressEventHandler(object sender, SEMManagementProgressEventArgs e)
        {
            OnProgressChanged(e);
        }
        #endregion

        #region Members

        /// <summary>
        /// Set per run. When true, DownloadAccount fetches the whole account and replaces the
        /// campaign work list; when false, it updates only the listed campaigns.
        /// </summary>
        private bool downloadEntireAccount;
        /// <summary>
        /// The explicit ad groups for the current run. Reset replaces the list, and an empty list
        /// makes the campaign handlers process all children.
        /// </summary>
        private List<SEMAdGroupBase> adgroupWorkItems;
        /// <summary>
        /// Built once in the constructor. One of the three tables is assigned to JobHandlers at the
        /// start of each run.
        /// </summary>
        private Dictionary<Type,
            Action<SEMObjectBase, IList<SEMObjectBase>>> uploadHandlers;
        private Dictionary<Type,
            Action<SEMObjectBase, IList<SEMObjectBase>>> downloadHandlers;
        private Dictionary<Type,
            Action<SEMObjectBase, IList<SEMObjectBase>>> refreshObjectsHandlers;
        #endregion          
    }
}
