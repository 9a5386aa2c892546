/*
 * Carries a task together with a flag, serialized as a data contract in the JobModel namespace.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class TaskInfoResult
    {
        [DataMember]
        public TaskInfo Task { get; set; }

        [DataMember]
        public bool IsOnlyFireEvent { get; set; }
    }
}
