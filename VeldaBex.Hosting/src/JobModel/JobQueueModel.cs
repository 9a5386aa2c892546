using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    /// <summary>
    /// One job of a job queue created through IJobManagerService.CreateJobQueue.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class JobQueueParameter
    {
    }

    /// <summary>
    /// One duty of a queued task (TaskInfo.Duties).
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class DutyInfo
    {
    }

    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class TransferDutyInfo : DutyInfo
    {
    }

    /// <summary>
    /// Value of a DutyParameter giving a duty's place in its queue.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class DutyPosition
    {
    }

    /// <summary>
    /// Value of a DutyParameter naming the duties a duty waits for.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class DutyDependency
    {
    }

    /// <summary>
    /// Raised by job handlers and report providers as a job progresses.
    /// </summary>
    public class JobProgressChangedEventArgs : EventArgs
    {
    }
}
