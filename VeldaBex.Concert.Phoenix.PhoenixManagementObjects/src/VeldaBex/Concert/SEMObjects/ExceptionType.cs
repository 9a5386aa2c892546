namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Error codes the Phoenix online service gives to failures that are not the service's own.
    /// </summary>
    public enum ExceptionType
    {
        AccessOnlineException = 1
    }
}
