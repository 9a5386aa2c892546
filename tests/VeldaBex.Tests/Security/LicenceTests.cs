using System;
using System.ServiceModel;
using VeldaBex.Concert.License;
using Xunit;

namespace VeldaBex.Tests.Security
{
    /// <summary>
    /// Licence registration against the licence server stand-in, which refuses every request.
    /// </summary>
    public class LicenceTests : IClassFixture<VendorDomain>
    {
        private readonly LicenceScenario scenario;

        public LicenceTests(VendorDomain domain)
        {
            scenario = domain.Create<LicenceScenario>();
        }

        [Fact]
        public void Register_IsRefusedAndTheLicenceStaysEvaluation()
        {
            Assert.Equal(new[] { "refused", "Evaluation", "" }, scenario.Register());
        }
    }

    public class LicenceScenario : MarshalByRefObject
    {
        public string[] Register()
        {
            string outcome;
            try
            {
                LicenseService.Register("Street 1", "Advertiser", "Company", "a@b.example", "Name", "123", "100000");
                outcome = "registered";
            }
            catch (FaultException)
            {
                outcome = "refused";
            }
            return new[] { outcome, LicenseService.Default.LicenseType.ToString(), new LicenseService.LicenseFileConfig().GetLicenseID() ?? "" };
        }
    }
}
