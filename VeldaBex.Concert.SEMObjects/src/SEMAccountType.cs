// Account kinds as the permission service keys them (SecurityService takes the search engine id as an int).
namespace VeldaBex.Concert.SEMObjects
{
    public static class SEMAccountType
    {
        public const int Phoenix = (int)SearchEngineType.Phoenix;
        public const int Fenvitor = (int)SearchEngineType.Fenvitor;
    }

    /// <summary>
    /// Local state names of the upload filters.
    /// </summary>
    public enum SEMObjectLocalState
    {
        None = 0,
        Pending = 1
    }
}
