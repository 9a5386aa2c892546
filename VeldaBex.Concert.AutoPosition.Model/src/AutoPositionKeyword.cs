using System;
using System.Collections.Generic;
using BidAnalyzer;
using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.CrawlEngine.Parser;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 竞价关键词：表 tblKeyword 的一行，加上一次竞价运行中的状态。
    /// Every keyword belongs to a segment (Root) that holds one copy of it per bid area.
    /// </summary>
    public class AutoPositionKeyword : BaseKeyword
    {
        public AutoPositionKeyword()
        {
            History = new List<FindTask>();
            logs = new List<AutoPositionLog>();
            Root = new AutoPositionKeywordSegment(this);
        }

        #region 物料

        public long AccountId { get; set; }

        public string AccountName { get; set; }

        public long CampaignId { get; set; }

        public string CampaignName { get; set; }

        public long AdGroupId { get; set; }

        public string AdGroupName { get; set; }

        public int TaskId { get; set; }

        public string KeywordName { get; set; }

        public string ReplaceKeyword { get; set; }

        public int MatchType { get; set; }

        public int PhraseType { get; set; }

        public bool IsExactMatch { get; set; }

        public bool Pause { get; set; }

        public int KeywordStatus { get; set; }

        public int CampaignStatus { get; set; }

        public string AdgroupStatus { get; set; }

        public int? QualityScore { get; set; }

        public int? PQScore { get; set; }

        public int? MQScore { get; set; }

        public int? MQualityScore { get; set; }

        public float? MPriceFactor { get; set; }

        public bool IsSEMKeywords { get; set; }

        public bool IsSearchInvalid { get; set; }

        #endregion

        #region 出价与排名

        public decimal OriginalBid { get; set; }

        public decimal DisplayOriginalBid { get; set; }

        public decimal LastBid { get; set; }

        public decimal UploadBid { get; set; }

        public float SuggestedBid { get; set; }

        public decimal PriceProtection { get; set; }

        public decimal KEpsilon { get; set; }

        public decimal MemoryMaxBid { get; set; }

        public decimal MemoryMinBid { get; set; }

        public int MemoryDesiredPosition { get; set; }

        public int DesiredOriginalPosition { get; set; }

        /// <summary>
        /// Null until the first crawl of a run has found the keyword's position.
        /// </summary>
        public int? OriginalPosition { get; set; }

        public int HistoricalBest { get; set; }

        public int PrivatePosition { get; set; }

        public int? PcCurrentPosition { get; set; }

        public int PcOriginalPosition { get; set; }

        public int PcPositionType { get; set; }

        public int? PcOriginalPositionType { get; set; }

        public int MoblieCurrentPosition { get; set; }

        public int MoblieOriginalPosition { get; set; }

        public int MobliePositionType { get; set; }

        public List<int> GroupCurrentPosition { get; set; }

        public int AdvertisementDistribution { get; set; }

        public int PCDistribution { get; set; }

        public int MobileDistribution { get; set; }

        public string[] Domains { get; set; }

        public bool SpecifiedDomainsOnly { get; set; }

        public string[] CompetitorDomain { get; set; }

        public string[] OriginalCompetitorDomian { get; set; }

        public string[] PCCompetitorDomain { get; set; }

        public string[] MobileCompetitorDomain { get; set; }

        #endregion

        #region 竞价运行

        public AutoPositionStatus Status { get; set; }

        public int ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public AutoPositionTask Task { get; set; }

        public int RunId { get; set; }

        /// <summary>
        /// The bid area this copy of the keyword is crawled in.
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// The segment holding this keyword's copies for every bid area.
        /// </summary>
        public AutoPositionKeywordSegment Root { get; set; }

        public IParser Parser { get; set; }

        public ReachedPositionHandleType ReachedPositionHandleType { get; set; }

        /// <summary>
        /// True when the user changed this keyword's own targets, so a run keeps them instead of
        /// the task's.
        /// </summary>
        public bool SettingIsChanged { get; set; }

        public bool IsRunning { get; set; }

        public bool IsUpload { get; set; }

        public bool IsReview { get; set; }

        public bool ImmediateReview { get; set; }

        public bool IsNoWriteLog { get; set; }

        public bool TheCrawlerAfterBidding { get; set; }

        public int CheckTime { get; set; }

        public DateTime NextRunTime { get; set; }

        public DateTime ReivewRunTime { get; set; }

        public DateTime MostLowPriceReivewRunTime { get; set; }

        public List<FindTask> History { get; set; }

        public List<AutoPositionLog> logs { get; set; }

        #endregion

        /// <summary>
        /// Takes the bid the analyzer asks to try next.
        /// </summary>
        public void PasteFindResult(FindResult findResult)
        {
            NewBid = findResult.Price;
        }

        /// <summary>
        /// Takes the rank from a crawled page (a CrawlerRequestItem), read with this keyword's
        /// Parser: a matched ad gives its position and rank, a page without ads NoAd, any other
        /// page None. After a crawl error the position is left as it was.
        /// </summary>
        public override void PasteCrawlItem(object item)
        {
            var crawlItem = (CrawlerRequestItem)item;
            if (crawlItem.Error != null)
            {
                return;
            }

            ParserResult = Parser.Parse(crawlItem.ResultHtml);
            if (ParserResult.MatchedAdItemNode != null)
            {
                PositionType = ParserResult.MatchedAdItemNode.Value.PositionType;
                CurrentPosition = ParserResult.MatchedAdItemNode.Value.Rank;
            }
            else
            {
                PositionType = ParserResult.GetItems.Count == 0 ? PositionType.NoAd : PositionType.None;
                CurrentPosition = 0;
            }
        }

        /// <summary>
        /// A copy of this keyword for another bid area, with its own run state.
        /// </summary>
        internal AutoPositionKeyword CopyForArea(string area)
        {
            var copy = (AutoPositionKeyword)MemberwiseClone();
            copy.Area = area;
            copy.FindTaskHistory = new List<FindTask>();
            copy.History = new List<FindTask>();
            copy.logs = new List<AutoPositionLog>();
            copy.LastFindResult = null;
            copy.Strategy = null;
            copy.CheckStrategy = null;
            return copy;
        }
    }
}
