/*
 * Static helpers that tie SEM object detail types to the hosted app contents that show them,
 * looked up by Guid in one mapping table. They open an app with a temporary performance filter,
 * decide whether clipboard objects can be pasted, run the import dialogs and refresh groups of
 * loaded contents found by group key. They also recompute per-type descendant status and counts on
 * a background worker and then write them into editor app titles and icons. State is shared
 * through the global cached object (current account and object), the clipboard engine, the custom
 * content service and a single static AppStatusManager that cancels the previous run whenever a
 * new one is created.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using VeldaBex.Concert.Connector.Providers;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.SEMObjectEditing.Clipboard;
    using VeldaBex.Concert.SEMObjectEditing.Import;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Search.Presentation;
    using VeldaBex.Threading;

    public static class AppUtils
    {
        private static ThreadWorker worker; 

        /// <summary>
        /// Maps each supported detail type to the Guid of the content that edits or reports on it.
        /// Every lookup that indexes this table directly needs the key to be present, so unmapped
        /// types are either checked first or make the indexer throw.
        /// </summary>
        private static Dictionary<SEMObjectDetailType, Guid> objectTypeAppMappings = 
            new Dictionary<SEMObjectDetailType, Guid>()
        {
            {SEMObjectDetailType.GoogleAdgroup, new Guid("03F2768F-C7F1-4518-B326-8C7CAE0B8A9B")},
            {SEMObjectDetailType.GoogleKeyword, new Guid("BE70B54E-4D9D-4DA7-B7A5-1877467F37D5")},
            {SEMObjectDetailType.GoogleAd, new Guid("93803408-73FF-4AB4-B4C3-95B9A68F410C")}, 
            {SEMObjectDetailType.GoogleAdDestinationPair, new Guid("C880F86E-97A8-4314-B3D9-53E1533B63FB")}, 
            {SEMObjectDetailType.GooglePlacement, new Guid("53FFAB16-048B-4363-9366-A2CE4EAEEB30")}, 
            {SEMObjectDetailType.AdCenterAdGroup, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E581")}, 
            {SEMObjectDetailType.AdCenterKeyword, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E582")}, 
            {SEMObjectDetailType.AdCenterAd, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E583")},
            {SEMObjectDetailType.AdCenterAdDestinationPair, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E585")}, 
            {SEMObjectDetailType.AdCenterPixel, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E584")}, 
            {SEMObjectDetailType.YahooAdGroup, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E591")}, 
            {SEMObjectDetailType.YahooKeyword, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E592")}, 
            {SEMObjectDetailType.YahooAd, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E593")}, 
            {SEMObjectDetailType.YahooAdDestinationPair, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E595")}, 
            {SEMObjectDetailType.YahooPixel, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E596")}, 
            {SEMObjectDetailType.YahooPlacement, new Guid("6C557653-6684-4767-A4FF-8A4F5DE1E594")}
        };

        /// <summary>
        /// Same as the overload below with no display name, so the filter keeps its default display
        /// property.
        /// </summary>
        public static void GotoApp(
            FilterExpression filter, 
            SEMObjectDetailType detailType, 
            DateTime startDate, 
            DateTime endDate)
        {            
            GotoApp(filter, null, detailType, startDate, endDate);
        }

        public static void GotoApp(
            FilterExpression filter,
            string filterDisplayName, 
            SEMObjectDetailType detailType,
            DateTime startDate,
            DateTime endDate)
        {
            // Unmapped detail types are ignored silently, with no filter set and no content
            // activated.
            if (!objectTypeAppMappings.ContainsKey(detailType))
            {
                return;
            }

            // User wants to see the item in the reporting section, so 
            // the filter direction should be suitable for reporting.            
            GlobalCachedObject.Instance.PerformanceFilter = new DetailTypePerformanceFilter(
                detailType,
                startDate,
                endDate,
                filter)
            {
                Direction = ReportFilterDirection.Has,
            };

            // A null, empty or whitespace-only display name leaves the filter's default display
            // property as it is.
            if (filterDisplayName != null && filterDisplayName.Trim().Length > 0)
            {
                GlobalCachedObject.Instance.PerformanceFilter.DisplayPropertyName = filterDisplayName;
            }

            // The filter is published globally only while ActivateContent runs and is cleared
            // right after, so it must be read during activation; anything reading it later sees
            // null.
            CustomContentService.Default.ActivateContent(objectTypeAppMappings[detailType]);
            GlobalCachedObject.Instance.PerformanceFilter = null;
        }     

        /// <summary>
        /// Returns null when the type has no mapped content, when the content service returns none,
        /// or when the content does not implement ISEMObjectEditing.
        /// </summary>
        public static ISEMObjectEditing GetEditingApp(
            SEMObjectDetailType semObjectType)
        {
            return GetCustomContent(semObjectType) as ISEMObjectEditing;
        }

        public static ICustomContent GetCustomContent(SEMObjectDetailType semObjectType)
        {
            if (objectTypeAppMappings.ContainsKey(semObjectType))
            {
                return CustomContentService.Default.GetCustomContent(objectTypeAppMappings[semObjectType]);
            }

            return null;
        }

        /// <summary>
        /// Event handler for paste. When the event args are not SelectedItemEventArgs, null is
        /// passed to Paste instead of a selected item. The target app is chosen by the detail type
        /// of the copied objects, not by the item selected.
        /// </summary>
        public static void SelectionalPaste(object sender, EventArgs e)
        {
            if (ClipboardEngine.CopiedObjects.Count > 0)
            {                
                var args = e as SelectedItemEventArgs;
                var editingApp = GetEditingApp(ClipboardEngine.CopiedObjects.DetailType);
                if (CanPaste(editingApp))
                {                    
                    editingApp.Paste(args == null ? null : args.Item);
                }
            }
        }

        /// <summary>
        /// Extension on the target detail type. Pasting needs an effective clipboard, the same
        /// search engine for copied and target types, and a copied object type whose value is
        /// greater than or equal to the target's, compared as ordered values of the type
        /// GetObjectType returns.
        /// </summary>
        public static bool CanPaste(this SEMObjectDetailType detailType)
        {
            var copiedObjectType = SEMObjectUtils.GetObjectType(ClipboardEngine.CopiedObjects.DetailType);
            var copiedSearchEngine = SEMObjectUtils.GetSearchEngine(ClipboardEngine.CopiedObjects.DetailType);
            return ClipboardEngine.ClipboardEffective() &&
                   ClipboardEngine.CopiedObjects != null &&
                   copiedSearchEngine == SEMObjectUtils.GetSearchEngine(detailType) &&
                   copiedObjectType >= SEMObjectUtils.GetObjectType(detailType);
        }

        /// <summary>
        /// Unlike the extension overload, this leaves the type and engine checks to the editing
        /// app's own CanPaste and only adds the null and non-empty clipboard checks.
        /// </summary>
        public static bool CanPaste(ISEMObjectEditing editingApp)
        {
            if (editingApp == null)
            {
                return false;
            }

            return ClipboardEngine.CopiedObjects.Count > 0 && editingApp.CanPaste();            
        }

        /// <summary>
        /// Runs the whole import on the calling thread: input dialog, then a modal progress dialog,
        /// then a refresh. Nothing happens after the input dialog unless it returns OK.
        /// </summary>
        public static void Import(ImportManagerBase importManager)
        {
            // Import is only for intra-accounts (within one account), 
            // so it invokes the import dialog directly without intermediate invokers. 
            importManager.CurrentAccount = GlobalCachedObject.Instance.CurrentAccount;

            using (ImportDialog dlg = new ImportDialog(importManager))
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Holds the object the progress dialog reports as needing a refresh; it is
                    // read before that dialog is disposed.
                    SEMObjectBase itemToRefresh = null;
                    
                    // Start importing with Progress tracking dialog.
                    using (ImportProgressDialog progressDlg =
                        new ImportProgressDialog(dlg.InputData, importManager))
                    {
                        progressDlg.ShowDialog();
                        itemToRefresh = progressDlg.RefreshParent;
                    }

                    // Without a reported parent, the current account is refreshed instead; if that
                    // is null too, no refresh of objects or apps takes place.
                    if (itemToRefresh == null)
                    {
                        itemToRefresh = GlobalCachedObject.Instance.CurrentAccount;
                    }

                    if (itemToRefresh != null)
                    {
                        GlobalObjectHandler.Instance.Refresh(new SEMObjectBase[] { itemToRefresh });
                        // Refreshes apps of the search engine the import manager's detail type
                        // belongs to, including the current app and its status.
                        RefreshApps(SEMObjectUtils.GetSearchEngine(importManager.ObjectDetailType), true);
                    }
                }
            }
        }

        public static void Export(SEMObjectDetailType detailType)
        {
        }

        /// <summary>
        /// The overloads default both includeCurrentApp and refreshStatus to true.
        /// </summary>
        public static void RefreshApps(SearchEngineType searchEngineType)
        {
            RefreshApps(searchEngineType, true, true);
        }

        public static void RefreshApps(SearchEngineType searchEngineType, bool includeCurrentApp)
        {
            RefreshApps(searchEngineType, includeCurrentApp, true);
        }

        public static void RefreshApps(SearchEngineType searchEngineType, bool includeCurrentApp, bool refreshStatus)
        {
            // The status refresh needs both a current account and a current object; otherwise it
            // is skipped and only the contents below are refreshed.
            if (refreshStatus)
            {
                if (GlobalCachedObject.Instance.CurrentAccount != null && GlobalCachedObject.Instance.CurrentObject != null)
                {
                    RefreshAppStatus(GlobalCachedObject.Instance.CurrentAccount.ID,                    
                        GlobalCachedObject.Instance.CurrentObject.ObjectDetailType,
                        GlobalCachedObject.Instance.CurrentObject.ID);
                }
            }

            // Keys are built from the enum's name, so for Google the keys are
            // "ReportingGroup.GoogleAccount", "ReportingGroup.GoogleCampaign",
            // "ReportingGroup.GoogleAdGroup", "EditorGroup.Google" and "Dashboard". A content
            // returned under more than one key appears, and is refreshed, once for each
            // occurrence.
            List<ICustomContent> contents = new List<ICustomContent>();
            contents.AddRange(CustomContentService.Default.GetCustomContents(
                string.Format("ReportingGroup.{0}Account", searchEngineType)));
            contents.AddRange(CustomContentService.Default.GetCustomContents(
                string.Format("ReportingGroup.{0}Campaign", searchEngineType)));
            contents.AddRange(CustomContentService.Default.GetCustomContents(
                string.Format("ReportingGroup.{0}AdGroup", searchEngineType)));
            contents.AddRange(CustomContentService.Default.GetCustomContents(
                string.Format("EditorGroup.{0}", searchEngineType)));
            contents.AddRange(CustomContentService.Default.GetCustomContents(
                string.Format("Dashboard")));
            // Only Facebook adds the insights group.
            if (searchEngineType == SearchEngineType.Facebook)
            {
                contents.AddRange(CustomContentService.Default.GetCustomContents(
                string.Format("InsightsGroup.Facebook")));
            }

            IRefresh iRefresh;
            bool refreshCurrentContent;
            foreach (var app in contents)
            {
                iRefresh = app as IRefresh;
                // Contents that are not loaded yet or do not implement IRefresh are skipped.
                if (app.ContentLoaded && iRefresh != null)
                {
                    // The flag passed to Refresh is false only for the content currently shown by
                    // the host and only when includeCurrentApp is true; in every other case it is
                    // true.
                    refreshCurrentContent = !includeCurrentApp ? true : 
                        !iRefresh.Equals(CustomContentService.Default.ContentHost.CurrentContent);
                    iRefresh.Refresh(refreshCurrentContent);
                }
            }
        }

        /// <summary>
        /// Same refresh rule as RefreshApps, but over the Google, Adcenter and Facebook groups plus
        /// the dashboard, without the Facebook insights group and without a status refresh.
        /// </summary>
        public static void RefreshAllApps(bool includeCurrentApp)
        {
            List<ICustomContent> contents = new List<ICustomContent>();
            foreach (var searchEngineType in 
                new SearchEngineType[]{SearchEngineType.Google, SearchEngineType.Adcenter, SearchEngineType.Facebook})
            {
                contents.AddRange(CustomContentService.Default.GetCustomContents(
                    string.Format("ReportingGroup.{0}Account", searchEngineType)));
                contents.AddRange(CustomContentService.Default.GetCustomContents(
                    string.Format("ReportingGroup.{0}Campaign", searchEngineType)));
                contents.AddRange(CustomContentService.Default.GetCustomContents(
                    string.Format("ReportingGroup.{0}AdGroup", searchEngineType)));
                contents.AddRange(CustomContentService.Default.GetCustomContents(
                    string.Format("EditorGroup.{0}", searchEngineType)));
            }
            contents.AddRange(CustomContentService.Default.GetCustomContents(
                string.Format("Dashboard")));

            IRefresh iRefresh;
            bool refreshCurrentContent;
            foreach (var app in contents)
            {
                iRefresh = null;
                if (app.ContentLoaded)
                {
                    if ((iRefresh = app as IRefresh) != null)
                    {
                        refreshCurrentContent = !includeCurrentApp ? true : !iRefresh.Equals(CustomContentService.Default.ContentHost.CurrentContent);
                        iRefresh.Refresh(refreshCurrentContent);
                    }
                }
            }
        }

        /// <summary>
        /// Creating a manager cancels the previous one's worker; the returned worker is not kept,
        /// so the status refresh runs in the background without being awaited.
        /// </summary>
        public static void RefreshAppStatus(long accountId, SEMObjectDetailType detailType, long objectId)
        {
            AppStatusManager.Create(accountId, detailType, objectId).Refresh();
                     
        }

        private static DescendantStatus GetCampaingnDescendantStatus()
        {
            DescendantStatus status = DescendantStatus.None;
            if (VeldaBex.Concert.SEMObjectManagement.GlobalCachedObject.Instance.CurrentObject != null
                && VeldaBex.Concert.SEMObjectManagement.GlobalCachedObject.Instance.CurrentObject.Parent != null)
            {
                int parentStatus = (int)VeldaBex.Concert.SEMObjectManagement.GlobalCachedObject.Instance.CurrentObject.Parent.LocalStatus;
                if (parentStatus > 0)
                {
                    status |= DescendantStatus.ActiveOfIncomplete;
                }
                if (parentStatus == 4)
                {
                    status |= DescendantStatus.InactiveOfIncomplete;
                }
                else if(parentStatus == 8)
                {
                    status |= DescendantStatus.IncompleteOfError;
                }
            }
            return status;
        }

        /// <summary>
        /// Clears the icon and shows "..." as the title suffix while counts are being computed.
        /// </summary>
        private static void UpdateAppStatusToLoading(ICustomContent app)
        {
            app.SmallImage = null;
            SetAppTitlePostfix(app, "...");
        }

        /// <summary>
        /// The count becomes the title suffix, for example a count of 12 turns "Keywords(...)" into
        /// "Keywords(12)".
        /// </summary>
        private static void UpdateAppStatus(ICustomContent app, ObjectDescendantStatusAndCount status)
        {
            SetAppTitlePostfix(app, status.Count.ToString());
            UpdateAppImages(app, status);
        }

        private static void UpdateAppImages(ICustomContent app, ObjectDescendantStatusAndCount status)
        {
            app.SmallImage = GetStatusImage(status.Status);
        }

        /// <summary>
        /// Everything from the first "(" onward is dropped and the rest trimmed before the new
        /// suffix is added, so repeated calls never stack suffixes. Trace: "Ads(...)" with postfix
        /// "5" gives IndexOf 3, then "Ads", then "Ads(5)". A title with no "(" keeps its full text.
        /// </summary>
        public static void SetAppTitlePostfix(this ICustomContent app, string postfix)
        {
            string title = app.Title;
            int indexOfLeft = title.IndexOf('(');
            if (indexOfLeft > -1)
            {
                title = title.Remove(indexOfLeft).Trim();
            }

            // Remove all ".".
            title = title.Replace(".", string.Empty);
            app.Title = string.Format("{0}({1})", title, postfix);
        } 

        /// <summary>
        /// Only the lowest bit of the status is tested; when it is set the error icon is returned,
        /// otherwise null, which clears any icon set earlier.
        /// </summary>
        public static Image GetStatusImage(DescendantStatus status)
        {
            int val = (int)status & 1;

            if (val == 1)
            {
                return GetErrorImage();
            }

            return null;
        }

        public static Image GetErrorImage()
        {
            // Loads the 16-pixel themed image named "Message_Error_16" from the current theme.
            return ThemeService.Default.Theme.GetPixel16Image("Message_Error_16");
        }

        private static object workerLocker = new object(); 

        private static ISEMObjectsProvider GetSEMObjectsProvider(string name)
        {
            return VeldaBex.Concert.Core.SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(name);
        }

        /// <summary>
        /// Runs one background status refresh for the editor apps of a search engine. Only one
        /// manager is referenced at a time through the static field, and creating a new one cancels
        /// the worker of the last one.
        /// </summary>
        private class AppStatusManager
        {
            private static AppStatusManager mgr = null;
            private long accountId;
            private long objectId;
            private SEMObjectDetailType detailType;
            private SearchEngineType searchEngineType;
            private ThreadWorker worker;
            private List<ObjectDescendantStatusAndCount> lstStatusAndCount; 

            public static AppStatusManager Create(long accountId, SEMObjectDetailType detailType, long objectId)
            {
                if (mgr != null)
                {
                    // The null check is repeated inside the lock so that Cancel is not called on a
                    // manager another thread has just cleared; the replacement below happens
                    // outside the lock.
                    lock (typeof(AppStatusManager))
                    {
                        if (mgr != null)
                        {
                            mgr.Cancel();
                        }
                    }
                }

                mgr = new AppStatusManager(accountId, detailType, objectId);
                return mgr;
            }

            private AppStatusManager(long accountId, SEMObjectDetailType detailType, long objectId)
            {
                this.accountId = accountId;
                this.detailType = detailType;
                this.objectId = objectId;
                this.searchEngineType = SEMObjectUtils.GetSearchEngine(detailType);
                this.worker = null;
                this.lstStatusAndCount = null;
            }

            public long AccountId
            {
                get
                {
                    return accountId;
                }
            }

            public long ObjectId
            {
                get
                {
                    return objectId;
                }
            }

            public SearchEngineType SearchEngineType
            {
                get
                {
                    return searchEngineType;
                }
            }

            public SEMObjectDetailType ObjectDetailType
            {
                get
                {
                    return detailType;
                }
            }

            /// <summary>
            /// Order matters: the apps are marked as loading first, any running worker of this
            /// manager is cancelled, then a new worker runs FillData and hands its result to
            /// ResetStatus when it finishes.
            /// </summary>
            public ThreadWorker Refresh()
            {
                SetLoadingStatus(detailType);
                Cancel();
                worker = new ThreadWorker();
                worker.DoWork = FillData;
                worker.Completed = ResetStatus;
                worker.Start();
                return worker;
            }

            /// <summary>
            /// Only a worker that exists, is not already cancelled and has not completed gets
            /// cancelled, so calling this repeatedly or with no worker does nothing.
            /// </summary>
            public void Cancel()
            {
                lock (this)
                {
                    if (worker != null && !worker.IsCancelled && worker.Status != ThreadWorkerStatus.Completed)
                    {
                        worker.Cancel();
                    }
                }
            }

            /// <summary>
            /// Marks every editor app of this manager's search engine as loading, except the
            /// content currently shown, inside one host update batch. The detailType parameter is
            /// not used; the key comes from the stored search engine.
            /// </summary>
            private void SetLoadingStatus(SEMObjectDetailType detailType)
            {
                string key = string.Format("EditorGroup.{0}", searchEngineType);
                var contents = CustomContentService.Default.GetCustomContents(key);
                CustomContentService.Default.ContentHost.BeginUpdate();
                foreach (var app in contents)
                {
                    if (app != CustomContentService.Default.ContentHost.CurrentContent)
                    {
                        UpdateAppStatusToLoading(app);
                    }
                }
                CustomContentService.Default.ContentHost.EndUpdate();                                
            }

            /// <summary>
            /// Recomputes the cached status and counts for the global current object as it is when
            /// the worker runs, not for the ids stored in this manager.
            /// </summary>
            private void FillData()
            {
                EditingAppStatusCahche.Instance.ResetObjectStatusAndCount(GlobalCachedObject.Instance.CurrentObject);
            }

            private void ResetStatus(ThreadWorkerCompletedEventArg e)
            {
                // A cancelled run leaves the titles as they are; the manager that replaced it does
                // its own update.
                if (!e.IsCancelled)
                {
                    if (e.Error != null)
                    {
                        // A failure in FillData is rethrown from the completion callback instead
                        // of being swallowed.
                        throw e.Error;
                    }
                    CustomContentService.Default.ContentHost.BeginUpdate();
                    // Takes a snapshot of the cache so later changes to it do not affect this
                    // loop.
                    var items = EditingAppStatusCahche.Instance.ObjectStatusAndCount.ToArray();

                    ICustomContent app;
                    foreach (var item in items)
                    {
                        // Each cached detail type must be in the mapping table, or this indexer
                        // throws KeyNotFoundException.
                        app = CustomContentService.Default.GetCustomContent(objectTypeAppMappings[item.Key]);
                        // As in SetLoadingStatus, the content currently shown is skipped, so its
                        // title and icon are not changed here.
                        if (app != null && 
                            app != CustomContentService.Default.ContentHost.CurrentContent)
                        {
                            UpdateAppStatus(app, item.Value);    
                        }
                    }
                    CustomContentService.Default.ContentHost.EndUpdate();
                }
            }
        }
    }
}
