/*
 * Carries one calendar day as a WCF data contract and places it in calendar, fiscal and broadcast
 * weeks, months, quarters and years. Only DayId is non-nullable; the date and every other number
 * may be null, so a value the source lacks travels as null instead of zero.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VeldaBex.Hosting.DateModel
{
    /// <summary>
    /// It has no Serializable attribute, so BinaryFormatter rejects it even though the data
    /// contract serializer accepts it.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/DateModel")]
    public class DayObject
    {

        /// <summary>
        /// A day built without setting this key has DayId 0.
        /// </summary>
        [DataMember]
        public int DayId { get; set; }

        [DataMember]
        public int? DayNumInMonth { get; set; }

        [DataMember]
        public int? DayNumInYear { get; set; }

        [DataMember]
        public DateTime? GregorianDate { get; set; }

        [DataMember]
        public string WeekDayName { get; set; }

        [DataMember]
        public int? WeekId { get; set; }

        [DataMember]
        public int? WeekNumInYear { get; set; }

        [DataMember]
        public int? BroadcastWeekId { get; set; }

        [DataMember]
        public int? BroadcastWeekNumInYear { get; set; }

        /// <summary>
        /// A separate member from BroadcastWeekNumInYear with its own wire name; setting one leaves
        /// the other unchanged, so a reader sees only whichever the sender filled.
        /// </summary>
        [DataMember]
        public int? BradcastWeekNumInYear { get; set; }

        [DataMember]
        public int? FiscalWeekId { get; set; }

        [DataMember]
        public int? FiscalWeekNumInYear { get; set; }

        [DataMember]
        public int? MonthId { get; set; }

        [DataMember]
        public int? MonthNum { get; set; }

        [DataMember]
        public string MonthName { get; set; }

        [DataMember]
        public int? FiscalMonthId { get; set; }

        [DataMember]
        public int? FiscalMonthNum { get; set; }

        [DataMember]
        public string FiscalMonthName { get; set; }

        [DataMember]
        public int? BroadcastMonthId { get; set; }

        [DataMember]
        public int? BroadcastMonthNum { get; set; }

        [DataMember]
        public string BroadcastMonthName { get; set; }

        [DataMember]
        public int? QuarterNum { get; set; }

        [DataMember]
        public int? FiscalQuarterNum { get; set; }

        [DataMember]
        public int? YearNum { get; set; }

        [DataMember]
        public int? FiscalYearNum { get; set; }

        [DataMember]
        public int? BroadcastYearNum { get; set; }

        [DataMember]
        public int? QuarterId { get; set; }
    }
}
