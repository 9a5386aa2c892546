/*
 * Wraps one account as a quality-score download job; the account becomes InnerObject and the job
 * starts unfinished.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 下载单个账户的调整因子分数
    /// </summary>
    public class DownloadAccountsQualityScoreObject : JobBaseObject
    {
        public DownloadAccountsQualityScoreObject(SEMObjectBase account)
        {
            this.InnerObject = account;
            this.IsFinished = false;
        }
    }
}
