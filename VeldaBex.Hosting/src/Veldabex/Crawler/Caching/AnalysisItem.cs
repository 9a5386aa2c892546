using System;
using System.Runtime.Serialization;

namespace Veldabex.Crawler.Caching
{
    /// <summary>
    /// An item of the crawler cache: a page to analyse, its area, its analysis type and extra
    /// values (CrawlerItem keeps the keyword and the url list there).
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/Craweler")]
    public class AnalysisItem
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public int AreaId { get; set; }

        [DataMember]
        public int AnalysisTypeId { get; set; }

        [DataMember]
        public Uri Url { get; set; }

        [DataMember]
        public string[] AdditionalInfo { get; set; }
    }
}
