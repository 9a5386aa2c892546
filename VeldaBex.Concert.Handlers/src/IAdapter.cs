namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Represents obejct which can adpater with other object.
    /// </summary>
    /// <typeparam name="TAdaptSource">The type of the adapt source.</typeparam>
    public interface IAdapter<TAdaptSource> where TAdaptSource : class
    {
        /// <summary>
        /// Gets the adapt source.
        /// </summary>
        /// <value>The adapt source.</value>
        TAdaptSource AdaptSource { get; }
    }
}
