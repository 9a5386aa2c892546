using System.Collections.Generic;
using veldaBex.Search.RankHelper.Entity;

namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// The tasks loaded in this session, shared by the main form, the task tree and the task runner.
    /// </summary>
    public static class DataTempQueue
    {
        private static readonly List<TaskEntity> taskList = new List<TaskEntity>();

        public static List<TaskEntity> TaskList
        {
            get { return taskList; }
        }

        public static void AddTask(TaskEntity task)
        {
            taskList.Add(task);
        }

        public static void DeleteTask(TaskEntity task)
        {
            taskList.RemoveAll(t => t.ID == task.ID && t.AccountID == task.AccountID);
        }
    }
}
