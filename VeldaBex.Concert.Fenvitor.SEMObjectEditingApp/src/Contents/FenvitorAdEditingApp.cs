/*
 * Provides the editing app for Fenvitor ads, hooking ad creation, deletion, status changes, import
 * and export into a shared editor and grid framework. The app supplies its own editor control, a
 * grid adapter that also listens to results from the ad group and campaign handlers, and the
 * singleton ad handler that every create, update and delete call goes through. Ribbon and grid
 * context commands are enabled or disabled from the current selection, the loaded item list, the
 * clipboard state and whether a global performance range is set. Export paths ask for confirmation
 * before handing items to the base export routines.
 */
#region using directions

using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Fenvitor.Handlers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter;
using VeldaBex.Concert.SEMObjectEditing.ContentBase;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Import;
using VeldaBex.Concert.SEMObjectEditing.Import;
using VeldaBex.Concert.StringManagement.Fenvitor;

#endregion

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Contents
{
    /// <summary>
    /// The attribute registers the app under a fixed GUID and places it in the Fenvitor editor
    /// group; the class narrows the generic editing app to FenvitorAd.
    /// </summary>
    [AppInfo("6C557653-6684-4767-A4FF-8A4F5DE1E595", "FenvitorAdEditing", "1.0", "veldaBex LLC", "EditorGroup.Fenvitor|4")]
    public class FenvitorAdEditingApp : FenvitorEditingApp<FenvitorAd>
    {
        /// <summary>
        /// Commands bound to the main ribbon; RefreshCommand sets their Enabled state whenever the
        /// main ribbon is refreshed.
        /// </summary>
        private CommandBag main_delete;
        private CommandBag main_copy;
        private CommandBag main_paste;
        private CommandBag main_validate;
        private CommandBag main_revert;
        private CommandBag main_exportAd;
        private CommandBag main_export_performance;
        /// <summary>
        /// Commands bound to the grid view's context binder; their Enabled state follows the
        /// selection rather than the whole item list.
        /// </summary>
        private CommandBag grid_copy;
        private CommandBag gridCopyText;
        private CommandBag grid_paste;
        private CommandBag grid_delete;
        private CommandBag grid_Pause;
        private CommandBag grid_Activate;
        private CommandBag grid_validate;
        private CommandBag grid_revert;
        private CommandBag gridExportObjects;
        private CommandBag gridExportPerformance;
        /// <summary>
        /// Advanced text and URL edit commands; they are enabled by the main ribbon refresh under
        /// the same selection rule as copy and delete.
        /// </summary>
        private CommandBag text_append;
        private CommandBag text_replace;
        private CommandBag url_edit;

        public FenvitorAdEditingApp()
        {
            // The title comes from the same resource key that OnActivated uses as the context tab
            // caption.
            this.Title = SR.GetString("AccountEditing_AdContentName");
        }

        public override SEMObjectType EditingObjectType
        {
            get { return SEMObjectType.FenvitorAd; }
        }

        protected override GenericEditorControlBase CreateEditorControl()
        {
            return new FenvitorEditorHost<FenvitorAdEditor>();
        }

        /// <summary>
        /// Builds the grid adapter and subscribes it to other handlers' results, so the grid also
        /// receives ad group update results and campaign delete results, not only ad results.
        /// </summary>
        protected override TriggerAndResultAdapter<FenvitorAd, VeldaBex.Concert.Handlers.Condition, GridView> CreateGridViewAdapter(GridView gridView)
        {
            var adapter = new FenvitorAdGridViewTriggerAndResultAdapter<VeldaBex.Concert.Handlers.Condition>(gridView);
            FenvitorObjectHandlerService.Instance.AdGroupHandler.ResultHandlers.Add(adapter, HandlerType.Update);
            FenvitorObjectHandlerService.Instance.CampaignHandler.ResultHandlers.Add(adapter, HandlerType.Delete);
            return adapter;
        }

        protected override ObjectHandler<FenvitorAd, VeldaBex.Concert.Handlers.Condition> CreateHandler()
        {
            // Returns the shared singleton ad handler, so this app and the handler service act on
            // the same handler instance.
            return FenvitorObjectHandlerService.Instance.AdHandler;
        }

        /// <summary>
        /// Creation counts as successful only when the new ad has a parent; any exception during
        /// creation is swallowed and reported as false with a null item, so AddItem then creates
        /// nothing.
        /// </summary>
        protected override bool TryCreateNew(out FenvitorAd newItem)
        {
            try
            {
                newItem = SEMEditingUtils.EnsureNewSEMObject(FenvitorAdEditingUtils.CreateAd());
                return newItem.Parent != null;
            }
            catch
            {
                newItem = null;
                return false;
            }
        }

        #region UI event handlers

        /// <summary>
        /// Each of these three handlers only forwards one advanced editing type to the shell.
        /// </summary>
        protected void AdvanceURLEdit(object sender, EventArgs e)
        {
            this.shell.AdvanceEdit(AdvanceEditingType.URLEdit);
        }

        protected void AdvanceAppendEdit(object sender, EventArgs e)
        {
            this.shell.AdvanceEdit(AdvanceEditingType.TextAppend);
        }

        protected void AdvanceReplaceEdit(object sender, EventArgs e)
        {
            this.shell.AdvanceEdit(AdvanceEditingType.TextReplace);
        }

        /// <summary>
        /// The command text is compared case-insensitively with the localized enable and disable
        /// captions; if it matches neither, property and value stay null and Update is still called
        /// with those nulls.
        /// </summary>
        protected override void UpdateProperty(FenvitorAd[] items, string commandText)
        {
            if (items != null && items.Length > 0 && commandText != null)
            {
                string property = null;
                object propertyValue = null;

                if (commandText.Equals(SR.GetString("Common_StatusEnable"), StringComparison.InvariantCultureIgnoreCase))
                {
                    property = FenvitorAdProperty.Status.ToString();
                    // The enable caption writes false to Status and the disable caption writes
                    // true.
                    propertyValue = false;
                }
                else if (commandText.Equals(SR.GetString("Common_StatusDisable"), StringComparison.InvariantCultureIgnoreCase))
                {
                    property = FenvitorAdProperty.Status.ToString();
                    propertyValue = true;
                }
                this.ObjectHandler.Update(items, property, propertyValue);
            }
        }

        #endregion

        #region Methods toward IEditable

        protected override void OnActivated(EventArgs e)
        {
            // When no main ribbon binder is found, neither the context tab change nor the base
            // activation runs.
            IRibbonCommandBinder ribbonBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (ribbonBinder != null)
            {
                // The tab key is the command group name plus "Editing", the same key OnInactivated
                // uses to hide the tab again.
                ribbonBinder.ActivateContextTab(this.commandGroupName + "Editing", SR.GetString("AccountEditing_AdContentName"));
                base.OnActivated(e);
            }
        }

        protected override void OnInactivated(EventArgs e)
        {
            IRibbonCommandBinder ribbonBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (ribbonBinder != null)
            {
                ribbonBinder.InactivateContextTab(this.commandGroupName + "Editing");
                base.OnInactivated(e);
            }
        }

        /// <summary>
        /// The base refresh runs first, then this override sets the states for whichever binder is
        /// being refreshed; any other binder name is left as the base set it.
        /// </summary>
        protected override void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
            base.RefreshCommand(commandBinderName, groupName, @object);

            if (commandBinderName == "MainRibbon")
            {
                // Copy, delete, text append, text replace, URL edit, validate and revert all need
                // at least one selected item; a null selection counts as none.
                this.main_copy.Enabled = this.main_delete.Enabled = this.SelectedItems != null && this.SelectedItems.Length > 0;
                this.text_append.Enabled = this.text_replace.Enabled = this.url_edit.Enabled =
                this.main_validate.Enabled = this.main_revert.Enabled = this.SelectedItems != null && this.SelectedItems.Length > 0;
                // Export needs any loaded item, and performance export also needs a global
                // performance range; for example, 5 loaded items with no range enable export but
                // leave performance export disabled.
                this.main_exportAd.Enabled = this.Items != null && this.Items.Any();
                this.main_paste.Enabled = CanPaste();
                this.main_export_performance.Enabled = this.Items != null && this.Items.Any() && GlobalCachedObject.Instance.PerformanceRange != null;
            }
            else if (commandBinderName == this.GridViewCommandBinderName)
            {
                // In the grid, export and every editing command depend on the selection, and
                // performance export needs a selection plus the range.
                this.grid_delete.Enabled = this.gridCopyText.Enabled = this.grid_copy.Enabled = this.grid_revert.Enabled = this.grid_validate.Enabled = 
                this.gridExportObjects.Enabled = this.SelectedItems != null && this.SelectedItems.Length > 0;
                this.grid_paste.Enabled = CanPaste() ;
                this.gridExportPerformance.Enabled = this.SelectedItems != null && this.SelectedItems.Length > 0 && GlobalCachedObject.Instance.PerformanceRange != null;
            }
        }

        /// <summary>
        /// Refreshes only the two performance export commands, using the same rules as
        /// RefreshCommand, so they follow changes to the performance range.
        /// </summary>
        protected override void RereshPerformanceCommand()
        {
            base.RereshPerformanceCommand();
            this.main_export_performance.Enabled = this.Items != null && this.Items.Any() && GlobalCachedObject.Instance.PerformanceRange != null;
            this.gridExportPerformance.Enabled = this.SelectedItems != null && this.SelectedItems.Length > 0 && GlobalCachedObject.Instance.PerformanceRange != null;
        }

        /// <summary>
        /// Pasting needs both clipboard content of the ad detail type and whatever the base class
        /// requires.
        /// </summary>
        public override bool CanPaste()
        {
            return AppUtils.CanPaste(SEMObjectDetailType.FenvitorAd) && base.CanPaste();
        }

        #endregion

        #region utils

        /// <summary>
        /// Activates this content first if it is not active, then creates the ad through the
        /// handler only when TryCreateNew succeeds.
        /// </summary>
        protected override void AddItem(object sender, EventArgs e)
        {
            if(!this.IsActivated)
                CustomContentService.Default.ActivateContent(this.AppId);

            FenvitorAd o;
            if (this.TryCreateNew(out o))
            {
                this.ObjectHandler.Create(o);
              
            }
        }

        protected override void DeleteItem(object sender, EventArgs e)
        {
            // A SelectedItemEventArgs limits deletion to its single item; any other event args
            // fall back to the current selection field.
            SelectedItemEventArgs args = e as SelectedItemEventArgs;
            // If args.Item is not a FenvitorAd, the array holds one null element and still passes
            // the length check.
            FenvitorAd[] toDeletes = args == null ? this.selectedItems : new FenvitorAd[] { args.Item as FenvitorAd };
            if (toDeletes != null && toDeletes.Length > 0)
            {
                this.ObjectHandler.Delete(toDeletes);
            }
        }

        #endregion

        /// <summary>
        /// Uses the selection count both to gate the export and inside the prompt; for example, 3
        /// selected items give a Yes/No prompt with 3 in it, while 0 selected shows only an
        /// information box and exports nothing.
        /// </summary>
        private void DoExport(bool exportPerformance)
        {
            string title = exportPerformance ? "导出创意绩效" : "导出创意";
            int count = this.SelectedItems == null? 0 : this.SelectedItems.Length;
            if (count > 0)
            {
                string promptText = exportPerformance ? string.Format("导出选中的 {0} 个创意绩效数据。\n\n您要继续吗？", count)
                    : string.Format("导出选中的 {0} 个创意。\n\n您要继续吗？", count);
                if (SimpleMessageBox.Show(promptText, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The flag chooses between the performance export and the object export, both
                    // for the ad detail type.
                    if (exportPerformance)
                    {
                        this.ExportObjectsPerformance(this.SelectedItems, SEMObjectDetailType.FenvitorAd);
                    }
                    else
                        this.ExportObjects(this.SelectedItems, SEMObjectDetailType.FenvitorAd);
                }
            }
            else
            {
                SimpleMessageBox.Show("请至少选择一个创意。", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected void ExportAd(object sender, EventArgs e)
        {
            this.DoExport(false);
        }

        protected void ExportTextAdPerformance(object sender, EventArgs e)
        {
            this.DoExport(true);
        }

        /// <summary>
        /// The search panel's find filter searches only the Title column.
        /// </summary>
        protected override ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            SearchPanelInitializer initializer = new SearchPanelInitializer();
            initializer.FindFilterColumns = new string[] { FenvitorAdProperty.Title.ToString() };
            return initializer;
        }

        /// <summary>
        /// GetExportingObjects returns either all items or the selection depending on exportAll,
        /// and sets the count used both to choose the prompt and as the format argument of the
        /// resource string.
        /// </summary>
        private void ExportObjects(bool exportAll)
        {
            string promptTitle = SR.GetString("ExportObjects_Ad_Title");
            int cachedCount;
            var items = this.GetExportingObjects(exportAll, out cachedCount);
            // A count of zero selects the "no ad exists" or "no ad selected" message, according to
            // exportAll, and skips the export.
            if (cachedCount > 0)
            {
                string SREntityName = exportAll ? "ExportObjects_Ad_PromptExportAll" : "ExportObjects_Ad_PromptExportSelected";
                string promptText = SR.GetString(SREntityName, cachedCount);
                if (DialogResult.Yes == SimpleMessageBox.Show(promptText, promptTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.ExportObjects(items, SEMObjectDetailType.FenvitorAd);
                }
            }
            else
            {
                string SREntityName = exportAll ? "ExportObjects_Ad_PromptNoAdExists" : "ExportObjects_Ad_PromptNoAdSelected";
                string promptText = SR.GetString(SREntityName);
                SimpleMessageBox.Show(promptText, promptTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Follows the same flow as ExportObjects but uses the performance resource keys and the
        /// performance export routine.
        /// </summary>
        private void ExportPerformance(bool exportAll)
        {
            string promptTitle = SR.GetString("ExportPerformance_Ad_Title");
            int cachedCount;
            var items = this.GetExportingObjects(exportAll, out cachedCount);
            if (cachedCount > 0)
            {
                string SREntityName = exportAll ? "ExportPerformance_Ad_PromptExportAll" : "ExportPerformance_Ad_PromptExportSelected";
                string promptText = SR.GetString(SREntityName, cachedCount);
                if (DialogResult.Yes == SimpleMessageBox.Show(promptText, promptTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.ExportObjectsPerformance(items, SEMObjectDetailType.FenvitorAd);
                }
            }
            else
            {
                string SREntityName = exportAll ? "ExportPerformance_Ad_PromptNoAdExists" : "ExportPerformance_Ad_PromptNoAdSelected";
                string promptText = SR.GetString(SREntityName);
                SimpleMessageBox.Show(promptText, promptTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The import manager is built from this app's object provider and detail type, and
        /// AppUtils.Import runs the import.
        /// </summary>
        private void ImportAds(object sender, EventArgs args)
        {
            FenvitorAdImportManager manager = new FenvitorAdImportManager(this.GetObjectProvider()) { ObjectDetailType = this.ObjectDetailType };
            AppUtils.Import(manager);
        }

        /// <summary>
        /// These four handlers only fix the exportAll flag for the object and performance export
        /// paths.
        /// </summary>
        private void ExportAllObjects(object sender, EventArgs e)
        {
            this.ExportObjects(true);
        }

        private void ExportAllPerformance(object sender, EventArgs e)
        {
            this.ExportPerformance(true);
        }

        private void ExportSelectedObjects(object sender, EventArgs e)
        {
            this.ExportObjects(false);
        }

        private void ExportSelectedPerformance(object sender, EventArgs e)
        {
            this.ExportPerformance(false);
        }
    }
}
