/*
 * Keeps a keyword grid control in step with the auto-bid task it shows. It switches tasks, reacts
 * to run-status changes and enables or locks editing from the task state. It also pushes bulk
 * property edits and single bid changes into the bound keywords, warns about low-quality or
 * repeated keywords, and writes CSV backups on a worker thread. Several members read the `_task`
 * field, the `_datasource` list and the `dicRefreshingPosition` map. `ChangeTask` must add the map
 * entry for a task before `SetOpeartionAvailable` reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Threading;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Threading;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.Fenvitor.PlatformAPI;
using VeldaBex.Concert.CrawlEngine.Crawler;
using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// Recomputes which columns and buttons are usable from the current task. Auto and Paused
        /// both count as running, so bid, target-position and min-bid edits are locked while a task
        /// runs or is paused.
        /// </summary>
        public void SetOpeartionAvailable()
        {
            RunMethod(() =>
            {
                bool runningOrPaused = _task.RunStatus == TaskRunStatus.Auto || _task.RunStatus == TaskRunStatus.Paused;    
                
                gcPromotionMaxBid.OptionsColumn.AllowEdit = !runningOrPaused;
                gcPromotionMaxBid.OptionsColumn.ReadOnly = runningOrPaused;
                gcPromotionTargetPosition.OptionsColumn.AllowEdit = !runningOrPaused;
                gcPromotionTargetPosition.OptionsColumn.ReadOnly = runningOrPaused;

                // Current price and replace-keyword are also locked while a manual
                // duplicate-keyword removal is in progress, on top of the running or paused lock.
                var removeStatus = runningOrPaused || _task.IsManualRemovingDuplicateKeywords;
                gcPcCurrentPrice.OptionsColumn.AllowEdit = !removeStatus;
                gcPcCurrentPrice.OptionsColumn.ReadOnly = removeStatus;

                gcReplaceKeyword.OptionsColumn.AllowEdit = !removeStatus;
                gcReplaceKeyword.OptionsColumn.ReadOnly = removeStatus;
                
                gcMinBid.OptionsColumn.AllowEdit = !runningOrPaused;
                gcMinBid.OptionsColumn.ReadOnly = runningOrPaused;

                // The dictionary indexer throws if `ChangeTask` has not added an entry for this
                // task yet. The refresh button also stays disabled while a cookie check or a
                // position refresh for this task is under way.
                this.ddbRefreshPosition.Enabled = !isCheckingCookieToGetPosition && !runningOrPaused && !this.dicRefreshingPosition[this._task.ID];
                this.ddbRemoveKwd.Enabled = !runningOrPaused && !_task.IsManualRemovingDuplicateKeywords && !this.dicRefreshingPosition[this._task.ID];
                btnSyncKeywords.Enabled = !runningOrPaused && !_task.IsManualRemovingDuplicateKeywords;
                btnSyncKeywords.Text = "同步关键词";
                AutoBidManagement.BaseForm.SetStateForSyncingKeywords(_task.IsManualRemovingDuplicateKeywords);
                // A Busy task overrides the disabled state above, so the same button stays
                // clickable and acts as "cancel fetch". Any other status restores the "get
                // ranking" caption.
                if(_task.RunStatus== TaskRunStatus.Busy)
                {
                    this.ddbRefreshPosition.Enabled = true;
                    this.ddbRefreshPosition.Text = "取消获取";
                }
                else
                    this.ddbRefreshPosition.Text = "获取排名";
            }, this);
        }

        /// <summary>
        /// Rebuilds the parent's warning label from the whole data source. A converted quality
        /// score of 1 is reported as half-star and 2 as one-star; keywords flagged as repeated are
        /// reported too. Null rows and rows without a score are skipped.
        /// </summary>
        private void ValidateKeyword()
        {
            bool hasHalfStar = false;
            bool hasOneStar = false;
            bool hasRepeatedKeywordName = false;
            if (_datasource.Any(p => p != null &&
                                     p.QualityScore != null &&
                                     ValueConverter.GetQualityScore(p.QualityScore.Value) == 1))
            {
                hasHalfStar = true;
            }
            if (_datasource.Any(p => p != null &&
                                     p.QualityScore != null &&
                                     ValueConverter.GetQualityScore(p.QualityScore.Value) == 2))
            {
                hasOneStar = true;
            }
            if (_datasource.Any(p => p != null && p.IsKeywordNameRepeated))
            {
                hasRepeatedKeywordName = true;
            }
            // Slashes are added only between present flags. Half-star alone gives 当前任务存在半星关键词!,
            // one-star with repeated gives 当前任务存在一星/重复关键词!, and all three give 当前任务存在半星/一星/重复关键词!.
            if (hasHalfStar || hasOneStar || hasRepeatedKeywordName)
            {
                StringBuilder stringBuilder =new StringBuilder(80);
                stringBuilder.Append("当前任务存在");
                if (hasHalfStar)
                {
                    stringBuilder.Append("半星");
                }
                if (hasHalfStar && hasOneStar)
                {
                    stringBuilder.Append("/一星");
                }
                else if(hasOneStar)
                {
                    stringBuilder.Append("一星");
                }
                // The third clause is already covered by the first two. Any flag before "repeated"
                // means it needs a leading slash.
                if ( (hasOneStar && hasRepeatedKeywordName) ||
                    (hasHalfStar && hasRepeatedKeywordName) ||
                    (hasHalfStar && hasOneStar && hasRepeatedKeywordName))
                {
                    stringBuilder.Append("/重复");
                }
                else if (hasRepeatedKeywordName)
                {
                    stringBuilder.Append("重复");
                }
                stringBuilder.Append("关键词!");
                this.ParentControl.lblWarning.Text = stringBuilder.ToString().Trim();
            }
            else
            {
                // With nothing to report, the label is cleared so an earlier warning does not
                // linger.
                this.ParentControl.lblWarning.Text = string.Empty;
            }
        }

        /// <summary>
        /// Applies one value to the named property of every keyword in the data source. A null
        /// value or empty name does nothing, and an unknown name leaves every row unchanged.
        /// </summary>
        public void RefreshKeywordProperties(string propertyName, object value)
        {
            if (value == null || String.IsNullOrEmpty(propertyName))
            {
                return;
            }
            // Grid updates are batched between Begin and EndDataUpdate, so the view refreshes once
            // rather than per row.
            this.grvKeywords.BeginDataUpdate();
            foreach (var item in _datasource)
            {
                switch (propertyName)
                {
                    case "PromotionDesiredPosition":
                        // The unbox cast needs the exact boxed type: an int for positions and a
                        // decimal for bids. A boxed long or double throws `InvalidCastException`
                        // here.
                        item.Keyword.PromotionDesiredPosition = (int)value;
                        break;
                    case "RightDesiredPosition":
                        item.Keyword.RightDesiredPosition = (int)value;
                        break;
                    case "TopDesiredPosition":
                        item.Keyword.TopDesiredPosition = (int)value;
                        break;
                    case "PromotionMaxBid":
                        item.Keyword.PromotionMaxBid = (decimal)value;
                        break;
                    case "TopMaxBid":
                        item.Keyword.TopMaxBid = (decimal)value;
                        break;
                    case "RightMaxBid":
                        item.Keyword.RightMaxBid = (decimal)value;
                        break;
                    case "MinBid":
                        item.Keyword.MinBid = (decimal)value;
                        break;
                    case "AreaId":
                        // The area id goes through `ToString` and `int.Parse`, so an int or a
                        // numeric string both work. The row stores the area's display name, not
                        // the id.
                        item.Keyword.Area = new AutoPositionAreas(int.Parse(value.ToString())).DisplayName;
                        break;
                }
            }
            this.grvKeywords.EndDataUpdate();
        }
        
        /// <summary>
        /// Rebuilds the target-position dropdowns for the given device, then re-applies edit locks
        /// and the quality warning. Both lists start with value 0 meaning "not set".
        /// </summary>
        public void UpdateUIOnBidDeviceChanged(BidDevice device)
        {
            this.repositoryTopTargetPositionEdit.Items.Clear();
            this.repositoryTopTargetPositionEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem()
            {
                Description = String.Format(SR.TargetPosition_NotSet),
                Value= 0
            });
            this.repositoryRightTargetPositionEdit.Items.Clear();
            this.repositoryRightTargetPositionEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem()
            {
                Description = String.Format(SR.TargetPosition_NotSet),
                Value = 0
            });
            // Mobile offers top positions 1–2 and right positions 1–3. Any other device offers top
            // 1–4 and right 1–8, so for example a desktop top list holds five items, 0 through 4.
            if (device == BidDevice.Mobile)
            {
                for (int i = 1; i <= 2; ++i)
                {
                    this.repositoryTopTargetPositionEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem()
                    {
                        Description = String.Format(SR.TargetPosition, i.ToString()),
                        Value = i
                    });
                }
                for (int i = 1; i <= 3; ++i)
                {
                    this.repositoryRightTargetPositionEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem()
                    {
                        Description = String.Format(SR.TargetPosition, i.ToString()),
                        Value = i
                    });
                }
            }
            else
            {
                for (int i = 1; i <= 4; ++i)
                {
                    this.repositoryTopTargetPositionEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem()
                    {
                        Description = String.Format(SR.TargetPosition, i.ToString()),
                        Value = i
                    });
                }
                for (int i = 1; i <= 8; ++i)
                {
                    this.repositoryRightTargetPositionEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem()
                    {
                        Description = String.Format(SR.TargetPosition, i.ToString()),
                        Value = i
                    });
                }
            }
            this.SetOpeartionAvailable();
            ValidateKeyword();
        }
        private void SafeRefreshRightTarget(BidDevice device)
        {
        }

        /// <summary>
        /// Shows selected rows over total rows, e.g. "3/120" when 3 of 120 keywords are selected.
        /// </summary>
        public void RefreshKeywordCount()
        {
            this.lbRowCount.Visible = true;
            lbRowCount.Text = string.Format("{0}/{1}", this.grvKeywords.SelectedRowsCount, _datasource.Count);
        }

        /// <summary>
        /// Writes a CSV backup of a task's keywords in the background and returns true at once,
        /// before the file exists. Any export failure is caught and dropped, so callers never learn
        /// of one.
        /// </summary>
        public bool BackupKeywords(AutoPositionTask task)
        {
            List<GridBindKeyword> bindKeywords = null;
            // For the task shown in the grid, the in-memory rows are copied on the calling thread
            // before the worker starts. Later grid edits therefore do not change the backup. The
            // Chinese comment notes these rows are the more exact source.
            if (task.ID == this._task.ID)
            {
                bindKeywords = new List<GridBindKeyword>(this._datasource.Count);
                bindKeywords.AddRange(_datasource);
                //保存主页面上（比较精确）
            }
            ThreadWorker.Start(() =>
            {
                // Any other task has no rows in memory, so its keywords are read from the database
                // inside the worker and wrapped as grid rows.
                if (bindKeywords == null)
                {
                    var keywords = GetDataFromDB(task.AccountId, task.ID);//另起新任务
                    bindKeywords = new List<GridBindKeyword>(keywords.Count());
                    bindKeywords.AddRange(keywords.Select(k => new GridBindKeyword(k)));
                }
                try
                {
                    DataTable data = GetBackupTable(bindKeywords, task);
                    // The file name combines the task name with a yyyyMMddHHmmss timestamp.
                    // Backups of the same task therefore only collide within the same second.
                    string fileName = string.Format("竞价任务_{0}_{1}.{2}", task.Name, DateTime.Now.ToString("yyyyMMddHHmmss"), "csv");
                    string path = AutoPositionUIHelper.GetAutoBidBackupPath(task.Name, task.ID);
                    AutoPositionUIHelper.ExportCsvFile(data, Path.Combine(path, fileName));
                }
                catch
                {
                    //ignored
                }
            });
            return true;
        }

        /// <summary>
        /// Builds the backup table with 28 text columns, whose headers come from resource strings.
        /// Each row must list its values in exactly this column order.
        /// </summary>
        private DataTable GetBackupTable(IEnumerable<GridBindKeyword> keywords,AutoPositionTask task)
        {
            DataTable backTable = new DataTable();
            backTable.Columns.Add(SR.BackupColumn_CampaignName);
            backTable.Columns.Add(SR.BackupColumn_AdgroupName);
            backTable.Columns.Add(SR.BackupColumn_KeywordName);
            backTable.Columns.Add(SR.BackupColumn_KeywordStatus);
            backTable.Columns.Add(SR.BackupColumn_KeywordPauseStatus);
            backTable.Columns.Add(SR.BackupColumn_BidStatus);
            backTable.Columns.Add(SR.BackupColumn_MatchType);
            backTable.Columns.Add(SR.BackupColumn_QualityScore);
            backTable.Columns.Add(SR.BackupColumn_MQualityScore);
            backTable.Columns.Add(SR.BackupColumn_ReplaceKeyword);
            backTable.Columns.Add(SR.BackupColumn_OriginalBid);
            backTable.Columns.Add(SR.BackupColumn_PcOriginalPosition);
            backTable.Columns.Add(SR.BackupColumn_CurrentBid);
            backTable.Columns.Add(SR.BackupColumn_PcCurrentPosition);
            backTable.Columns.Add(SR.BackupColumn_CompetitorDomain_Up);
            backTable.Columns.Add(SR.BackupColumn_CompetitorDomain_Below);
            backTable.Columns.Add(SR.BackupColumn_MobileOriginalBid);
            backTable.Columns.Add(SR.BackupColumn_MobileOriginalPosition);
            backTable.Columns.Add(SR.BackupColumn_MobileCurrentBid);
            backTable.Columns.Add(SR.BackupColumn_MobileCurrentPosition);
            backTable.Columns.Add(SR.BackupColumn_MobileFactor);
            backTable.Columns.Add(SR.BackupColumn_DesiredPosition_Left);
            backTable.Columns.Add(SR.BackupColumn_MaxBid_Left);
            backTable.Columns.Add(SR.BackupColumn_DesiredPosition_Top);
            backTable.Columns.Add(SR.BackupColumn_MaxBid_Top);
            backTable.Columns.Add(SR.BackupColumn_DesiredPosition_Right);
            backTable.Columns.Add(SR.BackupColumn_MaxBid_Right);
            backTable.Columns.Add(SR.BackupColumn_MinBid);
            
            foreach (var k in keywords)
            {
                // Rows.Add fills columns by position, starting from the first column. Columns
                // without a value are given null and stay empty.
                backTable.Rows.Add(k.CampaignName, k.AdGroupName, k.KeywordName, k.KeywordStatusText,
                    k.Paused ? SR.KeywordPauseStatus_Paused : SR.KeywordPauseStatus_Active, k.RunStatusText, k.MatchType,
                    EnumerationDisplayText.GetQuailtyScoreText(k.QualityScore), null, null,
                    k.OriginalBid, k.PcOriginalPosition,
                    k.CurrentBid, k.PcCurrentPosition,
                    null, null, null, null, null, null, null, null,
                    k.PromotionMaxBid, null, null, null, null, k.MinBid);
            }
            return backTable;
        }

        /// <summary>
        /// Reports zero rather than throwing when no data source exists.
        /// </summary>
        public int KeywordsCount
        { get
        { if (_datasource != null) return _datasource.Count;
          else return 0;   
        }}

        #region  event

        /// <summary>
        /// Switches the control to another task. A null task only clears the grid, and `_task`
        /// keeps pointing at the previous task.
        /// </summary>
        public void ChangeTask(AutoPositionTask task)
        {
            if (task == null)
            {
                _datasource.Clear();
                RefreshGrid();
                return;
            }
            this._task = task;

            // Registers the task in the refreshing-position map so the indexer in
            // `SetOpeartionAvailable` finds an entry.
            if (!dicRefreshingPosition.ContainsKey(task.ID))
                dicRefreshingPosition.Add(task.ID, false);
            // Clears the auto-refresh flag before the keywords reload. The flag is set again below
            // only when the new task is in Auto status.
            this._isAutoRefreshRunning = false;
            RefreshKeywordsSource();
            Thread.Sleep(10);
            RefreshPerformance();
            // Tree check marks are reset and edit locks recomputed inside the `RunMethod` call,
            // after the keyword and performance data are loaded.
            RunMethod(() =>
            {
                this.ParentControl.ResetAllTreeCheckedStatus();
                if (this._task != null)
                {
                    this.SetOpeartionAvailable();
                    if (task.RunStatus == TaskRunStatus.Auto)
                    {
                        this._isAutoRefreshRunning = true;
                        RunRefreshThread();
                    }
                }
            }, this);
        }

        /// <summary>
        /// Ignores status changes for tasks other than the one shown. The refresh flag is cleared
        /// first; a task not in Auto gets its performance loaded from memory.
        /// </summary>
        public void ChangeTaskRunStatus(int taskId, TaskRunStatus status)
        {
            if (taskId != _task.ID)
            {
                return;
            }
            _isAutoRefreshRunning = false;
            if (status != TaskRunStatus.Auto)
            {
                LoadPerformanceFromMemory();
            }
            if (status == TaskRunStatus.Auto)
            {
                // Entering Auto cancels any manual position fetch for the task before the
                // auto-refresh thread starts.
                CancelRefreshPosition(taskId);
                this._isAutoRefreshRunning = true;
                RunRefreshThread();
            }
            // The new status is stored only after the refresh thread is started.
            // `SetOpeartionAvailable` then reads it to update the locks.
            _task.RunStatus = status;
            SetOpeartionAvailable();
        }
        #endregion

        #region  other method

        /// <summary>
        /// Maps each keyword id to its row index in the grid's current sorted and filtered order.
        /// Two rows with the same id make `Dictionary.Add` throw.
        /// </summary>
        public Dictionary<long, int> GetSortedKeywordIds()
        {
            Dictionary<long, int> dic = new Dictionary<long, int>();
            for (int index = 0; index < this.grvKeywords.RowCount; ++index)
            {
                AutoPositionKeyword keyword = (this.grvKeywords.GetRow(index) as GridBindKeyword).Keyword;
                dic.Add(keyword.KeywordId, index);
            }
            return dic;
        }

        /// <summary>
        /// Returns keywords in visible grid order and also records that id-to-index order for the
        /// current task through `SetSortedKeywordIds`.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> GetSortedKeywords()
        {
            List<AutoPositionKeyword> keywordList = new List<AutoPositionKeyword>(grvKeywords.RowCount);
            Dictionary<long, int> dic = new Dictionary<long, int>();
            for (int index = 0; index < this.grvKeywords.RowCount; ++index)
            {
                AutoPositionKeyword keyword = (this.grvKeywords.GetRow(index) as GridBindKeyword).Keyword;
                keywordList.Add(keyword);
                dic.Add(keyword.KeywordId, index);
            }
            SetSortedKeywordIds(_task.ID, dic);
            return keywordList;
        }

        /// <summary>
        /// Returns only rows whose status is Active, in grid order. Negative keywords are dropped
        /// unless `selectNegativeKeyword` is true.
        /// </summary>
        public IEnumerable<GridBindKeyword> GetSortedGridBindKeywords(bool selectNegativeKeyword)
        {
            List<GridBindKeyword> keywordList = new List<GridBindKeyword>(grvKeywords.RowCount);
            for (int index = 0; index < this.grvKeywords.RowCount; ++index)
            {
                GridBindKeyword keyword = this.grvKeywords.GetRow(index) as GridBindKeyword;
                //是否过滤掉负向关键词
                if (!selectNegativeKeyword && keyword.IsNegativeKeyword)
                    continue;
                if(keyword.KeywordStatus==(int)KeywordStatus.Active)
                    keywordList.Add(keyword);
            }
            return keywordList;
        }

        /// <summary>
        /// Returns negative keywords in grid order whatever their status.
        /// </summary>
        public IEnumerable<GridBindKeyword> GetSortedGridBindNegativeKeywords()
        {
            List<GridBindKeyword> keywordList = new List<GridBindKeyword>(grvKeywords.RowCount);
           
            for (int index = 0; index < this.grvKeywords.RowCount; ++index)
            {
                GridBindKeyword keyword = this.grvKeywords.GetRow(index) as GridBindKeyword;
                if (keyword.IsNegativeKeyword)
                   keywordList.Add(keyword);
            }
            return keywordList;
        }
        /// <summary>
        /// Owning task control. Its warning label and keyword tree are updated by this control.
        /// </summary>
        public TaskMainControl ParentControl
        {
            get;
            set;
        }

        /// <summary>
        /// Uploads one keyword's new bid and, on success, saves it locally. `NewBid` is set before
        /// the upload because the uploaded object is the keyword itself.
        /// </summary>
        private bool ChangePrice(AutoPositionKeyword keyword, decimal newPrice)
        {
            bool sucesss = true;
            VeldaBex.Concert.Fenvitor.PlatformAPI.FenvitorUploadAPI service = new FenvitorUploadAPI(_task);
            List<IKeywordModel> uploadlist = new List<IKeywordModel>();
            decimal oldPrice = keyword.NewBid;
            keyword.NewBid = newPrice;
            uploadlist.Add(keyword);
            List<IKeywordModel> resultlist = new List<IKeywordModel>();
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在上传数据...";
            // The upload runs under the task-runner mask with its "uploading data" message. The
            // result list holds the keywords the service sent back from `Update`.
            TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
            {
                resultlist = (List<IKeywordModel>)service.Update(uploadlist);
            });

            List<AutoPositionKeyword> uploadSuccessKeywords = new List<AutoPositionKeyword>();
            // A non-empty result is treated as failure. `NewBid` is reset to the old value, an
            // error naming the keyword is shown, and false is returned.
            if (resultlist.Count() != 0)
            {
                keyword.NewBid = oldPrice;
                uploadSuccessKeywords.Add(keyword);
                StringBuilder builder = new StringBuilder();
                builder.Append("关键词:" + uploadSuccessKeywords[0].KeywordName + ",修改出价上传失败!");
                builder.AppendLine();
                AutoPositionUIHelper.ShowErrorMessage(this, builder.ToString());
                return false;
            }
            else
            {
                // On success `CurrentBid` takes the new price. The price and keyword rows are then
                // written to the database, and database errors are caught and ignored.
                keyword.NewBid = newPrice;
                keyword.CurrentBid = keyword.NewBid;
                uploadSuccessKeywords.Add(keyword);
                try
                {
                    dal.UpdateKeywordPrice(uploadSuccessKeywords);
                    dal.UpdateKeywords(_task.ID, uploadSuccessKeywords);
                }
                catch (Exception)
                {
                }
            }
            // Refreshes the grid so the new current bid shows, then returns true.
            grvKeywords.RefreshData();
            return sucesss;
        }
        
        #endregion
    }
}
