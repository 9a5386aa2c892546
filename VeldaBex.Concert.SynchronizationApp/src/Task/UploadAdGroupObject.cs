/*
 * Upload job for a batch of ad groups under one campaign.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 发布广告组
    /// </summary>
    public class UploadAdGroupObject : UploadBaseObject
    {
        /// <summary>
        /// 要发布广告组列表
        /// </summary>
        public List<SEMAdGroupBase> UploadAdGroups;
        /// <summary>
        /// 要发布的广告组的父节点，即广告计划
        /// </summary>
        public SEMCampaignBase ParentCampaign;
        public UploadAdGroupObject(SEMCampaignBase parentCampaign, List<SEMAdGroupBase> adgroups)
        {
            ParentCampaign = parentCampaign;
            // InnerObject is the campaign's own parent, one level up, so JobRunningInfo matches
            // this job by that object's ID; a null parentCampaign throws here.
            this.InnerObject = parentCampaign.Parent;
            this.UploadAdGroups = adgroups;
            this.IsFinished = false;
        }
    }
}
