/*
 * Shows one task's keywords in a grid and, for the focused keyword, a rank chart and a vertical
 * grid of rank reports for the device type picked in the combo box. ShowTaskKeywordReportWindow is
 * expected to set the task before the form loads, because OnLoad reads its name and keywords.
 * Moving focus in the keyword grid fetches that keyword's reports through RankHelperBusiness and
 * caches them in RankTaskReports. Changing the device rebuilds the view from that cache without
 * fetching again. BuildChartVGrid filters the reports by device, turns each timestamp into one
 * point, and pads the chart to the 24 hours of today. UI updates from other threads pass through
 * RunMethod.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.RankHelper.Management;
using VeldaBex.Threading;
using veldaBex.Search.RankHelper.Entity;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Veldabex.Crawler;
using veldaBex.Search.RankHelper.Business;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VeldaBex.Search.Presentation.Controls;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid;

namespace veldaBex.Search.RankHelper.UI.Controls.TaskReportControls
{
    public partial class TaskKeywordReportWindow : XtraForm
    {
        /// <summary>
        /// The getter reads the view's source. The setter binds the new value on the UI thread and
        /// then releases the source that was bound before.
        /// </summary>
        public object DataSource
        {
            get
            {
                return grvKeywords.DataSource;
            }
            set
            {
                // RunMethod does nothing until the form has a window handle, so a value assigned
                // before then is dropped without any error.
                RunMethod(
                    new Action(
                        () =>
                        {
                            // The old source is captured first and emptied only after the grid is
                            // bound to the new value, so the rows being cleared are no longer on
                            // display.
                            object keywordsDataSource = gridKeywordsInfo.DataSource;
                            gridKeywordsInfo.DataSource = value;

                            if (keywordsDataSource != null)
                            {
                                // A DataTable is also IDisposable, so for a table both branches
                                // run: its rows are cleared and then it is disposed.
                                if (keywordsDataSource is DataTable)
                                {
                                    (keywordsDataSource as DataTable).Rows.Clear();
                                }

                                if (keywordsDataSource is IDisposable)
                                {
                                    (keywordsDataSource as IDisposable).Dispose();
                                }
                            }
                        }),
                this);
            }
        }

        public string TaskName
        {
            get
            {
                return lblTaskName.Text;
            }
            set
            {
                lblTaskName.Text = value;
            }
        }

        /// <summary>
        /// Returns the Value of the selected item, which is 1 or 2 as added by InitDeviceType. It
        /// returns -1 when the combo has no items, which happens when InitDeviceType ran without a
        /// task.
        /// </summary>
        public int DeviceType
        {
            get
            {
                if (comboBoxEditDeviceType.Properties.Items.Count > 0)
                {
                    return (int)(comboBoxEditDeviceType.SelectedItem as DevExpress.XtraEditors.Controls.CheckedListBoxItem).Value;
                }
                else
                {
                    return -1;
                }
            }
        }

        private TaskEntity _task = null;
        /// <summary>
        /// Holds the reports for the focused keyword. Each focus change replaces it, and each
        /// device change reuses it.
        /// </summary>
        List<RankTaskReport> RankTaskReports = new List<RankTaskReport>();

        public TaskKeywordReportWindow()
        {
            InitializeComponent();
            this.Icon = veldaBex.Search.RankHelper.UI.Resource.RankHelper;
            grvKeywords.FocusedRowChanged += grvKeywords_FocusedRowChanged;

            // Draws the two quality score columns as coloured stars. int.TryParse writes 0 when
            // parsing fails, so text that cannot be parsed reaches the default branch and draws
            // "-" in black. The int.MinValue guard skips drawing only when the text parses to
            // int.MinValue itself.
            grvKeywords.CustomDrawCell += (object sender, RowCellCustomDrawEventArgs e) =>
            {
                DevGridView grid = sender as DevGridView;

                if(e.RowHandle >= 0)
                {
                    if(e.Column.FieldName == "QualityScore" || 
                        e.Column.FieldName == "MQualityScore")
                    {
                        int eachValue = int.MinValue;
                        int.TryParse(grid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString(), out eachValue);

                        if(eachValue != int.MinValue)
                        {
                            string starStr = "-";
                            Brush starColor = null;

                            // Maps the parsed value to stars and a colour: 11 gives one gray star,
                            // 12 one yellow, 13 one green, 21 two yellow, 22 two green, and 3
                            // three yellow. Any other value keeps "-" in black. For example, 22
                            // draws "★★" in green.
                            switch(eachValue)
                            {
                                case 11:
                                    {
                                        starStr = "★";
                                        starColor = new SolidBrush(Color.Gray);
                                        break;
                                    }
                                case 12:
                                    {
                                        starStr = "★";
                                        starColor = new SolidBrush(Color.Yellow);
                                        break;
                                    }
                                case 13:
                                    {
                                        starStr = "★";
                                        starColor = new SolidBrush(Color.Green);
                                        break;
                                    }
                                case 21:
                                    {
                                        starStr = "★★";
                                        starColor = new SolidBrush(Color.Yellow);
                                        break;
                                    }
                                case 22:
                                    {
                                        starStr = "★★";
                                        starColor = new SolidBrush(Color.Green);
                                        break;
                                    }
                                case 3:
                                    {
                                        starStr = "★★★";
                                        starColor = new SolidBrush(Color.Yellow);
                                        break;
                                    }
                                default:
                                    {
                                        starColor = new SolidBrush(Color.Black);
                                        break;
                                    }
                            }

                            // The text is drawn at the cell's top-left corner and ignores the
                            // column's alignment.
                            e.Graphics.DrawString(starStr,
                                e.Appearance.Font,
                                starColor,
                                new PointF(e.Bounds.X, e.Bounds.Y));
                        }

                        // Handled is set for every data row in these columns, even when nothing
                        // was drawn, so the grid never paints the raw number.
                        e.Handled = true;
                    }
                }
            };
        }

        /// <summary>
        /// The handler is attached after InitDeviceType sets the first selection, so that selection
        /// does not trigger a rebuild.
        /// </summary>
        public void ShowTaskKeywordReportWindow(TaskEntity task)
        {
            _task = task;
            InitDeviceType();
            comboBoxEditDeviceType.SelectedIndexChanged += (object s, EventArgs e) =>
                {
                    // Rebuilds from the cached reports only. If no keyword has been focused yet,
                    // it does nothing.
                    if (RankTaskReports != null && RankTaskReports.Count > 0)
                    {
                        BuildChartVGrid(RankTaskReports);
                    }
                };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The loading indicator stays visible until the worker's completion callback hides it.
            LoadingCircleDriver circleDriver = LoadingCircleDriver.GetLoadingCircle(this);
            circleDriver.SetLoadingText("加载中…");
            circleDriver.ShowLoading();

            ThreadWorker.Start(
                () =>
                {
                    // The worker thread marshals back to the UI thread here. The DataSource setter
                    // goes through RunMethod as well, and on the UI thread that call runs its
                    // action directly.
                    RunMethod(new Action(() =>
                    {
                        TaskName = _task.TaskName;
                        DataSource = _task.Keywords;
                    }), this);                        
                },
                (ThreadWorkerCompletedEventArg args) =>
                {
                    circleDriver.HideLoading();
                }
            );
        }

        /// <summary>
        /// Negative handles are skipped because they do not point to a data row. The reports are
        /// fetched on the UI thread.
        /// </summary>
        private void grvKeywords_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0)
                return;

            // This empties the old list object before the variable is pointed at the newly
            // returned list.
            RankTaskReports.Clear();

            KeywordEntity keyword = grvKeywords.GetRow(e.FocusedRowHandle) as KeywordEntity;

            // This relies on the grid's rows being KeywordEntity objects. Any other row type makes
            // keyword null.
            RankTaskReports = RankHelperBusiness.Default.GetTaskKeywordReports(keyword.TaskID, keyword.ID, keyword.AccountId);

            BuildChartVGrid(RankTaskReports);
        }

        /// <summary>
        /// Draws the Position and CurrentBid cells of the vertical grid by hand, and CurrentBid
        /// gets a "￥" prefix. The Date row falls through to default drawing with its "HH:mm"
        /// format. A record that is not a KeywordPositionInfo resets the grid to an empty list.
        /// </summary>
        private void vgridKeywordRankInfo_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {            
            if (e.RecordIndex >= 0)
            {
                KeywordRankComparisonChart.KeywordPositionInfo info = vgridKeywordRankInfo.GetRecordObject(e.RecordIndex) as KeywordRankComparisonChart.KeywordPositionInfo;
                if (info == null)
                {
                    vgridKeywordRankInfo.DataSource = new List<KeywordRankComparisonChart.KeywordPositionInfo>();
                    return;
                }

                switch (e.Row.Properties.FieldName)
                {
                    case "Position":
                        {
                            e.Graphics.DrawString(info.PositionStr,
                                        e.Appearance.Font,
                                        new SolidBrush(Color.Black),
                                        new PointF(e.Bounds.X, e.Bounds.Y + 2));

                            e.Handled = true;
                            break;
                        }
                    case "CurrentBid":
                        {
                            e.Graphics.DrawString(string.Format("￥{0}", info.CurrentBid),
                                        e.Appearance.Font,
                                        new SolidBrush(Color.Black),
                                        new PointF(e.Bounds.X, e.Bounds.Y + 2));

                            e.Handled = true;
                            break;
                        }                       
                    default: break;
                }
            }
        }

        /// <summary>
        /// Device 1 uses Price and any other device uses MPrice, rounded to two decimals. For
        /// example, a Price of 1.236 gives 1.24. A null report gives 0.
        /// </summary>
        private double GetBidByDeviceType(RankTaskReport keyword)
        {
            return keyword == null ? 0 : (Math.Round((double)(keyword.Device == 1 ? keyword.Price : keyword.MPrice), 2));
        }

        /// <summary>
        /// Reduces the reports that share one timestamp to a single best position string. "顶部" and
        /// "底部" are two characters long, so the number starts at index 2, while "左" and "右" are one
        /// character. int.Parse throws if the rest of the string is not a number.
        /// </summary>
        private string GetMaxPositionStr(List<RankTaskReport> keywords)
        {
            string maxPositionStr = string.Empty;

            List<RankTaskReport> topPromoitions = keywords.Where(value => value.Position.StartsWith("顶部")).ToList();
            List<RankTaskReport> leftPromoitions = keywords.Where(value => value.Position.StartsWith("左")).ToList();
            List<RankTaskReport> rightPromoitions = keywords.Where(value => value.Position.StartsWith("右")).ToList();
            List<RankTaskReport> bottomPromotions = keywords.Where(value => value.Position.StartsWith("底部")).ToList();
            List<RankTaskReport> notShowPromotions = keywords.Where(value => value.Position.StartsWith("无展示")).ToList();
            List<RankTaskReport> failedPromotions = keywords.Where(value => value.Position.StartsWith("获取排名失败")).ToList();

            Dictionary<string, int> maxPositions = new Dictionary<string, int>();
            if (topPromoitions != null && topPromoitions.Count > 0)
            {
                maxPositions.Add("顶部", topPromoitions.Select(top => int.Parse(top.Position.Substring(2))).Min());
            }

            if (bottomPromotions != null && bottomPromotions.Count > 0)
            {
                maxPositions.Add("底部", bottomPromotions.Select(right => int.Parse(right.Position.Substring(2))).Min());
            }

            if (leftPromoitions != null && leftPromoitions.Count > 0)
            {
                maxPositions.Add("左", leftPromoitions.Select(promotion => int.Parse(promotion.Position.Substring(1))).Min());
            }

            // The smallest number among the "顶部", "底部" and "左" entries wins. For example, "顶部3"
            // and "左1" give "左1". Entries starting with "右", then "无展示", then "获取排名失败" are used
            // only when no earlier group matched. If none match, the result is an empty string.
            if (maxPositions.Count > 0)
            {
                int maxPosition = maxPositions.Min(p => p.Value);

                KeyValuePair<string, int> data = maxPositions.FirstOrDefault(p => p.Value == maxPosition);

                return string.Format("{0}{1}", data.Key, data.Value);
            }
            else
                if (rightPromoitions != null && rightPromoitions.Count > 0)
                {
                    return string.Format("右{0}", rightPromoitions.Select(right => int.Parse(right.Position.Substring(1))).Min());
                }
                else
                    if (notShowPromotions != null && notShowPromotions.Count > 0)
                    {
                        return string.Format("无展示");
                    }
                    else
                        if (failedPromotions != null && failedPromotions.Count > 0)
                        {
                            return string.Format("获取排名失败");
                        }

            return maxPositionStr;
        }

        /// <summary>
        /// Keeps the reports for the selected device and groups them by exact Date. Each group
        /// becomes one point, using the bid of its first report and its best position string. The
        /// points are then sorted by time.
        /// </summary>
        private void BuildChartVGrid(List<RankTaskReport> RankTaskReports)
        {
            List<KeywordRankComparisonChart.KeywordPositionInfo> KeywordRankInfos = new List<KeywordRankComparisonChart.KeywordPositionInfo>();
            List<RankTaskReport> KeywordPosition = new List<RankTaskReport>();
            KeywordPosition = RankTaskReports.FindAll(k => Equals(k.Device, DeviceType));

            KeywordRankInfos = KeywordPosition.GroupBy(p => p.Date).Select(PositionsByDate =>
            {
                return new KeywordRankComparisonChart.KeywordPositionInfo
                 (
                PositionsByDate.Key,
                GetBidByDeviceType(PositionsByDate.ToList().FirstOrDefault()),
                GetMaxPositionStr(PositionsByDate.ToList())
                 );
            }).ToList();

            //按升序排序
            KeywordRankInfos = KeywordRankInfos.OrderBy(item => item.Date).ToList();

            // Covers today from 00:00 to 23:59:59, so the loop runs 24 hourly steps.
            DateTime toDay = DateTime.Now.Date;
            DateTime endDay = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

            List<KeywordRankComparisonChart.KeywordPositionInfo> currentHourInfos = new List<KeywordRankComparisonChart.KeywordPositionInfo>();
            if (KeywordRankInfos != null && KeywordRankInfos.Count > 0)
            {
                // Reports are matched to an hour by hour of day only, so reports from other days
                // with the same hour land in today's slot. If an hour has no report at minute 00,
                // a zero entry at the start of the hour is added before the real ones. For
                // example, reports at 09:15 and 09:45 give 09:00 (zero), 09:15 and 09:45. An hour
                // with no reports gets only the zero entry.
                for (DateTime currentHourTime = toDay; currentHourTime <= endDay; currentHourTime = currentHourTime.AddHours(1))
                {
                    int beginHour = int.Parse(currentHourTime.ToString("HH"));

                    List<KeywordRankComparisonChart.KeywordPositionInfo> hourlyInfo = KeywordRankInfos.FindAll(k => int.Parse(k.Date.ToString("HH")) == beginHour);

                    if (hourlyInfo != null && hourlyInfo.Count > 0)
                    {
                        List<KeywordRankComparisonChart.KeywordPositionInfo> firstHourInfo = hourlyInfo.FindAll(k => int.Parse(k.Date.ToString("mm")) == 00);

                        if (firstHourInfo == null || firstHourInfo.Count == 0)
                        {
                            currentHourInfos.Add(new KeywordRankComparisonChart.KeywordPositionInfo(currentHourTime, 0, 0));
                        }

                        currentHourInfos.AddRange(hourlyInfo);
                    }
                    else
                    {
                        currentHourInfos.Add(new KeywordRankComparisonChart.KeywordPositionInfo(currentHourTime, 0, 0));
                    }
                }
            }

            // The chart receives the padded hourly list, which is empty when no reports match the
            // device. The vertical grid receives the unpadded, sorted points.
            keywordRankComparisonChart.ShowKeywordPositionInfo(currentHourInfos);

            vgridKeywordRankInfo.DataSource = KeywordRankInfos;
        }

        /// <summary>
        /// Adds the items with Values 1 and 2. A task whose Device is 2 selects the second item,
        /// and any other value selects the first. Each call adds both items again.
        /// </summary>
        private void InitDeviceType()
        {
            if (_task != null)
            {
                int startIndex = 0;
                comboBoxEditDeviceType.Properties.Items.Add(new CheckedListBoxItem() { Description = "计算机", Value = 1 });
                comboBoxEditDeviceType.Properties.Items.Add(new CheckedListBoxItem() { Description = "移动设备", Value = 2 });

                if (_task.Device == 2)
                {
                    startIndex = 1;
                }

                comboBoxEditDeviceType.SelectedIndex = startIndex;
            }
        }

        #region 跨线程更新界面操作方法

        /// <summary>
        /// The check for a handle means calls made before the form has a handle are dropped.
        /// InvokeRequired is tested on this form, but Invoke runs on the control passed in, which
        /// is this form at every call shown. An InvalidOperationException is swallowed, so the
        /// update is lost rather than passed to the caller.
        /// </summary>
        private void RunMethod(Action action, Control control)
        {
            if (IsHandleCreated)
            {
                try
                {
                    if (InvokeRequired)
                        control.Invoke(action);
                    else
                        action();
                }
                catch (InvalidOperationException) { }
            }
        }

        #endregion
    }
}
