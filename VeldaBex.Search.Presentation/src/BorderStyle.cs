namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// Determines the border style
    /// </summary>
    public enum BorderStyle
    {
        /// <summary>
        /// No border
        /// </summary>
        None,
        /// <summary>
        /// A wireframe line border
        /// </summary>
        Single,
        /// <summary>
        /// A chiseled border
        /// </summary>
        Double,
        /// <summary>
        /// The names the shell's theme uses for a one-line border; drawn as Single.
        /// </summary>
        SingleBorder = Single,
        LinedBorder = Single
    }
}
