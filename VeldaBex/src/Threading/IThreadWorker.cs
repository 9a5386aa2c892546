using System;

namespace VeldaBex.Threading
{
  /// <summary>
  /// A interface for representing a thread.
  /// </summary>
  public interface IThreadWorker : IDisposable
  {
    /// <summary>
    /// The thread's id.
    /// </summary>
    Guid Id { get; }

    /// <summary>
    /// The thread's status.
    /// </summary>
    ThreadWorkerStatus Status { get; }

    /// <summary>
    /// The thread id of the parent (spawning) thread.
    /// </summary>
    int ParentThreadId { get; }
  }
}
