/*
 * Drives the keyword grid of this user control. It removes rows from the bound data source by
 * parent object or by keyword id, and saves and restores the grid layout to a per-user file framed
 * by a four-byte big-endian length. It flags negative keywords against the task's filter and keeps
 * a per-task custom sort order. Header clicks set IsClickedColumnHeader, StartSorting turns that
 * into IsSortEnable, CustomColumnSort then compares cell values, and EndSorting records the
 * resulting row order in sortedKeywordIds under locker so later automatic sorts reproduce it.
 * Other handlers set the input method of the replacement-keyword editor, extend drag selection
 * with timer-driven scrolling, sync keywords on a worker, and start or cancel rank retrieval
 * through per-task PC and mobile position managers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting;
using DevExpress.Data;
using VeldaBex.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.IO;
using VeldaBex.Shared;
using VeldaBex.Common;
using VeldaBex.ObjectContainer;
using VeldaBex.Concert.Connector.Providers;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.PermissionManagement;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VeldaBex.Concert.AutoBidStrategyBase;
using System.ComponentModel.Design;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.SynchronizationApp;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.CrawlEngine.Crawler;
using VeldaBex.Concert.CrawlEngine.Parser;
using VeldaBex.Concert.AutoPosition.Database;
namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// Picks the keywords under an ad group, a campaign or the whole account and passes them to
        /// the sequence overload; any other detail type returns without removing anything. The
        /// Where queries are lazy and are evaluated only when the overload enumerates them.
        /// </summary>
        public void RemoveKeywords(long parentId, SEMObjectDetailType objectDetailType)
        {
            IEnumerable<GridBindKeyword> removeKeywords = null;

            switch (objectDetailType)
            {
                case SEMObjectDetailType.AdGroup: //删除
                    removeKeywords = _datasource.Where(keyword => keyword.AdGroupId == parentId);
                    break;
                case SEMObjectDetailType.Campaign: //删除
                    removeKeywords = _datasource.Where(keyword => keyword.CampaignId == parentId); 
                    break;
                case SEMObjectDetailType.Account: 
                    // For an account the whole data source is passed, so every loaded keyword is
                    // removed whatever its parent.
                    removeKeywords = _datasource;
                    break;
                default:
                    return;
            }
            RemoveKeywords(removeKeywords);
        }

        /// <summary>
        /// Removes the keywords whose KeywordId appears in removeIds; a null list or a list with no
        /// match removes nothing. Each keyword scans the whole id list, so 1,000 keywords and 50
        /// ids cost up to 50,000 comparisons.
        /// </summary>
        public void RemoveKeywords(IEnumerable<long> removeIds)
        {
            IEnumerable<GridBindKeyword> removeKeywords = null;
            if (removeIds != null)
            {
                removeKeywords =
                    _datasource.Where(keyword => removeIds.Any(remove => remove == keyword.KeywordId));
            }
            // Any() runs the lazy filter once here, and the overload runs it again when it
            // enumerates.
            if (removeKeywords != null && removeKeywords.Any())
            {
                RemoveKeywords(removeKeywords);
            }
        }

        /// <summary>
        /// Counts loaded keywords per AdGroupId. Groups with no loaded keywords are absent rather
        /// than mapped to zero, e.g. keywords in groups 7, 7 and 9 give {7: 2, 9: 1}.
        /// </summary>
        public IDictionary<long, int> GetKeywordsCountWithinGroups()
        {
            var keywordsGroupByAdGroup = 
                _datasource.GroupBy(keyword => keyword.AdGroupId).Select(g => g);

            return keywordsGroupByAdGroup.ToDictionary(item => item.Key, item => item.Count());
        }



        /// <summary>
        /// Writes the layout file first and then stores performanceDate. If writing the layout
        /// throws, the empty catch hides the error and the date is not stored either.
        /// </summary>
        public void SaveLayout()
        {
            try
            {
                var layoutPath = GetLayoutPath();

                SaveLayout(layoutPath);
                UserSettings.Instance.Set<int>("AutoBid_PerformanceDate", performanceDate);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// A layout file is applied only when the stored UI version equals NewAutoBidUIVersion. On
        /// a mismatch the new version is saved and the file is deleted, so the grid keeps its
        /// default layout this time and the next SaveLayout writes a current one. When no file
        /// exists the version setting is left untouched. Any exception before performanceDate is
        /// read leaves it unchanged, because the catch is empty.
        /// </summary>
        private void LoadLayout()
        {
            try
            {
                var layoutPath = GetLayoutPath();

                if (File.Exists(layoutPath))
                {
                    
                    string AutoBidUIVersion = UserSettings.Instance.Get<string>("CurrentAutoBidUIVersion", string.Empty);
                    if (AutoBidUIVersion != NewAutoBidUIVersion)
                    {
                        UserSettings.Instance.Set<string>("CurrentAutoBidUIVersion", NewAutoBidUIVersion);
                        UserSettings.Instance.Save();
                        File.Delete(layoutPath);
                    }
                    else
                    {
                        LoadLayout(layoutPath);
                    }
                }
                // The date defaults to 0 when it was never saved; ResetPerformanceCheckState is
                // then called with the restored value.
                performanceDate = UserSettings.Instance.Get<int>("AutoBid_PerformanceDate", 0);
                ResetPerformanceCheckState();
            }
            catch 
            {
            }
        }


        /// <summary>
        /// The layout is serialised to memory first so its byte count is known before anything
        /// reaches the target stream. Then four length bytes, most significant first, are written
        /// ahead of the data. For example, 1,000 bytes (0x000003E8) give the prefix 00 03 E8
        /// preceded by 00, i.e. 00 00 03 E8. LoadLayout(Stream) reads exactly this format.
        /// </summary>
        private void SaveLayout(Stream stream)
        {
            using (MemoryStream tempStream = new MemoryStream())
            {
                grvKeywords.SaveLayoutToStream(tempStream);
                byte[] buffer = tempStream.ToArray();
                int length = buffer.Length;
                byte[] lenBuffer = new byte[4];
                lenBuffer[0] = (byte)((length & 0xFF000000) >> 24);
                lenBuffer[1] = (byte)((length & 0xFF0000) >> 16);
                lenBuffer[2] = (byte)((length & 0xFF00) >> 8);
                lenBuffer[3] = (byte)(length & 0xFF);

                stream.Write(lenBuffer, 0, lenBuffer.Length);
                stream.Write(buffer, 0, buffer.Length);
            }
        }

        /// <summary>
        /// FileMode.Create truncates an existing file, so a shorter layout leaves no trailing bytes
        /// from an older one; FileShare.None blocks other opens while writing.
        /// </summary>
        private void SaveLayout(string fileName)
        {
            using (Stream stream =
                File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                SaveLayout(stream);
            }
        }


        /// <summary>
        /// Rebuilds the length from the four prefix bytes in the same high-to-low order SaveLayout
        /// used, e.g. 00 00 03 E8 gives 1,000. On an empty file ReadByte returns -1 four times, the
        /// sum is -16,843,009, and the array allocation throws; LoadLayout() absorbs that in its
        /// catch.
        /// </summary>
        private void LoadLayout(Stream stream)
        {
            int sh = stream.ReadByte();
            int sl = stream.ReadByte();
            int bh = stream.ReadByte();
            int bl = stream.ReadByte();

            int length = (sh << 24) + (sl << 16) + (bh << 8) + bl;

            byte[] buffer = new byte[length];

            stream.Read(buffer, 0, buffer.Length);

            using (MemoryStream tempStream = new MemoryStream(buffer))
            {
                // Only the framed bytes are handed to the grid, so anything after them in the
                // stream is not read.
                grvKeywords.RestoreLayoutFromStream(tempStream);
            }
        }

        /// <summary>
        /// Reached from LoadLayout() only after File.Exists succeeded, so OpenOrCreate normally
        /// opens an existing file.
        /// </summary>
        private void LoadLayout(string fileName)
        {
            using (Stream stream =
                File.Open(fileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.None))
            {
                LoadLayout(stream);
            }
        }

        /// <summary>
        /// The folder is created if missing so that SaveLayout's File.Open does not fail on a fresh
        /// profile. mainGridLayoutSuffix is combined as the whole file name.
        /// </summary>
        private string GetLayoutPath()
        {
            string folder = Path.Combine(VeldaBexConstants.GetGenericPath(), mainGridLayoutFolder);

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return Path.Combine(folder, mainGridLayoutSuffix);
        }
        #region 否定关键词
        /// <summary>
        /// Recomputes the flag for every row against the current task's filter; call it after that
        /// filter or the task changes.
        /// </summary>
        public void ResetNegativeKeywords()
        {
            _datasource.ForEach(item => item.IsNegativeKeyword = IsNegativeKeyword(_task, item.KeywordName));
        }

        /// <summary>
        /// Returns false when filtering is off or the list is null or empty. A bracketed entry
        /// matches any keyword that contains its inner text, compared in lower case. Every entry,
        /// bracketed or not, also matches a keyword equal to it ignoring case. So "[shoe]" matches
        /// "Red Shoes", while "shoe" matches only "shoe" or "SHOE".
        /// </summary>
        private bool IsNegativeKeyword(AutoPositionTask task, string keyword)
        {
            if (!task.IsNegativeKeywordFilterEnabled || task.NegativeKeywordFilter == null ||
                task.NegativeKeywordFilter.Any() == false)
            {
                return false;
            }

            foreach (var item in task.NegativeKeywordFilter)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    if (item.StartsWith("[") && item.EndsWith("]"))
                    {
                        if (keyword.ToLower().Contains(item.TrimStart('[').TrimEnd(']').ToLower()))
                        {
                            return true;
                        }
                    }
                }
                // Null and empty entries skip the bracket test above but still reach this equality
                // check.
                if (String.Compare(keyword, item, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Always clears the column filter first. When filtering is enabled but negative keywords
        /// are not to be shown, rows are limited to those whose flag is false, which hides the
        /// negative keywords.
        /// </summary>
        public void ResetNegativeKeywordsShowStatus()
        {
            gcIsNegativeKeywords.ClearFilter();

            if (_task.IsNegativeKeywordFilterEnabled && _task.IsNegativeKeywordShowed == false)
            {
                gcIsNegativeKeywords.FilterInfo = new ColumnFilterInfo(gcIsNegativeKeywords, false);
            }
        }
        #endregion


        #region 关键词排序

        /// <summary>
        /// Turns a header click recorded by grvKeywords_Click into permission for one value-based
        /// sort. Sorts started any other way keep IsSortEnable false and fall back to the stored
        /// order.
        /// </summary>
        private void grvKeywords_StartSorting(object sender, EventArgs e)
        {
            if (this.IsClickedColumnHeader)
            {
                this.IsClickedColumnHeader = false;
                this.IsSortEnable = true;
            }
        }

        private void btnSyncKeywords_Click(object sender, EventArgs e)
        {
            bool syncSuccess = false;
            // The task is captured because _task can change while the worker runs; the callback
            // compares the two.
            var currentTask = _task;
            SetOpeartionAvailable();
            ParentControl.WriteLogs("正在从后台同步关键词...");
            ThreadWorker.Start(
                 () => { }, 
                 args =>
                 {
                     btnSyncKeywords.Text = "同步关键词";
                     if (!syncSuccess)
                     {
                         this.ParentControl.WriteLogs();
                         SetOpeartionAvailable();
                         return;
                     }
                     if (!args.IsCancelled)
                     {
                         if (args.Error == null)
                         {
                             // Keywords and performance are reloaded only when the same task is
                             // still shown, so results are not applied to another task's grid.
                             if (currentTask.ID == _task.ID)
                             {
                                 RefreshKeywordsSource();
                                 RefreshPerformance();
                             }
                             this.ParentControl.WriteLogs();
                         }
                         SetOpeartionAvailable();
                         AutoPositionUIHelper.ShowNotify(ParentForm, "智投360竞价助手 系统提示"
                              , Environment.NewLine + "任务【" + currentTask.Name + "】同步数据完成。" + Environment.NewLine + Environment.NewLine
                              , VeldaBex.Concert.Static.Properties.Resources.Info_Blue_16);
                     }
                 });

        }

        /// <summary>
        /// Handled is always set, so this handler decides every comparison. After a header click it
        /// compares the clicked column's cell values. Otherwise it reproduces the positions
        /// recorded for the task at the last EndSorting.
        /// </summary>
        private void grvKeywords_CustomColumnSort_1(object sender, CustomColumnSortEventArgs e)
        {
            e.Handled = true;
            if (_task != null && IsSortEnable)
            {
                e.Result = CompareValues(e.Value1, e.Value2);
            }
            else
            {
                e.Result = CompareValues(e, true);
            }
        }

        /// <summary>
        /// Same as the two-argument form with isKeep false, so the column's sort direction is
        /// ignored.
        /// </summary>
        private int CompareValues(CustomColumnSortEventArgs e)
        {
            return CompareValues(e, false);
        }

        /// <summary>
        /// Returns 0 when the task has no stored positions or either row is missing from them, so
        /// such rows compare as equal. With isKeep and a descending column the operands are
        /// swapped: stored positions 3 and 8 give -5 ascending and 5 descending.
        /// </summary>
        private int CompareValues(CustomColumnSortEventArgs e, bool isKeep)
        {
            int result = 0;//0,相等，1 升序，-1 降序
            GridBindKeyword keyword1 = e.RowObject1 as GridBindKeyword;
            GridBindKeyword keyword2 = e.RowObject2 as GridBindKeyword;

            var info = GetSortedKeywordIds(_task.ID);
            if (info.Count != 0)
            {
                if (info.ContainsKey(keyword1.KeywordId) && info.ContainsKey(keyword2.KeywordId))
                {
                    if (!isKeep)
                    {
                        result = info[keyword1.KeywordId] - info[keyword2.KeywordId];
                    }
                    else
                    {
                        if (e.SortOrder == ColumnSortOrder.Ascending)
                        {
                            result = info[keyword1.KeywordId] - info[keyword2.KeywordId];
                        }
                        else
                        {
                            result = info[keyword2.KeywordId] - info[keyword1.KeywordId];
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Chooses the comparison by the runtime type of Value1 and converts Value2 the same way.
        /// Nulls sort first: null against a value gives -1, and two nulls give 0. Any other type is
        /// compared as text, so "10" sorts before "9".
        /// </summary>
        private int CompareValues(object Value1, object Value2)
        {
            int result = 0;//0,相等，1 升序，-1 降序
            if (Value1 != null && Value2 != null)
            {
                // Floating and decimal values are compared after a ToString and Parse round trip,
                // giving 1, -1 or 0; e.g. 2.5 against 10 gives -1.
                if (Value1 is float)
                {
                    if (float.Parse(Value1.ToString()) > float.Parse(Value2.ToString()))
                    {
                        result = 1;
                    }
                    else if (float.Parse(Value1.ToString()) < float.Parse(Value2.ToString()))
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                else if (Value1 is double)
                {
                    if (double.Parse(Value1.ToString()) > double.Parse(Value2.ToString()))
                    {
                        result = 1;
                    }
                    else if (double.Parse(Value1.ToString()) < double.Parse(Value2.ToString()))
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                else if (Value1 is decimal)
                {
                    if (decimal.Parse(Value1.ToString()) > decimal.Parse(Value2.ToString()))
                    {
                        result = 1;
                    }
                    else if (decimal.Parse(Value1.ToString()) < decimal.Parse(Value2.ToString()))
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                else if (Value1 is int || Value1 is System.Enum)
                {
                    // Returns the raw difference rather than -1, 0 or 1; 3 against 8 gives -5, and
                    // only the sign matters to the grid.
                    result = Convert.ToInt32(Value1) - Convert.ToInt32(Value2);
                }
                else if (Value1 is long)
                {
                    // The long difference is reduced to its sign, so the result fits in an int.
                    long tmpValue = long.Parse(Value1.ToString()) - long.Parse(Value2.ToString());
                    if (tmpValue > 0L)
                    {
                        result = 1;
                    }
                    else if (tmpValue < 0)
                    {
                        result = -1;
                    }
                }
                else
                {
                    result = Value1.ToString().CompareTo(Value2.ToString());
                }
            }
            else if (Value1 == null && Value2 != null)
            {
                result = -1;
            }
            else if (Value1 != null && Value2 == null)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// After any sort with a task loaded, stores the new visible order as that task's positions
        /// and then turns value sorting off, so later automatic sorts keep this order. IsSorting
        /// stops a nested call from recording again while one is in progress.
        /// </summary>
        private void grvKeywords_EndSorting(object sender, EventArgs e)
        {
            if (_task != null)
            {
                if (IsSorting)
                {
                    return;
                }
                try
                {
                    IsSorting = true;
                    try
                    {
                        // The parameterless overload's result is stored under the current task id.
                        var keywordIds = GetSortedKeywordIds();
                        SetSortedKeywordIds(_task.ID, keywordIds);
                    }
                    finally
                    {
                        IsSortEnable = false;//不管是否发生异常都停止排序
                    }
                }
                finally
                {
                    IsSortEnable = false;//不管是否发生异常都停止排序
                    IsSorting = false;
                }

                if (grvKeywords.RowCount > 0)
                {
                    // Scrolling to the top is deferred with BeginInvoke so it runs after the grid
                    // has finished the current sort.
                    this.BeginInvoke(new Action(() => { grvKeywords.TopRowIndex = 0; }));
                }
            }
        }

        //获取关键词排序结果。
        private Dictionary<long, int> GetSortedKeywordIds(long taskId)
        {
            Dictionary<long, int> sortKeywordIds;
            // The lookup runs under locker. The stored dictionary itself is returned and is shared
            // with later callers; an unknown task gets a new empty map that is not stored.
            lock (locker)
            {
                if (sortedKeywordIds.ContainsKey(taskId))
                {
                    sortKeywordIds = sortedKeywordIds[taskId];
                }
                else
                {
                    sortKeywordIds = new Dictionary<long, int>(0);
                }
            }
            return sortKeywordIds;
        }

        /// <summary>
        /// Stores the task's map under locker. An existing dictionary is cleared before it is
        /// replaced, so a reference obtained earlier from GetSortedKeywordIds becomes empty instead
        /// of keeping the old order.
        /// </summary>
        private void SetSortedKeywordIds(long taskId, Dictionary<long, int> ids)
        {
            lock (locker)
            {
                if (sortedKeywordIds.ContainsKey(taskId))
                {
                    sortedKeywordIds[taskId].Clear();
                    sortedKeywordIds[taskId] = ids;
                }
                else
                {
                    sortedKeywordIds.Add(taskId, ids);
                }
            }
        }

        private void grvKeywords_Click(object sender, EventArgs e)
        {
            // EventArgs carries no point, so the current mouse position is converted to grid
            // coordinates for the hit test.
            GridView view = (GridView)sender;
            System.Drawing.Point mouseDownEvetPoint = view.GridControl.PointToClient(MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(mouseDownEvetPoint);
            if (hitInfo.InColumn)
            {
                IsClickedColumnHeader = true;
            }
        }
        #endregion

        #region 输入法控制

        /// <summary>
        /// When the editor opens in the replacement-keyword column, the IME of its inner text box
        /// is set to half-width on.
        /// </summary>
        private void grvKeywords_ShownEditor(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            if (view.FocusedColumn == gcReplaceKeyword)
            {
                TextBoxMaskBox edit = GetInnerEdit(view.ActiveEditor);
                if (edit != null)
                {
                    edit.ImeMode = ImeMode.OnHalf;
                }
            }
        }

        /// <summary>
        /// Searches only the editor's direct children and returns the first TextBoxMaskBox, or null
        /// when there is none.
        /// </summary>
        private TextBoxMaskBox GetInnerEdit(BaseEdit editor)
        {
            foreach (Control child in editor.Controls)
            {
                if (child is TextBoxMaskBox)
                {
                    return child as TextBoxMaskBox;
                }
            }
            return null;
        }

        /// <summary>
        /// Measures the trimmed value in Encoding.Default bytes against a limit of twice length, so
        /// under a double-byte code page each wide character counts as 2. A bracketed value is
        /// allowed two extra bytes for its brackets: with length 10 the limit is 20, or 22 when
        /// bracketed.
        /// </summary>
        public bool ValidateData(string value, int length)
        {
            int len = length * 2;

            var str = value.Trim();
            var lendata = Encoding.Default.GetBytes(str);
            if (str.StartsWith("[") && str.EndsWith("]"))
            {
                if (lendata.Length > len + 2)
                {
                    return false;
                }
            }
            else if (lendata.Length > len)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 选择行数据

        private void grvKeywords_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the row where a drag starts; GetRowAt may scroll the grid if the press falls
            // outside the rows.
            StartRowHandle = GetRowAt(sender as GridView, e.X, e.Y);
        }

        /// <summary>
        /// Does nothing when either handle is negative. BeginSelection and EndSelection group the
        /// clear and the range into one selection update.
        /// </summary>
        private void SelectRows(GridView view, int startRow, int endRow)
        {
            if (startRow > -1 && endRow > -1)
            {
                view.BeginSelection();
                view.ClearSelection();
                view.SelectRange(startRow, endRow);
                view.EndSelection();
            }
        }

        /// <summary>
        /// When the point hits no row, one row beyond the visible area is chosen and the grid
        /// scrolls one row toward it. Above the rows it takes the top visible handle and steps past
        /// it: -1 for data rows, +1 for negative group handles, so handle 12 becomes 11. Below the
        /// rows it walks down from TopRowIndex to the first hidden row. timer1 is then started so
        /// that OnTimerTick keeps scrolling while the pointer stays outside.
        /// </summary>
        private int GetRowAt(GridView view, int x, int y)
        {
            GridHitInfo hi = view.CalcHitInfo(new System.Drawing.Point(x, y));
            int row = hi.RowHandle;
            if (row == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                if (((GridViewInfo)view.GetViewInfo()).ViewRects.Rows.Top > y)
                {
                    row = view.GetVisibleRowHandle(view.TopRowIndex);
                    row += (row >= 0 ? -1 : 1);
                    view.TopRowIndex--;
                }
                else
                {
                    int index = view.TopRowIndex;
                    while (view.IsRowVisible(view.GetVisibleRowHandle(index)) != RowVisibleState.Hidden)
                    {
                        index += (index >= 0 ? 1 : -1);
                    }
                    row = view.GetVisibleRowHandle(index);
                    view.TopRowIndex++;
                }
                timer1.Start();
            }
            return row;
        }

        /// <summary>
        /// Replays a mouse move at the current pointer position with the currently pressed buttons,
        /// continuing the drag selection during auto-scroll.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            System.Drawing.Point point = gridKeywordsInfo.PointToClient(MousePosition);
            this.grvKeywords_MouseMove(this.grvKeywords,
                new MouseEventArgs(MouseButtons, 1, point.X, point.Y, 0));
        }
        #endregion

        /// <summary>
        /// Works as a toggle. When the task is busy it cancels rank retrieval, sets the status
        /// back, and resets keywords still marked GettingCurrentPosition to 0 so none shows as in
        /// progress. Otherwise it starts a PC rank refresh for the sorted keyword list. The limit
        /// check blocks only from 21 tasks on, so exactly 20 still passes.
        /// </summary>
        private void ddbRefreshPosition_Click(object sender, EventArgs e)
        {
            if (_task == null)
            {
                return;
            }

            //免费版时，账户下任务数不能超过20个
            if (AutoPositionBusiness.Default.isLimit &&
                AutoPositionBusiness.Default.GetAllTasksByLocal(_task.AccountId).Count() > 20)
            {
                SimpleMessageBox.Show("当前版本为免费版，该账户下任务数已超过限制数20，请手动删除多余任务再获取排名！" + "\n" + "无限制请购买专业版", SR.MessageBox_Infomation_Tip,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (_task.RunStatus == TaskRunStatus.Busy)
            {
                CancelRefreshPositionNew(_task.ID);
                _task.RunStatus = TaskRunStatus.正常;
                SetOpeartionAvailable();
                // The collapse is posted with BeginInvoke onto the parent control's thread.
                ParentControl.BeginInvoke(new Action(() => { ParentControl.CollapseAddKeywordsControl(false); }));

                var unclickedKeywords =
                    _task.Keywords.Where(i => i.CurrentPosition == PostitonStatus.GettingCurrentPosition);
                // ToList materialises the lazy filter before the positions are changed.
                unclickedKeywords.ToList().ForEach(s => s.CurrentPosition = 0);
                grvKeywords.RefreshData();

                return;
            }

            IEnumerable<GridBindKeyword> existKeywords = GetSortedGridBindKeywords(_task.IsNegativeKeywordRankShowed);

            RefreshCurrentPosition(existKeywords, BidDevice.PC);

        }

        /// <summary>
        /// For each of the PC and mobile maps that holds the task: cancels all requests, unhooks
        /// events, marks the task as not refreshing, and removes the manager. A task found in
        /// neither map is left alone.
        /// </summary>
        public void CancelRefreshPositionNew(int taskId)
        {
            PositionGetManager pcPositionGetManager;
            PositionGetManager mobilePositionGetManager;
            if (_pcPositionManagers.TryGetValue(taskId, out pcPositionGetManager))
            {
                pcPositionGetManager.CancelAll();
                UnhookPcManagerEvent(pcPositionGetManager);
                dicRefreshingPosition[taskId] = false;
                _pcPositionManagers.Remove(taskId);
            }
            if (_mobilePositionManagers.TryGetValue(taskId, out mobilePositionGetManager))
            {
                mobilePositionGetManager.CancelAll();
                UnhookMobileManagerEvent(mobilePositionGetManager);
                dicRefreshingPosition[taskId] = false;
                _mobilePositionManagers.Remove(taskId);
            }
        }

        /// <summary>
        /// 获取选择的行数据。
        /// </summary>
        /// <param name="selectNegativeKeyword">是否包含否定词</param>
        public IEnumerable<GridBindKeyword> GetSelectGridBindKeywords(bool selectNegativeKeyword)
        {
            // Only Active keywords are returned. Negative keywords are added only when
            // selectNegativeKeyword is true, and the list is pre-sized to the selection count.
            int[] selectedRows = grvKeywords.GetSelectedRows();
            List<GridBindKeyword> selectedKeywords = new List<GridBindKeyword>(grvKeywords.SelectedRowsCount);

            foreach (int rowIndex in selectedRows)
            {
                var selectedKeyword = grvKeywords.GetRow(rowIndex) as GridBindKeyword;

                //如果isNegativeKeyword 未选中，意味着不查询否定关键词的排名，所以否定关键词的排名固定为-
                if (selectNegativeKeyword || selectedKeyword.IsNegativeKeyword == false)
                {
                    if (selectedKeyword.KeywordStatus == (int)KeywordStatus.Active)
                    {
                        selectedKeywords.Add(selectedKeyword);
                    }
                }
            }
            return selectedKeywords;
        }


        /// <summary>
        /// For every task stored locally under the account, detaches its PC and mobile managers
        /// from this control, marks it as not refreshing and removes it from the map. Unlike
        /// CancelRefreshPositionNew, CancelAll is not called on these managers.
        /// </summary>
        public void QuitGetPositionAccid(long accid)
        {
            IEnumerable<int> taskids = new AutoPositionBusiness().GetAllTasksByLocal(accid).Select(item => item.ID);
            if (_pcPositionManagers != null && _pcPositionManagers.Count > 0)
            {
                foreach (int task in taskids)
                {
                    if (_pcPositionManagers.ContainsKey(task))
                    {
                        UnhookPcManagerEvent(_pcPositionManagers[task]);
                        dicRefreshingPosition[_pcPositionManagers[task].Task.ID] = false;
                        SetOpeartionAvailable();
                        _pcPositionManagers.Remove(task);
                    }
                }
            }

            if (_mobilePositionManagers != null && _mobilePositionManagers.Count > 0)
            {
                foreach (int task in taskids)
                {
                    if (_mobilePositionManagers.ContainsKey(task))
                    {
                        UnhookPcManagerEvent(_mobilePositionManagers[task]);
                        dicRefreshingPosition[_mobilePositionManagers[task].Task.ID] = false;
                        SetOpeartionAvailable();
                        _mobilePositionManagers.Remove(task);
                    }
                }
            }


        }

        /// <summary>
        /// Disposes the designer's component container when disposing explicitly, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
