/*
 * Gathers the user's accounts across search engines into one list. For each engine key in the
 * current account infos, it resolves the matching objects provider and collects the accounts for
 * that engine's ids.
 */
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.ObjectContainer;
using VeldaBex.Concert.Connector.Providers;

namespace VeldaBex.Concert.TrackingAnalysis.Provider
{
    public class AnalysisNavigatorProvider
    {
        private static AnalysisNavigatorProvider obj = null;
        private static readonly object syncObj = new object();

        public static AnalysisNavigatorProvider Default
        {
            get
            {
                if (obj == null)
                {
                    lock (syncObj)
                    {
                        if (obj == null)
                        {
                            obj = new AnalysisNavigatorProvider();
                        }
                    }
                }
                return obj;
            }
        }
 

        public List<SEMAccountBase> GetAccounts()
        {
            List<SEMAccountBase> accounts = new List<SEMAccountBase>();

            var userAccounts = SecurityService.Default.CurrentAccountInfos;
            foreach (int key in userAccounts.Keys)
            {
                // Keys are enum values, and the enum name is the container key; an int with no
                // named member yields its digits as the name.
                SearchEngineType seType = (SearchEngineType)key;
                ISEMObjectsProvider provider = null;
                try
                {
                    provider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(seType.ToString());
                }
                catch { provider = null; }
                // A failed lookup leaves provider null, so that engine's accounts are left out and
                // the rest of the load continues.
                if (provider != null)
                {
                    // Null results are skipped, and an empty info map gives an empty list.
                    var accnts = provider.GetAccount(userAccounts[key].ToArray());
                    if (accnts != null)
                    {
                        accounts.AddRange(accnts);
                    }
                }
            }

            return accounts;
        }
    }
}
