/*
 * Plugs phone behaviour into the shared position fetching flow: the base class crawls keywords
 * with Device reported as Phone, and each finished batch becomes position entries written through
 * the business layer's mobile update call.
 */
using System.Collections.Generic;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// Mobile variant: every position override does nothing, so only keyword IDs reach the update
    /// step.
    /// </summary>
    public sealed class MobilePositionGetManager : PositionGetManager
    {
        public MobilePositionGetManager(AutoPositionTask task)
            : base(task)
        {
        }

        protected override void SetPosition(GridBindKeyword keyword, int? position, int positionType, int? advertisementDistribution)
        {
        }

        protected override BidDevice Device
        {
            // The base constructor also copies this value into ShowCompetitorDomainDevice, and
            // GetPosition passes it to every crawl.
            get { return BidDevice.Phone; }
        }

        protected override CurrentPositionLite GetPositionLite(AutoPositionKeyword keyword)
        {
            // PositionType and CurrentPosition are left unset here, so the mobile update gets no
            // crawled values.
            return new CurrentPositionLite
            {
                KeywordId = keyword.KeywordId,
                // 手机端暂时不获取排名
            };
        }

        protected override void UpdateKeywordsCurrentPosition(int taskId, IEnumerable<CurrentPositionLite> positions)
        {
            new Business.AutoPositionBusiness().UpdateKeywordsMobileCurrentPosition(taskId, positions, false);
        }
    }
}
