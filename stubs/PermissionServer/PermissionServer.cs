// Stands in for the tools permission service (the licence/trial server that VeldaBex.Concert.Fenvitor.DradaLia's ToolsPermissionServiceClient calls over WCF basicHttp).
// It always refuses: no permission, and every account's first login lies past the 15-day trial.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Threading;

namespace Stubs.Permission
{
    /// <summary>The service contract as the client's generated proxy calls it (default namespace http://tempuri.org/).</summary>
    [ServiceContract(Name = "IToolsPermissionService")]
    public interface IToolsPermissionService
    {
        [OperationContract]
        void DoWork();

        [OperationContract]
        KeyValuePair<bool, string> CheckPermission(string Account);

        [OperationContract]
        void LoginInfoStat(string Account, string Mac);

        [OperationContract]
        KeyValuePair<int, string> AddAccount(string Account, DateTime expireTime);

        [OperationContract]
        KeyValuePair<int, string>[] AddAccountList(string[] accountList, DateTime expireTime);

        [OperationContract]
        void LoginInfo(string account, int type);

        [OperationContract]
        DateTime GetLoginInfo(string account);

        [OperationContract]
        DateTime GetServerTime();
    }

    /// <summary>Refuses everything; records nothing.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class RefusingPermissionService : IToolsPermissionService
    {
        /// <summary>How far before the server time every account's first login is reported.</summary>
        public const int TrialDays = 15;

        public void DoWork() { }

        public KeyValuePair<bool, string> CheckPermission(string Account)
        {
            return new KeyValuePair<bool, string>(false, "no permission");
        }

        public void LoginInfoStat(string Account, string Mac) { }

        public KeyValuePair<int, string> AddAccount(string Account, DateTime expireTime)
        {
            return new KeyValuePair<int, string>(-1, "refused");
        }

        public KeyValuePair<int, string>[] AddAccountList(string[] accountList, DateTime expireTime)
        {
            var result = new KeyValuePair<int, string>[accountList == null ? 0 : accountList.Length];
            for (int i = 0; i < result.Length; i++) result[i] = AddAccount(accountList[i], expireTime);
            return result;
        }

        public void LoginInfo(string account, int type) { }

        /// <summary>Every account first logged in twice the trial ago, so its trial has run out.</summary>
        public DateTime GetLoginInfo(string account)
        {
            return GetServerTime().AddDays(-2 * TrialDays);
        }

        public DateTime GetServerTime()
        {
            return DateTime.Now;
        }
    }

    /// <summary>The stand-in host. Start it in-process (tests) or run the exe: PermissionServer.exe [port].</summary>
    public sealed class PermissionServer : IDisposable
    {
        public const int DefaultPort = 18361;
        public const string ServicePath = "ToolsPermissionService.svc";

        private ServiceHost host;

        public PermissionServer(int port)
        {
            Port = port;
        }

        public int Port { get; private set; }

        /// <summary>The endpoint address for the client's config.</summary>
        public string Address { get { return "http://127.0.0.1:" + Port + "/" + ServicePath; } }

        public void Start()
        {
            host = new ServiceHost(new RefusingPermissionService());
            host.AddServiceEndpoint(typeof(IToolsPermissionService), new BasicHttpBinding(), new Uri(Address));
            host.Open();
        }

        public void Stop()
        {
            if (host == null) return;
            try { host.Close(); } catch { host.Abort(); }
            host = null;
        }

        public void Dispose() { Stop(); }

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : DefaultPort;
            var server = new PermissionServer(port);
            server.Start();
            Console.WriteLine("Permission stand-in listening on " + server.Address);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
