namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Represents validation result handler.
    /// </summary>
    public interface IValidationResultHandler
    {
        /// <summary>
        /// Handles the result.
        /// </summary>
        /// <param name="result">The result.</param>
        void HandleValidationResult(ValidatedResult result);
    }
}
