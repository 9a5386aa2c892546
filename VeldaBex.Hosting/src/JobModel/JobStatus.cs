/*
 * Defines job states as nine distinct numeric values from 0 to 8, with many alias names mapped
 * onto them.
 */
namespace VeldaBex.Hosting.JobModel
{
    /// <summary>
    /// Waiting is 6, added after Failed, so the values are not in lifecycle order.
    /// </summary>
    public enum JobStatus
    {
        Ready = 0,
        Paused = 1,
        Running = 2,
        Cancelled = 3,
        Success = 4,
        Failed = 5,
        Waiting=6,
        Unknown = 7,
        NotExist = 8,
        /// <summary>
        /// Aliases share values, so ToString may yield any alias. For example, Success, Completed
        /// and Finished are all 4.
        /// </summary>
        Succeeded = Success,
        Canceled = Cancelled,
        /// <summary>
        /// Uninitialized and Initialized both equal Ready (0), so comparing values cannot tell them
        /// apart.
        /// </summary>
        Uninitialized = Ready,
        Initialized = Ready,
        Executing = Running,
        Completed = Success,
        Finished = Success,
        None = Ready,
        NotStarted = Ready,
        Created = Ready,
        Started = Running,
        InProgress = Running,
        IsExecuting = Running,
        IsCompleted = Success,
        IsCancelled = Cancelled,
        IsFailed = Failed
    }
}
