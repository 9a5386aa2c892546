/*
 * Describes a crawl query group as a WCF data contract covering owner, advertiser, group, crawl
 * hours, area, search engine, partition and UTC creation time, and lets callers duplicate it
 * through ICloneable.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CrawlQueryGroup : ICloneable
    {
        [DataMember]
        public long UserId { get; set; }

        [DataMember]
        public long AdvertiserId { get; set; }

        [DataMember]
        public long GroupId { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public CrawlHours CrawlHour { get; set; }

        [DataMember]
        public string AreaId { get; set; }

        [DataMember]
        public DateTime UTCCreateTime { get; set; }

        [DataMember]
        public int SearchEngineId { get; set; }

        [DataMember]
        public int Partition { get; set; }

        #region ICloneable Members

        /// <summary>
        /// Builds the copy by assigning each of the nine data members to a new instance, so a
        /// member added to the class but not listed here stays at its default in the clone. The
        /// result is typed object, so callers cast it back to CrawlQueryGroup.
        /// </summary>
        public object Clone()
        {
            return new CrawlQueryGroup
            {
                AdvertiserId = this.AdvertiserId,
                AreaId = this.AreaId,
                CrawlHour = this.CrawlHour,
                GroupId = this.GroupId,
                GroupName =this.GroupName,
                Partition = this.Partition,
                SearchEngineId = this.SearchEngineId,
                UserId = this.UserId,
                UTCCreateTime = this.UTCCreateTime
            };
        }

        #endregion
    }
}
