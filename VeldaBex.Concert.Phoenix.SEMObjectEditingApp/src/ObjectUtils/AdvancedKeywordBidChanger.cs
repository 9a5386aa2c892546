namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.ObjectUtils
{
    using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;

    /// <summary>
    /// The tool class to change the keyword's bid.
    /// </summary>
    internal class AdvancedKeywordBidChanger : AdvancedBidChanger
    {
        /// <summary>
        /// Initializes a new instance of the AdvancedKeywordBidChanger class.
        /// </summary>
        public AdvancedKeywordBidChanger(bool bidNoLowerThanFirstPageEstimate, bool useAdGroupBid, bool changeBidByPercentage, decimal changeAmount, decimal bidLimit)
            : base(changeBidByPercentage, changeAmount, bidLimit)
        {
            this.BidNoLowerThanFirstPageEstimate = bidNoLowerThanFirstPageEstimate;
            this.UseAdGroupBid = useAdGroupBid;
        }

        /// <summary>
        /// Gets a value indicating whether need to change the bid no lower than the first page estimate.
        /// </summary>
        public bool BidNoLowerThanFirstPageEstimate { get; private set; }

        /// <summary>
        /// Gets a value indicating whether need to use the ad group's default bid.
        /// </summary>
        public bool UseAdGroupBid { get; private set; }

        /// <summary>
        /// Get the new bid of the given keyword.
        /// </summary>
        /// <param name="keyword">The keyword to change the bid.</param>
        /// <returns>New bid of the given keyword.</returns>
        public decimal GetBid(PhoenixOrderItem keyword)
        {
            // A keyword with no price starts from 0.01, so a percentage or fixed change still has
            // a positive base to work from.
            decimal bid = keyword.Price != null ? (decimal)keyword.Price.Value : .01m;
            if (this.UseAdGroupBid)
            {
                if (keyword.ParentAdGroup != null && keyword.ParentAdGroup.MaxPrice != null)
                {
                    // The ad group bid is copied as is, with no change amount or limit applied; if
                    // the ad group has no max price, the keyword's own price (or 0.01) is returned
                    // unchanged.
                    bid = (decimal)keyword.ParentAdGroup.MaxPrice.Value;
                }
            }
            else
            {
                // BidNoLowerThanFirstPageEstimate is stored but not read here, so it has no effect
                // on the result of this method.
                bid = base.GetBid(bid);
            }

            // Only the base change path applies the change amount and bid limit.
            return bid;
        }
    }
}
