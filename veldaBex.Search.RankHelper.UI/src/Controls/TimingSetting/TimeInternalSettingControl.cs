/*
 * Shows a week-by-hour grid of selectable time points and converts it to and from lists of
 * RankWeekSchedule. The constructor builds a row of 24 arrow pictures across the top and one
 * WeekDayPeriodControl row per WeekDay value, with the Default row placed last;
 * picSelectTimePointList and weekDayControlList keep them in index order. Clicking an arrow
 * toggles that point in every row, while each row reports its own changes back through
 * DatePointCheckChange so the arrow above shows whether all rows hold that point. The link labels
 * apply whole-grid presets, and ShowTimeInternalSettingData and GetWeekSchedules load and read the
 * selections.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using veldaBex.Search.RankHelper.Entity;
using System.Linq;
using veldaBex.Search.RankHelper.UI.Properties;

namespace veldaBex.Search.RankHelper.UI.Controls.TimingSetting
{
    public partial class TimeInternalSettingControl : UserControl
    {
        public TimeInternalSettingControl()
        {
            InitializeComponent();
            InitPicSelectTimePoint();
            InitWeekDaysControl();
        }

        #region 字段或属性
        /// <summary>
        /// Preset chosen by the link labels; Empty is the starting value and does nothing when
        /// performed.
        /// </summary>
        public enum DatePointSelectType
        {
            Empty,
            AllTime,
            WorkTime,
            WeekendTime,
            Reset,
        }
        /// <summary>
        /// Arrow index i stands for time point i in every row, and each picture's Tag holds its
        /// bool "selected in all rows" state.
        /// </summary>
        private List<PictureBox> picSelectTimePointList = new List<PictureBox>();
        private List<WeekDayPeriodControl> weekDayControlList = new List<WeekDayPeriodControl>();
        /// <summary>
        /// Last task shown, kept so the Reset preset can load its saved periods again.
        /// </summary>
        private TaskEntity _task = null;
        private DatePointSelectType _datePointSelectType = DatePointSelectType.Empty;
        #endregion

        #region 方法

        /// <summary>
        /// 显示时间段设置(至图形区域)
        /// </summary>
        /// <param name="task"></param>
        public void ShowTimeInternalSettingData(TaskEntity task)
        {
            _task = task;
            if (task != null && task.RankSchedule != null)
            {
                List<RankWeekSchedule> weekSchedules = task.RankSchedule.WeekDayPeriods;
                // With no saved periods nothing is selected and the arrows are left as they are.
                if (weekSchedules == null || weekSchedules.Count == 0)
                {
                    return;
                }
                // Each row gets the saved entry with the same WeekDay; points are only added and
                // existing selections are not cleared here, which is why Reset clears every row
                // before calling this.
                weekDayControlList.ForEach(w =>
                {
                    RankWeekSchedule curWeekDayEntity = weekSchedules.FirstOrDefault(week => week.Week == w.GetCurWeekDay());
                    if (curWeekDayEntity != null && curWeekDayEntity.TimeSchedulePoints != null && curWeekDayEntity.TimeSchedulePoints.Count > 0)
                    {
                        curWeekDayEntity.TimeSchedulePoints.ForEach(p =>
                        {
                            // Start and end are both inclusive: a period with StartPoint 8 and
                            // EndPoint 10 selects points 8, 9 and 10.
                            for (int i = p.StartPoint; i <= p.EndPoint; i++)
                            {
                                w.SelectSinglePoint(i, true);
                            }
                        });
                    }
                });
                //图形区上边：把全选择区同步设置一下
                for (int index = 0; index < picSelectTimePointList.Count; index++)
                {
                    // Recomputes every arrow after loading, so a point saved in all rows shows as
                    // fully selected.
                    DatePointCheckChange(index);
                }
            }
        }

        /// <summary>
        /// 获得时间段设置实体集合
        /// </summary>
        /// <returns></returns>
        public List<RankWeekSchedule> GetWeekSchedules()
        {
            List<RankWeekSchedule> schedules = new List<RankWeekSchedule>();
            // Produces one entry per row, in row order, including the Default row and rows with no
            // points selected.
            weekDayControlList.ForEach(w =>
            {
                RankWeekSchedule curEntity = new RankWeekSchedule();
                curEntity.Week = w.GetCurWeekDay();
                curEntity.TimeSchedulePoints = w.GetScheduleTimePoints();
                schedules.Add(curEntity);
            });
            return schedules;
        }


        /// <summary>
        /// 初始化24个图片按钮"全选"
        /// </summary>
        private void InitPicSelectTimePoint()
        {
            // Extra horizontal offset that grows at the start of each new group of six arrows.
            int srpace = 0;
            for (int i = 0; i < 24; i++)
            {
                PictureBox pic = new PictureBox();
                pic.Image = Resource.Timer_ArrowDown_UnSelectAll;
                pic.Cursor = System.Windows.Forms.Cursors.Hand;
                // Tag starts false, matching the unselected image.
                pic.Tag = false;
                //添加单击事件
                pic.Click += new EventHandler(PicSelectTimePoint_Click);
                pic.MouseHover += new EventHandler(PicSelectTimePoint_MouseHover);
                pic.MouseLeave += new EventHandler(PicSelectTimePoint_MouseLeave);
                Panel timePanel = new Panel();
                timePanel.Size = new System.Drawing.Size(18, 18);
                timePanel.Controls.Add(pic);
                // The first arrow is skipped so the gap appears only between groups.
                if (i % 6 == 0 && picSelectTimePointList.Count > 0)
                {
                    srpace = srpace + 10;
                }
                // Each arrow sits 20 pixels after the previous one plus 10 more per finished group
                // of six: arrow 5 is at x 100, arrow 6 at 6*20+10 = 130, arrow 12 at 12*20+20 =
                // 260.
                timePanel.Location = new System.Drawing.Point((picSelectTimePointList.Count) * 20 + srpace, 0);
                pnlPicSelectTimePoint.Controls.Add(timePanel);
                picSelectTimePointList.Add(pic);
            }
        }
        /// <summary>
        /// 初始化GridTimeControl=>星期区域
        /// </summary>
        private void InitWeekDaysControl()
        {
            // Rows are added in the enum's declared order, each one row height below the last;
            // Default is skipped here and appended after the loop.
            foreach (WeekDay curWeekDay in (WeekDay[])Enum.GetValues(typeof(WeekDay)))
            {
                if (curWeekDay != WeekDay.Default)
                {
                    WeekDayPeriodControl gtcCurDay = new WeekDayPeriodControl(curWeekDay);
                    gtcCurDay.Location = new System.Drawing.Point(0, weekDayControlList.Count * gtcCurDay.Height);
                    // Lets a row report which point index changed so the arrow above it is
                    // recomputed.
                    gtcCurDay.DatePointCheckChange = p => DatePointCheckChange(p);
                    this.pnlWeekTime.Controls.Add(gtcCurDay);
                    weekDayControlList.Add(gtcCurDay);
                }
            }
            //每天的时间段
            WeekDayPeriodControl gtcNoGroup = new WeekDayPeriodControl(WeekDay.Default);
            gtcNoGroup.Location = new System.Drawing.Point(0, weekDayControlList.Count * gtcNoGroup.Height);
            gtcNoGroup.DatePointCheckChange = p => DatePointCheckChange(p);
            this.pnlWeekTime.Controls.Add(gtcNoGroup);
            weekDayControlList.Add(gtcNoGroup);
        }

        /// <summary>
        /// 更新图形区域选中状态
        /// </summary>
        private void UpdatePicArrowStatus(PictureBox pic)
        {
            if (pic == null)
            {
                return;
            }
            // A missing Tag counts as not selected.
            bool checkAll = (bool)(pic.Tag ?? false);//此按钮选中状态
            if (!checkAll)
            {
                pic.Image = Resource.Timer_ArrowDown_UnSelectAll;
            }
            else
            {
                pic.Image = Resource.Timer_ArrowDown_SelectAll;
            }
        }

        /// <summary>
        /// 某个时点选择状态变化
        /// </summary>
        /// <param name="index"></param>
        public void DatePointCheckChange(int index)
        {
            // Counts the rows, Default included, that hold this point; the arrow is marked
            // selected only when every row does, so one row missing point 9 leaves arrow 9
            // unselected. The index must be 0 to 23, as it indexes picSelectTimePointList
            // directly.
            int selectCountForIndex = weekDayControlList.Count(c => c.GetPointCheckStatus(index));
            if (selectCountForIndex < weekDayControlList.Count)
            {
                picSelectTimePointList[index].Tag = false;
            }
            else
            {
                picSelectTimePointList[index].Tag = true;
            }
            UpdatePicArrowStatus(picSelectTimePointList[index]);
        }
        #endregion

        #region 事件

        /// <summary>
        /// 24个指向向下的“全选”按钮的事件
        /// </summary>
        private void PicSelectTimePoint_Click(object sender, EventArgs e)
        {
            PictureBox curPic = sender as PictureBox;
            if (curPic == null)
            {
                return;
            }
            int timePointIndex = picSelectTimePointList.FindIndex(p => p == curPic);//当前是第几个时点按钮
            // FindIndex returns -1 for a picture not in the list, so such a sender does nothing.
            if (timePointIndex >= 0 && timePointIndex < 24)
            {
                // The arrow's current state sets the direction: an unselected arrow selects the
                // point in all rows, a selected one clears it, and the Tag then flips to match.
                bool checkStatus = (bool)curPic.Tag;
                weekDayControlList.ForEach(w =>
                {
                    w.SelectSinglePoint(timePointIndex, !checkStatus);
                });
                curPic.Tag = !checkStatus;
                UpdatePicArrowStatus(curPic);
            }
        }

        /// <summary>
        /// 下方快捷选择日期类型设置(全部时间，工作日，周末，重置)
        /// </summary>
        private void lblDatePointSelectType_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLblSelectType = sender as LinkLabel;
            // The names compared here must match the Name values set in the designer.
            switch (linkLblSelectType.Name)
            {
                case "lblSelectAll":
                    _datePointSelectType = DatePointSelectType.AllTime;
                    break;
                case "lblSelectWorkDay":
                    _datePointSelectType = DatePointSelectType.WorkTime;
                    break;
                case "lblSelectWeekend":
                    _datePointSelectType = DatePointSelectType.WeekendTime;
                    break;
                case "lblResetAll":
                    _datePointSelectType = DatePointSelectType.Reset;
                    break;
                default: break;
            }
            DatePointSelectTypePerformClick();
        }
        /// <summary>
        /// 进行时点日期的选择(全部)
        /// </summary>
        private void DatePointSelectTypePerformClick()
        {
            switch (_datePointSelectType)
            {
                case DatePointSelectType.AllTime://全时选择天
                    weekDayControlList.ForEach(w =>
                   {
                       w.SelectAllPoint();
                   });
                    break;
                case DatePointSelectType.WorkTime://选工作日
                    weekDayControlList.ForEach(w =>
                    {
                        // Rows whose WeekDay value converts to 1 through 5 are fully selected;
                        // every other row is cleared.
                        int curWeek = (int)w.GetCurWeekDay();
                        if (curWeek >= 1 && curWeek <= 5)
                        {
                            w.SelectAllPoint();
                        }
                        else
                        {
                            w.ResetAllPoint();
                        }
                    });
                    break;
                case DatePointSelectType.WeekendTime://选周末
                    weekDayControlList.ForEach(w =>
                   {
                       int curWeek = (int)w.GetCurWeekDay();
                       // Rows with value 0 or 6 are fully selected; every other row is cleared.
                       if (curWeek == 0 || curWeek == 6)
                       {
                           w.SelectAllPoint();
                       }
                       else
                       {
                           w.ResetAllPoint();
                       }
                   });
                    break;
                case DatePointSelectType.Reset:
                    weekDayControlList.ForEach(w =>
                   {
                       w.ResetAllPoint();
                   });
                    // After clearing, the last shown task's saved periods are loaded again, so
                    // Reset returns to the saved state; with no task or no saved periods the grid
                    // stays empty.
                    ShowTimeInternalSettingData(_task);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// 鼠标悬停在时间点
        /// </summary>
        private void PicSelectTimePoint_MouseHover(object sender, EventArgs e)
        {
            PictureBox curPic = sender as PictureBox;
            if (curPic == null)
            {
                return;
            }
            int timePointIndex = picSelectTimePointList.FindIndex(p => p == curPic);//当前是第几个时点按钮
            if (timePointIndex >= 0 && timePointIndex < 24)
            {
                // Hovering an arrow forwards its point index to every row.
                weekDayControlList.ForEach(w => { w.PerformMouseHover(timePointIndex); });
            }
        }
        /// <summary>
        /// 鼠标从时间点离开
        /// </summary>
        private void PicSelectTimePoint_MouseLeave(object sender, EventArgs e)
        {
            PictureBox curPic = sender as PictureBox;
            if (curPic == null)
            {
                return;
            }
            int timePointIndex = picSelectTimePointList.FindIndex(p => p == curPic);//当前是第几个时点按钮
            if (timePointIndex >= 0 && timePointIndex < 24)
            {
                // Pairs with the hover handler, forwarding the same index to every row when the
                // pointer leaves.
                weekDayControlList.ForEach(w => { w.PerformMouseLeave(timePointIndex); });
            }
        }
        #endregion
    }
}
