using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// Row of IACIServiceV2.GetCompetingWordPerfReport.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CompetingWordPerfRecord
    {
    }

    /// <summary>
    /// Row of IACIServiceV2.GetCompetingAnalysisReport.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CompetingAnalysisRecord
    {
    }

    /// <summary>
    /// A query of a crawl query group.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CrawlQuery
    {
    }

    /// <summary>
    /// A domain of an advertiser or of one of its competitors.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CompetitorDomain
    {
    }

    /// <summary>
    /// The domains of an advertiser (IACIService.GetAdvertiserDomains).
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class AdvertiserDomains
    {
    }
}
