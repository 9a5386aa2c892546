using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using EvriTo = VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.StringManagement.Fenvitor;

using ServiceStack;
using ServiceStack.Text;

using System.Drawing;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// A Fenvitor360Campaign that instantiates from the SEMCampaignBase class.
    /// </summary>
    /// <methodGroup>Constructors</methodGroup>
    /// <methodGroup>Properties</methodGroup>
    /// <methodGroup>Public</methodGroup>
    public class FenvitorCampaign : SEMCampaignBase
    {
        /// <summary>
        /// Held outside the native object, so it is not copied by CopyTo.
        /// </summary>
        private FenvitorCampaignStatus? campaignStatus;

        /// <summary>
        /// Local state property extension meat for UI filtering
        /// </summary>
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                // Ajusted is shown under the ModifiedInDatabase filter entry.
                return (LocalState == SEMObjectState.Ajusted) ? SEMObjectState.ModifiedInDatabase : LocalState;
            }
        }

        public SEMObjectStatus LocalStatusFilterBy
        {
            // Paused rows are matched by the Enabled filter.
            get { return (LocalStatus == SEMObjectStatus.Paused) ? SEMObjectStatus.Enabled : LocalStatus; }
        }


        public Image LocalStatusExtension
        {
            get
            {
                string tooltip = null;
                // Only the image is used; the tooltip is thrown away.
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


        #region IP/keyword/schedule/devices need view converting
        public string ExcludeIPExtension
        {
            get
            {
                // Always empty; writing to it throws.
                return string.Empty;
            }
            set
            {
                throw new NotImplementedException("NagativeKeywordExtension");
            }
        }

        public string RegionTargetExtension
        {
            get
            {
                // With no regions, { 0 } is passed so the helper still gets a value for the
                // no-restriction case.
                return ObjectExtensionUtils.GetRegionTargetExtension(Regions == null ? new int[] { 0 } : Regions.ToArray<int>());
            }
            set
            {
                Regions = ObjectExtensionUtils.SetRegionTargetExtension(value);
            }
        }

        public string NagativeKeywordExtension
        {
            get
            {
                // Always empty at campaign level; writing to it throws.
                return string.Empty;
            }
            set
            {
                throw new NotImplementedException("NagativeKeywordExtension");
            }
        }

        public string ScheduleExtension
        {
            get
            {
                // A null schedule list is passed on as null when the stored string is empty or
                // only brackets.
                return ObjectExtensionUtils.GetSchedule(Schedules);
            }
            set
            {
                Schedules = ObjectExtensionUtils.SetSchedule(value);
            }
        }


        #endregion

        public int StatusExtension
        {
            // Gives -1 when the status is unset, for an int grid column.
            get { return this.Status == null ? -1 : (int)this.Status; }
        }

        public int PauseExtension
        {
            get
            {
                // A null Pause counts as 0 here, though the Pause getter itself never returns
                // null.
                return (this.Pause == true) ? 1 : 0;
            }
            set
            {
                // Any nonzero value pauses the campaign.
                this.Pause = ((value == 0) ? false : true);
            }
        }

        #region Properties of the FenvitorCampaign with special type
        /// <summary>
        /// Method to get / set the status of the campaign
        /// </summary>
        public FenvitorCampaignStatus? Status
        {
            get { return campaignStatus; }
            set { campaignStatus = value; }
        }

        #endregion

        /// <summary>
        /// Fenvitor360Campaign default ctor
        /// </summary>
        public FenvitorCampaign()
        {
        }

        /// <summary>
        /// Fenvitor360Campaign ctor passing in the ID.
        /// </summary>
        /// <param name="id">type={long}: The Id of the new FenvitorCampaign
        ///                        This is usually less than zero for client created Id's
        ///                        as they don't exist in the database yet and the data model will
        ///                        create Id's as Int64.Min (-9223372036854775808) .. -1 until saved to the
        ///                        database.</param>
        public FenvitorCampaign(long id)
            : base(id)
        {
            // ID is reassigned so it is written into the native campaign.
            this.ID = id;
        }

        /// <summary>
        /// Campaign ctor passing in the account object
        /// </summary>
        public FenvitorCampaign(FenvitorAccount account)
        {
            this.ParentAccount = account;
        }

        /// <summary>
        /// FenvitorCampaign ctor passing in the campaign object
        /// </summary>
        public FenvitorCampaign(NativeCampaign campaign)
        {
            NativeCampaign = campaign;
        }

        /// <summary>
        /// FenvitorCampaign ctor passing in the campaign object and account object
        /// </summary>
        public FenvitorCampaign(NativeCampaign campaign, FenvitorAccount account)
        {
            NativeCampaign = campaign;
            ParentAccount = account;
        }


        /// <summary>
        /// A Campaign object from the underlying engine
        /// </summary>
        public NativeCampaign NativeCampaign
        {
            get
            {
                // Created lazily, so getters never dereference null.
                if (NativeObject == null)
                {
                    NativeObject = new EvriTo::NativeCampaign();
                }
                return (EvriTo::NativeCampaign)NativeObject;
            }

            set
            {
                NativeObject = value;
            }
        }

        /// <summary>
        /// Property for the Campaign ID
        /// </summary>
        public override long ID
        {
            get
            {
                return NativeCampaign.id;
            }
            set
            {
                NativeCampaign.id = value;
            }
        }

        /// <summary>
        /// Property for the Parent Fenvitor360Account object
        /// </summary>
        public FenvitorAccount ParentAccount
        {
            get
            {
                return (FenvitorAccount)this.Parent;
            }
            set
            {
                this.Parent = value;
            }
        }

        /// <summary>
        /// Property for Campaign Name
        /// </summary>
        public override string Name
        {
            get
            {
                return NativeCampaign.name;
            }
            set
            {
                this.NativeCampaign.name = ((value != null) ? value.Trim() : value);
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
            get { return SEMObjectDetailType.FenvitorCampaign; }
        }

        /// <summary>
        /// Property for the detail type of the SEM object of children under this type
        /// </summary>
        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAdGroup; }
        }

        /// <summary>
        /// Property for the detail type of the SEM object of parent under this type
        /// </summary>
        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAccount; }
        }

        /// <summary>
        /// A campaign Id
        /// </summary>
        public long CampaignId
        {
            get
            {
                return ID;
            }
            set
            {
                this.ID = value;
            }
        }

        /// <summary>
        /// A campaign name.
        /// </summary>
        public string CampaignName
        {
            get
            {
                return Name;
            }
            set
            {
                this.Name = value;
            }
        }

        /// <summary>
        /// Day budget is fen.
        /// </summary>
        public double? Budget
        {
            get
            {
                return NativeCampaign.budget;
            }
            set
            {
                // Rounded to two decimals when stored; null stays null.
                NativeCampaign.budget = value == null ? value : Math.Round((double)value, 2);
            }
        }

        /// <summary>
        /// Region limit info
        /// </summary>
        public ICollection<int> Regions
        {
            get
            {
                // Stored in the native object as a JSON array string.
                return BaseNative.FromJsonArrayString<int>(NativeCampaign.region);
            }
            set
            {
                // The native region field always holds JSON array text after a write.
                NativeCampaign.region = BaseNative.ToJsonArrayString<int>(value, false);
            }
        }

        /// <summary>
        /// A campaign schedule info
        /// </summary>
        public List<Schedule> Schedules
        {
            get
            {
                // A new list is parsed on every read, so changing the returned list does not
                // update the campaign; assign Schedules again instead.
                return ScheduleFromString(NativeCampaign.schedule);
            }
            set
            {
                NativeCampaign.schedule = StringFromSchedule(value);
            }
        }
        /// <summary>
        /// A campaign startdate
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                return NativeCampaign.startDate;
            }
            set
            {
                NativeCampaign.startDate = value;
            }
        }



        /// <summary>
        /// A campaign enddate 
        /// </summary>
        public DateTime? EndDate
        {
            get
            {
                return NativeCampaign.endDate;
            }
            set
            {
                NativeCampaign.endDate = value;
            }
        }


        /// <summary>
        /// A campaign's pause status
        /// </summary>
        public bool? Pause
        {
            get
            {
                // Anything but "enable", in any case, including null, reads as paused.
                return !string.IsNullOrEmpty(NativeCampaign.status) && NativeCampaign.status.ToLower() == "enable"
                    ? false : true;
            }
            set
            {
                // Null is treated like true and stores "pause".
                if (value != null && value != true)
                {
                    NativeCampaign.status = "enable";
                    return;
                }
                NativeCampaign.status = "pause";
            }
        }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime? UpdateTime
        {
            get
            {
                return NativeCampaign.updateTime;
            }
            set
            {
                NativeCampaign.updateTime = value;
            }
        }

        /// <summary>
        /// Parse the schedule from string to Schedule objects
        /// </summary> 
        /// <param name="scheduleString">string format [{"week":[int,int,..]},{"week":[int,..]},..]</param>
        /// <returns>List of Schedule, keep the same order as string want to expression</returns>
        private static List<Schedule> ScheduleFromString(string scheduleString)
        {
            // Null for empty text, or for "[]", "[" or "]", so callers must handle a null list.
            if (string.IsNullOrEmpty(scheduleString)) { return null; }
            // These bare bracket strings are treated as no schedule instead of being passed to the
            // parser.
            if (scheduleString.Equals("[]") || scheduleString.Equals("[") || scheduleString.Equals("]")) { return null; }
            // Parsed with ServiceStack.Text; the string is expected to be a JSON array of
            // week/hour objects.
            return JsonSerializer.DeserializeFromString<List<Schedule>>(scheduleString);
        }

        /// <summary>
        /// Convert a list of Schedule to string
        /// </summary> 
        /// <param name="scheduleCollection">List of Schedule, keep the same order as string want to expression</param>
        /// <returns>string format [{"week":[int,int,..]},{"week":[int,..]},..]</returns>
        private static string StringFromSchedule(List<Schedule> scheduleCollection)
        {
            // A null list gives an empty string, which reads back as a null schedule.
            StringBuilder scheduleBuilder = new StringBuilder();
            if (scheduleCollection != null)
            {
                scheduleBuilder.Append('[');
                foreach (Schedule schedule in scheduleCollection)
                {
                    // Entries with a week outside 1..7 or with no hours are left out.
                    if (schedule.week > 0 && schedule.week <= 7 && schedule.hour.Count() != 0)
                    {
                        scheduleBuilder.Append("{\"week\":");
                        scheduleBuilder.Append(schedule.week);
                        scheduleBuilder.Append(",\"hour\":");
                        scheduleBuilder.Append(BaseNative.ToJsonArrayString<int>(schedule.hour.ToArray<int>(), false));
                        // Each entry ends with a comma; the last one is removed after the loop.
                        scheduleBuilder.Append("},");
                    }
                }
                //delete last ','
                scheduleBuilder.Remove(scheduleBuilder.Length - 1, 1);
                // With no entry kept, the removal above takes off the opening bracket itself, so
                // the result is "]", which ScheduleFromString reads back as no schedule.
                scheduleBuilder.Append(']');
            }
            return scheduleBuilder.ToString();
        }

        /// <summary>
        /// Method to create a duplicate FenvitorCampaign of the currently copied object.
        /// </summary>
        /// <param name="toObject">type={FenvitorCampaign}The SEM Object that this object will copy to. If null 
        ///                               a new object is created, if not null then the copy will perferm shallow clone.</param>
        /// <param name="deepCopy">type={bool} Used to determine if a deep copy of the property values</param>
        /// <returns>type={FenvitorCampaign}A clone of this object.
        /// Note that no new ID is assigned to the cloned object. 
        /// It is the responsibility of the caller to assign a new Id when needed.
        /// Additionally any parent/child relationship is the responsibility of the caller
        /// to assign as needed.</returns>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            //  For the moment only work well with FenvitorCampaign
            FenvitorCampaign campaign = toObject as FenvitorCampaign;
            // Unlike the ad group and keyword, there is no native-object check here, but
            // NativeCampaign creates one when needed anyway.
            if (campaign != null)
            {
                // A fresh native campaign so the copy does not share state; region and schedule
                // are copied as raw text, and updateTime is not copied.
                campaign.NativeCampaign = new EvriTo::NativeCampaign
                {
                    budget = this.Budget,
                    endDate = this.EndDate,
                    id = this.ID,
                    name = this.Name,
                    region = NativeCampaign.region,
                    schedule = NativeCampaign.schedule,
                    startDate = this.StartDate,
                    status = NativeCampaign.status
                };
            }

            // Runs after the native object is replaced, so base values are applied to the new one.
            return base.CopyTo(toObject, deepCopy);
        }


        /// <summary>
        /// Method to check if Campaign is same object as current object
        /// </summary>
        /// <param name="semObject">type={SemObject}The Campaign to check</param>
        /// <returns>type={bool} true if same object as this object</returns>
        public override Boolean IsDuplicateWithObject(SEMObjectBase semObject)
        {
            //  ignor deleted campaign 
            if (semObject != null && semObject is FenvitorCampaign
                && semObject.LocalStatus != SEMObjectStatus.Deleted
                && String.Compare(semObject.Name, this.Name, StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Names match without regard to case; a deleted candidate never counts.
                return true;
            }

            return false;
        }

    }
}
