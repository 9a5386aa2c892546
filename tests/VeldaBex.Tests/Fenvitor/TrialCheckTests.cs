using System;
using System.Configuration;
using System.ServiceModel.Configuration;
using Stubs.Permission;
using VeldaBex.Concert.Fenvitor.DradaLia;
using Xunit;

namespace VeldaBex.Tests.Fenvitor
{
    /// <summary>
    /// The 15-day trial check the main window makes (PermissionChecker) through VeldaBex.Concert.Fenvitor.DradaLia, against the
    /// permission stand-in started on the address of the client endpoint in the config. It runs in
    /// a domain of its own, as Mono's WCF client reads its endpoints once per domain.
    /// </summary>
    public class TrialCheckTests
    {
        [Fact]
        public void TrialCheckAnswersExpired()
        {
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            };
            AppDomain domain = AppDomain.CreateDomain("trial", null, setup);
            domain.DoCallBack(CheckTrial);

            Assert.False((bool)domain.GetData("permission"));
            Assert.True((bool)domain.GetData("trialOver"));
        }

        private static void CheckTrial()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            using (var server = new PermissionServer(client.Endpoints[0].Address.Port))
            {
                server.Start();
                var service = DradaLia.OnlineService;

                var permission = service.CheckPermission("demo_flowers");
                var loginTime = service.GetLoginInfo("demo_flowers");
                AppDomain.CurrentDomain.SetData("permission", permission.Key);
                AppDomain.CurrentDomain.SetData("trialOver", service.GetServerTime() > loginTime.AddDays(15));
            }
        }
    }
}
