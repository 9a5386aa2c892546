/*
 * Describes a task query with a count, an all-users flag, optional type and status values, and a
 * list of task ids. Types and Status are nullable, so either can be left unset.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class TaskRequestInfo
    {
        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public bool IsAllUser { get; set; }

        [DataMember]
        public TaskType? Types { get; set; }


        [DataMember]
        public TaskStatus? Status { get; set; }

        [DataMember]
        public long[] ActionTaskIds { get; set; }
    }
}
