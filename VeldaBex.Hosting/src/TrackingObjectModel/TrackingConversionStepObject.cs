using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.TrackingObjectModel
{
    /// <summary>
    /// One conversion (step) of a tracking conversion group: how it is tracked, its verification
    /// state and its place in the group.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/TrackingObjectModel")]
    public class TrackingConversionStepObject
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long ParentId { get; set; }

        [DataMember]
        public string ParentName { get; set; }

        /// <summary>
        /// Position of the step in its group, from 1.
        /// </summary>
        [DataMember]
        public int Step { get; set; }

        [DataMember]
        public int SValue { get; set; }

        [DataMember]
        public StepVerified Verified { get; set; }

        [DataMember]
        public ConversionStepStatus? VerifiedStatus { get; set; }

        [DataMember]
        public DBStatus LocalStatus { get; set; }

        [DataMember]
        public TrackingDataSourceType? TrackingDataSource { get; set; }

        [DataMember]
        public int TrackingMode { get; set; }

        [DataMember]
        public MonitorType? MonitorType { get; set; }

        [DataMember]
        public long? CookieValidDays { get; set; }

        [DataMember]
        public decimal CoefficientOf { get; set; }

        [DataMember]
        public string ClickId { get; set; }

        /// <summary>
        /// For calculated conversions: the formula over other conversions' ids.
        /// </summary>
        [DataMember]
        public string Formula { get; set; }

        [DataMember]
        public string DAConversionId { get; set; }

        [DataMember]
        public string[] DestinationUrls { get; set; }

        /// <summary>
        /// Appends the urls to DestinationUrls; a null array adds nothing.
        /// </summary>
        public void AddUrls(string[] urls)
        {
            if (urls != null)
            {
                DestinationUrls = (DestinationUrls ?? new string[0]).Concat(urls).ToArray();
            }
        }
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/TrackingObjectModel")]
    public class DomainObject
    {
    }

    public static class UtilForObject
    {
        /// <summary>
        /// Sorts the steps by their Step number.
        /// </summary>
        public static void SortStep(List<TrackingConversionStepObject> steps)
        {
            steps.Sort((a, b) => a.Step.CompareTo(b.Step));
        }
    }
}
