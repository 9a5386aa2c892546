/*
 * Declares a two-value enum, internal to its assembly because it has no access modifier.
 */
namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    enum PhoenixPerfDownloadType
    {
        /// <summary>
        /// Values are implicit: Ad is 0, the default, and Kw is 1.
        /// </summary>
        Ad,
        Kw
    }
}
