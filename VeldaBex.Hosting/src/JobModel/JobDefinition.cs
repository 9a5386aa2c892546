/*
 * Serializable description of a job: who owns it, its type, priority and parameters, with a
 * multi-line ToString for display. The KnownType and XmlInclude attributes let the data-contract
 * and XML serializers handle the listed derived payload types. RuleSetDefinition extends the job
 * with rule-set metadata and content, under the RuleModel contract namespace.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Text;

using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.RuleModel;

namespace VeldaBex.Hosting.JobModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    [KnownType(typeof(VeldaBex.Hosting.ReportModel.ReportParameter))]
    [Serializable]
    [XmlInclude(typeof(OptimizationModel.OptimizationGoal))]
    [XmlInclude(typeof(RuleModel.RuleSetDefinition))]
    public class JobDefinition
    {
        [DataMember]
        public long JobId { get; set; }
        [DataMember]
        public long UserId { get; set; }
        [DataMember]
        public long AdvertiserId { get; set; }
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public JobPriority Priority { get; set; }
        [DataMember]
        public JobParameter[] Parameters { get; set; }

        public override string ToString()
        {
            // 1024 is only the starting capacity. The builder grows when the text is longer.
            StringBuilder builder = new StringBuilder(1024);
            // Puts each field on its own CRLF-separated line. For example, JobId 5 and UserId 7
            // produce "JobId: 5\r\nUserId: 7\r\n...", ending with "Parameters:".
            builder.Append("JobId: ").Append(JobId).Append("\r\nUserId: ").Append(UserId).Append("\r\nAdvertiserId: ").Append(AdvertiserId)
                .Append("\r\nType: ").Append(Type).Append("\r\nPriority: ").Append(Priority).Append("\r\nParameters:");
            // When Parameters is null or empty, the output ends with the bare "Parameters:" label.
            if (Parameters != null && Parameters.Length > 0)
            {
                foreach (JobParameter parameter in Parameters)
                {
                    // Null entries are skipped. Each remaining parameter goes on its own
                    // tab-indented line, using the parameter's own ToString.
                    if (parameter != null)
                    {
                        builder.Append("\r\n\t").Append(parameter.ToString());
                    }
                }
            }
            return builder.ToString();
        }
    }
}

namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// Because it derives from JobDefinition, a rule set can be handled as a job. Its KnownType
    /// attribute admits RuleSetDefinitionSchedule in place of this contract.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/RuleModel")]
    [KnownType(typeof(VeldaBex.Hosting.RuleModel.RuleSetDefinitionSchedule))]
    public class RuleSetDefinition : JobDefinition
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public DateTime LastRun { get; set; }
        [DataMember]
        public DateTime ModifiedTime { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Content { get; set; }
        [DataMember]
        public RuleSetTypes RuleType { get; set; }
        [DataMember]
        public string UserName { get; set; }
    }
}
