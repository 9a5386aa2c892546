/*
 * Shows one weekday as a checkbox plus 24 clickable hour cells, and keeps the cells, the checkbox
 * and a change callback in step. Each cell is a LabelControl whose Tag holds its selected state as
 * a bool, and its position in DatePointButtonList is its hour. Clicks and the public select and
 * reset methods toggle cells through DatePointButtonPerformClick, which repaints the cell and
 * raises DatePointCheckChange. The IsWeekStatusCheckAfterPointClick flag sets the direction of
 * sync: when set, cell changes update the checkbox and the checkbox handler does nothing; when
 * clear, toggling the checkbox selects or clears every hour. GetScheduleTimePoints turns the
 * selected cells into contiguous hour ranges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using veldaBex.Search.RankHelper.Entity;

namespace veldaBex.Search.RankHelper.UI.Controls.TimingSetting
{
    // WeekDay工作日设置控件
    public partial class WeekDayPeriodControl : UserControl
    {
        // 已点击背景颜色
        Color ClickedBackColor = Color.FromArgb(51, 153, 0);
        // 未点击背景颜色
        Color UnClickedBackColor = Color.FromArgb(235, 236, 239);
        // 焦点背景颜色
        Color FocusedBackColor = Color.White;
        // 焦点字体颜色
        Color FocusedFontColor = Color.FromArgb(51, 153, 0);
        // 常规字体颜色
        Color NormalFontColor = Color.White;
        // 焦点时边框颜色
        Color FocusedBorderColor = Color.FromArgb(51, 153, 0);
        // 时间点数组
        List<LabelControl> DatePointButtonList = new List<LabelControl>();
        // 星期名称
        string[] WeekDayNames = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
        // 当前星期
        WeekDay _weekDay;

        public WeekDayPeriodControl(WeekDay weekday)
            : base()
        {
            // InitializeComponent must run first because InitControl uses cbxIsWeekDaySet and
            // pnlDatePoint. _weekDay must be set before InitControl because the caption is read
            // from it.
            this.InitializeComponent();
            this._weekDay = weekday;
            this.InitControl();
        }
        private void InitControl()
        {
            // The integer value of _weekDay must lie in 0–6, or this throws
            // IndexOutOfRangeException. Index 0 shows 星期日.
            this.cbxIsWeekDaySet.Text = this.WeekDayNames[(int)this._weekDay];
            // Toggling this box runs cbxIsWeekDaySet_CheckChanged, which selects or clears all
            // hours unless a point click is in progress.
            this.cbxIsWeekDaySet.CheckStateChanged += cbxIsWeekDaySet_CheckChanged;
            int increment = 0;
            for (int i = 0; i < 24; i++)
            {
                PanelControl pan = new PanelControl();
                pan.Cursor = Cursors.Hand;
                pan.Appearance.ForeColor = NormalFontColor;
                pan.Margin = pan.Padding = new System.Windows.Forms.Padding(0);
                pan.Size = new Size(18, 18);

                LabelControl button = new LabelControl();
                button.Text = i.ToString();
                button.Dock = DockStyle.None;
                button.Location = new Point(0, 0);
                button.Size = new Size(18, 18);
                button.Margin = new Padding(0);
                button.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
                button.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                button.Click += DatePointButton_Click;
                button.MouseHover += TimePoint_MouseHover;
                button.MouseLeave += TimePoint_MouseLeave;

                pan.Controls.Add(button);

                // A 10px gap is added before hours 6, 12 and 18, which splits the row into four
                // groups of six. The Count check skips hour 0.
                if (i % 6 == 0 && DatePointButtonList.Count > 0)
                {
                    increment += 10;
                }
                // Each cell is 20px wide plus the gaps so far. For example, hour 5 sits at x=100,
                // hour 6 at 6*20+10=130, and hour 23 at 23*20+30=490.
                pan.Location = new Point(DatePointButtonList.Count * 20 + increment, 0);
                this.pnlDatePoint.Controls.Add(pan);
                DatePointButtonList.Add(button);
                // On a new cell Tag is null, so this call sets it to unselected (Tag=false, blank
                // grey). DatePointCheckChange is still null inside the constructor, so nothing is
                // raised.
                this.DatePointButtonPerformClick(button);
            }
        }
        // 任何一个DatePoint点击事件
        private void DatePointButtonPerformClick(LabelControl button)
        {
            if (button == null) return;
            button.ForeColor = NormalFontColor;
            // A null Tag counts as selected here, so the first call on a fresh cell always leaves
            // it unselected.
            if (button.Tag == null || (bool)button.Tag)
            {
                button.Tag = false;
                button.Text = string.Empty;
                button.BackColor = UnClickedBackColor;
                button.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            }
            else
            {
                button.Tag = true;
                // Because the list order matches creation order, IndexOf gives the cell's hour.
                button.Text = DatePointButtonList.IndexOf(button).ToString();
                button.BackColor = ClickedBackColor;
            }

            // 如果有改变该工作日对应的时间点的情况，则调用事件，通知上层控件，由上层控件处理
            if (this.DatePointCheckChange != null)
            {
                // Subscribers get the hour index (0–23) of every cell that changes. This includes
                // changes from batch selects and resets, not only mouse clicks.
                this.DatePointCheckChange(DatePointButtonList.IndexOf(button));
            }

            // 如果该工作日下的具体时间是通过点击改变的，则需要判断全天的时间是否选中，来决定
            // 该工作日的复选框是否选中
            if (this.IsWeekStatusCheckAfterPointClick)
            {
                // Only set during a direct cell click or SelectSinglePoint. The checkbox then
                // follows whether all 24 hours are selected.
                this.CheckDatePointIsAllSelect();
            }
        }
        // 通用处理过程
        private void BatchPerformClick(bool isChecked, int pointIndex = -1)
        {
            // A negative pointIndex applies isChecked to all 24 hours. An index past the end is
            // ignored.
            if (pointIndex < 0)
            {
                this.DatePointButtonList.ForEach(p =>
                {
                    if (IsCheckPoint(p) != isChecked)
                    {
                        // Toggles only the cells whose state differs, so DatePointCheckChange
                        // fires once per changed hour.
                        DatePointButtonPerformClick(p);
                    }
                    else if (isChecked)
                    {
                        // A cell that is already selected is repainted with the selected look.
                        // This restores its colors and text, for example after a hover.
                        p.ForeColor = NormalFontColor;
                        p.BackColor = ClickedBackColor;
                        p.Text = DatePointButtonList.IndexOf(p).ToString();
                    }

                });
            }
            else
            {
                LabelControl button = null;
                // An index past the last cell leaves button null, so the call does nothing.
                if (this.DatePointButtonList.Count > 0 && pointIndex <= DatePointButtonList.Count - 1)
                {
                    button = this.DatePointButtonList[pointIndex];
                }
                if (button != null)
                {
                    if (IsCheckPoint(button) != isChecked)
                    {
                        DatePointButtonPerformClick(button);
                    }
                    else if (isChecked)
                    {
                        button.ForeColor = NormalFontColor;
                        button.BackColor = ClickedBackColor;
                        button.Text = DatePointButtonList.IndexOf(button).ToString();
                    }
                }
            }
        }
        // 判断当前时间点是否选中
        private bool IsCheckPoint(LabelControl c)
        {
            bool result = false;
            // The cast needs Tag to be a bool. InitControl sets it on every cell through its first
            // toggle.
            if (c != null && (bool)c.Tag) result = true;
            return result;
        }
        // 判断当前时间是否全天选中
        private void CheckDatePointIsAllSelect()
        {
            // The day counts as fully selected only when all 24 cells are selected.
            int count = DatePointButtonList.Count(l => IsCheckPoint(l));
            if (count < this.DatePointButtonList.Count)
            {
                this.cbxIsWeekDaySet.Checked = false;
            }
            else
            {
                this.cbxIsWeekDaySet.Checked = true;
            }
        }
        #region 公有方法
        // 获取当前时间设置
        public List<SchedulePoints> GetScheduleTimePoints()
        {
            List<SchedulePoints> schedules = new List<SchedulePoints>();
            // Tracks whether a run of selected hours is open. point holds the run being built.
            bool IsScheduleStartPoint = false;
            SchedulePoints point = null;
            this.DatePointButtonList.ForEach(l =>
            {
                if (this.IsCheckPoint(l))
                {
                    // The first selected hour after an unselected one opens a new run.
                    if (IsScheduleStartPoint == false)
                    {
                        point = new SchedulePoints
                        {
                            StartPoint = this.DatePointButtonList.IndexOf(l)
                        };
                        IsScheduleStartPoint = true;
                    }
                    // A run still open at hour 23 is closed there. A lone selected hour 23 gives
                    // StartPoint=EndPoint=23.
                    if (this.DatePointButtonList.IndexOf(l) == this.DatePointButtonList.Count - 1)
                    {
                        point.EndPoint = this.DatePointButtonList.IndexOf(l);
                        schedules.Add(point);
                    }
                }
                else
                {
                    if (IsScheduleStartPoint)
                    {
                        if (point != null)
                        {
                            int index = this.DatePointButtonList.IndexOf(l);
                            // An unselected hour closes the run at the hour before it. For
                            // example, with hours 2–4 selected, hour 5 closes the run and yields
                            // StartPoint=2, EndPoint=4.
                            point.EndPoint = index > 1 ? index - 1 : 0;
                            schedules.Add(point);
                        }
                        IsScheduleStartPoint = false;
                        point = null;
                    }
                }
            });
            return schedules;
        }

        // 获取某个时间点是否选中
        public bool GetPointCheckStatus(int index)
        {
            // An index outside 0–23 throws ArgumentOutOfRangeException from the list indexer.
            return IsCheckPoint(this.DatePointButtonList[index]);
        }

        /// <summary>
        /// 获取当前星期
        /// </summary>
        /// <returns></returns>
        public WeekDay GetCurWeekDay()
        {
            return this._weekDay;
        }

        /// <summary>
        /// 显示星期的数据
        /// </summary>
        /// <param name="isChecked">该星期是否选中</param>
        /// <param name="periods">时段数据</param>
        public void ShowWeekDayPeriodData(Boolean isChecked, IEnumerable<SchedulePoints> periods)
        {
            // A checked day selects all hours; otherwise all hours are cleared and the saved periods are shown.
            if (isChecked)
            {
                // A checked day ignores periods and selects all 24 hours.
                this.SelectAllPoint();
                return;
            }
            // Clears every hour first, so only the given periods stay selected.
            this.ResetAllPoint();
            if (periods == null) return;
            foreach (SchedulePoints period in periods)
            {
                for (int i = period.StartPoint; i <= period.EndPoint; i++)
                {
                    // The flag is clear here, so the checkbox is not updated even if the periods
                    // cover all 24 hours. A negative hour is taken by BatchPerformClick as "all
                    // hours", and hours past 23 are ignored.
                    this.BatchPerformClick(true, i);
                }
            }
        }

        /// <summary>
        /// 重置所有设置为初始状态
        /// </summary>
        public void ResetAllPoint()
        {
            if (this.cbxIsWeekDaySet.Checked)
            {
                // Unchecking raises CheckStateChanged, and its handler calls ResetAllPoint again.
                // That inner call clears the cells, so the next line finds nothing left to toggle.
                this.cbxIsWeekDaySet.Checked = false;
            }
            this.BatchPerformClick(false);
        }

        /// <summary>
        /// 全选当天的时间点
        /// </summary>
        public void SelectAllPoint()
        {
            if (!this.cbxIsWeekDaySet.Checked)
            {
                // Checking raises the checkbox handler, which re-enters here and selects every
                // cell. The next line then only repaints them.
                this.cbxIsWeekDaySet.Checked = true;
            }
            this.BatchPerformClick(true);
        }

        /// <summary>
        /// 选择对应时间点
        /// </summary>
        /// <param name="index">每天小时</param>
        public void SelectSinglePoint(int index, bool IsCheck)
        {
            // Setting the flag makes the checkbox follow the single change, and stops the checkbox
            // handler from selecting or clearing all hours. A negative index affects every hour.
            this.IsWeekStatusCheckAfterPointClick = true;
            this.BatchPerformClick(IsCheck, index);
            this.IsWeekStatusCheckAfterPointClick = false;
        }

        /// <summary>
        /// 模拟鼠标悬浮在时间段上
        /// </summary>
        /// <param name="index"></param>
        public void PerformMouseHover(Int32 index)
        {
            // The list indexer throws for an index outside 0–23. The handler is invoked with null
            // EventArgs.
            LabelControl button = this.DatePointButtonList[index];
            this.TimePoint_MouseHover(button, null);
        }
        /// <summary>
        /// 模拟鼠标离开
        /// </summary>
        /// <param name="index"></param>
        public void PerformMouseLeave(Int32 index)
        {
            LabelControl button = this.DatePointButtonList[index];
            this.TimePoint_MouseLeave(button, null);
        }
        #endregion

        #region 事件
        // 按钮点击事件触发该事件
        public Action<int> DatePointCheckChange;
        /// <summary>
        /// Set only for the duration of a point click or SelectSinglePoint, and cleared afterwards.
        /// </summary>
        private bool IsWeekStatusCheckAfterPointClick = false;

        private void DatePointButton_Click(object sender, EventArgs e)
        {
            // Raising the flag around the toggle lets the checkbox follow the cells. While the
            // flag is up, checkbox changes are not turned back into select-all or clear-all.
            this.IsWeekStatusCheckAfterPointClick = true;
            LabelControl button = sender as LabelControl;
            if (button == null) return;
            this.DatePointButtonPerformClick(button);
            this.IsWeekStatusCheckAfterPointClick = false;
        }
        // 改变工作日复选择框触发该事件
        private void cbxIsWeekDaySet_CheckChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;
            if (edit == null) return;
            // Returns when the checkbox was changed by CheckDatePointIsAllSelect, so a cell click
            // cannot trigger a full select or reset.
            if (this.IsWeekStatusCheckAfterPointClick) return;
            if (edit.Checked)
            {
                this.SelectAllPoint();
            }
            else
            {
                this.ResetAllPoint();
            }
        }

        // 鼠标悬浮触发该事件
        private void TimePoint_MouseHover(object sender, EventArgs e)
        {
            LabelControl button = sender as LabelControl;
            // Both branches below give the same hover look: white background, green text and
            // border, and the hour number.
            button.ForeColor = FocusedFontColor;
            button.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            button.Appearance.BorderColor = FocusedBorderColor;
            if (button.Tag == null || !(bool)button.Tag)
            {
                button.BackColor = FocusedBackColor;
                button.Text = DatePointButtonList.IndexOf(button).ToString();
            }
            else
            {
                button.BackColor = FocusedBackColor;
                button.Text = DatePointButtonList.IndexOf(button).ToString();
            }
        }
        // 鼠标离开触发该事件
        private void TimePoint_MouseLeave(object sender, EventArgs e)
        {
            LabelControl button = sender as LabelControl;
            button.ForeColor = NormalFontColor;
            button.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // Restores the look that matches Tag: grey and blank when unselected, green with the
            // hour number when selected.
            if (button.Tag == null || !(bool)button.Tag)
            {
                button.BackColor = UnClickedBackColor;
                button.Text = string.Empty;
            }
            else
            {
                button.BackColor = ClickedBackColor;
                button.Text = DatePointButtonList.IndexOf(button).ToString();
            }
        }
        #endregion
    }
}
