/*
 * Binds the keyword base handler to the Phoenix order item type, so keywords are handled as order
 * items; the three providers go straight to the base.
 */
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Connector.Providers;
namespace VeldaBex.Concert.Phoenix.Handlers
{
    public class PhoenixKeywordHandler : KeywordBaseHandler<PhoenixOrderItem>
    {
        public PhoenixKeywordHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider) 
            : base(semObjectsProvider, validationProvider, reportingProvider) 
        {
        }
    }
}
