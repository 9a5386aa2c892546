/*
 * Upload job for a list of campaigns under one account; the list is kept by reference, and when it
 * holds one campaign GetTaskName shows "Account->Campaign".
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 发布广告计划
    /// </summary>
    public class UploadCampaignObject : UploadBaseObject
    {
        /// <summary>
        /// 要发布广告计划列表
        /// </summary>
        public List<SEMCampaignBase> UploadCampaigns;
        public UploadCampaignObject(SEMObjectBase parentAccount, List<SEMCampaignBase> campaigns)
        {
            this.InnerObject = parentAccount;
            this.UploadCampaigns = campaigns;
            this.IsFinished = false;
        }
    }
}
