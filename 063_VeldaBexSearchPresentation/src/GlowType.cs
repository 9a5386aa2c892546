namespace VeldaBex.Search.Presentation {
    /// <summary>
    /// Values follow declaration order from zero, so NoBright is also the default.
    /// </summary>
    public enum GlowType : int {
        NoBright,
        Glossy,
        Shiny,
    }
}
