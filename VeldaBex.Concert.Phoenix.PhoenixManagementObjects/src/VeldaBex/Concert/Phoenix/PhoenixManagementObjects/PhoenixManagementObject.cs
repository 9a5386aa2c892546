/*
 * Checks, writes and reads campaign objects for the SEM object framework. The semantic validator
 * limits how many ad groups a live campaign may hold. The syntax validator runs its per-property
 * overload for Name, Budget and PriceRatio and gathers every failure rather than stopping at the
 * first. The XML formatter writes the campaign's base and campaign fields as attributes and
 * rebuilds a campaign from them, accepting schedules in either of two XML shapes. The write and
 * read paths share attribute names and the timestamp format, so a change to one must be matched in
 * the other.
 */
namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Services.Protocols;
    using System.Web.UI;
    using System.Xml;
    using System.Xml.Schema;
    using VeldaBex.Common;
    using VeldaBex.Concert.Permission;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.Tracking;
    using com.phoenix.vLatest;
    using VeldaBex.Concert.Phoenix.OnlineProvider;
    using System.Xml.Serialization;


    /// <summary>
    /// Alternate schedule shape accepted when reading: a string weekday plus start and end times,
    /// later converted into ScheduleType entries. Unqualified forms mean the child elements carry
    /// no namespace.
    /// </summary>
    public class ScheduleTypeSchedule
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string weekDay
        {
            get;
            set;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int startTime
        {
            get;
            set;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int endTime
        {
            get;
            set;
        }
    }

    public class PhoenixCampaignSemanticValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Returns true with a null result when valid; otherwise returns false and passes back the
        /// collected errors.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            List<SEMObjectValidationResult> error = new List<SEMObjectValidationResult>(10);
            PhoenixCampaign campaign = semComponent as PhoenixCampaign;

            // Campaigns marked DELETE skip the limit. Any other campaign is rejected at 1001 ad
            // groups; exactly 1000 passes.
            if (campaign.LocalStatus != SEMObjectStatus.DELETE && campaign.AdGroups.Count > 1000)
            {
               error.Add(SEMObjectValidationUtility.GenerateValidationError(campaign, null, SEMObjectErrorType.SemObjectValidator_ADGROUPNUMBER_OVERFLOW));
            }

            if (error.Count > 0)
            {
                result = error;
                return false;
            }

            return true;
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }
    }

    public class PhoenixCampaignSyntaxValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Each property check reuses the same localResult variable, but each failure's errors are
        /// copied into the list first, so a campaign with a bad name and a bad budget reports both.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            PhoenixCampaign campaign = semComponent as PhoenixCampaign;

            List<SEMObjectValidationResult> error = new List<SEMObjectValidationResult>(10);
            IEnumerable<SEMObjectValidationResult> localResult;
            if (!TryValidate(campaign, "Name", campaign.Name, out localResult))
            {
                error.AddRange(localResult);
            }
            if (!TryValidate(campaign, "Budget", campaign.Budget, out localResult))
            {
                error.AddRange(localResult);
            }
            if (!TryValidate(campaign, "PriceRatio", campaign.PriceRatio, out localResult))
            {
                error.AddRange(localResult);
            }

            if (error.Count > 0)
            {
                result = error;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks one named property and leaves result null when it passes, so the return value is
        /// just whether an error was produced. Property names other than the three handled here
        /// always pass.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            PhoenixCampaign campaign = semComponent as PhoenixCampaign;
            if (campaign == null)
            {
                throw new ArgumentException();
            }
            switch (propertyName)
            {
                case "Name":
                    var name = propertyValue as string;
                    // A null or empty name reports only the cannot-be-null error. The result ==
                    // null guard below keeps a single name from producing two errors.
                    if (string.IsNullOrEmpty(name))
                    {
                        result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.ParameterValidateError_CampaignNameCannotbeNull) };
                    }
                    // Non-empty names must pass the text length check with bounds 1 and 30.
                    if (result == null && !SEMObjectValidationUtility.CheckTextFieldLengthContainsCN(name, 1, 30))
                    {
                        result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.ParameterValidateError_CampaignNameLength) };
                    }

                    break;
                case "Budget":
                    float localBudget;
                    // A null, unparsable or zero budget skips the range check, so zero counts as
                    // no budget set rather than an error.
                    if(propertyValue != null && float.TryParse(propertyValue.ToString(), out localBudget) && localBudget!=0)
                    {
                        double budget = (double)propertyValue;
                        // Bounds are inclusive: 50 and 300000 pass, while 49.9 or 300001 produce
                        // the overflow error.
                        if (budget < 50 || budget > 300000)
                        {
                            result = new SEMObjectValidationResult[] { SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.SemObjectValidator_BUDGET_OVERFLOW) };
                        }
                    }
                    
                    break;
                case "PriceRatio":
                    // Convert.ToSingle turns a null value into 0, which falls below the lower
                    // bound and is reported. Accepted values run from 0.1 to 10; for example, 0.05
                    // fails and 1.5 passes.
                    var priceRatioLocal = Convert.ToSingle(propertyValue);
                    if (priceRatioLocal < 0.1 || priceRatioLocal > 10)
                    {
                        result = new SEMObjectValidationResult[] { SEMObjectValidationUtility.GenerateValidationError(campaign, propertyName, SEMObjectErrorType.SemObjectValidator_input_PRICE_RATIO_INVALID) };
                    }
                    break;
            }
            return result == null;
        }
    }

    public class PhoenixCampaignXmlFormatter : SEMObjectXmlFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get
            {
                return SEMObjectDetailType.PhoenixCampaign;
            }
        }

        /// <summary>
        /// Base fields are always written. Campaign fields are written only when they are non-null
        /// or have a value, so an unset field is absent from the XML rather than written empty.
        /// </summary>
        protected override void OnSerialize(SEMObjectBase semObject, SEMObjectXmlWriter writer)
        {
            // The timestamp format here must match the ParseExact format in OnDeserialize, or
            // reading back an object written by this formatter fails.
            writer.AddAttribute("LocalStatus", ((int)(semObject.LocalStatus)).ToString()).
                AddAttribute("LocalState", ((int)(semObject.LocalState)).ToString()).
                AddAttribute("LastUpdateTime", semObject.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).
                AddAttribute("Id", semObject.ID.ToString()).
                AddAttribute("ParentId", semObject.ParentID.ToString());

            if (semObject.TrackingId.HasValue)
                writer.AddAttribute("TrackingId", semObject.TrackingId.Value.ToString());

            var newPhoenixCampaign = semObject as PhoenixCampaign;
            if (newPhoenixCampaign.Name != null)
                writer.AddAttribute("Name", XmlEncodingUtility.GetDBString(newPhoenixCampaign.Name));
            if (newPhoenixCampaign.Budget.HasValue)
                writer.AddAttribute("Budget", newPhoenixCampaign.Budget.Value.ToString());
            if (newPhoenixCampaign.ExcludeIp != null)
                writer.AddAttribute("ExcludeIp", XmlEncodingUtility.GetDBString(newPhoenixCampaign.ExcludeIp));
            if (newPhoenixCampaign.RegionTarget != null)
                writer.AddAttribute("RegionTarget", XmlEncodingUtility.GetDBString(newPhoenixCampaign.RegionTarget));
            if (newPhoenixCampaign.Schedule != null)
                writer.AddAttribute("Schedule", XmlEncodingUtility.GetDBString(newPhoenixCampaign.Schedule));
            if (newPhoenixCampaign.BudgetOfflineTime != null)
                writer.AddAttribute("BudgetOfflineTime", XmlEncodingUtility.GetDBString(newPhoenixCampaign.BudgetOfflineTime));
            if (newPhoenixCampaign.ExactNegativeWords != null)
                writer.AddAttribute("ExactNegativeWords", XmlEncodingUtility.GetDBString(newPhoenixCampaign.ExactNegativeWords));
            if (newPhoenixCampaign.ExcludeWord != null)
                writer.AddAttribute("ExcludeWord", XmlEncodingUtility.GetDBString(newPhoenixCampaign.ExcludeWord));
            if (newPhoenixCampaign.ShowProb.HasValue)
                writer.AddAttribute("ShowProb", newPhoenixCampaign.ShowProb.Value.ToString());
            if (newPhoenixCampaign.Device.HasValue)
                writer.AddAttribute("Device", newPhoenixCampaign.Device.Value.ToString());
            if (newPhoenixCampaign.PriceRatio.HasValue)
                writer.AddAttribute("PriceRatio", newPhoenixCampaign.PriceRatio.Value.ToString());
            if (newPhoenixCampaign.Pause.HasValue)
                writer.AddAttribute("Pause", XmlEncodingUtility.ConvertNullableBooleanToString(newPhoenixCampaign.Pause));
            // The switch has only a default branch, so the Status attribute is written for every
            // campaign.
            switch (newPhoenixCampaign.Status)
            {
                default:
                    writer.AddAttribute("Status", XmlEncodingUtility.GetDBString(newPhoenixCampaign.Status));
                    break;
            }
        }

        /// <summary>
        /// Walks every attribute and fills matching properties. Attributes with unknown names are
        /// ignored, and properties with no matching attribute keep the defaults of a new
        /// PhoenixCampaign.
        /// </summary>
        protected override SEMObjectBase OnDeserialize(SEMObjectXmlReader reader)
        {
            PhoenixCampaign campaign = new PhoenixCampaign();
            while (reader.MoveToNextAttribute())
            {
                var value = reader.Value;
                // Empty attribute values are skipped before the switch, so an empty attribute
                // leaves its property unset. For that reason the empty-value branches under
                // RegionTarget and Schedule are not reached.
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }
                switch (reader.Name)
                {
                    case "LocalStatus":
                        // The parsed number is narrowed to a byte before the enum cast, matching
                        // the integer value written by OnSerialize.
                        campaign.LocalStatus = (SEMObjectStatus)((byte)int.Parse(value));
                        break;
                    case "LocalState":
                        campaign.LocalState = (SEMObjectState)((byte)int.Parse(value));
                        break;
                    case "LastUpdateTime":
                        campaign.LastUpdateTime = DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss.fff", null);
                        break;
                    case "Id":
                        campaign.ID = long.Parse(value);
                        break;
                    case "ParentId":
                        campaign.ParentID = long.Parse(value);
                        break;
                    case "TrackingId":
                        campaign.TrackingId = long.Parse(value);
                        break;
                    case "Name":
                        campaign.Name = value;
                        break;
                    case "Budget":
                        campaign.Budget = double.Parse(value);
                        break;
                    case "ExcludeWord":
                        campaign.ExcludeWord = XmlEncodingUtility.GetStringArray(value);
                        break;
                    case "ExactNegativeWords":
                        campaign.ExactNegativeWords = XmlEncodingUtility.GetStringArray(value);
                        break;
                    case "ExcludeIp":
                        campaign.ExcludeIp = XmlEncodingUtility.GetStringArray(value);
                        break;
                    case "RegionTarget":
                        if (string.IsNullOrEmpty(value))
                        {
                            campaign.RegionTarget = null;
                        }
                        else
                        {
                            campaign.RegionTarget = XmlEncodingUtility.GetObjectFromString<int[]>(value);
                        }

                        break;
                    case "Schedule":
                        if (string.IsNullOrEmpty(value))
                        {
                            campaign.Schedule = null;
                        }
                        // Text containing a ScheduleType element is read directly as ScheduleType
                        // entries. Any other text is read in the ScheduleTypeSchedule shape and
                        // converted entry by entry.
                        if (value.Contains("<ScheduleType>"))
                        {
                            campaign.Schedule = XmlEncodingUtility.GetObjectFromString<ScheduleType[]>(value);
                        }
                        else
                        { 
                            // Each entry's weekday string is parsed to an integer, and startTime
                            // and endTime become startHour and endHour. For example, weekDay "3",
                            // startTime 8 and endTime 18 become weekDay 3, startHour 8 and endHour
                            // 18, in the same order as the input.
                            ScheduleTypeSchedule[] scheduleList = XmlEncodingUtility.GetObjectFromString<ScheduleTypeSchedule[]>(value);
                            ScheduleType[] scheduleTypes = new ScheduleType[scheduleList.Length];
                            int i = 0;
                            foreach (ScheduleTypeSchedule schedule in scheduleList)
                            {
                                ScheduleType scheduleType = new ScheduleType();
                                scheduleType.weekDay = Int32.Parse(schedule.weekDay);
                                scheduleType.endHour = schedule.endTime;
                                scheduleType.startHour = schedule.startTime;
                                scheduleTypes[i] = scheduleType;
                                i++;
                            }
                            campaign.Schedule = scheduleTypes;
                        }
                        break;
                    case "BudgetOfflineTime":
                        campaign.BudgetOfflineTime = XmlEncodingUtility.GetObjectFromString<OfflineTimeType[]>(value);
                        break;
                    case "ShowProb":
                        campaign.ShowProb = int.Parse(value);
                        break;
                    case "Device":
                        campaign.Device = int.Parse(value);
                        break;
                    case "PriceRatio":
                    campaign.PriceRatio =Convert.ToDouble(value);
                        break;
                    case "Pause":
                        campaign.Pause = XmlEncodingUtility.ConvertToBoolean(value);
                        break;
                    case "Status":
                        // Status is stored as text naming a PCampaignStatus member and converted
                        // to its integer value; text that names no member makes Enum.Parse throw.
                        campaign.Status = (int)Enum.Parse(typeof(PCampaignStatus), value);
                        break;
                    case "PhoenixAccountId":
                        // OnSerialize does not write this attribute, so it is filled only when the
                        // incoming XML supplies it.
                        campaign.AccountId = Convert.ToInt64(value);
                        break;
                }
            }
            // Pause defaults to false when the attribute is missing or empty, so a deserialized
            // campaign never has a null Pause.
            if(!campaign.Pause.HasValue)
            {
                campaign.Pause = false;
            }
            return campaign;
        }
    }
}
