/*
 * Runs the initialization step of an auto-position task, taking the task id, optional sort ids and
 * business provider from the argument table. It marks the task as initializing, logs a start
 * message, initializes keywords and logs a finish message. When sort ids are given, it looks up
 * the task's shared context under a lock to pass its stop-bid id, or null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPositionManagement
{
    /// <summary>
    /// 任务执行类：任务初始化
    /// </summary>
    class AutoPositionInitAllExecuter :
        IAutoPositionExectuer
    {
        /// <summary>
        /// 参数
        /// </summary>
        private Hashtable args;

        /// <summary>
        /// 构造
        /// </summary>
        public AutoPositionInitAllExecuter(Hashtable args)
        {
            this.args = args;
        }

        /// <summary>
        /// 实现IAutoPositionExectuer
        /// </summary>
        public void Execute()
        {
            // Unboxing to int throws if the "taskId" entry is missing or not an int.
            int taskId = (int)args["taskId"];
            var sortIds = (IList<long>)args["sortIds"];
            var provider = args["provider"] as AutoPositionBusiness;
            provider.UpdateTaskRunStatus(taskId, TaskRunStatus.Initializing);
            HandleMessage.Add(taskId, HandleMessage.GetMessage(30807000), false);
            if (sortIds != null && sortIds.Any())
            {
                AutoContext context = null;
                bool contain = false;
                // The context map is shared across threads, so lookups hold its lock.
                lock (AutoPositionManager.contextMap)
                {
                    if (AutoPositionManager.contextMap.TryGetValue(taskId, out context))
                    {
                        contain = true;
                    }
                }
                if (contain)
                {
                    provider.InitilizeKeywords(taskId, sortIds, context.stopAutoPositionBidID);
                }
                else
                {
                    provider.InitilizeKeywords(taskId, sortIds, null);
                }
            }
            else
            {
                // Null or empty sort ids use the overload that takes only the task id.
                provider.InitilizeKeywords(taskId);
            }
            // Raises the thread pool minimum to 100 worker and 100 I/O threads before reporting
            // completion.
            ThreadPool.SetMinThreads(100, 100);
            HandleMessage.Add(taskId, HandleMessage.GetMessage(30807001), false);
        }
    }
}
