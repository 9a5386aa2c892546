using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Hosting.ReportModel
{
    /// <summary>
    /// Represents the OFA response returned by VeldaBex Job System.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ReportModel")]
    public class ReportResults
    {
        /// <summary>
        /// The report id correlating to the request sent to VeldaBex.Hosting.Job.
        /// </summary>
        [DataMember]
        public long ReportId { get; set; }

        /// <summary>
        /// Reports the VeldaBex status based on the client input sent to VeldaBex.Hosting.Job.
        /// </summary>
        [DataMember]
        public JobStatus ReportStatus { get; set; }

        /// <summary>
        /// If possible gets the report URL for the client to download the requested report.
        /// </summary>
        [DataMember]
        public string ReportUrl { get; set; }

        /// <summary>
        /// Extra job details returned alongside the status and URL.
        /// </summary>
        [DataMember]
        public JobDetails Details { get; set; }

        [DataMember]
        public DateTime Time { get; set; }
    }
}
