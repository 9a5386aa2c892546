/*
 * Binds the account base handler to the Phoenix account type, passing its object, validation and
 * reports providers straight to the base constructor without adding logic.
 */
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Connector.Providers;
namespace VeldaBex.Concert.Phoenix.Handlers
{
    public class PhoenixAccountHandler : AccountBaseHandler<PhoenixAccount>
    {
        public PhoenixAccountHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider) 
                :base(semObjectsProvider,validationProvider,reportingProvider)
         {
         }
    }
}
