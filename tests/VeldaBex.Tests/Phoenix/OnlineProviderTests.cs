using System.Net;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using Xunit;

namespace VeldaBex.Tests.Phoenix
{
    /// <summary>
    /// The cookie-based Phoenix web API (VeldaBex.Concert.Phoenix.OnlineProvider) that the auto-bid jobs of VeldaBex.Concert.AutoPosition.Business call: the codes its
    /// failures carry are what AutoPositionBusiness turns into "invalid token" or "retry" messages.
    /// </summary>
    public class OnlineProviderTests
    {
        [Fact]
        public void CookieWithoutSessionTokenIsRefusedBeforeAnyRequest()
        {
            var ex = Assert.Throws<OnlineRequestException>(() => new OnlineKeywordProvider("BAIDUID=ABC; __cas__id__3=12345"));

            Assert.Equal("urn:argument:002", ex.ErrorCode);
        }

        [Fact]
        public void TimedOutRequestBecomesTheRetryableNetworkCode()
        {
            var provider = new OnlineKeywordProvider("__cas__st__3=token1; __cas__id__3=12345");
            var timeout = new WebException("timed out", WebExceptionStatus.Timeout);

            var ex = Assert.Throws<OnlineRequestException>(() => provider.HandleException(timeout));

            Assert.Equal("urn:network:002", ex.ErrorCode);
            Assert.Same(timeout, ex.InnerException);
        }
    }
}
