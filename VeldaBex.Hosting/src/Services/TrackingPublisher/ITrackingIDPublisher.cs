/*
 * Contract for creating tracking ids per account and detail type, and checking them.
 */
namespace VeldaBex.Hosting.Services.TrackingPublisher
{
    public interface ITrackingIDPublisher
    {
        long Generate(long accountID, int detailType, int ServerNum);

        bool IsValid(long trackingid, long accountID, int detailType);
    }
}
