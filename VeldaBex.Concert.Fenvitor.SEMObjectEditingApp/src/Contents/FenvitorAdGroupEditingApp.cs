/*
 * Hosts the ad group editing screen: it wires the shared ad group handler, an editor host and a
 * grid adapter into the generic Fenvitor editing base, and turns ribbon, navigator context menu
 * and grid context menu commands into create, copy, paste, delete, revert, upload, download,
 * import and export actions. RefreshCommand recomputes the enabled state of the command bags from
 * the current selection, the loaded Items and the global performance range, and
 * RereshPerformanceCommand repeats only the performance part. Export runs through two paths.
 * DoExport works on the grid selection with fixed prompts, while ExportObjects and
 * ExportPerformance take an all-or-selected flag, fetch objects through GetExportingObjects and
 * build prompts from string resources. Each path asks for a Yes before handing the objects and a
 * detail type to the base export methods.
 */
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Contents
{
    using VeldaBex.Concert.Common;
    using VeldaBex.Concert.Common.UI;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.Core.Command;
    using VeldaBex.Concert.Handlers;
    using VeldaBex.Concert.Fenvitor.Handlers;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors;
    using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Import;
    using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
    using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter;
    using VeldaBex.Concert.SEMObjectEditing.ContentBase;
    using VeldaBex.Concert.SEMObjectEditing.Controls;
    using VeldaBex.Concert.SEMObjectEditing.Utils;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.StringManagement.Fenvitor;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// The attribute supplies the app's registration data. The class binds the generic Fenvitor
    /// editing base to the ad group type, so the base's items, selection and handlers are typed as
    /// ad groups.
    /// </summary>
    [AppInfo("6C557653-6684-4767-A4FF-8A4F5DE1E593",
        "FenvitorAdGroupEditing", "1.0", "veldaBex LLC", "EditorGroup.Fenvitor|3")]
    public class FenvitorAdGroupEditingApp : FenvitorEditingApp<VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroup>
    {
        public FenvitorAdGroupEditingApp()
        {
            this.Title = SR.GetString("AdGroupEditing_AdGroupContentName");
        }

        /// <summary>
        /// Creates an ad group directly under a campaign only when the args carry exactly one item
        /// and that item is a campaign. Two selected campaigns, a non-campaign item, or args of
        /// another type all fall through to base.AddItem.
        /// </summary>
        private void AddAdGroup(object sender, EventArgs e)
        {
            SelectedItemEventArgs args = e as SelectedItemEventArgs;
            if (args != null)
            {
                FenvitorCampaign parent = null;
                // The assignment inside the condition both tests the cast and keeps the campaign
                // in parent, which the new ad group is then built against.
                if ((args.Items.Length == 1) &&
                    ((parent = args.Items[0] as FenvitorCampaign) != null))
                {
                    VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroup item =
                        VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils.FenvitorAdGroupEditingUtils.CreateAdGroup(parent);
                    // The new item is handed to the object handler, and the early return keeps
                    // base.AddItem from also running.
                    this.ObjectHandler.Create(item);
                    return;
                }
            }
            base.AddItem(sender, e);
        }

        private void DeleteAdGroup(object sender, EventArgs e)
        {
            base.DeleteItem(sender, e);
        }

        private void CopyAdGroup(object sender, EventArgs e)
        {
            base.CopyItem(sender, e);
        }

        private void DeepCopyAdGroup(object sender, EventArgs e)
        {
            base.DeepCopyItem(sender, e);
        }

        /// <summary>
        /// Both checks must pass. The AppUtils check for the ad group detail type comes first and
        /// short-circuits, so base.CanPaste runs only when that check succeeds.
        /// </summary>
        public override bool CanPaste()
        {
            return (AppUtils.CanPaste(SEMObjectDetailType.FenvitorAdGroup) &&
                    base.CanPaste());
        }

        private void PasteAdGroup(object sender, EventArgs e)
        {
            base.PasteItem(sender, e);
        }

        private void RevertAdGroup(object sender, EventArgs e)
        {
            base.RevertItem(sender, e);
        }

        /// <summary>
        /// The incoming event args are ignored. The current selection is copied into a fresh
        /// SEMObjectBase array and wrapped in new SelectedItemEventArgs, so the upload command acts
        /// on what is selected in this app.
        /// </summary>
        private void UploadAdGroup(object sender, EventArgs e)
        {
            UploadCommand.Execute(
                sender, new SelectedItemEventArgs(SelectedItems.Cast<SEMObjectBase>().ToArray()));
        }

        /// <summary>
        /// Unlike upload, the event args are passed through unchanged, and the command used is the
        /// accounts download command.
        /// </summary>
        private void DownloadAdGroup(object sender, EventArgs e)
        {
            DownloadCommand.Execute(sender, e);
        }

        /// <summary>
        /// Looks up the named upload command from the default command service on first use and
        /// caches it in externalUpload. A null result is not cached, so the lookup is repeated on
        /// the next access.
        /// </summary>
        private CommandBag UploadCommand
        {
            get
            {
                if (this.externalUpload == null)
                {
                    this.externalUpload = CommandService.Default.GetConstantCommand("UploadAdGroupCommand");
                }
                return this.externalUpload;
            }
        }

        /// <summary>
        /// Same lazy lookup as UploadCommand, cached in externalDownload.
        /// </summary>
        private CommandBag DownloadCommand
        {
            get
            {
                if (this.externalDownload == null)
                {
                    this.externalDownload = CommandService.Default.GetConstantCommand("DownloadAccountsCommand");
                }
                return this.externalDownload;
            }
        }

        /// <summary>
        /// The context tab name is commandGroupName plus "Editing", and OnInactivated builds the
        /// same name, so both must change together or the tab will not close. The tab is activated
        /// before base activation runs. If the MainRibbon binder is missing or is not a ribbon
        /// binder, the ribbon is left alone.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            IRibbonCommandBinder commandBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (commandBinder != null)
            {
                commandBinder.ActivateContextTab(
                    (string)this.commandGroupName + "Editing", SR.GetString("AdGroupEditing_AdGroupContentRibbonTitle"));
            }
            base.OnActivated(e);
        }

        /// <summary>
        /// The base refresh runs first. The binder name, compared case-insensitively, then picks
        /// which bags to update. A name matching none of the three branches leaves this class's
        /// bags untouched.
        /// </summary>
        protected override void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
            base.RefreshCommand(commandBinderName, groupName, @object);
            if (string.Compare(commandBinderName, "MainRibbon", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // The chained assignment gives all seven ribbon commands one value: enabled when
                // at least one item is selected, disabled for a null or empty selection.
                this.ribbonUpload.Enabled =
                this.bid_edit.Enabled =
                this.ribbonCopy.Enabled =
                this.ribbonDeepCopy.Enabled =
                this.ribbonDelete.Enabled =
                this.ribbonRevert.Enabled =
                this.ribbonValidate.Enabled =
                    ((base.SelectedItems != null) && (base.SelectedItems.Length > 0));
                // Ribbon export depends on the loaded Items, not the selection, so it stays
                // available with nothing selected as long as the list has rows.
                this.ribbonExport.Enabled = (Items != null && Items.Count > 0);
                this.ribbonPaste.Enabled = CanPaste();

                // Performance export also needs a global performance range, so with 5 items loaded
                // but no range set it stays disabled.
                this.main_export_performance.Enabled = (Items != null && Items.Any() &&
                    GlobalCachedObject.Instance.PerformanceRange != null);
            }
            else if (string.Compare(commandBinderName, "AccountNavigatorContextMenu", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // On the navigator context menu, enablement depends on the clicked node, not on
                // the grid selection. Anything that is not a FenvitorAdGroup, including null, disables
                // copy, deep copy, delete and revert.
                VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroup t = @object as VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroup;
                this.navCopy.Enabled =
                this.navDeepCopy.Enabled =
                this.navDelete.Enabled =
                this.navRevert.Enabled =
                    (t != null);
                this.navPaste.Enabled = CanPaste();
            }
            else if (string.Compare(commandBinderName, this.GridViewCommandBinderName, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // Grid context menu commands follow the selection. Copy text appears here but has
                // no ribbon counterpart.
                this.gridUpload.Enabled =
                this.gridCopyText.Enabled =
                this.gridCopy.Enabled =
                this.gridDeepCopy.Enabled =
                this.gridDelete.Enabled =
                this.gridRevert.Enabled =
                this.gridValidate.Enabled =
                    ((base.SelectedItems != null) && (base.SelectedItems.Length > 0));
                // Unlike ribbon export, grid export is tied to the selection rather than to Items.
                this.gridExportObjects.Enabled = (base.SelectedItems != null) && (base.SelectedItems.Length > 0);
                this.gridPaste.Enabled = this.CanPaste();
                // Needs both a non-empty selection and a global performance range.
                this.gridExportPerformance.Enabled = (base.SelectedItems != null) && (base.SelectedItems.Length > 0) &&
                    GlobalCachedObject.Instance.PerformanceRange != null;
            }
        }

        /// <summary>
        /// Refreshes only the two performance export commands, using the same expressions as
        /// RefreshCommand. If either rule changes there it must change here too, or the state will
        /// depend on which refresh ran last.
        /// </summary>
        protected override void RereshPerformanceCommand()
        {
            base.RereshPerformanceCommand();

            this.main_export_performance.Enabled = (Items != null && Items.Any() &&
                GlobalCachedObject.Instance.PerformanceRange != null);
            this.gridExportPerformance.Enabled = (base.SelectedItems != null) && (base.SelectedItems.Length > 0) &&
                GlobalCachedObject.Instance.PerformanceRange != null;
        }

        /// <summary>
        /// Closes the context tab opened in OnActivated, using the same name, before base
        /// deactivation runs.
        /// </summary>
        protected override void OnInactivated(EventArgs e)
        {
            IRibbonCommandBinder commandBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (commandBinder != null)
            {
                commandBinder.InactivateContextTab((string)this.commandGroupName + "Editing");
            }
            base.OnInactivated(e);
        }

        public override SEMObjectType EditingObjectType
        {
            get { return SEMObjectType.Fenvitor_AdGroup; }
        }

        /// <summary>
        /// Supplies an editor host parameterized with the ad group editor.
        /// </summary>
        protected override GenericEditorControlBase CreateEditorControl()
        {
            return new FenvitorEditorHost<FenvitorAdGroupEditor>();
        }

        /// <summary>
        /// Builds the ad group grid adapter and, before returning it, adds that same instance to
        /// the campaign handler's result handlers at the Bottom position.
        /// </summary>
        protected override VeldaBex.Concert.Handlers.TriggerAndResultAdapter<VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroup, Condition, GridView> CreateGridViewAdapter(GridView gridView)
        {
            FenvitorAdGroupGridViewTriggerAndResultAdapter<Condition> adapter = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter.FenvitorAdGroupGridViewTriggerAndResultAdapter<Condition>(gridView);
            FenvitorObjectHandlerService.Instance.CampaignHandler.ResultHandlers.Add(adapter, VeldaBex.Concert.Handlers.HandlerType.Bottom);

            return adapter;
        }

        /// <summary>
        /// Returns the AdGroupHandler held by the FenvitorObjectHandlerService singleton instead of
        /// building a new handler.
        /// </summary>
        protected override VeldaBex.Concert.Handlers.ObjectHandler<VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroup, Condition> CreateHandler()
        {
            return FenvitorObjectHandlerService.Instance.AdGroupHandler;
        }

        /// <summary>
        /// Succeeds only when an item is built and has a parent. Any exception while creating or
        /// preparing the item yields null and false. An item without a parent is still passed out
        /// through newItem but reported as false.
        /// </summary>
        protected override bool TryCreateNew(out VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroup newItem)
        {
            VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroup item;
            try
            {
                item = VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils.FenvitorAdGroupEditingUtils.CreateAdGroup();
                // EnsureNewSEMObject runs on the fresh item before it is named.
                SEMEditingUtils.EnsureNewSEMObject(item);
                if (item.Parent != null)
                {
                    // Makes the name unique with respect to the parent, starting from a fixed
                    // default base name. This step is skipped without a parent, which is also the
                    // case reported as failure below.
                    item.Name = FenvitorObjectEditingUtils.GetUniqueObjectName(item.Parent, "新建推广组");
                }
            }
            catch
            {
                item = null;
            }
            newItem = item;
            return (item != null && item.Parent != null);
        }

        /// <summary>
        /// Opens the shell's advanced editor in ad group bid editing mode.
        /// </summary>
        protected void AdvanceBidEdit(object sender, EventArgs e)
        {
            this.shell.AdvanceEdit(SEMObjectEditing.Utils.AdvanceEditingType.AdGroupBidEdit);
        }

        /// <summary>
        /// The two flags pick one of four exports: (false, false) keywords, (false, true) ads,
        /// (true, false) keyword performance, (true, true) ad performance. The caption and the
        /// prompt follow the same pairing.
        /// </summary>
        private void DoExport(bool exportPerformance, bool exportAds)
        {
            var caption = exportPerformance
                ? exportAds ? "导出创意绩效" : "导出关键词绩效"
                : exportAds ? "导出创意" : "导出关键词";

            // A null selection counts as zero, so it gets the notice below instead of throwing.
            var selectedCount = SelectedItems == null ? 0 : SelectedItems.Length;
            if (selectedCount > 0)
            {
                // For example, with 3 ad groups selected, ExportTextAd passes (false, true). The
                // prompt is formatted with 3, and a Yes leads to ExportObjects on the selection
                // with the text ad type.
                var msg = exportPerformance
                             ? exportAds
                                   ? string.Format("导出选中的 {0} 个推广组的创意绩效数据。\n\n您要继续吗？", selectedCount)
                                   : string.Format("导出选中的 {0} 个推广组的关键词绩效数据。\n\n您要继续吗？", selectedCount)
                             : exportAds
                                   ? string.Format("导出选中的 {0} 个推广组的创意。\n\n您要继续吗？", selectedCount)
                                   : string.Format("导出选中的 {0} 个推广组的关键词。\n\n您要继续吗？", selectedCount);

                if (SimpleMessageBox.Show(msg, caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (exportPerformance)
                    {
                        // exportAds selects the text ad detail type, otherwise keywords.
                        this.ExportObjectsPerformance(SelectedItems, exportAds
                            ? SEMObjectDetailType.Fenvitor_TextAd
                            : SEMObjectDetailType.FenvitorKeyword);
                    }
                    else
                    {
                        // Passing the selection and a type binds to a base ExportObjects overload,
                        // not to the private ExportObjects(type, exportAll) defined below.
                        this.ExportObjects(SelectedItems, exportAds
                            ? SEMObjectDetailType.Fenvitor_TextAd
                            : SEMObjectDetailType.FenvitorKeyword);
                    }
                }
            }
            else
            {
                // With nothing selected, an info box with the same caption takes the place of the
                // confirmation.
                SimpleMessageBox.Show("请至少选择一个推广组。", caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        protected void ExportKeyword(object sender, EventArgs e)
        {
            DoExport(false, false);
        }

        protected void ExportTextAd(object sender, EventArgs e)
        {
            DoExport(false, true);
        }

        protected void ExportTextAdPerformance(object sender, EventArgs e)
        {
            DoExport(true, true);
        }

        protected void ExportKeywordPerformance(object sender, EventArgs e)
        {
            DoExport(true, false);
        }

        /// <summary>
        /// Limits the search panel's find filter to the ad group Name column.
        /// </summary>
        protected override SEMObjectEditing.Controls.ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            return new SearchPanelInitializer()
            {
                FindFilterColumns = new string[] { FenvitorAdGroupProperty.Name.ToString() },
            };
        }

        /// <summary>
        /// Exports keywords, text ads or sublink ads for all ad groups or only the selected ones,
        /// depending on exportAll. Any other type throws ArgumentException, naming "objectType",
        /// before anything is shown.
        /// </summary>
        private void ExportObjects(SEMObjectDetailType exportingObjectType, bool exportAll)
        {
            string caption;
            switch (exportingObjectType)
            {
                case SEMObjectDetailType.Fenvitor_TextAd:
                    caption = SR.GetString("ExportObjects_Ad_Title");
                    break;
                case SEMObjectDetailType.FenvitorKeyword:
                    caption = SR.GetString("ExportObjects_Keyword_Title");
                    break;
                case SEMObjectDetailType.FenvitorSublinkAd:
                    caption = "比翼子链";
                    break;
                default:
                    throw new ArgumentException(string.Format("{0} is not an exportable object type.", exportingObjectType),
                        "objectType");
            }

            int count;
            // GetExportingObjects supplies both the objects and their count, and the count alone
            // decides between the confirmation and the notice.
            IEnumerable<SEMObjectBase> exportingObjects = this.GetExportingObjects(exportAll, out count);

            if (count > 0)
            {
                string message;
                switch (exportingObjectType)
                {
                    case SEMObjectDetailType.Fenvitor_TextAd:
                        // The resource key picks the all or selected wording, and SR.GetString
                        // fills the count into that text.
                        message = exportAll
                        	    ? "ExportObjects_AdGroup_PromptExportAdsOfAll"
                        	    : "ExportObjects_AdGroup_PromptExportAdsOfSelected";
                        message = SR.GetString(message, count);
                        break;
                    case SEMObjectDetailType.FenvitorKeyword:
                        message = exportAll
                        	    ? "ExportObjects_AdGroup_PromptExportKeywordsOfAll"
                        	    : "ExportObjects_AdGroup_PromptExportKeywordsOfSelected";
                        message = SR.GetString(message, count);
                        break;
                    case SEMObjectDetailType.FenvitorSublinkAd:
                        // Sublink ads use no resource key here, so the prompt is formatted in
                        // place with the count.
                        message = (exportAll) ?
                            string.Format("导出全部 {0} 个推广组的比翼子链。\r\n\r\n您要继续吗？", count) :
                            string.Format("导出选择的 {0} 个推广组的比翼子链。\r\n\r\n您要继续吗？", count);
                        break;
                    default:
                        throw new ArgumentException(string.Format("{0} is not an exportable object type.", exportingObjectType),
                            "objectType");
                }
                if (SimpleMessageBox.Show(message, caption,
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Exports only after a Yes. No or closing the box does nothing.
                    this.ExportObjects(exportingObjects, exportingObjectType);
                }
            }
            else
            {
                // With nothing to export, the notice uses the ExportPerformance_ keys, the same
                // ones ExportPerformance shows in this case.
                var message = exportAll
				        ? "ExportPerformance_AdGroup_PromptNoAdGroupExists"
				        : "ExportPerformance_AdGroup_PromptNoAdGroupSelected";
                message = SR.GetString(message);
                SimpleMessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same shape as ExportObjects but for performance data. Only keywords and text ads are
        /// accepted, and the sublink type throws ArgumentException.
        /// </summary>
        private void ExportPerformance(SEMObjectDetailType exportingObjectType, bool exportAll)
        {
            string caption;
            switch (exportingObjectType)
            {
                case SEMObjectDetailType.Fenvitor_TextAd:
                    caption = SR.GetString("ExportPerformance_Ad_Title");
                    break;
                case SEMObjectDetailType.FenvitorKeyword:
                    caption = SR.GetString("ExportPerformance_Keyword_Title");
                    break;
                default:
                    throw new ArgumentException(string.Format("{0} is not an exportable object type.", exportingObjectType),
                        "objectType");
            }

            int count;
            IEnumerable<SEMObjectBase> exportingObjects = this.GetExportingObjects(exportAll, out count);

            if (count > 0)
            {
                string message;
                switch (exportingObjectType)
                {
                    case SEMObjectDetailType.Fenvitor_TextAd:
                        message = exportAll
				                    ? "ExportPerformance_AdGroup_PromptExportAdsOfAll"
				                    : "ExportPerformance_AdGroup_PromptExportAdsOfSelected";
                        break;
                    case SEMObjectDetailType.FenvitorKeyword:
                        message = exportAll
				                    ? "ExportPerformance_AdGroup_PromptExportKeywordsOfAll"
				                    : "ExportPerformance_AdGroup_PromptExportKeywordsOfSelected";
                        break;
                    default:
                        throw new ArgumentException(string.Format("{0} is not an exportable object type.", exportingObjectType),
                            "objectType");
                }
                // Both branches share this one lookup. It fills the count into the chosen text, so
                // with 12 ad groups the prompt carries 12.
                message = SR.GetString(message, count);
                if (SimpleMessageBox.Show(message, caption,
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // A confirmed export goes to the base performance exporter with the objects
                    // from GetExportingObjects.
                    ExportObjectsPerformance(exportingObjects, exportingObjectType);
                }
            }
            else
            {
                var message = exportAll
				        ? "ExportPerformance_AdGroup_PromptNoAdGroupExists"
				        : "ExportPerformance_AdGroup_PromptNoAdGroupSelected";
                message = SR.GetString(message);
                SimpleMessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds a keyword import manager over this app's object provider, tags it with the
        /// keyword detail type and hands it to AppUtils.Import. The text ad and sublink ad handlers
        /// below follow the same steps with their own manager and type.
        /// </summary>
        private void OnKeywordImport(object sender, EventArgs args)
        {
            var manager = new FenvitorKeywordImportManager(this.GetObjectProvider())
            {
                ObjectDetailType = SEMObjectDetailType.FenvitorKeyword,
            };
            AppUtils.Import(manager);
        }

        private void OnTextAdImport(object sender, EventArgs args)
        {
            var manager = new FenvitorAdImportManager(this.GetObjectProvider())
            {
                ObjectDetailType = SEMObjectDetailType.Fenvitor_TextAd,
            };
            AppUtils.Import(manager);
        }

        private void OnSublinkAdImport(object sender, EventArgs args)
        {
            var manager = new FenvitorSublinkAdImportManager(this.GetObjectProvider())
            {
                ObjectDetailType = SEMObjectDetailType.FenvitorSublinkAd,
            };
            AppUtils.Import(manager);
        }

        /// <summary>
        /// These handlers map each command to ExportObjects or ExportPerformance with its detail
        /// type and exportAll set to true.
        /// </summary>
        private void ExportKeywordAll(object sender, EventArgs e)
        {
            this.ExportObjects(SEMObjectDetailType.FenvitorKeyword, true);
        }

        private void ExportTextAdAll(object sender, EventArgs e)
        {
            this.ExportObjects(SEMObjectDetailType.Fenvitor_TextAd, true);
        }

        private void ExportSublinkAdAll(object sender, EventArgs e)
        {
            this.ExportObjects(SEMObjectDetailType.FenvitorSublinkAd, true);
        }

        private void ExportKeywordPerformanceAll(object sender, EventArgs e)
        {
            this.ExportPerformance(SEMObjectDetailType.FenvitorKeyword, true);
        }

        private void ExportTextAdPerformanceAll(object sender, EventArgs e)
        {
            this.ExportPerformance(SEMObjectDetailType.Fenvitor_TextAd, true);
        }

        /// <summary>
        /// The Selected variants pass exportAll as false, so only the current selection is
        /// exported.
        /// </summary>
        private void ExportKeywordSelected(object sender, EventArgs e)
        {
            this.ExportObjects(SEMObjectDetailType.FenvitorKeyword, false);
        }

        private void ExportTextAdSelected(object sender, EventArgs e)
        {
            this.ExportObjects(SEMObjectDetailType.Fenvitor_TextAd, false);
        }

        private void ExportSublinkAdSelected(object sender, EventArgs e)
        {
            this.ExportObjects(SEMObjectDetailType.FenvitorSublinkAd, false);
        }

        private void ExportKeywordPerformanceSelected(object sender, EventArgs e)
        {
            this.ExportPerformance(SEMObjectDetailType.FenvitorKeyword, false);
        }

        private void ExportTextAdPerformanceSelected(object sender, EventArgs e)
        {
            this.ExportPerformance(SEMObjectDetailType.Fenvitor_TextAd, false);
        }

        /// <summary>
        /// Caches for the lazily resolved upload and download commands; null means not yet
        /// resolved.
        /// </summary>
        private CommandBag externalUpload;
        private CommandBag externalDownload;

        /// <summary>
        /// Enabled together with the selection-based ribbon group in RefreshCommand.
        /// </summary>
        private CommandBag bid_edit;

        /// <summary>
        /// Ribbon bags. RefreshCommand sets these from the selection, except export, which follows
        /// Items, paste, which follows CanPaste, and ribbonDownload, which it leaves alone.
        /// </summary>
        private CommandBag ribbonCopy;
        private CommandBag ribbonDeepCopy;
        private CommandBag ribbonPaste;
        private CommandBag ribbonDelete;
        private CommandBag ribbonRevert;
        private CommandBag ribbonValidate;
        private CommandBag ribbonUpload;
        private CommandBag ribbonDownload;
        private CommandBag ribbonExport;

        /// <summary>
        /// Account navigator context menu bags. Only copy, deep copy, delete, revert and paste are
        /// updated in RefreshCommand, from the clicked object and CanPaste.
        /// </summary>
        private CommandBag navAdd;
        private CommandBag navCopy;
        private CommandBag navDeepCopy;
        private CommandBag navPaste;
        private CommandBag navDelete;
        private CommandBag navRevert;
        private CommandBag navUpload;
        private CommandBag navDownload;

        /// <summary>
        /// Grid context menu bags. These follow the selection, paste follows CanPaste, and
        /// gridDownload is not set in RefreshCommand.
        /// </summary>
        private CommandBag gridCopy;
        private CommandBag gridCopyText;
        private CommandBag gridDeepCopy;
        private CommandBag gridPaste;
        private CommandBag gridDelete;
        private CommandBag gridRevert;
        private CommandBag gridValidate;
        private CommandBag gridUpload;
        private CommandBag gridDownload;

        /// <summary>
        /// main_export_performance and gridExportPerformance are set both in RefreshCommand and in
        /// RereshPerformanceCommand.
        /// </summary>
        private CommandBag main_export_performance;
        private CommandBag main_exportKeyword_performance;
        private CommandBag main_exportAd_performance;
        private CommandBag gridExportObjects;
        private CommandBag gridExportPerformance;
    }
}
