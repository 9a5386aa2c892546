using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using VeldaBex.ApplicationServices;
using VeldaBex.Concert.Tracking;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.Services;
using VeldaBex.Hosting.TrackingPublisher;
using Xunit;

namespace VeldaBex.Tests.Hosting
{
    /// <summary>
    /// Pooled WCF calls against a basicHttp back end that the test hosts on 127.0.0.1. Pools read
    /// the channelPools section and the client endpoints from the application configuration, so
    /// the calls run in an application domain whose configuration file the fixture writes.
    /// </summary>
    public class ChannelPoolTests : IClassFixture<PoolDomain>
    {
        private readonly PoolScenario scenario;

        public ChannelPoolTests(PoolDomain domain)
        {
            scenario = domain.Scenario;
        }

        [Fact]
        public void LoadTrackingProvider_ReadsTheRealmThroughTheCompressedPool()
        {
            Assert.Equal(new[] { "realm-7", "ver=3", "2", "1" }, scenario.LoadTrackingProvider());
        }

        [Fact]
        public void Using_MakesAFailedCallAgain()
        {
            Assert.Equal(new[] { "v2", "2" }, scenario.RetryOnce());
        }

        [Fact]
        public void Using_ThrowsAHitExceptionWithoutRetrying()
        {
            Assert.Equal(new[] { "System.InvalidOperationException", "1" }, scenario.FailWithHit());
        }
    }

    /// <summary>
    /// One domain and one back end for all pool tests. The domain is not unloaded: Mono aborts
    /// when a domain that ran WCF listeners is unloaded.
    /// </summary>
    public class PoolDomain : IDisposable
    {
        private readonly string configFile;

        public PoolDomain()
        {
            int port = FreePort();
            configFile = Path.Combine(Path.GetTempPath(), "channelpool-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(configFile, string.Format(ConfigTemplate, port));
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            };
            AppDomain domain = AppDomain.CreateDomain("channel-pool-" + port, null, setup);
            Scenario = (PoolScenario)domain.CreateInstanceAndUnwrap(
                typeof(PoolScenario).Assembly.FullName, typeof(PoolScenario).FullName);
            Scenario.Start(port);
        }

        public PoolScenario Scenario { get; private set; }

        public void Dispose()
        {
            Scenario.Stop();
            File.Delete(configFile);
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private const string ConfigTemplate = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""channelPools"" type=""VeldaBex.Hosting.Configuration.ChannelPoolSection, VeldaBex.Hosting"" />
  </configSections>
  <channelPools>
    <add name=""TrackingPublisherService"" endpointConfiguration=""TrackingPublisherService"" maxChannels=""2"" />
    <add name=""UpdatingService"" endpointConfiguration=""UpdatingService"" compress=""false"" />
  </channelPools>
  <system.serviceModel>
    <client>
      <endpoint name=""TrackingPublisherService"" address=""http://127.0.0.1:{0}/tracking"" binding=""basicHttpBinding"" contract=""ITrackingPublisherService"" />
      <endpoint name=""UpdatingService"" address=""http://127.0.0.1:{0}/updating"" binding=""basicHttpBinding"" contract=""IUpdatingService"" />
    </client>
  </system.serviceModel>
</configuration>";
    }

    /// <summary>
    /// Runs inside the configured domain: hosts the back end and makes the calls.
    /// </summary>
    public class PoolScenario : MarshalByRefObject
    {
        private ServiceHost host;
        private BackEnd backEnd = new BackEnd();

        public void Start(int port)
        {
            host = new ServiceHost(backEnd);
            host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            var tracking = host.AddServiceEndpoint(typeof(ITrackingPublisherService), new BasicHttpBinding(), "http://127.0.0.1:" + port + "/tracking");
            tracking.Behaviors.Add(new CompressionBehavior());
            host.AddServiceEndpoint(typeof(IUpdatingService), new BasicHttpBinding(), "http://127.0.0.1:" + port + "/updating");
            host.Open();
        }

        public void Stop()
        {
            host.Close();
        }

        public string[] LoadTrackingProvider()
        {
            backEnd.Calls = 0;
            ClientTrackingUtils.LoadTrackingProvider(42, 5, 3);
            TrackingProvider provider = ClientTrackingUtils.GetTrackingProvider(42, 5, 3);
            return new[] { provider.RealmName, provider.TrackingVersion, provider.CustomRule.ToString(), backEnd.Calls.ToString() };
        }

        public string[] RetryOnce()
        {
            backEnd.Calls = 0;
            backEnd.FailuresLeft = 1;
            IDictionary<string, string> info = ChannelPoolWrapper<IUpdatingService>.Using<IDictionary<string, string>>(
                "UpdatingService", 1, client => client.GetCrawlerEngineConfigInfo("v1"));
            return new[] { info["version"], backEnd.Calls.ToString() };
        }

        public string[] FailWithHit()
        {
            backEnd.Calls = 0;
            backEnd.FailuresLeft = int.MaxValue;
            try
            {
                ChannelPoolWrapper<IUpdatingService>.Using("UpdatingService", 3,
                    client => client.GetCrawlerEngineConfigInfo("v1"), new ExceptionHit<InvalidOperationException>());
                return new[] { "no exception", backEnd.Calls.ToString() };
            }
            catch (FaultException<ExceptionDetail> e)
            {
                backEnd.FailuresLeft = 0;
                return new[] { e.Detail.Type, backEnd.Calls.ToString() };
            }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BackEnd : ITrackingPublisherService, IUpdatingService
    {
        public int Calls;
        public int FailuresLeft;

        private void Call()
        {
            Calls++;
            if (FailuresLeft > 0)
            {
                FailuresLeft--;
                throw new InvalidOperationException("back end failure");
            }
        }

        public DataTable GetTrackingRealm(long accountId, int searchEngineId)
        {
            Call();
            DataTable table = new DataTable("Realm");
            table.Columns.Add("RealmName", typeof(string));
            table.Columns.Add("TrackingVersion", typeof(string));
            table.Columns.Add("CustomRule", typeof(string));
            table.Rows.Add("realm-" + (accountId / 6), "3", "2");
            return table;
        }

        public IDictionary<string, string> GetCrawlerEngineConfigInfo(string currentVersion)
        {
            Call();
            return new Dictionary<string, string> { { "version", "v2" } };
        }

        public bool AddRealmAccountRel(long accountId, int searchEngineId) { throw new NotSupportedException(); }
        public void UpdateTrackingObject(SimpleObjectPlusTrackingIDParentID[] objs) { throw new NotSupportedException(); }
        public SimpleObjectPlusTrackingIDParentID[] AddObjectsTracking(SimpleObjectPlusTrackingIDParentID[] objs) { throw new NotSupportedException(); }
        public Dictionary<long, int> GetAccountInfoForPubSageTracking() { throw new NotSupportedException(); }
        public void AddAccountForPubSageTracking(long accountId, int searchEngineTypeId, int trackingProviderId) { throw new NotSupportedException(); }
        public void RemoveAccountFromPubSageTracking(long accountId, int searchEngineTypeId) { throw new NotSupportedException(); }
        public int GetTrackingProvider(long accountId, int searchEngineId) { throw new NotSupportedException(); }
        public VeldaBex.Hosting.RuleModel.UpdatingVersionInfo GetUpdatingVersionInformation(string currentVersion, string userAgent) { throw new NotSupportedException(); }
    }
}
