using System;
using System.Drawing;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 擎天网络推广.子链（单元下的子链创意）
    /// </summary>
    public class FenvitorSublinkAd : SEMAdBase
    {
        private FenvitorSublinkAdStatus? status;
        private bool? pause;

        #region Extension Members

        public Image LocalStateExtension
        {
            get
            {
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

        public int StatusExtension
        {
            get
            {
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
                return (this.ParentAdGroup == null ? 0 : this.ParentAdGroup.StatusExtension);
            }
        }

        public int FenvitorCampaignStatus
        {
            get
            {
                return (this.ParentAdGroup == null || this.ParentAdGroup.ParentCampaign == null ? 0 : this.ParentAdGroup.ParentCampaign.StatusExtension);
            }
        }

        public string FenvitorCampaignName
        {
            get
            {
                return (this.ParentAdGroup == null || this.ParentAdGroup.ParentCampaign == null ? null : this.ParentAdGroup.ParentCampaign.Name);
            }
        }

        #endregion

        #region constructor 构造函数

        public FenvitorSublinkAd()
            : base()
        {
        }

        public FenvitorSublinkAd(long id)
            : base(id)
        {
            this.ID = id;
        }

        public FenvitorSublinkAd(NativeSublinkAd sublinkAd)
        {
            this.NativeSublinkAd = sublinkAd;
        }

        #endregion

        #region Native Property

        public NativeSublinkAd NativeSublinkAd
        {
            get
            {
                if (this.NativeObject == null)
                {
                    this.NativeObject = new NativeSublinkAd();
                }
                return (NativeSublinkAd)this.NativeObject;
            }
            set { this.NativeObject = value; }
        }

        /// <summary>
        /// 子链文字
        /// </summary>
        public string Sublink
        {
            get { return NativeSublinkAd.text; }
            set { NativeSublinkAd.text = value == null ? value : value.Trim(); }
        }

        /// <summary>
        /// 子链地址
        /// </summary>
        public string SublinkURL
        {
            get { return NativeSublinkAd.link; }
            set { NativeSublinkAd.link = value == null ? value : value.Trim(); }
        }

        /// <summary>
        /// 子链的审核状态
        /// </summary>
        public FenvitorSublinkAdStatus? Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// 子链是否暂停
        /// </summary>
        public bool? Pause
        {
            get { return pause; }
            set { pause = value; }
        }

        public long AdGroupId
        {
            get { return NativeSublinkAd.groupId; }
            set { NativeSublinkAd.groupId = value; }
        }

        public override long ParentID
        {
            get
            {
                return AdGroupId;
            }
            set
            {
                AdGroupId = value;
                if (this.Owner != null && this.Parent.ID != AdGroupId)
                {
                    this.Owner = null;
                }
            }
        }

        public override long ID
        {
            get { return this.NativeSublinkAd.id; }
            set { this.NativeSublinkAd.id = value; }
        }

        #endregion

        public FenvitorAdGroup ParentAdGroup
        {
            get { return (FenvitorAdGroup)this.Parent; }
            set { this.Parent = value; }
        }

        public override string Name
        {
            get { return Sublink; }
            set { Sublink = value; }
        }

        #region override of property

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Fenvitor; }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorSublinkAd; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.UNDEFINE; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAdGroup; }
        }

        #endregion

        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            FenvitorSublinkAd other = toObject as FenvitorSublinkAd;
            if (other != null)
            {
                other.NativeSublinkAd = new NativeSublinkAd
                {
                    id = this.ID,
                    groupId = this.AdGroupId,
                    text = this.Sublink,
                    link = this.SublinkURL,
                    sysStatus = this.NativeSublinkAd.sysStatus
                };
                other.Status = this.Status;
                other.Pause = this.Pause;
            }
            return base.CopyTo(toObject, deepCopy);
        }

        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            FenvitorSublinkAd obj = semObject as FenvitorSublinkAd;
            if (obj != null)
            {
                return obj.LocalStatus != SEMObjectStatus.REMOTE_DELETED
                    && obj.Sublink == this.Sublink
                    && obj.SublinkURL == this.SublinkURL;
            }
            return false;
        }
    }
}
