namespace VeldaBex.Search.Presentation {
    /// <summary>
    /// Values follow declaration order from zero, so NoBright is also the default.
    /// </summary>
    public enum GlowType : int {
        NoBright,
        Glossy,
        Shiny,
        /// <summary>
        /// The name the shell's theme uses for the top-to-bottom highlight; drawn as Glossy.
        /// </summary>
        NorthSouth = Glossy,
    }
}
