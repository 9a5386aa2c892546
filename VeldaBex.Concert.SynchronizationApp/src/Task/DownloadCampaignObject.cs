/*
 * Campaign download job holding the account as InnerObject and a copied list of campaigns; when
 * the list has exactly one campaign, TaskHelper.GetTaskName shows "Account->Campaign", otherwise
 * just the account name.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using System.Linq;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 下载广告计划
    /// </summary>
    public class DownloadCampaignObject : JobBaseObject
    {
        public DownloadCampaignObject(SEMObjectBase account, IEnumerable<SEMObjectBase> campaigns)
        {
            this.InnerObject = account;
            this.InnerCampaigns = campaigns.ToList();
            this.IsFinished = false;
        }
        /// <summary>
        /// 要下载的广告计划列表
        /// </summary>
        public List<SEMObjectBase> InnerCampaigns = new List<SEMObjectBase>();
    }
}
