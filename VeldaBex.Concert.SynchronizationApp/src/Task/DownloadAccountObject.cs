/*
 * Wraps one account as a download job, storing it as the job's target object and starting the job
 * unfinished.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 账户下载对象
    /// </summary>
    public class DownloadAccountObject : JobBaseObject
    {
        public DownloadAccountObject(SEMObjectBase account)
        {
            this.InnerObject = account;
            this.IsFinished = false;
        }
    }
}
