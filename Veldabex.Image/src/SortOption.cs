namespace Veldabex.Image
{
    /// <summary>
    /// Defines the sort order options for images.
    /// </summary>
    public enum SortOption
    {
        /// <summary>
        /// No explicit values, so declaration order sets each option's underlying number.
        /// </summary>
        FileName,
        Extension,
        CreationTime
    }
}
