using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace VeldaBex.Tests.Security
{
    /// <summary>
    /// An application domain in which the vendor stand-in (VendorServices.exe) runs as the
    /// domain's program, and whose configuration points the program's service clients (user
    /// management, advertiser pool, licence registration) at it on 127.0.0.1, sets the keyword
    /// cap to 500 and puts the local databases in a fresh folder. Code under test runs
    /// in this domain, so it has an entry assembly and an executable path as in the real program.
    /// The domain is not unloaded: Mono aborts when a domain that ran WCF listeners is unloaded.
    /// </summary>
    public class VendorDomain : IDisposable
    {
        private readonly string configFile;
        private readonly string dataFolder;
        private readonly AppDomain domain;

        public VendorDomain()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            configFile = Path.Combine(Path.GetTempPath(), "vendor-" + Guid.NewGuid().ToString("N") + ".config");
            dataFolder = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(configFile));
            string dbFolder = Path.Combine(dataFolder, "db");
            Directory.CreateDirectory(dbFolder);
            File.WriteAllText(configFile, string.Format(ConfigTemplate, port,
                Path.Combine(dbFolder, "Common.db"), Path.Combine(dbFolder, "Login.db"), Path.Combine(dbFolder, "AutoPosition.db")));
            domain = AppDomain.CreateDomain("vendor-" + port, null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            });
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendorServices.exe");
            new Thread(() => domain.ExecuteAssembly(server, new[] { port.ToString() })) { IsBackground = true }.Start();
            WaitForPort(port);
        }

        /// <summary>
        /// Creates T inside the configured domain.
        /// </summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public void Dispose()
        {
            File.Delete(configFile);
            Directory.Delete(dataFolder, true);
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
                    if (DateTime.Now > until)
                    {
                        throw;
                    }
                    Thread.Sleep(100);
                }
            }
        }

        private const string ConfigTemplate = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""channelPools"" type=""VeldaBex.Hosting.Configuration.ChannelPoolSection, VeldaBex.Hosting"" />
  </configSections>
  <connectionStrings>
    <add name=""CommonDB"" connectionString=""Data Source={1};Version=3"" />
    <add name=""LoginDB"" connectionString=""Data Source={2};Version=3"" />
    <add name=""AutoPositionDB"" connectionString=""Data Source={3};Version=3"" />
  </connectionStrings>
  <appSettings>
    <add key=""5BC62DE5697B47D889C305EF487FFDF3"" value=""500"" />
  </appSettings>
  <channelPools>
    <add name=""AdvertiserManagementService"" endpointConfiguration=""AdvertiserManagementService"" />
  </channelPools>
  <system.serviceModel>
    <client>
      <endpoint name=""WSHttpBinding_IUserManagementService"" address=""http://127.0.0.1:{0}/users"" binding=""basicHttpBinding"" contract=""IUserManagementService"" />
      <endpoint name=""AdvertiserManagementService"" address=""http://127.0.0.1:{0}/advertisers"" binding=""basicHttpBinding"" contract=""IAdvertiserManagementService"" />
      <endpoint address=""http://127.0.0.1:{0}/register"" binding=""basicHttpBinding"" contract=""RegisterService.IRegisterService"" />
    </client>
  </system.serviceModel>
</configuration>";
    }
}
