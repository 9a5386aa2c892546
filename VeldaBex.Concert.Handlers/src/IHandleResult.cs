namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// The result of a handler action, handed to the result handlers.
    /// </summary>
    public interface IHandleResult
    {
    }
}
