/*
 * Ad-group download job: the account is InnerObject and the ad groups to fetch are held in
 * InnerAdGroups.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using System.Linq;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    public class DownloadAdGroupObject : JobBaseObject
    {
        public DownloadAdGroupObject(SEMObjectBase account, IEnumerable<SEMObjectBase> adgroups)
        {
            this.InnerObject = account;
            // ToList copies the sequence, so later edits to the caller's collection do not reach
            // this job.
            this.InnerAdGroups = adgroups.ToList();
            this.IsFinished = false;
        }
        /// <summary>
        /// 要下载的广告组列表
        /// </summary>
        public List<SEMObjectBase> InnerAdGroups = new List<SEMObjectBase>();
    }
}
