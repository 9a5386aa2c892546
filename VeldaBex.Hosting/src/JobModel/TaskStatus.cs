using System;

namespace VeldaBex.Hosting.JobModel
{
    /// <summary>
    /// These are bit flags, so test for a done state with (status &amp; Finished) != 0 rather than
    /// with ==. Finished is 16|32|64 = 112 and is never a single state itself. Unknown is 0, so a
    /// test against Unknown with &amp; always fails.
    /// </summary>
    [Flags]
    public enum TaskStatus
    {
        /// <summary>
        /// 表示此任务未知状态。
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 表示此任务准备执行。
        /// </summary>
        Pending = 1,
        /// <summary>
        /// 表示此任务执行中顺延等待。
        /// </summary>
        Waiting = 2,
        /// <summary>
        /// 表示此任务正在执行。
        /// </summary>
        Running = 4,
        /// <summary>
        /// 表示此任务正在取消中。
        /// </summary>
        Cancelling = 8,
        /// <summary>
        /// 表示此任务已取消。
        /// </summary>
        Canceled = 16,
        /// <summary>
        /// 表示此任务成功完成。
        /// </summary>
        Succeeded = 32,
        /// <summary>
        /// 表示此任务执行失败。
        /// </summary>
        Failed = 64,
        /// <summary>
        /// 表示任务完成
        /// </summary>
        Finished = Succeeded | Failed | Canceled,
    }
}
