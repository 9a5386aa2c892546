using System;
using System.IO;
using VeldaBex.Concert.Security;
using Xunit;

namespace VeldaBex.Tests.Security
{
    /// <summary>
    /// The keyword cap of the security service: the configured value applies when no licence data
    /// file (Common\VeldaBex.Concert.dat) is shipped.
    /// </summary>
    public class KeywordCapTests : IClassFixture<VendorDomain>
    {
        private readonly KeywordCapScenario scenario;

        public KeywordCapTests(VendorDomain domain)
        {
            scenario = domain.Create<KeywordCapScenario>();
        }

        [Fact]
        public void KeywordCap_IsTheConfiguredValueWithoutALicenceDataFile()
        {
            Assert.Equal(new object[] { false, 500 }, scenario.Cap());
        }
    }

    public class KeywordCapScenario : MarshalByRefObject
    {
        public object[] Cap()
        {
            bool dataFile = File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Common\\VeldaBex.Concert.dat"));
            SecurityService service = SecurityService.Default;
            return new object[] { dataFile, SecurityService.BidMaxKeywordCount };
        }
    }
}
