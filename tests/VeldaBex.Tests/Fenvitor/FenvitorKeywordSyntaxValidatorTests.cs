using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using Xunit;

namespace VeldaBex.Tests.Fenvitor
{
    /// <summary>
    /// The keyword checks of the Fenvitor management objects (VeldaBex.Concert.Fenvitor.FenvitorManagementObjects).
    /// </summary>
    public class FenvitorKeywordSyntaxValidatorTests
    {
        /// <summary>A new destination URL is checked before it is assigned: the value given is judged, not the stored one.</summary>
        [Fact]
        public void ProposedDestinationUrlIsCheckedRatherThanTheStoredOne()
        {
            var keyword = new FenvitorKeyword { DestinationUrl = "http://www.example.com/flowers" };
            IEnumerable<SEMObjectValidationResult> result;

            Assert.False(new FenvitorKeywordSyntaxValidator().TryValidate(keyword, "DestinationUrl", "not a url", out result));
            Assert.True(new FenvitorKeywordSyntaxValidator().TryValidate(new FenvitorKeyword { DestinationUrl = "not a url" }, "DestinationUrl", "http://www.example.com/flowers", out result));
        }
    }
}
