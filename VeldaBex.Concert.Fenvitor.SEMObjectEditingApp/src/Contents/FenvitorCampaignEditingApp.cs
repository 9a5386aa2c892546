/*
 * Edits Fenvitor campaigns: it gives the generic editing base the campaign handler, the editor
 * host, the grid adapter and the factory for new campaigns. It also keeps its ribbon, navigator
 * context-menu and grid context-menu commands enabled or disabled to match the selection, the
 * clipboard and whether the account may create campaigns. RefreshCommand does most of that work:
 * it computes a shared permission flag, lets the base refresh, then updates the commands of
 * whichever binder is being refreshed. The navigator menu's Add and Paste are set when that menu
 * is about to show, using the right-clicked object's account. Export handlers go through DoExport,
 * ExportObjects or ExportPerformance, each of which asks for confirmation before calling the base
 * export routines, and import handlers hand a typed import manager to AppUtils.Import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing.ContentBase;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Fenvitor.Handlers;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.SEMObjectManagement;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter;
using VeldaBex.Concert.SEMObjectEditing.Import;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Import;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Contents
{
    [AppInfo(
        "6C557653-6684-4767-A4FF-8A4F5DE1E592",
        "FenvitorCampaignEditing",
        "1.0",
        "veldaBex LLC",
        "EditorGroup.Fenvitor|2")]
    public class FenvitorCampaignEditingApp : FenvitorEditingApp<FenvitorCampaign>
    {
        #region Commands

        /// <summary>
        /// Constant upload and download commands from the shared CommandService. UploadCommand and
        /// DownloadCommand fetch them on first use and keep them. They differ from the ribbon,
        /// navigator and grid upload bags, which this class only enables or disables.
        /// </summary>
        private CommandBag externalUpload;
        private CommandBag externalDownload;

        /// <summary>
        /// Ribbon commands. RefreshCommand sets their Enabled state only when the main ribbon
        /// binder is being refreshed, except ribbonAdd, which is set on every refresh whatever the
        /// binder.
        /// </summary>
        private CommandBag ribbonAdd;
        private CommandBag ribbonCopy;
        private CommandBag ribbonDeepCopy;
        private CommandBag ribbonPaste;
        private CommandBag ribbonDelete;
        private CommandBag ribbonRevert;
        private CommandBag ribbonValidate;
        private CommandBag ribbonUpload;
        private CommandBag ribbonDownload;

        /// <summary>
        /// Navigator context-menu commands. Copy, deep copy, delete and revert follow
        /// RefreshCommand, while navAdd and navPaste are set in
        /// NavigatorContextMenu_ShowingCommandShell. No method in this class sets navUpload or
        /// navDownload.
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
        /// Grid context-menu commands, refreshed when the binder name matches
        /// GridViewCommandBinderName. gridAdd is also set on every refresh, like ribbonAdd.
        /// </summary>
        private CommandBag gridAdd;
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
        /// exportGroup only needs the list to hold items, while the performance exports also need
        /// GlobalCachedObject.Instance.PerformanceRange to be set.
        /// </summary>
        private CommandBag exportGroup;
        private CommandBag main_export_performance;
        private CommandBag main_exportKeyword_performance;
        private CommandBag main_exportAd_performance;

        /// <summary>
        /// Both grid export entries need a selection, and gridExportPerformance also needs a
        /// performance range. RereshPerformanceCommand checks that second condition again when
        /// performance data changes.
        /// </summary>
        private CommandBag gridExportObjects;
        private CommandBag gridExportPerformance;

        #endregion

        public FenvitorCampaignEditingApp()
        {
            this.Title = SR.GetString(SR.CampaignEditing_CampaignContentName);
            // Binders registered later are announced through BinderAdded.
            // CommandService_BinderAdded narrows them down to the navigator context menu.
            CommandService.Default.BinderAdded += new Action<ICommandBinder>(CommandService_BinderAdded);
        }

        #region CommandService_BinderAdded

        private void CommandService_BinderAdded(ICommandBinder obj)
        {
            // The key comparison ignores case, so a binder keyed "accountnavigatorcontextmenu"
            // also matches. A null binder or any other key is ignored. If the same binder is
            // announced twice, the handler is attached twice.
            if (obj != null && string.Equals(obj.Key, "AccountNavigatorContextMenu", StringComparison.InvariantCultureIgnoreCase))
            {
                // Hooks the pre-show event so navAdd and navPaste are recomputed for the clicked
                // node each time the menu opens.
                obj.ShowingCommandShell += new EventHandler<ShowingCommandShellEventArgs>(NavigatorContextMenu_ShowingCommandShell);
            }
        }

        #endregion

        #region EditingObjectType

        /// <summary>
        /// Editing campaigns
        /// </summary>
        public override SEMObjectType EditingObjectType
        {
            get { return SEMObjectType.FenvitorCampaign; }
        }

        #endregion

        #region OnActivated/OnInactivated

        protected override void OnActivated(EventArgs e)
        {
            // If the ribbon binder is missing or is not an IRibbonCommandBinder, the as-cast
            // yields null and the context tab is left alone, but the base activation still runs.
            IRibbonCommandBinder binder = CommandService.Default.GetBinder(CommandBinders.MainRibbon) as IRibbonCommandBinder;
            if (binder != null)
            {
                // The tab key is commandGroupName plus "Editing". It must match the key passed to
                // InactivateContextTab in OnInactivated, or the tab would stay visible after the
                // app is left.
                binder.ActivateContextTab(
                    commandGroupName + "Editing",
                    SR.GetString(SR.CampaignEditing_CampaignContentRibbonTitle)
                );
            }
            base.OnActivated(e);
        }

        protected override void OnInactivated(EventArgs e)
        {
            IRibbonCommandBinder binder = CommandService.Default.GetBinder(CommandBinders.MainRibbon) as IRibbonCommandBinder;
            if (binder != null)
            {
                binder.InactivateContextTab(commandGroupName + "Editing");
            }
            base.OnInactivated(e);
        }

        #endregion

        #region CreateEditorControl

        protected override GenericEditorControlBase CreateEditorControl()
        {
            // The campaign editor panel, wrapped in the Fenvitor editor host.
            return new FenvitorEditorHost<FenvitorCampaignEditor>();
        }

        #endregion

        #region CreateGridViewAdapter

        protected override TriggerAndResultAdapter<FenvitorCampaign, Condition, GridView> CreateGridViewAdapter(GridView gridView)
        {
            FenvitorCampaignGridViewTriggerAndResultAdapter<Condition> adapter =
                new FenvitorCampaignGridViewTriggerAndResultAdapter<Condition>(gridView);
            // Besides serving the grid, the adapter is registered on the account handler as a
            // Download result handler, so account-level download results also reach this grid.
            FenvitorObjectHandlerService.Instance.AccountHandler.ResultHandlers.Add(adapter, HandlerType.Download);
            return adapter;
        }

        #endregion

        #region CreateHandler

        protected override ObjectHandler<FenvitorCampaign, Condition> CreateHandler()
        {
            // Returns the service-wide campaign handler instead of building one for each app.
            return FenvitorObjectHandlerService.Instance.CampaignHandler;
        }

        #endregion

        #region TryCreateNew

        protected override bool TryCreateNew(out FenvitorCampaign newItem)
        {
            try
            {
                // The campaign is built from the global cache's current object and assigned to the
                // out parameter inside the call, then checked by EnsureNewSEMObject. If either
                // step throws, the catch resets newItem to null and returns false instead of
                // passing the exception on.
                SEMEditingUtils.EnsureNewSEMObject(newItem = FenvitorCampaignEditingUtils.CreateCampaign(GlobalCachedObject.Instance.CurrentObject));
                return true;
            }
            catch
            {
                newItem = null;
                return false;
            }
        }

        #endregion

        #region GetSearchPanelInitializer

        protected override ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            // The find filter searches only the campaign-name column, using the enum member's name
            // as the column key.
            return new SearchPanelInitializer()
            {
                FindFilterColumns = new string[] { FenvitorCampaignProperty.CampaignName.ToString() }
            };
        }

        #endregion


        #region UploadCommand

        private CommandBag UploadCommand
        {
            get
            {
                // Fetched from the command service once and cached, so later reads return the same
                // bag.
                if (this.externalUpload == null)
                {
                    this.externalUpload = CommandService.Default.GetConstantCommand(CommandBinders.ExternalAccountCommandConstants.UploadCampaignCommand);
                }
                return this.externalUpload;
            }
        }
        #endregion

        #region DownloadCommand

        /// <summary>
        /// Same lazy pattern as UploadCommand, for the download constant.
        /// </summary>
        private CommandBag DownloadCommand
        {
            get
            {
                if (this.externalDownload == null)
                {
                    this.externalDownload = CommandService.Default.GetConstantCommand(CommandBinders.ExternalAccountCommandConstants.DownloadCampaignCommand);
                }
                return this.externalDownload;
            }
        }
        #endregion

        #region RefreshCommand

        protected override void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
            // Permission to add or paste depends on the current account. With no account the flag
            // stays false, which disables Add in the ribbon and grid and also Paste in whichever
            // of those two is being refreshed.
            SEMAccountBase account = GlobalCachedObject.Instance.CurrentAccount;
            bool allowNewOrPaste = false;
            if (account != null)
                allowNewOrPaste = SecurityService.Default.AllowNewCampaign((int)account.SearchEngineID, account.AccountId);

            ///全部的刷新
            base.RefreshCommand(commandBinderName, groupName, @object);

            bool hasSelectedData;

            // At most one of the three binder branches runs per call. A binder name that matches
            // none of them still reaches the Add update at the end.
            if (string.Compare(commandBinderName, CommandBinders.MainRibbon, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                hasSelectedData = base.SelectedItems != null && base.SelectedItems.Length > 0;
                // The export group needs at least one loaded item, not a selection.
                this.exportGroup.Enabled = base.Items != null && base.Items.Count > 0;

                ///ribbon上单个操作刷新 复制(copy),深度复制(deep copy),删除(delete),恢复(revert),验证(validate)
                this.ribbonCopy.Enabled = this.ribbonDeepCopy.Enabled = this.ribbonDelete.Enabled =
                    this.ribbonRevert.Enabled = this.ribbonValidate.Enabled = hasSelectedData;

                ///刷新粘贴按钮
                this.ribbonPaste.Enabled = CanPaste() == false ? false : allowNewOrPaste;

                ///刷新上传下载按钮
                this.ribbonUpload.Enabled = hasSelectedData;
                // Download needs at least one selected campaign whose LocalStatus is not New. For
                // example, selecting two New campaigns and one with any other status enables it,
                // while selecting only New campaigns leaves it disabled.
                this.ribbonDownload.Enabled = hasSelectedData && selectedItems.Any(a => a.LocalStatus != SEMObjectStatus.New);

                // Performance export from the ribbon needs loaded items and a performance range in
                // the global cache. RereshPerformanceCommand applies the same rule.
                this.main_export_performance.Enabled = base.Items != null && base.Items.Any() &&
                    GlobalCachedObject.Instance.PerformanceRange != null;
                
            }
            else if (string.Compare(
                commandBinderName,
                CommandBinders.AccountNavigatorContextMenu,
                StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // @object is the navigator node being refreshed. Anything other than a campaign,
                // including null, disables these four commands.
                FenvitorCampaign campaign = @object as FenvitorCampaign;

                ///复制(copy),深度复制(deep copy),删除(delete),恢复(revert)
                this.navCopy.Enabled = this.navDeepCopy.Enabled = this.navDelete.Enabled = this.navRevert.Enabled = (campaign != null);
                /// 不处理navUpload\navDownload\navPaste

            }
            else if (string.Compare(
                commandBinderName,
                this.GridViewCommandBinderName,
                StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // The grid branch repeats the ribbon's selection test. Copy text, copy, deep copy,
                // delete, upload, revert and validate all depend on it.
                hasSelectedData = base.SelectedItems != null && base.SelectedItems.Length > 0;

                ///右键菜单复制文本,复制(copy),深度复制(deep copy),删除(delete),上传(upload),恢复(revert),验证(validate)
                this.gridCopyText.Enabled = this.gridCopy.Enabled = this.gridDeepCopy.Enabled = this.gridDelete.Enabled =
                    this.gridUpload.Enabled = this.gridRevert.Enabled = this.gridValidate.Enabled = hasSelectedData;

                ///刷新粘贴按钮
                this.gridPaste.Enabled = CanPaste() == false ? false : allowNewOrPaste;

                ///刷新上传下载按钮
                this.gridUpload.Enabled = base.SelectedItems != null && base.SelectedItems.Any();
                // Same rule as the ribbon: at least one selected campaign must have a LocalStatus
                // other than New.
                this.gridDownload.Enabled = base.SelectedItems != null && base.SelectedItems.Any(a => a.LocalStatus != SEMObjectStatus.New);

                // 导出 子链操作
                this.gridExportObjects.Enabled = base.SelectedItems != null && base.SelectedItems.Length > 0;
                // Performance export from the grid needs both a selection and a performance range.
                this.gridExportPerformance.Enabled = base.SelectedItems != null && base.SelectedItems.Length > 0 &&
                    GlobalCachedObject.Instance.PerformanceRange != null;
            }

            //newEnabled保存
            this.gridAdd.Enabled = this.ribbonAdd.Enabled = allowNewOrPaste;
        }

        private void NavigatorContextMenu_ShowingCommandShell(object sender, ShowingCommandShellEventArgs e)
        {
            // e.Object is the node the menu opens on. If it is not a SEMObjectBase, both commands
            // end up disabled.
            SEMObjectBase obj = e.Object as SEMObjectBase;
            bool allowNewOrPaste = false;
            if (obj != null)
            {
                SEMObjectUtils.GetSearchEngine(this.ObjectDetailType);
                // Permission is checked against the clicked object's own search engine and
                // account, not GlobalCachedObject.Instance.CurrentAccount as in RefreshCommand, so
                // a node from another account is judged by that account.
                allowNewOrPaste = SecurityService.Default.AllowNewCampaign((int)obj.SearchEngineID, obj.AccountId);
            }
            this.navAdd.Enabled = allowNewOrPaste;
            // Paste needs both the permission and both CanPaste checks. Without permission, Paste
            // stays off even if the clipboard check passes.
            this.navPaste.Enabled =(allowNewOrPaste && CanPaste());
        }
        #endregion

        #region RereshPerformanceCommand

        protected override void RereshPerformanceCommand()
        {
            // Only the two performance-export commands are recomputed here, with the same
            // conditions RefreshCommand uses for them.
            base.RereshPerformanceCommand();
            this.main_export_performance.Enabled = base.Items != null && base.Items.Any() &&
                GlobalCachedObject.Instance.PerformanceRange != null;
            this.gridExportPerformance.Enabled = base.SelectedItems != null && base.SelectedItems.Length > 0 &&
                    GlobalCachedObject.Instance.PerformanceRange != null;
        }

        #endregion

        #region Command Handlers

        /// <summary>
        /// 下载
        /// </summary>
        private void DownloadCampaign(object sender, EventArgs e)
        {
            // Passes the whole selection, New campaigns included, to the shared download command
            // as a SEMObjectBase array. ToArray copies it, so later selection changes do not alter
            // the arguments.
            DownloadCommand.Execute(this, new SelectedItemEventArgs(base.SelectedItems.Cast<SEMObjectBase>().ToArray()));
        }

        /// <summary>
        /// 上传
        /// </summary>
        private void UploadCampaign(object sender, EventArgs e)
        {
            // Same pattern as DownloadCampaign, using the upload constant command.
            UploadCommand.Execute(this, new SelectedItemEventArgs(base.SelectedItems.Cast<SEMObjectBase>().ToArray()));
        }

        /// <summary>
        /// 删除（修改本地状态为删除）
        /// </summary>
        private void DeleteCampaign(object sender, EventArgs e)
        {
            // This handler and the ones below pass sender and e unchanged to the matching base
            // item operation.
            this.DeleteItem(sender, e);
        }

        /// <summary>
        /// 恢复（修改本地状态为正常）
        /// </summary>
        private void RevertCampaign(object sender, EventArgs e)
        {
            this.RevertItem(sender, e);
        }

        /// <summary>
        /// 新增
        /// </summary>
        private void AddCampaign(object sender, EventArgs e)
        {
            this.AddItem(sender, e);
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void CopyCampaign(object sender, EventArgs e)
        {
            this.CopyItem(sender, e);
        }

        /// <summary>
        /// 深度复制
        /// </summary>
        private void DeepCopyCampaign(object sender, EventArgs e)
        {
            this.DeepCopyItem(sender, e);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void PasteCampaign(object sender, EventArgs e)
        {
            this.PasteItem(sender, e);
        }

        #endregion

        #region CanPaste

        public override bool CanPaste()
        {
            // Pasting needs both the campaign-specific AppUtils check and the base check. The &&
            // skips the base check when the first one fails.
            return AppUtils.CanPaste(SEMObjectDetailType.FenvitorCampaign) && base.CanPaste();
        }

        #endregion

        #region ExportObjects

        private void DoExport(bool exportPerformance, bool exportAds)
        {
            // The caption is one of four labels chosen by the two flags: exportPerformance selects
            // performance wording, and exportAds selects ads over keywords.
            string caption = exportPerformance ? (exportAds ? "导出创意绩效" : "导出关键词绩效") : (exportAds ? "导出创意" : "导出关键词");
            // A null selection counts as zero, which leads to the "select at least one campaign"
            // notice instead of an export.
            int selectedCount = this.SelectedItems == null ? 0 : this.SelectedItems.Length;
            if (selectedCount > 0)
            {
                // The message includes the selected count. For example, 3 selected with
                // exportPerformance false and exportAds true gives the ad-export prompt for 3
                // campaigns.
                string message = exportPerformance ?
                    (exportAds ? string.Format("导出选中的 {0} 个推广计划的创意绩效数据。\n\n您要继续吗？", selectedCount) :
                string.Format("导出选中的 {0} 个推广计划的关键词绩效数据。\n\n您要继续吗？", selectedCount))
                    : (exportAds ? string.Format("导出选中的 {0} 个推广计划的创意。\n\n您要继续吗？", selectedCount) :
                     string.Format("导出选中的 {0} 个推广计划的关键词。\n\n您要继续吗？", selectedCount));


                if (SimpleMessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Trace: DoExport(true, false) calls ExportObjectsPerformance with
                    // FenvitorKeyword, and DoExport(false, true) calls ExportObjects with
                    // FenvitorCreative. Answering No exports nothing.
                    if (exportPerformance)
                    {
                        this.ExportObjectsPerformance(this.SelectedItems, exportAds ?
                            SEMObjectDetailType.FenvitorCreative : SEMObjectDetailType.FenvitorKeyword);
                    }
                    else
                    {
                        this.ExportObjects(this.SelectedItems,exportAds ? 
                            SEMObjectDetailType.FenvitorCreative : SEMObjectDetailType.FenvitorKeyword);
                    }
                }
            }
            else
            {
                // Nothing is exported; an information box asks for at least one campaign.
                SimpleMessageBox.Show("请至少选择一个推广计划。", caption
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The four entry points map to flag pairs: ExportKeyword (false,false), ExportTextAd
        /// (false,true), ExportTextAdPerformance (true,true) and ExportKeywordPerformance
        /// (true,false).
        /// </summary>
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
        /// Exports campaign child objects after a confirmation. Unlike DoExport, it also supports
        /// sublinks and lets GetExportingObjects choose between all items and the selection
        /// according to exportAll.
        /// </summary>
        private void ExportObjects(SEMObjectDetailType exportingObjectType, bool exportAll)
        {
            string caption;
            switch (exportingObjectType)
            {
                case SEMObjectDetailType.FenvitorCreative:
                    caption = SR.GetString(SR.ExportObjects_Ad_Title);
                    break;
                case SEMObjectDetailType.FenvitorKeyword:
                    caption = SR.GetString(SR.ExportObjects_Keyword_Title);
                    break;
                case SEMObjectDetailType.FenvitorSublink:
                    caption = "比翼子链";
                    break;
                default:
                    // Any type other than creative, keyword or sublink throws before anything is
                    // collected or shown.
                    throw new ArgumentException(string.Format(
                        "{0} is not an exportable object type.", exportingObjectType), "objectType");
            }
            int count;
            // count comes back together with the items, so the prompt and the empty check use the
            // figure GetExportingObjects computed.
            IEnumerable<SEMObjectBase> items = GetExportingObjects(exportAll, out count);

            if (count > 0)
            {
                string message;
                switch (exportingObjectType)
                {
                    case SEMObjectDetailType.FenvitorCreative:
                        message = exportAll ?
                            SR.ExportObjects_Campaign_PromptExportAdsOfAll :
                            SR.ExportObjects_Campaign_PromptExportAdsOfSelected;
                        // The chosen resource key is formatted with count.
                        message = SR.GetString(message, count);
                        break;
                    case SEMObjectDetailType.FenvitorKeyword:
                        message = exportAll ?
                            SR.ExportObjects_Campaign_PromptExportKeywordsOfAll :
                            SR.ExportObjects_Campaign_PromptExportKeywordsOfSelected;
                        message = SR.GetString(message, count);
                        break;
                    // Sublink prompts are inline strings, also formatted with count.
                    case SEMObjectDetailType.FenvitorSublink:
                        message = exportAll ?
                            string.Format("导出全部 {0} 个推广计划的比翼子链。\r\n\r\n您要继续吗？", count)
                           : string.Format("导出选择的 {0} 个推广计划的比翼子链。\r\n\r\n您要继续吗？", count);
                        break;
                    // Types other than these three were already rejected by the first switch. This
                    // branch still keeps message definitely assigned on every path, which the
                    // compiler requires.
                    default:
                        throw new ArgumentException(string.Format(
                            "{0} is not an exportable object type.", exportingObjectType), "objectType");
                }

                if (SimpleMessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Calls the base overload that takes the collected items and the child type.
                    this.ExportObjects(items, exportingObjectType);
                }
            }
            else
            {
                // With nothing to export, an information box says either that no campaign exists
                // or that none is selected, depending on exportAll.
                string message = exportAll ? SR.ExportPerformance_Campaign_PromptNoCampaignExists :
                    SR.ExportPerformance_Campaign_PromptNoCampaignSelected;
                message = SR.GetString(message);
                SimpleMessageBox.Show(message, caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Performance counterpart of ExportObjects. Only creatives and keywords are accepted; a
        /// sublink throws ArgumentException.
        /// </summary>
        private void ExportPerformance(SEMObjectDetailType exportingObjectType, bool exportAll)
        {
            string caption;
            switch (exportingObjectType)
            {
                case SEMObjectDetailType.FenvitorCreative:
                    caption = SR.GetString(SR.ExportPerformance_Ad_Title);
                    break;
                case SEMObjectDetailType.FenvitorKeyword:
                    caption = SR.GetString(SR.ExportPerformance_Keyword_Title);
                    break;
                default:
                    throw new ArgumentException(string.Format(
                        "{0} is not an exportable object type.", exportingObjectType), "objectType");
            }
            int count;
            IEnumerable<SEMObjectBase> items = GetExportingObjects(exportAll, out count);

            if (count > 0)
            {
                string message;
                switch (exportingObjectType)
                {
                    case SEMObjectDetailType.FenvitorCreative:
                        message = exportAll ?
                            SR.ExportPerformance_Campaign_PromptExportAdsOfAll :
                            SR.ExportPerformance_Campaign_PromptExportAdsOfSelected;
                        break;
                    case SEMObjectDetailType.FenvitorKeyword:
                        message = exportAll ?
                            SR.ExportPerformance_Campaign_PromptExportKeywordsOfAll :
                            SR.ExportPerformance_Campaign_PromptExportKeywordsOfSelected;
                        break;
                    default:
                        throw new ArgumentException(string.Format(
                            "{0} is not an exportable object type.", exportingObjectType), "objectType");
                }
                // Formatting is done once after the switch, because each branch only chooses a
                // resource key.
                message = SR.GetString(message, count);

                if (SimpleMessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Calls the base performance export with the collected items and the chosen
                    // child type.
                    this.ExportObjectsPerformance(items, exportingObjectType);
                }
            }
            else
            {
                string message = exportAll ? SR.ExportPerformance_Campaign_PromptNoCampaignExists :
                    SR.ExportPerformance_Campaign_PromptNoCampaignSelected;
                message = SR.GetString(message);
                SimpleMessageBox.Show(message, caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region

        private void InputKeyword(object sender, EventArgs args)
        {
            // Each import handler builds a typed import manager over this app's object provider,
            // tags it with the child object type, and lets AppUtils.Import run it.
            FenvitorKeywordImportManager importManager = new FenvitorKeywordImportManager(GetObjectProvider());
            importManager.ObjectDetailType = SEMObjectDetailType.FenvitorKeyword;
            AppUtils.Import(importManager);
        }
        private void InputAd(object sender, EventArgs args)
        {
            FenvitorAdImportManager importManager = new FenvitorAdImportManager(GetObjectProvider());
            importManager.ObjectDetailType = SEMObjectDetailType.FenvitorCreative;
            AppUtils.Import(importManager);
        }
        private void InputSublinkAd(object sender, EventArgs args)
        {
            FenvitorSublinkAdImportManager importManager = new FenvitorSublinkAdImportManager(GetObjectProvider());
            importManager.ObjectDetailType = SEMObjectDetailType.FenvitorSublink;
            AppUtils.Import(importManager);
        }

        /// <summary>
        /// The grid-menu object exports pass exportAll true, so their prompts and empty-case notice
        /// use the "all campaigns" wording.
        /// </summary>
        private void gridExportKeywordObjects(object sender, EventArgs e)
        {
            ExportObjects(SEMObjectDetailType.FenvitorKeyword, true);
        }

        private void gridExportAdObjects(object sender, EventArgs e)
        {
            ExportObjects(SEMObjectDetailType.FenvitorCreative, true);
        }

        void gridExportSublinkObjects(object sender, EventArgs e)
        {
            ExportObjects(SEMObjectDetailType.FenvitorSublink, true);
        }

        /// <summary>
        /// The grid performance exports likewise pass exportAll true.
        /// </summary>
        private void gridExportKeywordPerformance(object sender, EventArgs e)
        {
            ExportPerformance(SEMObjectDetailType.FenvitorKeyword, true);
        }

        private void gridExportAdPerformance(object sender, EventArgs e)
        {
            ExportPerformance(SEMObjectDetailType.FenvitorCreative, true);
        }

        /// <summary>
        /// The navigator-menu exports pass exportAll false, so they use the "selected" wording and
        /// the no-selection notice.
        /// </summary>
        private void navExportKeywordObjects(object sender, EventArgs e)
        {
            ExportObjects(SEMObjectDetailType.FenvitorKeyword, false);
        }

        private void navExportAdObjects(object sender, EventArgs e)
        {
            ExportObjects(SEMObjectDetailType.FenvitorCreative, false);
        }

        void navExportSublinkObjects(object sender, EventArgs e)
        {
            ExportObjects(SEMObjectDetailType.FenvitorSublink, false);
        }

        /// <summary>
        /// The navigator performance exports also pass exportAll false.
        /// </summary>
        private void navExportKeywordPerformance(object sender, EventArgs e)
        {
            ExportPerformance(SEMObjectDetailType.FenvitorKeyword, false);
        }

        private void navExportAdPerformance(object sender, EventArgs e)
        {
            ExportPerformance(SEMObjectDetailType.FenvitorCreative, false);
        }



        #endregion
    }
}
