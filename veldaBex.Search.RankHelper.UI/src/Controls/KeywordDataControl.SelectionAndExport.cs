/*
 * Decides which keyword rows to remove as duplicates, reads grid selections, and turns grid rows
 * into DataTables for CSV export, all through the grvKeywords grid view. Duplicate removal runs
 * the chosen filter types in order, each on the rows left by the one before, and can then keep one
 * row per keyword text. Export builds a DataTable from a column template, either from visible grid
 * columns or from a backup template, and fills each cell from the bound GridBindKeyword or the
 * grid's display text. The task status handler refreshes the grid for the current task and, on
 * completion, may auto-save before passing the result on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using veldaBex.Search.RankHelper.Entity;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using veldaBex.Search.RankHelper.UI.Comm;
using VeldaBex.Concert.Common.UI;
using System.IO;
using veldaBex.Search.RankHelper.UI.Controls.PopupControls;
using veldaBex.Search.RankHelper.Business;
using System.Collections;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.RankHelper.Management;
using DevExpress.XtraGrid.Views.Base;
using window = System.Windows.Forms.Control;
using System.Runtime.InteropServices;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// 根据匹配方式筛选需要删除的关键词
        /// </summary>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByMatchType(IEnumerable<GridBindKeyword> source)
        {
            // A null source yields an empty result, so callers can enumerate the return value
            // without checking it.
            if (source == null)
                return new GridBindKeyword[] { };

            // Collects rows across all three passes, and each later pass filters source against
            // this growing list.
            List<GridBindKeyword> keywordsToRemove = new List<GridBindKeyword>();

            IEnumerable<GridBindKeyword> keywords = new GridBindKeyword[] { };
            // Three passes run in order, for match types 3, 2 and 1. In each pass, a keyword text
            // with several rows loses its rows of that type, but only if at least one row of
            // another type remains. Example: rows "x" with types 3, 2 and 1 lose type 3 in the
            // first pass and type 2 in the second. In the third pass, "x" has one row left, so the
            // type 1 row stays.
            if (source.Any())
            {
                //精确匹配 
                var groupbyResult = source.GroupBy(keyword => keyword.Keyword);
                foreach (var d in groupbyResult)
                {
                    if (d.Count() > 1)
                    {
                        keywords = d.Where(p => p.MatchType == 3);
                        // The Count check keeps a group whose rows all share this type. For
                        // example, two type 3 rows of "x" are both kept here.
                        if (keywords.Any() && keywords.Count() < d.Count())
                        {
                            keywordsToRemove.AddRange(keywords);
                        }
                    }
                }
                // Rows are matched by KeywordId, not by reference, so the next pass groups only
                // the rows not yet marked.
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }
            if (source.Any())
            {
                //短语匹配
                var groupbyResult = source.GroupBy(keyword => keyword.Keyword);
                foreach (var d in groupbyResult)
                {
                    if (d.Count() > 1)
                    {
                        keywords = d.Where(p => p.MatchType == 2);
                        if (keywords.Any() && keywords.Count() < d.Count())
                        {
                            keywordsToRemove.AddRange(keywords);
                        }
                    }
                }
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }
            if (source.Any())
            {
                //广泛匹配
                var groupbyResult = source.GroupBy(keyword => keyword.Keyword);
                foreach (var d in groupbyResult)
                {
                    if (d.Count() > 1)
                    {
                        keywords = d.Where(p => p.MatchType == 1);
                        if (keywords.Any() && keywords.Count() < d.Count())
                        {
                            keywordsToRemove.AddRange(keywords);
                        }
                    }
                }
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }

            return keywordsToRemove;
        }
        /// <summary>
        /// 移除关键词
        /// </summary>
        private void RemoveKeywords(DuplicateFilterTypeInfo[] types, bool isStayOnlyOne, IEnumerable<GridBindKeyword> source)
        {
            // Null or empty input ends the method, and the single-argument RemoveKeywords is not
            // called.
            if (source == null || !source.Any())
                return;
            // Only rows returned by GetDuplicateKeywords are considered. If it returns none, the
            // method ends before any filter runs.
            var duplicateKeywords = GetDuplicateKeywords(source);
            if (!duplicateKeywords.Any())
                return;
            List<GridBindKeyword> removeKeywords = new List<GridBindKeyword>(duplicateKeywords.Count());
            // Filters are applied in the order given in types. Each one sees only the rows the
            // earlier filters left, so changing the array order can change which rows survive.
            for (int i = 0; i < types.Length; i++)
            {
                var type = types[i];
                //获取要删除的重复关键词
                IEnumerable<GridBindKeyword> removeKeywordsFinal = new GridBindKeyword[] { };
                // A filter type not matched by any branch adds nothing and leaves the remaining
                // set unchanged.
                if (type.FilterType == DuplicateFilterType.VaildAndInValid)
                {
                    //有效重复
                    removeKeywordsFinal = GetKeywordsToRemoveByValid(duplicateKeywords);
                }
                else if (type.FilterType == DuplicateFilterType.PcQualityScore)
                {
                    //pc质量度
                    removeKeywordsFinal = GetKeywordsToRemoveByQualityScore(duplicateKeywords);
                }
                else if (type.FilterType == DuplicateFilterType.MobileQualityScore)
                {
                    //Mobile质量度
                    removeKeywordsFinal = GetKeywordsToRemoveByMQualityScore(duplicateKeywords);
                }
                else if (type.FilterType == DuplicateFilterType.MatchType)
                {
                    //匹配方式
                    removeKeywordsFinal = GetKeywordsToRemoveByMatchType(duplicateKeywords);
                }

                removeKeywords.AddRange(removeKeywordsFinal);
                // Rows just marked are removed by KeywordId, so the next filter type never sees
                // them again.
                duplicateKeywords = duplicateKeywords.Where(dk => !removeKeywordsFinal.Any(rk => rk.KeywordId == dk.KeywordId));
            }
            // With isStayOnlyOne, duplicates left after all filters are recomputed first. Then, in
            // each keyword-text group, every row whose KeywordId differs from the group's first
            // row is removed. Example: "x" with ids 5, 7 and 9 keeps 5 and removes 7 and 9.
            if (isStayOnlyOne && duplicateKeywords.Any())
            {
                //筛选剩余的
                duplicateKeywords = GetDuplicateKeywords(duplicateKeywords);
                List<GridBindKeyword> stayKeywords = new List<GridBindKeyword>();
                var groupbyResult = duplicateKeywords.GroupBy(dk => dk.Keyword);
                foreach (var group in groupbyResult)
                {
                    if (group.Count() > 1)
                    {
                        var keywords = group.Where(k => k.KeywordId != group.FirstOrDefault().KeywordId);
                        stayKeywords.AddRange(keywords);
                    }
                }
                removeKeywords.AddRange(stayKeywords);
                duplicateKeywords = duplicateKeywords.Where(dk => !stayKeywords.Any(k => k.KeywordId == dk.KeywordId));
            }

            // The single-argument RemoveKeywords overload receives every row collected by the
            // filters and by the keep-one step.
            RemoveKeywords(removeKeywords);
        }

        /// <summary>
        /// 获取选中的行
        /// </summary>
        private IEnumerable<GridBindKeyword> GetSelectedKeywords()
        {
            // GetSelectedRows returns row handles, and GetRow resolves each handle. A handle whose
            // row is not a GridBindKeyword adds a null entry because of the as cast.
            int[] rowIndexs = grvKeywords.GetSelectedRows();
            List<GridBindKeyword> selectedKeywordsList = new List<GridBindKeyword>(grvKeywords.SelectedRowsCount);
            foreach (var rowIndex in rowIndexs)
            {
                selectedKeywordsList.Add(grvKeywords.GetRow(rowIndex) as GridBindKeyword);
            }
            return selectedKeywordsList;
        }

        /// <summary>
        /// 获取所有的行
        /// </summary>
        private DataTable GetAllData(bool isAllColumn)
        {
            // When isAllColumn is true, only the structure of _backupTableTemplate is copied, not
            // its rows. Otherwise the template has one column per visible grid column. Either way,
            // non-domain cells are looked up by the DataColumn name, so those names must match
            // grid column Names.
            DataTable returnTable = isAllColumn ? _backupTableTemplate.Clone() : GetDatatableTemplate();
            // The loop walks handles 0 to RowCount-1, so rows come out in the grid's current
            // sorted and filtered order.
            for (int i = 0; i < grvKeywords.RowCount; i++)
            {
                var row = grvKeywords.GetRow(i) as GridBindKeyword;
                DataRow tmpRow = returnTable.NewRow();
                foreach (DataColumn column in returnTable.Columns)
                {
                    if (column.ColumnName.Contains("gcDomain"))
                    {
                        var caption = column.Caption;
                        // The domain key is the text between '[' and the closing ']' of the
                        // caption, which matches the "caption[domain]" shape built by
                        // GetDataColumn. Example: "Main[a.com]" looks up
                        // DicDomainPosition["a.com"].
                        tmpRow[column] = row.DicDomainPosition[caption.Substring(caption.IndexOf('[') + 1).TrimEnd(']')];
                    }
                    else if (column.ColumnName == "gcQualityScore" || column.ColumnName == "gcMQualityScore")
                    {
                        // The score column reads MQualityScore and the PC column reads
                        // QualityScore. Each score code maps to a symbol: 0 becomes "-", 11 to 13
                        // become one star, 21 and 22 become two stars, and 3 becomes three stars.
                        switch (column.ColumnName == "gcMQualityScore" ? row.MQualityScore : row.QualityScore)
                        {
                            case 0:
                                //未知
                                tmpRow[column] = "-";
                                break;
                            case 11:
                            case 12:
                            case 13:
                                tmpRow[column] = "★";
                                break;
                            case 21:
                            case 22:
                                tmpRow[column] = "★★";
                                break;
                            case 3:
                                tmpRow[column] = "★★★";
                                break;
                            default:
                                tmpRow[column] = new SolidBrush(Color.Black);
                                break;
                        }
                    }
                    else
                    {
                        // Other cells take the grid's formatted display text, so the export
                        // matches what the user sees. An empty text is written as "-".
                        var result = grvKeywords.GetRowCellDisplayText(i, grvKeywords.Columns.ColumnByName(column.ColumnName));
                        tmpRow[column] = string.IsNullOrEmpty(result) ? "-" : result;
                    }
                }
                returnTable.Rows.Add(tmpRow);
            }
            return returnTable;
        }

        /// <summary>
        /// 获取列表中选中的数据
        /// </summary>
        private DataTable GetSelectedData()
        {
            // Uses only the visible-column template, so hidden columns are never exported from a
            // selection.
            DataTable returnTable = GetDatatableTemplate();
            int[] rowIndexs = grvKeywords.GetSelectedRows();
            // Rows are added in the order GetSelectedRows returns their handles. The cell values
            // are built the same way as in GetAllData.
            foreach (var rowIndex in rowIndexs)
            {
                var row = grvKeywords.GetRow(rowIndex) as GridBindKeyword;
                DataRow tmpRow = returnTable.NewRow();
                foreach (DataColumn column in returnTable.Columns)
                {
                    if (column.ColumnName.Contains("gcDomain"))
                    {
                        var caption = column.Caption;
                        // Uses the same bracket parsing of the caption as GetAllData to get the
                        // domain key into DicDomainPosition.
                        tmpRow[column] = row.DicDomainPosition[caption.Substring(caption.IndexOf('[') + 1).TrimEnd(']')];
                    }
                    else if (column.ColumnName == "gcQualityScore" || column.ColumnName == "gcMQualityScore")
                    {
                        switch (column.ColumnName == "gcMQualityScore" ? row.MQualityScore : row.QualityScore)
                        {
                            case 0:
                                //未知
                                tmpRow[column] = "-";
                                break;
                            case 11:
                            case 12:
                            case 13:
                                tmpRow[column] = "★";
                                break;
                            case 21:
                            case 22:
                                tmpRow[column] = "★★";
                                break;
                            case 3:
                                tmpRow[column] = "★★★";
                                break;
                            default:
                                tmpRow[column] = new SolidBrush(Color.Black);
                                break;
                        }
                    }
                    else
                    {
                        var result = grvKeywords.GetRowCellDisplayText(rowIndex, grvKeywords.Columns.ColumnByName(column.ColumnName));
                        tmpRow[column] = string.IsNullOrEmpty(result) ? "-" : result;
                    }
                }
                returnTable.Rows.Add(tmpRow);
            }
            return returnTable;
        }

        /// <summary>
        /// 根据Pc质量度选择数据
        /// </summary>
        private void SelectRowByPCQuailty(int quality, bool select)
        {
            // Compares the raw score code exactly. For example, quality 11 matches only 11, not 12
            // or 13, even though all three export as one star.
            int count = grvKeywords.RowCount;
            for (int i = 0; i < count; i++)
            {
                var row = grvKeywords.GetRow(i) as GridBindKeyword;
                if (row.QualityScore == quality)
                {
                    // Only matching rows are selected or unselected, and other selections are left
                    // alone. Repeated calls therefore build up or trim a mixed selection.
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
        /// <summary>
        /// 根据Mobile质量度选择数据
        /// </summary>
        private void SelectRowByMobileQuailty(int quality, bool select)
        {
            int count = grvKeywords.RowCount;
            for (int i = 0; i < count; i++)
            {
                var row = grvKeywords.GetRow(i) as GridBindKeyword;
                // Same matching as the PC version, but it reads MQualityScore.
                if (row.MQualityScore == quality)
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
        /// <summary>
        /// 根据匹配方式选择数据
        /// </summary>
        private void SelectRowByMatchType(int matchType, bool select)
        {
            int count = grvKeywords.RowCount;
            for (int i = 0; i < count; i++)
            {
                var row = grvKeywords.GetRow(i) as GridBindKeyword;
                // Matches on the MatchType code alone, whatever the value of IsExactMatch.
                if (row.MatchType == matchType)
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
        /// <summary>
        /// 根据匹配方式选择数据
        /// </summary>
        private void SelectRowByMatchType(int matchType, int phraseType, bool select)
        {
            int count = grvKeywords.RowCount;
            for (int i = 0; i < count; i++)
            {
                var row = grvKeywords.GetRow(i) as GridBindKeyword;
                // Both MatchType and IsExactMatch must be equal, which lets callers tell apart
                // rows of one match type by their phrase flag.
                if (row.MatchType == matchType && row.IsExactMatch == phraseType)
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

        /// <summary>
        /// 导出关键词
        /// </summary>
        private void ExportKeywords(bool exportAllData)
        {
            // An empty data source shows a prompt and returns before any table is built.
            if (_datasource.Count() == 0)
            {
                SimpleMessageBox.Show(this, "当前任务下无关键词,请先导入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // For a selection export, GetSelectedData runs once here only to check that rows are
            // selected. It is called again below to build the table that is written.
            if (_datasource.Count() > 0 && !exportAllData)
            {
                var dataTable = GetSelectedData();
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    SimpleMessageBox.Show(this, "请选择要导出的关键词", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            DataTable dataTableFinal = null;
            if (exportAllData)
            {
                dataTableFinal = GetAllData(false);
            }
            else
            {
                dataTableFinal = GetSelectedData();
            }
            if (dataTableFinal != null && dataTableFinal.Rows.Count > 0)
            {
                // With no current task or no account cookie, the method returns without any
                // message and no file is written.
                if (_task == null ||
                    PhoenixAccountCookie.GetSingleAccountCookie() == null)
                    return;
                PhoenixAccountCookie account = PhoenixAccountCookie.GetSingleAccountCookie();
                // The file name is the account user name, the task name and a yyyyMMddHHmmss
                // timestamp, joined with underscores.
                string fileFriendName = string.Format("{0}_{1}_{2}", account == null ? string.Empty : account.BaiduAccount.UserName, _task.TaskName, DateTime.Now.ToString("yyyyMMddHHmmss"));
                RankHelperUIHelper.ExportToCsvFile(dataTableFinal,fileFriendName);
            }
        }


        /// <summary>
        /// Builds one column per visible grid column, in visible order, through GetDataColumn. The
        /// DataColumn names are the grid column Names, which GetAllData and GetSelectedData rely on
        /// for ColumnByName.
        /// </summary>
        public DataTable GetDatatableTemplate()
        {
            DataTable dtDatasource = new DataTable();
            for (int i = 0; i < grvKeywords.VisibleColumns.Count; i++)
            {
                dtDatasource.Columns.Add(GetDataColumn(grvKeywords.VisibleColumns[i]));
            }
            return dtDatasource;
        }

        /// <summary>
        /// 根据任务的域名获取表格模板
        /// </summary>
        public DataTable GetDatatableTemplateByTask(TaskEntity task)
        {
            // Non-domain columns are named by the grid column's FieldName here, not its Name as in
            // GetDatatableTemplate. Existing visible domain columns are skipped and rebuilt from
            // the task.
            DataTable resultTable = new DataTable();
            for (int i = 0; i < grvKeywords.VisibleColumns.Count; i++)
            {
                if (!grvKeywords.VisibleColumns[i].Name.Contains("gcDomain"))
                {
                    var column = grvKeywords.VisibleColumns[i];
                    resultTable.Columns.Add(new DataColumn()
                    {
                        ColumnName = column.FieldName,
                        Caption = column.Caption
                    });
                }
            }
            if (task != null && task.Domains != null)
            {
                // Only domains whose Type is 1 become columns. Example: alias "Shop" with domain
                // "shop.com" gives the name "gcDomainshop.com" and the caption "Shop[shop.com]",
                // the same bracket shape the export code parses.
                task.Domains.FindAll(d => d.Type == 1).ForEach(d =>
                {
                    resultTable.Columns.Add(new DataColumn()
                    {
                        ColumnName = string.Format("gcDomain{0}", d.Domain),
                        Caption = string.Format("{0}[{1}]", d.DomainAlias, d.Domain)
                    });
                });
            }

            return resultTable;
        }

        /// <summary>
        /// For domain columns, the caption becomes "caption[Tag]", which puts the domain text taken
        /// from the grid column's Tag inside the brackets. The export code uses that bracketed part
        /// as the dictionary key.
        /// </summary>
        private DataColumn GetDataColumn(GridColumn gridColumn)
        {
            return new DataColumn()
            {
                ColumnName = gridColumn.Name,
                Caption = gridColumn.Name.Contains("gcDomain") ? string.Format("{0}[{1}]", gridColumn.Caption, gridColumn.Tag.ToString()) : gridColumn.Caption
            };
        }

        /// <summary>
        /// 任务执行状态改变
        /// </summary>
        void Instance_TaskRunStatesChange(TaskEntity task, int totalCount = 0)
        {
            // Control enabling is updated for every task event, but the grid refresh below happens
            // only when both ID and AccountID match the task shown in this control.
            DoWithControlEnable(task);
            if (task.ID == _task.ID && task.AccountID == _task.AccountID)
            {
                // The refresh is handed to RunMethod together with this control, not called
                // directly from the event.
                RunMethod(new Action(() =>
                {
                    gridKeywordsInfo.Refresh();
                }), this);
            }
            if (task.RunStatus == TaskRunStatus.Completed)
            {
                #region 如果开启了自动入库,则执行自动入库操作
                // Auto-save for AutoSaveType 1 needs IsCount to be true, while AutoSaveType 0
                // saves on every completion. IsCount is then reset to false, so a type 1 task
                // saves again only after IsCount is set once more.
                if (task.IsAutoSave)
                {
                    //如果是监控收录
                    if (task.AutoSaveType == 1 && task.IsCount)
                    {
                        AutoSaveResult(task);
                    }
                    //如果是监控排名
                    if (task.AutoSaveType == 0)
                    {
                        AutoSaveResult(task);
                    }

                    task.IsCount = false;
                }
                #endregion
                // The completion handler gets the task and totalCount through RunMethod. It runs
                // on every completion, whether or not auto-save ran.
                RunMethod(new Action(() =>
                {
                    manager_GetPositionCompleted(task, totalCount);
                }), this);
            }
        }
    }
}
