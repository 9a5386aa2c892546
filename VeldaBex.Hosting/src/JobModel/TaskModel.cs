/*
 * Defines the job task contract and a paged result wrapper. TaskInfo carries the task's ids,
 * status, type, priority, level, timing and its duties. The KnownType attributes let
 * DataContractSerializer accept DutyInfo arrays and TransferDutyInfo instances in Duties.
 * XmlInclude does the same for XmlSerializer with TransferDutyInfo arrays. TaskInfoResults pairs
 * an array of TaskInfoResult with a separate TotalCount, which can differ from the array's length.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    [KnownType(typeof(DutyInfo[]))]
    [KnownType(typeof(DutyInfo))]
    [KnownType(typeof(TransferDutyInfo))]
    [System.Xml.Serialization.XmlInclude(typeof(TransferDutyInfo[]))]
    public class TaskInfo
    {
        #region DataMember

        [DataMember()]
        public long TaskID { get; set; }

        [DataMember()]
        public long AdvertiserID { get; set; }

        [DataMember()]
        public long UserID { get; set; }

        [DataMember()]
        public TaskStatus Status { get; set; }

        [DataMember()]
        public TaskType TaskType { get; set; }

        [DataMember()]
        public DutyInfo[] Duties { get; set; }

        [DataMember()]
        public int ExcutionSeconds { get; set; }

        [DataMember()]
        public DateTime CreatedTime { get; set; }

        /// <summary>
        /// Start and end times are nullable, unlike CreatedTime, so a task can be serialized
        /// without them.
        /// </summary>
        [DataMember()]
        public DateTime? TaskStartTime { get; set; }

        [DataMember()]
        public DateTime? TaskEndTime { get; set; }

        [DataMember()]
        public TaskPriority TaskPriority { get; set; }

        [DataMember()]
        public TaskLevel TaskLevel { get; set; }
        #endregion
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class TaskInfoResults
    {
        [DataMember]
        public TaskInfoResult[] TaskInfos { get; set; }

        [DataMember]
        public int TotalCount { get; set; }
    }
}
