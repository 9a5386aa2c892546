using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// Search engine ids as the security service takes them.
    /// </summary>
    public enum SearchEngine
    {
        Fenvitor = SearchEngineType.Fenvitor
    }

    /// <summary>
    /// Object kinds whose campaign permissions are read; the Fenvitor DAL reads accounts of its
    /// own search engine.
    /// </summary>
    public static class ObjectTypes
    {
        public const int Account = (int)SearchEngine.Fenvitor;
    }
}
