/*
 * Handles the keyword-ranking side of the keyword grid: it turns a task's keyword entities into
 * grid rows, rebuilds the per-domain columns, follows status and position updates, and writes
 * auto-save CSV files. ChangeTask is the entry point when a task is selected: it stores the task
 * in _task, rebuilds _datasource through SyncSource and ConvertKeywordEntityToGridBindKeyword,
 * rebinds the grid and sets which buttons are enabled. Later events find their row in _datasource
 * by keyword ID, refresh it with ConvertToGridSource and GetMaxRank, and redraw only that row.
 * Grid and button work is passed to RunMethod with this control as the target, while the data-list
 * work runs on the calling thread.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.RankHelper.Management;
using VeldaBex.Concert.SEMObjects;
using DevExpress.Data;
using DevExpress.LookAndFeel.Design;
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Veldabex.Net.SharedService;
using veldaBex.Search.RankHelper.Entity;
using State = veldaBex.Search.RankHelper.UI.Comm.State;
using veldaBex.Search.RankHelper.UI.Comm;
#endregion

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// 保存关键词数据
        /// </summary>
        /// <param name="task">任务</param>
        private void AutoSaveResult(TaskEntity task)
        {
            // Only keywords that reached Completed are exported, so a partly run task saves just
            // the finished rows.
            var keywordEntities = task.Keywords.Where(word=>word.KeywordStatus==KeywordRunStatus.Completed).ToList();
            List<GridBindKeyword> lists = new List<GridBindKeyword>();
            ConvertKeywordEntityToGridBindKeyword(keywordEntities, task, lists);

            // The template's columns decide what is written: each column is filled below either
            // from the domain map, from a quality-score code, or by a property lookup by name.
            DataTable dt = GetDatatableTemplateByTask(task);
            foreach (GridBindKeyword gridBindKeyword in lists)
            {
                lists.IndexOf(gridBindKeyword);
                DataRow dr = dt.NewRow();
                foreach (DataColumn dataColumn in dt.Columns)
                {
                    // A domain column's caption carries the domain in square brackets. For
                    // example, a caption "Alias[example.com]" gives Substring after '[' =
                    // "example.com]", and TrimEnd(']') gives "example.com", which is then the key
                    // into DicDomainPosition.
                    if (dataColumn.ColumnName.Contains("gcDomain"))
                    {
                        string columnTitle = dataColumn.Caption;
                        dr[dataColumn] = gridBindKeyword.DicDomainPosition[columnTitle.Substring(columnTitle.IndexOf('[') + 1).TrimEnd(']')];
                    }
                    else if (dataColumn.ColumnName == "QualityScore")
                    {
                        // Turns the numeric score code into a star string: 0 shows "-", 3 shows
                        // three stars, 11 to 13 show one star, and 21 or 22 show two stars. Any
                        // other code goes to the default branch.
                        switch (gridBindKeyword.QualityScore)
                        {
                            case 0:
                                dr[dataColumn] = "-";
                                break;
                            case 3:
                                dr[dataColumn] = "★★★";
                                break;
                            case 11:
                            case 12:
                            case 13:
                                dr[dataColumn] = "★";
                                break;
                            case 21:
                            case 22:
                                dr[dataColumn] = "★★";
                                break;
                            default:
                                dr[dataColumn] = new SolidBrush(Color.Black);
                                break;
                        }
                    }
                    else if (dataColumn.ColumnName == "MQualityScore")
                    {
                        // Same code-to-stars mapping as QualityScore, applied to the MQualityScore
                        // value.
                        switch (gridBindKeyword.MQualityScore)
                        {
                            case 0:
                                dr[dataColumn] = "-";
                                break;
                            case 3:
                                dr[dataColumn] = "★★★";
                                break;
                            case 11:
                            case 12:
                            case 13:
                                dr[dataColumn] = "★";
                                break;
                            case 21:
                            case 22:
                                dr[dataColumn] = "★★";
                                break;
                            default:
                                dr[dataColumn] = new SolidBrush(Color.Black);
                                break;
                        }
                    }
                    else
                    {
                        // Every other column name must match a public property of GridBindKeyword
                        // exactly, because the value is read by reflection and GetProperty finds
                        // no property for an unmatched name.
                        Type type = typeof(GridBindKeyword);
                        dr[dataColumn] = type.GetProperty(dataColumn.ColumnName).GetValue(gridBindKeyword, null);
                    }
                }
                dt.Rows.Add(dr);
            }
            // The file is written only when at least one completed row exists and an account
            // cookie is present. Otherwise the method returns and writes nothing.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (task == null || PhoenixAccountCookie.GetSingleAccountCookie() == null)
                {
                    return;
                }
                string autoSavePath = task.AutoSavePath;
                var dirInfo = new DirectoryInfo(autoSavePath);
                if (!dirInfo.Exists)
                {
                    // Creates the auto-save folder on first use so that the export below has
                    // somewhere to write.
                    Directory.CreateDirectory(autoSavePath);
                }
                var account = PhoenixAccountCookie.GetSingleAccountCookie();
                // The file name is account user name, task name and a second-precision timestamp
                // joined with underscores. For example, user "u", task "T" at 2:05:09 PM gives
                // "u_T_<yyyyMMdd>140509.csv", so two saves in the same second get the same name.
                string fileName = string.Format("{0}_{1}_{2}", (account == null ? string.Empty : account.BaiduAccount.UserName),
                                                task.TaskName, DateTime.Now.ToString("yyyyMMddHHmmss")) + ".csv";
                autoSavePath = autoSavePath + "\\" + fileName;

                RankHelperUIHelper.ExportCsvFile(dt, autoSavePath);
            }
        }

        public void DoWithControlEnable(TaskEntity task)
        {
            // Matches on both task ID and account ID, so status events for another task or another
            // account's copy of the task leave the buttons alone.
            if (task.ID == _task.ID && task.AccountID==_task.AccountID)
            {
                RunMethod(() =>
                {
                    // While the task is Running or Waiting, every button that edits, refreshes,
                    // views or syncs keywords is disabled. The refresh button's Tag is set to
                    // State.Active, and back to State.Stop once the task has stopped.
                    if (task.RunStatus == TaskRunStatus.Running || task.RunStatus == TaskRunStatus.Waiting)
                    {
                        ddbRemoveKwd.Enabled = false;
                        ddbRefreshPosition.Enabled = false;
                        ddbRefreshPosition.Tag = State.Active;
                        ddbRefreshPosition.Enabled = false;
                        barButtonViewCurrPos.Enabled = false;
                        barButtonDelete.Enabled = false;
                        ddbSyncKeyword.Enabled = false;
                    }
                    else
                    {
                        ddbRemoveKwd.Enabled = true;
                        ddbRefreshPosition.Enabled = true;
                        ddbRefreshPosition.Enabled = true;
                        ddbRefreshPosition.Tag = State.Stop;
                        barButtonViewCurrPos.Enabled = true;
                        barButtonDelete.Enabled = true;
                        ddbSyncKeyword.Enabled = true;
                    }
                }, this);
            }
        }

        /// <summary>
        /// Sets button state for a selection of grid rows by finding their keyword entities in
        /// _task through KeywordId.
        /// </summary>
        private void DoWithControlEnable(List<GridBindKeyword> listbindKeywords)
        {
            List<KeywordEntity> lists = _task.Keywords.Where(word => listbindKeywords.Exists(bindKeyword => bindKeyword.KeywordId == word.ID)).ToList();
            RunMethod(() =>
            {
                // One Waiting keyword in the selection is enough to disable remove, view and
                // delete. The else branch re-enables view and delete only, and does not change
                // ddbRemoveKwd.
                if (lists.Find(d => d.KeywordStatus == KeywordRunStatus.Waiting) != null)
                {
                    ddbRemoveKwd.Enabled = false;
                    barButtonViewCurrPos.Enabled = false;
                    barButtonDelete.Enabled = false;
                }
                else
                {
                    barButtonViewCurrPos.Enabled = true;
                    barButtonDelete.Enabled = true;
                }
            }, this);
        }

        private void RunKeywordPositionTask()
        {
            // Hands the whole current task to the shared RankTaskManagement instance. The overload
            // below does the same for a chosen subset of keywords.
            RankTaskManagement.Instance.RunTask(_task);
        }


        public void RunKeywordPositionTask(List<KeywordEntity> listEntity)
        {
            RankTaskManagement.Instance.RunTask(listEntity);
        }
        /// <summary>
        /// 关键词状态变化
        /// </summary>
        /// <param name="keywordEntity"></param>
        /// <param name="task"></param>
        /// <param name="totalCount"></param>
        public void KeywordStatusChanged(KeywordEntity keywordEntity, TaskEntity task, int totalCount)
        {
            // Events for tasks other than the one shown are ignored, because _datasource only
            // holds rows for _task.
            if (task.ID == _task.ID)
            {
                AfterPositionGot(keywordEntity, task);
            }
        }

        public void AfterPositionGot(KeywordEntity keyword, TaskEntity task)
        {

            // The grid row is found by keyword ID. A keyword that is not in the current grid is
            // skipped without error.
            var gridKeyword = _datasource.Find(word => word.KeywordId == keyword.ID);
            if (gridKeyword != null)
            {
                // Copies the new per-domain positions into the bound Domain1 to Domain5 properties
                // before the row is redrawn.
                ConvertToGridSource(gridKeyword);
                // The index in _datasource is used as the grid row handle. A row that is not found
                // gives -1, and the check below then skips the refresh.
                var rowHandle = _datasource.IndexOf(gridKeyword);
                gridKeyword.KeywordGetPosStatus = keyword.KeywordGetPosStatus;
                gridKeyword.MaxRank = GetMaxRank(gridKeyword, task);
                RunMethod(() =>
                {
                    // Redraws just this one row instead of the whole grid, which keeps per-keyword
                    // updates cheap during a run.
                    if (rowHandle >= 0)
                    {
                        grvKeywords.RefreshRow(rowHandle);
                    }
                }, this);
            }
        }
        /// <summary>
        /// Works out the best position of the task's own domains for one keyword, to fill the
        /// MaxRank column.
        /// </summary>
        private string GetMaxRank(GridBindKeyword gridKeyword, TaskEntity task)
        {
            var maxRankResult = "-";
            var intvalue = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kv in gridKeyword.DicDomainPosition)
            {
                // Only positions for domains of Type 0 in the task are considered, matched to the
                // map key without regard to case. Type 1 domains are left out here.
                if (task.Domains.FirstOrDefault(domain => string.Compare(domain.Domain, kv.Key, true) == 0 && domain.Type == 0) != null)
                {
                    intvalue.Add(kv.Key, kv.Value);
                }

            }

            var listTop = intvalue.Values.Where(value => value.StartsWith("顶部")).ToList();
            var listPromotion = intvalue.Values.Where(value => value.StartsWith("左")).ToList();
            var listright = intvalue.Values.Where(value => value.StartsWith("右")).ToList();
            var listBottom = intvalue.Values.Where(value => value.StartsWith("底部")).ToList();
            var listNot = intvalue.Values.Where(value => value.StartsWith("无展示")).ToList();
            var listOther = intvalue.Values.Where(value => value.StartsWith("获取排名失败")).ToList();
            // Position groups are tried in a fixed order: top, left, right, bottom, then the
            // no-display text, then the failure text, and finally "-" when nothing matches. Within
            // a numbered group the smallest number wins, so "顶部3" and "顶部1" give "顶部1".
            if (listTop != null && listTop.Count > 0)
            {
                // The number starts after the group prefix, which is two characters for the top
                // and bottom groups and one for left and right. int.Parse throws if the rest of
                // the string is not a plain number.
                return "顶部" + listTop.Select(top => int.Parse(top.Substring(2))).Min();

            }
            else if (listPromotion != null && listPromotion.Count > 0)
            {
                return "左" + listPromotion.Select(promotion => int.Parse(promotion.Substring(1))).Min();
            }
            else if (listright != null && listright.Count > 0)
            {
                return "右" + listright.Select(right => int.Parse(right.Substring(1))).Min();
            }
            else if (listBottom != null && listBottom.Count > 0)
            {
                return "底部" + listBottom.Select(right => int.Parse(right.Substring(2))).Min();
            }
            else if (listNot != null && listNot.Count > 0)
            {
                return "无展示";

            }
            else if (listOther != null && listOther.Count > 0)
            {
                return "获取排名失败";
            }
            return maxRankResult;

        }
        private void manager_GetPositionCompleted(TaskEntity task, int totalCount)
        {

            // The elapsed time is turned into a DateTime only so that its Hour, Minute and Second
            // parts can be read. Parts that are zero are left out, so 3 minutes 5 seconds gives
            // "3分5秒".
            var spanTime = DateTime.Now - task.StartTime;
            var time = new DateTime(spanTime.Ticks);
            time = time.AddMilliseconds(-time.Millisecond);
            var timeString = new StringBuilder();
            if (time.Hour > 0)
            {
                timeString.Append(string.Format("{0}时", time.Hour));
            }
            if (time.Minute > 0)
            {
                timeString.Append(string.Format("{0}分", time.Minute));
            }
            if (time.Second > 0)
            {
                timeString.Append(string.Format("{0}秒", time.Second));
            }
            if (string.IsNullOrEmpty(timeString.ToString()))
            {
                timeString.Append(string.Format("{0}秒", time.Millisecond / 1000.0));
            }
            var account = PhoenixAccountCookie.GetSingleAccountCookie();
            // Placeholder {0} is a line break, {5} is the account name, and {3} is seconds per
            // keyword. For example, a run of 90,000 ms over 30 keywords gives 90000 / 30000 = 3,
            // so "3秒/词". With zero keywords the floating-point division gives infinity or NaN
            // instead of throwing.
            RankHelperUIHelper.ShowNotify(this.ParentForm, "示例排名助手 系统提示", string.Format(
                "{0}账户：{5}{0}任务：{1}{0}状态：已完成{0}关键词数：{2}{0}速度：{3}{0}总耗时：{4}{0}{0}",
                Environment.NewLine, task.TaskName, totalCount,
                string.Format("{0}秒/词", Math.Round((task.EndTime - task.StartTime).TotalMilliseconds / (totalCount * 1000), 2)), timeString.ToString(),account==null?string.Empty:account.BaiduAccount.UserName));
        }



        /// <summary>
        /// 自动登录系统
        /// </summary>
        /// <returns></returns>
        private bool AutoLogin()
        {
            // The login form is pre-filled with the saved account of the current account when it
            // has a cookie. Otherwise it opens empty.
            var currentAccount = AccountManagement.BaseForm.CurrentAccount;
            PhoenixAccountCookie phoenixAccountCookie = null;
            if (currentAccount != null)
            {
                phoenixAccountCookie = PhoenixAccountCookie.GetCookie(currentAccount.ID);
            }
            using (var form = new PhoenixAccountLoginForm(phoenixAccountCookie == null ? null : phoenixAccountCookie.BaiduAccount))
            {
                // Returns true only when the dialog closes with OK. Cancelling or closing the form
                // counts as a failed login.
                return form.ShowDialog() == DialogResult.OK;

            }
        }

        private void ClearGridData()
        {
            _datasource.Clear();
        }


        private void SyncSource(TaskEntity task)
        {
            // _datasource is cleared and refilled in place, so the grid's existing binding to this
            // list sees the new rows once the data is refreshed.
            ClearGridData();
            if (task.Keywords != null)
            {
                ConvertKeywordEntityToGridBindKeyword(task.Keywords, task, _datasource);
            }
            List<DomainEntity> listDomain = new List<DomainEntity>();
            if (task.Domains != null)
            {
                // Only Type 1 domains get their own columns. The Type 0 domain is shown through
                // gcRank instead.
                listDomain = task.Domains.FindAll(d => d.Type == 1);
            }
            RunMethod(() =>
            {
                GridColumn sourceColumn = null;
                List<GridColumn> removeColumns = new List<GridColumn>();
                // Old domain columns are first collected and then removed, because removing items
                // while looping over grvKeywords.Columns would change the collection during the
                // loop.
                foreach (GridColumn gridColumn in grvKeywords.Columns)
                {
                    if (gridColumn.Name.StartsWith("gcDomain"))
                    {
                        removeColumns.Add(gridColumn);
                    }
                }
                removeColumns.ForEach(column => grvKeywords.Columns.Remove(column));
                int visibleIndex = grvKeywords.Columns.Count;
                for (int i = 0; i < listDomain.Count; i++)
                {
                    sourceColumn = new GridColumn();
                    sourceColumn.Caption = listDomain[i].DomainAlias;
                    sourceColumn.Tag = listDomain[i].Domain;
                    // Column names gcDomain1, gcDomain2 and so on follow the domain order. The
                    // "gcDomain" prefix is what the removal step above and the CSV export look
                    // for.
                    sourceColumn.Name = "gcDomain" + (i + 1);
                    sourceColumn.OptionsColumn.ReadOnly = true;
                    sourceColumn.OptionsColumn.AllowEdit = false;
                    sourceColumn.OptionsColumn.AllowMove = false;
                    sourceColumn.OptionsColumn.AllowSort = DefaultBoolean.True;
                    sourceColumn.SortMode = ColumnSortMode.Custom;
                    sourceColumn.FieldName = "Domain1";

                    // A caption that starts with "#" marks a column that stays hidden unless
                    // task.IsShow is true. A null IsShow counts as false. Visible columns take the
                    // next visibleIndex, so hidden ones leave no gap.
                    if (sourceColumn.Caption.StartsWith("#"))
                    {
                        if (task.IsShow == null || (!task.IsShow.Value))
                        {
                            sourceColumn.Visible = false;
                        }
                        else
                        {
                            sourceColumn.Visible = true;
                            sourceColumn.VisibleIndex = visibleIndex++;
                        }
                    }
                    else
                    {
                        sourceColumn.Visible = true;
                        sourceColumn.VisibleIndex = visibleIndex++;
                    }
                    grvKeywords.Columns.Add(sourceColumn);
                    // The minimum width is the column's best-fit width, but never less than 90
                    // pixels. The column has to be added to the view before GetBestWidth is
                    // called.
                    sourceColumn.MinWidth = sourceColumn.GetBestWidth() < 90 ? 90 : sourceColumn.GetBestWidth();

                    sourceColumn.BestFit();

                }
                gcRank.MinWidth = 90;
                string columnCaption = string.Empty;
                // The rank column's caption comes first from the Type 0 domain's alias, then from
                // the logged-in account's user name, and finally from a fixed fallback text.
                var orsionEntity = task.Domains.Find(d => d.Type == 0);
                if (orsionEntity != null)
                {
                    columnCaption = orsionEntity.DomainAlias;
                }
                else
                {
                    var account = PhoenixAccountCookie.GetSingleAccountCookie();
                    if (account != null)
                        columnCaption = account.BaiduAccount.UserName;
                    else
                        columnCaption = "自身域名";
                }

                gcRank.Caption = columnCaption;
                gcRank.MinWidth = gcRank.GetBestWidth() < 90 ? 90 : gcRank.GetBestWidth();

                gcRank.BestFit();
            }, this);

        }

        /// <summary>
        /// Builds one grid row for each keyword entity and appends it to the given list. The list
        /// is not cleared here, so callers that want a fresh list must clear it first.
        /// </summary>
        private void ConvertKeywordEntityToGridBindKeyword(List<KeywordEntity> Keywords, TaskEntity task, List<GridBindKeyword> listGridnBindKeywords)
        {
            GridBindKeyword bindKeyword = null;
            foreach (KeywordEntity keyword in Keywords)
            {
                bindKeyword = new GridBindKeyword();

                bindKeyword.TaskID = task.ID;
                bindKeyword.KeywordId = keyword.ID;
                bindKeyword.Keyword = keyword.Keyword;
                bindKeyword.Domains = keyword.Domains == null ? null : keyword.Domains;
                bindKeyword.AdGroupId = keyword.AdGroupId;
                bindKeyword.CampaignId = keyword.CampaignId;

                bindKeyword.AdGroupName = keyword.AdGroupName;
                bindKeyword.CampaignName = keyword.CampaignName;
                bindKeyword.MatchType = keyword.MatchType;
                bindKeyword.IsExactMatch = keyword.IsExactMatch;
                // A null quality score becomes 0, which the export shows as "-".
                bindKeyword.MQualityScore = (keyword.MQualityScore == null) ? 0 : keyword.MQualityScore.Value;
                bindKeyword.QualityScore = (keyword.QualityScore == null) ? 0 : keyword.QualityScore.Value;
                bindKeyword.CurrentBid = keyword.CurrentBid.ToString();
                bindKeyword.MatchTypeString = keyword.MatchTypeString;
                bindKeyword.StatusInfo = keyword.StatusInfo;
                bindKeyword.PauseInfo = keyword.PauseInfo;
                bindKeyword.MCurrentBid = keyword.MCurrentBid.ToString();
                bindKeyword.MPriceFactor = keyword.MPriceFactor.ToString();
                // The domain names of the task, in task order, are the keys for the position map.
                // A null task or null domain list gives no keys.
                List<string> listHeader = (task == null) ? new List<string>() : (task.Domains ?? new List<DomainEntity>()).Select(d => d.Domain).ToList();
                bindKeyword.DicDomainPosition = keyword.DicDomainPosition;
                // The row uses the keyword's own DicDomainPosition, which is cleared and then
                // refilled from the current task domains.
                bindKeyword.DicDomainPosition.Clear();

                if (bindKeyword.Domains != null)
                {
                    // Task domain i is paired with the keyword's position i, and pairing stops at
                    // the shorter list. For example, three task domains and two stored positions
                    // give map entries for the first two domains only.
                    for (int i = 0; i < listHeader.Count(); i++)
                    {
                        if (i < bindKeyword.Domains.Count())
                        {
                            bindKeyword.DicDomainPosition.Add(listHeader[i], bindKeyword.Domains[i]);
                        }
                    }
                }
                else
                {
                    // When the keyword has no stored positions, every task domain gets "-" as its
                    // placeholder.
                    listHeader.ForEach(d => { bindKeyword.DicDomainPosition.Add(d, "-"); });
                }
                bindKeyword.KeywordGetPosStatus = keyword.KeywordGetPosStatus;

                ConvertToGridSource(bindKeyword);

                // MaxRank is worked out after the map is filled, because GetMaxRank reads only
                // DicDomainPosition.
                bindKeyword.MaxRank = GetMaxRank(bindKeyword, task);

                listGridnBindKeywords.Add(bindKeyword);
            }
        }

        /// <summary>
        /// The grid binds to five fixed properties, so only the first five positions are shown.
        /// Later positions are ignored, and when there are fewer than five the remaining properties
        /// keep their earlier values.
        /// </summary>
        private static void ConvertToGridSource(GridBindKeyword bindKeyword)
        {
            if (bindKeyword.Domains != null)
            {
                for (int i = 0; i < bindKeyword.Domains.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            bindKeyword.Domain1 = bindKeyword.Domains[i];
                            break;
                        case 1:
                            bindKeyword.Domain2 = bindKeyword.Domains[i];
                            break;
                        case 2:
                            bindKeyword.Domain3 = bindKeyword.Domains[i];
                            break;
                        case 3:
                            bindKeyword.Domain4 = bindKeyword.Domains[i];
                            break;
                        case 4:
                            bindKeyword.Domain5 = bindKeyword.Domains[i];
                            break;

                    }
                }
            }
            else
            {
                // A keyword with no positions shows "-" in all five domain columns.
                bindKeyword.Domain1 = "-";
                bindKeyword.Domain2 = "-";
                bindKeyword.Domain3 = "-";
                bindKeyword.Domain4 = "-";
                bindKeyword.Domain5 = "-";
            }
        }


        #region 排名查询操作

        /// <summary>
        /// 切换选择任务
        /// </summary>
        /// <param name="task"></param>
        public void ChangeTask(TaskEntity task)
        {
            // InitValue must run first because the calls after it read _task, which it sets.
            InitValue(task);
            RefreshKeywordsSource(task);
            RefreshKeywordCount();
            RefreshSpeedCount(task);
            DoWithControlEnable(task);
        }

        private void InitValue(TaskEntity task)
        {
            _task = task;
            // Region and AreaCode are taken from the task's city settings, and the display device
            // is PC only when Device equals 1.
            Region = task.TaskCity;
            Device = task.Device == 1 ? DisplayDevice.Pc : DisplayDevice.Mobile;
            AreaCode = task.TaskAreaCode;
        }

        public void ChangeRegion(string region)
        {
            // Changes only the task. Unlike ChangeCity, no control property is updated.
            _task.TaskRegion = region;
        }

        public void ChangeCity(string city, int areaCode)
        {
            _task.TaskCity = city;
            _task.TaskAreaCode = areaCode;
            Region = city;
            AreaCode = areaCode;
        }

        public void ChangeDevice(int device)
        {
            _task.Device = device;
            // Converts the raw value straight to DisplayDevice, while InitValue maps 1 to Pc and
            // any other value to Mobile.
            Device = (DisplayDevice)device;
        }
        public void ChangeDload(bool isAutoSave)
        {
            // A change to the auto-save setting is ignored while the task is running.
            if (_task.RunStatus != TaskRunStatus.Running)
                _task.IsAutoSave = isAutoSave;

        }
        public void ChangeLocal(int local)
        {
            _task.TaskLocal = local;
            // A local value of 1 sets AreaCode to -1, and any other value restores the task's
            // stored area code.
            if (local == 1)
            {
                AreaCode = -1;
            }
            else
            {
                AreaCode = _task.TaskAreaCode;
            }
        }
        /// <summary>
        /// 刷新关键词列表
        /// </summary>
        public void RefreshKeywordsSource(TaskEntity task)
        {
            SyncSource(task);
            // The lock serialises rebinding of the grid among callers of this method on different
            // threads. It is taken on the control's thread, so a caller waiting in Invoke never
            // holds it while the UI thread waits for it.
            RunMethod(() =>
            {
                lock (refreshLockObj)
                {
                    // BeginUpdate and EndUpdate wrap the rebinding so the grid redraws once
                    // instead of while the data source changes.
                    gridKeywordsInfo.BeginUpdate();
                    gridKeywordsInfo.DataSource = _datasource;
                    gridKeywordsInfo.EndUpdate();

                    // Repeat status is reset right after rebinding, while the lock is still held,
                    // so it works on the newly bound rows.
                    ResetKeywordsRepeatStatus();

                }
            }, this);
            RefreshGrid();
        }

        public void RefreshDomain(TaskEntity task)
        {
            if (task.Keywords != null)
            {
                task.Keywords.ForEach(word =>
                {
                    // Each keyword's position array is resized to the current domain count and
                    // filled with "-", so old positions from a different domain list are not kept.
                    word.Domains = new string[task.Domains.Count];
                    word.KeywordGetPosStatus = "-";
                    for (int i = 0; i < task.Domains.Count; i++)
                    {
                        word.Domains[i] = "-";
                    }
                    word.DicDomainPosition.Clear();
                    // Adds one "-" entry per domain name. Two domains with the same name would
                    // make Add throw, so domain names must be unique within a task.
                    task.Domains.ForEach(d => word.DicDomainPosition.Add(d.Domain, "-"));

                });
            }
            // Rebuilds rows and domain columns from the reset keywords, so the grid shows "-"
            // everywhere until positions are fetched again.
            RefreshKeywordsSource(task);
        }

        private void RefreshGrid()
        {
            RunMethod(() =>
            {
                try
                {

                    // Any exception from refreshing the grid data is caught and ignored, so a
                    // failed refresh leaves the grid showing its previous state.
                    grvKeywords.RefreshData();
                }
                catch { }
            }, this);
        }

        /// <summary>
        /// 刷新关键词数量
        /// </summary>
        public void RefreshKeywordCount()
        {
            RunMethod(() =>
            {
                // The label shows "selected/total", for example "3/20", and is hidden when the
                // grid has no rows.
                if (grvKeywords.RowCount == 0)
                {
                    labKeywordCount.Visible = false;
                }
                else
                {
                    labKeywordCount.Visible = true;
                    labKeywordCount.Text = string.Format("{0}/{1}", grvKeywords.SelectedRowsCount,
                                                         grvKeywords.RowCount);
                }
            }, this);
        }

        public void RefreshSpeedCount(TaskEntity task, int completeCount, int totalCount)
        {
            RunMethod(() =>
            {

            }, this);
        }
        private void RefreshSpeedCount(string message)
        {
            RunMethod(() =>
            {

            }, this);
        }
        private void RefreshSpeedCount(TaskEntity task)
        {
            // Speed counts are shown only when this exact task object has a position manager in
            // _positionManagers.
            if (_positionManagers.ContainsKey(task))
            {
                var taskManager = _positionManagers[task];
                RefreshSpeedCount(null, taskManager.CompletedKeywordCount, taskManager.TotalKeywordCount);
            }

        }
        #endregion

        #region 右键菜单事件

        /// <summary>
        /// 复制关键词
        /// </summary>
        /// <param name="keywords"></param>
        private void CopyKeywords(IEnumerable<GridBindKeyword> keywords)
        {
            // Null or empty input does nothing. Otherwise each keyword is put on its own line,
            // with a line break after the last one too, and any clipboard failure is ignored here.
            if (keywords != null && keywords.Count() > 0)
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (GridBindKeyword item in keywords)
                    {
                        sb.AppendFormat("{0}{1}", item.Keyword, Environment.NewLine);
                    }
                    CopyToClipboard(sb.ToString());
                }
                catch
                {

                }
            }
        }

        private void CopyToClipboard(string content)
        {
            try
            {
                // Asks WinForms to keep the text on the clipboard after the program exits, with up
                // to 3 internal retries 500 ms apart.
                Clipboard.SetDataObject(content, true, 3, 500);
                retryCopyTime = 1;
            }
            catch (Exception ex)
            {
                // After a failure the whole call is repeated while retryCopyTime is at most 3.
                // Starting from 1, there are calls at counts 1, 2, 3 and 4, and the fourth failure
                // resets the counter and rethrows. Empty content is never retried.
                if (retryCopyTime <= 3 && !string.IsNullOrEmpty(content))
                {
                    retryCopyTime++;
                    CopyToClipboard(content);
                }
                else
                {
                    // The counter is reset before the rethrow, as it is after a success, so the
                    // next copy gets the full set of retries again.
                    retryCopyTime = 1;
                    throw ex;
                }
            }
        }
        #endregion
    }
}
