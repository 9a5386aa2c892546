namespace VeldaBex.Threading
{
  /// <summary>
  /// A interface for representing a Cancelable Thread Worker.
  /// </summary>
  public interface ICancelableThreadWorker : IThreadWorker
  {
    /// <summary>
    /// Cancels the thread.
    /// </summary>
    void Cancel();

    /// <summary>
    /// Indicates if the thread has been cancelled.
    /// </summary>
    bool IsCancelled { get; }
  }
}
