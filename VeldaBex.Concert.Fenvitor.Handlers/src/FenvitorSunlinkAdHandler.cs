using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Connector.Providers;

namespace VeldaBex.Concert.Fenvitor.Handlers
{
    /// <summary>
    /// Binds SublinkAdBaseHandler to FenvitorSublinkAd; all behaviour comes from the base, which gets
    /// the providers unchanged.
    /// </summary>
    public class FenvitorSunlinkAdHandler : SublinkAdBaseHandler<FenvitorSublinkAd>
    {
        public FenvitorSunlinkAdHandler(ISEMObjectsProvider semObjectsProvider, IValidationProvider validationProvider, IReportsProvider reportingProvider)
            : base(semObjectsProvider, validationProvider, reportingProvider)
        { }
    }
}
