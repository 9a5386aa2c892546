using System;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 出价调整策略：由调整前的出价算出调整后的出价
    /// </summary>
    public interface IPriceAdjust
    {
        decimal GetNewBid(decimal oldBid);
    }

    /// <summary>
    /// 指定出价
    /// </summary>
    public sealed class PriceAdjustFixedAmount : IPriceAdjust
    {
        public PriceAdjustFixedAmount(decimal bid)
        {
            this.Bid = bid;
        }

        public decimal Bid { get; private set; }

        public decimal GetNewBid(decimal oldBid)
        {
            return this.Bid;
        }
    }

    /// <summary>
    /// 按价格降价
    /// </summary>
    public sealed class PriceAdjustDecreaseAmount : IPriceAdjust
    {
        public decimal MinBid { get; set; }

        public decimal AdjustAmount { get; set; }

        public decimal GetNewBid(decimal oldBid)
        {
            var newBid = oldBid - this.AdjustAmount;
            return Math.Max(Math.Max(newBid, 0.01m), this.MinBid);
        }
    }
}
