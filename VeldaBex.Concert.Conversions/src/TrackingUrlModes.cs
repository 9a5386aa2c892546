/*
 * Tracking URL modes stored as integers, with Regular as the zero default.
 */
namespace VeldaBex.Concert.Conversions
{
    public enum TrackingUrlModes
    {
        Url = 1,
        /// <summary>
        /// Aliases Url, so ToString on value 1 may return either name.
        /// </summary>
        Urls = Url,
        Regular = 0
    }
}
