/*
 * Wraps a Phoenix web-service campaign record (CampaignType) as a SEM campaign object, so shared
 * campaign code can read and edit it. Most properties read and write fields on the wrapped native
 * record. Optional value fields use the record's paired Specified flag, so null means the value is
 * not set. The Extension properties turn those fields into display strings or images through
 * ObjectExtensionUtils, and the writable ones parse edits back. Assigning NativeCampaign stores
 * through the base NativeObject, OnNativeObjectChanged refreshes the typed field, and CopyTo gives
 * the target a fresh native record before copying values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixCampaign : SEMCampaignBase
    {        
        #region Object Extend Members

        /// <summary>
        /// Folds Updated into PartUpdated, so a filter on local state treats both as one value; any
        /// other state is returned unchanged.
        /// </summary>
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                return LocalState == SEMObjectState.Updated ? SEMObjectState.PartUpdated : LocalState;
            }
        }
        /// <summary>
        /// Reports Submitting as Submitted for filtering, so objects still being submitted match
        /// the Submitted filter; all other statuses are returned unchanged.
        /// </summary>
        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                return LocalStatus == SEMObjectStatus.Submitting ? SEMObjectStatus.Submitted : LocalStatus;
            }
        }
        /// <summary>
        /// Only the image is returned; the tool tip produced by the helper is discarded.
        /// </summary>
        public System.Drawing.Image LocalStatusExtension
        {
            get
            {
                string toolTip = null;
                return ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(LocalStatus, out toolTip);
            }
        }
        /// <summary>
        /// Works like LocalStatusExtension but is keyed on LocalState; the tool tip is again thrown
        /// away.
        /// </summary>
        public System.Drawing.Image LocalStateExtension
        {
            get
            {
                string toolTip = null;
                return ObjectExtensionUtils.GetImageAndToolTipByState(LocalState, out toolTip);
            }
        }

        /// <summary>
        /// Read-only display text for the numeric Status code, produced entirely by the helper.
        /// </summary>
        public string StatusExtension
        {
            get
            {
                return ObjectExtensionUtils.GetCampaignStatus(Status);
            }
        }
        /// <summary>
        /// The text format is defined by GetPause and SetPause, so an edit only round-trips if
        /// those two helpers stay inverse of each other.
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
        /// The getter and setter route through the helper, so text parsed by SetShowProp lands in
        /// the native showProb field and sets or clears its Specified flag.
        /// </summary>
        public string ShowPropExtension
        {
            get
            {
                return ObjectExtensionUtils.GetShowProp(ShowProb);
            }
            set
            {
                ShowProb = ObjectExtensionUtils.SetShowProp(value);
            }
        }
        /// <summary>
        /// Attribute extension of schedule
        /// </summary>
        public string ScheduleExtension
        {
            get
            {
                // Formats the whole schedule array as one string; the setter replaces the array
                // with what SetSchedule parses rather than merging with existing entries.
                return ObjectExtensionUtils.GetSchedule(Schedule);
            }
            set
            {
                Schedule = ObjectExtensionUtils.SetSchedule(value);
            }
        }
        /// <summary>
        /// Text form of the excluded IP list; assigning replaces the whole ExcludeIp array on the
        /// native record.
        /// </summary>
        public string ExcludeIPExtension
        {
            get
            {
                return ObjectExtensionUtils.GetExcludeIP(ExcludeIp);
            }
            set
            {
                ExcludeIp = ObjectExtensionUtils.SetExcludeIP(value);
            }
        }
        /// <summary>
        /// Attribute extension of RegionTarget
        /// </summary>
        public string RegionTargetExtension
        {
            get
            {
                // Region codes are shown as text; assigning parses the text back into the int
                // array that replaces RegionTarget.
                return ObjectExtensionUtils.GetRegionTargetExtension(RegionTarget);
            }
            set
            {
                RegionTarget = ObjectExtensionUtils.SetRegionTargetExtension(value);
            }
        }
        /// <summary>
        /// The getter merges both negative-word lists into one string, but the setter only assigns
        /// ExcludeWord; ExactNegativeWords is left as it was.
        /// </summary>
        public string NagativeKeywordExtension
        {
            get
            {
                return ObjectExtensionUtils.GetAllNagativeKeywords(ExcludeWord, ExactNegativeWords);
            }
            set
            {
                ExcludeWord = ObjectExtensionUtils.SetNagativeKeywords(value);
            }
        }

        #endregion

        /// <summary>
        /// Typed cache of NativeObject. Only OnNativeObjectChanged assigns it, and it is null when
        /// NativeObject holds something other than a CampaignType.
        /// </summary>
        com.phoenix.vLatest.CampaignType nativeCampaign;

        /// <summary>
        /// Has an empty body; three of the four constructors call it.
        /// </summary>
        void Initialize()
        {
        }

        #region Constructor

        /// <summary>
        /// Starts with an empty native campaign, so every accessor that reads or writes
        /// NativeCampaign has a record to use.
        /// </summary>
        public PhoenixCampaign()
            : base()
        {
            NativeCampaign = new com.phoenix.vLatest.CampaignType();
            Initialize();
        }

        /// <summary>
        /// ID is stored in the native record, so it can only be assigned after NativeCampaign has
        /// been created; assigning it also sets campaignIdSpecified.
        /// </summary>
        public PhoenixCampaign(long id)
            : base(id)
        {
            NativeCampaign = new com.phoenix.vLatest.CampaignType();
            this.ID = id;

            Initialize();
        }

        /// <summary>
        /// Creates an empty native record and attaches the campaign to the given account through
        /// Parent.
        /// </summary>
        public PhoenixCampaign(PhoenixAccount account)
        {
            NativeCampaign = new com.phoenix.vLatest.CampaignType();
            ParentAccount = account;
            Initialize();
        }

        /// <summary>
        /// Wraps an existing native record under the given account; unlike the other constructors
        /// it does not call Initialize.
        /// </summary>
        public PhoenixCampaign(com.phoenix.vLatest.CampaignType campaign, PhoenixAccount account)
        {
            NativeCampaign = campaign;
            ParentAccount = account;
        }

        #endregion

        #region Base class properties override
        /// <summary>
        /// These three detail types place the campaign in the hierarchy, with the account above it
        /// and ad groups below it.
        /// </summary>
        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixCampaign; }
        }
        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAdGroup; }
        }
        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAccount; }
        }

        /// <summary>
        /// The setter stores through the base NativeObject property, while the getter returns the
        /// field last set by OnNativeObjectChanged.
        /// </summary>
        [Browsable(false)]
        public com.phoenix.vLatest.CampaignType NativeCampaign
        {
            get { return nativeCampaign; }
            set { NativeObject = value; }
        }

        /// <summary>
        /// Backed by campaignId on the native record. Setting it also marks campaignIdSpecified,
        /// but reading it does not check that flag.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public override long ID
        {
            get
            {
                return (NativeCampaign.campaignId);
            }
            set
            {
                NativeCampaign.campaignId = value;
                NativeCampaign.campaignIdSpecified = true;
            }
        }

        /// <summary>
        /// Typed view of the base Parent. The explicit cast throws InvalidCastException if Parent
        /// holds a non-null object of another type.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public PhoenixAccount ParentAccount
        {
            get { return (PhoenixAccount)Parent; }
            set { Parent = value; }
        }

        /// <summary>
        /// Trims surrounding whitespace on assignment, so "  Spring Sale " is stored as "Spring
        /// Sale"; null is stored as null.
        /// </summary>
        public override string Name
        {
            get { return NativeCampaign.campaignName; }
            set { NativeCampaign.campaignName = value == null ? value : value.Trim(); }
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

        /// <summary>
        /// CampaignId, CampaignName and PlanName are aliases over ID and Name and hold no state of
        /// their own.
        /// </summary>
        [XmlIgnore]
        public long CampaignId
        {
            get { return ID; }
            set { ID = value; }
        }
        [XmlIgnore]
        public string CampaignName
        {
            get { return Name; }
            set { Name = value; }
        }
        [XmlIgnore]
        public string PlanName
        {
            get { return Name; }
            // Trims before passing to Name, which trims again, so the stored result is the same as
            // a single trim.
            set { Name = value == null ? value : value.Trim(); }
        }
        [XmlIgnore]
        public double? Budget
        {
            // Returns the stored budget only while budgetSpecified is set, so an unset budget
            // reads as null rather than 0.
            get
            {
                if (NativeCampaign.budgetSpecified)
                    return NativeCampaign.budget;
                else
                    return null;
            }
            set
            {
                // Null clears budgetSpecified but leaves the old budget number in place; the
                // getter then reports null because it checks the flag first.
                if (value != null)
                {
                    // Rounded to two decimals on store, so 99.999 becomes 100 and 150.456 becomes
                    // 150.46.
                    NativeCampaign.budget = Math.Round((double)value,2);
                    NativeCampaign.budgetSpecified = true;
                }
                else
                    NativeCampaign.budgetSpecified = false;
            }
        }
        /// <summary>
        /// The array reference is passed straight to and from the native excludeIp field.
        /// </summary>
        [XmlIgnore]
        public string[] ExcludeIp
        {
            get { return NativeCampaign.excludeIp; }
            set { NativeCampaign.excludeIp = value; }
        }
        /// <summary>
        /// Uses the same Specified-flag pattern as Budget: null only clears pauseSpecified, and the
        /// getter returns null while the flag is off.
        /// </summary>
        [XmlIgnore]
        public bool? Pause
        {
            get
            {
                if (NativeCampaign.pauseSpecified)
                    return NativeCampaign.pause;
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    NativeCampaign.pause = (bool)value;
                    NativeCampaign.pauseSpecified = true;
                }
                else
                    NativeCampaign.pauseSpecified = false;
            }
        }
        [XmlIgnore]
        public int[] RegionTarget
        {
            get { return NativeCampaign.regionTarget; }
            set { NativeCampaign.regionTarget = value; }
        }
        [XmlIgnore]
        public string[] ExcludeWord
        {
            get { return NativeCampaign.negativeWords; }
            set { NativeCampaign.negativeWords = value; }
        }
        /// <summary>
        /// Exact-match negative words are kept in their own native list, separate from the
        /// negativeWords list behind ExcludeWord.
        /// </summary>
        [XmlIgnore]
        public string[] ExactNegativeWords
        {
            get { return NativeCampaign.exactNegativeWords; }
            set { NativeCampaign.exactNegativeWords = value; }
        }
        [XmlIgnore]
        public com.phoenix.vLatest.ScheduleType[] Schedule
        {
            get { return NativeCampaign.schedule; }
            set { NativeCampaign.schedule = value; }
        }
        [XmlIgnore]
        public int? ShowProb
        {
            get
            {
                if (NativeCampaign.showProbSpecified)
                    return NativeCampaign.showProb;
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    NativeCampaign.showProb = (int)value;
                    NativeCampaign.showProbSpecified = true;
                }
                else
                    NativeCampaign.showProbSpecified = false;
            }
        }
        /// <summary>
        /// Device, PriceRatio and ShowProb follow the same flag pattern. Unlike Budget, PriceRatio
        /// is stored without rounding.
        /// </summary>
        [XmlIgnore]
        public int? Device
        {
            get
            {
                if (NativeCampaign.deviceSpecified)
                    return NativeCampaign.device;
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    NativeCampaign.device = (int)value;
                    NativeCampaign.deviceSpecified = true;
                }
                else
                    NativeCampaign.deviceSpecified = false;
            }
        }
        [XmlIgnore]
        public double? PriceRatio
        {
            get
            {
                if (NativeCampaign.priceRatioSpecified)
                    return NativeCampaign.priceRatio;
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    NativeCampaign.priceRatio = (double)value;
                    NativeCampaign.priceRatioSpecified = true;
                }
                else
                    NativeCampaign.priceRatioSpecified = false;
            }
        }
        [XmlIgnore]
        public com.phoenix.vLatest.OfflineTimeType[] BudgetOfflineTime
        {
            get { return NativeCampaign.budgetOfflineTime; }
            set { NativeCampaign.budgetOfflineTime = value; }
        }
        /// <summary>
        /// Raw native status code; IsServerDeleted treats the value 1 as deleted on the server.
        /// </summary>
        [XmlIgnore]
        public int Status
        {
            get { return NativeCampaign.status; }
            set { NativeCampaign.status = value; }
        }
        #endregion

        #region Base class method override

        /// <summary>
        /// Gives the target a brand-new native record, then copies each field through the target's
        /// own setters, so trimming, rounding and Specified flags are applied again. The base
        /// CopyTo runs afterwards in every case, including when toObject is not a PhoenixCampaign.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixCampaign obj = toObject as PhoenixCampaign;
            if (obj != null && this.NativeCampaign != null)
            {
                // Replacing the target's native record first means none of its previous field
                // values survive; ID is not among the fields copied here.
                com.phoenix.vLatest.CampaignType campaign = new com.phoenix.vLatest.CampaignType();
                obj.NativeCampaign = campaign;

                obj.Budget = this.Budget;
                // ExcludeIp is copied through CloneStringArray, as ExactNegativeWords is below.
                obj.ExcludeIp = SEMObjectUtils.CloneStringArray(this.ExcludeIp);
                obj.Name = this.Name;
                obj.Pause = this.Pause;
                obj.Device = this.Device;
                obj.PriceRatio = this.PriceRatio;
                obj.ExcludeWord = this.ExcludeWord;
                obj.RegionTarget = this.RegionTarget;
                obj.ExactNegativeWords = SEMObjectUtils.CloneStringArray(this.ExactNegativeWords);

                // Offline times are copied entry by entry into new objects, and null entries are
                // dropped; three entries with one null give the target two. If the source array is
                // null or empty, the target keeps the fresh record's default.
                if (this.BudgetOfflineTime != null && this.BudgetOfflineTime.Length > 0)
                {
                    List<com.phoenix.vLatest.OfflineTimeType> times = new List<com.phoenix.vLatest.OfflineTimeType>(this.BudgetOfflineTime.Length);
                    for (int i = 0; i < this.BudgetOfflineTime.Length; i++)
                    {
                        if (this.BudgetOfflineTime[i] != null)
                        {
                            com.phoenix.vLatest.OfflineTimeType time = new com.phoenix.vLatest.OfflineTimeType();
                            time.flag = this.BudgetOfflineTime[i].flag;

                            time.time = this.BudgetOfflineTime[i].time;
                            times.Add(time);
                        }
                    }
                    obj.BudgetOfflineTime = times.ToArray();
                }
                // Schedule entries are rebuilt the same way, copying startHour, endHour and
                // weekDay, and skipping null entries.
                if (this.Schedule != null && this.Schedule.Length > 0)
                {
                    List<com.phoenix.vLatest.ScheduleType> times = new List<com.phoenix.vLatest.ScheduleType>(this.Schedule.Length);
                    for (int i = 0; i < this.Schedule.Length; i++)
                    {
                        if (this.Schedule[i] != null)
                        {
                            com.phoenix.vLatest.ScheduleType time = new com.phoenix.vLatest.ScheduleType();
                            time.startHour = this.Schedule[i].startHour;
                            time.endHour = this.Schedule[i].endHour;
                            time.weekDay = this.Schedule[i].weekDay;

                            times.Add(time);
                        }
                    }
                    obj.Schedule = times.ToArray();
                }
                obj.ShowProb = this.ShowProb;
                obj.Status = this.Status;
            }
            return base.CopyTo(toObject, deepCopy);
        }

        /// <summary>
        /// Use this.Name to compare with the semObject's Name.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            // Only another PhoenixCampaign can be a duplicate; any other object, or null, gives
            // false.
            PhoenixCampaign objectToCompared = semObject as PhoenixCampaign;
            if (objectToCompared == null)
                return false;
            else
            {
                // Names are compared ordinally while ignoring case, so "Spring" and "SPRING" count
                // as duplicates.
                if (objectToCompared.Name.Equals(this.Name, StringComparison.OrdinalIgnoreCase))
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Maps a property key to its display label. The key is lowercased first, so "Name", "NAME"
        /// and "text" all give the campaign name label, and unknown keys go to the base class.
        /// </summary>
        public override string GetPropertyName(string property)
        {
            switch (property.ToLowerInvariant())
            {
                case "text":
                case "name":
                    return SR.Property_Campaign_Name;
                case "budget":
                    return SR.Property_Campaign_Budget;
                case "priceratio":
                    return SR.Property_Campaign_PriceRatio;
                default:
                    return base.GetPropertyName(property);
            }
        }
        /// <summary>
        /// Checks whether this object is server deleted
        /// </summary>
        public override bool IsServerDeleted
        {
            // A native status of 1 marks the campaign as deleted on the server.
            get { return NativeCampaign.status == 1;  }
        }
        /// <summary>
        /// Sets the typed cache from NativeObject, and NativeCampaign's getter returns whatever
        /// this last stored. The as-cast stores null when the record is of another type.
        /// </summary>
        protected override void OnNativeObjectChanged()
        {
            nativeCampaign = NativeObject as com.phoenix.vLatest.CampaignType;
        }
        #endregion
    }
}
