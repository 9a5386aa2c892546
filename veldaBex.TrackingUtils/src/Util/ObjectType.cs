/*
 * TrackObject.GetValue maps these to "k", "a" and "p" in tracking ids.
 */
namespace veldaBex.TrackingUtils.Util
{
    public enum ObjectType
    {
        Keyword,
        Advertisement,
        Placement
    }
}
