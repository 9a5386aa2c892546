/*
 * Carries one competing ad's performance figures for a keyword, area, advertiser and search type
 * as a WCF data contract. Only members marked DataMember are serialized, along with any contract
 * members inherited from CompetingPerformanceBase.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// This namespace string is part of the wire contract, so client and service must declare the
    /// same value for messages to deserialize.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CompetingAdPerformance : CompetingPerformanceBase
    {
        [DataMember]
        public CompetingAd Ad { get; set; }

        [DataMember]
        public string AdRedItem { get; set; }

        [DataMember]
        public long KeywordId { get; set; }

        [DataMember]
        public string Keywrod { get; set; }
        [DataMember]
        public int AreaId { get; set; }
        [DataMember]
        public string AreaName { get; set; }
        [DataMember]
        public string AdvertiserName { get; set; }
        [DataMember]
        public int SearchTypeId { get; set; }
    }
}
