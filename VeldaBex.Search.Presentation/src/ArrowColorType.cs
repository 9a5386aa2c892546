namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// Determines the color style of the arrow
    /// </summary>
    public enum ArrowColorType
    {
        /// <summary>
        /// Meaning solid colors
        /// </summary>
        Solid,
        /// <summary>
        /// Meaning gradient colors
        /// </summary>
        Gradient,
        /// <summary>
        /// The names the shell's theme uses for Solid and Gradient.
        /// </summary>
        Single = Solid,
        Linear = Gradient
    }
}
