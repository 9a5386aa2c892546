/*
 * Per-domain ranked keyword row that adds keyword, domain, position and raw impressions to the
 * inherited counters and the computed ImpShare percentage.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class RankAnalyticsPerformance : CompetingPerformanceBase
    {
        [DataMember]
        public string Keywrod { get; set; }

        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public Position Position { get; set; }

        [DataMember]
        public long Impressions { get; set; }
    }
}
