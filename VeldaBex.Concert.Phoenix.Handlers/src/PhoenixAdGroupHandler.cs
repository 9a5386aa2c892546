/*
 * Binds the ad group base handler to the Phoenix ad group type, passing the object, validation and
 * reports providers unchanged to the base constructor.
 */
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Connector.Providers;
namespace VeldaBex.Concert.Phoenix.Handlers
{
    public class PhoenixAdGroupHandler : AdGroupBaseHandler<PhoenixAdGroup>
    {
        public PhoenixAdGroupHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider) 
                : base(semObjectsProvider, validationProvider,reportingProvider)
        {
        }
    }
}
