using Xunit;

namespace VeldaBex.Tests
{
    public class BidAnalyzerTests
    {
        [Fact]
        public void Placeholder()
        {
        }
    }
}
