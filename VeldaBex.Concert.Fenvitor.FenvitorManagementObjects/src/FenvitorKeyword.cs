using System;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using EvriTo = VeldaBex.Concert.Fenvitor.EvriTo.Entity;

using System.Drawing;
using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// A Fenvitor360Keyword that instantiates from the SEMOrderItemBase class.
    /// </summary>
    /// <methodGroup>Constructors</methodGroup>
    /// <methodGroup>Properties</methodGroup>
    /// <methodGroup>Public</methodGroup>
    public class FenvitorKeyword : SEMOrderItemBase
    {
        #region Properties of the FenvitorKeyword with special type
        /// <summary>
        /// Status and quality are kept outside the native keyword, so CopyTo does not carry them.
        /// </summary>
        private FenvitorKeywordStatus? keywordStatus;
        private int? quality;
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                // Ajusted is grouped under ModifiedInDatabase for filtering.
                return (LocalState == SEMObjectState.Ajusted) ? SEMObjectState.ModifiedInDatabase : LocalState;
            }
        }
        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                // Paused counts as Enabled for filtering.
                return (LocalStatus == SEMObjectStatus.Paused) ? SEMObjectStatus.Enabled : LocalStatus;
            }
        }
        public Image LocalStatusExtension
        {
            get
            {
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

        /// <summary>
        /// Method to get / set the status of the keyword
        /// </summary>
        public FenvitorKeywordStatus? Status
        {
            get { return keywordStatus; }
            set { keywordStatus = value; }
        }

        public int StatusExtension
        {
            // Gives -1 when no status is set.
            get { return this.Status == null ? -1 : (int)this.Status; }

        }

        public int MatchTypeExtension
        {
            // Parsing the native text can throw if it does not name a FenvitorKeywordMatchType member.
            get { return this.MatchType == null ? -1 : (int)this.MatchType; }
            set
            {
                // The int is cast without a range check, so an undefined value is stored as its
                // number in text and will fail to parse on the next read.
                this.MatchType = (FenvitorKeywordMatchType)value;
            }
        }

        public string FenvitorAdGroupName
        {
            get
            {
                //查询出的adgroup为null
                if (base.ParentAdGroup == null)
                    return null;

                return (base.ParentAdGroup.Name);
            }
        }

        public int FenvitorAdGroupStatus
        {
            get
            {
                //查询出的adgroup为null
                if (base.ParentAdGroup == null)
                    return 0;

                // Cast to FenvitorAdGroup; another parent type throws here.
                return ((FenvitorAdGroup)base.ParentAdGroup).StatusExtension;
            }
        }

        public int FenvitorCampaignStatus
        {
            get
            {
                //查询出的adgroup或campaign其中一项为null
                if (base.ParentAdGroup == null || base.ParentAdGroup.ParentCampaign == null)
                    return 0;

                // Cast to FenvitorCampaign; another type throws here.
                return ((FenvitorCampaign)base.ParentAdGroup.ParentCampaign).StatusExtension;
            }
        }

        public string FenvitorCampaignName
        {
            get
            {
                //查询出的campaign为null
                if (base.ParentAdGroup == null || base.ParentAdGroup.ParentCampaign == null)
                    return null;

                return (ParentAdGroup.ParentCampaign.Name);
            }
        }

        /// <summary>
        /// undefined
        /// </summary>
        public string TrackingUrl
        {
            get
            {
                // Always empty, and writes are ignored.
                return string.Empty;
            }
            set
            {
                //engine没有提供查询TrackingId
            }
        }

        /// <summary>
        /// 关键词质量分
        /// </summary>
        public int QualityScoreExtension
        {
            get
            {
                return ObjectExtensionUtils.GetQualityScore(Quality);
            }
        }


        /// <summary>
        ///核心质量分图
        /// </summary>
        public Image QualityScoreImage
        {
            get
            {
                return ObjectExtensionUtils.GetQualityScoreImage(Quality);
            }
        }


        /// <summary>
        ///核心质量分的HtmlToolTip
        /// </summary>
        public string QualityScoreHtmlToolTip
        {
            get
            {
                return ObjectExtensionUtils.GetQualityScoreToolTip(Quality);
            }
        }

        /// <summary>
        ///核心质量分排序基准值
        /// </summary>
        public int QualityScoreSortBy
        {
            get
            {
                return ObjectExtensionUtils.GetQualityScoreFilteringValue(Quality);
            }
        }
        #endregion

        /// <summary>
        /// Fenvitor360Keyword default ctor
        /// </summary>
        public FenvitorKeyword()
        {
        }


        /// <summary>
        /// Fenvitor360Keyword ctor passing in the ID.
        /// </summary>
        /// <param name="id">type={long}: The Id of the new Fenvitor360Keyword
        ///                        This is usually less than zero for client created Id's
        ///                        as they don't exist in the database yet and the data model will
        ///                        create Id's as Int64.Min (-9223372036854775808) .. -1 until saved to the
        ///                        database.</param>
        public FenvitorKeyword(long id)
            : base(id)
        {
            this.ID = id;
        }

        /// <summary>
        /// FenvitorKeyword ctor passing in the keyword object
        /// </summary>
        public FenvitorKeyword(EvriTo::NativeKeyword keyword)
        {
            NativeKeyword = keyword;
        }

        /// <summary>
        /// Fenvitor360Keyword ctor passing in the keyword object and ad group object
        /// </summary>
        public FenvitorKeyword(EvriTo::NativeKeyword keyword, FenvitorAdGroup adGroup)
        {
            NativeKeyword = keyword;
            ParentAdGroup = adGroup;
        }


        /// <summary>
        /// A Keyword object from the underlying engine
        /// </summary>
        public EvriTo::NativeKeyword NativeKeyword
        {
            get
            {
                if (NativeObject == null)
                {
                    NativeObject = new EvriTo::NativeKeyword();
                }
                return (EvriTo::NativeKeyword)NativeObject;
            }

            set
            {
                NativeObject = value;
            }
        }
        /// <summary>
        /// A Keyword word.
        /// </summary>
        public string Word
        {
            get
            {
                return NativeKeyword.word;
            }
            set
            {
                NativeKeyword.word = ((value != null) ? value.Trim() : value);
            }
        }

        /// <summary>
        /// The price of {FenvitorKeyword } in current AdGroup
        /// </summary>
        public double? Price
        {
            get
            {
                return NativeKeyword.price;
            }
            set
            {
                // Rounded to two decimals on write; null stays null.
                NativeKeyword.price = value == null ? value : Math.Round((double)value, 2);
            }
        }

        /// <summary>
        /// A Keyword's matchType.
        /// </summary>
        public FenvitorKeywordMatchType? MatchType
        {
            get
            {
                // The stored text is upper-cased before parsing, to match the enum names.
                return string.IsNullOrEmpty(NativeKeyword.matchType)
                    ? null
                    : (FenvitorKeywordMatchType?)Enum.Parse(typeof(FenvitorKeywordMatchType), NativeKeyword.matchType.ToUpper());
            }
            set
            {
                // Written in lower case; null clears the match type.
                NativeKeyword.matchType = value == null ? null : value.ToString().ToLower();
            }
        }

        /// <summary>
        /// A Keyword's DestinationUrl.
        /// </summary>
        public string DestinationUrl
        {
            get
            {
                return NativeKeyword.destinationUrl;
            }
            set
            {
                NativeKeyword.destinationUrl = ((value != null) ? value.Trim() : value);
            }
        }

        /// <summary>
        /// A Keyword's pause status
        /// </summary>
        public bool? Pause
        {
            get
            {
                // Anything but "enable", null included, reads as paused.
                return !string.IsNullOrEmpty(NativeKeyword.status) && NativeKeyword.status.ToLower() == "enable"
                    ? false : true;
            }
            set
            {
                // Only false enables; null and true both pause.
                if (value != null && value != true)
                {
                    NativeKeyword.status = "enable";
                    return;
                }
                NativeKeyword.status = "pause";
            }
        }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime? UpdateTime
        {
            get
            {
                return NativeKeyword.updateTime;
            }
            set
            {
                NativeKeyword.updateTime = value;
            }
        }

        /// <summary>
        /// 关键词质量分
        /// </summary>
        public int? Quality
        {
            get
            {
                // An unset quality reads as 0, so this getter never returns null.
                if (quality == null && quality == null)
                    return 0;
                else
                    return quality;
            }
            set { quality = value; }
        }

        /// <summary>
        /// Not stored in the native keyword and not copied by CopyTo.
        /// </summary>
        public long CampaignId
        {
            get;
            set;
        }

        public long AdGroupId
        {
            get
            {
                return NativeKeyword.groupId;

            }
            set
            {
                NativeKeyword.groupId = value;
            }
        }
        /// <summary>
        /// Property for the Keyword ID
        /// </summary>
        public override long ID
        {
            get
            {
                return NativeKeyword.id;
            }
            set
            {
                NativeKeyword.id = value;
            }
        }

        /// <summary>
        /// Property for the parent AdGroup ID.
        /// Note: ParentID is not nullable. Hence, always set to a valid object
        /// </summary>
        public override long ParentID
        {
            get
            {
                return this.AdGroupId;
            }
            set
            {
                this.AdGroupId = value; 
                //reset the owner if parent object is changed
                if (this.Owner != null && this.Parent.ID != AdGroupId)
                {
                    this.Owner = null;
                }
            }
        }

        /// <summary>
        /// Property for Keyword Name
        /// </summary>
        public override string Name
        {
            get
            {
                return this.Word;
            }
            set
            {
                this.Word = value;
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
            get { return SEMObjectDetailType.FenvitorKeyword; }
        }

        /// <summary>
        /// Property for the detail type of the SEM object of children under this type
        /// </summary>
        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.SEMDummyObject; }
        }

        /// <summary>
        /// Property for the detail type of the SEM object of parent under this type
        /// </summary>
        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAdGroup; }
        }




        /// <summary>
        /// Method to create a duplicate Fenvitor360Keyword of the currently copied object.
        /// </summary>
        /// <param name="toObject">type={SemObject}The SEM Object that this object will copy to. If null 
        ///                               a new object is created, if not null then the copy will perferm shallow clone.</param>
        /// <param name="deepCopy">type={bool} Used to determine if a deep copy of the property values</param>
        /// <returns>type={Fenvitor360Keyword}A clone of this object.
        /// Note that no new ID is assigned to the cloned object. 
        /// It is the responsibility of the caller to assign a new Id when needed.
        /// Additionally any parent/child relationship is the responsibility of the caller
        /// to assign as needed.</returns>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            //  For the moment only work well with FenvitorKeyword
            FenvitorKeyword keyword = toObject as FenvitorKeyword;
            // Reading NativeKeyword creates a native object when none exists, so the second test
            // is always true.
            if (keyword != null && NativeKeyword != null)
            {
                // The id is not copied, so the target keeps whatever native id it had before.
                keyword.NativeKeyword = new EvriTo::NativeKeyword
                {
                    destinationUrl = this.DestinationUrl,
                    groupId = AdGroupId,
                    matchType = NativeKeyword.matchType,
                    price = Price,
                    status = NativeKeyword.status,
                    word = Word
                };
            }
            return base.CopyTo(toObject, deepCopy);
        }


        /// <summary>
        /// Method to check if Keyword is same object as current object
        /// </summary>
        /// <param name="semObject">type={SemObject}The Keyword to check</param>
        /// <returns>type={bool} true if same object as this object</returns>
        public override Boolean IsDuplicateWithObject(SEMObjectBase semObject)
        {
            FenvitorKeyword baiuKeyword = semObject as FenvitorKeyword;

            if (baiuKeyword != null
                && baiuKeyword.LocalStatus != SEMObjectStatus.Deleted
                && string.Compare(baiuKeyword.Word, this.Word, true) == 0)
            {
                // Same word in any case counts as a duplicate only when the match type is also the
                // same.
                return baiuKeyword.MatchType == this.MatchType;
            }

            return false;

        }
    }

}
