/*
 * Keeps status for a caller's job list across threads: jobs are found by comparing InnerObject.ID,
 * the fetch status is read and written under one lock and the work status under another, and
 * finished flags or work status can be set for all jobs at once. Only the single field read or
 * assignment sits inside a lock; the list itself is walked outside it.
 */
using System.Collections.Generic;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    public class JobRunningInfo
    {
        private List<JobBaseObject> innerJobList;

        /// <summary>
        /// Keeps the caller's list by reference, so jobs later added to or removed from it are seen
        /// by every lookup.
        /// </summary>
        public JobRunningInfo(List<JobBaseObject> objs)
        {
            innerJobList = objs;
        }
        /// <summary>
        /// locker guards JobGetDetailStatus and IsFinished; lockerDoWork guards JobDoWorkStatus, so
        /// fetch and work updates do not wait on each other.
        /// </summary>
        private object locker = new object();
        private object lockerDoWork = new object();

        public void SetJobStatus(JobBaseObject obj, VeldaBex.Hosting.JobModel.JobStatus status)
        {
            foreach (JobBaseObject i in innerJobList)
            {
                // Matching is by ID, not by reference: the first job whose target has the same ID
                // is updated and the rest are left alone. For example, two UploadCampaignObject
                // jobs for the same account share that account's ID, so a call for the second
                // reaches the first. A null InnerObject throws here.
                if (i.InnerObject.ID == obj.InnerObject.ID)
                {
                    lock (locker)
                    {
                        i.JobGetDetailStatus = status;
                    }
                    return;
                }
            }
        }

        public void SetAllJobFinishStatus(bool isFinished)
        {
            foreach (JobBaseObject i in innerJobList)
            {
                lock (locker)
                {
                    i.IsFinished = isFinished;
                }
            }
        }

        public JobStatus GetJobStatus(JobBaseObject obj)
        {
            // Unknown is returned when no job in the list matches obj's ID.
            JobStatus status = JobStatus.Unknown;
            foreach (JobBaseObject i in innerJobList)
            {
                if (i.InnerObject.ID == obj.InnerObject.ID)
                {
                    lock (locker)
                    {
                        status = i.JobGetDetailStatus;
                        break;
                    }
                }
            }
            return status;
        }

        public void SetWorkStatus(JobBaseObject obj, VeldaBex.Hosting.JobModel.JobStatus status)
        {
            foreach (JobBaseObject i in innerJobList)
            {
                if (i.InnerObject.ID == obj.InnerObject.ID)
                {
                    lock (lockerDoWork)
                    {
                        i.JobDoWorkStatus = status;
                    }
                    return;
                }
            }
        }
        public JobStatus GetWorkStatus(JobBaseObject obj)
        {
            JobStatus status = JobStatus.Unknown;
            foreach (JobBaseObject i in innerJobList)
            {
                if (i.InnerObject.ID == obj.InnerObject.ID)
                {
                    lock (lockerDoWork)
                    {
                        status = i.JobDoWorkStatus;
                        break;
                    }
                }
            }
            return status;
        }

        public void SetAllWorkStatus(VeldaBex.Hosting.JobModel.JobStatus status)
        {
            foreach (JobBaseObject i in innerJobList)
            {
                lock (lockerDoWork)
                {
                    i.JobDoWorkStatus = status;
                }
            }
        }
    }
}
