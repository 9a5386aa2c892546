#region Namespaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using EvriTo = VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.StringManagement.Fenvitor;

using System.Drawing;
#endregion

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// A FenvitorAdGroup that instantiates from the SEMAdGroupBase class.
    /// </summary>
    /// <methodGroup>Constructors</methodGroup>
    /// <methodGroup>Properties</methodGroup>
    /// <methodGroup>Public</methodGroup>
    public class FenvitorAdGroup : SEMAdGroupBase
    {
        /// <summary>
        /// Held outside the native object, so it is never copied by CopyTo and never written to the
        /// native ad group.
        /// </summary>
        private FenvitorAdGroupStatus? adgroupStatus;

        /// <summary>
        /// Local state property extension meat for UI filtering
        /// </summary>
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                // Ajusted rows are grouped with ModifiedInDatabase so the grid filter shows one
                // choice for both.
                return LocalState == SEMObjectState.Ajusted ? SEMObjectState.ModifiedInDatabase : LocalState;
            }
        }

        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                // Paused is folded into Enabled for filtering, so a filter on Enabled also matches
                // paused rows.
                return LocalStatus == SEMObjectStatus.Paused ? SEMObjectStatus.Enabled : LocalStatus;
            }
        }
        public Image LocalStatusExtension
        {
            get
            {
                // The tooltip is discarded; only the image is shown in the grid.
                string tooltip = null;
                return ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(this.LocalStatus, out tooltip);
            }
        }

        public Image LocalStateExtension
        {
            get
            {
                string tooltip = null;
                return ObjectExtensionUtils.GetImageAndToolTipByState(this.LocalState, out tooltip);
            }
        }

        public int StatusExtension
        {
            // Gives -1 when no status is set, so the grid column can hold a plain int.
            get { return Status == null ? -1 : (int)Status; }
        }

        public string CampaignNameExtension
        {
            get
            {
                //查询出的campaign为null
                if (base.ParentCampaign == null)
                    return null;

                // Null when no parent campaign is attached, for example when the query result came
                // back without one.
                return (ParentCampaign.Name);
            }
        }

        #region Negative Keywords handling
        public string NagativeKeywordExtension
        {
            get
            {
                // An empty native string reads back as an empty list, not null, so the "not set"
                // text is shown only when NegativeWords itself returns null.
                if (this.NegativeWords == null)
                {
                    return SR.GetString("Common_NoSetDescription");
                }

                // Both the broad and the exact lists are passed, so this column and the exact
                // column show the same combined text.
                return ObjectExtensionUtils.GetAllNagativeKeywords(
                        NegativeWords == null ? null : NegativeWords.ToArray<string>(),
                        ExactNegativeWords == null ? null : ExactNegativeWords.ToArray<string>()
                    );
            }
            set
            {
                // Replaces the whole broad list with what the helper parses from the edited text.
                this.NegativeWords = ObjectExtensionUtils.SetNagativeKeywords(value);
            }
        }

        public string ExactNagativeKeywordsExtension
        {
            get
            {
                // Same null rule as the broad list: an empty native value gives an empty list, not
                // the "not set" text.
                if (ExactNegativeWords == null)
                {
                    return SR.GetString("Common_NoSetDescription");
                }

                return ObjectExtensionUtils.GetAllNagativeKeywords(
                        NegativeWords == null ? null : NegativeWords.ToArray<string>(),
                        ExactNegativeWords == null ? null : ExactNegativeWords.ToArray<string>()
                    );
            }
            set
            {
                // Writing here replaces only the exact list; the broad list is left as it is.
                this.ExactNegativeWords = ObjectExtensionUtils.SetExactNagativeKeywords(value);
            }
        }
        #endregion

        #region Properties of the FenvitorAdGroup with special type
        /// <summary>
        /// Method to get / set the status of the ad group
        /// </summary>
        public FenvitorAdGroupStatus? Status
        {
            // Local to this object, separate from the native status string that Pause reads.
            get { return this.adgroupStatus; }
            set { this.adgroupStatus = value; }
        }


        #endregion

        /// <summary>
        /// FenvitorAdGroup default ctor
        /// </summary>
        public FenvitorAdGroup()
        {
        }

        /// <summary>
        /// FenvitorAdGroup ctor passing in the ID.
        /// </summary>
        /// <param name="id">type={long}: The Id of the new FenvitorAdGroup
        ///                        This is usually less than zero for client created Id's
        ///                        as they don't exist in the database yet and the data model will
        ///                        create Id's as Int64.Min (-9223372036854775808) .. -1 until saved to the
        ///                        database.</param>
        public FenvitorAdGroup(long id)
            : base(id)
        {
            // ID is reassigned here so the value lands in the native ad group that the ID override
            // reads and writes.
            ID = id;
        }

        /// <summary>
        /// AdGroup ctor passing in the AdGroup object
        /// </summary>
        public FenvitorAdGroup(EvriTo::NativeAdGroup adGroup)
        {
            // The native object is stored as is, so later property writes change the passed-in
            // instance.
            NativeAdGroup = adGroup;
        }

        /// <summary>
        /// AdGroup ctor passing in the FenvitorCampaign object
        /// </summary>
        public FenvitorAdGroup(EvriTo::NativeAdGroup adGroup, FenvitorCampaign campaign)
        {
            NativeAdGroup = adGroup;
            ParentCampaign = campaign;
        }


        /// <summary>
        /// A AdGroup object from the underlying engine
        /// </summary>
        public EvriTo::NativeAdGroup NativeAdGroup
        {
            get
            {
                // Created on first access, so property getters never see a null native object and
                // reading a property on a new ad group allocates one.
                if (NativeObject == null)
                {
                    NativeObject = new EvriTo::NativeAdGroup();
                }
                return (EvriTo::NativeAdGroup)NativeObject;
            }

            set
            {
                NativeObject = value;
            }
        }


        /// <summary>
        /// A group Id
        /// </summary>
        public long AdGroupId
        {
            get
            {
                return this.ID;
            }

            set
            {
                this.ID = value;
            }
        }

        /// <summary>
        /// A group name.
        /// </summary>
        public string AdGroupName
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }

        /// <summary>
        /// A campaign Id
        /// </summary>
        public long CampaignId
        {
            get
            {
                return this.ParentID;
            }
            set
            {
                this.ParentID = value;
            }
        }

        /// <summary>
        /// The default price of {FenvitorKeyword } in current AdGroup
        /// </summary>
        public double? Price
        {
            get
            {
                return NativeAdGroup.price;
            }
            set
            {
                // Rounded to two decimals before it is stored, so 1.235 is kept as 1.24 (or 1.23,
                // depending on binary rounding); null is kept as null.
                NativeAdGroup.price = value == null ? value : Math.Round((double)value, 2);

            }
        }

        /// <summary>
        ///  A group level negative words use for adapting group.
        ///   Either original keyword contains this word is not allowed
        /// </summary>
        public ICollection<string> NegativeWords
        {
            get
            {
                // Split on commas with no trimming, so "a, b" gives "a" and " b"; a word that
                // contains a comma cannot round-trip.
                return !string.IsNullOrEmpty(NativeAdGroup.negativeWords)
                    ? NativeAdGroup.negativeWords.Split(new char[] { ',' }).ToList()
                    : new List<string>();
            }
            set
            {
                // Null is stored as an empty string, which reads back as an empty list.
                NativeAdGroup.negativeWords = value == null ? String.Empty : string.Join(",", value.ToArray<string>());
            }
        }

        /// <summary>
        /// A group level exact negative words use for adapting group.
        /// Exactly equal word is not allowed
        /// </summary>
        public ICollection<string> ExactNegativeWords
        {
            get
            {
                // Same comma format and rules as NegativeWords.
                return !string.IsNullOrEmpty(NativeAdGroup.exactNegativeWords)
                    ? NativeAdGroup.exactNegativeWords.Split(new char[] { ',' }).ToList()
                    : new List<string>();
            }
            set
            {

                NativeAdGroup.exactNegativeWords = value == null ? String.Empty : string.Join(",", value.ToArray<string>());
            }
        }

        /// <summary>
        /// A group's pause status
        /// </summary>
        public bool? Pause
        {
            get
            {
                // Any status other than "enable" (any case), including null or empty, reads as
                // paused.
                return !string.IsNullOrEmpty(NativeAdGroup.status) && NativeAdGroup.status.ToLower() == "enable"
                    ? false : true;
            }
            set
            {
                // Only an explicit false enables; both null and true store "pause".
                if (value != null && value != true)
                {
                    NativeAdGroup.status = "enable";
                    return;
                }
                NativeAdGroup.status = "pause";
            }
        }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime? UpdateTime
        {
            get
            {
                return NativeAdGroup.updateTime;
            }
            set
            {
                NativeAdGroup.updateTime = value;
            }
        }


        /// <summary>
        /// Property for the parent Campaign ID.
        /// Note: ParentID is not nullable. Hence, always set to a valid object
        /// </summary>
        public override long ParentID
        {
            get
            {
                return NativeAdGroup.campaignId;
            }
            set
            {
                // The native campaign id is written first so the comparison below sees the new
                // value.
                NativeAdGroup.campaignId = value;
                //reset the owner if parent object is changed
                if (this.Owner != null && this.Parent.ID != NativeAdGroup.campaignId)
                {
                    // A parent whose ID no longer matches is dropped, so the object does not stay
                    // linked to its old campaign.
                    this.Owner = null;
                }
            }
        }

        /// <summary>
        /// Property for the AdGroup ID
        /// </summary>
        public override long ID
        {
            get
            {
                return NativeAdGroup.id;
            }
            set
            {
                NativeAdGroup.id = value;
            }
        }

        /// <summary>
        /// Property for the Parent FenvitorCampaign object
        /// </summary>
        public FenvitorCampaign ParentCampaign
        {
            get
            {
                // A hard cast: a parent that is not a FenvitorCampaign throws InvalidCastException
                // here.
                return (FenvitorCampaign)this.Parent;
            }
            set
            {
                this.Parent = value;
            }
        }

        /// <summary>
        /// Property for AdGroup Name
        /// </summary>
        public override string Name
        {
            get
            {
                return NativeAdGroup.name;
            }
            set
            {
                // Names are trimmed on write, which also affects duplicate checks by name.
                this.NativeAdGroup.name = ((value != null) ? value.Trim() : value);
            }
        }

        /// <summary>
        /// Property for the SearchEngine type
        /// </summary>
        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType._360; }
        }

        /// <summary>
        /// Property for the detail type of SEM object
        /// </summary>
        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAdGroup; }
        }

        /// <summary>
        /// Property for the detail type of the SEM object of children under this type
        /// </summary>
        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorCreative; }
        }

        /// <summary>
        /// Property for the detail type of the SEM object of parent under this type
        /// </summary>
        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorCampaign; }
        }

        /// <summary>
        /// Method to create a duplicate FenvitorAdGroup of the currently copied object.
        /// </summary>
        /// <param name="toObject">type={FenvitorAdGroup}The SEM Object that this object will copy to. If null 
        ///                               a new object is created, if not null then the copy will perferm shallow clone.</param>
        /// <param name="deepCopy">type={bool} Used to determine if a deep copy of the property values</param>
        /// <returns>type={FenvitorAdGroup}A clone of this object.
        /// Note that no new ID is assigned to the cloned object. 
        /// It is the responsibility of the caller to assign a new Id when needed.
        /// Additionally any parent/child relationship is the responsibility of the caller
        /// to assign as needed.</returns>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            //  For the moment only work well with FenvitorAdGroup
            FenvitorAdGroup adGroup = toObject as FenvitorAdGroup;
            // Reading NativeAdGroup creates a native object when none exists, so the second test
            // is always true.
            if (adGroup != null && NativeAdGroup != null)
            {
                // A new native object is built instead of sharing this one, so edits to the copy
                // do not reach the source; the id is carried over unchanged, and updateTime is not
                // copied.
                adGroup.NativeAdGroup = new EvriTo::NativeAdGroup
                {
                    campaignId = CampaignId,
                    exactNegativeWords = NativeAdGroup.exactNegativeWords,
                    id = ID,
                    name = Name,
                    negativeWords = NativeAdGroup.negativeWords,
                    price = this.Price,
                    status = NativeAdGroup.status
                };
            }
            // The base copy runs after the native object is replaced, so whatever it sets on the
            // target is applied to the new native ad group.
            return base.CopyTo(toObject, deepCopy);
        }


        /// <summary>
        /// Method to check if AdGroup is same object as current object
        /// </summary>
        /// <param name="semObject">type={SemObject}The AdGroup to check</param>
        /// <returns>type={bool} true if same object as this object</returns>
        public override Boolean IsDuplicateWithObject(SEMObjectBase semObject)
        {
            // Only name matters: two ad groups with the same name in any case count as duplicates,
            // whatever their campaign; a deleted candidate never matches.
            FenvitorAdGroup adgroup = semObject as FenvitorAdGroup;
            //  ignore deleted object
            if (adgroup != null
                && adgroup.LocalStatus != SEMObjectStatus.Deleted
                && string.Compare(adgroup.Name, this.Name, true) == 0)
            {
                return true;
            }
            return false;
        }
    }
}
