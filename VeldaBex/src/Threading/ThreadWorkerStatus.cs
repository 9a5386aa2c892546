namespace VeldaBex.Threading
{
  /// <summary>
  /// Indicates the current state of a IThreadWorker object.
  /// </summary>
  public enum ThreadWorkerStatus
  {
    /// <summary>
    /// Indicates that the thread has not yet ben started
    /// </summary>
    Unstarted,

    /// <summary>
    /// Indicates that the thread is currently running.
    /// </summary>
    Running,

    /// <summary>
    /// Indicates that the thread is completed succesfully or cancelled.
    /// </summary>
    Completed,

    /// <summary>
    /// Same as Completed.
    /// </summary>
    Complete = Completed,
  }
}
