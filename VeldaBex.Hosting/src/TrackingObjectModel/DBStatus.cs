/*
 * Record state, with Normal at 0 and Deleted at 1.
 */
namespace VeldaBex.Hosting.TrackingObjectModel
{
    public enum DBStatus
    {
        Normal = 0,
        Deleted = 1
    }
}
