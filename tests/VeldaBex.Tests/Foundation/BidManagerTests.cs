using BidAnalyzer;
using Xunit;

namespace VeldaBex.Tests.Foundation
{
    public class BidManagerTests
    {
        /// <summary>
        /// A market in which a bid of 5.00 or more reaches rank 1 and anything lower shows at rank 4.
        /// </summary>
        private static int RankFor(decimal price)
        {
            return price >= 5.00m ? 1 : 4;
        }

        [Fact]
        public void FindConvergesOnCheapestBidReachingExpectedRank()
        {
            var manager = new BidManager();
            decimal price = 2.00m;
            FindResult result = null;
            for (int round = 0; round < 50; round++)
            {
                result = manager.Find(new FindTask
                {
                    KeyWordId = 7,
                    CurrentPrice = price,
                    CurrentPosition = RankFor(price),
                    ExpectedRank = 1,
                    Epsilon = 0.10m,
                    LowerLimit = 0.50m,
                    UpperLimit = 9.00m,
                    Domains = new string[0]
                });
                if (result.Type != ResultType.Doing)
                    break;
                price = result.Price;
            }

            Assert.Equal(ResultType.Succeed, result.Type);
            Assert.Equal(1, result.Rank);
            Assert.InRange(result.Price, 5.00m, 5.10m);
        }

        [Fact]
        public void FirstTryAtUpperLimitMissingRankFailsAtOnce()
        {
            var manager = new BidManager();
            var result = manager.Find(new FindTask
            {
                KeyWordId = 8,
                CurrentPrice = 3.00m,
                CurrentPosition = 4,
                ExpectedRank = 1,
                Epsilon = 0.10m,
                LowerLimit = 0.50m,
                UpperLimit = 3.00m,
                Domains = new string[0]
            });

            Assert.Equal(ResultType.Fail, result.Type);
            Assert.Equal(ErrorType.OverUpperLimit, result.Error);
            Assert.Equal(3.00m, result.Price);
            Assert.Equal(4, result.Rank);
        }
    }
}
