using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// The KnownTypes let the derived performance types travel where the base type is declared.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    [KnownType(typeof(RankAnalyticsPerformance))]
    [KnownType(typeof(CompetingPerformance))]
    [KnownType(typeof(CompetingPerformanceBase))]
    public abstract class CompetingPerformanceBase
    {
        [DataMember]
        public int HistoryNum { get; set; }
        [DataMember]
        public long MyImpressions { get; set; }
        [DataMember]
        public int TotalNum { get; set; }
        /// <summary>
        /// Derived from the two impression counts. For example, 250 of 1000 gives 0.25, which is
        /// 25. The ratio is rounded to 3 places away from zero before scaling.
        /// </summary>
        [DataMember]
        public long ImpShare
        {
            get
            {
                // Zero when either count is not positive, which also avoids dividing by zero.
                if (MyImpressions > 0 && CompetitorImpressions > 0)
                {
                    return (long)Math.Round((double)MyImpressions / (double)CompetitorImpressions * 1000, MidpointRounding.AwayFromZero) / 10;
                }
                else
                {
                    return 0;
                }
            }
            // The empty setter exists only so the serializer can assign the member; the incoming
            // value is discarded and recomputed on read.
            set { }
        }

        [DataMember]
        public long CompetitorImpressions { get; set; }  

        [DataMember]
        public long OTSImpressions { get; set; }

        [DataMember]
        public DateRange DateRange { get; set; }
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CompetingPerformance : CompetingPerformanceBase
    {
        /// <summary>
        /// Gets or sets the name of this competitor
        /// </summary>
        /// <value>
        /// The name of this competitor
        /// </value>
        [DataMember]
        public string DomainName { get; set; }

        /// <summary>
        /// Gets or sets the popularity of this competitor.
        /// This properity is used for the rank analytics.
        /// </summary>
        /// <value>
        /// The popularity of this competitor.
        /// </value>
        [DataMember]
        public IList<RankAnalyticsPerformance> PopularityInRankAnalytics { get; set; }


        [DataMember]
        public long LastTimeImpressions { get; set; }

 

        /// <summary>
        /// Same shape as PopularityInRankAnalytics, for the earlier period.
        /// </summary>
        [DataMember]
        public IList<RankAnalyticsPerformance> LastTimePopularityInRankAnalytics { get; set; }
    }
}
