using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// One keyword's copies keyed by bid area. The account-side values (bid, match type, status,
    /// quality) are the same in every area, so setting them here sets every copy.
    /// </summary>
    public class AutoPositionKeywordSegment
    {
        private readonly List<AutoPositionKeyword> copies = new List<AutoPositionKeyword>();

        public AutoPositionKeywordSegment(AutoPositionKeyword keyword)
        {
            copies.Add(keyword);
        }

        public long KeywordId
        {
            get { return copies[0].KeywordId; }
        }

        /// <summary>
        /// The copies keyed by their current area (a copy without an area is keyed by "").
        /// </summary>
        public Dictionary<string, AutoPositionKeyword> Segments
        {
            get
            {
                var segments = new Dictionary<string, AutoPositionKeyword>();
                foreach (var i in copies)
                {
                    if (!segments.ContainsKey(i.Area ?? string.Empty)) segments.Add(i.Area ?? string.Empty, i);
                }
                return segments;
            }
        }

        /// <summary>
        /// The keyword's copy for an area; a missing area gets a copy of the first one.
        /// </summary>
        public AutoPositionKeyword this[string area]
        {
            get
            {
                area = area ?? string.Empty;
                var keyword = copies.FirstOrDefault(i => (i.Area ?? string.Empty) == area);
                if (keyword == null)
                {
                    keyword = copies[0].CopyForArea(area);
                    copies.Add(keyword);
                }
                return keyword;
            }
        }

        /// <summary>
        /// Moves the copy of one area to another area.
        /// </summary>
        public void Rename(string oldArea, string newArea)
        {
            var keyword = copies.FirstOrDefault(i => (i.Area ?? string.Empty) == (oldArea ?? string.Empty));
            if (keyword != null)
            {
                keyword.Area = newArea;
            }
        }

        public decimal CurrentBid
        {
            get { return copies[0].CurrentBid; }
            set { foreach (var i in copies) i.CurrentBid = value; }
        }

        public int MatchType
        {
            get { return copies[0].MatchType; }
            set { foreach (var i in copies) i.MatchType = value; }
        }

        public bool Pause
        {
            get { return copies[0].Pause; }
            set { foreach (var i in copies) i.Pause = value; }
        }

        public int? QualityScore
        {
            get { return copies[0].QualityScore; }
            set { foreach (var i in copies) i.QualityScore = value; }
        }

        public int KeywordStatus
        {
            get { return copies[0].KeywordStatus; }
            set { foreach (var i in copies) i.KeywordStatus = value; }
        }

        public int CampaignStatus
        {
            get { return copies[0].CampaignStatus; }
            set { foreach (var i in copies) i.CampaignStatus = value; }
        }

        public string AdgroupStatus
        {
            get { return copies[0].AdgroupStatus; }
            set { foreach (var i in copies) i.AdgroupStatus = value; }
        }
    }
}
