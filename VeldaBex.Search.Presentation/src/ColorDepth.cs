/*
 * Names a normal shade, two lighter, two darker, plus active and inactive variants.
 */
namespace VeldaBex.Search.Presentation {
    public enum ColorDepth {
        Normal,
        Light,
        LightLight,
        Dark,
        DarkDark,
        Actived,
        Inactived,
    }
}
