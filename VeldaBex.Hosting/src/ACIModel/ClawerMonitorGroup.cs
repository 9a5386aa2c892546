/*
 * Carries one monitor group across a WCF data contract: the group and its keyword count, the
 * advertiser, account and search engine, the competitor and domain, the owning user, a shared flag
 * and an optional time window. Every property is a plain auto-property, so the type keeps no rules
 * of its own.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class ClawerMonitorGroup
    {
        [DataMember]
        public long GroupID { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public long KeywordCount { get; set; }

        [DataMember]
        public long AdvertiserID { get; set; }

        [DataMember]
        public long AccountID { get; set; }

        [DataMember]
        public string AccountName { get; set; }

        [DataMember]
        public int SearchEngineID { get; set; }

        [DataMember]
        public long CompetitorID { get; set; }

        [DataMember]
        public string CompetitorName { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public long veldaBexUserID { get; set; }

        [DataMember]
        public string veldaBexUserName { get; set; }
        [DataMember]
        public bool IsShared { get; set; }

        /// <summary>
        /// Both ends of the window are nullable, so an open start or end travels as null instead of
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? StartDateTime { get; set; }

        [DataMember]
        public DateTime? EndDateTime { get; set; }

    }
}
