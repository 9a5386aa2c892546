/*
 * Binds the ad base handler to the Phoenix ad type; the constructor only forwards the three
 * providers to the base and adds no behaviour.
 */
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Connector.Providers;
namespace VeldaBex.Concert.Phoenix.Handlers
{
public class PhoenixAdHandler : AdBaseHandler<PhoenixAd>
    {
        public PhoenixAdHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider)
                : base(semObjectsProvider, validationProvider, reportingProvider)
        {
        }
    }
}
