/*
 * Provides the auto-position UI's shared static helpers: status colors, per-user backup folders
 * and their cleanup, grid export and import, message boxes and pop-up notifications. The color
 * methods map a status plus an error code to fixed background and foreground colors. The backup
 * paths are built under the application's base directory, and the clean methods delete from the
 * same folder trees by age. The export methods copy display text from a DevExpress GridView into
 * an all-string DataTable, ask for a target with a SaveFileDialog, and write through CsvWriter.
 * ReadCSVFile tries a tab separator before a comma, so it reads those tab-separated exports back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Alerter;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Hosting.APOModel;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Security;

namespace VeldaBex.Concert.AutoPosition.UI.Common
{
    public static class AutoPositionUIHelper
    {
        #region 背景Color

        /// <summary>
        /// 竞价上升,价格类
        /// </summary>
        public static readonly Color BackColorBidUp = Color.FromArgb(249, 119, 114);

        /// <summary>
        /// 竞价下降,价格类
        /// </summary>
        public static readonly Color BackColorBidDown = Color.FromArgb(57, 125, 48);

        /// <summary>
        /// 竞价正常,价格类
        /// </summary>
        public static readonly Color BackColorBidNomal = Color.White;

        /// <summary>
        /// 运行正常，状态类
        /// </summary>
        public static readonly Color BackColorRunStatusComplete = Color.FromArgb(57, 125, 48);

        /// <summary>
        /// 无展现位置,状态类
        /// </summary>
        public static readonly Color BackColorRunStatusNoPosition = Color.FromArgb(66, 176, 149);

        /// <summary>
        /// 无钱可扣，状态类
        /// </summary>
        public static readonly Color BackColorRunStatusNoBuget = Color.FromArgb(252, 125, 22);

        /// <summary>
        /// 网络中断或解除锁定，状态类
        /// </summary>
        public static readonly Color BackColorRunStatusNetBrokenOrWaitDeblock = Color.FromArgb(189, 62, 0);

        /// <summary>
        ///正常,状态类
        /// </summary>
        public static readonly Color BackColorRunStatusNomal = Color.White;

        /// <summary>
        /// Returned by GetAutoPositionStatusBackColor when no status rule matches; Color.Empty
        /// means no explicit color is set.
        /// </summary>
        public static readonly Color BackColorEmpty = Color.Empty;

        #endregion

        #region 字体颜色
        /// <summary>
        /// Foreground paired with the colored status backgrounds; GetAutoPositionStatusForeColor
        /// returns it for the same status and error-code cases.
        /// </summary>
        public static readonly Color ForeColorHighLight = Color.FromArgb(0xff, 0xfc, 0xc8);
        public static readonly Color ForeColorNomal = Color.Black;
        public static readonly Color ForeColorEmpty = Color.Empty;
        #endregion

        /// <summary>
        /// Picks a row background from the status and error code; any status or code not listed
        /// below falls through to BackColorEmpty.
        /// </summary>
        public static Color GetAutoPositionStatusBackColor(AutoPositionStatus status, int errorCode)
        {
            Color color = BackColorEmpty;
            switch (status)
            {
                case AutoPositionStatus.Crawling:
                case AutoPositionStatus.Published:
                    // For example, Published with NoImpression gives BackColorRunStatusNoPosition,
                    // Published with code 0 stays empty, and only Crawling with code 0 gets
                    // BackColorRunStatusComplete.
                    if (errorCode == ErrorDetailInfo.NoImpression)
                    {
                        color = BackColorRunStatusNoPosition;
                    }
                    else if (errorCode == ErrorDetailInfo.SuggestRank)
                    {
                        color = BackColorRunStatusComplete;
                    }
                    else if (errorCode == ErrorDetailInfo.OverTheMinLimited)
                    {
                        color = BackColorRunStatusComplete;
                    }
                    else if (errorCode == ErrorDetailInfo.AccountBudgetOut)
                    {
                        color = BackColorRunStatusNoBuget;
                    }
                    else if (errorCode == 0 && status == AutoPositionStatus.Crawling)
                    {
                        color = BackColorRunStatusComplete;
                    }

                    break;
                case AutoPositionStatus.Sending:
                case AutoPositionStatus.WaitForPublish:
                case AutoPositionStatus.WaitForEffectiveBid:
                    // In the waiting and sending states only UnableExpected is colored; every
                    // other code leaves the background empty.
                    if (errorCode == ErrorDetailInfo.UnableExpected)
                    {
                        color = BackColorRunStatusNetBrokenOrWaitDeblock;
                    }
                    break;
            }
            return color;
        }
        /// <summary>
        /// Mirrors the background method so that highlighted text appears only where a status
        /// background is set.
        /// </summary>
        public static Color GetAutoPositionStatusForeColor(AutoPositionStatus status, int errorCode)
        {
            Color color = ForeColorEmpty;
            switch (status)
            {
                case AutoPositionStatus.Crawling:
                case AutoPositionStatus.Published:
                    // This list also includes UnableExpected, which the background method does not
                    // color for these two statuses.
                    if (errorCode == ErrorDetailInfo.NoImpression ||
                        errorCode == ErrorDetailInfo.SuggestRank ||
                        errorCode == ErrorDetailInfo.OverTheMinLimited ||
                        errorCode == ErrorDetailInfo.AccountBudgetOut ||
                        (errorCode == 0 && status == AutoPositionStatus.Crawling) ||
                        errorCode == ErrorDetailInfo.UnableExpected)
                    {
                        color = ForeColorHighLight;
                    }
                    break;
                case AutoPositionStatus.Sending:
                case AutoPositionStatus.WaitForPublish:
                case AutoPositionStatus.WaitForEffectiveBid:
                    if (errorCode == ErrorDetailInfo.UnableExpected)
                    {
                        color = ForeColorHighLight;
                    }
                    break;
            }
            return color;
        }

        /// <summary>
        /// Builds backup\&lt;user name&gt;\&lt;taskName&gt;_&lt;taskId&gt;\&lt;yyyy-MM-dd&gt; under
        /// the application base directory, creating each level on the way. A null or empty taskName
        /// returns an empty string and creates nothing.
        /// </summary>
        public static string GetAutoBidBackupPath(string taskName, int taskId)
        {
            if(string.IsNullOrEmpty(taskName))
            {
                return string.Empty;
            }

            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "backup");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // The current user's name comes from SecurityService, so each signed-in user gets a
            // separate backup tree.
            path = Path.Combine(path, SecurityService.Default.CurrentUser.UserName);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // For example, taskName "Shoes" with taskId 12 gives the folder name "Shoes_12".
            path = Path.Combine(path, string.Concat(taskName, "_", taskId.ToString()));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // The last level is today's date, so each task gets one folder per day.
            path = Path.Combine(path, DateTime.Now.ToString("yyyy-MM-dd"));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }
        /// <summary>
        /// Returns only the per-user root, backup\&lt;user name&gt;, creating it if needed.
        /// </summary>
        public static string GetAutoBidBackupPath()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "backup");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = Path.Combine(path, SecurityService.Default.CurrentUser.UserName);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// Deletes old backup data in two passes: first whole folders three levels below backup by
        /// last write time, then any remaining file by last access time. All exceptions are
        /// swallowed, so a locked or missing item can end the pass early without an error.
        /// </summary>
        public static void CleanAutoBidBackupFiles(int remainDays)
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "backup");
                if (!Directory.Exists(path))
                {
                    return;
                }

                // The first level holds user folders; the second collects their children, which
                // for paths built by GetAutoBidBackupPath(taskName, taskId) are the task folders.
                var backupDirs = Directory.GetDirectories(path);
                List<string> menDirs = new List<string>();
                foreach (var dir in backupDirs)
                {
                    menDirs.AddRange(Directory.GetDirectories(dir));
                }

                List<string> taskDirs = new List<string>();
                foreach (var dir in menDirs)
                {
                    // The third level gathered here is, for those paths, the per-day folders.
                    taskDirs.AddRange(Directory.GetDirectories(dir));
                }

                // The cutoff is midnight (remainDays - 1) days ago; with remainDays 7 it is six
                // days before today, so the last seven calendar days are kept.
                DateTime cleanDate = DateTime.Today.AddDays(1 - remainDays);
                foreach (var dir in taskDirs)
                {
                    if (cleanDate > Directory.GetLastWriteTime(dir))
                    {
                        // Deletes recursively, including all files inside the folder.
                        Directory.Delete(dir, true);
                    }
                }

                DirectoryInfo dirInfo = new DirectoryInfo(path);
                // Searches the whole tree again, so it also reaches files outside the third level
                // and files in folders that were kept.
                var files = dirInfo.GetFiles("*.*", SearchOption.AllDirectories);
                foreach(var file in files)
                {
                    if(cleanDate>file.LastAccessTime)
                    {
                        File.Delete(file.FullName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the same cutoff rule to every file under Fenvitor\CrawlerLog. Errors are swallowed
        /// here too.
        /// </summary>
        public static void CleanCrawlErrorLogFiles(int remainDays)
        {
            try
            {
                // The path is rooted at the application base directory, just like the backup
                // folder.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fenvitor" + "\\" + "CrawlerLog");
                if (!Directory.Exists(path))
                {
                    return;
                }

                DirectoryInfo dirInfo = new DirectoryInfo(path);
                var files = dirInfo.GetFiles("*.*", SearchOption.AllDirectories);
                DateTime cleanDate = DateTime.Today.AddDays(1 - remainDays);
                foreach (var file in files)
                {
                    if (cleanDate > file.LastAccessTime)
                    {
                        File.Delete(file.FullName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the grid's visible columns, by field name and caption, into a DataTable of
        /// display text. It copies either every row or only the selected rows.
        /// </summary>
        public static DataTable GetExportedDataFromGridView(GridView gridView, bool exportUnSelectedRows)
        {
            DataTable source = new DataTable();
            foreach (GridColumn column in gridView.VisibleColumns)
            {
                DataColumn dataColumn = new DataColumn
                {
                    ColumnName = column.FieldName,
                    Caption = column.Caption
                };
                source.Columns.Add(dataColumn);
            }

            if (exportUnSelectedRows)
            {
                // Loop indexes 0 to RowCount-1 are passed straight to the view as row handles.
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    DataRow row = source.NewRow();
                    foreach (DataColumn dataColumn in source.Columns)
                    {
                        // Uses display text rather than the raw value, so the export shows the
                        // cells as formatted on screen; a null becomes an empty string.
                        object displayText = gridView.GetRowCellDisplayText(i, dataColumn.ColumnName);
                        row[dataColumn] = displayText ?? string.Empty;
                    }
                    source.Rows.Add(row);
                }
            }
            else
            {
                // Returns the handles of the selected rows; with no selection the table keeps its
                // columns but has no rows.
                int[] selectedRows = gridView.GetSelectedRows();
                foreach (int rowIndex in selectedRows)
                {
                    DataRow row = source.NewRow();
                    foreach (DataColumn dataColumn in source.Columns)
                    {
                        object displayText = gridView.GetRowCellDisplayText(rowIndex, dataColumn.ColumnName);
                        row[dataColumn] = displayText ?? string.Empty;
                    }
                    source.Rows.Add(row);
                }
            }
            return source;
        }

        /// <summary>
        /// Always overwrites an existing file and writes UTF-16 text. CsvWriter's default separator
        /// is a tab, so the output is tab-separated.
        /// </summary>
        public static void ExportCsvFile(DataTable source, string fileName)
        {
            CsvWriter writer = new CsvWriter();
            writer.Encode = Encoding.Unicode;
            writer.Write(source, fileName, true);
        }

        /// <summary>
        /// Exports every grid column except bool-typed ones, which act as the check column. With
        /// filterUnChecked set, it drops rows whose check cell is exactly false.
        /// </summary>
        public static DataTable GetDataFromGrid(GridView grv, bool filterUnChecked)
        {
            DataTable dt = new DataTable();
            GridColumn chkColumn = null;
            foreach (GridColumn col in grv.Columns)
            {
                if (col.ColumnType != typeof(bool))
                {
                    DataColumn newCol = new DataColumn();
                    newCol.ColumnName = col.FieldName;
                    newCol.Caption = col.Caption;
                    dt.Columns.Add(newCol);
                }
                else
                {
                    // If several bool columns exist, the last one in column order becomes the
                    // check column.
                    chkColumn = col;
                }
            }

            for (int i = 0; i < grv.RowCount; i++)
            {
                if (filterUnChecked && chkColumn != null)
                {
                    // Only a boxed false is skipped; null or any non-bool value keeps the row.
                    if (false.Equals(grv.GetRowCellValue(i, chkColumn)))
                    {
                        continue;
                    }
                }

                DataRow newRow = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    object value = grv.GetRowCellDisplayText(i, col.ColumnName);
                    newRow[col] = value == null ? string.Empty : value;
                }
                dt.Rows.Add(newRow);
            }
            return dt;
        }

        /// <summary>
        /// Optionally limits the export to the selected columns and to visible columns, and always
        /// leaves out filterColumn. Rows whose filterColumn cell is false are skipped.
        /// </summary>
        private static DataTable GetDataFromGrid(GridView grv, bool onlySelectedColumns,
            bool onlyVisibleColumns, GridColumn filterColumn)
        {
            List<GridColumn> selectedColumns = new List<GridColumn>();
            GridCell[] cells = grv.GetSelectedCells();
            bool filterCells = false;
            if (onlySelectedColumns && cells != null && cells.Any())
            {
                // The column set comes from the selected cells in the first selected cell's row,
                // which assumes the selection is a rectangle.
                selectedColumns.AddRange(grv.GetSelectedCells(cells.FirstOrDefault().RowHandle));
                filterCells = true;
            }

            DataTable dt = new DataTable();
            foreach (GridColumn col in grv.Columns)
            {
                if (filterCells && !selectedColumns.Contains(col))
                {
                    continue;
                }

                if (col == filterColumn)
                {
                    continue;
                }

                // With onlyVisibleColumns false, hidden columns are exported too.
                if (!onlyVisibleColumns || col.Visible)
                {
                    DataColumn newCol = new DataColumn();
                    newCol.ColumnName = col.FieldName;
                    newCol.Caption = col.Caption;
                    dt.Columns.Add(newCol);
                }
            }

            // The find (search box) filter is cleared while rows are read, so rows it was hiding
            // are exported, and it is reapplied afterwards.
            string filtertext = grv.FindFilterText;
            grv.ApplyFindFilter(string.Empty);

            for (int i = 0; i < grv.RowCount; i++)
            {
                if (filterColumn != null)
                {
                    if (false.Equals(grv.GetRowCellValue(i, filterColumn)))
                    {
                        continue;
                    }
                }

                DataRow newRow = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    object value = grv.GetRowCellDisplayText(i, col.ColumnName);
                    newRow[col] = value == null ? string.Empty : value;
                }
                dt.Rows.Add(newRow);
            }
            grv.ApplyFindFilter(filtertext);
            return dt;
        }

        /// <summary>
        /// Uses the two-flag overload with filterUnChecked false, so all rows are exported.
        /// </summary>
        public static void ExportToCsvFile(GridView grv, string fileName)
        {
            ExportToCsvFile(grv, fileName, false);
        }

        /// <summary>
        /// Shows a CSV save dialog with fileName as the default name; if the user cancels, nothing
        /// is written.
        /// </summary>
        public static void ExportToCsvFile(DataTable data, string fileName)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "CSV文件|*.csv";
                sfd.FileName = fileName;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    fileName = sfd.FileName;
                    ExportCsvFile(data, fileName);
                }
            }
        }

        /// <summary>
        /// After the dialog, the grid is read through the public GetDataFromGrid overload.
        /// </summary>
        public static void ExportToCsvFile(GridView grv, string fileName, bool filterUnChecked)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "CSV文件|*.csv";
                sfd.FileName = fileName;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    fileName = sfd.FileName;
                    ExportCsvFile(GetDataFromGrid(grv, filterUnChecked), fileName);
                }
            }
        }

        /// <summary>
        /// 导出Csv格式文件(传入参数的含义)
        /// </summary>
        /// <param name="grv">当前使用的GridView控件</param>
        /// <param name="fileName">保存的文件名</param>
        /// <param name="onlySelectedColumns">是否只输出被选择的列，当前是长方形规则区域</param>
        /// <param name="onlyVisibleColumns">是否只输出Visible = true的列</param>
        /// <param name="filterColumn">过滤列，一般指CheckedColumn</param>
        public static void ExportToCsvFile(GridView grv, string fileName,
            bool onlySelectedColumns, bool onlyVisibleColumns, GridColumn filterColumn)
        {
            // Uses the private GetDataFromGrid overload that handles column selection, visibility
            // and the filter column.
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "CSV文件|*.csv";
                sfd.FileName = fileName;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    fileName = sfd.FileName;
                    ExportCsvFile(GetDataFromGrid(grv, onlySelectedColumns, onlyVisibleColumns, filterColumn),
                        fileName);
                }
            }
        }

        /// <summary>
        /// Asks for a .txt target and writes the whole string as UTF-16, replacing any existing
        /// file.
        /// </summary>
        public static void ExportToNotePad(string source, string fileName)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "文本文件|*.txt";
                sfd.FileName = fileName;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    fileName = sfd.FileName;
                    FileWriter writer = new FileWriter();
                    writer.WriteToNotePad(source, fileName, true, Encoding.Unicode);
                }
            }
        }
        /// <summary>
        /// With showDialog false, the text is written directly to fileName with no prompt.
        /// </summary>
        public static void ExportToNotePad(string source, string fileName, bool showDialog)
        {
            if (showDialog)
            {
                ExportToNotePad(source, fileName);
            }
            else
            {
                FileWriter writer = new FileWriter();
                writer.WriteToNotePad(source, fileName, true, Encoding.Unicode);
            }
        }

        /// <summary>
        /// 读取CSV文件，返回DataTable
        /// </summary>
        public static DataTable ReadCSVFile(string filePath)
        {
            // Stays null for an empty file, so callers get null both for an empty file and for an
            // unreadable header.
            DataTable dt = null;
            IList<string> lineCollection = new List<string>();
            // Encoding.Default is used unless a byte order mark is found, so the UTF-16 files
            // written by ExportCsvFile are detected from their BOM.
            using (StreamReader sr = new StreamReader(filePath, Encoding.Default, true))
            {
                while (!sr.EndOfStream)
                {
                    lineCollection.Add(sr.ReadLine());
                }
            }

            if (lineCollection.Count > 0)
            {
                char[] delimiter = new char[] { '\t' }; //当解析成功之后,表示文件格式为Tab分隔符
                string[] cols = lineCollection[0].Split(delimiter, StringSplitOptions.None);
                // A header that splits into at most one field under tab is retried with a comma.
                if (cols.Count() <= 1)
                {
                    delimiter = new char[] { ',' };  //CSV文件分隔符
                    cols = lineCollection[0].Split(delimiter, StringSplitOptions.None);
                }
                // A header with one column under both separators is treated as unreadable.
                if (cols.Count() <= 1)
                {
                    return null;    // 都解析失败了返回空
                }

                InitDataTable(out dt, cols);
                // Removes the header line so only data lines remain.
                lineCollection.Remove(lineCollection[0]);// 数据行DataTable.Rows.Add()
                foreach (var line in lineCollection)
                {
                    // Each data line is split by CSVParser using the separator chosen for the
                    // header and added as one row.
                    dt.Rows.Add(veldaBex.Search.RankHelper.UI.Comm.CSVUtil.CSVParser(line, delimiter).ToArray());
                }
            }
            return dt;
        }

        /// <summary>
        /// 初始化DataTable的DataColumn信息
        /// </summary>
        private static void InitDataTable(out DataTable dt, string[] cols)
        {
            // Makes a column name from each header field and makes duplicate names unique.
            dt = new DataTable();
            foreach (var col in cols)
            {
                // Asterisks become spaces before trimming, so "*Name" becomes "Name".
                var colName = col.Replace('*', ' ').Trim();
                // Repeats get the first free numeric suffix: "Name", "Name", "Name" become "Name",
                // "Name1", "Name2".
                if (dt.Columns.Contains(colName)) //colName已经存在,换一个名称
                {
                    int rCount = 1;
                    while (dt.Columns.Contains(colName + rCount.ToString()))
                    {
                        rCount++;
                    }
                    colName += rCount;
                }
                dt.Columns.Add(new DataColumn(colName));
            }
        }

        /// <summary>
        /// 统一确认操作消息框
        /// </summary>
        /// <param name="message">确认操作弹出消息框文字</param>
        /// <returns>ture/false</returns>
        public static bool ConfirmOperation(IWin32Window owner, string message)
        {
            // Returns true only when the user presses Yes.
            DialogResult dialogResult = SimpleMessageBox.Show(owner, message,
                SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return dialogResult == DialogResult.Yes;
        }

        public static void ShowErrorMessage(IWin32Window owner, string message)
        {
            SimpleMessageBox.Show(owner, message,
                SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfomationMessage(IWin32Window owner, string message)
        {
            SimpleMessageBox.Show(owner, message,
                SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same Yes/No prompt as ConfirmOperation but returns the DialogResult itself.
        /// </summary>
        public static DialogResult ShowQuestion(IWin32Window owner, string message)
        { 
            DialogResult dialogResult = SimpleMessageBox.Show(owner, message,
                SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return dialogResult;
        }

        static AlertControl notifyCtrl;
        /// <summary>
        /// Created on first use and shared by all notifications afterwards; pop-ups close after
        /// 10000 ms, and at most two are shown at once.
        /// </summary>
        static AlertControl NotifyCtrl
        {
            get
            {
                if (notifyCtrl == null)
                {
                    notifyCtrl = new AlertControl();
                    notifyCtrl.ShowPinButton = false;
                    notifyCtrl.AutoFormDelay = 10000;
                    notifyCtrl.FormMaxCount = 2;
                    notifyCtrl.AllowHotTrack = false;
                    notifyCtrl.AutoHeight = true;
                }
                return notifyCtrl;
            }
        }
        /// <summary>
        /// Shows a pop-up alert anchored to owner, and does nothing if owner is null or being
        /// disposed.
        /// </summary>
        public static void ShowNotify(Form owner, string caption, string text, Image icon)
        {
            AlertInfo info = new AlertInfo(caption, text, icon);

            Action<Form, AlertInfo> method = (f, i) =>
            {
                // Checks again inside the delegate, because with Invoke the form can be disposed
                // before the call runs.
                if (f != null && !f.Disposing && !f.IsDisposed)
                {
                    NotifyCtrl.Show(f, i);
                }
            };

            if (owner != null && !owner.Disposing && !owner.IsDisposed)
            {
                // Calls from a worker thread are marshalled onto the form's UI thread, which also
                // keeps the shared AlertControl on that thread.
                if (owner.InvokeRequired)
                {
                    owner.Invoke(method, owner, info);
                }
                else
                {
                    method(owner, info);
                }
            }
        }
        static Action<Form, AlertInfo> fx;
    }
}
