/*
 * A lazily created singleton that gathers accounts from the per-engine SEM object providers
 * registered in the object container. GetAccounts works from the current user's account IDs
 * grouped by engine code and also stores its result in the global account cache.
 * GetLocalManagedAccounts instead asks every registered provider. Account infos and advertiser
 * permissions are read straight from the security service and copied into arrays.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using VeldaBex.Hosting.MembershipModel;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;

namespace VeldaBex.Concert.AccountNavigatorApp.Providers
{
    public class AccountNavigatorProvider : IAccountNavigatorProvider
    {
        private static AccountNavigatorProvider obj;

        public static AccountNavigatorProvider Default
        {
            get
            {
                // The lock is taken only while the instance is still missing. The second test
                // inside it keeps two racing callers from creating two instances.
                if (obj == null)
                {
                    lock (typeof(AccountNavigatorProvider))
                    {
                        if (obj == null)
                        {
                            obj = new AccountNavigatorProvider();
                        }
                    }
                }
                return obj;
            }
        }

        private AccountNavigatorProvider() { }

        public SEMAccountBase[] GetAccounts()
        {
            List<SEMAccountBase> list = new List<SEMAccountBase>();
            IDictionary<int, IEnumerable<long>> dictionary = SecurityService.Default.CurrentAccountInfos;
            foreach (int current in dictionary.Keys)
            {
                // Each dictionary key is an engine code, and the name of its enum value is the key
                // used to look up that engine's provider in the container.
                SearchEngineType searchEngine = (SearchEngineType)current;
                ISEMObjectsProvider sEMObjectsProvider = null;
                try
                {
                    sEMObjectsProvider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(searchEngine.ToString());
                }
                catch
                {
                    sEMObjectsProvider = null;
                }
                if (sEMObjectsProvider != null)
                {
                    IEnumerable<SEMAccountBase> account = sEMObjectsProvider.GetAccount(
                        dictionary[current].ToArray<long>());
                    if (account != null)
                    {
                        list.AddRange(account);
                    }
                }
            }
            // The cache receives the list itself, while callers get an array copy of it.
            GlobalCachedObject.Instance.CachedAccounts = list;
            return list.ToArray();
        }

        public SEMAccountBase[] GetLocalManagedAccounts()
        {
            List<SEMAccountBase> list = new List<SEMAccountBase>();
            IEnumerable<ISEMObjectsProvider> registrationObjects = SingleObjectContainer.Instance.GetRegistrationObjects<ISEMObjectsProvider>();
            foreach (ISEMObjectsProvider current in registrationObjects)
            {
                list.AddRange(current.GetManagedAccounts(default(Nullable<long>)));
            }
            return list.ToArray();
        }

        public SEMAccountInfo[] GetManagementAccountInfos()
        {
            return SecurityService.Default.GetCurrentAccountInfos().ToArray<SEMAccountInfo>();
        }

        public AdvertiserFunctionalPermission[] GetPermissions(AdvertiserDefinition advertiser)
        {
            IEnumerable<AdvertiserFunctionalPermission> permissions = SecurityService.Default.GetAdvertiserFunctionalPermissions(advertiser);
            return permissions.ToArray<AdvertiserFunctionalPermission>();
        }
    }
}
