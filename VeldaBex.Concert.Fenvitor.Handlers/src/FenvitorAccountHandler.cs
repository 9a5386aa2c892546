using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.Handlers
{
    /// <summary>
    /// Binds AccountBaseHandler to FenvitorAccount; all behaviour comes from the base, which gets the
    /// providers unchanged.
    /// </summary>
    public class FenvitorAccountHandler : AccountBaseHandler<FenvitorAccount>
    {
        public FenvitorAccountHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider)
            : base(semObjectsProvider, validationProvider, reportingProvider)
        { 
        }
    }
}
