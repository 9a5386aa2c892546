using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// Summary of a rule set, holding its schedule times and owner.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/RuleModel")]
    public class RuleSetInfo
    {
        /// <summary>
        /// Represents the RuleSet ID. It is unique at the whole system.
        /// </summary>
        [DataMember]
        public long ID { get; set; }

        /// <summary>
        /// Represents the RuleSet name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Represents the RuleSet params in serialized string format.
        /// </summary>
        [DataMember]
        public string Parameters { get; set; }

        /// <summary>
        /// Represents the time stamp when the ruleset was under running.
        /// </summary>
        [DataMember]
        public DateTime LastExecuteTime { get; set; }

        /// <summary>
        /// When the rule set is scheduled to run next.
        /// </summary>
        [DataMember]
        public DateTime NextExecuteTime { get; set; }

        /// <summary>
        /// Represents the user Id who created the RuleSet.
        /// </summary>
        [DataMember]
        public long UserId { get; set; }

        /// <summary>
        /// Represents the user name who created the RuleSet.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// Represents the Level of the ruleset, AD/KW?
        /// </summary>
        [DataMember]
        public string ObjectLevel { get; set; }
    }
}
