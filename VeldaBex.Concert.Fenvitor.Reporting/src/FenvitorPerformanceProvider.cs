/*
 * Supplies performance reporting for Fenvitor accounts by customizing the USA provider with
 * dynamic tracking, a culture taken from the cached current account's currency, and descendant
 * counts fetched from a keyword objects provider.
 */
using System.Collections.Generic;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.ObjectContainer;
using System.Globalization;
using VeldaBex.Hosting;

namespace VeldaBex.Concert.Fenvitor.Reporting
{
    public class FenvitorPerformanceProvider : USAPerformanceProvider
    {
        public FenvitorPerformanceProvider(IReportsProvider provider) : base(provider) { }

        protected override CultureInfo GetAccountCulture(long accountId)
        {
            // accountId is not used, so the culture always comes from the current cached account,
            // whatever account is asked for.
            return SEMObjectCurrencyEngine.GetCultureInfoByCurrency(GlobalCachedObject.Instance.CurrentAccount.Currency);
        }

        protected override TrackingProviderType TrackingProvider
        {
            get
            {
                return TrackingProviderType.HsDynamicTracking;
            }
        }

        public override IDictionary<SEMObjectDetailType, int> GetDescendantStatusAndCount(long accountId, SEMObjectDetailType objectDetailType, long objectId)
        {
            // The provider is looked up with the enum member's name string as the container key.
            ISEMObjectsProvider provider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.HaoSouKeyword.ToString());
            return provider.GetDescendantCount(accountId,
                objectDetailType, objectId);
        }
    }
}
