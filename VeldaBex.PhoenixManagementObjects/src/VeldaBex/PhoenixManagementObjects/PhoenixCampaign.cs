/*
 * Presents a service PlanType as a campaign in the SEM object model. The typed properties read and
 * write fields on NativeCampaign, which is stored in the base's NativeObject. Their setters wrap
 * each write in GetPropertyChanger with the old and new value. Optional service fields pair a
 * value with a "Specified" flag, and the nullable properties map null to a cleared flag. A
 * campaign comes from one of the constructors or from a database row through
 * ConvertReaderToPhoenixCampaign. CopyTo gives the target its own PlanType, fills it field by
 * field and then hands over to the base copy.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.SEMObjects;
using com.phoenix.v1;
using System.Xml.Serialization;

namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// Plan of the Phoenix engine, wrapping the web service PlanType as its native object; parent
    /// is an account, children are ad groups.
    /// </summary>
    public class PhoenixCampaign : SEMCampaignBase
    {
        /// <summary>
        /// Holds the ID while the plan has no positive planId, for example -1 before the server
        /// assigns one; the ID getter prefers planId whenever it is above zero.
        /// </summary>
        private long id;

        private void Initialize()
        {

        }

        public PhoenixCampaign()
        {
            // Starts with an empty PlanType so every property getter below has a native object to
            // read from.
            NativeCampaign = new PlanType();
            Initialize();
        }

        public PhoenixCampaign(long id)
            : base(id)
        {
            NativeCampaign = new PlanType();
            // Goes through the ID setter, so a positive id is also written into planId, while zero
            // or a negative id stays only in the local field.
            this.ID = id;
            Initialize();
        }

        public PhoenixCampaign(PhoenixAccount account)
        {
            NativeCampaign = new PlanType();
            this.ParentAccount = account;
            Initialize();
        }

        /// <summary>
        /// A zero budget from the service means no limit, so it is marked unspecified and Budget
        /// reads as null.
        /// </summary>
        public PhoenixCampaign(PlanType plan, PhoenixAccount account)
        {
            if (plan.budget == 0)
            {
                plan.budgetSpecified = false;
            }
            NativeCampaign = plan;
            this.ParentAccount = account;

        }

        #region SEMObjectBase members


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



        [System.ComponentModel.Browsable(false)]
        public PlanType NativeCampaign
        {
            // A plain cast: if NativeObject holds anything other than a PlanType, reading this
            // property throws InvalidCastException.
            get { return (PlanType)this.NativeObject; }
            set { this.NativeObject = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public override long ID
        {
            get
            {
                // Plan ID 大于0 的时候 使用
                if (this.NativeCampaign.planId > 0)
                {
                    // For example, with planId 7 and a local id of 3 this returns 7; with planId 0
                    // it falls back to 3.
                    return this.NativeCampaign.planId;
                }
                return id;
            }
            set
            {
                // The changer is handed the old local id, not planId, and it is created before the
                // assignment so it still sees the prior value.
                using (this.GetPropertyChanger("ID", this.id, value))
                {
                    id = value;

                    // 当系统的ID为 -1 的时候 为了防止赋值出错，ID最初赋值
                    if (id > 0)
                    {
                        // Narrowed to int; ids above int range would be truncated.
                        this.NativeCampaign.planId = (int)value;
                        // Under the XmlSerializer "Specified" convention, planId is only sent when
                        // this flag is true.
                        this.NativeCampaign.planIdSpecified = true;
                    }
                }
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public PhoenixAccount ParentAccount
        {
            // Parent is shared with the base class; a parent that is not a PhoenixAccount makes
            // this getter throw on the cast.
            get { return (PhoenixAccount)this.Parent; }
            set { this.Parent = value; }
        }

        public override string Name
        {
            get { return NativeCampaign.planName; }
            set
            {
                // The old planName is captured before it is overwritten, the same order every
                // setter in this class follows.
                using (this.GetPropertyChanger("Name", NativeCampaign.planName, value))
                {
                    NativeCampaign.planName = value;
                }
            }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Phoenix; }
        }

        #endregion

        [XmlIgnore]
        public int CampaignId
        {
            // CampaignId, CampaignName and PlanName are aliases that route through ID and Name, so
            // they share the same change tracking and planId rules.
            get { return (int)this.ID; }
            set { this.ID = value; }
        }

        [XmlIgnore]
        public string CampaignName
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        [XmlIgnore]
        public string PlanName
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        /// <summary>
        /// 推广单元预算，默认为空，表示预算不受限。
        /// </summary>
        [XmlIgnore]
        public float? Budget
        {
            // Both checks are needed: a budget of 0, or any value not above zero, reads as null
            // even when budgetSpecified is true.
            get { return NativeCampaign.budgetSpecified && NativeCampaign.budget > 0 ? (float?)NativeCampaign.budget : null; }
            set
            {
                using (this.GetPropertyChanger("Budget", NativeCampaign.budget, value))
                {
                    if (value.HasValue)
                    {
                        NativeCampaign.budget = value.Value;
                    }
                    else
                    {
                        // Null is stored as an explicit 0 with the flag set, so the service
                        // receives 0, the constructor's "no limit" value, and the getter reads it
                        // back as null.
                        NativeCampaign.budget = 0;
                    }
                    NativeCampaign.budgetSpecified = true;
                }
            }
        }

        /// <summary>
        /// 推广单元相关的IP 黑名单，多个使用英文逗号分割。
        /// </summary>
        [XmlIgnore]
        public string[] ExcludeIp
        {
            get { return NativeCampaign.excludeIp; }
            set
            {
                using (this.GetPropertyChanger("ExcludeIp", NativeCampaign.excludeIp, value))
                {
                    NativeCampaign.excludeIp = value;
                }

            }
        }

        /// <summary>
        /// 推广单元级分词黑名单
        /// </summary>
        [XmlIgnore]
        public string[] ExcludeWord
        {
            get { return NativeCampaign.excludeWord; }
            set
            {
                using (this.GetPropertyChanger("ExcludeWord", NativeCampaign.excludeWord, value))
                {
                    NativeCampaign.excludeWord = value;
                }

            }
        }

        /// <summary>
        /// 是否暂停推广
        ///如果planID下的所有adgroup都是暂停状态，整个plan会自动暂停（状态为自动暂停）。
        /// </summary>
        [XmlIgnore]
        public bool? Pause
        {
            // When pauseSpecified is false the stored pause value is ignored and null is returned.
            get { return NativeCampaign.pauseSpecified ? (bool?)NativeCampaign.pause : null; }
            set
            {
                using (this.GetPropertyChanger("Pause", NativeCampaign.pause, value))
                {
                    if (value.HasValue)
                    {
                        NativeCampaign.pause = value.Value;
                        NativeCampaign.pauseSpecified = true;
                    }
                    else
                    {
                        // The old pause value stays in the plan but is not sent, because its flag
                        // is cleared.
                        NativeCampaign.pauseSpecified = false;
                    }
                }
            }
        }

        [XmlIgnore]
        public string[] RegionTarget
        {
            get { return NativeCampaign.regionTarget; }
            set
            {
                using (this.GetPropertyChanger("RegionTarget", NativeCampaign.regionTarget, value))
                {
                    NativeCampaign.regionTarget = value;
                }
            }
        }

        [XmlIgnore]
        public ScheduleTypeSchedule[] Schedule
        {
            get { return NativeCampaign.schedule; }
            set
            {
                using (this.GetPropertyChanger("Schedule", NativeCampaign.schedule, value))
                {
                    NativeCampaign.schedule = value;
                }
            }
        }

        /// <summary>
        /// 推广单元级的推广概率
        /// </summary>
        [XmlIgnore]
        public int? ShowProb
        {
            // Same flag pattern as Pause: an unset showProbSpecified reads as null whatever
            // showProb holds.
            get { return NativeCampaign.showProbSpecified ? (int?)NativeCampaign.showProb : null; }
            set
            {
                using (this.GetPropertyChanger("ShowProb", NativeCampaign.showProb, value))
                {
                    if (value.HasValue)
                    {
                        NativeCampaign.showProb = value.Value;
                        NativeCampaign.showProbSpecified = true;
                    }
                    else
                    {
                        NativeCampaign.showProbSpecified = false;
                    }
                }
            }
        }

        /// <summary>
        /// 当前状态，返回状态如果为0 表示正常，其它状态请参考错误码说明。
        /// 0 具体含义为 审核通过
        ///120 具体含义为 审核中
        /// </summary>
        [XmlIgnore]
        public string Status
        {
            get { return NativeCampaign.status; }
            set
            {
                // The change is reported under "CampaignStatus", the same name as the column that
                // ConvertReaderToPhoenixCampaign reads the status from.
                using (this.GetPropertyChanger("CampaignStatus", NativeCampaign.status, value))
                {
                    NativeCampaign.status = value;
                }
            }
        }

        #region Custom Functions



        /// <summary>
        /// Builds a campaign from a local database row; the column names here must match the table
        /// schema.
        /// </summary>
        public static PhoenixCampaign ConvertReaderToPhoenixCampaign(IDataReader reader)
        {
            // The row is mapped through the public setters, so each field is change-tracked, and a
            // positive Id also lands in planId.
            PhoenixCampaign campaign = new PhoenixCampaign();
            // These direct casts need the column value to unbox to the enum's underlying type; a
            // DBNull or a differently typed value throws InvalidCastException.
            campaign.LocalStatus = (SEMObjectStatus)reader["LocalStatus"];
            campaign.LocalState = (SEMObjectState)reader["LocalState"];
            campaign.LastUpdateTime = (DateTime)reader["LastUpdateTime"];
            // Parsing the text form accepts any numeric column type, but a DBNull becomes an empty
            // string and long.Parse then throws a FormatException.
            campaign.ID = long.Parse(reader["Id"].ToString());
            campaign.ParentID = long.Parse(reader["ParentId"].ToString());
            // The "as" cast turns DBNull into null, which leaves planName null.
            campaign.Name = reader["Name"] as string;
            // Budget is stored as a REAL column, so it is unboxed as double before narrowing to
            // float.
            if (reader["Budget"] != DBNull.Value)
            {
                campaign.Budget = (float)(double)reader["Budget"];
            }
            campaign.ExcludeIp = XmlEncodingUtility.GetStringArray(reader["ExcludeIp"] as string);
            // Empty or missing list columns become empty arrays so later string.Join and copies do
            // not see null.
            if (campaign.ExcludeIp == null)
            {
                campaign.ExcludeIp = new string[0];
            }

            campaign.ExcludeWord = XmlEncodingUtility.GetStringArray(reader["ExcludeWord"] as string);
            if (campaign.ExcludeWord == null)
            {
                campaign.ExcludeWord = new string[0];
            }

            // A missing pause flag is taken as running, not as unknown.
            if (reader["Pause"] == DBNull.Value)
            {
                campaign.Pause = false;
            }
            else
            {
                campaign.Pause = (bool)reader["Pause"];
            }

            campaign.RegionTarget = XmlEncodingUtility.GetStringArray(reader["RegionTarget"] as string);
            if (campaign.RegionTarget == null)
            {
                campaign.RegionTarget = new string[0];
            }

            // Unlike the list columns above, Schedule gets no empty default here.
            campaign.Schedule = XmlEncodingUtility.GetObjectFromXml<ScheduleTypeSchedule[]>(reader["Schedule"] as string);

            if (reader["ShowProb"] == DBNull.Value)
            {
                campaign.ShowProb = null;
            }
            else
            {
                // The cast requires an integer column; a column of another numeric type throws
                // InvalidCastException.
                campaign.ShowProb = (int)reader["ShowProb"];
            }


            campaign.Status = reader["CampaignStatus"] as string;

            campaign.ServerStatus = (SEMObjectServerStatus)reader["ServerStatus"];
            // A DBNull in ServerStatus or HasChangedChild throws here, because neither column has
            // a null check.
            campaign.HasChangedChild = (bool)reader["HasChangedChild"];
            // The column names are scanned, so rows without an AccountId column skip the field.
            if (PhoenixUtility.HasColumn(reader, "AccountId"))
            {
                campaign.AccountId = long.Parse(reader["AccountId"].ToString());
            }

            return campaign;
        }

        /// <summary>
        /// Gives the target a fresh PlanType and copies every field; arrays and schedules are
        /// cloned so the two campaigns share no mutable data.
        /// </summary>
        public override SEMObjectBase CopyTo(VeldaBex.Concert.SEMObjects.SEMObjectBase toObject, bool deepCopy)
        {
            // For a target that is not a PhoenixCampaign, nothing below runs, but the base copy
            // still does.
            PhoenixCampaign toCam = toObject as PhoenixCampaign;

            if (toCam != null && this.NativeCampaign != null)
            {
                PlanType nativePlan = new PlanType();
                // The fresh plan keeps the target's previous native object untouched; fields not
                // copied below, such as planId, keep their defaults in it.
                toCam.NativeCampaign = nativePlan;

                // Copying through the properties normalises the budget: an unlimited source (null)
                // becomes budget 0 with budgetSpecified true on the target.
                toCam.Budget = this.Budget;
                toCam.ExcludeIp = SEMObjectUtils.CloneStringArray(this.ExcludeIp);
                toCam.ExcludeWord = SEMObjectUtils.CloneStringArray(this.ExcludeWord);
                toCam.Name = this.Name;
                // A null Pause is copied as a cleared pauseSpecified flag, not as false.
                toCam.Pause = this.Pause;
                toCam.RegionTarget = SEMObjectUtils.CloneStringArray(this.RegionTarget);
                // A null or empty source schedule leaves the target's Schedule null, since its
                // plan is brand new.
                if (this.Schedule != null && this.Schedule.Length > 0)
                {
                    List<ScheduleTypeSchedule> schedules = new List<ScheduleTypeSchedule>(this.Schedule.Length);
                    for (int i = 0; i < this.Schedule.Length; i++)
                    {
                        // Null schedule entries are dropped from the copy, so it can be shorter
                        // than the source.
                        if (this.Schedule[i] != null)
                        {
                            ScheduleTypeSchedule schedule = new ScheduleTypeSchedule();
                            schedule.endTime = this.Schedule[i].endTime;
                            schedule.startTime = this.Schedule[i].startTime;
                            schedule.weekDay = this.Schedule[i].weekDay;
                            schedules.Add(schedule);
                        }
                    }
                    // For example, a source of three entries with one null yields a two-entry
                    // array on the target.
                    toCam.Schedule = schedules.ToArray();
                }
                toCam.ShowProb = this.ShowProb;
                toCam.Status = this.Status;

            }
            // Runs whether or not the fields were copied, and its result is what CopyTo returns.
            return base.CopyTo(toObject, deepCopy);
        }

        /// <summary>
        /// Two campaigns are duplicates when their names match ignoring case; this throws if the
        /// other campaign has a null name.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            PhoenixCampaign toCam = semObject as PhoenixCampaign;
            // With OrdinalIgnoreCase, "Spring Sale" and "SPRING SALE" count as duplicates; if only
            // this campaign's name is null, Equals returns false.
            if (toCam != null && toCam.Name.Equals(this.Name, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Static Functions



        public override  string GetPropertyName(string property)
        {
            // Lower-casing the key makes "Name", "NAME" and "name" match the same case, and "text"
            // shares the Name label; every other key goes to the base lookup.
            switch (property.ToLower()) {
                case "text":
                case "name":
                    return SR.Property_Campaign_Name;
                case "budget":
                    return SR.Property_Campaign_Budget; 
            }
            return base.GetPropertyName(property);
        }

        public override bool IsServerDeleted
        {
            get
            {
                // Status "1" from the server means the plan was deleted there.
                return NativeCampaign.status == "1";
            }
        }

        #endregion
        
        /// <summary>
        /// Throws if Schedule or Status is null.
        /// </summary>
        public override string ToString()
        {
            // Null arrays are joined as empty text, and a null Budget or ShowProb prints as an
            // empty string, since Nullable ToString gives "" when there is no value. Schedule
            // prints its array type name, not its entries.
            string result = string.Format(
                "Plan ID:{0};Name:{1};Budget:{2};regionTarget:{3};schedule:{4};ShowProb:{5};ExcludeIp:{6};ExcludeWord:{7};Status:{8};",
                this.ID.ToString(),
                this.Name,
                this.Budget.ToString(),
                string.Join(",", this.RegionTarget ?? new string[0]),
                this.Schedule.ToString(),
                this.ShowProb.ToString(),
                string.Join(",", this.ExcludeIp ?? new string[0]),
                string.Join(",", this.ExcludeWord ?? new string[0]),
                this.Status.ToString()
          );

            return result ;
        }

    }
}
