// Stand-in for the vendor back end and the licence registration server: WCF basicHttp hosts on
// 127.0.0.1, state in memory. Licence registration and activation always refuse.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using VeldaBex.Concert.License.RegisterService;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Hosting.Services;

namespace Stubs.VendorServices
{
    /// <summary>
    /// The three services at http://127.0.0.1:port/users, /advertisers and /register. The user and
    /// advertiser endpoints gzip their messages (CompressionBehavior), as the program's clients do.
    /// </summary>
    public sealed class VendorBackEnd : IDisposable
    {
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();

        public VendorBackEnd(int port)
        {
            Store = new VendorStore();
            string baseAddress = "http://127.0.0.1:" + port + "/";
            Open(new UserManagementService(Store), typeof(IUserManagementService), baseAddress + "users", true);
            Open(new AdvertiserManagementService(Store), typeof(IAdvertiserManagementService), baseAddress + "advertisers", true);
            Open(new RegisterService(), typeof(IRegisterService), baseAddress + "register", false);
        }

        public VendorStore Store { get; private set; }

        private void Open(object service, Type contract, string address, bool compress)
        {
            var host = new ServiceHost(service);
            var endpoint = host.AddServiceEndpoint(contract, new BasicHttpBinding(), address);
            if (compress)
            {
                endpoint.Behaviors.Add(new CompressionBehavior());
            }
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
            host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.Open();
            hosts.Add(host);
        }

        public void Dispose()
        {
            foreach (var host in hosts)
            {
                try { host.Close(); } catch { host.Abort(); }
            }
            hosts.Clear();
        }
    }

    /// <summary>
    /// The one user the program signs in with (its default user, 360 / "123456") and its password.
    /// basicHttp carries no credentials, so every call is taken as this user's.
    /// </summary>
    public class VendorStore
    {
        public VendorStore()
        {
            User = new UserDefinition
            {
                Id = 360,
                Name = "FenvitorDefaultUser",
                Password = "123456",
                RealName = "默认用户",
                Email = "360@360.com",
                Authorization = (int)AuthorizationType.Desktop,
                RegistrationTime = new DateTime(2013, 6, 1),
                Advertisers = new AdvertiserDefinition[0]
            };
        }

        public UserDefinition User { get; private set; }

        /// <summary>
        /// Campaign ids granted per advertiser, engine and account.
        /// </summary>
        public readonly Dictionary<string, HashSet<long>> CampaignPermissions = new Dictionary<string, HashSet<long>>();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class UserManagementService : IUserManagementService
    {
        private readonly VendorStore store;

        public UserManagementService(VendorStore store)
        {
            this.store = store;
        }

        public UserDefinition GetUser()
        {
            return store.User;
        }

        /// <summary>
        /// Refuses a wrong old password or an empty new one.
        /// </summary>
        public string ChangePassword(string oldPassword, string newPassword)
        {
            lock (store)
            {
                if (oldPassword != store.User.Password)
                {
                    throw new FaultException("The old password is wrong.");
                }
                if (string.IsNullOrEmpty(newPassword))
                {
                    throw new FaultException("The new password is empty.");
                }
                store.User.Password = newPassword;
                return string.Empty;
            }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AdvertiserManagementService : IAdvertiserManagementService
    {
        private readonly VendorStore store;

        public AdvertiserManagementService(VendorStore store)
        {
            this.store = store;
        }

        public IEnumerable<AdvertiserDefinition> GetAdvertisers(long veldaBexUserId, bool includeAccount, bool accountSecurity, bool includeCampaign)
        {
            return store.User.Advertisers.ToArray();
        }

        /// <summary>
        /// Every asked account is granted whole (all its campaigns).
        /// </summary>
        public IEnumerable<SEMAccountInfo> GetCampaignPermissionByAccountId(long veldaBexUserId, IDictionary<int, IEnumerable<long>> accountIds)
        {
            var result = new List<SEMAccountInfo>();
            if (accountIds != null)
            {
                foreach (var engine in accountIds)
                {
                    foreach (long accountId in engine.Value ?? new long[0])
                    {
                        result.Add(new SEMAccountInfo { AccountId = accountId, SearchEngineId = engine.Key, IsEntirely = true, LastUpdateTime = DateTime.Now });
                    }
                }
            }
            return result.ToArray();
        }

        public void AddCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds)
        {
            lock (store)
            {
                HashSet<long> ids;
                string key = advertiserId + "/" + searchEngineid + "/" + accountId;
                if (!store.CampaignPermissions.TryGetValue(key, out ids))
                {
                    store.CampaignPermissions[key] = ids = new HashSet<long>();
                }
                ids.UnionWith(campaignIds ?? new long[0]);
            }
        }

        public void DeleteCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds)
        {
            lock (store)
            {
                HashSet<long> ids;
                if (store.CampaignPermissions.TryGetValue(advertiserId + "/" + searchEngineid + "/" + accountId, out ids))
                {
                    ids.ExceptWith(campaignIds ?? new long[0]);
                }
            }
        }

        public DateTime GetServerDatetime()
        {
            return DateTime.Now;
        }
    }

    /// <summary>
    /// The licence server: refuses every registration and activation.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class RegisterService : IRegisterService
    {
        public const string Refusal = "Licence registration is not available.";

        /// <summary>
        /// The client declares no fault detail for Register, so the refusal carries none.
        /// </summary>
        public string Register(LicenseInfo licenseInfo)
        {
            throw new FaultException(Refusal);
        }

        public string Activate(string licenseId, string password)
        {
            throw new FaultException<string>(Refusal, Refusal);
        }
    }
}
