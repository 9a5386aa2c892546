using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Security;

namespace VeldaBex.Concert.SynchronizationApp
{
    /// <summary>
    /// Account look-ups shared by the synchronization dialogs.
    /// </summary>
    public static class SEMObjectSynchronizationUtils
    {
        /// <summary>
        /// The engines whose accounts can take an imported file, with the outside tools such a
        /// file may come from (Phoenix is the Baidu platform).
        /// </summary>
        public static readonly Dictionary<SearchEngineType, List<ThirdPartyDataType>> DicSupportedEngineAndSourceType =
            new Dictionary<SearchEngineType, List<ThirdPartyDataType>>
            {
                { SearchEngineType.Phoenix, new List<ThirdPartyDataType> { ThirdPartyDataType.BaiduCustomerManage, ThirdPartyDataType.VeldabexTuiguangzhushou } }
            };

        /// <summary>
        /// The local accounts the current user may use, read through each engine's objects
        /// provider; engines without a registered provider are skipped.
        /// </summary>
        public static IEnumerable<SEMAccountBase> GetAccounts()
        {
            List<SEMAccountBase> accounts = new List<SEMAccountBase>();
            IDictionary<int, IEnumerable<long>> accountInfos = SecurityService.Default.CurrentAccountInfos;
            foreach (int engine in accountInfos.Keys)
            {
                ISEMObjectsProvider provider = null;
                try
                {
                    provider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(((SearchEngineType)engine).ToString());
                }
                catch
                {
                    provider = null;
                }
                if (provider != null)
                {
                    IEnumerable<SEMAccountBase> found = provider.GetAccount(accountInfos[engine].ToArray());
                    if (found != null)
                    {
                        accounts.AddRange(found);
                    }
                }
            }
            return accounts;
        }

        /// <summary>
        /// The accounts of GetAccounts whose engine is a key of DicSupportedEngineAndSourceType.
        /// </summary>
        public static IEnumerable<SEMAccountBase> GetSupportedAccounts()
        {
            return GetAccounts().Where(a => DicSupportedEngineAndSourceType.ContainsKey(a.SearchEngineID));
        }

        /// <summary>
        /// Called after performance downloads. The program keeps no missing-performance notice
        /// per account, so there is nothing to reset.
        /// </summary>
        public static void ResetPerformanceNotifier(IEnumerable<SEMAccountBase> accounts)
        {
        }
    }
}
