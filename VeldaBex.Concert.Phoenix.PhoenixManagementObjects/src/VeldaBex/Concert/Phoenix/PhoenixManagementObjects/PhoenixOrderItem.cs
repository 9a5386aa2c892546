/*
 * Wraps a Phoenix web-service keyword record (KeywordType) as a SEM order item under an ad group.
 * Keyword fields are read and written on the native record, with nullable properties driven by
 * each field's Specified flag and strings trimmed on assignment. The two quality scores are kept
 * in private fields on this object instead. Display helpers from ObjectExtensionUtils turn values
 * into text, images and colours. The tracking URL properties combine a link, several ids and the
 * current advertiser into a redirect URL. Parent navigation goes through the base Parent as a
 * PhoenixAdGroup, while ParentID reads and writes adgroupId on the native record.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixOrderItem : SEMOrderItemBase
    {
        #region Object extend members

        /// <summary>
        /// Folds Updated into PartUpdated, so a filter on local state treats both as one value;
        /// every other state is returned unchanged.
        /// </summary>
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                return LocalState == SEMObjectState.Updated ? SEMObjectState.PartUpdated : LocalState;
            }
        }
        /// <summary>
        /// Reports Submitting as Submitted for filtering; all other statuses pass through
        /// unchanged.
        /// </summary>
        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                return LocalStatus == SEMObjectStatus.Submitting ? SEMObjectStatus.Submitted : LocalStatus;
            }
        }
        /// <summary>
        /// Only the image is returned, here and in LocalStateExtension; the tool tip from the
        /// helper is discarded.
        /// </summary>
        public System.Drawing.Image LocalStatusExtension
        {
            get
            {
                string toolTip = null;
                return ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(LocalStatus, out toolTip);
            }
        }
        public System.Drawing.Image LocalStateExtension
        {
            get
            {
                string toolTip = null;
                return ObjectExtensionUtils.GetImageAndToolTipByState(LocalState, out toolTip);
            }
        }

        /// <summary>
        /// Keyword status text comes from GetKeywordStatus, which is separate from the helper used
        /// for campaign status.
        /// </summary>
        public string StatusExtension
        {
            get
            {
                return ObjectExtensionUtils.GetKeywordStatus(Status);
            }
        }
        /// <summary>
        /// QualityScoreExtension, QualityScoreImage, QualityScoreColor, QualityScoreHtmlToolTip and
        /// QualityScoreSortBy all derive from QualityScore. Because that returns 11 when no score
        /// was stored, an unset score is shown and sorted as 11 rather than as missing.
        /// </summary>
        public int QualityScoreExtension
        {
            get
            {
                return ObjectExtensionUtils.GetQualityScore(QualityScore);
            }
        }
        public System.Drawing.Image QualityScoreImage
        {
            get
            {
                return ObjectExtensionUtils.GetQualityScoreImage(QualityScore);

            }
        }
        public System.Drawing.Color QualityScoreColor
        {
            get
            {

                return ObjectExtensionUtils.GetQualityScoreColor(QualityScore);
            }
        }
        public string QualityScoreHtmlToolTip
        {
            get
            {
                return ObjectExtensionUtils.GetQualityScoreToolTip(QualityScore);
            }
        }
        /// <summary>
        /// Pause text round-trips through GetPause and SetPause into the nullable Pause, which
        /// drives pauseSpecified.
        /// </summary>
        public string PauseExtension
        {
            get
            {
                return ObjectExtensionUtils.GetPause(Pause);
            }
            set
            {
                Pause = ObjectExtensionUtils.SetPause(value);
            }
        }
        /// <summary>
        /// Match type text round-trips through GetMatchType and SetMatchType into the nullable
        /// MatchType.
        /// </summary>
        public string MatchTypeExtension
        {
            get
            {
                return ObjectExtensionUtils.GetMatchType(MatchType);
            }
            set
            {
                MatchType = ObjectExtensionUtils.SetMatchType(value);
            }
        }

        /// <summary>
        /// Read-only value for list views: the parent ad group's name, or null when there is no
        /// parent.
        /// </summary>
        public string PhoenixAdGroupName
        {
            get
            {
                // Returns null when there is no parent ad group.
                if (ParentAdGroup == null)
                    return null;
                else
                    return ParentAdGroup.Name;
            }
        }
        /// <summary>
        /// Reports 0 when the item has no parent ad group.
        /// </summary>
        public int PhoenixAdGroupStatus
        {
            get
            {
                return ParentAdGroup == null ? default(int) : ParentAdGroup.Status;
            }
        }
        /// <summary>
        /// Walks two levels up and returns null if either the ad group or its campaign is missing.
        /// </summary>
        public string PhoenixCampaignName
        {
            get
            {
                if (ParentAdGroup == null || ParentAdGroup.ParentCampaign == null)
                    return null;
                else
                    return ParentAdGroup.ParentCampaign.Name;
            }
        }

        /// <summary>
        /// Builds a redirect URL only when a tracking id exists and the PC link is non-empty;
        /// otherwise it returns an empty string, so a keyword with a PC link but no TrackingId
        /// yields "". The descriptor carries the account, match type, detail type, search engine
        /// and tracking ids, and the advertiser id comes from the current security context.
        /// </summary>
        public string PcTrackingUrl
        {
            get
            {
                if (TrackingId != null && !string.IsNullOrEmpty(PcLinkUrl))
                {
                    SimpleTrackingUtils tracking = new SimpleTrackingUtils()
                    {
                        AccountId = AccountId,
                        MatchType = (int)MatchType,
                        ObjectDetailType = (int)ObjectDetailType,
                        SearchEngineId = (int)SearchEngineID,
                        TrackingId = TrackingId,
                        URL = PcLinkUrl
                    };
                    return ObjectExtensionUtils.GenerateRedirectUrl(Security.SecurityService.Default.CurrentAdvertiser.Id, tracking);
                }
                else
                    return string.Empty;
            }
            // Assignments are ignored, because the value is always derived from the fields above.
            set
            { }
        }
        /// <summary>
        /// Works like PcTrackingUrl but is built from MobileLinkUrl, and returns an empty string
        /// when that link is empty.
        /// </summary>
        public string MobileTrackingUrl
        {
            get
            {
                if (TrackingId != null && !string.IsNullOrEmpty(MobileLinkUrl))
                {
                    SimpleTrackingUtils tracking = new SimpleTrackingUtils()
                    {
                        AccountId = AccountId,
                        MatchType = (int)MatchType,
                        ObjectDetailType = (int)ObjectDetailType,
                        SearchEngineId = (int)SearchEngineID,
                        TrackingId = TrackingId,
                        URL = MobileLinkUrl
                    };
                    return ObjectExtensionUtils.GenerateRedirectUrl(Security.SecurityService.Default.CurrentAdvertiser.Id, tracking);
                }
                else
                    return string.Empty;
            }
            set
            { }
        }

        /// <summary>
        /// Sort key computed by the helper from the same QualityScore, including its default of 11
        /// when no score is set.
        /// </summary>
        public int QualityScoreSortBy
        {
            get
            {
                return ObjectExtensionUtils.GetQualityScoreFilteringValue(QualityScore);
            }
        }

        #endregion

        /// <summary>
        /// Typed cache of NativeObject, assigned only by OnNativeObjectChanged.
        /// </summary>
        com.phoenix.vLatest.KeywordType nativeKeyword;

        /// <summary>
        /// Both quality scores are kept on this object rather than on the native keyword, and
        /// CopyTo does not carry them over.
        /// </summary>
        private int? qualityScore;
        private int? _mobileQualityScore;

        #region Constructors
        /// <summary>
        /// Creates an empty KeywordType first, so the accessors have a native record to read and
        /// write.
        /// </summary>
        public PhoenixOrderItem()
            : base()
        {
            NativeKeyword = new com.phoenix.vLatest.KeywordType();
            Initialize();
        }
        /// <summary>
        /// ID is stored on the native record, so it is set only after NativeKeyword exists; setting
        /// it also marks keywordIdSpecified.
        /// </summary>
        public PhoenixOrderItem(long id)
            : base(id)
        {
            NativeKeyword = new com.phoenix.vLatest.KeywordType();
            this.ID = id;

            Initialize();
        }
        public PhoenixOrderItem(com.phoenix.vLatest.KeywordType orderItem)
        {
            NativeKeyword = orderItem;

            Initialize();
        }
        /// <summary>
        /// Wraps an existing record and attaches the item to the given ad group through Parent.
        /// </summary>
        public PhoenixOrderItem(com.phoenix.vLatest.KeywordType orderItem, PhoenixAdGroup adGroup)
        {
            NativeKeyword = orderItem;
            ParentAdGroup = adGroup;

            Initialize();
        }

        #endregion
        /// <summary>
        /// Has an empty body; each of the four constructors calls it.
        /// </summary>
        void Initialize()
        {
            
        }

        #region Base class properties override

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixOrderItem; }
        }
        /// <summary>
        /// Order items have no child type.
        /// </summary>
        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.None; }
        }
        /// <summary>
        /// Overrides the parent property because SEMOrderItemBase uses a .NET type reference to its parent.
        /// </summary>
        [Browsable(false)]
        public override long ParentID
        {
            // Reads the ad group id from the native record rather than from the Parent object.
            get
            {
                return NativeKeyword.adgroupId;
            }
            set
            {
                NativeKeyword.adgroupId = value;
                NativeKeyword.adgroupIdSpecified = true;
                // If the item has an owner and the new id no longer matches the current parent's
                // ID, the owner link is cleared. With a parent ID of 5, setting ParentID to 7
                // drops Owner, while setting it to 5 keeps Owner.
                if (Owner != null && this.Parent.ID != NativeKeyword.adgroupId)
                    Owner = null;
            }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAdGroup; }
        }

        [Browsable(false)]
        public com.phoenix.vLatest.KeywordType NativeKeyword
        {
            get { return nativeKeyword; }
            set { NativeObject = value; }
        }
        
        [Browsable(false)]
        [XmlIgnore]
        public override long ID
        {
            get
            {
                return (NativeKeyword.keywordId);
            }
            set
            {
                NativeKeyword.keywordId = value;
                NativeKeyword.keywordIdSpecified = true;
            }
        }

        /// <summary>
        /// Shown read-only in property grids through ReadOnly(true), but code can still assign it,
        /// and that assignment goes through ParentID.
        /// </summary>
        [XmlIgnore]
        [ReadOnly(true)]
        public virtual long AdGroupId
        {
            get
            {
                return (ParentID);
            }
            set
            {
                ParentID = value;
            }
        }

        /// <summary>
        /// Auto-property stored only on this object, not on the native keyword, and CopyTo does not
        /// copy it.
        /// </summary>
        [XmlIgnore]
        public virtual long CampaignId
        {
            get;
            set;
        }

        /// <summary>
        /// Typed view of the base Parent. The explicit cast throws InvalidCastException if Parent
        /// holds a non-null object of another type.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public PhoenixAdGroup ParentAdGroup
        {
            get { return (PhoenixAdGroup)Parent; }
            set { Parent = value; }
        }

        /// <summary>
        /// Name, Text and Keyword all read and write the same native keyword field, and each trims
        /// on assignment.
        /// </summary>
        public override string Name
        {
            get { return Keyword; }
            set { Keyword = value == null ? value : value.Trim(); }
        }
               
        /// <summary>
        /// Specifies the search engine associated with this object. 
        /// </summary>
        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Phoenix; }
        }
        #endregion
        #region New properties

        [XmlIgnore]
        public int? QualityScore
        {
            get
            {
                // Returns 11 when no score has been stored and the stored value otherwise. The
                // setter stores null as given, so assigning null brings back 11 on the next read.
                if (qualityScore == null && qualityScore == null)
                    return 11;
                else
                    return qualityScore;
            }
            set
            {
                this.qualityScore = value;
            }
        }
        [XmlIgnore]
        public int? MobileQualityScore
        {
            get
            {
                // Returns 1 when no mobile score has been stored.
                if (_mobileQualityScore == null && _mobileQualityScore == null)
                    return 1;
                else
                    return _mobileQualityScore;
            }
            set
            {
                this._mobileQualityScore = value;
            }
        }        

        [XmlIgnore]
        public string PcLinkUrl
        {
            get { return NativeKeyword.pcDestinationUrl; }
            // Destination URLs are trimmed on assignment, here and in MobileLinkUrl; null stays
            // null.
            set { NativeKeyword.pcDestinationUrl = value == null ? value : value.Trim(); }
        }
        [XmlIgnore]
        public string MobileLinkUrl
        {
            get { return NativeKeyword.mobileDestinationUrl; }
            set { NativeKeyword.mobileDestinationUrl = value == null ? value : value.Trim(); }
        }

        [XmlIgnore]
        public string Text
        {
            get { return Keyword; }
            set { Keyword = value == null ? value : value.Trim(); }
        }
        [XmlIgnore]
        public string Keyword
        {
            get { return NativeKeyword.keyword; }
            set { NativeKeyword.keyword = value == null ? value : value.Trim(); }
        }
        [XmlIgnore]
        public long OrderItemId
        {
            get { return ID; }
            set { ID = value; }
        }
        /// <summary>
        /// Null only clears matchTypeSpecified, and the getter then reports null while the old
        /// number stays in the record.
        /// </summary>
        [XmlIgnore]
        public int? MatchType
        {
            get
            {
                if (NativeKeyword.matchTypeSpecified)
                    return NativeKeyword.matchType;
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    NativeKeyword.matchType = (int)value;
                    NativeKeyword.matchTypeSpecified = true;
                }
                else
                    NativeKeyword.matchTypeSpecified = false;
            }
        }
        /// <summary>
        /// Uses the same flag pattern as MatchType: null clears pauseSpecified, and the getter
        /// returns null while it is off.
        /// </summary>
        [XmlIgnore]
        public bool? Pause
        {
            get
            {
                if (NativeKeyword.pauseSpecified)
                    return NativeKeyword.pause;
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    NativeKeyword.pause = (bool)value;
                    NativeKeyword.pauseSpecified = true;
                }
                else
                    NativeKeyword.pauseSpecified = false;
            }
        }
        /// <summary>
        /// Exposed as a float but stored as a double. The setter widens and rounds to two decimals,
        /// so 3.456 becomes 3.46, and the getter narrows back with Convert.ToSingle.
        /// </summary>
        [XmlIgnore]
        public float? Price
        {
            get
            {
                if (NativeKeyword.priceSpecified)
                    return Convert.ToSingle(NativeKeyword.price);
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    NativeKeyword.price = Math.Round((double)((float)value), 2);
                    NativeKeyword.priceSpecified = true;
                }
                else
                    NativeKeyword.priceSpecified = false;
            }
        }
        /// <summary>
        /// Raw native status code; IsServerDeleted treats the value 1 as deleted on the server.
        /// </summary>
        [XmlIgnore]
        public int Status
        {
            get { return NativeKeyword.status; }
            set { NativeKeyword.status = value; }
        }
        #endregion

        #region Base class method override

        /// <summary>
        /// Gives the target a fresh native keyword, then copies URLs, match type, keyword, price,
        /// pause and status through its setters, which trim and round again. ID, CampaignId and the
        /// quality scores are not copied here. The base CopyTo runs in every case, including when
        /// toObject is not a PhoenixOrderItem.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixOrderItem obj = toObject as PhoenixOrderItem;
            if (obj != null && this.NativeKeyword != null)
            {
                com.phoenix.vLatest.KeywordType orderItem = new com.phoenix.vLatest.KeywordType();
                obj.NativeKeyword = orderItem;
                obj.PcLinkUrl = this.PcLinkUrl;
                obj.MobileLinkUrl = this.MobileLinkUrl;
                obj.MatchType = this.MatchType;
                obj.Keyword = this.Keyword;
                obj.Price = this.Price;
                obj.Pause = this.Pause;
                obj.Status = this.Status;
            }
            return base.CopyTo(toObject, deepCopy);
        }

        /// <summary>
        /// When PhoenixManagementObjects.PhoenixOrderItem is deleted, the this.Name will be empty
        /// string. When viewing the list (i.e. in LoadOrderItemNodeToList()) of PhoenixManagementObjects.PhoenixOrderItem,
        /// the objects deleted by others should not be removed. Obsolete objects will be removed
        /// before the IsDuplicateWithObject() is called. Therefore when the list is reloaded, the same
        /// object created locally by someone else will not be loaded. If this behavior should be
        /// changed in the future (for instance if the logic of getting an order is changed).
        /// This is because I think in PhoenixManagementObjects.PhoenixOrderItem it does not make any
        /// sense to check if whether two empty string are the same.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            PhoenixOrderItem objectToCompared = semObject as PhoenixOrderItem;
            if (objectToCompared == null)
                return false;
            else
            {
                // A duplicate needs another PhoenixOrderItem whose LocalStatus is not Sent and
                // whose keyword matches while ignoring case. For example, "Red Shoes" and "red
                // shoes" match unless the other item has already been sent; two null keywords also
                // compare equal.
                return (
                            objectToCompared.LocalStatus != SEMObjectStatus.Sent &&
                            string.Compare(objectToCompared.Keyword, this.Keyword, true) == 0);
            }
        }
        /// <summary>
        /// Keys are lowercased first, so "name", "destinationurl" and "text" all give the order
        /// item name label; unknown keys fall back to the base class.
        /// </summary>
        public override string GetPropertyName(string property)
        {
            switch (property.ToLowerInvariant())
            {
                case "name":
                case "destinationurl":
                    return SR.Property_OrderItem_Name;
                case "pclinkurl":
                    return SR.Property_OrderItem_PcLinkURL;
                case "mobilelinkurl":
                    return SR.Property_OrderItem_MobileLinkUrl;
                case "text":
                    return SR.Property_OrderItem_Name;
                default:
                    return base.GetPropertyName(property);
            }
        }
        /// <summary>
        /// Checks whether this object is server deleted
        /// </summary>
        public override bool IsServerDeleted
        {
            // A native status of 1 marks the keyword as deleted on the server.
            get { return NativeKeyword.status == 1; }
        }
        /// <summary>
        /// Sets the typed cache that NativeKeyword returns; the as-cast stores null when
        /// NativeObject is not a KeywordType.
        /// </summary>
        protected override void OnNativeObjectChanged()
        {
            nativeKeyword = NativeObject as com.phoenix.vLatest.KeywordType;
        }

        #endregion
    }
}
