using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI;
using Xunit;

namespace VeldaBex.Tests.AutoBid
{
    /// <summary>
    /// 定时设置: the schedule ScheduleSettingForm saves for a task, and the schedule loop's choice
    /// of the tasks that are due (CalculateTaskRunTime).
    /// </summary>
    public class ScheduleTests
    {
        [Fact]
        public void ScheduleSavedByTheFormReadsBackAndPutsTheTaskBackInTheLoop()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("SinglePeriod|True|00:00:00||True|Enable|True|False", store.Create<ScheduleScenario>().SaveAndReadBack());
            }
        }

        [Fact]
        public void DueTaskIsRunAndTaskNotYetStartedIsRecalculated()
        {
            var due = new AutoPositionTask { ID = 1, AutoRunTime = AllDayFrom(DateTime.Today.AddDays(-1)) };
            var later = new AutoPositionTask { ID = 2, AutoRunTime = AllDayFrom(DateTime.Today.AddDays(1)) };
            IList<AutoPositionTask> run, recalculate;
            CalculateTaskRunTime.CheckWhetherOperation(new[] { due, later, new AutoPositionTask { ID = 3 } }, out run, out recalculate);
            Assert.Equal("1|2", string.Join(",", run.Select(t => t.ID)) + "|" + string.Join(",", recalculate.Select(t => t.ID)));
        }

        private static AutoPositionSchedule AllDayFrom(DateTime date)
        {
            return new AutoPositionSchedule { StartDate = date, Periods = new[] { new ScheduleBase { StartDate = new DateTime(2012, 7, 9) } } };
        }
    }

    public sealed class ScheduleScenario : MarshalByRefObject
    {
        /// <summary>
        /// A task whose last schedule had ended (its next run put off for ever, as the loop leaves
        /// it) gets a new one in the form: from yesterday, every day from 00:00 on, the time as the
        /// form's time editor holds it. The loop's task query then takes the task up again, until
        /// the task tree's 禁用定时 turns the schedule off.
        /// </summary>
        public string SaveAndReadBack()
        {
            TaskStoreScenario.UpgradeDB();
            var business = AutoPositionBusiness.Default;
            var task = business.CreateDefaultTask("定时", 1001, new long[0]);
            business.UpdateNextRunTime(task.ID, DateTime.MaxValue);
            var yesterday = DateTime.Today.AddDays(-1);
            task.AutoRunTime = new AutoPositionSchedule { StartDate = yesterday, Periods = new[] { new ScheduleBase { StartDate = new DateTime(2012, 7, 9) } } };
            using (var form = new ScheduleSettingForm(task))
            {
                typeof(ScheduleSettingForm).GetMethod("ok_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Thread.Sleep(1100);

            var read = business.GetTaskById(task.ID);
            var period = read.AutoRunTime.Periods.Single();
            Func<bool> supplied = () => business.SupplyTasks(new[] { 1001L }).Any(t => t.ID == task.ID);
            bool suppliedWhenSaved = supplied();
            business.UpdateTaskSingleProperty(task.ID, "TaskStatus", TaskStatus.Disable);
            return string.Join("|", read.AutoRunTime.Mode, read.AutoRunTime.StartDate == yesterday, period.StartDate.TimeOfDay,
                period.EndDate, read.AutoRunTime.EndDate == null, read.TaskStatus, suppliedWhenSaved, supplied());
        }
    }
}
