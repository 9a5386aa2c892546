/*
 * Supplies the keyword editing content of the Fenvitor editor group. It plugs keyword-specific
 * parts into the generic editing app: the filter collection, grid wrapper and adapter, editor host
 * and keyword handler. It also wires handlers for copy, paste, delete, revert, export, import,
 * advanced edits and auto bid. RefreshCommand recomputes which commands are enabled for each
 * binder from the current Items and SelectedItems. The ribbon context tab is shown and hidden as
 * the content activates and deactivates. Copying rows builds tab-separated text, with performance
 * columns only when some row has data, and writes it to the clipboard with retries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Fenvitor.Handlers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Filter;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Import;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement.Fenvitor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using VeldaBex.Search.Presentation;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Contents
{
    /// <summary>
    /// The application is registered under this identifier and placed in the Fenvitor editor group with
    /// order 5.
    /// </summary>
    [AppInfo("6C557653-6684-4767-A4FF-8A4F5DE1E594", "FenvitorKeywordEditing", "1.0", "veldaBex LLC", "EditorGroup.Fenvitor|5")]
    public class FenvitorKeywordEditingApp : FenvitorEditingApp<FenvitorKeyword>
    {

        #region Command

        // Main
        private CommandBag ribbonCopy;
        private CommandBag ribbonPaste;
        private CommandBag ribbonDelete;
        private CommandBag ribbonRevert;
        private CommandBag ribbonValidate;
        private CommandBag ribbonExportKeyword;
        // Grid
        private CommandBag gridCopy;
        private CommandBag gridCopyText;
        private CommandBag gridCopyLines;
        private CommandBag gridPaste;
        private CommandBag gridDelete;
        private CommandBag gridRevert;
        private CommandBag gridValidate;
        private CommandBag gridExportKeyword;
        private CommandBag gridExportPerformance;

        // Advance
        private CommandBag text_append;
        /// <summary>
        /// Advanced edit commands; RefreshCommand enables them together with the ribbon copy,
        /// delete and revert commands, whenever at least one item is selected.
        /// </summary>
        private CommandBag text_replace;
        private CommandBag url_edit;
        private CommandBag bid_edit;

        private CommandBag keywordImport;

        #endregion

        /// <summary>
        /// Upper bound for CopyKeywordLines; a selection of more rows than this shows a warning and
        /// copies nothing, so 100000 rows copy but 100001 do not.
        /// </summary>
        private int MaxCopyRowsCount = 100000;

        /// <summary>
        /// Upper bound for AddToAutoBid, checked after deleted keywords are filtered out; a larger
        /// set shows an error and nothing is sent.
        /// </summary>
        private const int AddAutoBidMaxKeywordCount = 20000;

        /// <summary>
        /// Enabled only when Items is non-empty and a performance range is set; RefreshCommand and
        /// RereshPerformanceCommand both recompute it.
        /// </summary>
        private CommandBag main_export_performance;
        private CommandBag gridAutoBid;

        public FenvitorKeywordEditingApp()
        {
            Title = SR.GetString("KeywordEditing_KeywordContentName");
            // The enum name becomes the command group key, and OnActivated and OnInactivated
            // append "Editing" to it to address the ribbon context tab, so both must build the
            // same key.
            commandGroupName = SEMObjectDetailType.FenvitorKeyword.ToString();
        }

        public override SEMObjectType EditingObjectType
        {
            get { return SEMObjectType.Keyword; }
        }

        protected override FilterCollection GetFilterCollection()
        {
            return new FenvitorKeywordFilterCollection();
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorKeyword; }
        }

        protected override IStateWrapper<GridView> CreateGridViewWrapper(GridView gridView)
        {
            return new FenvitorKeywordGridViewWrapper(gridView);
        }

        protected override VeldaBex.Concert.Handlers.TriggerAndResultAdapter<FenvitorKeyword, Condition, DevExpress.XtraGrid.Views.Grid.GridView> CreateGridViewAdapter(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // The adapter is registered with the ad group handler for status updates and the
            // campaign handler for creation, so the keyword grid reacts to changes made to those
            // parent objects.
            var adapter = new FenvitorKeywordGridViewTriggerAndResultAdapter<Condition>(gridView);
            FenvitorObjectHandlerService.Instance.AdGroupHandler.ResultHandlers.Add(adapter, HandlerType.UpdateStatus);
            FenvitorObjectHandlerService.Instance.CampaignHandler.ResultHandlers.Add(adapter, HandlerType.Create);
            return adapter;
        }

        protected override GenericEditorControlBase CreateEditorControl()
        {
            return new FenvitorEditorHost<FenvitorKeywordEditor>();
        }

        protected override VeldaBex.Concert.Handlers.ObjectHandler<FenvitorKeyword, Condition> CreateHandler()
        {
            return FenvitorObjectHandlerService.Instance.KeywordHandler;
        }

        protected override bool IsTrackingEnable
        { 
            get { return false; }
        }

        protected override bool TryCreateNew(out VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorKeyword newItem)
        {
            // Succeeds only when the created keyword has a parent; any exception in creation or in
            // EnsureNewSEMObject leaves newItem null and returns false, even if the keyword was
            // already built.
            bool result = false;
            try
            {
                newItem = FenvitorKeywordEditingUtils.CreateKeyword(GlobalCachedObject.Instance.CurrentObject);
                SEMEditingUtils.EnsureNewSEMObject(newItem); 
                result = newItem.Parent != null;
            }
            catch
            {
                newItem = null;
            }
            return result;
        }

        protected override void OnActivated(EventArgs e)
        {
            // The ribbon binder may be absent or of another type, in which case no tab is shown,
            // but base activation still runs.
            IRibbonCommandBinder binder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (binder != null)
            {
                binder.ActivateContextTab(commandGroupName + "Editing", SR.GetString("KeywordEditing_KeywordContentRibbonTitle"));
            }

            base.OnActivated(e);
        }

        protected override void OnInactivated(EventArgs e)
        {
            IRibbonCommandBinder binder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (binder != null)
            {
                // Uses the same key as OnActivated, so the tab that was activated is the one
                // hidden.
                binder.InactivateContextTab(commandGroupName + "Editing");
            }

            base.OnInactivated(e);
        }

        private void AddKeyword(object sender, EventArgs e)
        {
            // Bulk creation needs a current account, because the dialog is given that account cast
            // to FenvitorAccount.
            if (GlobalCachedObject.Instance.CurrentAccount != null)
            {
                using (BulkCreateKeywordsDialog dialog = new BulkCreateKeywordsDialog())
                {
                    SEMObjectBase parent = GlobalCachedObject.Instance.CurrentObject;
                    // The dialog's keywords are created only after OK; creation runs under a wait
                    // cursor, and any failure is shown using the dialog's title instead of being
                    // thrown.
                    if (dialog.ShowDialog((FenvitorAccount)GlobalCachedObject.Instance.CurrentAccount, parent) == DialogResult.OK)
                    {
                        try
                        {
                            using (new WaitCursor())
                            {
                                ObjectHandler.Create(dialog.NewKeywords);
                            }
                        }
                        catch (Exception ex)
                        {
                            SimpleMessageBox.Show(ex.Message, dialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        public void CopyKeyword(object sender, EventArgs e)
        {
            base.CopyItem(sender, e);
        }

        public void CopyKeywordText(object sender, EventArgs e)
        {
            base.CopyItemText(sender, e);
        }

        public void CopyKeywordLines(object sender, EventArgs e)
        {
            try
            {
                // A SelectedItemEventArgs names a single row, such as a grid context click;
                // otherwise the selectedItems field supplies the whole selection.
                SelectedItemEventArgs args = e as SelectedItemEventArgs;
                var items = args == null ? selectedItems : new FenvitorKeyword[] { args.Item as FenvitorKeyword };
                if (items != null && items.Length > 0)
                {
                    if (items.Length > MaxCopyRowsCount)
                    {
                        SimpleMessageBox.Show("文本复制不能超过" + MaxCopyRowsCount.ToString() + "条！建议您使用导出功能完成大数据量的复制。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Performance columns are added to the header only when at least one row
                        // has performance data, and then every row gets them so the columns stay
                        // aligned.
                        bool hasPerformance = items.Any(p => p.PerformanceObject != null);

                        StringBuilder sb = new StringBuilder();
                        StringBuilder columns = new StringBuilder();
                        columns.Append("关键词名称").Append("\t")
                            .Append("关键词状态").Append("\t")
                            .Append("出价").Append("\t")
                            .Append("质量度").Append("\t")
                            .Append("匹配模式").Append("\t")
                            .Append("链接网址").Append("\t")
                            .Append("推广计划名称").Append("\t")
                            .Append("推广组名称").Append("\t");

                        if (hasPerformance)
                        {
                            columns.Append("点击").Append("\t")
                            .Append("展示").Append("\t")
                            .Append("花费").Append("\t")
                            .Append("点击率").Append("\t")
                            .Append("平均点击价格").Append("\t");
                        }
                        sb.AppendLine(columns.ToString());

                        foreach (FenvitorKeyword item in items)
                        {
                            StringBuilder content = new StringBuilder();
                            content.Append(item.Name).Append("\t")
                            .Append(item.Status.Value.GetKeywordStatus()).Append("\t")
                            .Append(item.Price == 0 || item.Price == null ? ((FenvitorAdGroup)item.ParentAdGroup).Price : item.Price).Append("\t")
                            .Append(item.QualityScoreExtension).Append("\t")
                            .Append(item.MatchType.GetMatchType()).Append("\t")
                            .Append(item.DestinationUrl).Append("\t")
                            .Append(item.ParentAdGroup.ParentCampaign.Name).Append("\t")
                            .Append(item.ParentAdGroup.Name).Append("\t");

                            if (hasPerformance)
                            {
                                if (item.PerformanceObject != null)
                                {
                                    // Cost, CTR and CPC are rounded to two places with midpoint
                                    // away from zero; CTR is scaled to a percentage, so 0.05
                                    // becomes "5.00%".
                                    content.Append(item.PerformanceObject.Clicks)
                                            .Append("\t").Append(item.PerformanceObject.Impressions)
                                            .Append("\t").Append(Math.Round(item.PerformanceObject.TotalCost, 2, MidpointRounding.AwayFromZero).ToString("f2"))
                                            .Append("\t").Append(Math.Round(item.PerformanceObject.CTR * 100, 2, MidpointRounding.AwayFromZero).ToString("f2")).Append("%")
                                            .Append("\t").Append(Math.Round(item.PerformanceObject.CPC, 2, MidpointRounding.AwayFromZero).ToString("f2"))
                                            .Append("\t");
                                }
                                else
                                {
                                    // Rows without performance data get zero placeholders in the
                                    // same format as real values, so pasted tables keep their
                                    // column count.
                                    content.Append("0").Append("\t")
                                        .Append("0").Append("\t")
                                        .Append("0.00").Append("\t")
                                        .Append("0.00%").Append("\t")
                                        .Append("0.00").Append("\t");
                                }
                            }
                            sb.AppendLine(content.ToString());
                        }

                        CopyToClipboard(sb.ToString());
                    }
                }
                else
                {
                    // An empty selection clears the clipboard instead of leaving older content
                    // there.
                    Clipboard.Clear();
                }
                // Refreshes the ribbon so commands that depend on the clipboard, such as paste,
                // reflect the new content.
                RefreshCommand("MainRibbon", null, null);
            }
            catch
            {
                // Catches any failure, including a clipboard error that CopyToClipboard rethrows
                // after its retries, and reports it as a warning instead of propagating it.
                SimpleMessageBox.Show("复制所选行操作失败，请重试！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Counts attempts for CopyToClipboard across its recursive calls; it is reset to 1 on
        /// success and before rethrowing, so each copy starts fresh.
        /// </summary>
        private int retryCopyTime = 1;
        /// <summary>
        /// Each call makes one clipboard attempt with a 100 ms retry delay. On failure it recurses
        /// while the counter is at most 2: the counter goes 1 to 2 to 3, giving three attempts in
        /// all before the exception is rethrown. Empty content is not retried.
        /// </summary>
        private void CopyToClipboard(string content)
        {
            try
            {
                Clipboard.SetDataObject(content, true, 1, 100);
                retryCopyTime = 1;
            }
            catch (Exception ex)
            {
                if (retryCopyTime <= 2 && !string.IsNullOrEmpty(content))
                {
                    retryCopyTime++;
                    CopyToClipboard(content);
                }
                else
                {
                    retryCopyTime = 1;
                    throw ex;
                }
            }
        }

        public override bool CanPaste()
        {
            // Paste needs keyword data on the clipboard for this object type and the base app's
            // own conditions.
            return AppUtils.CanPaste(SEMObjectDetailType.FenvitorKeyword)
                && base.CanPaste();
        }

        public void PasteKeyword(object sender, EventArgs e)
        {
            base.PasteItem(sender, e);
        }

        public void DeleteKeyword(object sender, EventArgs e)
        {
            base.DeleteItem(sender, e);
        }

        public void RevertKeyword(object sender, EventArgs e)
        {
            base.RevertItem(sender, e);
        }

        protected override void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
            base.RefreshCommand(commandBinderName, groupName, @object);

            // Binder names are compared case-insensitively. Ribbon and grid commands are refreshed
            // separately, and only the binder named in the call is updated.
            if (string.Compare(commandBinderName, "MainRibbon", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // Exporting from the ribbon needs only that items exist, while copy, delete,
                // revert, validate and advanced edits need a selection.
                ribbonExportKeyword.Enabled = Items != null && Items.Any();

                ribbonValidate.Enabled = bid_edit.Enabled = url_edit.Enabled = text_append.Enabled = text_replace.Enabled = ribbonCopy.Enabled = ribbonDelete.Enabled = ribbonRevert.Enabled = SelectedItems != null && SelectedItems.Length > 0;
                ribbonPaste.Enabled = CanPaste();

                main_export_performance.Enabled = Items != null && Items.Any() && GlobalCachedObject.Instance.PerformanceRange != null;
            }
            else if (string.Compare(commandBinderName, GridViewCommandBinderName, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                gridCopyText.Enabled = gridExportKeyword.Enabled = gridValidate.Enabled = gridCopy.Enabled = gridDelete.Enabled = gridRevert.Enabled = SelectedItems != null && SelectedItems.Length > 0;
                gridPaste.Enabled = CanPaste();
                // Auto bid is offered only when at least one selected keyword is not locally
                // deleted, matching the filter that AddToAutoBid applies.
                gridAutoBid.Enabled = SelectedItems != null && SelectedItems.Where(p => p.LocalStatus != SEMObjectStatus.Deleted).Any();

                gridExportPerformance.Enabled = SelectedItems != null && SelectedItems.Length > 0 && GlobalCachedObject.Instance.PerformanceRange != null;
            }

            // Tracking commands are refreshed whichever binder is named, because either binder may
            // host them.
            if (tracking_enable != null)
            { 
                tracking_enable.Enabled = CanAddTracking();
            }

            if (tracking_disable != null)
            {
                tracking_disable.Enabled = CanRemoveTracking();
            }
        }

        protected override void RereshPerformanceCommand()
        {
            base.RereshPerformanceCommand();

            // Performance exports also depend on GlobalCachedObject's performance range, so they
            // are recomputed here when that range changes.
            main_export_performance.Enabled = Items != null && Items.Any() && GlobalCachedObject.Instance.PerformanceRange != null;
            gridExportPerformance.Enabled = SelectedItems != null && SelectedItems.Length > 0 && GlobalCachedObject.Instance.PerformanceRange != null;
        }

        #region Advance

        protected void AdvanceURLEdit(object sender, EventArgs e)
        {
            // Each advanced edit hands the chosen editing type to the shell, which runs it on the
            // current grid.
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

        protected void AdvanceBidEdit(object sender, EventArgs e)
        {
            shell.AdvanceEdit(AdvanceEditingType.KeywordBidEdit);
        }

        #endregion

        #region Export

        private void DoExport(bool exportPerformance)
        {
            DoExport(exportPerformance, false);
        }

        /// <summary>
        /// With exportAll the count comes from Items, otherwise from SelectedItems. A count of zero
        /// shows an information message, and a positive count asks for confirmation before
        /// exporting.
        /// </summary>
        private void DoExport(bool exportPerformance, bool exportAll)
        {
            var columnCaption = exportPerformance ? "导出关键词绩效" : "导出关键词";

            IEnumerable<SEMObjectBase> selectedItems;
            int exportingCount;
            if (exportAll)
            {
                selectedItems = Items.Cast<SEMObjectBase>();
                exportingCount = Items.Count;
            }
            else
            {
                selectedItems = SelectedItems;
                exportingCount = SelectedItems.Length;
            }

            if (exportingCount > 0)
            {
                string message = exportPerformance ?
                        string.Format("导出选中的 {0} 个关键词绩效数据。\n\n您要继续吗？", exportingCount) :
                        string.Format("导出选中的 {0} 个关键词。\n\n您要继续吗？", exportingCount);

                if (SimpleMessageBox.Show(
                                message,
                                columnCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (exportPerformance)
                    {
                        ExportObjectsPerformance(selectedItems, SEMObjectDetailType.FenvitorKeyword);
                    }
                    else
                    {
                        ExportObjects(selectedItems, SEMObjectDetailType.FenvitorKeyword);
                    }
                }
            }
            else
            {
                SimpleMessageBox.Show("请至少选择一个关键词。",
                        columnCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Exports only the selection; ExportAllKeywords passes true to export every loaded item.
        /// </summary>
        protected void ExportKeyword(object sender, EventArgs e)
        {
            ExportObjects(false);
        }

        private void ExportAllKeywords(object sender, EventArgs e)
        {
            ExportObjects(true);
        }

        protected void ExportAllPerformance(object sender, EventArgs e)
        {
            ExportPerformance(true);
        }

        #endregion

        #region Tracking

        protected override void EnableObjectsTracking()
        {
        }

        protected override void DisableObjectsTracking()
        {
        }

        private bool CanAddTracking()
        {
            return false;
        }

        private bool CanRemoveTracking()
        {
            return false;
        }

        #endregion


        protected override ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            // Limits the search panel's quick find to the keyword name and destination URL
            // columns.
            return new SearchPanelInitializer() { FindFilterColumns = new string[]
            {
                FenvitorKeywordProperty.Name.ToString(),
                FenvitorKeywordProperty.DestinationUrl.ToString(), 
            } };
        }

        /// <summary>
        /// GetExportingObjects supplies both the objects and their count for the chosen scope. The
        /// count picks between a confirmation prompt, which gets the count as a format argument,
        /// and a "nothing to export" message whose key depends on whether all or selected items
        /// were requested.
        /// </summary>
        private void ExportObjects(bool exportAll)
        {
            string columnCaption = SR.GetString("ExportObjects_Keyword_Title");

            int exportingCount;
            IEnumerable<SEMObjectBase> selectedItems = GetExportingObjects(exportAll, out exportingCount);

            if (exportingCount > 0)
            {
                string messageKey = exportAll ? "ExportObjects_Keyword_PromptExportAll" : "ExportObjects_Keyword_PromptExportSelected";
                string message = SR.GetString(messageKey, exportingCount);
                if (SimpleMessageBox.Show(
                                message,
                                columnCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ExportObjects(selectedItems, SEMObjectDetailType.FenvitorKeyword);
                }
            }
            else
            {
                string messageKey = exportAll ? "ExportObjects_Keyword_PromptNoKeywordExists" : "ExportObjects_Keyword_PromptNoKeywordSelected";
                string message = SR.GetString(messageKey);
                SimpleMessageBox.Show(message,
                        columnCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Follows the same flow as ExportObjects but uses the performance resource keys and
        /// ExportObjectsPerformance.
        /// </summary>
        private void ExportPerformance(bool exportAll)
        {
            string columnCaption = SR.GetString("ExportPerformance_Keyword_Title");

            int exportingCount;
            IEnumerable<SEMObjectBase> selectedItems = GetExportingObjects(exportAll, out exportingCount);
            if (exportingCount > 0)
            {
                string messageKey = exportAll ? "ExportPerformance_Keyword_PromptExportAll" : "ExportPerformance_Keyword_PromptExportSelected";
                string message = SR.GetString(messageKey, exportingCount);
                if (SimpleMessageBox.Show(
                                message,
                                columnCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ExportObjectsPerformance(selectedItems, SEMObjectDetailType.FenvitorKeyword);
                }
            }
            else
            {
                string messageKey = exportAll ? "ExportPerformance_Keyword_PromptNoKeywordExists" : "ExportPerformance_Keyword_PromptNoKeywordSelected";
                string message = SR.GetString(messageKey);
                SimpleMessageBox.Show(message,
                        columnCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
        }

        #region AutoBid Call

        private void AddToAutoBid(bool addAll)
        {
            // The selection is always used, whatever addAll is, and locally deleted keywords are
            // dropped before the count check.
            FenvitorKeyword[] items = SelectedItems; //ignore addAll

            items = items.Where(p => p.LocalStatus != SEMObjectStatus.Deleted).ToArray();

            if (items != null && items.Length > 0)
            {
                FenvitorKeyword first;
                // The account id sent with the keyword ids is taken from the first remaining
                // keyword, so the selection is treated as belonging to one account.
                if ((first = items[0]) != null)
                {
                    if (items.Length > AddAutoBidMaxKeywordCount)
                    {
                        SimpleMessageBox.Show(SR.GetString("KeywordEditing_AddToAutoBid"), SR.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        try
                        {
                            var keywordCall = new AutoBidCaller();
                            keywordCall.Call(
                                        first.AccountId,
                                        items.Select(p => p.ID));
                        }
                        catch
                        {
                            // Any exception from the auto bid call is reported in a message box
                            // rather than propagated.
                            SimpleMessageBox.Show("调用自动竞价发生异常。", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        private class AutoBidCaller
        {
            public AutoBidCaller()
            { }

            public void Call(long accountId, IEnumerable<long> keywordIds)
            { }
        }

        #endregion

        protected override VeldaBex.Concert.SEMObjectEditing.Controls.DevEditingControlWrapper CreateShell()
        {
            var devControl = base.CreateShell();
            // Hooks the column filter event so the quality score column can be replaced in the
            // filter editor.
            devControl.CustomColumnFilter += new CustomFilterColumnEventHandler(shell_CustomColumnFilter);
            return devControl;
        }

        void shell_CustomColumnFilter(object sender, CustomFilterColumnEventArgs e)
        {
            // The image column cannot be filtered directly, so when present it is swapped for an
            // unbound integer "Quality" column edited through an image combo box; if the column is
            // absent, the filter list is left unchanged.
            FilterColumn filterColumn = e.Filters["QualityScoreImage"];
            if (filterColumn != null)
            {
                e.Filters.Remove(filterColumn);
                filterColumn = new UnboundFilterColumn("质量度", "Quality", typeof(int), CreateQualityScoreFilterEdit(), FilterColumnClauseClass.String);
                e.Filters.Add(filterColumn);
            }
        }

        RepositoryItemImageComboBox CreateQualityScoreFilterEdit()
        {
            var editor = new RepositoryItemImageComboBox();
            editor.DrawItem += edit_DrawItem;
            // Each quality option's key becomes the item value and its text becomes the
            // description; edit_DrawItem draws the icons for these items.
            editor.Items.AddRange(FenvitorKeywordEditingUtils.KeywordQualityOptions
                .Select(p => new ImageComboBoxItem() { Description = p.Value, Value = p.Key }).ToArray());
            return editor;
        }

        void edit_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var item = e.Item as ImageComboBoxItem;
            // Only items with an int value are owner-drawn; others fall back to default drawing
            // because Handled stays false.
            if (item != null && item.Value is int)
            {
                var quality = (int)item.Value;
                Image image = ((int?)quality).GetQualityScoreImage();
                Rectangle imageRect = new Rectangle(Point.Empty, image.Size);
                Rectangle rect = e.Bounds;
                // The item background is filled first and the icon is drawn at its natural size at
                // the item's top-left corner; setting Handled suppresses the default text drawing.
                e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), rect);
                rect.Size = imageRect.Size;
                e.Graphics.DrawImage(image, rect, imageRect, GraphicsUnit.Pixel);
                e.Handled = true;
            }
        }

        public override void HandleUpdateResult(VeldaBex.Concert.Handlers.UpdateHandleResult<VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorKeyword> updateResult)
        {
            base.HandleUpdateResult(updateResult);
            var objs = SelectedItems;
            if (objs != null && updateResult != null)
            {
                var ads = updateResult.UpdateItems;
                // Intersect uses the items' default equality, so the tracking commands are
                // refreshed only when an updated keyword is among the current selection.
                var updatedItems = ads == null ? null : objs.Intersect(ads);
                if (updatedItems != null && updatedItems.Any())
                {
                    if (tracking_enable != null)
                    {
                        tracking_enable.Enabled = CanAddTracking();
                    }

                    if (tracking_disable != null)
                    {
                        tracking_disable.Enabled = CanRemoveTracking();
                    }
                }
            }
        }

        private void ImportKeywords(object sender, EventArgs args)
        {
            // The import manager reads existing objects through the app's object provider and is
            // tagged with this app's detail type before the shared import flow runs.
            var importManager = new FenvitorKeywordImportManager(GetObjectProvider()) { ObjectDetailType = ObjectDetailType };
            AppUtils.Import(importManager);
        }

        /// <summary>
        /// Exports performance for the selection only; ExportAllPerformance passes true for every
        /// loaded item.
        /// </summary>
        private void ExportSelectedPerformance(object sender, EventArgs e)
        {
            ExportPerformance(false);
        }

        /// <summary>
        /// Passes false, though AddToAutoBid uses the selection regardless of this flag.
        /// </summary>
        private void AddSelectedToAutoBid(object sender, EventArgs e)
        {
            AddToAutoBid(false);
        }

    }
}
