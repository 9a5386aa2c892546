/*
 * Keyword entities: update results, keyword records, count totals, quality scores and daily
 * per-keyword statistics, plus an update result for sublinks.
 */
using System;

namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    /// <summary>
    /// Update result: how many records changed and which keyword IDs failed.
    /// </summary>
    public class NativeKeywordUpdateResponse
    {
        public int affectedRecords { get; set; }

        public long[] failKeywordIds { get; set; }
    }

    public class NativeSublinksUpdateResponse
    {
        public int affectedRecords { get; set; }

        public long[] failSublinkIds { get; set; }
    }

    public class NativeKeyword : BaseNative
    {
        public long id { get; set; }

        public long groupId { get; set; }

        public string word { get; set; }

        /// <summary>
        /// Nullable, so a keyword with no price stays null rather than reading as zero.
        /// </summary>
        public double? price { get; set; }

        /// <summary>
        /// Private backing fields for matchType and status, exposed unchanged through the
        /// properties below.
        /// </summary>
        private string keywordMatchType;
        public string matchType
        {
            get { return keywordMatchType; }
            set { keywordMatchType = value; }
        }

        public string destinationUrl { get; set; }

        private string objectStatus;
        public string status
        {
            get { return objectStatus; }
            set { objectStatus = value; }
        }

        public DateTime? updateTime { get; set; }
    }

    /// <summary>
    /// Paging totals for a keyword count query.
    /// </summary>
    public class NativeKeywordCountReport
    {
        public long totalNumber { get; set; }

        public int totalPage { get; set; }
    }

    /// <summary>
    /// A keyword's quality score with its status, campaignId and adgroupId.
    /// </summary>
    public class NativeKeywordQuality : BaseNative
    {
        public long id { get; set; }

        public int qualityScore { get; set; }

        public string status { get; set; }

        public long campaignId { get; set; }

        public long adgroupId { get; set; }
    }

    /// <summary>
    /// One day's views, clicks and total cost for a single keyword.
    /// </summary>
    public class NativeKeywordReport
    {
        public DateTime date { get; set; }

        public long keywordId { get; set; }

        public long views { get; set; }

        public long clicks { get; set; }

        public double totalCost { get; set; }
    }
}
