using System.Configuration.Provider;
using VeldaBex.Hosting.Services.TrackingPublisher;

namespace VeldaBex.Hosting.TrackingPublisher
{
    /// <summary>
    /// Base of the tracking id publishers configured in the trackingIDProviders section.
    /// </summary>
    public abstract class TrackingIDProvider : ProviderBase, ITrackingIDPublisher
    {
        public abstract long Generate(long accountID, int detailType, int ServerNum);

        public abstract bool IsValid(long trackingid, long accountID, int detailType);
    }
}
