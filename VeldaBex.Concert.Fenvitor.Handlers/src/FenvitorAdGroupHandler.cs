using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Connector.Providers;

namespace VeldaBex.Concert.Fenvitor.Handlers
{
    /// <summary>
    /// Binds AdGroupBaseHandler to FenvitorAdGroup; all behaviour comes from the base, which gets the
    /// providers unchanged.
    /// </summary>
    public class FenvitorAdGroupHandler : AdGroupBaseHandler<FenvitorAdGroup>
    {
        public FenvitorAdGroupHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider)
            : base(semObjectsProvider, validationProvider, reportingProvider)
         
        { }
    }
}
