/*
 * Tracked ad object kind: keyword 0, ad 1, placement 2.
 */
namespace VeldaBex.Hosting.TrackingObjectModel
{
    public enum TrackingObjectType
    {
        Keyword = 0,
        Ad = 1,
        Placement = 2
    }
}
