/*
 * Represents an ad creative whose data lives in a NativeCreative held in the base NativeObject,
 * and most properties read and write that native object directly. Reading NativeAd creates an
 * empty NativeCreative when none is set, so any property access on a new ad initialises the native
 * data. Parent links run from the ad to its FenvitorAdGroup and on to a campaign, and the
 * extension properties read status values and names along that chain for display. CopyTo gives the
 * target its own NativeCreative, and IsDuplicateWithObject compares text fields to detect repeated
 * creatives.
 */
using System;
using System.Drawing;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 擎天网络推广.创意
    /// </summary>
    public class FenvitorAd : SEMAdBase
    {
        /// <summary>
        /// Backing field for Status. The review status is kept on the wrapper, not in the
        /// NativeCreative, so it is not part of the native data that CopyTo builds.
        /// </summary>
        private FenvitorAdStatus? adStatus;

        #region Extension Members

        public Image LocalStateExtension
        {
            get
            {
                // Only the image is used; the tooltip returned through the out parameter is
                // dropped.
                string dummyToolTip;
                return ObjectExtensionUtils.GetImageAndToolTipByState(this.LocalState, out dummyToolTip);
            }
        }

        public Image LocalStatusExtension
        {
            get
            {
                string dummyToolTip;
                return ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(this.LocalStatus, out dummyToolTip);
            }
        }

        /// <summary>
        /// PAUSE is reported as UNKNOWN so that the two share one filter value; other states are
        /// returned as they are.
        /// </summary>
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                // 暂停状态的枚举差异定义
                if (LocalState == SEMObjectState.PAUSE)
                {
                    return SEMObjectState.UNKNOWN;
                }
                else
                {
                    return LocalState;
                }
            }
        }

        /// <summary>
        /// PAUSE_NOTREADY is reported as ENABLE for filtering; every other status passes through.
        /// </summary>
        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                // 不投放状态的枚举差异定义
                if (LocalStatus == SEMObjectStatus.PAUSE_NOTREADY)
                {
                    return SEMObjectStatus.ENABLE;
                }
                else
                {
                    return LocalStatus;
                }
            }
        }

        public int StatusExtension
        {
            get
            {
                // Status as an int for display, with -1 standing for a null Status.
                return Status == null ? -1 : (int)this.Status;
            }
        }

        public string FenvitorAdGroupName
        {
            get
            {
                return (this.ParentAdGroup == null ? null : this.ParentAdGroup.Name);
            }
        }

        public int FenvitorAdGroupStatus
        {
            get
            {
                // Without a parent ad group this returns 0, not the -1 that StatusExtension uses
                // for a null Status.
                return (this.ParentAdGroup == null ? 0 : this.ParentAdGroup.StatusExtension);
            }
        }

        public int FenvitorCampaignStatus
        {
            get
            {
                // Both the ad group and its campaign must be present; if either link is missing,
                // the result is 0.
                return (this.ParentAdGroup == null || this.ParentAdGroup.ParentCampaign == null ? 0 : this.ParentAdGroup.ParentCampaign.StatusExtension);
            }
        }

        public string FenvitorCampaignName
        {
            get
            {
                // Follows the same chain as FenvitorCampaignStatus, but returns null instead of 0
                // when a link is missing.
                return (this.ParentAdGroup == null || this.ParentAdGroup.ParentCampaign == null ? null : this.ParentAdGroup.ParentCampaign.Name);
            }
        }

        #endregion

        #region constructor 构造函数

        public FenvitorAd()
            : base()
        {
        }

        public FenvitorAd(long id)
            : base(id)
        {
            // ID is overridden to store into NativeAd.id, so this assignment puts the id into the
            // native creative, creating one through the NativeAd getter if needed.
            this.ID = id;
        }

        public FenvitorAd(NativeCreative ad)
        {
            // Passing null leaves NativeObject null, and the NativeAd getter then replaces it with
            // an empty NativeCreative on first use.
            this.NativeAd = ad;
        }

        public FenvitorAd(NativeCreative ad, FenvitorAdGroup adGroup)
        {
            this.NativeAd = ad;
            // Only Parent is set here; the native groupId is not changed, so ParentID keeps
            // whatever value the NativeCreative already held.
            ParentAdGroup = adGroup;
        }

        #endregion

        #region Native Property

        /// <summary>
        /// 擎天本地属性
        /// </summary>
        public NativeCreative NativeAd
        {
            get
            {
                // Because of this lazy creation the getter never returns null, and a plain read
                // can write to NativeObject.
                if (this.NativeObject == null)
                {
                    this.NativeObject = new NativeCreative();
                }

                return (NativeCreative)this.NativeObject;
            }
            set { this.NativeObject = value; }
        }

        /// <summary>
        /// 创意的名称
        /// </summary>
        public string Title
        {
            get
            {
                return NativeAd.title;
            }
            set
            {
                // Strings are trimmed on the way in and null stays null; the description and URL
                // setters below follow the same rule.
                NativeAd.title = value == null ? value : value.Trim();
            }
        }

        /// <summary>
        /// 描述1行的首行
        /// </summary>
        public string Description1
        {
            get
            {
                return NativeAd.description1;
            }
            set
            {
                NativeAd.description1 = value == null ? value : value.Trim();
            }
        }

        /// <summary>
        /// 描述1行的，第二行
        /// </summary>
        public string Description2
        {
            get
            {
                return NativeAd.description2;
            }
            set
            {
                NativeAd.description2 = value == null ? value : value.Trim();
            }
        }

        /// <summary>
        /// 创意的目标URL
        /// </summary>
        public string DestinationUrl
        {
            get
            {
                return NativeAd.destinationUrl;
            }
            set
            {
                NativeAd.destinationUrl = value == null ? value : value.Trim();
            }
        }

        /// <summary>
        /// 网页上显示的，URL
        /// </summary>
        public string DisplayUrl
        {
            get
            {
                return NativeAd.displayUrl;
            }
            set
            {
                NativeAd.displayUrl = value == null ? value : value.Trim();
            }
        }

        /// <summary>
        /// 创意的审核结果. 这个是枚举值暂时为QihuAdStatus
        /// </summary>
        public FenvitorAdStatus? Status
        {
            get
            {
                return adStatus;
            }
            set
            {
                adStatus = value;
            }
        }

        /// <summary>
        /// 创意的状态
        /// </summary>
        public bool? Pause
        {
            get
            {
                // Pause is true unless the native status is "enable" in any letter case. "Enable"
                // gives false, while null, empty, "pause" or any other text gives true.
                if (!string.IsNullOrEmpty(NativeAd.status) && NativeAd.status.ToLower() == "enable")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                // Only an explicit false writes "enable"; true and null both write "pause", so
                // after Pause is set to null the getter reports true.
                if (value != null && value == false)
                {
                    NativeAd.status = "enable";
                }
                else
                {
                    NativeAd.status = "pause";
                }
            }
        }

        /// <summary>
        /// 创意更新时间
        /// </summary>
        public DateTime? UpdateTime
        {
            get
            {
                return NativeAd.updateTime;
            }
            set
            {
                NativeAd.updateTime = value;
            }
        }

        /// <summary>
        /// 所属推广计划ID
        /// </summary>
        public long CampaignId
        {
            get
            {
                return NativeAd.campaignId;
            }
            set
            {
                NativeAd.campaignId = value;
            }
        }

        /// <summary>
        /// 所属创意组ID
        /// </summary>
        public long AdGroupId
        {
            get
            {
                return NativeAd.groupId;
            }
            set
            {
                NativeAd.groupId = value;
            }
        }

        /// <summary>
        /// ParentID is the native groupId, so it can differ from Parent.ID until the two are
        /// brought in line.
        /// </summary>
        public override long ParentID
        {
            get
            {
                return AdGroupId;
            }
            set
            {
                AdGroupId = value;

                // Moving the ad to another group id detaches it from its owner, but only when an
                // owner is set and the current Parent still has a different ID.
                if (this.Owner != null && this.Parent.ID != AdGroupId)
                {
                    this.Owner = null;
                }
            }
        }

        /// <summary>
        /// The identity is the native id, so replacing NativeAd also replaces the ad's ID.
        /// </summary>
        public override long ID
        {
            get
            {
                return this.NativeAd.id;
            }
            set
            {
                this.NativeAd.id = value;
            }
        }

        #endregion
        #region less Native Property -- 某些属性不精确代表底层对象，在助手上有下层对象指代使用

        /// <summary>
        /// 所属单元
        /// </summary>
        public FenvitorAdGroup ParentAdGroup
        {
            get
            {
                return (FenvitorAdGroup)this.Parent;
            }
            set
            {
                this.Parent = value;
            }
        }

        /// <summary>
        /// Name shares the native title with Title, but unlike the Title setter this setter stores
        /// the value untrimmed.
        /// </summary>
        public override string Name
        {
            get
            {
                return this.NativeAd.title;
            }
            set
            {
                this.NativeAd.title = value;
            }
        }

        #endregion

        #region override of property

        public override SearchEngineType SearchEngineID
        {
            get
            {
                return SearchEngineType.Fenvitor;
            }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAd;
            }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get
            {
                // Ads are leaf objects, and UNDEFINE marks that they have no child type.
                return SEMObjectDetailType.UNDEFINE;
            }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAdGroup;
            }
        }

        #endregion

        #region override of method

        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            FenvitorAd fenvitorAd = toObject as FenvitorAd;
            if (fenvitorAd != null)
            {
                if (this.NativeAd != null)
                {
                    // The target gets a new NativeCreative, so later edits to either ad's native
                    // fields do not reach the other. updateTime is not among the fields set in the
                    // new object.
                    fenvitorAd.NativeAd = new NativeCreative
                                      {
                                          campaignId = this.CampaignId,
                                          description1 = this.Description1,
                                          description2 = this.Description2,
                                          destinationUrl = this.DestinationUrl,
                                          displayUrl = this.DisplayUrl,
                                          groupId = this.AdGroupId,
                                          id = this.ID,
                                          status = this.NativeAd.status,
                                          title = this.Title
                                      };
                }
            }
            // When the target is not a FenvitorAd, only this base copy runs.
            return base.CopyTo(toObject, deepCopy);
        }

        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            FenvitorAd obj = semObject as FenvitorAd;
            if (obj != null)
            {
                // A duplicate needs the other ad not to be REMOTE_DELETED and needs Title,
                // DestinationUrl and DisplayUrl to match by case-sensitive string equality;
                // descriptions are not compared. For example, titles "Shoes" and "shoes" with
                // equal URLs are not duplicates. This ad's own LocalStatus is not checked.
                return obj.LocalStatus != SEMObjectStatus.REMOTE_DELETED
                    && obj.Title == this.Title
                    && obj.DestinationUrl == this.DestinationUrl
                    && obj.DisplayUrl == this.DisplayUrl;
            }

            // Any object that is not a FenvitorAd, including null, is never a duplicate.
            return false;
        }

        #endregion
    }
}
