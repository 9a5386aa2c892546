/*
 * TrackingUtils maps Search and Networks only with Phoenix; SNS always throws.
 */
namespace veldaBex.TrackingUtils.Util
{
    public enum VersionType
    {
        Search,
        Networks,
        SNS
    }
}
