/*
 * Base state shared by the download and upload jobs: the target object, an error slot, progress, a
 * finished flag and two status fields that JobRunningInfo reads and sets under separate locks.
 */
using System;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// Both status fields start at Unknown, which is also what JobRunningInfo returns when no job
    /// matches, so callers see the two cases the same way.
    /// </summary>
    public class JobBaseObject
    {
        /// <summary>
        /// 任务对应的对象，例如：账户, 广告计划，广告组等
        /// </summary>
        public SEMObjectBase InnerObject
        {
            get;
            set;
        }
        /// <summary>
        /// 任务执行期间抛出的异常
        /// </summary>
        public Exception Error
        {
            get;
            set;
        }
        /// <summary>
        /// 任务执行的进度
        /// </summary>
        public int CurrentProgress
        {
            get;
            set;
        }
        /// <summary>
        /// 任务是否完成
        /// </summary>
        public bool IsFinished
        {
            get;
            set;
        }

        /// <summary>
        /// 获取数据任务状态
        /// </summary>
        public JobStatus JobGetDetailStatus = JobStatus.Unknown;

        /// <summary>
        /// 发布和验证数据任务状态
        /// </summary>
        public JobStatus JobDoWorkStatus = JobStatus.Unknown;


    }
}
