/*
 * Wraps a Baidu CreativeType ad as an SEMAdBase child of a PhoenixAdGroup. Most properties read
 * and write the native creative directly: text setters trim non-empty input, and nullable values
 * use the native "Specified" flags. The native object is stored through the base NativeObject, and
 * OnNativeObjectChanged caches it as a CreativeType, which every property then uses. CopyTo gives
 * the target a fresh creative before copying values, so source and target never share one.
 * Duplicate checks compare the ad text and URLs, and GetPropertyName maps property keys to display
 * labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using com.phoenix.vLatest;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAd : SEMAdBase
    {
        /// <summary>
        /// Filled only by OnNativeObjectChanged. If NativeObject is not a CreativeType it becomes
        /// null.
        /// </summary>
        private CreativeType nativeAd;

        //Customized Property
        public Image LocalStateExtension
        {
            get
            {
                string state = null;
                return ObjectExtensionUtils.GetImageAndToolTipByState(LocalState, out state);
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

        /// <summary>
        /// Original is reported as NewUnchanged so both match one filter value.
        /// </summary>
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                if (LocalState == SEMObjectState.Original)
                    return SEMObjectState.NewUnchanged;

                return LocalState;
            }
        }

        /// <summary>
        /// Nodelivery is reported as Deliverable so both match one filter value.
        /// </summary>
        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                if (LocalStatus == SEMObjectStatus.Nodelivery)
                    return SEMObjectStatus.Deliverable;

                return LocalStatus;
            }

        }

        /// <summary>
        /// Null when the ad has no parent ad group.
        /// </summary>
        public string PhoenixAdGroupName
        {
            get
            {
                return (ParentAdGroup == null) ? null : ParentAdGroup.Name;
            }
        }

        public int PhoenixAdGroupStatus
        {
            get
            {
                // Returns the default value when there is no parent ad group, like the name
                // properties next to it, which return null.
                return (ParentAdGroup == null) ? default(int) : ParentAdGroup.Status;
            }
        }

        /// <summary>
        /// Null when either the ad group or its campaign is missing.
        /// </summary>
        public string PhoenixCampaignName
        {
            get
            {
                return ((ParentAdGroup == null) || (ParentAdGroup.ParentCampaign == null)) ? null : ParentAdGroup.ParentCampaign.Name;
            }
        }

        public PhoenixAd()
        {
            NativeAd = new CreativeType();
        }

        /// <summary>
        /// ID is set again after base(id) because the getter reads creativeId from the new native
        /// creative, not from the base.
        /// </summary>
        public PhoenixAd(long id)
            : base(id)
        {
            NativeAd = new CreativeType();
            ID = id;
        }

        public PhoenixAd(CreativeType ad)
        {
            NativeAd = ad;
        }

        public PhoenixAd(CreativeType ad, PhoenixAdGroup adGroup)
        {
            NativeAd = ad;
            ParentAdGroup = adGroup;
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixSEMAd; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.Undefined; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAdGroup; }
        }

        /// <summary>
        /// The setter goes through NativeObject, so the value returned here is the one
        /// OnNativeObjectChanged cast and cached.
        /// </summary>
        [Browsable(false)]
        public CreativeType NativeAd
        {
            get { return nativeAd; }
            set { NativeObject = value; }
        }

        /// <summary>
        /// Stored as the native adgroupId and marked specified. If the ad has an Owner and the
        /// current parent's ID no longer matches the new value, Owner is cleared to detach it.
        /// </summary>
        [Browsable(false)]
        public override long ParentID
        {
            get { return NativeAd.adgroupId; }
            set
            {
                NativeAd.adgroupId = value;
                NativeAd.adgroupIdSpecified = true;
                if (Owner != null && Parent.ID != NativeAd.adgroupId)
                    Owner = null;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public override long ID
        {
            get { return NativeAd.creativeId; }
            set
            {
                NativeAd.creativeId = value;
                NativeAd.creativeIdSpecified = true;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public PhoenixAdGroup ParentAdGroup
        {
            get { return (PhoenixAdGroup)Parent; }
            set { Parent = value; }
        }

        /// <summary>
        /// The name is the title. The setter trims non-empty input, but setting Title directly does
        /// not trim.
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get { return Title; }
            set { Title = string.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Baidu; }
        }

        /// <summary>
        /// Uses the base class ParentID, not the override above that keeps adgroupId in NativeAd.
        /// </summary>
        [XmlIgnore]
        public long AdGroupID
        {
            get { return base.ParentID; }
            set { base.ParentID = value; }
        }

        /// <summary>
        /// A plain auto-property. It is not stored in the native creative.
        /// </summary>
        [XmlIgnore]
        public virtual long CampaignId
        {
            get;
            set;
        }

        [XmlIgnore]
        public string Description1
        {
            get { return NativeAd.description1; }
            set { NativeAd.description1 = string.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        [XmlIgnore]
        public string Description2
        {
            get { return NativeAd.description2; }
            set { NativeAd.description2 = string.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        [XmlIgnore]
        public string PcLinkUrl
        {
            get { return NativeAd.pcDestinationUrl; }
            set { NativeAd.pcDestinationUrl = string.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        [XmlIgnore]
        public string PcShowUrl
        {
            get { return NativeAd.pcDisplayUrl; }
            set { NativeAd.pcDisplayUrl = string.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        [XmlIgnore]
        public string MobileLinkUrl
        {
            get { return NativeAd.mobileDestinationUrl; }
            set { NativeAd.mobileDestinationUrl = string.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        [XmlIgnore]
        public string MobileShowUrl
        {
            get { return NativeAd.mobileDisplayUrl; }
            set { NativeAd.mobileDisplayUrl = string.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        /// <summary>
        /// Null means the native pause flag is unspecified. The stored pause value is left as is.
        /// </summary>
        [XmlIgnore]
        public bool? Pause
        {
            get { return NativeAd.pauseSpecified ? NativeAd.pause : (bool?)null; }
            set
            {
                if (value == null)
                {
                    NativeAd.pauseSpecified = false;
                    return;
                }

                NativeAd.pause = value.Value;
                NativeAd.pauseSpecified = true;
            }
        }

        [XmlIgnore]
        public int Status
        {
            get { return NativeAd.status; }
            set { NativeAd.status = value; }
        }

        [XmlIgnore]
        public string Title
        {
            get { return NativeAd.title; }
            set { NativeAd.title = value; }
        }

        /// <summary>
        /// The target gets a new CreativeType, then each value passes through its setters, so
        /// strings are trimmed again. creativeId and adgroupId are not copied here. The base copy
        /// runs even when the target is not a PhoenixAd.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixAd negativeAd = toObject as PhoenixAd;
            if (negativeAd != null && NativeAd != null)
            {
                CreativeType phoenixAd = new CreativeType();
                negativeAd.NativeAd = phoenixAd;
                negativeAd.Description1 = Description1;
                negativeAd.Description2 = Description2;
                negativeAd.PcLinkUrl = PcLinkUrl;
                negativeAd.PcShowUrl = PcShowUrl;
                negativeAd.MobileLinkUrl = MobileLinkUrl;
                negativeAd.MobileShowUrl = MobileShowUrl;
                negativeAd.Title = Title;
                negativeAd.Pause = Pause;
                negativeAd.Status = Status;
            }
            return base.CopyTo(toObject, deepCopy);
        }

        /// <summary>
        /// Only ads that are not locally Deleted can count as duplicates. All listed fields must
        /// match exactly, with case-sensitive comparison, and two nulls count as equal.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            PhoenixAd ad = semObject as PhoenixAd;

            return ad != null
                && ad.LocalStatus != SEMObjectStatus.Deleted
                && ad.Title == Title
                && ad.Name == Name
                && ad.Description1 == Description1
                && ad.Description2 == Description2
                && ad.PcShowUrl == PcShowUrl
                && ad.PcLinkUrl == PcLinkUrl
                && ad.MobileShowUrl == MobileShowUrl
                && ad.MobileLinkUrl == MobileLinkUrl;
        }

        /// <summary>
        /// Get Property Name for Unique Names push!
        /// </summary>
        public override string GetPropertyName(string property)
        {
            // Keys are lowercased first, so "ShowUrl" and "showurl" both map to the PC display URL
            // label. Unknown keys go to the base.
            switch (property.ToLowerInvariant())
            {
                case "name": return SR.Property_Ad_Name;
                case "title": return SR.Property_Ad_Title;
                case "description1": return SR.Property_Ad_Description1;
                case "description2": return SR.Property_Ad_Description2;
                case "showurl": return SR.Property_Ad_PcShowUrl;
                case "linkurl": return SR.Property_Ad_PcLinkUrl;
                case "mobileshowurl": return SR.Property_Ad_MobileShowUrl;
                case "mobilelinkurl": return SR.Property_Ad_MobileLinkUrl;
                default: return base.GetPropertyName(property);
            }
        }

        /// <summary>
        /// A native status of 1 is treated as deleted on the server.
        /// </summary>
        public override bool IsServerDeleted
        {
            get { return NativeAd.status == 1; }
        }

        protected override void OnNativeObjectChanged()
        {
            nativeAd = NativeObject as CreativeType;
        }
    }
}
