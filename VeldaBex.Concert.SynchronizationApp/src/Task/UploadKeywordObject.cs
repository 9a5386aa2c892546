/*
 * Upload job for the keywords of one ad group.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    public class UploadKeywordObject : UploadBaseObject
    {
        /// <summary>
        /// 要发布的关键词列表
        /// </summary>
        public List<SEMOrderItemBase> UploadKeywords;
        /// <summary>
        /// 要发布的关键词所属的广告组
        /// </summary>
        public SEMAdGroupBase ParentAdGroup;

        public UploadKeywordObject(SEMAdGroupBase parentAdGroup, List<SEMOrderItemBase> keywords)
        {
            this.ParentAdGroup = parentAdGroup;
            // InnerObject is two levels above the ad group, its parent's parent, the same object
            // GetTaskName prints first; a null ad group or a missing parent throws here.
            this.InnerObject = parentAdGroup.Parent.Parent;
            this.UploadKeywords = keywords;
            this.IsFinished = false;
        }
    }
}
