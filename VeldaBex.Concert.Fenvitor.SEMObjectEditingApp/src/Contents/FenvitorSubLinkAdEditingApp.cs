/*
 * Provides the editing screen for Fenvitor sublink ads by filling in the hooks of the generic
 * FenvitorEditingApp base: object type, editor control, grid adapter, object handler and search
 * columns. Create, delete and pause/enable updates all go through the SublinkAd handler taken from
 * FenvitorObjectHandlerService. RefreshCommand enables or disables the command bags from the
 * current selection, the item list and the clipboard. Each export path first asks the user to
 * confirm in a message box, then passes the objects to the base export methods.
 */
using System;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Core;
using System.Collections.Generic;
using System.IO;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.SEMObjectEditing.ContentBase;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Fenvitor;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.Common.UI;
using System.Windows;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.Fenvitor.Handlers;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Import;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Contents
{
    /// <summary>
    /// Registers this editor in the Fenvitor editor group.
    /// </summary>
    [AppInfo("6C557653-6684-4767-A4FF-8A4F5DE1E596", "FenvitorSubLinkAdEditing", "1.0", "veldaBex LLC", @"EditorGroup.Fenvitor|6")]
    public class FenvitorSubLinkAdEditingApp : FenvitorEditingApp<FenvitorSublinkAd>
    {
        #region Command bags

        //Command bag for tabs

        CommandBag main_delete;
        /// <summary>
        /// Enabled together with main_delete in RefreshCommand only while at least one item is
        /// selected.
        /// </summary>
        CommandBag main_copy;
        CommandBag main_paste;
        CommandBag main_validate;
        CommandBag main_revert;
        /// <summary>
        /// Unlike the other main bags, this one is enabled whenever Items has any element, whether
        /// or not anything is selected.
        /// </summary>
        CommandBag main_exportAd;
        CommandBag main_export_performance;

        CommandBag grid_copy;     // 复制子链
        CommandBag gridCopyText;        // 复制文本
        CommandBag grid_paste;
        CommandBag grid_delete;
        CommandBag grid_Pause;
        CommandBag grid_Activate;
        CommandBag grid_validate;
        CommandBag grid_revert;
        CommandBag gridExportObjects;
        CommandBag gridExportPerformance;

        /// <summary>
        /// The three text and URL bags share one enabled state with main_validate and main_revert,
        /// which depends on the selection.
        /// </summary>
        CommandBag text_append;     // 批量添加尾词
        CommandBag text_replace;    // 批量替换词
        CommandBag url_edit;        // URL替换词
        #endregion

        public FenvitorSubLinkAdEditingApp()
        {
            // The same title text is used as the ribbon context tab caption in OnActivated.
            Title = "比翼子链";
        }

        //Get sublink ad editing object type
        public override SEMObjectType EditingObjectType
        {
            get
            {
                return SEMObjectType.SublinkAd;
            }
        }
        //实例化grid
        protected override VeldaBex.Concert.SEMObjectEditing.Controls.GenericEditorControlBase CreateEditorControl()
        {
            // The editor control is a generic host wrapping FenvitorSublinkAdEditor.
            return new FenvitorEditorHost<FenvitorSublinkAdEditor>();
        }

        protected override TriggerAndResultAdapter<FenvitorSublinkAd, Condition, GridView> CreateGridViewAdapter(GridView gridView)
        {
            // Besides building the adapter, this registers it as a result handler on the ad group
            // handler (for updates) and the campaign handler (for queries), so the sublink grid
            // also receives results from those parent object handlers.
            var adapter = new FenvitorSubLinkAdGridViewTriggerAndResultAdapter<Condition>(gridView);

            // gridView更新UI时依赖的对象
            FenvitorObjectHandlerService.Instance.AdGroupHandler.ResultHandlers.Add(adapter, HandlerType.Update);
            FenvitorObjectHandlerService.Instance.CampaignHandler.ResultHandlers.Add(adapter, HandlerType.Query);
            return adapter;
        }

        protected override ObjectHandler<FenvitorSublinkAd, Condition> CreateHandler()
        {
            // Returns the service's shared SublinkAd handler rather than constructing one, so
            // every create, update and delete here goes through that single instance.
            return FenvitorObjectHandlerService.Instance.SublinkAdHandler;
        }

        protected override bool TryCreateNew(out FenvitorSublinkAd newItem)
        {
            try
            {
                //调用小ObjectUtil static方法  创建对象
                newItem = SEMEditingUtils.EnsureNewSEMObject(FenvitorAdEditingUtils.CreateSublinkAd());

                // Creation counts as successful only when the new sublink ad has a parent; an item
                // without one is returned but reported as false, so AddItem does not create it.
                return newItem.Parent != null;
            }
            catch
            {
                // Any exception during creation is swallowed and reported as a failed creation
                // with a null item.
                newItem = null;
                return false;
            }
        }

        protected void AdvanceURLEdit(object sender, EventArgs e)
        {
            // All three advanced-edit handlers only forward to the shell with a different
            // AdvanceEditingType.
            shell.AdvanceEdit(AdvanceEditingType.URLEdit);
        }

        protected void AdvanceAppendEdit(object sender, EventArgs e)
        {
            shell.AdvanceEdit(AdvanceEditingType.TextAppend);
        }

        protected void AdvanceReplaceEdit(object sender, EventArgs e)
        {
            shell.AdvanceEdit(AdvanceEditingType.TextReplace);
        }

        //Update object property
        protected override void UpdateProperty(FenvitorSublinkAd[] items, string commandText)
        {
            // Nothing is updated for a null or empty item array or a null command text.
            if (items != null && items.Length > 0 && commandText != null)
            {
                string propertyName = null;
                object propertyValue = null;

                //状态 启用：暂停
                if (commandText.Equals(SR.GetString("Common_StatusEnable"), StringComparison.InvariantCultureIgnoreCase))
                {
                    // Command text is matched case-insensitively against localized strings from
                    // SR; the enable text sets IsPasuse to false and the disable text sets it to
                    // true.
                    propertyName = FenvitorAdProperty.IsPasuse.ToString();
                    propertyValue = false;
                }
                else if (commandText.Equals(SR.GetString("Common_StatusDisable"), StringComparison.InvariantCultureIgnoreCase))
                {
                    propertyName = FenvitorAdProperty.IsPasuse.ToString();
                    propertyValue = true;
                }
                // All items are updated in one handler call with the same property name and value.
                ObjectHandler.Update(items, propertyName, propertyValue);
            }
        }
        
        //Activate
        protected override void OnActivated(EventArgs e)
        {
            //	get mainFrame ribbon
            IRibbonCommandBinder ribbonBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (null != ribbonBinder)
            {
                // The context tab key is commandGroupName plus "Editing"; OnInactivated uses the
                // same key, so the two must stay in step.
                ribbonBinder.ActivateContextTab(commandGroupName + "Editing", "比翼子链");

                // Base activation runs only when the main ribbon binder is found.
                base.OnActivated(e);
            }
        }

        protected override void OnInactivated(EventArgs e)
        {
            IRibbonCommandBinder ribbonBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (null != ribbonBinder)
            {
                ribbonBinder.InactivateContextTab(commandGroupName + "Editing");
                base.OnInactivated(e);
            }
        }

        protected override void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
            // The base refresh runs first, then this override sets the enabled state of its own
            // bags for the binder being refreshed.
            base.RefreshCommand(commandBinderName, groupName, @object);
            if (commandBinderName == "MainRibbon")
            {
                //调用 本地command refresh方法
                main_copy.Enabled = main_delete.Enabled = SelectedItems != null && SelectedItems.Length > 0;
                text_append.Enabled = text_replace.Enabled = url_edit.Enabled = main_validate.Enabled = main_revert.Enabled = SelectedItems != null && SelectedItems.Length > 0;
                main_exportAd.Enabled = Items != null && Items.Any();
                // Paste availability is recomputed on each refresh because it depends on the
                // clipboard contents.
                main_paste.Enabled = CanPaste();
            }
            else if (commandBinderName == GridViewCommandBinderName)
            {
                // In the grid context menu, delete, copy, copy text, revert, validate and export
                // all need at least one selected row.
                grid_delete.Enabled = gridCopyText.Enabled= grid_copy.Enabled = grid_revert.Enabled=grid_validate.Enabled = gridExportObjects.Enabled = SelectedItems != null && SelectedItems.Length > 0;
                grid_paste.Enabled = CanPaste();
            }
        }

        protected override void RereshPerformanceCommand()
        {
            base.RereshPerformanceCommand();
        }

        //Can paste
        public override bool CanPaste()
        {
            // Both the clipboard check for the FenvitorSublinkAd detail type and the base check
            // must pass.
            return AppUtils.CanPaste(SEMObjectDetailType.FenvitorSublinkAd) && base.CanPaste();
        }

        //Add object
        protected override void AddItem(object sender, EventArgs e)
        {
            if (!IsActivated)
            {
                // The editor content is activated before creating, so adding from elsewhere in the
                // UI first brings this editor forward.
                CustomContentService.Default.ActivateContent(AppId);
            }
            FenvitorSublinkAd item;
            if (TryCreateNew(out item))
            {
                ObjectHandler.Create(item);
            }
        }

        //Delete object
        protected override void DeleteItem(object sender, EventArgs e)
        {
            var arg = e as SelectedItemEventArgs;
            // A per-row event carrying SelectedItemEventArgs deletes only that row's item; any
            // other event deletes the current selection.
            FenvitorSublinkAd[] items = arg == null ? selectedItems : new[] { arg.Item as FenvitorSublinkAd };
            if (items != null && items.Length > 0)
            {
                //delete  调用service.delete
                ObjectHandler.Delete(items);
            }
        }

        private void DoExport(bool exportPerformance)
        {
            string title = exportPerformance ? "导出比翼子链绩效" : "导出比翼子链";
            // A null selection counts as zero, so it falls through to the informational message
            // instead of the confirmation.
            var selectedItemsCount = SelectedItems == null ? 0 : SelectedItems.Length;
            if (selectedItemsCount > 0)
            {
                // The prompt embeds the selection count, e.g. three selected rows produce a prompt
                // naming 3 sublinks.
                string promptMessage = exportPerformance ? string.Format("导出选中的 {0} 个比翼子链绩效数据。\n\n您要继续吗？", selectedItemsCount) : string.Format("导出选中的 {0} 个比翼子链。\n\n您要继续吗？", selectedItemsCount);
                if (SimpleMessageBox.Show(promptMessage,
                    title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (exportPerformance)
                    {
                        // The performance export and the object export both use the
                        // FenvitorSublinkAd detail type and act on the current selection.
                        ExportObjectsPerformance(SelectedItems, SEMObjectDetailType.FenvitorSublinkAd);
                    }
                    else
                    {
                        ExportObjects(SelectedItems, SEMObjectDetailType.FenvitorSublinkAd);
                    }
                }
            }
            else
            {
                // With nothing selected, the user only gets an OK message and no export happens.
                string msg = "请至少选择一个比翼子链。";
                SimpleMessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //Export ad
        protected void ExportAd(object sender, EventArgs e)
        {
            DoExport(false);
        }

        protected void ExportTextAdPerformance(object sender, EventArgs e)
        {
            DoExport(true);
        }

        protected override ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            // These four sublink properties are the columns the search panel's find box filters
            // on.
            return new SearchPanelInitializer
            {
                FindFilterColumns = new string[]{
                        FenvitorSublinkAdProperty.Title.ToString(),
                        FenvitorSublinkAdProperty.IsPasuse.ToString(),
                        FenvitorSublinkAdProperty.IsEnabled.ToString(),
                        FenvitorSublinkAdProperty.CreativeId.ToString()}
            };
        }

        private void ExportObjects(bool exportAll)
        {
            //Get prompt
            string title = "导出比翼子链";
            int exportCount;
            // GetExportingObjects returns either all or only the selected objects, depending on
            // exportAll, and reports their count through the out parameter.
            IEnumerable<SEMObjectBase> exportingAds = GetExportingObjects(exportAll, out exportCount);
            if (exportCount > 0)
            {
                string prompt = exportAll ? string.Format("导出全部 {0} 个比翼子链。\r\n\r\n您要继续吗？", exportCount) : string.Format("导出选中的 {0} 个比翼子链。\r\n\r\n您要继续吗？", exportCount);
                if (SimpleMessageBox.Show(prompt,
                    title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ExportObjects(exportingAds, SEMObjectDetailType.FenvitorSublinkAd);
                }
            }
            else
            {
                // These are resource keys, turned into display text by SR.GetString on the next
                // line.
                string prompt = exportAll ? "ExportObjects_Ad_PromptNoAdExists" : "ExportObjects_Ad_PromptNoAdSelected";
                prompt = SR.GetString(prompt);

                SimpleMessageBox.Show(prompt, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void ExportPerformance(bool exportAll)
        {
            string title = SR.GetString("ExportPerformance_Ad_Title");

            //Get prompt
            int exportCount;
            IEnumerable<SEMObjectBase> exportingAds = GetExportingObjects(exportAll, out exportCount);
            if (exportCount > 0)
            {
                string prompt = exportAll ? "ExportPerformance_Ad_PromptExportAll" : "ExportPerformance_Ad_PromptExportSelected";
                // The count is passed to SR.GetString as a format argument for the localized
                // prompt.
                prompt = SR.GetString(prompt, exportCount);

                if (SimpleMessageBox.Show(prompt,
                    title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ExportObjectsPerformance(exportingAds, SEMObjectDetailType.FenvitorAdGroup);
                }
            }
            else
            {
                string prompt = exportAll ? "ExportPerformance_Ad_PromptNoAdExists" : "ExportPerformance_Ad_PromptNoAdSelected";
                prompt = SR.GetString(prompt);

                SimpleMessageBox.Show(prompt, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void ImportItems(object sender, EventArgs args)
        {
            // The import manager is given the base object provider and the base detail type before
            // AppUtils runs the import.
            FenvitorSublinkAdImportManager importManager = new FenvitorSublinkAdImportManager(base.GetObjectProvider());
            importManager.ObjectDetailType = base.ObjectDetailType;
            AppUtils.Import(importManager);
        }

        private void ExportAllObjects(object e, EventArgs sender)
        {
            // Exports every object after confirmation; ExportSelectedObjects below exports only
            // the selection.
            ExportObjects(true);
        }

        private void ExportSelectedObjects(object e, EventArgs sender)
        {
            ExportObjects(false);
        }
    }

}
