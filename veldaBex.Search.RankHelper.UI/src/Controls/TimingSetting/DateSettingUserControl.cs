/*
 * Lets the user choose between a schedule with no end and one that ends on a picked day, and
 * converts that choice to and from an AutoRankSchedule. SetValue fills the radio buttons and date
 * editor from a saved schedule, ValidateValues checks the picked day, and GetSchedule reads the
 * result, so validation should run before GetSchedule casts the editor value to DateTime.
 */
using System;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.Entity;

namespace veldaBex.Search.RankHelper.UI.Controls.TimingSetting
{
    /// <summary>
    /// 日期段设置（设置开始结束时间）
    /// </summary>
    public partial class DateSettingUserControl : UserControl
    {
        public DateSettingUserControl()
        {
            InitializeComponent();
            // Replaces the fixed date set in the designer so the editor opens on today.
            this.txtEndDate.EditValue = DateTime.Today;
        }
        #region 方法
        /// <summary>
        /// 获取数据
        /// </summary>
        public AutoRankSchedule GetSchedule()
        {
            AutoRankSchedule res = new AutoRankSchedule();
            res.StartDate = DateTime.Today;
            if (this.rdbEndDay.Checked)
            {
                // Stretches the picked day to its last second, so a value of day D at 00:00:00
                // becomes D at 23:59:59 and the whole end day falls inside the range.
                res.EndDate = ((DateTime)this.txtEndDate.EditValue).AddDays(1).AddSeconds(-1);
            }
            else if (this.rdbEveryDay.Checked)
            {
                res.EndDate = null;
            }
            return res;
        }
        /// <summary>
        /// 设置页面内容
        /// </summary>
        /// <param name="schedule"></param>
        public void SetValue(AutoRankSchedule schedule)
        {
            if (schedule.EndDate!=null)
            {
                // Only the date part is shown, so the 23:59:59 end written by GetSchedule comes
                // back as the same day.
                this.txtEndDate.EditValue = schedule.EndDate.Value.Date;
                this.rdbEndDay.Checked = true;
            }
            else
            {
                this.rdbEveryDay.Checked = true;
            }
        }
        /// <summary>
        /// 验证有效性
        /// </summary>
        public bool ValidateValues(out string ErrorMessage)
        {
            if (this.rdbEndDay.Checked)
            {
                //验证运行时间设置规则
                if (this.txtEndDate.EditValue == null)
                {
                    ErrorMessage = "没有设置结束时间";
                    return false;
                }
                //验证结束时间必须不小于当前时间
                if ((DateTime)this.txtEndDate.EditValue < DateTime.Today)
                {
                    // A date equal to today passes; only earlier days fail.
                    ErrorMessage = "生效时间不能小于当前时间";
                    return false;
                }
            }
            ErrorMessage = string.Empty;
            return true;
        }
        #endregion
    }
}
