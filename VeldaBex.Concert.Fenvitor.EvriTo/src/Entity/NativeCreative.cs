/*
 * Entities for a creative record and for the paging totals of a creative count query.
 */
using System;

namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    public class NativeCreative : BaseNative
    {
        public long id { get; set; }

        public long campaignId { get; set; }

        public long groupId { get; set; }

        public string title { get; set; }

        public string description1 { get; set; }

        public string description2 { get; set; }

        public string destinationUrl { get; set; }

        public string displayUrl { get; set; }

        /// <summary>
        /// Private backing field for the status property.
        /// </summary>
        private string objectStatus;
        public string status
        {
            get { return objectStatus; }
            set { objectStatus = value; }
        }

        /// <summary>
        /// Nullable, so a creative with no update time keeps null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? updateTime { get; set; }
    }

     /// <summary>
     /// Paging totals: the number of matching creatives and the number of pages they fill.
     /// </summary>
     public class NativeCreativeCountReport
    {
        public long totalNumber { get; set; }

        public int totalPage { get; set; }
    }
}
