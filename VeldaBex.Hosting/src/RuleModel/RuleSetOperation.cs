/*
 * Two carriers of a version string and an update address. One is marked Serializable and the other
 * is a data contract.
 */
using System;
using System.Runtime.Serialization;

using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Hosting.RuleModel
{
    [Serializable]
    public class VersionInfo
    {
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string UpdateAddress { get; set; }
    }

    [DataContract]
    public class UpdatingVersionInfo
    {
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string UpdateAddress { get; set; }
    }
}
