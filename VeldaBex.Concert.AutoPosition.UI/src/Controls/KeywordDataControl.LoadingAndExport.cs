/*
 * Fills the keyword grid of one auto-bid task and keeps it current, exports grid rows to CSV,
 * starts auto bidding and runs the PC and mobile position-fetch managers. The grid's rows come
 * from _datasource, which is rebuilt under refreshLockObj by one of two paths:
 * RefreshKeywordsSourceForSync, which reloads keywords on a ThreadWorker and rebuilds in the
 * completion callback, and RefreshKeywordsSourceFromMemory, which copies the task manager's live
 * keywords and is polled every two seconds by the thread from RunRefreshThread. Both paths order
 * rows with MakeSorting, using the per-task order that RunAutoBid saves. Position managers are
 * cached per task ID, and their completion handlers share the dicRefreshingPosition, Showmess and
 * ShowTime dictionaries, so only the side that finishes last reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.Common.UI;
using System.Threading;
using DevExpress.XtraGrid.Columns;
using VeldaBex.Concert.Core;
using System.Data;
using VeldaBex.Concert.Permission;
using DevExpress.XtraBars;
using VeldaBex.Threading;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Configuration;
using DevExpress.XtraEditors;
using VeldaBex.Concert.AutoPosition.Database;
namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        #region 按钮组

        /// <summary>
        /// 运行自动出价
        /// </summary>
        /// <param name="keywords"></param>
        void RunAutoBid(IEnumerable<GridBindKeyword> keywords)
        {
            // Increased on every run, so each RunTask call sees the same task object with a new
            // run number.
            _task.RunId += 1; //用于地址池管理

            //此处保存排序信息 
            var dic_ChangeRows = GetSortedKeywordIds();
            // Stored under the task's ID; MakeSorting later looks up an ordering by that same ID,
            // so data reloads during the run keep the grid's current row order.
            SetSortedKeywordIds(_task.ID, dic_ChangeRows);

            // Only the underlying Keyword models go to the task manager, not the grid wrapper
            // objects.
            TaskManagement.Instance.RunTask(_task, keywords.Select(keyword => keyword.Keyword));
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        void ExportKeywords(bool exportAllData)
        {
            DataTable dataTable = null;
            // True exports every grid row and false only the selected rows; both use the 13-column
            // export template (GetAllData is called with false).
            if (exportAllData)
            {
                dataTable = GetAllData(false);
            }
            else
            {
                dataTable = GetSelectedData();
            }

            // The file name is the fixed prefix plus the task name; for a task named "A" it
            // becomes "竞价任务_A".
            string defaultFileName = string.Format("竞价任务_{0}", _task.Name);
            AutoPositionUIHelper.ExportToCsvFile(dataTable, defaultFileName);
        }

        /// <summary>
        /// 获取表模板
        /// </summary>
        /// <returns></returns>
        DataTable GetDatatableTemplate()
        {
            // The column order of this initializer is the export's column order. Each column is
            // named after a grid column's Name, because the row-filling loops find the source grid
            // column by that name.
            DataTable dataTable = new DataTable()
            {
                Columns =
                {
                    GetDataColumn(gcCampaignName),
                    GetDataColumn(gcAdGroupName),
                    GetDataColumn(gcKeyword), 
                    GetDataColumn(gcKeywordStatus),
                    GetDataColumn(gcKeywordPaused),
                    GetDataColumn(gcStatus),
                    GetDataColumn(gcMatchType),
                    GetDataColumn(gcPCQualityScore),
                    GetDataColumn(gcPcOriginalPrice),
                    GetDataColumn(gcPcOriginalPosition),
                    GetDataColumn(gcPcCurrentPrice),
                    GetDataColumn(gcPcCurrentPosition),
                    GetDataColumn(gcMinBid)
                }
            };
            return dataTable;
        }

        /// <summary>
        /// 获取数据表列
        /// </summary>
        /// <param name="gridColumn"></param>
        /// <returns></returns>
        private DataColumn GetDataColumn(GridColumn gridColumn)
        {
            // Copies the grid column's Name, not its field name, as the data column name, along
            // with its header caption.
            DataColumn dataColumn = new DataColumn()
            {
                ColumnName = gridColumn.Name,
                Caption = gridColumn.Caption
            };
            return dataColumn;

        }

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <param name="isAllColumn">是否导出所有列</param>
        /// <returns></returns>
        DataTable GetAllData(bool isAllColumn)
        {
            // With isAllColumn the schema is cloned from _backupTableTemplate (Clone copies
            // structure only, no rows); otherwise the 13-column export template is used.
            DataTable dataTable = isAllColumn ? _backupTableTemplate.Clone() : GetDatatableTemplate();

            // Walks row indexes 0 to RowCount-1 of the grid view, so the exported rows follow the
            // order the grid currently shows.
            for (int i = 0; i < grvKeywords.RowCount; i++)
            {
                var row = dataTable.NewRow();

                foreach (DataColumn column in dataTable.Columns)
                {
                    string columnValue = string.Empty;

                    // The quality score is rendered from the bound GridBindKeyword through
                    // EnumerationDisplayText rather than from the cell's display text; if the row
                    // is not a GridBindKeyword the cell stays empty.
                    if (column.ColumnName == gcPCQualityScore.Name)//质量度比较特殊，需要处理。
                    {
                        var keyword = grvKeywords.GetRow(i) as GridBindKeyword;
                        if (keyword != null)
                        {
                            columnValue = EnumerationDisplayText.GetQuailtyScoreText(keyword.QualityScore);
                        }
                    }
                    else
                    {
                        // Every other cell takes the grid's display text, looked up by the column
                        // name that GetDataColumn copied from the grid column.
                        columnValue = grvKeywords.GetRowCellDisplayText(i, grvKeywords.Columns.ColumnByName(column.ColumnName));
                    }
                    // A null display text is stored as an empty string.
                    row[column] = columnValue ?? string.Empty;
                }

                dataTable.Rows.Add(row);
            }
            return dataTable;
        }

        /// <summary>
        /// 获取选择的数据
        /// </summary>
        /// <returns></returns>
        DataTable GetSelectedData()
        {
            DataTable dataTable = GetDatatableTemplate();

            // Holds the row handles of the selected rows; an empty selection gives a table with
            // columns and no rows.
            int[] rowIndexes = this.grvKeywords.GetSelectedRows();

            // Builds each row with the same per-cell rules as GetAllData, so a change to one loop
            // must be made in the other as well.
            foreach (int rowIndex in rowIndexes)
            {
                var row = dataTable.NewRow();

                foreach (DataColumn column in dataTable.Columns)
                {
                    string columnValue = string.Empty;

                    if (column.ColumnName == gcPCQualityScore.Name)//质量度比较特殊，需要处理。
                    {
                        var keyword = grvKeywords.GetRow(rowIndex) as GridBindKeyword;
                        if (keyword != null)
                        {
                            columnValue = EnumerationDisplayText.GetQuailtyScoreText(keyword.QualityScore);
                        }
                    }
                    else
                    {
                        columnValue = grvKeywords.GetRowCellDisplayText(rowIndex, grvKeywords.Columns.ColumnByName(column.ColumnName));
                    }
                    row[column] = columnValue ?? string.Empty;
                }

                dataTable.Rows.Add(row);
            }
            return dataTable;
        }

        /// <summary>
        /// 编辑关键词设置
        /// </summary>
        /// <param name="keywords"></param>
        void EditKeywords(IEnumerable<GridBindKeyword> keywords)
        {
            // The dialog gets the model keywords and the task; the using block disposes it when it
            // closes.
            using (AutoBidKeywordSettingForm frm = new AutoBidKeywordSettingForm(keywords.Select(item => item.Keyword), _task))
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The grid is refreshed only when the dialog returns OK; a cancelled dialog
                    // leaves the rows untouched.
                    grvKeywords.RefreshData();
                }
            }
        }
        #endregion

        /// <summary>
        /// 初始化菜单按钮图标
        /// </summary>
        void InitializeGridMenuIcon()
        {
            // Several of the modify-menu items below share the same icon resource.
            barButtonCopy.Glyph = Resource.CopyKeywords_16;
            barButtonDelete.Glyph = Resource.RemoveKeywords_16;
            barButtonEdit.Glyph = Resource.EditAutoBid_16;
            barButtonExport.Glyph = Resource.ExportKeywords_16;
            barButtonRefreshPosition.Glyph = Resource.GetPosition_16;
            barButtonShowView.Glyph = Resource.Search_16;
            barButtonRunAutoBid.Glyph = Resource.StartTask_16;
            bbiModifyPrice.Glyph = Resource.EditKeyowrds_16;
            bsiModifyKwdStatus.Glyph = Resource.EditKeyowrds_16;
            bsiModifyMatchType.Glyph = Resource.EditKeyowrds_16;
            bbiModiyfReplaceKeyword.Glyph = Resource.EditKeyowrds_16;

        }

        #region 获取关键词列表
        /// <summary>
        /// Any exception from the business call is swallowed and an empty array is returned, so a
        /// caller sees a failed read the same way as a task with no keywords.
        /// </summary>
        IEnumerable<AutoPositionKeyword> GetDataFromDB(long accountId, int taskId)
        {
            AutoPositionBusiness business = new AutoPositionBusiness();
            try
            {
                return business.GetKeywordsByTaskId(accountId, taskId);
            }
            catch (Exception)
            {
                return new AutoPositionKeyword[0];
            }
        }
        #endregion

        /// <summary>
        /// 全数据刷新，所有数据都刷新，不从任务池里拿
        /// </summary>
        public void RefreshKeywordsSourceForSync()
        {
            // With no task loaded there is nothing to refresh, and no worker is started.
            if (_task == null)
            {
                return;
            }
            // A still-running earlier refresh is asked to cancel before refreshThread is replaced
            // with the new worker.
            if (refreshThread != null && refreshThread.Status == ThreadWorkerStatus.Running)
            {
                refreshThread.Cancel();
            }

            // The first delegate fetches keywords through KeywordPool and stores them back on
            // _task.Keywords; the second delegate rebuilds the grid data from that list once the
            // fetch finishes.
            refreshThread = ThreadWorker.Start(() =>
            {
                _task.Keywords = KeywordPool.Instance.GetAndUpdateKeywordsByTask(_task.AccountId, _task).ToList();
            },
            (args) =>
            {
                #region 更新数据
                // The task's saved selection is read before the data source is cleared, so it can
                // be reapplied to the new rows at the end.
                var selectedKeywords = DicSelectedKeywords.ContainsKey(_task.ID) ? DicSelectedKeywords[_task.ID] : null;
                _datasource.Clear();
                lock (refreshLockObj)
                {
                    IEnumerable<AutoPositionKeyword> keywords = _task.Keywords;
                    if (keywords != null && keywords.Any())
                    {
                        // Applies the saved per-task row order before the wrappers are created, so
                        // _datasource is filled in display order.
                        keywords = MakeSorting(keywords);
                        foreach (var item in keywords)
                        {

                            // Each keyword is wrapped for the grid, with its negative-keyword flag
                            // worked out against this task.
                            _datasource.Add(
                                new GridBindKeyword(item)
                                {
                                    IsNegativeKeyword = IsNegativeKeyword(_task, item.KeywordName)
                                });
                        }

                        // Called only after the whole list is built, so it runs over the complete
                        // new data source.
                        ResetKeywordsRepeatStatus();

                        //增加检查是否属于否定关键词库的关键词，如果是则进行标志。
                        ResetNegativeKeywords();

                        // The show-status reset goes through RunMethod with this control, while
                        // the other rebuild steps run directly in the callback.
                        RunMethod(() =>
                        {
                            ResetNegativeKeywordsShowStatus();
                        }, this);

                    }
                }

                // Runs even when the task has no keywords, which leaves an empty grid; a null
                // saved selection then clears any selection.
                this.RefreshGrid();
                SelectKeywords(selectedKeywords);
                #endregion
            });
        }
        /// <summary>
        /// 全数据刷新，所有数据都刷新，不从任务池里拿
        /// </summary>
        public void RefreshKeywordsSource()
        {
            // Unlike the sync version this path does not check _task for null and does not reload;
            // it rebuilds from the keywords already on _task.Keywords.
            if (refreshThread != null && refreshThread.Status == ThreadWorkerStatus.Running)
            {
                refreshThread.Cancel();
            }

            // The background step is empty, so the worker only serves to run the rebuild below as
            // its completion callback.
            refreshThread = ThreadWorker.Start(() =>
            {
            },
            (args) =>
            {
                #region 更新数据
                var selectedKeywords = DicSelectedKeywords.ContainsKey(_task.ID) ? DicSelectedKeywords[_task.ID] : null;
                _datasource.Clear();
                lock (refreshLockObj)
                {
                    IEnumerable<AutoPositionKeyword> keywords = _task.Keywords;
                    if (keywords != null && keywords.Any())
                    {
                        keywords = MakeSorting(keywords);
                        foreach (var item in keywords)
                        {
                            _datasource.Add(new GridBindKeyword(item)
                                {
                                    IsNegativeKeyword = IsNegativeKeyword(_task, item.KeywordName)
                                });
                        }
                        
                        ResetKeywordsRepeatStatus();

                        //增加检查是否属于否定关键词库的关键词，如果是则进行标志。
                        ResetNegativeKeywords();

                        RunMethod(() =>
                        {
                            ResetNegativeKeywordsShowStatus();
                        }, this);
                        
                    }
                }

                this.RefreshGrid();
                SelectKeywords(selectedKeywords);
                #endregion
            });
        }



        /// <summary>
        /// 关键词选中
        /// </summary>
        /// <param name="keywords"></param>
        void SelectKeywords(IEnumerable<GridBindKeyword> keywords)
        {
            // A null list clears the whole grid selection.
            if (keywords != null)
            {
                try
                {
                    // The flag stays true while rows are selected or unselected here, and the
                    // finally block resets it even if a grid call throws.
                    isSelecting = true;
                    int rowCount = grvKeywords.RowCount;
                    int keywordCount = keywords.Count();
                    // Each row scans the whole keyword list, so the cost is rows times keywords.
                    // For example, 500 rows × 200 keywords = 100000 still restores the selection,
                    // but 501 × 200 = 100200 clears it instead.
                    if (rowCount * keywordCount <= 100000)
                    {
                        for (int i = 0; i < rowCount; i++)
                        {
                            GridBindKeyword row = grvKeywords.GetRow(i) as GridBindKeyword;
                            if (row != null)
                            {
                                // Matches on KeywordId, not on the object, because a rebuild
                                // creates new GridBindKeyword wrappers for the same keywords.
                                if (keywords.Any(key => key.KeywordId == row.KeywordId))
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
                    else
                    {
                        grvKeywords.ClearSelection();
                    }

                }
                finally
                {
                    isSelecting = false;
                }
            }
            else
            {
                grvKeywords.ClearSelection();
            }
        }

        /// <summary>
        /// 从内存中获取出价结果
        /// </summary>
        public void RefreshKeywordsSourceFromMemory()
        {
            // Set inside the lock so that RefreshGrid can run after the lock is released.
            bool needRefresh = false;
            lock (refreshLockObj)
            {
                // Reads the task's live keyword list from the task manager by ID, not from _task.
                var taskinfo = AutoPositionTaskManager.Instance.GetTask(_task.ID);
                if (taskinfo != null)
                {
                    // Takes an array snapshot of the manager's list before sorting and rebuilding.
                    var kws = taskinfo.Keywords == null ? null : taskinfo.Keywords.ToArray();
                    // When the task is unknown or has no keywords, _datasource is left as it is
                    // and the grid is not refreshed.
                    if (kws != null && kws.Any())
                    {
                        kws = MakeSorting(kws).ToArray();
                        _datasource.Clear();
                        foreach (var item in kws)
                        {
                            _datasource.Add(new GridBindKeyword(item)
                                {
                                    IsNegativeKeyword = IsNegativeKeyword(_task, item.KeywordName)
                                });
                        }

                        ResetKeywordsRepeatStatus();

                        // This path marks the data as coming from memory and loads performance
                        // data. It does not reapply negative-keyword display or restore the
                        // selection, as the sync path does.
                        isDatasourceFromMemery = true;
                        LoadPerformanceFromMemory();
                        needRefresh = true;
                    }
                }
            }
            if (needRefresh)
            {                
                RefreshGrid();
            }
        }
        /// <summary>
        /// 根据排序信息进行排序
        /// </summary>
        /// <param name="source">需要排序的数据源</param>
        /// <returns></returns>
        private IEnumerable<AutoPositionKeyword> MakeSorting(IEnumerable<AutoPositionKeyword> source)
        {
            var sortSourece = new List<AutoPositionKeyword>();

            // The map's keys are the keyword IDs in their saved order; its values are not used
            // here.
            Dictionary<long, int> _dic_ChangeRows = GetSortedKeywordIds((long)_task.ID);
            
            // With no saved order the source is returned unchanged, without being copied.
            if (!_dic_ChangeRows.Any())
            {
                return source;
            }

            // An empty or null source gives an empty list once a saved order exists.
            if (source == null || !source.Any()) return sortSourece;

            // ToDictionary throws if two keywords share a KeywordId.
            Dictionary<long, AutoPositionKeyword> dicSource = source.ToDictionary(p => p.KeywordId);
            AutoPositionKeyword k;
            // Saved IDs that are no longer in the source are skipped.
            foreach (long kId in _dic_ChangeRows.Keys)
            {
                if (dicSource.TryGetValue(kId, out k))
                {
                    sortSourece.Add(k);
                }
            }
            // Keywords not in the saved order are appended in their source order. For example,
            // saved IDs 7 and 3 with a source of 1, 3, 5, 7 give 7, 3, 1, 5.
            var res = source.Except(sortSourece, KeywordIdComparer.Default);
            sortSourece.AddRange(res);
            return sortSourece;
        }

        void RefreshGrid()
        {
            // The grid refresh and validation run through RunMethod, and any exception from them
            // is swallowed.
            RunMethod(() =>
                       {
                           try
                           {
                               grvKeywords.RefreshData();
                               ValidateKeyword();
                           }
                           catch
                           {
                           }
                       }, this);
        }

        /// <summary>
        /// 从内存中获取出价结果的线程  //用于刷新单个关键词排名使用
        /// </summary>        
        void RunRefreshThread()
        {
            // Only one polling thread exists per control; a new one is started only if none was
            // created or the last one has ended.
            if (_autoRefreshThread == null || !_autoRefreshThread.IsAlive)
            {
                _autoRefreshThread = new Thread(new ThreadStart(() =>
                {
                    // Polls every two seconds while _isAutoRefreshRunning is set, and skips a
                    // cycle while the user is sorting or the task is not running.
                    while (_isAutoRefreshRunning)
                    {
                        if (!IsSorting)
                        {
                            if (_task != null && _task.RunStatus == TaskRunStatus.Running)
                            {
                                RefreshKeywordsSourceFromMemory();
                            }
                        }
                        Thread.Sleep(2000);
                    }
                    // After the flag is cleared the thread waits one more period and refreshes
                    // once, whatever the task's status.
                    Thread.Sleep(2000);
                    RefreshKeywordsSourceFromMemory();//刷新出退出前最后的数据。
                }));
                // As a background thread it does not keep the process alive on exit.
                _autoRefreshThread.IsBackground = true;
                _autoRefreshThread.Start();
            }
        }

        #region 旧的刷排名功能
        bool CheckIfGetPositionAvailable()
        {
            // Always reports that getting positions is available.
            return true;
        }
        #endregion

        /// <summary>
        /// 获取PC管理器
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        PositionGetManager GetPcPositionManager(AutoPositionTask task)
        {
            PositionGetManager manager;
            // One PC manager is cached per task ID and created with its two handlers on first
            // request.
            if (!_pcPositionManagers.TryGetValue(task.ID, out manager))
            {
                manager = new PcPositionGetManager(task);
                manager.AfterPositionGot += AfterPcPositionGot;
                manager.GetPositionCompleted += new Action<AutoPositionTask>(manager_PcGetPositionCompleted);
                _pcPositionManagers.Add(task.ID, manager);
            }
            else if (manager.Task != task)
            {
                // When a cached manager belongs to a different task object with the same ID, it is
                // cancelled, the task's refreshing flag is cleared, and a new manager with fresh
                // handlers replaces it.
                manager.CancelAll();

                dicRefreshingPosition[task.ID] = false;
                _pcPositionManagers.Remove(task.ID);
                manager = new PcPositionGetManager(task);
                manager.AfterPositionGot += AfterPcPositionGot;
                manager.GetPositionCompleted += new Action<AutoPositionTask>(manager_PcGetPositionCompleted);
                _pcPositionManagers.Add(task.ID, manager);
            }
            return manager;
        }
        /// <summary>
        /// 获取mobile管理器
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        PositionGetManager GetMobilePositionManager(AutoPositionTask task)
        {
            PositionGetManager manager;
            // Mirrors GetPcPositionManager for the mobile managers in their own cache.
            if (!_mobilePositionManagers.TryGetValue(task.ID, out manager))
            {
                manager = new MobilePositionGetManager(task);
                manager.AfterPositionGot += AfterMobilePositionGot;
                manager.GetPositionCompleted += new Action<AutoPositionTask>(manager_MobileGetPositionCompleted);
                _mobilePositionManagers.Add(task.ID, manager);
            }
            else if (manager.Task != task)
            {
                manager.CancelAll();

                dicRefreshingPosition[task.ID] = false;
                _mobilePositionManagers.Remove(task.ID);
                manager = new MobilePositionGetManager(task);
                manager.AfterPositionGot += AfterMobilePositionGot;
                manager.GetPositionCompleted += new Action<AutoPositionTask>(manager_MobileGetPositionCompleted);
                _mobilePositionManagers.Add(task.ID, manager);
            }

            return manager;
        }


        /// <summary>
        /// 退出获取排名
        /// </summary>
        public void QuitGetPosition()
        {
            // For each cached manager the events are unhooked and the task's refreshing flag is
            // cleared, then both caches are emptied.
            if (_pcPositionManagers != null && _pcPositionManagers.Count > 0)
            {
                foreach (var item in _pcPositionManagers.Values)
                {
                    UnhookPcManagerEvent(item);
                    dicRefreshingPosition[item.Task.ID] = false;
                    SetOpeartionAvailable();
                }
            }
            if (_mobilePositionManagers != null && _mobilePositionManagers.Count > 0)
            {
                foreach (var item in _mobilePositionManagers.Values)
                {
                    UnhookMobileManagerEvent(item);
                    dicRefreshingPosition[item.Task.ID] = false;
                    SetOpeartionAvailable();
                }
            }

            _pcPositionManagers.Clear();
            _mobilePositionManagers.Clear();
        }

        /// <summary>
        /// Does the same as QuitGetPosition but keeps the managers in their caches.
        /// </summary>
        public void UnhookManagerEvent()
        {
            if (_pcPositionManagers != null && _pcPositionManagers.Count > 0)
            {
                foreach (var item in _pcPositionManagers.Values)
                {
                    UnhookPcManagerEvent(item);
                    dicRefreshingPosition[item.Task.ID] = false;
                    SetOpeartionAvailable();
                }
            }
            if (_mobilePositionManagers != null && _mobilePositionManagers.Count > 0)
            {
                foreach (var item in _mobilePositionManagers.Values)
                {
                    UnhookMobileManagerEvent(item);
                    dicRefreshingPosition[item.Task.ID] = false;
                    SetOpeartionAvailable();
                }
            }
        }

        void UnhookPcManagerEvent(PositionGetManager manager)
        {
            // A null manager is ignored.
            if (manager != null)
            {
                manager.AfterPositionGot -= AfterPcPositionGot;
                manager.GetPositionCompleted -= this.manager_PcGetPositionCompleted;
            }
        }
        void UnhookMobileManagerEvent(PositionGetManager manager)
        {
            if (manager != null)
            {
                manager.AfterPositionGot -= AfterMobilePositionGot;
                manager.GetPositionCompleted -= this.manager_MobileGetPositionCompleted;
            }
        }

        /// <summary>
        /// 元素抓取完成
        /// </summary>
        /// <param name="task"></param>
        void manager_PcGetPositionCompleted(AutoPositionTask task)
        {
            // A false Showmess entry for the task means it finishes quietly: the flag is cleared
            // and the entry removed, with no notification.
            if (Showmess.ContainsKey(task.ID))
            {
                if (!Showmess[task.ID])
                {
                    dicRefreshingPosition[task.ID] = false;
                    SetOpeartionAvailable();
                    Showmess.Remove(task.ID);
                    return;
                }
            }

            // If no mobile manager is cached for the task, this call creates one, which is not
            // running.
            PositionGetManager manager = GetMobilePositionManager(task);

            // The PC side stops here while the mobile side is still running, so the completion
            // handler that runs last reports the result.
            if (manager.IsRunning) return;

            var nowtime = DateTime.Now;
            // ShowTime must already hold the task's start time; the dictionary indexer throws if
            // it does not.
            var timexf = nowtime - ShowTime[task.ID];

            // The format uses only the hour, minute and second values, unpadded; a run of 1 h 5
            // min 9 s shows as 1:5:9, and the task name passed as argument 0 is not printed.
            string timexfText = Environment.NewLine + string.Format("总耗时：{1}:{2}:{3}", task.Name, timexf.Hours.ToString(), timexf.Minutes.ToString(), timexf.Seconds.ToString()) +
                Environment.NewLine + "开始时间:" + ShowTime[task.ID] + Environment.NewLine + "结束时间:" + nowtime + Environment.NewLine + Environment.NewLine;

            dicRefreshingPosition[task.ID] = false;
            Showmess.Remove(task.ID);
            // The task is marked stopped only after both PC and mobile fetching have ended.
            task.RunStatus = TaskRunStatus.Stopped;
            SetOpeartionAvailable();

            // The parent control's collapse call is queued with BeginInvoke rather than run
            // directly.
            this.ParentControl.BeginInvoke(new System.Action(() =>
            {
                ParentControl.CollapseAddKeywordsControl(false);
            }));
            AutoPositionUIHelper.ShowNotify(this.ParentForm, "系统提示  任务[" + task.Name + "]获取排名完成。", timexfText, global::VeldaBex.Concert.Static.Properties.Resources.Info_Blue_16);


        }
        /// <summary>
        /// 元素抓取完成
        /// </summary>
        /// <param name="task"></param>
        void manager_MobileGetPositionCompleted(AutoPositionTask task)
        {
            // Mirrors the PC handler: a false Showmess entry ends the task quietly without a
            // notification.
            if (Showmess.ContainsKey(task.ID))
            {
                if (!Showmess[task.ID])
                {
                    dicRefreshingPosition[task.ID] = false;
                    SetOpeartionAvailable();
                    Showmess.Remove(task.ID);
                    return;
                }
            }


            // Checks the PC side here, creating a PC manager if none is cached, so the report
            // waits until the PC side has also finished.
            PositionGetManager manager = GetPcPositionManager(task);

            if (manager.IsRunning) return;

            var nowtime = DateTime.Now;
            // Needs the task's start time in ShowTime, just as the PC handler does.
            var timexf = nowtime - ShowTime[task.ID];

            string timexfText = Environment.NewLine + string.Format("总耗时：{1}:{2}:{3}", task.Name, timexf.Hours.ToString(), timexf.Minutes.ToString(), timexf.Seconds.ToString()) +
                Environment.NewLine + "开始时间:" + ShowTime[task.ID] + Environment.NewLine + "结束时间:" + nowtime + Environment.NewLine + Environment.NewLine;

            dicRefreshingPosition[task.ID] = false;
            Showmess.Remove(task.ID);
            // As in the PC handler, the task is set to stopped, the refreshing flag is cleared and
            // the notification is shown.
            task.RunStatus = TaskRunStatus.Stopped;
            SetOpeartionAvailable();

            this.ParentControl.BeginInvoke(new System.Action(() =>
            {
                ParentControl.CollapseAddKeywordsControl(false);
            }));
            AutoPositionUIHelper.ShowNotify(this.ParentForm, "系统提示  任务[" + task.Name + "]获取排名完成。", timexfText, global::VeldaBex.Concert.Static.Properties.Resources.Info_Blue_16);


        }
    }
}
