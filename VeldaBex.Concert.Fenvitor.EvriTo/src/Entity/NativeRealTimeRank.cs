/*
 * Models a real-time ranking result with one rank entry for the left side and one for the right,
 * and turns it into a short label that names the side and its ranking.
 */
namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    public class NativeRealTimeRank : BaseNative
    {
        public RankEnity left { get; set; }
        public RankEnity right { get; set; }

        /// <summary>
        /// Left wins when its ranking is positive, so left 2 and right 5 gives the left label plus
        /// "2". Right is read only when left's ranking is zero or less, but left must always be
        /// set.
        /// </summary>
        public override string ToString()
        {
            if (left.ranking > 0)
            {
                return "左" + left.ranking;
            }
            else if (right.ranking > 0)
            {
                return "右" + right.ranking;
            }
            else
            {
                return "无展示";
            }
        }
    }

    public class RankEnity
    {
        public int ranking { get; set; }

        public long groupid { get; set; }

        public long campaignid { get; set; }

        public long creativeid { get; set; }
    }
}
