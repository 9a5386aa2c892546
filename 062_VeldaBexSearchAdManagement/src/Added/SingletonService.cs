namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// The service the editor window looks up to hold its single instances.
    /// </summary>
    public class SingletonService
    {
    }
}
