/*
 * Works out a new bid from a current bid, a change given as a percentage or an absolute amount,
 * and an optional limit that caps increases or floors decreases.
 */
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.ObjectUtils
{
    internal class AdvancedBidChanger
    {
        public AdvancedBidChanger(bool changeBidByPercentage, decimal changeAmount, decimal bidLimit)
        {
            ChangeBidByPercentage = changeBidByPercentage;
            ChangeAmount = changeAmount;
            BidLimit = bidLimit;
        }

        public bool ChangeBidByPercentage { get; private set; }
        public decimal ChangeAmount { get; private set; }
        public decimal BidLimit { get; private set; }

        /// <summary>
        /// A limit of zero or less means no limit.
        /// </summary>
        bool HasBidLimit
        {
            get
            {
                return BidLimit > 0;
            }
        }

        /// <summary>
        /// A change of zero counts as an increase.
        /// </summary>
        bool IsIncreaseBid 
        {
            get
            {
                return ChangeAmount >= 0;
            }
        }

        /// <summary>
        /// A bid of 2.00 at +50% gives 3.00, which a limit of 2.50 caps to 2.50. The same bid at
        /// -60% gives 0.80, which a limit of 1.00 raises to 1.00.
        /// </summary>
        public virtual decimal GetBid(decimal currentBid)
        {
            var toSetBid = ChangeBidByPercentage ?
                currentBid + (currentBid * ChangeAmount / 100) :
                currentBid + ChangeAmount;
            if (HasBidLimit)
            {
                if ((IsIncreaseBid && toSetBid > BidLimit) ||
                    (!IsIncreaseBid && toSetBid < BidLimit))
                {
                    toSetBid = BidLimit;
                }
            }
            // A decrease that reaches zero or less, such as 2.00 minus 3, gives 0.01.
            if (!IsIncreaseBid && toSetBid <= 0)
            {
                toSetBid = (decimal)0.01;
            }
            return toSetBid;
        }
    }
}
