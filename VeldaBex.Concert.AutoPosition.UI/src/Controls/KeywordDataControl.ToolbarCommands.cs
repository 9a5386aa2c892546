/*
 * Handlers for the keyword grid's toolbar and popup menus: they remove rows by duplicate rules,
 * match type or quality score, export or copy keywords, choose the performance period, show or
 * hide grid columns, and search for and select rows. Most removal paths filter the shared
 * _datasource list and pass the matching rows to RemoveKeywords overloads. Duplicate removal
 * snapshots the current task and rows before the worker runs, so the grid can change task while it
 * works. Column and performance menus keep their check items consistent with grid state, and
 * search selects matches and then sorts them to the top.
 */
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Search.Presentation;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VeldaBex.Concert.AutoPosition.UI.Controls 
{
    public partial class KeywordDataControl : UserControl 
    {
        /// <summary>
        /// Builds the rows to delete from source, running the filters in types in order and
        /// applying the optional keep-one pass last, then deletes them in one call. Each filter
        /// sees only the rows that earlier filters left, so the order of types changes the result.
        /// Example: rows "shoes" with ids 1, 2, 3, where a Valid filter picks id 2, leave ids 1 and
        /// 3. Keep-one then keeps id 1, the first in its group, so ids 2 and 3 are removed.
        /// </summary>
        private void RemoveKeywords(int taskId, DuplicateFilterTypeInfo[] types, bool isStayOnlyOne, IEnumerable<GridBindKeyword> source)
        {
            if (source == null || source.Any() == false)
            {
                return;
            }
            // With no duplicates there is nothing to filter, so the method returns without calling
            // the delete overload.
            var duplicateKeywords = GetDuplicateKeywords(source);
            if (duplicateKeywords.Any() == false)
            {
                return;
            }
            List<GridBindKeyword> keywords = new List<GridBindKeyword>(duplicateKeywords.Count());
            // A filter type not matched by any branch leaves removeKeywords empty, so it removes
            // nothing and changes nothing downstream.
            for (int i = 0; i < types.Length; i++)
            {
                var type = types[i];
                IEnumerable<GridBindKeyword> removeKeywords = new GridBindKeyword[0];
                if (type.FilterType == DuplicateFilterType.Valid)
                {
                    removeKeywords = GetKeywordsToRemoveByValid(duplicateKeywords);
                }
                else if (type.FilterType == DuplicateFilterType.QualityScore)
                {
                    removeKeywords = GetKeywordsToRemoveByQualityScore(duplicateKeywords);
                }
                else if (type.FilterType == DuplicateFilterType.CurrentPCPrice)
                {
                    removeKeywords = GetKeywordsToRemoveByCurrentPCPrice(duplicateKeywords, type);
                }
                else if (type.FilterType == DuplicateFilterType.MatchType)
                {
                    removeKeywords = GetKeywordsToRemoveByMatchType(duplicateKeywords);
                }
                else if (type.FilterType == DuplicateFilterType.Clicks)
                {
                    removeKeywords = GetKeywordsToRemoveByClicks(duplicateKeywords, type);
                }
                else if (type.FilterType == DuplicateFilterType.Impressions)
                {
                    removeKeywords = GetKeywordsToRemoveByImpressions(duplicateKeywords, type);
                }
                keywords.AddRange(removeKeywords);
                // Rows are matched by KeywordId rather than by reference, and ToArray fixes the
                // survivors so that the next filter does not re-run this query.
                duplicateKeywords = duplicateKeywords.Where(dk => !removeKeywords.Any(rk => rk.KeywordId == dk.KeywordId)).ToArray();
            }
            // Keep-one works only on rows that no filter has already chosen, and it runs
            // GetDuplicateKeywords again on those survivors.
            if (isStayOnlyOne && duplicateKeywords.Any())
            {
                duplicateKeywords = GetDuplicateKeywords(duplicateKeywords);
                List<GridBindKeyword> removeKeywords = new List<GridBindKeyword>();
                var groups = from dk in duplicateKeywords
                             group dk by dk.KeywordName;
                foreach (var group in groups)
                {
                    if (group.Count() > 1)
                    {
                        // Every row in the group whose KeywordId differs from the first row's is
                        // removed. This means rows that share the first row's KeywordId are all
                        // kept.
                        var subRemoveKeywords = group.Where(k => k.KeywordId != group.FirstOrDefault().KeywordId);
                        removeKeywords.AddRange(subRemoveKeywords);
                    }
                }
                keywords.AddRange(removeKeywords);
                duplicateKeywords = duplicateKeywords.Where(dk => !removeKeywords.Any(rk => rk.KeywordId == dk.KeywordId)).ToArray();
            }
            // The delete overload is called even when no filter picked a row, so keywords may be
            // empty here.
            RemoveKeywords(taskId, keywords);
        }

        /// <summary>
        /// Copies _task and _datasource first, so the removal and its log entries use the task that
        /// was current when the user confirmed, even if the control switches task before the
        /// completion callback runs.
        /// </summary>
        private void SyncRemoveDuplicateKeywords(DuplicateFilterTypeInfo[] types, bool isStayOnlyOne)
        {
            AutoPositionTask currentTask = _task;
            List<GridBindKeyword> currentDataSource = new List<GridBindKeyword>(_datasource.Count);
            currentDataSource.AddRange(_datasource);

            // The flag and SetOpeartionAvailable are set before the worker starts, so other
            // operations are blocked while duplicates are being removed.
            _task.IsManualRemovingDuplicateKeywords = true;
            SetOpeartionAvailable();
            ParentControl.CollapseAddKeywordsControl(true);
            HandleMessage.Add(currentTask.ID, "正在去重关键词...");
            ParentControl.WriteLogs();
            Threading.ThreadWorker.Start(() =>
            {
            },
                args =>
                {
                    // The removal, the flag reset and the completion log happen only when the
                    // worker was not cancelled.
                    if (args.IsCancelled == false)
                    {
                        // The grid is refreshed and its buttons reset only when it still shows the
                        // task that started the removal. The flag is cleared on the captured task
                        // whether or not it is still shown.
                        if (_task.ID == currentTask.ID)
                        {
                            grvKeywords.RefreshData();
                        }
                        RemoveKeywords(currentTask.ID, types, isStayOnlyOne, currentDataSource);
                        currentTask.IsManualRemovingDuplicateKeywords = false;
                        if (_task.ID == currentTask.ID)
                        {
                            SetOpeartionAvailable();
                            ParentControl.CollapseAddKeywordsControl(false);
                        }
                        HandleMessage.Add(currentTask.ID, "去重完成。");
                        ParentControl.WriteLogs();
                        ResetAfterRemove();
                    }
                });
        }

        private void bsiRemoveMQuality_Popup(object sender, EventArgs e)
        {
            IsRemovePCQualityMenusPopup = false;
        }

        private void bsiRemoveQuality_Popup(object sender, EventArgs e)
        {
            IsRemovePCQualityMenusPopup = true;
        }

        /// <summary>
        /// Dispatches on the menu item's Name, and each removal path reads its filter value from
        /// the item's Tag. Focus goes back to the grid afterwards.
        /// </summary>
        private void bbiRemoveButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "bsiRemoveDuplicate":
                    RemoveSettingForm setForm = new RemoveSettingForm();
                    if (setForm.ShowDialog(this) == DialogResult.OK)
                    {
                        DuplicateFilterTypeInfo[] filterTypes = setForm.ValidFilterTypes;
                        bool isStayOne = setForm.IsStayOne;
                        SyncRemoveDuplicateKeywords(filterTypes, isStayOne);
                    }
                    break;
                case "bbiRemoveAll":
                    RemoveKeywords(_datasource);
                    break;
                case "bbiRemoveFocused":
                    RemoveSelectedKeywords();
                    break;
                case "bciRemoveMatchBroad":
                case "bciRemoveMatchExact":
                case "bciRemoveMatchPhrase":
                    // The three match-type items share one branch, and each item's Tag holds its
                    // own match code as a boxed int.
                    int matchType = (int)e.Item.Tag;
                    RemoveRowByMatch(matchType);
                    break;
                case "bciRemoveQuality1Hard":
                case "bciRemoveQuality1":
                case "bciRemoveQuality2Good":
                case "bciRemoveQuality3":
                case "bciRemoveAllQuality1":
                case "bciRemoveAllQuality2":
                case "bciRemoveAllQuality3":
                    // A Tag that is an int array removes several quality scores at once, and any
                    // other Tag must be a single boxed int.
                    if (e.Item.Tag is Array)//多个质量度
                    {
                        int[] qualities = e.Item.Tag as int[];
                        // Quality rows are removed only when the menu was opened from the submenu
                        // whose Popup handler sets this flag to true. When the other submenu set
                        // it to false, clicking does nothing.
                        if (IsRemovePCQualityMenusPopup)
                        {
                            RemoveRowByQuailty(qualities);
                        }
                    }
                    else//单个质量度
                    {
                        int quality = (int)e.Item.Tag;
                        if (IsRemovePCQualityMenusPopup)
                        {
                            RemoveRowByQuailty(quality);
                        }
                    }
                    break;
            }
            grvKeywords.Focus();
        }

        private void bbiExportButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "bbiExportAll":
                    ExportKeywords(true);
                    break;
                case "bbiExportCopy":
                    CopyKeywords(GetSelectedKeywords());
                    break;
                case "bbiExportFocused":
                    ExportKeywords(false);
                    break;
            }
            grvKeywords.Focus();
        }

        /// <summary>
        /// Makes the period check items act like radio buttons. Checking one item unchecks every
        /// other link in the same collection. Unchecking the current item checks it again, so one
        /// period stays selected.
        /// </summary>
        private void bbiPerformanceButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((e.Item as BarCheckItem).Checked)
            {
                foreach (BarItemLink link in e.Link.Links)
                {
                    if (link != e.Link)
                    {
                        (link.Item as BarCheckItem).Checked = false;
                    }
                }
                // The "none" item hides the performance columns and stores 0 as the period. Any
                // other item's Tag is an int period that is stored, then used to refresh the data
                // before the columns are shown.
                if (e.Item == bciDisplayNone)
                {
                    SetPerformanceVisible(false);
                    performanceDate = 0;
                }
                else
                {
                    performanceDate = (int)e.Item.Tag;
                    RefreshPerformance();
                    SetPerformanceVisible(true);
                }
            }
            else
            {
                (e.Item as BarCheckItem).Checked = true;
            }
        }

        /// <summary>
        /// Restores the period check marks from performanceDate. When performanceDate is 0, only
        /// the "none" item is set, and the other items keep their current state.
        /// </summary>
        private void ResetPerformanceCheckState()
        {
            if (performanceDate == 0)
            {
                bciDisplayNone.Checked = true;
            }
            else
            {
                bciDisplayNone.Checked = false;
                // Tag.Equals compares boxed values, so an item is checked only when its Tag is an
                // int equal to performanceDate. For example, a Tag of 7 matches a performanceDate
                // of 7.
                bciDisplayYesterday.Checked = bciDisplayYesterday.Tag.Equals(performanceDate);
                bciDisplayLast3.Checked = bciDisplayLast3.Tag.Equals(performanceDate);
                bciDisplayLast7.Checked = bciDisplayLast7.Tag.Equals(performanceDate);
                bciDisplayLast15.Checked = bciDisplayLast15.Tag.Equals(performanceDate);
                bciDisplayLast30.Checked = bciDisplayLast30.Tag.Equals(performanceDate);
            }
        }

        /// <summary>
        /// 根据品牌词质量度10 9 8 7 6 5 4 3 2 1 删除行
        ///</summary>
        ///<param name="quality">
        /// 所要删除的品牌词质量度</param>
        private void RemoveRowByQuailty(int quality)
        {
            // The query is deferred and runs once for Any and again when RemoveKeywords enumerates
            // it. When no row matches, no delete call is made.
            var query = from d in _datasource
                        where d.QualityScore == quality
                        select d;
            if (query.Any())
            {
                RemoveKeywords(query);
            }
        }

        /// <summary>
        /// 根据品牌词质量度10 9 8 7 6 5 4 3 2 1 删除行
        ///</summary>
        ///<param name="qualities">
        /// 所要删除的品牌词质量度集</param>
        private void RemoveRowByQuailty(int[] qualities)
        {
            if (qualities != null && qualities.Any())
            {
                // A row matches when its QualityScore equals any listed value. A null or empty
                // array removes nothing.
                var query = _datasource.Where(d => qualities.Any(q => q == d.QualityScore));
                if (query.Any())
                {
                    RemoveKeywords(query);
                }
            }
        }

        /// <summary>
        /// 根据匹配模式 删除行
        /// </summary>
        /// <param name="matchType">
        /// 匹配模式
        /// </param>
        private void RemoveRowByMatch(int matchType)
        {
            // Compares MatchTypeCode with the int code taken from the clicked item's Tag.
            var query = from d in _datasource
                        where d.MatchTypeCode == matchType
                        select d;
            if (query.Any())
            {
                RemoveKeywords(query);
            }
        }

        private void SelectRowByPCQuailty(int quality, bool select)
        {
            int count = grvKeywords.RowCount;
            for (int i = 0; i < count; i++)
            {
                grvKeywords.GetRow(i);
            }
        }

        /// <summary>
        /// Replaces the current selection with the rows flagged IsKeywordNameRepeated, and every
        /// other row is unselected.
        /// </summary>
        private void SelectRepeatedRows()
        {
            // The update and selection brackets batch the per-row changes until the matching End
            // calls, and these must stay paired.
            grvKeywords.BeginUpdate();
            grvKeywords.BeginSelection();
            int count = grvKeywords.RowCount;
            // Row handles run from 0 to RowCount - 1 in the grid's current visible order, so only
            // rows that pass the grid's filter are checked.
            for (int i = 0; i < count; i++)
            {
                GridBindKeyword bindKeyword = grvKeywords.GetRow(i) as GridBindKeyword;
                if (bindKeyword != null && bindKeyword.IsKeywordNameRepeated)
                {
                    grvKeywords.SelectRow(i);
                }
                else
                {
                    grvKeywords.UnselectRow(i);
                }
            }
            grvKeywords.EndSelection();
            grvKeywords.EndUpdate();
        }

        /// <summary>
        /// Only rows whose MatchTypeCode equals matchType are selected or unselected, and all other
        /// rows keep their current selection.
        /// </summary>
        private void SelectRowByMatchType(int matchType, bool select)
        {
            int count = grvKeywords.RowCount;
            for (int i = 0; i < count; i++)
            {
                GridBindKeyword bindKeyword = grvKeywords.GetRow(i) as GridBindKeyword;
                if (bindKeyword.MatchTypeCode == matchType)
                {
                    if (select)
                    {
                        grvKeywords.SelectRow(i);
                    }
                    else
                    {
                        grvKeywords.UnselectRow(i);
                    }
                }
            }
        }

        private void UnSelectAllRows()
        {
            grvKeywords.ClearSelection();
        }

        /// <summary>
        /// Counts only the direct links that are checked BarCheckItems, so items inside nested
        /// submenus are not counted.
        /// </summary>
        private int GetCheckItemCount(BarSubItem subItem)
        {
            //扩展为显示多列，此列为多选，需要判断是否Check
            int count = 0;
            foreach (BarItemLink subItemLink in subItem.ItemLinks)
            {
                if (subItemLink.Item is BarCheckItem && (subItemLink.Item as BarCheckItem).Checked)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// When the popup menu closes, it clears the checked state of check items at its top level
        /// and one submenu level down.
        /// </summary>
        private void PopupMenu_CloseUp(object sender, EventArgs e)
        {
            PopupMenu pm = sender as PopupMenu;
            #region 清除菜单和子菜单Checked的Item的状态
            foreach (BarItemLink link in pm.ItemLinks)
            {
                BarItem item = link.Item;
                if (item is BarCheckItem)
                {
                    (item as BarCheckItem).Checked = false;
                }
                else if (item is BarSubItem)
                {
                    BarSubItem subItem = item as BarSubItem;
                    foreach (BarItemLink subLink in subItem.ItemLinks)
                    {
                        if (subLink.Item is BarCheckItem)
                        {
                            (subLink.Item as BarCheckItem).Checked = false;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Each column item's Tag holds either a grid column name or a group key. Items without a
        /// Tag, and items that are not check items, are ignored.
        /// </summary>
        private void bbiColumnButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item.Tag == null || !(e.Item is BarCheckItem))
            {
                return;
            }
            string name = e.Item.Tag.ToString();
            bool show = (e.Item as BarCheckItem).Checked;
            switch (name)
            {
                #region 列显示名称
                // A group item sets every tagged item in its submenu to its own checked state and
                // shows or hides the matching columns. ShowGridColumn ignores tags that name no
                // column.
                case "KeywordGroup":
                    foreach (BarItemLink link in bsiColumnKeyword.ItemLinks)
                    {
                        if (link.Item.Tag != null)
                        {
                            (link.Item as BarCheckItem).Checked = show;
                            ShowGridColumn(link.Item.Tag.ToString(), show);
                        }
                    }
                    break;
                case "BidGroup":
                    foreach (BarItemLink link in bsiColumnBid.ItemLinks)
                    {
                        if (link.Item.Tag != null)
                        {
                            (link.Item as BarCheckItem).Checked = show;
                            ShowGridColumn(link.Item.Tag.ToString(), show);
                        }
                    }
                    break;
                case "PerformanceGroup":
                    foreach (BarItemLink link in bsiColumnPerformance.ItemLinks)
                    {
                        if (link.Item.Tag != null)
                        {
                            (link.Item as BarCheckItem).Checked = show;
                            ShowGridColumn(link.Item.Tag.ToString(), show);
                        }
                    }
                    break;
                default:
                    {
                        // A single column item toggles its column and then updates the submenu's
                        // check-all item, chosen by the Name of the submenu the link belongs to.
                        ShowGridColumn(name, show);
                        if (e.Link.LinkedObject is BarSubItem)
                        {
                            BarSubItem subItem = e.Link.LinkedObject as BarSubItem;
                            if (subItem.Name == "bsiColumnKeyword")
                            {
                                ResetCheckAllBarItem(subItem, bciColAllKeyword, e.Item as BarCheckItem);
                            }
                            else if (subItem.Name == "bsiColumnBid")
                            {
                                ResetCheckAllBarItem(subItem, bciColAllBid, e.Item as BarCheckItem);
                            }
                            else if (subItem.Name == "bsiColumnPerformance")
                            {
                                ResetCheckAllBarItem(subItem, bciColAllPerformance, e.Item as BarCheckItem);
                            }
                        }
                        break;
                    }
                #endregion
            }
        }

        /// <summary>
        /// The check-all item ends up checked only when item is checked and no other check item in
        /// subItem is unchecked. Example: if two of three columns are checked and the user checks
        /// the third, check-all becomes checked, and unchecking any one clears it.
        /// </summary>
        private void ResetCheckAllBarItem(BarSubItem subItem, BarCheckItem checkAllItem, BarCheckItem item)
        {
            if (item.Checked)
            {
                foreach (BarItemLink link in subItem.ItemLinks)
                {
                    // The check-all item is skipped in this scan, because it would otherwise count
                    // as unchecked while the rule is being decided.
                    if (link.Item is BarCheckItem && !((link.Item as BarCheckItem).Checked) &&
                        (link.Item as BarCheckItem).Name != checkAllItem.Name)
                    {
                        //除当前checkItem和checkAllItem，有其他的选项目未被选中，那么checkAllItem为可用
                        checkAllItem.Checked = false;
                        return;
                    }
                }
                //除当前checkItem，所有的其他选项目都被选中，那么checkAllItem为选中
                checkAllItem.Checked = true;
            }
            else
            {
                checkAllItem.Checked = false;//当前项没有选中的情况下，checkAllItem为可用
            }
        }

        /// <summary>
        /// Applies the same rule as the overload above, but it scans the submenu's LinksPersistInfo
        /// and does not look at a clicked item, so it checks check-all only when every other check
        /// item is checked.
        /// </summary>
        private void ResetCheckAllBarItem(BarSubItem parent, BarCheckItem checkAllItem)
        {
            foreach (LinkPersistInfo link in parent.LinksPersistInfo)
            {
                if (link.Item is BarCheckItem && !((link.Item as BarCheckItem).Checked) &&
                   (link.Item as BarCheckItem).Name != checkAllItem.Name)
                {
                    //除当前checkItem和checkAllItem，有其他的选项目未被选中，那么checkAllItem为可用
                    checkAllItem.Checked = false;
                    return;
                }
            }
            //除当前checkItem，所有的其他选项目都被选中，那么checkAllItem为选中
            checkAllItem.Checked = true;
        }

        /// <summary>
        /// Names that match no grid column are ignored, so a group key passed here has no effect.
        /// </summary>
        private void ShowGridColumn(string name, bool show)
        {
            GridColumn column = grvKeywords.Columns.ColumnByName(name);
            if (column != null)
            {
                column.Visible = show;
            }
        }

        #region 搜索
        /// <summary>
        /// Marks exactly the selected rows as Checked and sorts the grid by the gcIsSelected column
        /// in descending order, so selected rows move to the top. It then scrolls to the first row.
        /// </summary>
        private void SortSelectedRows()
        {
            // Every row's Checked flag is cleared first, so rows selected by an earlier search do
            // not stay at the top.
            _datasource.ForEach(p => p.Checked = false);
            grvKeywords.RefreshData();
            int[] rowHandles = grvKeywords.GetSelectedRows();
            foreach (int rowHandle in rowHandles)
            {
                GridBindKeyword item = grvKeywords.GetRow(rowHandle) as GridBindKeyword;
                item.Checked = true;
            }
            IsSortEnable = true;
            // IsSortEnable is set before sorting by the selection column.
            grvKeywords.SortByColumn(gcIsSelected, SortOrders.Desc);
            if (grvKeywords.RowCount > 0)
            {
                grvKeywords.TopRowIndex = 0;
            }
        }

        /// <summary>
        /// Selects the rows whose KeywordName matches the text and brings them to the top. Empty
        /// text returns and leaves the selection unchanged.
        /// </summary>
        private void SearchTextBox_SearchButtonClicked(string obj)
        {
            if (string.IsNullOrEmpty(obj))
            {
                return;
            }
            ResetKeywordsIsNewAdded();
            UnSelectAllRows();
            int count = grvKeywords.RowCount;
            bool extractSearch = ckbExtractSearch.Checked;
            List<int> selectedRows = new List<int>(count);
            // Handles are collected first and selected afterwards in one batch. They refer to the
            // row order before SortSelectedRows re-sorts the grid.
            for (int handle = 0; handle < count; handle++)
            {
                GridBindKeyword keyword = grvKeywords.GetRow(handle) as GridBindKeyword;
                // An exact search needs the whole name to match, ignoring case. Otherwise a
                // substring match is used, so "shoe" matches "Running Shoes" in a contains search
                // but not in an exact one.
                bool isContain = extractSearch ? string.Compare(keyword.KeywordName, obj, StringComparison.OrdinalIgnoreCase) == 0 : keyword.KeywordName.ToLower().Contains(obj.ToLower());
                if (isContain)
                {
                    selectedRows.Add(handle);
                }
            }
            grvKeywords.BeginUpdate();
            grvKeywords.BeginSelection();
            foreach (int handle in selectedRows)
            {
                grvKeywords.SelectRow(handle);
            }
            grvKeywords.EndSelection();
            // The sort runs inside the BeginUpdate bracket, after the selection has ended, so it
            // reads the final selection.
            SortSelectedRows();
            grvKeywords.EndUpdate();
            grvKeywords.Focus();

        }
        #endregion

        /// <summary>
        /// Runs action on the UI thread, marshalling it through contol when the call comes from
        /// another thread. The call is skipped when this control has no handle yet.
        /// </summary>
        private void RunMethod(Action action, Control contol)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    // An InvalidOperationException from Invoke is caught and ignored, so the
                    // action may not run.
                    if (this.InvokeRequired)
                    {
                        contol.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }
}
