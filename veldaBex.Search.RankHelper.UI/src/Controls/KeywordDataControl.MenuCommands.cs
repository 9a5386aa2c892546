/*
 * Handles the keyword grid's menu and toolbar commands: removing, selecting, exporting, copying,
 * previewing, refreshing rank positions and syncing keywords. Removal paths collect
 * GridBindKeyword rows from _datasource or the grid selection and delete them through
 * RankHelperBusiness by keyword ID. They then drop the matching KeywordEntity items from
 * _task.Keywords, rebuild _datasource and call ResetAfterRemove to refresh the grid, the counts
 * and the parent control's trees. Selection commands use check items in three submenus
 * (bsiSelectQuality, bsiSelectMQuality and bsiSelectMatch); the first check made in one submenu
 * clears the grid selection and unchecks the other two. _datasource, _task and grvKeywords are the
 * state these paths share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.UI.Controls.PopupControls;
using veldaBex.Search.RankHelper.Entity;
using veldaBex.Search.RankHelper.Business;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using VeldaBex.Concert.AutoPosition.UI.Common;
using veldaBex.Search.RankHelper.UI.Comm;
using VeldaBex.Concert.RankHelper.Management;
using VeldaBex.Concert.Common.UI;
using Veldabex.Net;
using Veldabex.Net.SharedService;
using VeldaBex.Concert.SEMObjects;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        #region 数据删除

        /// <summary>
        /// Dispatches every remove command by the clicked bar item's Name, so renaming an item in
        /// the designer silently disconnects it from its case here.
        /// </summary>
        private void bbiRemoveButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "bbiRemoveAll":
                    // Passes the live _datasource list itself; RemoveKeywords copies it to an
                    // array before clearing _datasource, so the rows are still known after the
                    // clear.
                    RemoveKeywords(_datasource);
                    break;
                case "bbiRemoveFocused":
                    RemoveSelectedKeywords();
                    break;
                case "bsiRemoveDuplicate":
                    RemoveSettingForm settingForm = new RemoveSettingForm();

                    // Only an OK result applies the filter; cancelling the dialog removes nothing.
                    if (settingForm.ShowDialog(this) == DialogResult.OK)
                    {
                        var filterTypes = settingForm.ValidFilterTypes;
                        var isOnlyOne = settingForm.IsStayOne;
                        RemoveKeywords(filterTypes, isOnlyOne, _datasource);
                    }
                    break;
                case "bciRemoveMatchBroad":
                case "bciRemoveMatchExact":
                case "bciRemoveMatchPhrase":
                    // The three plain match items carry their match type as a boxed int in Tag,
                    // and all rows with that MatchType are removed regardless of IsExactMatch.
                    int matchType = (int)e.Item.Tag;
                    RemoveRowByMatch(matchType);
                    break;
                case "bciRemoveMatchExactPhrase":
                    // The second argument is compared with each row's IsExactMatch: 1 for this
                    // item, 0 for the same-phrase item and 3 for the core-phrase item, so only
                    // rows matching both values are removed.
                    RemoveRowByMatch((int)e.Item.Tag, 1);
                    break;
                case "bciRemoveMatchSamePhrase":
                    RemoveRowByMatch((int)e.Item.Tag, 0);
                    break;
                case "bciRemoveMatchCorePhrase":
                    RemoveRowByMatch((int)e.Item.Tag, 3);
                    break;
                case "bciRemoveQuality1Hard":
                case "bciRemoveQuality1":
                case "bciRemoveQuality1Good":
                case "bciRemoveQuality2Hard":
                case "bciRemoveQuality2Good":
                case "bciRemoveQuality3":
                case "bciRemoveAllQuality1":
                case "bciRemoveAllQuality2":
                case "bciRemoveAllQuality3":
                    // Quality items carry either an int[] of several scores in Tag or a single
                    // int, and each shape goes to its own overload.
                    if (e.Item.Tag is Array)
                    {
                        int[] qualityTags = e.Item.Tag as int[];

                        // IsRemovePCQualityMenusPopup picks between the PC quality removal
                        // (RemoveRowByQuailty, which compares QualityScore) and the mobile quality
                        // removal (RemoveRowByMQuailty).
                        if (IsRemovePCQualityMenusPopup)
                        {
                            RemoveRowByQuailty(qualityTags);
                        }
                        else
                        {
                            RemoveRowByMQuailty(qualityTags);
                        }

                    }
                    else
                    {
                        int quality = (int)e.Item.Tag;
                        if (IsRemovePCQualityMenusPopup)
                        {
                            RemoveRowByQuailty(quality);
                        }
                        else
                        {
                            RemoveRowByMQuailty(quality);
                        }
                    }
                    break;
            }
        }

        #endregion

        #region 选取关键词

        /// <summary>
        /// Dispatches selection commands by item Name and returns focus to the grid after any of
        /// them.
        /// </summary>
        private void bbiSelectButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "bbiSelectAll":
                    grvKeywords.SelectAll();
                    break;
                case "bbiSelectCancel":
                    UnSelectAllRows();
                    break;
                case "bbiSelectRevert":
                    // Inverts the selection: the selected handles are saved first because
                    // SelectAll overwrites them. Example: with rows 0 to 4 and rows 1 and 3
                    // selected, all five get selected, then 1 and 3 are unselected, leaving 0, 2
                    // and 4.
                    int[] selectedRows = grvKeywords.GetSelectedRows();
                    grvKeywords.SelectAll();
                    foreach (int o in selectedRows)
                    {
                        grvKeywords.UnselectRow(o);
                    }
                    break;
                case "bbiSelectRepeated":
                    SelectRepeatedRows();
                    break;
                case "bciSelectQuality1Hard":
                case "bciSelectQuality1":
                case "bciSelectQuality1Good":
                case "bciSelectQuality2Hard":
                case "bciSelectQuality2Good":
                case "bciSelectQuality3":
                    // A count of one together with a checked item means this is the first filter
                    // chosen in the PC quality submenu. The grid selection is cleared and both
                    // other submenus are unchecked, so filters from different groups never add to
                    // the same selection. A second check in the same submenu gives a count of two
                    // and skips the reset, so its rows are added to the first.
                    if (GetCheckItemCount(bsiSelectQuality) == 1)
                    {
                        if ((e.Item as BarCheckItem).Checked == true)
                        {
                            UnSelectAllRows();

                            if (GetCheckItemCount(bsiSelectMatch) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectMatch.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }

                            if (GetCheckItemCount(bsiSelectMQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectMQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }
                        }
                    }
                    // Tag holds the score as an int; the item's Checked value decides whether
                    // matching rows are selected or unselected.
                    SelectRowByPCQuailty((int)e.Item.Tag, (e.Item as BarCheckItem).Checked);
                    break;
                case "bciSelectMQuality1Hard":
                case "bciSelectMQuality1":
                case "bciSelectMQuality1Good":
                case "bciSelectMQuality2Hard":
                case "bciSelectMQuality2Good":
                case "bciSelectMQuality3":
                    // Same first-check reset as the PC quality submenu, but here the PC quality
                    // and match submenus are unchecked.
                    if (GetCheckItemCount(bsiSelectMQuality) == 1)
                    {
                        if ((e.Item as BarCheckItem).Checked == true)
                        {
                            UnSelectAllRows();

                            if (GetCheckItemCount(bsiSelectMatch) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectMatch.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }

                            if (GetCheckItemCount(bsiSelectQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }
                        }
                    }
                    SelectRowByMobileQuailty((int)e.Item.Tag, (e.Item as BarCheckItem).Checked);
                    break;
                case "bciSelectMatchBroad":
                case "bciSelectMatchExact":
                    // Broad and exact match items pass only the match type, so IsExactMatch is not
                    // part of their filter.
                    if (GetCheckItemCount(bsiSelectMatch) == 1)
                    {
                        if ((e.Item as BarCheckItem).Checked == true)
                        {
                            UnSelectAllRows();

                            if (GetCheckItemCount(bsiSelectQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }

                            if (GetCheckItemCount(bsiSelectMQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectMQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }
                        }
                    }
                    SelectRowByMatchType((int)e.Item.Tag, (e.Item as BarCheckItem).Checked);
                    break;
                case "bciSelectMatchCorePhrase":
                    // The three phrase items share the same first-check reset and differ only in
                    // the phrase value they pass: 3 here, 1 for exact phrase and 0 for same
                    // phrase.
                    if (GetCheckItemCount(bsiSelectMatch) == 1)
                    {
                        if ((e.Item as BarCheckItem).Checked == true)
                        {
                            UnSelectAllRows();

                            if (GetCheckItemCount(bsiSelectQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }

                            if (GetCheckItemCount(bsiSelectMQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectMQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }

                            }
                        }
                    }
                    SelectRowByMatchType((int)e.Item.Tag, 3, (e.Item as BarCheckItem).Checked);
                    break;
                case "bciSelectMatchExactPhrase":
                    if (GetCheckItemCount(bsiSelectMatch) == 1)
                    {
                        if ((e.Item as BarCheckItem).Checked == true)
                        {
                            UnSelectAllRows();

                            if (GetCheckItemCount(bsiSelectQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }

                            if (GetCheckItemCount(bsiSelectMQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectMQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }

                            }
                        }
                    }
                    SelectRowByMatchType((int)e.Item.Tag, 1, (e.Item as BarCheckItem).Checked);
                    break;
                case "bciSelectMatchSamePhrase":
                    if (GetCheckItemCount(bsiSelectMatch) == 1)
                    {
                        if ((e.Item as BarCheckItem).Checked == true)
                        {
                            UnSelectAllRows();

                            if (GetCheckItemCount(bsiSelectQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }
                            }

                            if (GetCheckItemCount(bsiSelectMQuality) > 0)
                            {
                                foreach (BarItemLink barItem in bsiSelectMQuality.ItemLinks)
                                {
                                    if (barItem.Item is BarCheckItem)
                                    {
                                        (barItem.Item as BarCheckItem).Checked = false;
                                    }
                                }

                            }
                        }
                    }
                    SelectRowByMatchType((int)e.Item.Tag, 0, (e.Item as BarCheckItem).Checked);
                    break;
            }
            // The bar menu takes focus when clicked; giving it back to grvKeywords lets keyboard
            // shortcuts and selection work on the grid again.
            grvKeywords.Focus();
        }

        #endregion

        #region 导出

        private void bbiExportButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                // true exports every row; false exports the focused or selected rows.
                case "bbiExportAll":
                    ExportKeywords(true);
                    break;
                case "bbiExportFocused":
                    ExportKeywords(false);
                    break;
            }
            grvKeywords.Focus();
        }

        #endregion

        #region 刷新排名

        /// <summary>
        /// 针对关键词显示排名的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ddbRefreshPosition_Click(object sender, EventArgs e)
        {
            // The whole task is handed to RankTaskManagement first, and IsCount is cleared only
            // afterwards, so RunTask still sees the value IsCount had before the click.
            RankTaskManagement.Instance.RunTask(_task);
            _task.IsCount = false;
        }
        #endregion

        #region Macth表格按钮下拉框

        #region 查看当前排名
        private void barButtonViewCurrPos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The selection is materialized once so that the lookup below does not enumerate the
            // grid again for every keyword.
            List<GridBindKeyword> gridKeywords = GetSelectedKeywords().ToList();
            // Maps selected grid rows back to the task's KeywordEntity objects by KeywordId, so
            // only those keywords are sent for a rank check. Each keyword scans the selected list,
            // which costs keywords times selected rows.
            List<KeywordEntity> list = _task.Keywords.Where(word => gridKeywords.Exists(bindWord => bindWord.KeywordId == word.ID)).ToList();
            RankTaskManagement.Instance.RunTask(list);
        }
        #endregion

        #region 复制
        private void barButtonCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyKeywords(GetSelectedKeywords());
        }

        #endregion

        #region 删除
        private void barButtonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            RemoveSelectedKeywords();
        }

        #endregion

        #region 预览
        private void repositoryKeywordPreviewEdit_Click(object sender, EventArgs e)
        {
            // GetFocusedRow returns null when no row has focus; ShowActuallyView ignores a null
            // keyword.
            GridBindKeyword k = grvKeywords.GetFocusedRow() as GridBindKeyword;
            ShowActuallyView(k);
        }

        private void grvKeywords_DoubleClick(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            // MousePosition is in screen coordinates, and CalcHitInfo needs coordinates relative
            // to the grid control, so the point is converted first.
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            DoRowDoubleClick(view, pt);
        }

        private void DoRowDoubleClick(GridView view, Point pt)
        {
            GridHitInfo info = view.CalcHitInfo(pt);
            if (info == null)
            {
                return;
            }
            // Double clicks open the live view only on the keyword column; other columns keep
            // their usual double-click behaviour.
            if (info.Column != gcKeyword)
            {
                return;
            }
            // Clicks on headers, the footer or empty space below the rows fall through without
            // opening anything.
            if (info.InRow || info.InRowCell)
            {
                GridBindKeyword k = grvKeywords.GetRow(info.RowHandle) as GridBindKeyword;
                ShowActuallyView(k);
            }
        }

        private void BarButtonViewPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridBindKeyword k = grvKeywords.GetFocusedRow() as GridBindKeyword;
            ShowActuallyView(k);
        }
        #endregion

        #region 底下关键词计数
        private void grvKeywords_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Recounts first, then enables or disables the commands according to the rows now
            // selected.
            RefreshKeywordCount();

            List<GridBindKeyword> list = GetSelectedKeywords().ToList();

            DoWithControlEnable(list);

        }

        #endregion

        #region 词组关键词同步
        private void ddbSyncKeyword_Click(object sender, EventArgs e)
        {
            // The initial instance is only a placeholder; SyncMaterials replaces it through its
            // out parameter.
            TaskEntity syncedTask = new TaskEntity();
            bool synced = false;

            // The message is set before RunAction starts so the mask shows it during the sync.
            TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在同步数据...";

            // The sync runs inside TaskRunnerMask's action, and the cookie for the call is looked
            // up in PhoenixAccountCookie.Collection by the task's AccountID.
            TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
            {
                // syncedTask is the task returned by the sync. It is looked up in DataTempQueue by
                // both ID and AccountID, because IDs alone are not matched across accounts. If
                // there is no match, taskEntity is null and the next line throws.
                synced = RankTaskManagement.Instance.SyncMaterials(_task.AccountID, (int)_task.ID, _task.Keywords, PhoenixAccountCookie.Collection[_task.AccountID].Cookie, out syncedTask);

                TaskEntity taskEntity = DataTempQueue.TaskList.Find(tt => tt.ID == syncedTask.ID && tt.AccountID == syncedTask.AccountID);

                // After a sync the task is put back to Ready whether or not anything changed, and
                // the controls and the main form's status are updated to match.
                taskEntity.RunStatus = TaskRunStatus.Ready;
                DoWithControlEnable(taskEntity);

                // Status change goes through RunMethod against this control, so the base form is
                // notified through the control, not by calling it directly from the action.
                this.RunMethod(() => AccountManagement.BaseForm.Instance_TaskRunStatesChange(taskEntity, 0), this);//词组同步，任务状态还原为挂起

                // The grid is rebound only when the sync reports changes and the returned task is
                // the same one this control shows (same ID and AccountID).
                if (synced && taskEntity.ID == _task.ID && taskEntity.AccountID == _task.AccountID)
                {
                    _task.Keywords = taskEntity.Keywords;//有更改才执行
                    RefreshKeywordsSource(_task);//数据重新绑定
                }
            });
        }
        #endregion

        #endregion

        #region EdiBox内部方法
        /// <summary>
        /// 关键词行排序
        /// </summary>
        private void SortSelectedRows()
        {
            // Every row's Checked flag is cleared and the grid refreshed before the selected rows
            // are marked, so rows from an earlier sort do not stay flagged.
            _datasource.ForEach(p => p.Checked = false);
            grvKeywords.RefreshData();
            var rows = grvKeywords.GetSelectedRows();
            foreach (var rowHandle in rows)
            {
                GridBindKeyword keyWord = grvKeywords.GetRow(rowHandle) as GridBindKeyword;
                keyWord.Checked = true;
            }
            // Sorting descending on gcIsSelected brings the marked rows to the top, and
            // TopRowIndex then scrolls there; the RowCount check skips the scroll on an empty
            // grid.
            grvKeywords.SortByColumn(gcIsSelected, SortOrders.Desc);
            if (grvKeywords.RowCount > 0)
            {
                grvKeywords.TopRowIndex = 0;
            }
        }

        private void MatchItemByBlur(string obj)
        {
            // Walks visible row handles 0 to RowCount - 1 and only adds to the selection, never
            // clearing rows that are already selected.
            for (int i = 0, j = grvKeywords.RowCount; i < j; i++)
            {
                GridBindKeyword keyWord = grvKeywords.GetRow(i) as GridBindKeyword;
                // Case-insensitive substring match through ToLower on both sides; an empty search
                // string is contained in every keyword and selects all rows.
                if (keyWord.Keyword.ToLower().Contains(obj.ToLower()))
                {
                    grvKeywords.SelectRow(i);
                }
            }
        }

        private void MatchItemByAccurate(string obj)
        {
            for (int i = 0, j = grvKeywords.RowCount; i < j; i++)
            {
                GridBindKeyword keyWord = grvKeywords.GetRow(i) as GridBindKeyword;
                // Matches when the keyword equals obj as written, or when the lowercased keyword
                // equals obj. Example: keyword "Shoe" with obj "shoe" matches through the first
                // test.
                if (keyWord.Keyword.ToLower().Equals(obj) || keyWord.Keyword.Equals(obj))
                {
                    grvKeywords.SelectRow(i);
                }
            }
        }

        #endregion

        #region 首页方法

        /// <summary>
        /// 查看当前实况
        /// </summary>
        /// <param name="bindKeyword"></param>
        private void ShowActuallyView(GridBindKeyword bindKeyword)
        {
            // Nothing opens for a missing row or when the account's cookie fails validation.
            if (bindKeyword == null)
            {
                return;
            }
            if (!AccountManagement.ValidCurAccountCookie(_task.AccountID))
            {
                return;
            }

            RealTimeViewForm viewForm = new RealTimeViewForm();

            // The conditional wraps the whole concatenation: a local task (TaskLocal 1) gets the
            // plain title, any other value gets the title followed by Region.
            viewForm.Text = _task.TaskLocal == 1 ? "搜索本地" : "搜索实况——" + Region;

            // A local task sends AreaCode -1 rather than its TaskAreaCode; the pattern is fixed to
            // Phrase and no domains are given.
            CrawlItem item = new CrawlItem
            {
                Keyword = bindKeyword.Keyword,
                AreaCode = _task.TaskLocal == 1 ? -1 : _task.TaskAreaCode,
                AreaName = Region,
                Device = Device,
                MatchPattern = MatchPattern.Phrase,
                Domains = null,
                PartnerDomainList = null
            };

            viewForm.ShowRealTimeView(item);

            // The form is shown modally with no owner passed.
            viewForm.ShowDialog();
        }

        /// <summary>
        /// 删除关键词
        /// </summary>
        /// <param name="keywordsTobeRemoved"></param>
        private void RemoveKeywords(IEnumerable<GridBindKeyword> keywordsTobeRemoved)
        {
            // Shorthand that always removes from the control's current _task.
            RemoveKeywords(_task, keywordsTobeRemoved);
        }

        /// <summary>
        /// The service delete uses the passed task's ID and AccountID, while the local
        /// KeywordEntity removal below always works on _task.
        /// </summary>
        private void RemoveKeywords(TaskEntity task, IEnumerable<GridBindKeyword> keywordsTobeRemoved)
        {
            // The input is materialized first because callers may pass a lazy Where over
            // _datasource, which would see nothing once _datasource is cleared.
            GridBindKeyword[] keywordDatasource = keywordsTobeRemoved as GridBindKeyword[] ?? keywordsTobeRemoved.ToArray();
            // This query is deferred and reads keywordsTobeRemoved each time it is enumerated,
            // which here happens during the service call and then again in ToList.
            var removedKeyIds = from item in keywordsTobeRemoved select item.KeywordId.ToString();
            if (keywordsTobeRemoved != null && keywordDatasource.Any())
            {
                RankHelperBusiness business = new RankHelperBusiness();
                try
                {
                    // The server delete comes first; if it throws, the catch shows an error and
                    // returns before _datasource changes, so the grid keeps every row.
                    business.DeleteKeywords((int)task.ID, removedKeyIds, task.AccountID);
                    removedKeyIds.ToList().ForEach(i =>
                    {
                        // IDs travel as strings for the service and are parsed back to long to
                        // find each KeywordEntity; an ID with no match makes Find return null, and
                        // List.Remove with null removes nothing.
                        _task.Keywords.Remove(_task.Keywords.Find(d => d.ID == long.Parse(i)));
                    });

                }
                catch
                {
                    SimpleMessageBox.Show(this, "移除关键词失败!",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);//提示

                    return;
                }
                int keyLength = keywordDatasource.Length;
                // An equal count is taken to mean every row is being removed, so the list is
                // simply cleared.
                if (keyLength == _datasource.Count)
                {
                    _datasource.Clear();
                }
                else
                {
                    // Otherwise the remaining rows are computed with Except and
                    // GridBindKeywordCamparer and made into an array before Clear, because Except
                    // is lazy over _datasource. Example: 10 rows minus 3 removed leaves 7, which
                    // are added back in their existing order.
                    GridBindKeyword[] keys = _datasource.Except(keywordDatasource, KeywordDataControl.GridBindKeywordCamparer.Default).ToArray();
                    _datasource.Clear();
                    _datasource.AddRange(keys);
                }
                ResetAfterRemove();
            }
        }

        /// <summary>
        /// 删除之后重新初始化
        /// </summary>
        private void ResetAfterRemove()
        {
            // Repeat flags are recomputed before RefreshData so the refreshed grid shows the new
            // duplicate state; the selection is then cleared and the counter updated for the
            // smaller list.
            ResetKeywordsRepeatStatus();
            grvKeywords.RefreshData();
            UnSelectAllRows();
            RefreshKeywordCount();
            ParentControl.ResetAccountTreeCheckedStatus();
            if (_datasource == null || _datasource.Count == 0)
            {
                // The folder tree is reset only once the keyword list is empty or null; the
                // account tree is reset after every removal.
                ParentControl.ResetFolderTreeCheckedStatus();
            }
        }

        /// <summary>
        /// 删除选中的关键词
        /// </summary>
        private void RemoveSelectedKeywords()
        {
            // Deferred query over GetSelectedKeywords, so Any, ToList and Count each read the grid
            // selection again.
            var removedKeyIds = from item in GetSelectedKeywords()
                                select item.KeywordId.ToString();

            if (removedKeyIds.Any())
            {
                RankHelperBusiness business = new RankHelperBusiness();
                try
                {
                    // Same server-first order as RemoveKeywords: on failure a message is shown and
                    // no row leaves the grid.
                    business.DeleteKeywords((int)_task.ID, removedKeyIds, _task.AccountID);
                    removedKeyIds.ToList().ForEach(i =>
                    {
                        _task.Keywords.Remove(_task.Keywords.Find(d => d.ID == long.Parse(i)));
                    });
                }
                catch
                {
                    MessageBox.Show("删除失败！", "提示");
                    return;
                }
                // When the selection covers every row, the list is cleared; otherwise the grid
                // removes the selected rows from its bound list itself.
                if (removedKeyIds.Count() == _datasource.Count)
                {
                    _datasource.Clear();
                }
                else
                {
                    grvKeywords.DeleteSelectedRows();
                }
                ResetAfterRemove();
            }
        }

        /// <summary>
        /// 删除指定匹配模式的关键词
        /// </summary>
        /// <param name="matchType"></param>
        private void RemoveRowByMatch(int matchType)
        {
            // Removes all rows of one MatchType; the Any check avoids a server call when no row
            // matches.
            IEnumerable<GridBindKeyword> removeList = _datasource.Where(p => p.MatchType == matchType);
            if (removeList.Any())
            {
                RemoveKeywords(removeList);
            }
        }

        /// <summary>
        /// 删除指定匹配模式的关键词
        /// </summary>
        /// <param name="matchType"></param>
        /// <param name="phraseType"></param>
        private void RemoveRowByMatch(int matchType, int phraseType)
        {
            // Rows must match both MatchType and IsExactMatch to be removed.
            IEnumerable<GridBindKeyword> removeList = _datasource.Where(p => p.MatchType == matchType && p.IsExactMatch == phraseType);
            if (removeList.Any())
            {
                RemoveKeywords(removeList);
            }
        }


        /// <summary>
        /// 删除指定质量度的关键词
        /// </summary>
        /// <param name="quality"></param>
        private void RemoveRowByQuailty(int quality)
        {
            // Compares each row's QualityScore with the single score from the menu item's Tag.
            IEnumerable<GridBindKeyword> removeList = _datasource.Where(p => p.QualityScore == quality);
            if (removeList.Any())
            {
                RemoveKeywords(removeList);
            }
        }


        #endregion
    }
}
