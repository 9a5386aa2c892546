using VeldaBex.Concert.AutoPosition.Model;
using Xunit;

namespace VeldaBex.Tests.AutoBid
{
    public class KeywordSegmentTests
    {
        /// <summary>
        /// The keyword pool keeps one copy of a keyword per bid area; account values set on the
        /// segment reach every copy, and a run moves its copy to the task's area.
        /// </summary>
        [Fact]
        public void AreaCopiesShareAccountValues()
        {
            var keyword = new AutoPositionKeyword { KeywordId = 7, CurrentBid = 1.00m };
            var segment = keyword.Root;

            var beijing = segment["北京"];
            segment.CurrentBid = 2.50m;
            segment.Rename("北京", "上海");

            Assert.NotSame(keyword, beijing);
            Assert.Equal(7, beijing.KeywordId);
            Assert.Equal(2.50m, keyword.CurrentBid);
            Assert.Equal(2.50m, beijing.CurrentBid);
            Assert.Equal("上海", beijing.Area);
            Assert.Same(beijing, segment["上海"]);
        }
    }
}
