/*
 * Provides the keyword editing view of the Phoenix editor by plugging keyword-specific filters,
 * grid wrapper, result adapter, editor host and handler into the generic PhoenixEditingApp base,
 * then routing keyword commands to the base add, copy, paste, delete and revert operations.
 * Command availability is recomputed in RefreshCommand from SelectedItems, Items, CanPaste and
 * whether GlobalCachedObject holds a performance range. Tracking commands are refreshed again
 * after each tracking change and after any update result that touches the selection. Copying lines
 * builds a tab-separated table in memory and hands it to the clipboard with a small retry loop.
 * Exports show a confirmation dialog first.
 */
#region @using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing.ContentBase;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.SEMObjectEditing.Import;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Filter;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Wrappers;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Import;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using System.Drawing;
using DevExpress.Utils.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Data;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.TriggerAndAdapter;
using VeldaBex.Concert.Phoenix.Handlers;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Phoenix.AutoBidApp;
using DevExpress.XtraGrid.Columns;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Security;
using VeldaBex.Shared;
using VeldaBex.Concert.Conversions.Providers;
using VeldaBex.Hosting.TrackingPublisher;
using SR = VeldaBex.Concert.StringManagement.Phoenix.SR;

#endregion

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Contents
{
    [AppInfo("53FFAB16-048B-4363-9366-A2CE4EAEEB30", "PhoenixKeywordEditing", "1.0", "veldaBex LLC", "EditorGroup.Phoenix|5")]
    public class PhoenixKeywordEditingApp : PhoenixEditingApp<PhoenixOrderItem>
    {
        /// <summary>
        /// RefreshCommand and RereshPerformanceCommand read these command objects. The ribbon ones
        /// change for the "MainRibbon" binder and the grid ones for GridViewCommandBinderName. Each
        /// one that those methods touch must be assigned before they run, or setting Enabled on a
        /// null field throws.
        /// </summary>
        CommandBag ribbonCopy, ribbonPaste, ribbonDelete, ribbonRevert, ribbonValidate, ribbonExportKeyword, gridCopy, gridCopyText, gridCopyLines,
                    gridPaste, gridDelete, gridRevert, gridValidate, gridExportKeyword, gridExportPerformance, text_append, text_replace, url_edit, bid_edit, keywordImport, main_export_performance, gridAutoBid,gridSyncUrl;

        /// <summary>
        /// Upper bound on rows that CopyKeywordLines puts on the clipboard. A larger selection only
        /// shows a warning and copies nothing.
        /// </summary>
        private int MaxCopyRowsCount = 100000;

        public PhoenixKeywordEditingApp()
        {
            this.Title = SR.GetString("KeywordEditing_KeywordContentName");
            // The enum name is the prefix of the ribbon context tab name. For Keyword, OnActivated
            // and OnInactivated both build "KeywordEditing".
            commandGroupName = SEMObjectDetailType.Keyword.ToString();
        }

        #region override method

        public override SEMObjectType EditingObjectType
        {
            get
            {
                return SEMObjectType.PPCKeyword;
            }
        }

        protected override FilterCollection GetFilterCollection()
        {
            return new PhoenixKeywordFilterCollection();
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.Keyword;
            }
        }

        protected override IStateWrapper<DevExpress.XtraGrid.Views.Grid.GridView> CreateGridViewWrapper(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            return new PhoenixKeywordGridViewWrapper(gridView);
        }

        /// <summary>
        /// Registers the new adapter as a Query result handler on the ad group handler, not the
        /// keyword handler, so the grid also receives ad group query results.
        /// </summary>
        protected override VeldaBex.Concert.Handlers.TriggerAndResultAdapter<PhoenixOrderItem, Condition, DevExpress.XtraGrid.Views.Grid.GridView> CreateGridViewAdapter(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            var adapter = new PhoenixKeywordGridViewTriggerAndResultAdapter<Condition>(gridView);
            PhoenixObjectHandlerService.Instance.AdGroupHandler.ResultHandlers.Add(adapter, HandlerType.Query);
            return adapter;
        }

        protected override VeldaBex.Concert.SEMObjectEditing.Controls.GenericEditorControlBase CreateEditorControl()
        {
            return new PhoenixEditorHost<PhoenixKeywordEditor>();
        }

        /// <summary>
        /// Hands back the shared keyword handler singleton, so every instance of this view edits
        /// through the same handler.
        /// </summary>
        protected override VeldaBex.Concert.Handlers.ObjectHandler<PhoenixOrderItem, Condition> CreateHandler()
        {
            return PhoenixObjectHandlerService.Instance.KeywordHandler;
        }

        protected override bool IsTrackingEnable
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Builds a keyword under the globally cached current object. It counts as created only if
        /// it ended up with a parent. Any exception yields false with a null item, so the caller
        /// can never receive a half-built keyword.
        /// </summary>
        protected override bool TryCreateNew(out PhoenixOrderItem newItem)
        {
            try
            {
                newItem = PhoenixKeywordEditingUtils.CreateKeyword(GlobalCachedObject.Instance.CurrentObject);
                VeldaBex.Concert.SEMObjectEditing.Utils.SEMEditingUtils.EnsureNewSEMObject<PhoenixOrderItem>(newItem);
                return newItem.Parent != null;
            }
            catch
            {
                newItem = null;
                return false;
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            IRibbonCommandBinder commandBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (commandBinder != null)
            {
                // The tab name must match the one removed in OnInactivated, or the context tab
                // would stay visible after switching views.
                commandBinder.ActivateContextTab(commandGroupName + "Editing", SR.GetString("KeywordEditing_KeywordContentRibbonTitle"));
            }

            // Base activation runs after the tab is shown.
            base.OnActivated(e);
        }

        protected override void OnInactivated(EventArgs e)
        {
            IRibbonCommandBinder commandBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (commandBinder != null)
            {
                commandBinder.InactivateContextTab(commandGroupName + "Editing");
            }

            base.OnInactivated(e);
        }

        private void AddKeyword(object sender, EventArgs e)
        {
            base.AddItem(sender, e);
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
                PhoenixOrderItem[] selectedItems;
                // When raised for a single row with SelectedItemEventArgs, only that item is
                // copied. Otherwise the current selection is copied.
                var args = e as SelectedItemEventArgs;
                if (args == null)
                {
                    selectedItems = base.selectedItems;
                }
                else
                {
                    selectedItems = new PhoenixOrderItem[] { args.Item as PhoenixOrderItem };
                }
                // A null or empty selection clears the clipboard instead of leaving older content
                // there.
                if (selectedItems != null && selectedItems.Length > 0)
                {
                    if (selectedItems.Length > MaxCopyRowsCount)
                    {
                        SimpleMessageBox.Show("文本复制不能超过" + MaxCopyRowsCount.ToString() + "条！建议您使用导出功能完成大数据量的复制。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The nine performance columns are added to the header and to every row if
                        // even one keyword has performance data. Rows without it get zero
                        // placeholders so all columns stay aligned.
                        bool isHasPerformanceData = selectedItems.Any(p => p.PerformanceObject != null);

                        StringBuilder contentBuilder = new StringBuilder();
                        var headerBuilder = new StringBuilder();
                        // Each header cell, including the last, is followed by a tab, so every
                        // line ends with a trailing tab. The order here must match the order of
                        // the row appends below.
                        headerBuilder.Append("关键词名称").Append("\t")
                            .Append("关键词状态").Append("\t")
                            .Append("启用/暂停信息").Append("\t")
                            .Append("出价").Append("\t")
                            .Append("计算机质量度").Append("\t")
                            .Append("匹配模式").Append("\t")
                            .Append("访问URL").Append("\t")
                            .Append("移动访问URL").Append("\t")
                            .Append("推广计划名称").Append("\t")
                            .Append("推广单元名称").Append("\t");
                        if (isHasPerformanceData)
                        {
                            headerBuilder.Append("点击").Append("\t")
                             .Append("展示").Append("\t")
                             .Append("花费").Append("\t")
                             .Append("平均点击价格").Append("\t")
                             .Append("点击率").Append("\t")
                             .Append("平均排名").Append("\t")
                             .Append("转化").Append("\t")
                             .Append("转化率").Append("\t")
                             .Append("转化成本").Append("\t");
                        }
                        contentBuilder.AppendLine(headerBuilder.ToString());

                        StringBuilder lineBuilder;
                        foreach (var keyword in selectedItems)
                        {
                            lineBuilder = new StringBuilder();
                            // Price falls back to the parent ad group's MaxPrice when the keyword
                            // has none. ParentAdGroup and its ParentCampaign are dereferenced
                            // directly. A missing parent throws and is caught by the outer catch,
                            // which shows the copy-failed message.
                            lineBuilder.Append(keyword.Name).Append("\t")
                                        .Append(keyword.StatusExtension).Append("\t")
                                        .Append(keyword.PauseExtension).Append("\t")
                                        .Append(keyword.Price ?? keyword.ParentAdGroup.MaxPrice).Append("\t")
                                        .Append(keyword.QualityScoreExtension).Append("\t")
                                        .Append(keyword.MatchTypeExtension).Append("\t")
                                        .Append(keyword.PcLinkUrl).Append("\t")
                                        .Append(keyword.MobileLinkUrl).Append("\t")
                                        .Append(keyword.ParentAdGroup.ParentCampaign.Name).Append("\t")
                                        .Append(keyword.ParentAdGroup.Name).Append("\t");
                            if (isHasPerformanceData)
                            {
                                if (keyword.PerformanceObject != null)
                                {
                                    // Money values are rounded to two decimals away from zero and
                                    // formatted "f2": a TotalCost of 3.456 becomes "3.46". CTR and
                                    // conversion rate are multiplied by 100 first, so a CTR of
                                    // 0.0525 becomes "5.25%". Average position keeps one decimal:
                                    // 2.34 becomes "2.3".
                                    lineBuilder.Append(keyword.PerformanceObject.Clicks).Append("\t")
                                    .Append(keyword.PerformanceObject.Impressions).Append("\t")
                                    .Append(Math.Round(keyword.PerformanceObject.TotalCost, 2, MidpointRounding.AwayFromZero).ToString("f2")).Append("\t")
                                    .Append(Math.Round(keyword.PerformanceObject.CPC, 2, MidpointRounding.AwayFromZero).ToString("f2")).Append("\t")
                                    .Append(Math.Round(keyword.PerformanceObject.CTR * 100, 2, MidpointRounding.AwayFromZero).ToString("f2")).Append("%").Append("\t")
                                    .Append(Math.Round(keyword.PerformanceObject.AveragePosition, 1, MidpointRounding.AwayFromZero).ToString("f1")).Append("\t")
                                    .Append(keyword.PerformanceObject.Conversions).Append("\t")
                                    .Append(Math.Round(keyword.PerformanceObject.ConversionRate * 100, 2, MidpointRounding.AwayFromZero).ToString("f2")).Append("%").Append("\t")
                                    .Append(Math.Round(keyword.PerformanceObject.CostPerConversion, 2, MidpointRounding.AwayFromZero).ToString("f2")).Append("\t");
                                }
                                else
                                {
                                    // These are placeholders for keywords without performance
                                    // data, one per performance column, using the same formats as
                                    // real values: counts as "0", money as "0.00", rates as
                                    // "0.00%".
                                    lineBuilder.Append("0").Append("\t")
                                    .Append("0").Append("\t")
                                    .Append("0.00").Append("\t")
                                    .Append("0.00").Append("\t")
                                    .Append("0.00%").Append("\t")
                                    .Append("0").Append("\t")
                                    .Append("0").Append("\t")
                                    .Append("0.00%").Append("\t")
                                    .Append("0.00").Append("\t");
                                }
                            }

                            contentBuilder.AppendLine(lineBuilder.ToString());
                        }

                        // An exception that CopyToClipboard rethrows lands in the catch below.
                        CopyToClipboard(contentBuilder.ToString());
                    }
                }
                else
                {
                    Clipboard.Clear();
                }

                // Refreshes the ribbon after copying, so paste availability reflects the new
                // clipboard content.
                RefreshCommand("MainRibbon", null, null);
            }
            catch
            {
                SimpleMessageBox.Show("复制所选行操作失败，请重试！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Attempt counter shared across calls. It is reset to 1 on success and on final failure,
        /// so each copy starts fresh.
        /// </summary>
        private int retryCopyTime = 1;
        private void CopyToClipboard(string content)
        {
            try
            {
                // The WinForms overload takes copy = true, so the data stays on the clipboard
                // after exit. It also retries once after 100 ms on its own.
                Clipboard.SetDataObject(content, true, 1, 100);
                retryCopyTime = 1;
            }
            catch (Exception ex)
            {
                // The counter starts at 1. A failure at 1 or 2 increments it and retries, and a
                // failure at 3 rethrows. That gives at most three calls per copy. Empty content is
                // never retried.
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
            // Pasting needs both the keyword-specific clipboard check and the base check to pass.
            return AppUtils.CanPaste(SEMObjectDetailType.Keyword) && base.CanPaste();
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
            // Binder names are compared case-insensitively. The tracking commands at the end are
            // refreshed whatever binder name is passed.
            if (string.Compare(commandBinderName, "MainRibbon", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                ribbonExportKeyword.Enabled = Items != null && Items.Any();
                // A chained assignment: all of these ribbon commands share one value, true only
                // when at least one item is selected.
                ribbonValidate.Enabled = bid_edit.Enabled = url_edit.Enabled = text_append.Enabled = text_replace.Enabled = ribbonCopy.Enabled
                                        = ribbonDelete.Enabled = ribbonRevert.Enabled = SelectedItems != null && SelectedItems.Length > 0;

                ribbonPaste.Enabled = CanPaste();
                // Exporting performance needs items and a cached performance range. Without a
                // range the export has no period to report.
                main_export_performance.Enabled = Items != null && Items.Any() && GlobalCachedObject.Instance.PerformanceRange != null;

            }
            else if (string.Compare(commandBinderName, GridViewCommandBinderName, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                gridCopyLines.Enabled = gridCopyText.Enabled = gridExportKeyword.Enabled = gridValidate.Enabled = gridCopy.Enabled = gridDelete.Enabled = gridRevert.Enabled = SelectedItems != null && SelectedItems.Length > 0;
                gridPaste.Enabled = CanPaste();
                // Auto-bid needs at least one selected keyword that is not marked deleted. A null
                // selection disables it.
                gridAutoBid.Enabled = SelectedItems != null && SelectedItems.Where(p => p.LocalStatus != SEMObjectStatus.Delete).Any();
                gridExportPerformance.Enabled = SelectedItems != null && SelectedItems.Length > 0 && GlobalCachedObject.Instance.PerformanceRange != null;
                // URL sync is enabled when any selected item is not PermissionDenied.
                gridSyncUrl.Enabled = SelectedItems != null && SelectedItems.Any(item => item.LocalStatus != SEMObjectStatus.PermissionDenied);
            }
            tracking_enable.Enabled = CanAddTracking();
            tracking_disable.Enabled = CanRemoveTracking();
        }

        protected override void RereshPerformanceCommand()
        {
            base.RereshPerformanceCommand();
            // Recomputes only the two performance export commands, using the same rules as
            // RefreshCommand.
            main_export_performance.Enabled = Items != null && Items.Any() && GlobalCachedObject.Instance.PerformanceRange != null;
            gridExportPerformance.Enabled = SelectedItems != null && SelectedItems.Length > 0 && GlobalCachedObject.Instance.PerformanceRange != null;
        }

        protected void AdvanceURLEdit(object sender, EventArgs e)
        {
            // The editing shell opens its advanced editor in the given mode. The three methods
            // below differ only in the mode passed.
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

        private void DoExport(bool exportPerformance)
        {
            DoExport(exportPerformance, false);
        }

        private void DoExport(bool exportPerformance, bool exportAll)
        {
            // Chooses between all loaded items and the selection. The count drives both the
            // confirmation text and the empty-case message.
            string title = exportPerformance ? "导出关键词绩效" : "导出关键词";

            IEnumerable<SEMObjectBase> items;
            int count;

            if (exportAll)
            {
                items = Items.Cast<SEMObjectBase>();
                count = Items.Count;
            }
            else
            {
                items = SelectedItems;
                count = SelectedItems.Length;
            }

            if (count > 0)
            {
                string text = exportPerformance ? string.Format("导出选中的 {0} 个关键词绩效数据。\n\n您要继续吗？", count)
                                                : string.Format("导出选中的 {0} 个关键词。\n\n您要继续吗？", count);
                if (SimpleMessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (exportPerformance)
                    {
                        ExportObjectsPerformance(items, SEMObjectDetailType.Keyword);
                    }
                    else
                    {
                        ExportObjects(items, SEMObjectDetailType.Keyword);
                    }
                }
            }
            else
            {
                SimpleMessageBox.Show("请至少选择一个关键词。", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected void ExportKeyword(object sender, EventArgs e)
        {
            // Exports the current selection. The All variants below pass true to export every
            // loaded item.
            this.ExportObjects(false);
        }

        private void ExportAllKeywords(object sender, EventArgs e)
        {
            this.ExportObjects(true);
        }

        protected void ExportAllPerformance(object sender, EventArgs e)
        {
            this.ExportPerformance(true);
        }

        #region tracking

        protected override void EnableObjectsTracking()
        {
            // The selected keywords are collected and the remote AddTracking call is made inside a
            // TaskRunner action, which reports a fixed 100 progress while it runs.
            TaskRunner.TaskRunnerInstance.RunAction(() =>
                {
                    try
                    {
                        TaskRunner.TaskRunnerInstance.ReportMessage(null, VeldaBex.Concert.StringManagement.Common.SR.GetString("Editing_ProgressMessage_Handle"));
                        TaskRunner.TaskRunnerInstance.ReportProgress(null, 100);

                        List<SEMObjectBase> items = new List<SEMObjectBase>();
                        foreach (var item in SelectedItems)
                        {
                            // Candidates follow the same rule as CanAddTracking: not yet tracked,
                            // not marked deleted, and with a PC or mobile link URL. A keyword
                            // without any URL is skipped.
                            if (!item.TrackingId.HasValue && item.LocalStatus != SEMObjectStatus.Delete)
                            {
                                if (!string.IsNullOrEmpty(item.PcLinkUrl) || !string.IsNullOrEmpty(item.MobileLinkUrl))
                                {
                                    items.Add(item);
                                }
                            }
                        }

                        IEnumerable<SimpleObjectPlusTrackingIDParentID> resultItems = ConversionManageProvider.Instance.AddTracking(items.AsEnumerable());
                        foreach (var resultItem in resultItems)
                        {
                            // Results are matched back to the selection by ID. Only the first
                            // match gets the tracking ID, and it is marked Update so the change is
                            // committed.
                            var wantItems = SelectedItems.Where(p => p.ID == resultItem.ObjectID);
                            if (wantItems != null && wantItems.Count() > 0)
                            {
                                wantItems.First().TrackingId = resultItem.TrackingID;
                                wantItems.First().LocalStatus = SEMObjectStatus.Update;
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        // Any failure in the tracking call is reported through the conversions
                        // exception handler against the active form.
                        VeldaBex.Concert.Conversions.Utils.HandleException(Form.ActiveForm, e);
                    }

            }, false, true);
            // Passes the whole selection to the handler, including items just marked Update. The
            // tracking buttons are then recomputed from the new TrackingId values.
            ObjectHandler.Update(SelectedItems);

            tracking_enable.Enabled = CanAddTracking();
            tracking_disable.Enabled = CanRemoveTracking();
        }

        protected override void DisableObjectsTracking()
        {
            TaskRunner.TaskRunnerInstance.RunAction(() =>
                {
                    TaskRunner.TaskRunnerInstance.ReportMessage(null, VeldaBex.Concert.StringManagement.Common.SR.GetString("Editing_ProgressMessage_Handle"));
                    int achieveCompletedCount = 0;
                    // The progress total is the selected item count. Skipped items still advance
                    // the completed count, so progress covers every selected item.
                    int selectedCount = selectedItems.Count();
                    foreach (var item in SelectedItems)
                    {
                        // Deleted or untracked keywords need no change and are only counted as
                        // done.
                        if (item.LocalStatus == SEMObjectStatus.Delete || item.TrackingId == null)
                        {
                            achieveCompletedCount++;
                            continue;
                        }

                        if (achieveCompletedCount > selectedCount)//achieveCompletedCount不能大于selectedCount，只是测试保护，功能无影响
                        {
                            achieveCompletedCount = selectedCount;
                        }

                        // Reports the current count and then increments it. With three selected
                        // items where only the first is untracked, the two tracked items report 1
                        // and then 2 out of 3.
                        TaskRunner.TaskRunnerInstance.ReportProgress(null, achieveCompletedCount++, selectedCount);

                        // Clearing the tracking ID also blanks both tracking URLs. The item is
                        // marked Update so the Update call below sends the change.
                        item.TrackingId = null;
                        item.PcTrackingUrl = string.Empty;
                        item.MobileTrackingUrl = string.Empty;
                        item.LocalStatus = SEMObjectStatus.Update;
                    }
            }, false, true);
            ObjectHandler.Update(SelectedItems);

            tracking_enable.Enabled = CanAddTracking();
            tracking_disable.Enabled = CanRemoveTracking();
        }

        /// <summary>
        /// Returns true as soon as one selected keyword could get tracking. Null and empty
        /// selections return false.
        /// </summary>
        private bool CanAddTracking()
        {
            if (SelectedItems == null || SelectedItems.Length <= 0)
            {
                return false;
            }

            foreach (var item in SelectedItems)
            {
                if (!item.TrackingId.HasValue && item.LocalStatus != SEMObjectStatus.Delete)
                {
                    if (!string.IsNullOrEmpty(item.PcLinkUrl) || !string.IsNullOrEmpty(item.MobileLinkUrl))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when any selected keyword has a tracking ID, deleted ones included.
        /// </summary>
        private bool CanRemoveTracking()
        {
            if (SelectedItems == null || SelectedItems.Length <= 0)
            {
                return false;
            }

            foreach (var item in SelectedItems)
            {
                if (item.TrackingId.HasValue)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
        protected override ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            // The grid's find box searches the keyword text and parent columns.
            return new SearchPanelInitializer
            {
                FindFilterColumns = new string[]
                {
                    PhoenixKeywordProperty.Text.ToString(),
                    PhoenixKeywordProperty.Parent.ToString(),
                }
            };
        }

        private void ExportObjects(bool exportAll)
        {
            // Both the mode and the item count from GetExportingObjects pick the messages.
            string title = SR.GetString("ExportObjects_Keyword_Title");
            int totalItemCount;
            var exportingObjects = GetExportingObjects(exportAll, out totalItemCount);
            if (totalItemCount > 0)
            {
                string promptStringKey = exportAll ? "ExportObjects_Keyword_PromptExportAll" : "ExportObjects_Keyword_PromptExportSelected";
                // The prompt key is resolved into the localized text, with the item count filled
                // in. The same variable then holds the message shown.
                promptStringKey = SR.GetString(promptStringKey, totalItemCount);
                if (SimpleMessageBox.Show(promptStringKey, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ExportObjects(exportingObjects, SEMObjectDetailType.Keyword);
                }
            }
            else
            {
                // With nothing to export, the user is told either that no keywords exist or that
                // none are selected, depending on the mode.
                string key = exportAll ? "ExportObjects_Keyword_PromptNoKeywordExists" : "ExportObjects_Keyword_PromptNoKeywordSelected";
                key = SR.GetString(key);
                SimpleMessageBox.Show(key, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ExportPerformance(bool exportAll)
        {
            // Mirrors ExportObjects, but uses the performance titles and prompts and calls
            // ExportObjectsPerformance.
            string title = SR.GetString("ExportPerformance_Keyword_Title");
            int totalItemCount;
            var exportingObjects = GetExportingObjects(exportAll, out totalItemCount);
            if (totalItemCount > 0)
            {
                string promptStringKey = exportAll ? "ExportPerformance_Keyword_PromptExportAll" : "ExportPerformance_Keyword_PromptExportSelected";
                promptStringKey = SR.GetString(promptStringKey, totalItemCount);
                if (SimpleMessageBox.Show(promptStringKey, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ExportObjectsPerformance(exportingObjects, SEMObjectDetailType.Keyword);
                }
            }
            else
            {
                string key = exportAll ? "ExportPerformance_Keyword_PromptNoKeywordExists" : "ExportPerformance_Keyword_PromptNoKeywordSelected";
                key = SR.GetString(key);
                SimpleMessageBox.Show(key, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reads the limit from SecurityService and falls back to 20000 if that read throws.
        /// </summary>
        private int AddAutoBidMaxKeywordCount
        {
            get
            {
                int temp = 20000;
                try
                {
                    temp = SecurityService.BidMaxKeywordCount;
                }
                catch
                {
                    //ignore
                }
                return temp;
            }
        }

        /// <summary>
        /// Fetches the auto-bid app from AppsCache by its fixed app ID and hands it the account and
        /// keyword IDs. If the lookup is not a PhoenixAutoBidApp, the null result throws, and
        /// AddToAutoBid shows its error message.
        /// </summary>
        private class AutoBidCaller
        {
            public void Call(long accountId, IEnumerable<long> keywordIds)
            {
                var autobidApp = AppsCache.Get(new Guid("934037D0-6EE0-4A4F-99D2-EE382CE04BA2")) as PhoenixAutoBidApp;
                autobidApp.CreateNewTask(accountId, keywordIds);
            }
        }

        private void AddToAutoBid(bool addAll)
        {
            var preItems = this.SelectedItems;
            // Keywords marked deleted are dropped before anything is sent to auto-bid.
            preItems = preItems.Where(p => p.LocalStatus != SEMObjectStatus.Delete).ToArray();
            if (preItems != null && preItems.Length > 0)
            {
                PhoenixOrderItem item;
                if ((item = preItems[0]) != null)
                {
                    try
                    {
                        // The account comes from the first remaining keyword, and every remaining
                        // keyword ID is sent with it.
                        new AutoBidCaller().Call(item.AccountId, preItems.Select(p => p.ID));
                    }
                    catch
                    {
                        SimpleMessageBox.Show("调用自动竞价发生异常。", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        protected override VeldaBex.Concert.SEMObjectEditing.Controls.DevEditingControlWrapper CreateShell()
        {
            var shell = base.CreateShell();

            // Hooks the column filter event so the quality score filter can be replaced, as
            // shell_CustomColumnFilter below does.
            shell.CustomColumnFilter += shell_CustomColumnFilter;

            return shell;
        }

        void shell_CustomColumnFilter(object sender, CustomFilterColumnEventArgs e)
        {
            // The image-based quality score filter is swapped for an unbound int column over
            // "QualityScore" with an image combo editor. If the image filter is absent, the filter
            // list is left as is.
            var originQualityScoreFilterEdit = e.Filters["QualityScoreImage"];
            if (originQualityScoreFilterEdit != null)
            {
                e.Filters.Remove(originQualityScoreFilterEdit);

                FilterColumn qualityScoreFilterEdit = new UnboundFilterColumn("质量度", "QualityScore", typeof(int), CreateQualityScoreFilterEdit(), DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.DateTime);
                e.Filters.Add(qualityScoreFilterEdit);
            }
        }

        private RepositoryItemImageComboBox CreateQualityScoreFilterEdit()
        {
            // Each KeywordQualityOptions entry becomes one combo item: the key is the filter value
            // and the value is the visible description.
            var edit = new RepositoryItemImageComboBox();
            edit.DrawItem += edit_DrawItem;

            edit.Items.AddRange(PhoenixKeywordEditingUtils.KeywordQualityOptions
                .Select(p => new ImageComboBoxItem
                {
                    Description = p.Value,
                    Value = p.Key,
                }).ToArray());

            return edit;
        }

        void edit_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Only items with int values are custom-drawn. Others fall through to default drawing
            // because Handled stays false.
            var item = e.Item as ImageComboBoxItem;
            if (item != null && item.Value is int)
            {
                // The value is held as a nullable int so that GetQualityScoreImage can be called
                // on it.
                int? value = (int)item.Value;

                Image img = value.GetQualityScoreImage();

                Rectangle source = new Rectangle(Point.Empty, img.Size);
                Rectangle target = e.Bounds;
                // Fills the whole row background first, then draws the quality image at its own
                // pixel size in the top-left corner of the row. Setting Handled suppresses the
                // default text drawing.
                e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), target);
                target.Size = source.Size;
                e.Graphics.DrawImage(img, target, source, GraphicsUnit.Pixel);
                e.Handled = true;
            }
        }

        public override void HandleUpdateResult(UpdateHandleResult<PhoenixOrderItem> updateResult)
        {
            // After base handling, the tracking buttons are recomputed only when the updated items
            // overlap the current selection, comparing items with default equality.
            base.HandleUpdateResult(updateResult);

            var selectedItems = this.SelectedItems;
            if (selectedItems != null && updateResult != null)
            {
                var updateItems = updateResult.UpdateItems;
                var updateItemQueried = updateItems as IEnumerable<PhoenixOrderItem>;
                if (updateItems != null)
                {
                    var intersects = selectedItems.Intersect(updateItemQueried);
                    if (intersects != null && intersects.Any())
                    {
                        tracking_enable.Enabled = CanAddTracking();
                        tracking_disable.Enabled = CanRemoveTracking();
                    }
                }
            }
        }

        private void ImportKeywords(object sender, EventArgs args)
        {
            // The import manager gets the view's object provider and keyword detail type before
            // AppUtils.Import runs it.
            VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Import.PhoenixKeywordImportManager instance = new PhoenixKeywordImportManager(base.GetObjectProvider())
            {
                ObjectDetailType = ObjectDetailType
            };
            AppUtils.Import(instance);
        }

        private void OnExportAllKeywords(Object e, EventArgs sender)
        {
            this.ExportObjects(true);
        }

        private void OnExportAllPerformance(Object e, EventArgs sender)
        {
            this.ExportPerformance(true);
        }

        private void OnExportSelectedKeywords(object sender, EventArgs e)
        {
            this.ExportObjects(false);
        }

        private void OnExportSelectedPerformance(object sender, EventArgs e)
        {
            this.ExportPerformance(false);
        }

        private void OnAddToAutoBid(object sender, EventArgs e)
        {
            // Sends the non-deleted selected keywords to auto-bid.
            this.AddToAutoBid(false);
        }
        

    }
}
