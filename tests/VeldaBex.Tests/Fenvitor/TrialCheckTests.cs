using System.Configuration;
using System.ServiceModel.Configuration;
using Stubs.Permission;
using VeldaBex.Concert.Fenvitor.DradaLia;
using Xunit;

namespace VeldaBex.Tests.Fenvitor
{
    /// <summary>
    /// The 15-day trial check the main window makes (PermissionChecker) through 037, against the
    /// permission stand-in started on the address of the client endpoint in the config.
    /// </summary>
    public class TrialCheckTests
    {
        [Fact]
        public void TrialCheckAnswersExpired()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            using (var server = new PermissionServer(client.Endpoints[0].Address.Port))
            {
                server.Start();
                var service = DradaLia.OnlineService;

                var permission = service.CheckPermission("demo_flowers");
                var loginTime = service.GetLoginInfo("demo_flowers");
                bool trialOver = service.GetServerTime() > loginTime.AddDays(15);

                Assert.False(permission.Key);
                Assert.True(trialOver);
            }
        }
    }
}
