using VeldaBex.Concert.SEMObjects;

namespace veldaBex.Search.RankHelper.Data
{
    /// <summary>
    /// Search engine ids as the security service and the URL helpers take them.
    /// </summary>
    internal static class SearchEngine
    {
        public const int Phoenix = (int)SearchEngineType.Phoenix;
    }

    /// <summary>
    /// LocalStatus/LocalState of a stored object: NORMAL is an object as downloaded, unchanged.
    /// </summary>
    internal enum STATUS
    {
        NORMAL = 0
    }
}
