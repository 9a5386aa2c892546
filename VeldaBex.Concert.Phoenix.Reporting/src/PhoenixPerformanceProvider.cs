/*
 * A performance provider for the SFN search engine that reuses the USA reporting logic and
 * replaces three points. Culture comes from the cached current account's currency, tracking is
 * SFN, and descendant counts come from the SFN objects provider in the shared container.
 */
using System.Collections.Generic;
using System.Globalization;

using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Reporting;

namespace VeldaBex.Concert.Phoenix.Reporting
{
    public class PhoenixPerformanceProvider: USAPerformanceProvider
    {
        public PhoenixPerformanceProvider(IReportsProvider provider)
            : base(provider)
        { }

        protected override CultureInfo GetAccountCulture(long accountId)
        {
            // The culture follows the cached current account, not the accountId passed in.
            var account = GlobalCachedObject.Instance.CurrentAccount;
            return SEMObjectCurrencyEngine.GetCultureInfoByCurrency(account.Currency);
        }

        protected override TrackingProviderType TrackingProvider
        {
            get { return TrackingProviderType.SFN; }
        }

        public override IDictionary<SEMObjectDetailType, int> GetDescendantStatusAndCount(long accountId, SEMObjectDetailType objectDetailType, long objectId)
        {
            // The provider is looked up by the SFN engine's name string on every call.
            var manager = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.SFN.ToString());
            
            return manager.GetDescendantCount(accountId, objectDetailType, objectId);
        }
    }
}
