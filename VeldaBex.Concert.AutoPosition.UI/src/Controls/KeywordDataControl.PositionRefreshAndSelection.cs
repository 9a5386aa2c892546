/*
 * Starts and cancels keyword ranking refreshes for the current task, redraws grid rows from
 * ranking results, and handles the grid's selection menu and duplicate-keyword filtering. A
 * refresh first records per-task state in the Showmess, ShowTime and DicRefreshPositionDevice
 * dictionaries. It then runs on a ThreadWorker thread, asks UpdateKeywordsfreshPositionStatus for
 * the keywords to queue, and hands them to the task's PC and/or mobile PositionGetManager.
 * dicRefreshingPosition marks the task as refreshing before SetOpeartionAvailable is called, and
 * cancelling or a failed queueing step sets it back to false. The two GetKeywordsToRemove methods
 * group keywords by name and return the duplicates to drop, either by status or by quality score.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;
using System;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.AutoPosition.Business;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Threading;
using DevExpress.XtraEditors.Controls;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// Sets up per-task refresh state on the calling thread, then queues the keywords for
        /// ranking on a background worker whose handle is kept in refreshThread; device picks the
        /// PC manager, the mobile manager, or both for any other value such as All.
        /// </summary>
        private void RefreshCurrentPosition(IEnumerable<GridBindKeyword> keywords, BidDevice device)
        {
            // The task is captured here so the background lambda stamps, flags and reports against
            // the task that was current when the refresh was requested.
            AutoPositionTask currentTask = _task;
            // When the limit applies and the account already has more than 20 local tasks, a
            // warning box is shown and nothing is queued; exactly 20 tasks still passes.
            if (AutoPositionBusiness.Default.isLimit)
            {
                if (AutoPositionBusiness.Default.GetAllTasksByLocal(currentTask.AccountId).Count() > 20)
                {

                    VeldaBex.Concert.Common.UI.SimpleMessageBox.Show("当前版本为免费版，该账户下任务数已超过限制数20，请手动删除多余任务再获取排名！\n无限制请购买专业版", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Each keyword gets its Task set to the current task before queueing, so the managers
            // and callbacks see which task it belongs to.
            keywords.ToList().ForEach(s =>
            {
                s.Keyword.Task = currentTask;
            });
            // Showmess is set to true for this task, whereas the negative-keyword refresh sets it
            // to false; the add-or-update pattern keeps one entry per task ID.
            if (Showmess.ContainsKey(currentTask.ID))
            {
                Showmess[currentTask.ID] = true;
            }
            else
            {
                Showmess.Add(currentTask.ID, true);
            }
            // ShowTime records the moment this refresh was requested for the task, overwriting any
            // earlier time.
            if (ShowTime.ContainsKey(currentTask.ID))
            {
                ShowTime[currentTask.ID] = DateTime.Now;
            }
            else
            {
                ShowTime.Add(currentTask.ID, DateTime.Now);
            }
            //刷新指定关键词
            if (DicRefreshPositionDevice.ContainsKey(_task.ID))
            {
                // The requested device is stored per task ID, so a later refresh of the same task
                // replaces the earlier device.
                DicRefreshPositionDevice[_task.ID] = device;
            }
            else
            {
                DicRefreshPositionDevice.Add(_task.ID, device);
            }
            refreshThread = ThreadWorker.Start(() =>
            {

                // Runs on the worker thread, so when CheckIfGetPositionAvailable fails the refresh
                // ends silently after the dictionaries above were already updated.
                if (!CheckIfGetPositionAvailable())
                {
                    return;
                }
                try
                {
                    // Only the keywords returned here are queued; when none come back, the user
                    // gets a notification and no flag or manager is touched.
                    var autoPositionKeywords = UpdateKeywordsfreshPositionStatus(keywords, currentTask.ID, device);
                    if (!autoPositionKeywords.Any())
                    {
                        AutoPositionUIHelper.ShowNotify(this.ParentForm, "系统提示", Environment.NewLine + "没有启用的关键词" + Environment.NewLine + Environment.NewLine, VeldaBex.Concert.Static.Properties.Resources.Info_Blue_16);
                        return;
                    }
                    if (device == BidDevice.Mobile)
                    {


                        if (autoPositionKeywords.Any())
                        {
                            // On the single-device paths the task is marked Busy and the parent's
                            // add-keywords panel is collapsed through BeginInvoke, which posts the
                            // call to the parent's UI thread without waiting for it.
                            currentTask.RunStatus = TaskRunStatus.Busy;

                            ParentControl.BeginInvoke((System.Action)(() =>
                            {
                                ParentControl.CollapseAddKeywordsControl(true);
                            }));
                            // The refreshing flag must be set before SetOpeartionAvailable so that
                            // call sees the task as refreshing.
                            dicRefreshingPosition[currentTask.ID] = true;
                            SetOpeartionAvailable();
                            // The global CurrentGetPositionDevice is set before enqueueing, and
                            // ShowCompetitorDomainDevice is set on the manager so it matches the
                            // device being fetched.
                            AutoBidManagement.BaseForm.CurrentGetPositionDevice = BidDevice.Mobile;
                            var manager = GetMobilePositionManager(_task);
                            manager.ShowCompetitorDomainDevice = BidDevice.Mobile;
                            manager.EnQueue(autoPositionKeywords);
                        }
                        return;
                    }
                    if (device == BidDevice.PC)
                    {


                        if (autoPositionKeywords.Any())
                        {
                            currentTask.RunStatus = TaskRunStatus.Busy;
                            ParentControl.BeginInvoke((System.Action)(() =>
                            {
                                ParentControl.CollapseAddKeywordsControl(true);
                            }));
                            dicRefreshingPosition[currentTask.ID] = true;
                            SetOpeartionAvailable();
                            AutoBidManagement.BaseForm.CurrentGetPositionDevice = BidDevice.PC;
                            var manager = GetPcPositionManager(_task);
                            manager.ShowCompetitorDomainDevice = BidDevice.PC;
                            manager.EnQueue(autoPositionKeywords);
                        }
                    }
                    else
                    {
                        // For All, the same keyword list is queued on both the PC and the mobile
                        // manager. This path sets neither Busy nor ShowCompetitorDomainDevice and
                        // does not collapse the add-keywords panel.
                        AutoBidManagement.BaseForm.CurrentGetPositionDevice = BidDevice.All;
                        if (autoPositionKeywords.Any())
                        {
                            dicRefreshingPosition[currentTask.ID] = true;
                            SetOpeartionAvailable();
                            var pcManager = GetPcPositionManager(_task);
                            pcManager.EnQueue(autoPositionKeywords);

                            var mobileManager = GetMobilePositionManager(_task);
                            mobileManager.EnQueue(autoPositionKeywords);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If queueing fails, the refreshing flag is cleared and operations are
                    // re-evaluated before the exception is rethrown from the worker.
                    dicRefreshingPosition[currentTask.ID] = false;
                    SetOpeartionAvailable();

                    throw ex;
                }
            });
        }
        /// <summary>
        /// Queues a ranking refresh for negative keywords of the given task on a worker thread.
        /// Null or empty input starts nothing, but Showmess for the task is still set to false
        /// first.
        /// </summary>
        public void RefreshNegativeKeywordsPosition(AutoPositionTask currentTask, IEnumerable<GridBindKeyword> keywords)
        {
            //下面是刷排名获取状态处理
            if (Showmess.ContainsKey(currentTask.ID))
            {
                Showmess[currentTask.ID] = false;
            }
            else
            {
                Showmess.Add(currentTask.ID, false);
            }
            // The device is fixed to PC here, so the keywords go to the task's PC manager with
            // ShowCompetitorDomainDevice set to PC.
            var device = BidDevice.PC;
            if (keywords != null && keywords.Any())
            {
                System.Action action = () =>
                {
                    if (!CheckIfGetPositionAvailable())
                    {
                        return;
                    }
                    var autoPositionKeywords = UpdateKeywordsfreshPositionStatus(keywords, currentTask.ID, device);
                    if (device == BidDevice.Mobile)
                    {
                        if (autoPositionKeywords.Any())
                        {
                            var manager = GetMobilePositionManager(currentTask);
                            manager.ShowCompetitorDomainDevice = BidDevice.Mobile;
                            manager.EnQueue(autoPositionKeywords);
                        }
                    }
                    else if (device == BidDevice.PC)
                    {
                        if (autoPositionKeywords.Any())
                        {
                            var manager = GetPcPositionManager(currentTask);
                            manager.ShowCompetitorDomainDevice = BidDevice.PC;
                            manager.EnQueue(autoPositionKeywords);
                        }
                    }
                    else
                    {
                        if (autoPositionKeywords.Any())
                        {
                            var manager = GetPcPositionManager(currentTask);
                            manager.EnQueue(autoPositionKeywords);
                            var mobileManager = GetMobilePositionManager(_task);
                            mobileManager.EnQueue(autoPositionKeywords);
                        }

                    }
                    // After queueing, the task's recorded device becomes PC when anything was
                    // queued, or None when UpdateKeywordsfreshPositionStatus returned no keywords.
                    if (autoPositionKeywords.Any())
                    {
                        if (DicRefreshPositionDevice.ContainsKey(currentTask.ID))
                        {
                            DicRefreshPositionDevice[currentTask.ID] = device;
                        }
                        else
                        {
                            DicRefreshPositionDevice.Add(currentTask.ID, device);
                        }
                    }
                    else
                    {
                        if (DicRefreshPositionDevice.ContainsKey(currentTask.ID))
                        {
                            DicRefreshPositionDevice[currentTask.ID] = BidDevice.None;
                        }
                        else
                        {
                            DicRefreshPositionDevice.Add(currentTask.ID, BidDevice.None);
                        }
                    }
                };
                ThreadWorker.Start(action);
            }
        }
        /// <summary>
        /// Copies the PC position type and current position from the result onto the matching grid
        /// keyword, then redraws that row. It does nothing when the control has no window handle or
        /// the keyword ID is not in the data source.
        /// </summary>
        private void AfterPcPositionGot(AutoPositionKeyword keyword)
        {
            if (this.IsHandleCreated)
            {
                var keywordInSource = GetKeywordFromSource(keyword.KeywordId);
                if (keywordInSource != null)
                {
                    keywordInSource.Keyword.PcPositionType = keyword.PcPositionType;
                    keywordInSource.Keyword.PcCurrentPosition = keyword.PcCurrentPosition;

                    // The data source index is turned into a grid row handle, and a keyword
                    // missing from the list gives index -1, which yields a negative handle that
                    // the check below skips.
                    var handlerIndex = grvKeywords.GetRowHandle(_datasource.IndexOf(keywordInSource));

                    //刷新整行，避免某一个关键词左下角的提示输入控件错位显示
                    RunMethod(() =>
                    {
                        if (handlerIndex >= 0)
                        {
                            grvKeywords.RefreshRow(handlerIndex);
                        }
                    }, this);
                }

            }
        }

        /// <summary>
        /// Same lookup and row redraw as the PC callback, but no fields are copied from the result
        /// keyword here; only the row is refreshed.
        /// </summary>
        private void AfterMobilePositionGot(AutoPositionKeyword keyword)
        {
            if (this.IsHandleCreated)
            {
                var keywordInSource = GetKeywordFromSource(keyword.KeywordId);
                if (keywordInSource != null)
                {
                    var handlerIndex = grvKeywords.GetRowHandle(_datasource.IndexOf(keywordInSource));

                    //刷新整行，避免某一个关键词左下角的提示输入控件错位显示
                    RunMethod(() =>
                    {
                        if (handlerIndex >= 0)
                        {
                            grvKeywords.RefreshRow(handlerIndex);
                        }
                    }, this);
                }
            }
        }

        /// <summary>
        /// Returns the first non-null grid keyword with the given ID, or null. If the list changes
        /// while it is being enumerated and InvalidOperationException is thrown, the lookup is
        /// retried by calling itself until an enumeration completes.
        /// </summary>
        private GridBindKeyword GetKeywordFromSource(long keywordId)
        {
            try
            {
                return _datasource.FirstOrDefault(item => item != null && item.KeywordId == keywordId);
            }
            catch (InvalidOperationException)
            {
                return GetKeywordFromSource(keywordId);
            }
        }

        /// <summary>
        /// Cancels every queued request for the task on both its PC and mobile managers, clearing
        /// the refreshing flag for each one found. If the task has neither manager, the flag is
        /// left as it was.
        /// </summary>
        public void CancelRefreshPosition(int taskId)
        {
            PositionGetManager manager;
            if (_pcPositionManagers.TryGetValue(taskId, out manager))
            {
                manager.CancelAll();
                dicRefreshingPosition[taskId] = false;
            }

            if (_mobilePositionManagers.TryGetValue(taskId, out manager))
            {
                manager.CancelAll();
                dicRefreshingPosition[taskId] = false;
            }
        }

        /// <summary>
        /// Cancels every manager in both dictionaries and clears the refreshing flag under each
        /// manager's own task ID, so all tasks end up not refreshing.
        /// </summary>
        private void CancelAllPositionManager()
        {
            foreach (var manager in _pcPositionManagers.Values)
            {
                manager.CancelAll();

                dicRefreshingPosition[manager.Task.ID] = false;
            }

            foreach (var manager in _mobilePositionManagers.Values)
            {
                manager.CancelAll();

                dicRefreshingPosition[manager.Task.ID] = false;
            }
        }
        #region 右键菜单事件
        /// <summary>
        /// Opens a modal preview for the focused row's keyword under the current task. After it
        /// closes, any open in-place grid editor is closed; with no focused keyword row nothing
        /// happens.
        /// </summary>
        private void repositoryKeywordPreviewEdit_Click(object sender, EventArgs e)
        {
            var gbKeyword = grvKeywords.GetFocusedRow() as GridBindKeyword;
            if (gbKeyword != null)
            {
                var keyword = gbKeyword.Keyword;
                using (var previewForm = new BaiduRealTimeViewForm(_task, keyword))
                {
                    previewForm.ShowDialog();

                    this.grvKeywords.CloseEditor();
                }
            }
        }
        /// <summary>
        /// Each refresh menu item gathers the keywords from GetSortedGridBindKeywords, passing
        /// whether negative keyword ranks are shown for the task, and differs only in the device
        /// passed on.
        /// </summary>
        private void bbiRefreshAllPosition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var sortedKeywords = GetSortedGridBindKeywords(_task.IsNegativeKeywordRankShowed);
            //刷新选中的关键词
            RefreshCurrentPosition(sortedKeywords, BidDevice.All);
        }
        private void bbiRefreshPcPosition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var sortedKeywords = GetSortedGridBindKeywords(_task.IsNegativeKeywordRankShowed);
            //刷新选中的关键词
            RefreshCurrentPosition(sortedKeywords, BidDevice.PC);
        }

        private void bbiRefreshMobilePosition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var sortedKeywords = GetSortedGridBindKeywords(_task.IsNegativeKeywordRankShowed);
            //刷新选中的关键词
            RefreshCurrentPosition(sortedKeywords, BidDevice.Mobile);
        }
        #endregion

        /// <summary>
        /// Reads the button from sender, so any DropDownButton wired to this handler opens its own
        /// drop-down on click.
        /// </summary>
        private void DropDownButton_Click(object sender, EventArgs e)
        {
            var button = sender as DevExpress.XtraEditors.DropDownButton;
            button.ShowDropDown();
        }
        /// <summary>
        /// Dispatches on the clicked bar item's Name, so renaming a menu item in the designer
        /// silently disconnects it from its case.
        /// </summary>
        private void bbiSelectButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "bbiSelectAll":
                    this.grvKeywords.SelectAll();
                    break;
                case "bbiSelectCancel":
                    UnSelectAllRows();
                    break;
                // Inverts the selection by saving the selected row handles, selecting all rows,
                // and then unselecting the saved ones; for example rows 0 and 2 of 0..3 become
                // rows 1 and 3.
                case "bbiSelectRevert":
                    var selectedRows = this.grvKeywords.GetSelectedRows();
                    this.grvKeywords.SelectAll();
                    foreach (var selectedRow in selectedRows)
                    {
                        grvKeywords.UnselectRow(selectedRow);
                    }
                    break;
                case "bbiSelectRepeated":
                        SelectRepeatedRows();
                    break;
                case "bciSelectMatchExact":
                case "bciSelectMatchPhrase":
                case "bciSelectMatchBroad":
                    // When GetCheckItemCount over bsiSelectMatch returns 1 and the clicked item is
                    // now checked, the selection is cleared first. Then rows matching the item's
                    // Tag are selected or unselected according to its check state; Tag must hold a
                    // boxed int or the cast throws.
                    if (GetCheckItemCount(bsiSelectMatch) == 1 && (e.Item as DevExpress.XtraBars.BarCheckItem).Checked)
                        UnSelectAllRows();

                    SelectRowByMatchType((int)e.Item.Tag, (e.Item as DevExpress.XtraBars.BarCheckItem).Checked);
                    break;
                case "bbiSelectPerformance":
                    using (var selectPerforamceForm = new PerformanceFilterForm(null))
                    {
                        // On OK the selection is always cleared first; with no filters chosen, the
                        // grid is left with nothing selected.
                        if (selectPerforamceForm.ShowDialog() == DialogResult.OK)
                        {
                            UnSelectAllRows();
                            var filters = selectPerforamceForm.Filters.Cast<PerformanceFilter>().ToArray();
                            if (filters.Length > 0)
                            {
                                var filteredKeywords = KeywordsFilter.FilterKeywords(filters, this._datasource);
                                foreach (var keyword in filteredKeywords)
                                {
                                    // Each filtered keyword is mapped through its data source
                                    // index to a row handle, so keywords hidden by grid filtering
                                    // do not map to a visible row.
                                    this.grvKeywords.SelectRow(this.grvKeywords.GetRowHandle(_datasource.IndexOf(keyword)));
                                }
                            }
                        }
                    }
                    break;
            }
            // Every case, including an unknown item name, ends by giving focus back to the grid.
            grvKeywords.Focus();
        }

        /// <summary>
        /// 按帐户级别规则去重（如果启用去重）
        /// </summary>
        /// <param name="source"></param>
        /// <returns>被过滤掉的关键词</returns>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByValid(IEnumerable<GridBindKeyword> source)
        {
            // Makes three passes over name groups, for Active, then OnHold, then Delete. In a
            // group of two or more that mixes statuses, the members with the pass's status are
            // added to the result and dropped from later passes. Example: name "a" with ids 1
            // Active, 2 OnHold, 3 Delete gives 1 in pass one; the group is then {2,3}, so pass two
            // gives 2, and pass three sees one member and skips it, returning {1,2}.
            if (source == null)
            {
                return new GridBindKeyword[0];
            }
            List<GridBindKeyword> keywordsToRemove = new List<GridBindKeyword>();
            IEnumerable<GridBindKeyword> tempSource = new GridBindKeyword[0];
            //按词去重
            if (source.Any())
            {
                var tempSourceKeywordGroup = source.GroupBy(keyword => keyword.KeywordName);
                //查看有重复的账户和关键词
                foreach (var keywordGroup in tempSourceKeywordGroup)
                {
                    // A group whose members all share the pass status fails the Count check, so
                    // two Active duplicates are never removed by any pass.
                    if (keywordGroup.Count() > 1)
                    {
                        tempSource = keywordGroup.Where(p => p.KeywordStatus == (int)KeywordStatus.Active);
                        if (tempSource.Any() && tempSource.Count() < keywordGroup.Count())
                        {
                            keywordsToRemove.AddRange(tempSource);
                            continue;
                        }
                    }
                }
                // This Where is lazy but reads keywordsToRemove, which only grows, so later passes
                // still exclude everything added so far.
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }
            //按词去重
            if (source.Any())
            {
                var tempSourceKeywordGroup = source.GroupBy(keyword => keyword.KeywordName);
                //查看有重复的账户和关键词
                foreach (var keywordGroup in tempSourceKeywordGroup)
                {
                    if (keywordGroup.Count() > 1)
                    {
                        tempSource = keywordGroup.Where(p => p.KeywordStatus == (int)KeywordStatus.OnHold);
                        if (tempSource.Any() && tempSource.Count() < keywordGroup.Count())
                        {
                            keywordsToRemove.AddRange(tempSource);
                            continue;
                        }
                    }
                }
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }
            //按词去重
            if (source.Any())
            {
                var tempSourceKeywordGroup = source.GroupBy(keyword => keyword.KeywordName);
                //查看有重复的账户和关键词
                foreach (var keywordGroup in tempSourceKeywordGroup)
                {
                    if (keywordGroup.Count() > 1)
                    {
                        tempSource = keywordGroup.Where(p => p.KeywordStatus == (int)KeywordStatus.Delete);
                        if (tempSource.Any() && tempSource.Count() < keywordGroup.Count())
                        {
                            keywordsToRemove.AddRange(tempSource);
                            continue;
                        }
                    }
                }
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }
            return keywordsToRemove;
        }

        /// <summary>
        /// Within each name group of two or more, the keywords whose quality score (null counted as
        /// 0) is below the group's highest are returned for removal. Example: scores 7, 5 and null
        /// give a maximum of 7, and the 5 and null rows are removed. Ties at the maximum are all
        /// kept, and a group of all nulls removes nothing.
        /// </summary>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByQualityScore(IEnumerable<GridBindKeyword> source)
        {
            if (source == null)
            {
                return new GridBindKeyword[0];
            }
            var tempSourceKeywordGroup = source.GroupBy(keyword => keyword.KeywordName);
            // The capacity is the number of name groups, which only presizes the list and does not
            // cap how many keywords are added.
            var keywordsToRemove = new List<GridBindKeyword>(tempSourceKeywordGroup.Count());

            //查看有重复的账户和关键词
            foreach (var keywordGroup in tempSourceKeywordGroup)
            {
                if (keywordGroup.Count() > 1)
                {
                    int maxQuality = keywordGroup.Max(p => p.QualityScore ?? 0);
                    var tempSource = keywordGroup.Where(p => (p.QualityScore ?? 0) != maxQuality);  //需要移除的重复keyword项
                    keywordsToRemove.AddRange(tempSource);
                }

            }

            return keywordsToRemove;
        }
    }
}
