/*
 * Contract for running and cancelling a job by id, reporting progress through an event.
 */
using System;

namespace VeldaBex.Hosting.JobModel
{
    public interface IJobHandler
    {
        void Execute(long jobId, JobDefinition job);
        void Cancel(long jobId);
        event EventHandler<JobProgressChangedEventArgs> ProgressChanged;
    }
}
