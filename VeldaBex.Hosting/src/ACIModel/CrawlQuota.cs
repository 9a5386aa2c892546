using System;

using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// 抓取配额
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CrawlQuota
    {
        /// <summary>
        /// 广告主ID
        /// </summary>
        [DataMember]
        public long AdvertiserId { get; set; }

        /// <summary>
        /// 抓取最大个数
        /// </summary>
        [DataMember]
        public int MaxCrawlCount { get; set; }
    }
}
