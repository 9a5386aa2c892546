using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Stubs.Permission;
using VeldaBex.Concert.AutoPosition.UI;
using VeldaBex.Concert.Security;
using VeldaBex.Hosting.MembershipModel;
using Xunit;

namespace VeldaBex.Tests.MainWindow
{
    /// <summary>
    /// The trial check the main window makes at start (PermissionChecker.CheckAll, whose answer
    /// becomes AutoPositionBusiness.isLimit and the free-version title), with the default user and
    /// one stored account as SetDefaultUser signs them in. Each test runs in a domain of its own,
    /// whose config points the permission client at a free local port and the vendor channel pool
    /// (read when the advertiser is set) at the vendor stand-in started in that domain.
    /// </summary>
    public class PermissionCheckerTests
    {
        [Fact]
        public void RefusedTrialLimitsTheWindow()
        {
            Assert.True(CheckAllInDomain(true));
        }

        [Fact]
        public void UnreachablePermissionServiceLimitsTheWindow()
        {
            Assert.True(CheckAllInDomain(false));
        }

        private static bool CheckAllInDomain(bool serverUp)
        {
            int port = FreePort();
            int vendorPort = FreePort();
            string configFile = Path.Combine(Path.GetTempPath(), "permission-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(configFile, string.Format(ConfigTemplate, port, vendorPort));
            try
            {
                AppDomain domain = AppDomain.CreateDomain("permission-" + port, null, new AppDomainSetup
                {
                    ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationFile = configFile
                });
                string vendor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendorServices.exe");
                new Thread(() => domain.ExecuteAssembly(vendor, new[] { vendorPort.ToString() })) { IsBackground = true }.Start();
                WaitForPort(vendorPort);
                domain.SetData("port", port);
                domain.SetData("serverUp", serverUp);
                domain.DoCallBack(CheckAll);
                return (bool)domain.GetData("limited");
            }
            finally
            {
                File.Delete(configFile);
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void WaitForPort(int port)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (true)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    if (DateTime.Now > until) throw;
                    Thread.Sleep(100);
                }
            }
        }

        private static void CheckAll()
        {
            var domain = AppDomain.CurrentDomain;
            SignIn();
            if ((bool)domain.GetData("serverUp"))
            {
                using (var server = new PermissionServer((int)domain.GetData("port")))
                {
                    server.Start();
                    domain.SetData("limited", PermissionChecker.CheckAll());
                }
            }
            else
            {
                domain.SetData("limited", PermissionChecker.CheckAll());
            }
        }

        /// <summary>
        /// The default user and advertiser of SetDefaultUser, with the stored account demo_flowers.
        /// </summary>
        private static void SignIn()
        {
            SecurityService.Default.CurrentUser = new ApplicationUser(360L, "FenvitorDefaultUser", "123456", "默认用户", "360@360.com", UserType.Advertiser, UserLevel.Normal);
            var user = new SEMUserInfo { AdvertiserId = 360L, UserId = 1001L, CustomerId = -1, SearchEngineId = 7, UserName = "demo_flowers" };
            user.AccountInfos = new[]
            {
                new SEMAccountInfo
                {
                    AccountId = 1001L, AccountName = "demo_flowers", AdvertiserId = 360L, CustomerId = 360L, IsEntirely = true,
                    LastUpdateTime = DateTime.Now, Operation = 3, ParentId = 1001L, ParentUserInfo = user, SearchEngineId = 7
                }
            };
            SecurityService.Default.SupportedAdvertisers = new[]
            {
                new AdvertiserDefinition
                {
                    Id = 360L, Name = "360推广助手默认广告主", AdvertiserVersion = 1, FeatureList = 97,
                    ValidFrom = new DateTime(2013, 6, 1), SEMUserInfos = new[] { user }
                }
            };
        }

        private const string ConfigTemplate = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""channelPools"" type=""VeldaBex.Hosting.Configuration.ChannelPoolSection, VeldaBex.Hosting"" />
  </configSections>
  <channelPools>
    <add name=""AdvertiserManagementService"" endpointConfiguration=""AdvertiserManagementService"" />
  </channelPools>
  <system.serviceModel>
    <client>
      <endpoint name=""AdvertiserManagementService"" address=""http://127.0.0.1:{1}/advertisers"" binding=""basicHttpBinding"" contract=""IAdvertiserManagementService"" />
      <endpoint address=""http://127.0.0.1:{0}/ToolsPermissionService.svc"" binding=""basicHttpBinding""
                contract=""FenvitorToolsPermissionService.IToolsPermissionService"" name=""BasicHttpBinding_IToolsPermissionService"" />
    </client>
  </system.serviceModel>
</configuration>";
    }
}
