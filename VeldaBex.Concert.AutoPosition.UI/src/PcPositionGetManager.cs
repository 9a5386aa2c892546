/*
 * Plugs PC behaviour into the shared position fetching flow: crawled positions are copied into the
 * keyword's Pc fields, and those fields are read back to build the entries written through the PC
 * update call.
 */
using System.Collections.Generic;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// PC variant: positions are stored in the PC fields of the keyword.
    /// </summary>
    public sealed class PcPositionGetManager : PositionGetManager
    {
        public PcPositionGetManager(AutoPositionTask task)
            : base(task)
        {
        }

        protected override void SetPosition(Common.GridBindKeyword keyword, int? position, int positionType, int? advertisementDistribution)
        {
            // advertisementDistribution is ignored, so only position and type are kept.
            keyword.Keyword.PcCurrentPosition = position;
            keyword.Keyword.PcPositionType = positionType;
        }

        protected override BidDevice Device
        {
            get { return BidDevice.PC; }
        }

        protected override CurrentPositionLite GetPositionLite(AutoPositionKeyword keyword)
        {
            // A missing PcCurrentPosition is sent as NoImpressions, so a keyword with no stored
            // position is written as having no impressions rather than null.
            return new CurrentPositionLite
            {
                KeywordId = keyword.KeywordId,
                PositionType = keyword.PcPositionType,
                CurrentPosition = keyword.PcCurrentPosition.HasValue ? keyword.PcCurrentPosition.Value : PostitonStatus.NoImpressions,
            };
        }

        protected override void UpdateKeywordsCurrentPosition(int taskId, IEnumerable<CurrentPositionLite> positions)
        {
            new Business.AutoPositionBusiness().UpdateKeywordsPcCurrentPosition(taskId, positions, false);
        } 
    }
}
