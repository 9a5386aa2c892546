/*
 * Wraps a Baidu AdgroupType as an SEMAdGroupBase that sits under a PhoenixCampaign and holds ads
 * and keywords. ID, name, campaign link, negative words, max price, pause and status all live in
 * the native ad group, which is stored through NativeObject and cached by OnNativeObjectChanged.
 * The *Extension properties turn these values into images and text through ObjectExtensionUtils
 * for display and editing. CopyTo gives the target a fresh native object before copying. Child
 * enumeration and reloading cover both Keywords and Ads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using com.phoenix.vLatest;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAdGroup : SEMAdGroupBase
    {
        private AdgroupType nativeAdgroup;

        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                if (LocalState == SEMObjectState.Original)
                    return SEMObjectState.NewUnchanged;

                return LocalState;
            }
        }

        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                if (LocalStatus == SEMObjectStatus.Nodelivery)
                    return SEMObjectStatus.Deliverable;

                return LocalStatus;
            }

        }

        public Image LocalStatusExtension
        {
            get
            {
                string status = null;
                return ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(LocalStatus, out status);
            }
        }

        public Image LocalStateExtension
        {
            get
            {
                string state = null;
                return ObjectExtensionUtils.GetImageAndToolTipByState(LocalState, out state);
            }
        }

        /// <summary>
        /// Expects a parent campaign. The getter reads ParentCampaign.Name without a null check.
        /// </summary>
        public string CampaignNameExtension
        {
            get { return ParentCampaign.Name; }
        }

        public string PauseExtension
        {
            get { return ObjectExtensionUtils.GetPause(Pause); }
            set { Pause = ObjectExtensionUtils.SetPause(value); }
        }

        public string StatusExtension
        {
            get { return ObjectExtensionUtils.GetAdGroupStatus(Status); }
        }

        /// <summary>
        /// The getter combines normal and exact negative words for display, but the setter only
        /// rewrites ExcludeWord. ExactNegativeWord is not changed by edits made through it.
        /// </summary>
        public string NagativeKeywordExtension
        {
            get { return ObjectExtensionUtils.GetAllNagativeKeywords(ExcludeWord, ExactNegativeWord); }
            set { ExcludeWord = ObjectExtensionUtils.SetNagativeKeywords(value); }
        }

        public PhoenixAdGroup()
        {
            NativeAdGroup = new AdgroupType();
            Initialize();
        }

        /// <summary>
        /// ID is set again after base(id) because it is stored as the native adgroupId.
        /// </summary>
        public PhoenixAdGroup(long id)
            : base(id)
        {
            NativeAdGroup = new AdgroupType();
            ID = id;
            Initialize();
        }

        public PhoenixAdGroup(AdgroupType order)
        {
            NativeAdGroup = order;
        }

        public PhoenixAdGroup(AdgroupType order, PhoenixCampaign campaign)
        {
            NativeAdGroup = order;
            ParentCampaign = campaign;
        }

        public void Initialize()
        {
            AdgroupType nativeAdgroup = NativeAdGroup;
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAdGroup; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixSEMAd; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixCampaign; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public override long ID
        {
            get { return NativeAdGroup.adgroupId; }
            set
            {
                NativeAdGroup.adgroupId = value;
                NativeAdGroup.adgroupIdSpecified = true;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public PhoenixCampaign ParentCampaign
        {
            get { return (PhoenixCampaign)Parent; }
            set { Parent = value; }
        }

        public override string Name
        {
            get { return NativeAdGroup.adgroupName; }
            set { NativeAdGroup.adgroupName = string.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Baidu; }
        }

        [Browsable(false)]
        public AdgroupType NativeAdGroup
        {
            get { return nativeAdgroup; }
            set { NativeObject = value; }
        }

        /// <summary>
        /// Same as ParentID. ReadOnly(true) only affects property-grid editing, and code can still
        /// set it.
        /// </summary>
        [XmlIgnore]
        [ReadOnly(true)]
        public long CampaignId
        {
            get { return ParentID; }
            set { ParentID = value; }
        }

        /// <summary>
        /// Writes the native campaignId and marks it specified. If the group has an Owner whose
        /// parent ID differs from the new campaign ID, Owner is cleared.
        /// </summary>
        [Browsable(false)]
        public override long ParentID
        {
            get { return NativeAdGroup.campaignId; }
            set
            {
                NativeAdGroup.campaignId = value;
                NativeAdGroup.campaignIdSpecified = true;
                if (Owner != null && Parent.ID != NativeAdGroup.campaignId)
                    Owner = null;
            }
        }

        [XmlIgnore]
        public long AdGroupId
        {
            get { return ID; }
            set { ID = value; }
        }

        [XmlIgnore]
        public string AdGroupName
        {
            get { return Name; }
            set { Name = value; }
        }

        [XmlIgnore]
        public string[] ExcludeWord
        {
            get { return NativeAdGroup.negativeWords; }
            set { NativeAdGroup.negativeWords = value; }
        }

        [XmlIgnore]
        public string[] ExactNegativeWord
        {
            get { return NativeAdGroup.exactNegativeWords; }
            set { NativeAdGroup.exactNegativeWords = value; }
        }

        /// <summary>
        /// The setter rounds to two decimals, so 1.256 is stored as 1.26. The getter converts the
        /// stored value back to float, and null means not specified.
        /// </summary>
        [XmlIgnore]
        public float? MaxPrice
        {
            get { return NativeAdGroup.maxPriceSpecified ? Convert.ToSingle(NativeAdGroup.maxPrice) : (float?)null; }
            set
            {
                if (value == null)
                {
                    NativeAdGroup.maxPriceSpecified = false;
                    return;
                }

                NativeAdGroup.maxPrice = Math.Round(Convert.ToSingle(value), 2);
                NativeAdGroup.maxPriceSpecified = true;
            }
        }

        [XmlIgnore]
        public bool? Pause
        {
            get { return NativeAdGroup.pauseSpecified ? NativeAdGroup.pause : (bool?)null; }
            set
            {
                if (value == null)
                {
                    NativeAdGroup.pauseSpecified = false;
                    return;
                }

                NativeAdGroup.pause = value.Value;
                NativeAdGroup.pauseSpecified = true;
            }
        }

        [XmlIgnore]
        public int Status
        {
            get { return NativeAdGroup.status; }
            set { NativeAdGroup.status = value; }
        }

        /// <summary>
        /// The target gets a new AdgroupType, so it never shares the source's native object.
        /// Negative word arrays go through SEMObjectUtils.CloneStringArray. IDs and campaign are
        /// not copied here. The base copy runs even when the cast fails.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixAdGroup negativeAdgroup = toObject as PhoenixAdGroup;
            if (negativeAdgroup != null && NativeAdGroup != null)
            {
                AdgroupType phoenixAdgroup = new AdgroupType();
                negativeAdgroup.NativeAdGroup = phoenixAdgroup;
                negativeAdgroup.ExcludeWord = SEMObjectUtils.CloneStringArray(this.ExcludeWord);
                negativeAdgroup.MaxPrice = this.MaxPrice;
                negativeAdgroup.ExactNegativeWord = SEMObjectUtils.CloneStringArray(this.ExactNegativeWord);
                negativeAdgroup.Name = this.Name;
                negativeAdgroup.Pause = this.Pause;
                negativeAdgroup.Status = this.Status;
            }
            return base.CopyTo(toObject, deepCopy);
        }

        /// <summary>
        /// Names are compared case-insensitively, so "Shoes" and "shoes" are duplicates. Unlike
        /// ads, locally deleted groups are not excluded.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            PhoenixAdGroup adGroup = semObject as PhoenixAdGroup;
            if (adGroup != null && string.Compare(adGroup.Name, this.Name, true) == 0)
            {
                return true;
            }
            return false;
        }

        protected override void OnNativeObjectChanged()
        {
            nativeAdgroup = NativeObject as AdgroupType;
        }

        /// <summary>
        /// Returns the base Children collection and the Keywords collection, so callers walk ads
        /// and keywords together.
        /// </summary>
        public override IEnumerable<IEnumerable<SEMObjectBase>> GetAllChildrenCollections()
        {
            return new IEnumerable<SEMObjectBase>[] { Children, Keywords.Cast<SEMObjectBase>() };
        }

        /// <summary>
        /// Get Property Name for Unique Names push!
        /// </summary>
        public override string GetPropertyName(string property)
        {
            // "text" and "name" both map to the name label. Unknown keys go to the base.
            switch (property.ToLowerInvariant())
            {
                case "text":
                case "name":
                    return SR.Property_AdGroup_Name;
                case "maxprice":
                    return SR.Property_AdGroup_MaxPrice;
                default: return base.GetPropertyName(property);
            }
        }

        /// <summary>
        /// A native status of 1 is treated as deleted on the server.
        /// </summary>
        public override bool IsServerDeleted
        {
            get { return NativeAdGroup.status == 1; }
        }

        /// <summary>
        /// Keywords and ads are reloaded before the base reload runs.
        /// </summary>
        public override void ReloadAllChildren()
        {
            Keywords.Reload();
            Ads.Reload();

            base.ReloadAllChildren();
        }
    }
}
