using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    /// <summary>
    /// State of a job and a page of its detail lines, as the job providers report it.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    [KnownType(typeof(JobDetailLine2))]
    public class JobDetails
    {
        [DataMember]
        public JobStatus Status { get; set; }

        [DataMember]
        public DateTime CreationTime { get; set; }

        [DataMember]
        public DateTime? CompletionTime { get; set; }

        [DataMember]
        public JobDetailLine2[] DetailLines { get; set; }
    }

    /// <summary>
    /// One line of a job's details: its kind, a code (a progress step or an error code), the data
    /// it carries and, for dated work, the date range it covers.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class JobDetailLine2
    {
        public JobDetailLine2(JobDetailLineType lineType, int code, object data)
        {
            LineType = lineType;
            Code = code;
            Data = data;
        }

        public JobDetailLine2(JobDetailLineType lineType, int code, object data, DateTime startDate, DateTime endDate)
            : this(lineType, code, data)
        {
            StartDate = startDate;
            EndDate = endDate;
        }

        [DataMember]
        public JobDetailLineType LineType { get; set; }

        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public object Data { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }
    }
}
